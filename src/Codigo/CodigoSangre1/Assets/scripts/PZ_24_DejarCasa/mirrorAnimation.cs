/*
 * Holds an Animator bool true only while the mouse is held down on this object, and skips the call
 * when target is unset.
 */
using UnityEngine;

public class mirrorAnimation : MonoBehaviour {
	public Animator target;
	public string boolName;


		void OnMouseDown(){

			if (target) {
				target.SetBool(boolName, true);
			
			}

		}

		void OnMouseUp(){

			if (target) {
				target.SetBool (boolName, false);
			
			}

		}
	
}
