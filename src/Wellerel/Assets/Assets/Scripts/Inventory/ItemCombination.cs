/*
 * Handles a click on a combination spot. If item2 is already held, its slot is selected when
 * needed and item2 goes to the UsedByAnItem through a simulated press and click; otherwise the
 * Catchable gets the click.
 */
using UnityEngine;

public class ItemCombination : MonoBehaviour {

    public bool destroyAfterCatched;
    public ItemBehaviour item2;
    public Catchable catchable;
    public UsedByAnItem used;

	void OnMouseUpAsButton()
	{
        if(item2.isCatched)
        {
            if (!item2.positionInInventory.isSelected) {
                item2.positionInInventory.OnMouseUpAsButton();
            }

            used.item = item2;
            used.OnMouseDown();
            used.OnMouseUpAsButton();
        } else
        {
            catchable.OnMouseUpAsButton();
            if(destroyAfterCatched)
                Destroy(gameObject);
        }
	}
}
