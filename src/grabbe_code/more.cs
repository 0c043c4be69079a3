using UnityEngine;

public class more : MonoBehaviour {
public string urlX;
	// Use this for initialization
	void Start () {
	}
	
	void OnMouseUpAsButton(){
		Application.OpenURL(urlX);
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
