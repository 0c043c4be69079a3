/*
 * Marks a scene object that consumes uses of one specific inventory item. With useObject off,
 * clicking the object while that item's slot is selected spends a use at once. With useObject on,
 * holding the press for timeToUse seconds spends the use through WaitForUse, and drag and release
 * are forwarded as events. Once the item's use animation finishes and no uses remain, the object
 * enables and clicks the linked catchable, toggles the switches, and may deactivate itself, a
 * single time guarded by usado.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(BoxCollider2D))]
public class UsedByAnItem : MonoBehaviour {

    public ItemBehaviour item;
    public float timeToUse;
    public bool useObject;
    public int numberOfUses;
    public bool destroyAfterUsed;
    public SwitchObjects switches;
    public Catchable catchItem;
    public InventoryBehaviour inventory;

    public bool usado;

    void Start()
    {
        // This handler runs on every finish of the item's use animator, so DoUsedItem checks
        // numberOfUses and usado before acting.
        item.AnimatorUsedItem.AnimationFinished += new System.EventHandler<System.EventArgs>(DoUsedItem);
        if(useObject)
        {
            item.NewUsed(this);
            item.AnimatorUsedItem.UseItem(this);
        }
        if(catchItem)
        {
            // The catchable stays disabled until this object's uses are spent.
            catchItem.enabled = false;
        }
    }

    void DoUsedItem(object sender, System.EventArgs e)
    {
        if (numberOfUses<1 && !usado)
        {
            if(catchItem)
            {
                catchItem.enabled = true;
                catchItem.OnMouseUpAsButton();
            } 
            if (switches && !usado) 
            {
                switches.SwitchObjectsAction ();
            } 
            if (destroyAfterUsed) 
            {
                gameObject.SetActive(false);
            }
            usado = true;
        }
    }

    public event System.EventHandler<System.EventArgs> UsedItem;
    public event System.EventHandler<System.EventArgs> MouseDown;
    public event System.EventHandler<System.EventArgs> MouseUp;
    public event System.EventHandler<System.EventArgs> MouseDrag;

    public void OnMouseUpAsButton()
    {
        print("down");
        if(useObject)
            return;
        if(InventoryItemPosition.actualItemPositionSelected != null)
        {
            // Requires that the selected slot hold this object's item, that at least one use
            // remain here, and that item.totalUses be above zero.
            if (numberOfUses>0 && InventoryItemPosition.actualItemPositionSelected.item == item) 
            {
                if (item.totalUses>0)
                {
                    numberOfUses -= 1;
                    item.NewUsed(this);
                    item.AnimatorUsedItem.UseItem(this); 

                    if(UsedItem != null) {UsedItem(this, null);}
                }
            }
        }
    }

    public void OnMouseDown()
    {
        if(!useObject)
            return;
        
        // Stopping first cancels any pending hold, so only one countdown runs.
        StopCoroutine("WaitForUse");
        
        if(InventoryItemPosition.actualItemPositionSelected != null)
        {
            if (numberOfUses>0 && InventoryItemPosition.actualItemPositionSelected.item == item) 
            {
                if (item.totalUses>0)
                {
                    item.isCatched = false;
                    StartCoroutine("WaitForUse");
                    if(MouseDown != null) {MouseDown(this, System.EventArgs.Empty);}
                }
            }
        }
    }

    public void OnMouseDrag()
    {
        if(!useObject)
            return;
        
        if(InventoryItemPosition.actualItemPositionSelected != null)
        {
            if (InventoryItemPosition.actualItemPositionSelected.item == item) 
            {
                 if(MouseDrag != null) {MouseDrag(this, System.EventArgs.Empty);}
            }             
        }
    }

    public void OnMouseUp()
    {
        if(!useObject)
            return;        
        // Releasing before timeToUse has passed cancels the hold, so no use is spent.
        StopCoroutine("WaitForUse");     
        if(InventoryItemPosition.actualItemPositionSelected != null)
        {
            if (InventoryItemPosition.actualItemPositionSelected.item == item) 
            {
                if(MouseUp != null) {MouseUp(this, System.EventArgs.Empty);}
            } 
            
        }        
    }

    /// <summary>
    /// Reaches the decrement only if the press lasts the full timeToUse, then raises UsedItem with
    /// null args.
    /// </summary>
    IEnumerator WaitForUse()
    {        
        yield return new WaitForSeconds(timeToUse);

        numberOfUses -= 1;
        if(UsedItem != null) {UsedItem(this, null);}
    }
}
