using UnityEngine;

public class ErrorClave : MonoBehaviour {
	public GameObject Cubo;
	// Use this for initialization
	void Start () {
		
	}	

	private void OnMouseDrag(){
		Cubo.SetActive (true);
	}

	private void OnMouseUpAsButton(){
		Cubo.SetActive (false);
	}
	// Update is called once per frame
	void Update () {		
	}
}
