using UnityEngine;

//El boton de un nivel: si es interactable, el click anima el boton (AnimButton) y manda su mensaje (SendMessageOnUpAsButton); un nivel bloqueado no hace nada
[RequireComponent(typeof(AnimButton))]
[RequireComponent(typeof(SendMessageOnUpAsButton))]
public class ButtonAnimations : MonoBehaviour {
		public bool interactable;

		void Update () {
				GetComponent<AnimButton> ().enabled = interactable;
				GetComponent<SendMessageOnUpAsButton> ().enabled = interactable;
		}
}
