/*
 * Switches to spriteTarget through ScenesController, like ChangeScene, but from the private Change
 * method, which can be reached by name through SendMessage.
 */
using UnityEngine;

public class ChangeScene1 : MonoBehaviour
{
		
		public Transform spriteTarget;
		
		private ScenesController msc;
		
		void Awake ()
		{
				
				msc = (ScenesController)FindObjectOfType (typeof(ScenesController));
		}
		
		void Change ()
		{
				
				msc.ChangeToScene (spriteTarget);
				
		}
}
