using UnityEngine;

public class activateInventary : MonoBehaviour {
	
	public GameObject inventary;
	// Use this for initialization
	void Start () {
		

	}
	
	
	void OnMouseUpAsButton(){
		GameObject.Find ("Renderer").GetComponent<SpriteRenderer>().enabled= true;
	}
	
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
