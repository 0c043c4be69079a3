/*
 * Unlocks a level button: EnableLevel makes its ButtonAnimations interactable and swaps its sprite
 * to enabledSprite.
 */
using UnityEngine;

public class ActiveButtonLevel : MonoBehaviour {
		public Sprite enabledSprite;

		public void EnableLevel () {
				GetComponent<ButtonAnimations> ().interactable = true;
				GetComponent<SpriteRenderer> ().sprite = enabledSprite;
		}
}
