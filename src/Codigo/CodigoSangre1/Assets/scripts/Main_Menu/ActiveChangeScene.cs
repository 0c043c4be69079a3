/*
 * Waits for the press animation to finish before acting. A click only sets a flag. Update then
 * sends method to go once anim's base layer is back in the idle state, and DontRequireReceiver
 * lets a missing method pass without error.
 */
using UnityEngine;

public class ActiveChangeScene : MonoBehaviour {
		public GameObject go;
		public string method;
		public Animator anim;
	
		private bool pressed = false;

		// Update is called once per frame
		void Update () {

				if (pressed) {
						if (anim.GetCurrentAnimatorStateInfo (0).IsName ("idle")) {
								go.SendMessage (method, SendMessageOptions.DontRequireReceiver);
								pressed = false;
						}
				}
		
		}

		void OnMouseUpAsButton () {
				pressed = true;
		}
}
