/*
 * Global sound toggle. ToogleA flips the static audioController.state and enables or disables
 * every AudioSource found at that moment, and Update keeps the icon in step with the flag.
 */
using UnityEngine;

public class soundButton : MonoBehaviour {
	
		AudioSource[] aud;
		audioController mAC;
		SpriteRenderer mSP;

		public Sprite On;
		public Sprite Off;

		void Awake () {

				mAC = FindObjectOfType (typeof(audioController))as audioController;
				mSP = GetComponent<SpriteRenderer> ();

		}

		void Update () {
			
				if (audioController.state) {
						mSP.sprite = On;
				} else {
						mSP.sprite = Off;
				}
		}


		void ToogleA () {
				// The search runs at toggle time, so AudioSources created afterwards keep their
				// own enabled state.
				aud = FindObjectsOfType (typeof(AudioSource))as AudioSource[];

				audioController.state = !audioController.state;

				for (int i = 0; i<aud.Length; i++) {
						aud [i].enabled = audioController.state;
				}
		}

	
		
}
