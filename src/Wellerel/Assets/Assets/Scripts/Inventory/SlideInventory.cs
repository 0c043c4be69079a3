/*
 * Scrolls a vertical column of inventory slots when numberOfItems exceeds the four visible places.
 * MousePressed records the grab offset, and MouseDragged clamps a target height and sets
 * isTouching. Update eases the column toward that height, and MouseReleased snaps it to a whole
 * slot index and stacks the slots outside the window behind its edge places. Update also sets
 * sorting orders, hides sprites outside the up and down markers, applies the extended or
 * compressed layout once per fin flag, and shows a preview sprite while invcompress is active.
 */
using UnityEngine;

public class SlideInventory : MonoBehaviour {

    Vector3 mousePos;
    Vector3 initPos;
    Vector3 delta;
    Vector3 releasePos;

    bool isTouching;
    public Transform up;
    public Transform down;
    public GameObject[] lista;
    public int numberOfItems;
    /// <summary>
    /// Index of the first slot in the visible window after the last release, clamped to 0 through
    /// numberOfItems minus inventorySize.
    /// </summary>
    int releasedIndex;

    Vector3 targetPos;
    public GameObject invcompress;
    public bool compress;
    public bool extended;
    /// <summary>
    /// Update applies the extended or compressed layout only while fin is false and then sets it,
    /// so clearing fin re-applies the layout once.
    /// </summary>
    public bool fin;
    public SpriteRenderer sprite;

	void Start () 
    {
        compress = false;
        extended = true; 
        initPos = this.transform.position; 
        for (int j = 0; j < lista.Length; j++) 
        {       
            if (j < inventorySize)     
            {
                lista [j].transform.localPosition = new Vector3 (0, -j * spaceSize, 0);   //if < tamaño de inventario, distribuyalo normalmente       
            } else 
            {
                lista [j].transform.localPosition = new Vector3 (0, -(inventorySize-1) * spaceSize, 2);     //si es > tamaño de inventario, ubíquelo al borde del mismo
            }
        }
	}

    /// <summary>
    /// Vertical distance between slots. Slot j sits at local y = -j*0.94, so the fourth visible
    /// place is at -2.82.
    /// </summary>
    float spaceSize = 0.94f;
    int inventorySize = 4;

    /// <summary>
    /// delta keeps the grabbed point under the pointer during the drag. The relayout spreads every
    /// held item at its own spacing so hidden items can scroll into view.
    /// </summary>
    public void MousePressed()
    {
        if (numberOfItems > inventorySize) 
        {
            mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            delta = mousePos - this.transform.position;
            delta.x = 0;
            delta.z = 0;

            for (int i = 0; i < lista.Length; i++) {

                if (i < numberOfItems) {
                    lista [i].transform.localPosition = new Vector3 (0, -i * spaceSize, 0);

                } else {

                    lista [i].transform.localPosition = new Vector3 (0, -(numberOfItems - 1) * spaceSize, 2);
                }
            }
        }
    }

    public void Update()
    {
        // While dragging, only y moves toward targetPos, with a factor of 10*deltaTime per frame,
        // and every held item draws at sorting order 16.
        if(isTouching && !compress)
        {
            Vector3 updatePos = Vector3.zero;
            updatePos.x = this.transform.position.x;
            updatePos.z = this.transform.position.z;
            updatePos.y = Vector3.Lerp(this.transform.position, targetPos, 10*Time.deltaTime).y;
            this.transform.position = updatePos;

            for (int i = 0; i < numberOfItems; i++) 
            {
                SpriteRenderer[] sprites = lista[i].GetComponentsInChildren<SpriteRenderer> ();
                foreach (SpriteRenderer sp in sprites) 
                {
                    sp.sortingOrder = 16;
                }
            }
        }
        // Items with an index below inventorySize plus releasedIndex draw at 16 unless the column
        // is compressed, and later items drop to 14. For example, with releasedIndex 2, indices 0
        // to 5 draw at 16.
        if(!isTouching)
        {
            for (int i = 0; i < numberOfItems; i++) 
            {
                SpriteRenderer[] sprites = lista [i].GetComponentsInChildren<SpriteRenderer> ();

                if (i < inventorySize+releasedIndex) 
                {
                    foreach (SpriteRenderer sp in sprites) 
                    {
                        if(compress)
                        {
                            sp.sortingOrder = 14;
                        }
                        else
                        {
                            sp.sortingOrder = 16;
                        }
                    }

                } else 
                {
                    foreach (SpriteRenderer sp in sprites) 
                    {
                        sp.sortingOrder = 14;
                    }
                }
            }
        }
        if (numberOfItems > inventorySize)
        {
            for (int i = 0; i < lista.Length; i++) 
            {
                SpriteRenderer[] sprites = lista [i].GetComponentsInChildren<SpriteRenderer> ();
                // Sprites are disabled when the slot's world y leaves the band between the up and
                // down markers, which clips the column to its visible strip.
                if (lista [i].transform.position.y > up.position.y || lista [i].transform.position.y < down.position.y) 
                {
                    foreach (SpriteRenderer sp in sprites) 
                    {
                        sp.enabled = false;
                    }
                } else 
                {
                    foreach (SpriteRenderer sp in sprites) 
                    {
                        sp.enabled = true;
                    }
                }
            }
        }
        if (extended && !fin) 
        {
            Debug.Log ("extendido");
            for(int j = 0; j < lista.Length; j++)
            {
                if (j < inventorySize) 
                {
                    lista [j].transform.localPosition = new Vector3 (0, -j * spaceSize, 0);
                }
                else 
                {
                    lista [j].transform.localPosition = new Vector3 (0, -(inventorySize-1) * spaceSize, 2);
                }
            }
            fin = true;
        }
        if (compress && !fin) 
        {
            Debug.Log ("comprimido");

            // The compressed layout waits until invcompress is active, then stacks every slot on
            // its local position. Because fin stays false until then, the check repeats each
            // frame.
            if(invcompress.activeSelf)
            {
                for(int j = 0; j < lista.Length; j++)
                {
                    lista [j].transform.localPosition = invcompress.transform.localPosition;
                }
                fin = true;
            }
        }
        if(invcompress.activeSelf)
        {
            bool itemSelected = false;

            for(int i = 0; i < lista.Length; i++)
            {
                if(lista[i].gameObject.GetComponent<InventoryItemPosition>().isSelected == true && numberOfItems > 0)
                {
                    // This reads the item of a slot whose isSelected is set, so that slot must
                    // hold an item.
                    sprite.sprite = lista [i].gameObject.GetComponent<InventoryItemPosition> ().item.spriteWhenSelected;
                    itemSelected = true;
                }
            }
            // Without a selection, the last held item's current sprite is shown, but only once its
            // move animation reports arrival.
            if(numberOfItems > 0 && itemSelected == false && lista[numberOfItems-1].gameObject.GetComponent<InventoryItemPosition>().item.anim.isArrived)
            {
                sprite.sprite = lista [numberOfItems-1].gameObject.GetComponent<InventoryItemPosition> ().item.gameObject.GetComponent<SpriteRenderer>().sprite;
            }

            if(numberOfItems == 0 && compress != true)
            {
                sprite.sprite = null;
            }
        }



      // Pins local x at 0 so the column only moves vertically.
      Vector3 correctxposition = this.transform.localPosition;
      correctxposition.x = 0;
      this.transform.localPosition = correctxposition;
    }



