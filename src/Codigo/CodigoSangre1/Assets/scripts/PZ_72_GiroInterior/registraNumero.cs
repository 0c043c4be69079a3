/*
 * Digit key for a four-entry code held in verificarClave's static clave array, with posi as the
 * cursor. Each click stores numero at posi, checks the whole sequence when writing the last slot,
 * and then advances the cursor.
 */
using UnityEngine;

public class registraNumero : MonoBehaviour {
public int numero;

public GameObject presion;

		void OnMouseUpAsButton () {

				verificarClave compara = (verificarClave)FindObjectOfType (typeof(verificarClave));

				verificarClave.clave [verificarClave.posi] = numero;

				// The code is judged only while writing slot 3, so it is checked once per four
				// presses.
				if (verificarClave.posi == 3 && verificarClave.clave [0] == 4 && verificarClave.clave [1] == 2
						&& verificarClave.clave [2] == 0 && verificarClave.clave [3] == 9) {
						compara.teclado.SetActive (false);
						compara.imagenGanadora.SetActive (true);
				
				}
				verificarClave.posi++;
				// After the fourth press, the pressed overlays are cleared and entry starts again
				// at slot 0.
				if (verificarClave.posi == 4) {
						compara.apagarPreiones ();
						verificarClave.posi = 0;
				}
		}

		void OnMouseDown () {

				presion.SetActive (true);

		}
	
		// Use this for initialization
		void Start () {
		
		}

		// Update is called once per frame
		void Update () {
		
		}
}
