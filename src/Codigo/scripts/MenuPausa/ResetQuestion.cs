/*
 * Answer button of a reset prompt. Yes sets last_level back to 1 and loads scene index 1, and no
 * destroys the grandparent object that holds the prompt.
 */
using UnityEngine;

public class ResetQuestion : MonoBehaviour {

		public optionEnum optionButton;

		public enum optionEnum
		{
				yes,
				no}

		;

		void ResetAction () {

				switch (optionButton) {
				case optionEnum.yes:
						PlayerData.last_level = 1;
						Application.LoadLevel (1);
						break;
				case optionEnum.no:
						Destroy (transform.parent.parent.gameObject);
						break;
				}
		}
}
