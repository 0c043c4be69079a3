using UnityEngine;

public class ScripParedes : MonoBehaviour {
	public GameObject Pared10;
	public bool IsColliding;

	
	// Use this for initialization
	void Start () {
		IsColliding = false;
		print("ooooooooooooooooooooooooooo");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter2D(Collider2D CollisionCheck){

		print("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
		if(CollisionCheck.gameObject.name == "Cubo1"){
			IsColliding = true;
		}
		
		
	}
}
