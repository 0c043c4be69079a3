/*
 * Calls SwitchObjectsAction on both press and release, so one full click runs it twice.
 */
using UnityEngine;

public class ButtonPressed : MonoBehaviour {
		public SwitchObjects change;
	
		void OnMouseDown () {
				change.SwitchObjectsAction ();
		}

		void OnMouseUp () {
				change.SwitchObjectsAction ();
		}
}
