/*
 * Keypad button that adds its valor to the shared static VerificarCajaFuerte.suma on release,
 * after showing its pressed overlay on press. It reports overshoot or success to the object named
 * numerosCajaFuerte.
 */
using UnityEngine;

public class IngresarNumero : MonoBehaviour {
		 public int valor;
		
		 public GameObject presion;

		void OnMouseDown () {
				presion.SetActive(true);
		}

		void OnMouseUp() {
				VerificarCajaFuerte.suma += valor;
				// Going past 120 resets the total. For example, 100 then 30 gives 130, which falls
				// back to 0, and the overlays are cleared.
				if (VerificarCajaFuerte.suma > 120) {
						VerificarCajaFuerte.suma=0;
						GameObject.Find("numerosCajaFuerte").SendMessage("apagarPresion");
				}

				// Reaching exactly 120 sends resueltoPuzzle.
				if (VerificarCajaFuerte.suma == 120) {
					GameObject.Find("numerosCajaFuerte").SendMessage("resueltoPuzzle");
				}

		}
		
				
				// Use this for initialization
				void Start () {
		
				}

				// Update is called once per frame
				void Update () {
		
				}
}
