using UnityEngine;

public class activateSprite : MonoBehaviour {
	public GameObject objectX;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseUpAsButton () {
		
		objectX.GetComponent<SpriteRenderer>().enabled = !objectX.GetComponent<SpriteRenderer>().enabled;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
