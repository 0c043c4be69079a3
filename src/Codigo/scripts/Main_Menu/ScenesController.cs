/*
 * Drives menu scene switching through static state. Awake hides every level listed in
 * LevelHierarchy and shows the one at indexOfFirstScene. ChangeToScene moves the current scene
 * into previousScene and enables animators and 2D colliders only in the new scene. It also sorts
 * the two scenes onto the Actual and Previous layers and points their AnimateColor children at
 * fading out and in.
 */
using UnityEngine;
using System.Collections;

public class ScenesController : MonoBehaviour
{
		public int indexOfFirstScene;
		public static Color _VISIBLE = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		public static Color _TRANSPARENT = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		public static float tLerpScenes = 10.0f;
		public static float tLerpReg = 15.0f;
	public static float tLerpMoveItems = 10.0f;
		/// <summary>
		/// These are static so scripts such as BackButton can read the current scene without a
		/// reference. Static fields outlive scene loads, which is why Init clears them in Awake.
		/// </summary>
		public static Transform actualScene;
		public static Transform previousScene;


		void Awake ()
		{

				Init ();



				LevelHierarchy mLH = (LevelHierarchy)FindObjectOfType (typeof(LevelHierarchy));

				foreach (LevelHierarchy.Node n in mLH.levels) {
						n.level.gameObject.SetActive (false);
				}


				mLH.levels [indexOfFirstScene].level.gameObject.SetActive (true);
				ChangeToScene (mLH.levels [indexOfFirstScene].level);

		}

		private void Init ()
		{
				actualScene = null;
				previousScene = null;
	

		}



		public void ChangeToScene (Transform newScene)
		{

				// A null target leaves both fields unchanged, so a missing parent passed in by
				// BackButton does nothing.
				if (!newScene) {
						return;
				}




				previousScene = actualScene;
				actualScene = newScene;

				SetAnimators (actualScene, true);
				SetAnimators (previousScene, false);

				SetColliders (actualScene, true);
				SetColliders (previousScene, false);

				SetLayer (previousScene, "Previous");
				SetLayer (actualScene, "Actual");

				// Both scenes stay active so the old one can fade out. Its colliders are already
				// off, so it takes no clicks.
				if (previousScene) {
						previousScene.gameObject.SetActive (true);
				}
		
				if (actualScene) {
						actualScene.gameObject.SetActive (true);
				}


				ChangeAlpha2 (previousScene, _TRANSPARENT, tLerpScenes);
				ChangeAlpha2 (actualScene, _VISIBLE, tLerpScenes);




		}

		private static void SetAnimators (Transform t, bool value)
		{
				if (!t) {
						return;
				}

				// Passing true also reaches inactive children.
				Animator[] anim = t.GetComponentsInChildren<Animator> (true);


				foreach (Animator a in anim) {
						a.enabled = value;
				}

		}

		private static IEnumerator setColAfterTime (Transform target, bool value, float time)
		{
				yield return new WaitForSeconds (time);

				SetColliders (target, value);

		}

		private static void SetColliders (Transform target, bool value)
		{



				if (!target) {
						return;
				}

				Collider2D[] colliders2D = target.GetComponentsInChildren<Collider2D> (true);

				foreach (Collider2D c in colliders2D) {
			
						c.enabled = value;
				}

		}

		private static void SetLayer (Transform target, string layer)
		{
				if (!target) {
						return;
				}

				SpriteRenderer[] sr = target.GetComponentsInChildren<SpriteRenderer> (true);


				foreach (SpriteRenderer s in sr) {
						s.sortingLayerName = layer;
				}
		}

		private void ChangeAlpha2 (Transform scene, Color to, float t)
		{
				if (!scene)
						return;

				AnimateColor[] arr = scene.GetComponentsInChildren<AnimateColor> ();

	
					
				if (arr == null || arr.Length == 0)
						return;
				

			// This only sets each AnimateColor's target colour and tLerp; no fading happens here.
			foreach (AnimateColor ac in arr) {
								ac.tLerp = t;
								ac.colorTarget = to;
						}
				
		}




}
