/*
 * On 2D trigger entry, compares the entering object's name with the first four CubosMueven names.
 * A match while Colliding is false sets Colliding and renames the object Ocupado, so it stops
 * matching.
 */
using UnityEngine;

public class VerificarOcupado : MonoBehaviour {

	private bool Colliding;
	public GameObject[] CubosMueven;
	public GameObject p;
	void Start () {
		Colliding = false;
	}
	
	public bool OnTriggerEnter2D(Collider2D CollisionCheck){

		for (int i = 0; i < 4; i++){
			print("yyyyyyyy" + i);
			print(CubosMueven[i].name);
			if(CollisionCheck.gameObject.name == CubosMueven[i].name && !Colliding){
				Colliding = true;
				CollisionCheck.gameObject.name = "Ocupado";
				print("Libre " + Colliding + " Entra " + CubosMueven[i].name);
				print(i);
				break;
			}
			else{
				Colliding = false;
			}
		}
		return Colliding;
	}
}
