using UnityEngine;

public class ValidarClave : MonoBehaviour {
	public GameObject Cubos;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void OnMouseUpAsButton(){
		Cubos.SetActive (true);
	}
}
