/*
 * On click, asks the ScenesController, found once in Awake, to switch to spriteTarget.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour
{

		public Transform spriteTarget;

		private ScenesController msc;

		void Awake ()
		{

				msc = (ScenesController)FindObjectOfType (typeof(ScenesController));
		}

		void OnMouseUpAsButton ()
		{

				msc.ChangeToScene (spriteTarget);

		}
}
