/*
 * Logs g's name and world position when clicked.
 */
using UnityEngine;

public class Posicion : MonoBehaviour {

			public GameObject g;

		void OnMouseUpAsButton () {
				Debug.Log (g.name+" "+g.transform.position);

		}
}
