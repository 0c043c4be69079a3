/*
 * Tracks how many uses an inventory item has left and swaps its sprite while selected. Each
 * UsedByAnItem passed to NewUsed lowers totalUses by one whenever it fires. When the used-item
 * animation finishes, the item destroys itself, but only if its uses are exhausted and autoDestroy
 * is set. On destruction it removes inactive usedIn objects and raises static events so listeners
 * can react.
 */
using UnityEngine;

[RequireComponent(typeof(AnimatePosition))]
[RequireComponent(typeof(AnimateUsedItem))]
[RequireComponent(typeof(AnimateCatchedItem))]

public class ItemBehaviour : MonoBehaviour {

    public int totalUses;
    public bool autoDestroy = false;
    public bool isCatched;
    public Sprite spriteWhenSelected;
    public AudioSource audio;
    public bool canFusion;
    public bool isPart;
    public ItemBehaviour total = null;

    public InventoryItemPosition positionInInventory;
    public GameObject[] usedIn;
    public AnimateUsedItem AnimatorUsedItem;
    public AnimatePosition anim;
    public static event System.EventHandler<ItemEventArgs> StaticItemDestroyed;
    public static event System.EventHandler<System.EventArgs> concatenar;
    SpriteRenderer msp;
    Sprite initialSprite;
    public ItemBehaviour part1;
    public ItemBehaviour part2;

    void Awake () 
    {
        audio = GetComponent<AudioSource>();
        msp = GetComponent<SpriteRenderer>();
        anim = GetComponent<AnimatePosition>();
        // Cached so ChangeSpriteWhenSelected can restore it; Awake needs a SpriteRenderer on the
        // same object.
        initialSprite = msp.sprite;
    }

    void Start () 
    {
        // Only an assigned AnimatorUsedItem leads to the destroy check; without one, this class
        // never destroys the item itself.
        if(AnimatorUsedItem)
        {
            AnimatorUsedItem.AnimationFinished += new System.EventHandler<System.EventArgs> (IntentDestroyItem);
        }
    }

    public void NewUsed(UsedByAnItem u)
    {
        u.UsedItem += new System.EventHandler<System.EventArgs> (UseItem);
    }

    public void UseItem(object sender, System.EventArgs e)
    {
        totalUses--;
    }
	
	public void ChangeSpriteWhenSelected(string a)
	{
        // Any value other than "select" restores the original sprite.
        if (a == "select") {
            msp.sprite = spriteWhenSelected;
        } else
        {
            msp.sprite = initialSprite;
        }
	}



    void IntentDestroyItem(object sender, System.EventArgs e)
    {
        // Both conditions must hold: with totalUses at 0 but autoDestroy false, the item stays.
        if(totalUses < 1)
        {
            if(autoDestroy)
            {
                print("paso1");
                Debug.Log("DESTRUYENDO ITEM " + this.name);
                Destroy(this.gameObject);
            }
        }
    }	

    void OnDestroy()
    {
        if (!isPart) 
        {
            foreach (GameObject use in usedIn) {
                if (!use.activeSelf) {
                    Destroy (use);
                }
            }

            // concatenar is raised with the inventory slot as sender, and only for non-part items
            // whose uses ran out.
            if (totalUses < 1) {
                if (concatenar != null) {
                    concatenar (positionInInventory, null);
                }
            }
        }

        ItemEventArgs eventArgs = new ItemEventArgs { item = this };
        print("paso6");
        // Raised for every destroyed item, parts included, with a null sender.
        if(StaticItemDestroyed != null)
        {
            StaticItemDestroyed (null, eventArgs);
        } 
    }

    public class ItemEventArgs : System.EventArgs
    {
        public ItemBehaviour item;
    }
}
