/*
 * Shows _object while item's inventory slot is selected. It listens to static slot events, so it
 * unsubscribes on destroy.
 */
using UnityEngine;

public class ShowOnSelected : MonoBehaviour {
	public GameObject _object;
	public ItemBehaviour item;
	
	void Awake () {
		InventoryItemPosition.SelectedItemStatic += Show;
		InventoryItemPosition.DeselectedItemStatic += Hide;
	}
	
	void Show(object sender, System.EventArgs e){
		if(sender == item.positionInInventory)
			_object.SetActive(true);
	}
	
	void Hide(object sender, System.EventArgs e){
		// Any deselection hides it, whichever slot sent the event.
		_object.SetActive(false);
	}
	
	void OnDestroy () {
		InventoryItemPosition.SelectedItemStatic -= Show;
		InventoryItemPosition.DeselectedItemStatic -= Hide;
	}
}
