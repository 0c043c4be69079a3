using UnityEngine;

public class CallMouseEvents : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
			}
	
	// Update is called once per frame
	void Update () {

	
	
	}
}
