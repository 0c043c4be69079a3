/*
 * On start, simulates the player using the item: it clicks the item's inventory slot, then presses
 * and clicks the UsedByAnItem target.
 */
using UnityEngine;

public class ShowTraje : MonoBehaviour {
		public UsedByAnItem used;
		public ItemBehaviour item;

		// Use this for initialization
		void Start () {
				item.positionInInventory.OnMouseUpAsButton ();
				used.OnMouseDown ();
				used.OnMouseUpAsButton ();
		}

}