    public void MouseDragged()
    {
        if (numberOfItems > inventorySize) 
        {
            mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            mousePos.x = this.transform.position.x;
            mousePos.z = this.transform.position.z;

            // With 6 items, boundUP is initPos.y + 0.94*2 + 0.2 = initPos.y + 2.08 and boundDOWN
            // is initPos.y - 0.17, which allows a small overshoot at each end.
            float boundUP = initPos.y + spaceSize * (numberOfItems - inventorySize) + 0.2f;
            float boundDOWN = initPos.y - 0.17f;

            targetPos = mousePos - delta;

            if (targetPos.y < boundDOWN)
            {
                targetPos.y = boundDOWN;
            }

            if (targetPos.y > boundUP)
            {
                targetPos.y = boundUP;
            }

            isTouching = true;
        }
    }

    public void MouseReleased()
    {
        if (numberOfItems > inventorySize) 
        {
            float distDiff = this.transform.position.y - initPos.y;
            int index = 0;

            if (distDiff > 0) 
            {
                // The offset is rounded to the nearest slot. For example, a distDiff of 1.5 gives
                // (1.5+0.47)/0.94 = 2.09, truncated to 2, and -0.6 gives -1.07/0.94, truncated to
                // -1.
                index = (int)(((distDiff) + spaceSize / 2) / spaceSize);
            } else
            {
                index = (int)(((distDiff) - spaceSize / 2) / spaceSize);
            }

            // The column snaps to the slot's exact height only when it lies within half a slot of
            // that index.
            if(this.transform.position.y > -spaceSize/2 + index * spaceSize + initPos.y)
            {
                if(this.transform.position.y < spaceSize/2 + index * spaceSize + initPos.y)
                {
                    releasePos = initPos;
                    releasePos.y = initPos.y + index * spaceSize;
                    releasePos.x = initPos.x;

                    this.transform.position = releasePos;
                }
            }

            releasedIndex = index;

            // A negative index returns the column to its start. An index beyond the item count
            // clamps to the top; with 6 items the range is 0 to 2.
            if (index < 0) 
            {
                this.transform.position = initPos;
                releasedIndex = 0;
            }

            if (index > numberOfItems - inventorySize  ) 
            {
                Vector3 diff = initPos + new Vector3 (0, (numberOfItems - inventorySize) * spaceSize, 0);
                this.transform.position = diff;
                releasedIndex = numberOfItems - inventorySize;
            }

            Debug.Log (releasedIndex);

            // Slots before the window stack at its first place and slots after it stack at its
            // last place, both at z 2 behind the visible ones.
            for (int i = 0; i < lista.Length; i++) 
            {
                if (i < releasedIndex) {
                    lista [i].transform.localPosition = new Vector3 (0, -releasedIndex * spaceSize, 2);
                } else if(i>=releasedIndex+inventorySize){
                    lista [i].transform.localPosition = new Vector3 (0, -(releasedIndex+inventorySize-1) * spaceSize, 2);

                }
            }

            // The visible slots get their own spacing at z 0. lista must hold at least
            // releasedIndex plus inventorySize entries.
            for (int i = 0; i < inventorySize; i++)
            {
                lista [releasedIndex + i].transform.localPosition = new Vector3 (0, -(i + releasedIndex) * spaceSize, 0);
            }

            isTouching = false;
        }
    }

}
