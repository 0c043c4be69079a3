/*
 * On click, starts the linked cinematic and then runs the SwitchObjects action.
 */
using UnityEngine;

public class ShowEndOfGame : MonoBehaviour {
		public PlayCinematic cinematic;

		public SwitchObjects switchs;

		void  OnMouseUpAsButton () {
				cinematic.Play ();
				switchs.SwitchObjectsAction ();
		}

}
