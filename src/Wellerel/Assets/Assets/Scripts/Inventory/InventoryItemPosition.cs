/*
 * Represents one inventory slot that can hold one item. It takes an item when the inventory's
 * ItemAdded names this slot, and it tracks which slot is selected through two static fields shared
 * by all slots. Clicking the slot, or deleting its item, runs UpdatePositionSelected. That method
 * either clears the selection or selects this slot, updates the item sprites, and raises instance
 * and static selection events.
 */
using UnityEngine;

public class InventoryItemPosition : MonoBehaviour {

    public ItemBehaviour item;
    public static event System.EventHandler<System.EventArgs> SelectedItemStatic;
    public event System.EventHandler<System.EventArgs> SelectedItem;
    /// <summary>
    /// These are shared by every slot: the slot selected now and the one selected before the latest
    /// update.
    /// </summary>
    public static InventoryItemPosition actualItemPositionSelected;
    public static InventoryItemPosition previousItemPositionSelected;

    public static event System.EventHandler<System.EventArgs> DeselectedItemStatic;
    public event System.EventHandler<System.EventArgs> DeselectedItem;

    public bool isSelected;
    public InventoryBehaviour inventory;
    public Transform trans;
    AudioSource audio;
    bool part;
    ItemBehaviour total;

    public bool isEmpty = true;

    void Start()
    {
        // Requires a GameObject named Inventory whose InventoryBehaviour has already set Instance,
        // or the subscriptions below fail.
        inventory = GameObject.Find("Inventory").GetComponent<InventoryBehaviour>();
        trans = GetComponent <Transform>();
        audio = GetComponent <AudioSource>();
        inventory.Instance.ItemAdded += new System.EventHandler<InventoryBehaviour.InventoryEventArgs> (AddItem);
        inventory.Instance.ItemDeleted += new System.EventHandler<InventoryBehaviour.InventoryEventArgs> (DeleteItem);
        isSelected = false;
    }

    void AddItem(object sender, InventoryBehaviour.InventoryEventArgs e)
    {
        // Every slot receives every ItemAdded event. Only the slot named in the args takes the
        // item, setting the back-reference and reparenting the item under this slot.
        if(e.pos == this)
        {
            print("paso22");
            total = e.item.total;
            part = e.item.isPart;
            item = e.item;
            item.positionInInventory = this;
            item.transform.parent = transform;
        }
    }

    public void DeleteItem(object sender, InventoryBehaviour.InventoryEventArgs e)
    {
        if(e.pos == this)
        {
            print("paso3");
            UpdatePositionSelected();
        }
    }

    public void OnMouseUpAsButton()
    {
        UpdatePositionSelected();
        audio.Play();
    }

    /// <summary>
    /// Clicking the same slot again, or clicking an empty slot, deselects. For example, with slot A
    /// selected, clicking A makes previous and actual both A, so A is reset and both statics become
    /// null. If nothing was selected before, actual stays on the empty slot.
    /// </summary>
    public void UpdatePositionSelected()
    {
        previousItemPositionSelected = actualItemPositionSelected;
        actualItemPositionSelected = this;

        if (actualItemPositionSelected == previousItemPositionSelected || actualItemPositionSelected.item == null)
        {
            print("entro primer if invetario");
            if (previousItemPositionSelected != null)
            {
                if (DeselectedItem != null)
                {
                    Debug.Log("DESELECCIONAR POS " + previousItemPositionSelected.name);
                    // This slot's event is raised with the previously selected slot as its sender.
                    DeselectedItem (previousItemPositionSelected, System.EventArgs.Empty);
                } 
                if (DeselectedItemStatic != null)
                {
                    DeselectedItemStatic (this, System.EventArgs.Empty);
                }
                if (previousItemPositionSelected.item != null) {
                    previousItemPositionSelected.item.ChangeSpriteWhenSelected ("deselect");
                }
                previousItemPositionSelected.isSelected = false;

                previousItemPositionSelected = null;
                actualItemPositionSelected = null;
            }
        } else 
        {
            print("entro primer else invetario");
            // The highlight pass runs only when this slot's SelectedItem has subscribers. The
            // static event below fires either way.
            if (SelectedItem != null) 
            {
                Debug.Log ("SELECCIONAR POS " + this.name);

                // Only the first currentItems slots are cleared before this slot's item is
                // highlighted.
                for (int i = 0; i < inventory.currentItems; i++) {
                    if (inventory.itemsPositions[i].item != null)
                    {
                        inventory.itemsPositions[i].item.ChangeSpriteWhenSelected("deselect");
                        inventory.itemsPositions[i].isSelected = false;
                    }
                }
                if (item != null) {
                    item.ChangeSpriteWhenSelected ("select");
                    isSelected = true;
                }
                SelectedItem (this, System.EventArgs.Empty);
            }
            if (SelectedItemStatic != null) 
            {
                SelectedItemStatic (this, System.EventArgs.Empty);
            }
        }
    }
} 
