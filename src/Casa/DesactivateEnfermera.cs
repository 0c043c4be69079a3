using UnityEngine;

public class DesactivateEnfermera : MonoBehaviour {
	
	public GameObject enfermera;
	// Use this for initialization
	void Start () {
		enfermera.SetActive(false);
	}
	private void OnMouseUpAsButton(){

	}

	// Update is called once per frame
	void Update () {
	
	}
}
