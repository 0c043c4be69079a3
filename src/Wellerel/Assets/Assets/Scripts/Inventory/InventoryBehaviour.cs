/*
 * Collects the inventory slots and turns static events from catchable and item objects into
 * instance events that the slots listen to. A click on a catchable leads to a search for the first
 * free slot, reported through SpaceInInventory. A catch marks its slot as filled and raises
 * ItemAdded, and a destroyed item raises ItemDeleted. A concat request from a slot shifts the
 * later items forward to close the gap. Start subscribes the handlers to the static events and
 * OnDestroy removes the same handlers.
 */
using UnityEngine;

public class InventoryBehaviour : MonoBehaviour {

    public InventoryItemPosition[] itemsPositions;
    public int currentItems;
    public SlideInventory slide;
    /// <summary>
    /// Index in itemsPositions of the slot that sent the last concat request; it is set only when
    /// ConcatInventory finds the sender.
    /// </summary>
    int p;

    public event System.EventHandler<InventoryEventArgs> ItemAdded;
    public event System.EventHandler<InventoryEventArgs> ItemDeleted;
    public event System.EventHandler<EmptyPositionEventArgs> SpaceInInventory;

    /// <summary>
    /// The slots subscribe through this property in their own Start, so it must be assigned before
    /// those subscriptions run.
    /// </summary>
    public InventoryBehaviour Instance{ get; set; }

    void Start () 
    {
		p = 0;
        currentItems = 0;
        Instance = this;

        ItemBehaviour.StaticItemDestroyed += new System.EventHandler<ItemBehaviour.ItemEventArgs> (RemoveItemFromInventory);
        ItemBehaviour.concatenar += new System.EventHandler<System.EventArgs> (ConcatInventory);
        Catchable.vacio += new System.EventHandler<System.EventArgs> (SelectEmptyPosition);
        Catchable.Clicked += new System.EventHandler<System.EventArgs> (FindEmptyPosition);


        Catchable.ItemCatched += new System.EventHandler<Catchable.ItemCatchedEventArgs> (AddItemToInventory);
	}

    void OnDestroy ()
    {
        ItemBehaviour.StaticItemDestroyed -= new System.EventHandler<ItemBehaviour.ItemEventArgs> (RemoveItemFromInventory);
        ItemBehaviour.concatenar -= new System.EventHandler<System.EventArgs> (ConcatInventory);
        Catchable.vacio -= new System.EventHandler<System.EventArgs> (SelectEmptyPosition);
        Catchable.Clicked -= new System.EventHandler<System.EventArgs> (FindEmptyPosition);
        Catchable.ItemCatched -= new System.EventHandler<Catchable.ItemCatchedEventArgs> (AddItemToInventory);
    }

    void Awake ()
    {
        
    }

    /// <summary>
    /// The catching object supplies the target slot. This method marks the slot as filled, and the
    /// slot named in the args attaches the item in its own ItemAdded handler.
    /// </summary>
    public void AddItemToInventory(object sender, Catchable.ItemCatchedEventArgs e)
    {
        InventoryEventArgs eventArgs = new InventoryEventArgs { item = e.item, pos = e.posInInventory };
        e.posInInventory.isEmpty = false;
        if (slide) slide.numberOfItems = currentItems;
        if (ItemAdded != null) {
            ItemAdded (this, eventArgs);
        }

        print("atrape un objeto");
        print(e.posInInventory.name);
    }

    /// <summary>
    /// Only the first slot in array order with no item and isEmpty set is reported. The original
    /// sender is passed on so the requesting catchable can recognise the reply. If no slot is free,
    /// nothing is raised.
    /// </summary>
    public void FindEmptyPosition(object sender, System.EventArgs e)
    {
        for(int i = 0; i < itemsPositions.Length; i++)
        {
            if (itemsPositions[i].item == null && itemsPositions[i].isEmpty == true)
            {
                EmptyPositionEventArgs args = new EmptyPositionEventArgs { emptyPos = itemsPositions[i] };

                if (SpaceInInventory != null) 
                {
                    SpaceInInventory (sender, args);
                }
                return;
            }
        }
    }

    /// <summary>
    /// Expects the sender to be a Catchable whose destino is already chosen. The slot is reserved
    /// before SpaceInInventory is raised.
    /// </summary>
    public void SelectEmptyPosition(object sender, System.EventArgs e)
    {         
        Catchable choque = sender as Catchable;
        EmptyPositionEventArgs args = new EmptyPositionEventArgs { emptyPos = choque.destino };

        print("paso10");
        choque.destino.isEmpty = false;
        choque.destino.item = choque.itemReference;

        if (SpaceInInventory != null) 
        {
            SpaceInInventory (sender, args);                
        }
    }

    /// <summary>
    /// Example: with currentItems 4 and the sender at p=1, slot 3 is marked empty, slots 2 and 3
    /// move into 1 and 2, slot 3's item is cleared, and currentItems becomes 3.
    /// </summary>
    public void ConcatInventory(object sender, System.EventArgs e)
    {
        InventoryItemPosition take = sender as InventoryItemPosition; 
        
        for(int i = 0; i < itemsPositions.Length; i++)
        {
            if(take == itemsPositions[i])
            {
                print("antes de comprimir");
                p = i;
                print(p);
                break;
            }
        }

        // When p is the last counted slot, nothing follows it to shift, so only that slot is
        // freed.
        if(p+1 < currentItems)
        {
            print("inicio de comprimir");
            // After the shift, the last counted slot becomes the free one.
            itemsPositions[currentItems-1].isEmpty = true;
            for(int i = p+1; i < currentItems; i++)
            {
                print("esto es el valor de p:" + p); 
                print("esto es el valor de i:" + i); 
                // Each moved item gets its back-reference and parent updated and animates to the
                // new slot's position.
                itemsPositions[i-1].item = itemsPositions[i].item;
                itemsPositions[i-1].item.positionInInventory = itemsPositions[i-1];
                itemsPositions[i-1].item.transform.parent = itemsPositions[i-1].trans;
                Vector2 posi = new Vector2(itemsPositions[i-1].trans.position.x, itemsPositions[i-1].trans.position.y);
                itemsPositions[i-1].item.anim.MoveTo(posi, 0.06f, 1f*Time.deltaTime);
            }

            // This is cleared after the loop because the loop's last copy reads it.
            itemsPositions[currentItems-1].item = null;
        }
        else
        {
            itemsPositions[p].isEmpty = true;
        }

        currentItems -= 1;
        // The slide view needs the new count to limit scrolling and sorting.
        if (slide) slide.numberOfItems = currentItems;
    }
 
    /// <summary>
    /// The slot is taken from the item's own positionInInventory, so the slot that holds it handles
    /// the ItemDeleted event.
    /// </summary>
    public void RemoveItemFromInventory(object sender, ItemBehaviour.ItemEventArgs e)
    {
        InventoryEventArgs eventArgs = new InventoryEventArgs { item = e.item, pos = e.item.positionInInventory };
        print("paso4");
        if (ItemDeleted != null) { ItemDeleted (this, eventArgs);}
    }



    /// <summary>
    /// Carries the item and its slot for ItemAdded and ItemDeleted.
    /// </summary>
    public class InventoryEventArgs : System.EventArgs
    {        
        public ItemBehaviour item;
        public InventoryItemPosition pos;
    }

    public class EmptyPositionEventArgs : System.EventArgs
    {        
        public InventoryItemPosition emptyPos;
    }
}
