/*
 * Lock that opens on a long press. Pressing shows the pressed state and plays sound. While the
 * press is held for at least 3 seconds, drag frames run the switch and play open, and a click
 * release hides the pressed state.
 */
using UnityEngine;

public class PressCandado : MonoBehaviour {
		float mouseStart;
		public GameObject pressed;
		public SwitchObjects switchs;
		public AudioSource sound;
		public AudioSource open;

		void OnMouseDown () {
				mouseStart = Time.time;
				pressed.SetActive (true);
				sound.Play ();
		}

		void OnMouseDrag() {
				if (Time.time - mouseStart >= 3 ) {
						switchs.SwitchObjectsAction ();
						open.Play ();
						Debug.Log ("presiono");
				}
		}

		void OnMouseUpAsButton () {
				pressed.SetActive (false);
		}
}
