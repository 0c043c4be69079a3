/*
 * At start, selects the item's inventory slot, hides the item sprite, then fakes a press and
 * release on the used target, only logging any exception.
 */
using UnityEngine;

public class DropItem : MonoBehaviour {

	public UsedByAnItem used;
	public ItemBehaviour item;
	
	// Use this for initialization
	void Start () {
	
		try{
			item.positionInInventory.OnMouseUpAsButton();
				
				SpriteRenderer _SR = item.GetComponent<SpriteRenderer>();//item sprite renderer
				_SR.enabled = false;
				used.OnMouseDown();
				used.OnMouseUpAsButton();
		
				Debug.Log("inicio");
		}catch(System.Exception e){
			Debug.Log (e);
		}
	}
}
