/*
 * Shows the level list by moving the main camera 20 units to the right.
 */
using UnityEngine;

public class levelSelectButton : MonoBehaviour
{

		public void showLevels ()
		{

				Camera.main.transform.Translate (new Vector3 (20.0f, 0.0f, 0.0f));
		}
}
