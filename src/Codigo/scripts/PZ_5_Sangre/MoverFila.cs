/*
 * Each click moves this object 0.7 units along x, keeping the position from before the move in v.
 */
using UnityEngine;

public class MoverFila : MonoBehaviour {



	public Vector3 v;
	void OnMouseUpAsButton () {

	v =	transform.position;

	Vector3 suma = new Vector3( 0.7f,0,0);

	transform.position = v+suma;
		}
}
