using UnityEngine;

public class goMain : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	void OnMouseUpAsButton(){
		Application.LoadLevel(0);
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
