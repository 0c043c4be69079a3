/*
 * Death handler checked every frame. When the static Colisiona_O_No.colisiona is set, it marks
 * estasMuerto, switches the objects and sprites to their death state, and clears the flag so the
 * switch runs once per collision. Start resets estasMuerto when the scene begins.
 */
using UnityEngine;

public class Mueres : MonoBehaviour {
		public GameObject u;
		public GameObject y;
		public GameObject goMuerte;
		public static bool estasMuerto;
		public GameObject enfermera;

		// Use this for initialization
		void Start () {
				estasMuerto = false;
		}

		

		// Update is called once per frame
		void Update () {

				if (Colisiona_O_No.colisiona == true) {
						estasMuerto = true;
						u.GetComponent<SpriteRenderer> ().enabled = false;
						y.SetActive(true);
						goMuerte.SetActive (true);
						enfermera.SetActive (false);
						GetComponent<Colisiona_O_No> ().g.SetActive (false);
						Colisiona_O_No.colisiona = false;
				}
				
		}
}
