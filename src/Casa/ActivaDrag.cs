using UnityEngine;

public class ActivaDrag : MonoBehaviour {
	public GameObject Numero;	
	// Use this for initialization
	void Start () {		
	}	
	// Update is called once per frame
	void Update () {	
	}		
	/// <summary>
	/// Numero stays visible only while this object's collider is being dragged.
	/// </summary>
	private void OnMouseDrag(){
		Numero.SetActive (true);
	}	
	private void OnMouseUp(){
		Numero.SetActive (false);
	}
}
