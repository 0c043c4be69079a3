/*
 * Moves one level up in the menu hierarchy. The button hides itself while the principal scene is
 * showing. A click or the Escape key sets a flag, and Update acts on it once anim is back in idle:
 * it looks up the current scene's parent in LevelHierarchy and asks ScenesController to show it.
 */
using UnityEngine;

public class BackButton : MonoBehaviour
{

		private LevelHierarchy mLH;
		private ScenesController mSC;

		public Animator anim;
		private bool pressed;
		private int i;
		public Transform PrincipalScene;



		void Awake ()
		{

				mLH = (LevelHierarchy)FindObjectOfType (typeof(LevelHierarchy));
				mSC = (ScenesController)FindObjectOfType (typeof(ScenesController));
		
		}


		public void SetButtonState (bool state)
		{


				// Turning off both the collider and the renderer makes the button invisible and
				// unclickable.
				collider2D.enabled = state;
				renderer.enabled = state;
		}

		// Use this for initialization
		void Start ()
		{
				SetButtonState (false);
		}
	
		// Update is called once per frame
		void Update ()
		{
		
				if (Input.GetKeyUp (KeyCode.Escape)) {
						OnMouseUpAsButton ();
				}

				if (ScenesController.actualScene == PrincipalScene) {
						SetButtonState (false);
				} else {
						SetButtonState (true);
			
				}

				if (pressed) {

						if (anim.GetCurrentAnimatorStateInfo (0).IsName ("idle")) {

								// GetParent returns null for a scene with no parent entry, and
								// ChangeToScene then returns without changing anything.
								Transform parent = LevelHierarchy.Node.GetParent (mLH.levels, ScenesController.actualScene);
			
								mSC.ChangeToScene (parent);
								Debug.Log ("animado");
								pressed = false;
						}
						Debug.Log ("presionado");
				}
		}



		public void OnMouseUpAsButton ()
		{
				pressed = true;




		}
}
