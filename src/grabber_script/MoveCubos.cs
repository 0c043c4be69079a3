/*
 * On start, stores CuboPared's local x position in a private field.
 */
using UnityEngine;

public class MoverCubos : MonoBehaviour {
	private float PosicitionCuboPared;
	public GameObject CuboPared;

	// Use this for initialization
	void Start () {
		PosicitionCuboPared = CuboPared.GetComponent<Transform>().localPosition.x;
	}
}
