/*
 * Pulses an Animator bool on click. OnMouseDown sets boolName true and records the time, and
 * Update clears it a little over 0.15 seconds later, so even a very short press plays the
 * animation.
 */
using UnityEngine;

public class AnimButton : MonoBehaviour {

		public Animator target;
		public string boolName;

		private float currentTime;
		private bool clicked = false;
		
		void OnMouseDown () {
				currentTime = Time.time;
				target.SetBool (boolName, true);
				clicked = true;
				
		}

		void Update () {

				if (clicked) {
						float newTime = Time.time;

						if (newTime - currentTime > 0.15f) {
								target.SetBool (boolName, false);
								clicked = false;
						
						}
				}

		}

}
