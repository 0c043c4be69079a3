/*
 * Drags a scroll handle and the inventory vertically together, with the inventory moving a scaled
 * and clamped distance.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class inventoryDrag : MonoBehaviour {

    public GameObject Inventory;
    Vector3 screenPoint; 
    Vector3 offset;
    Vector3 offScroll;
    Vector3 none;
    Vector3 scrollnone;
    Vector3 curPosition;

    float lastPosition;

     void Start ()
    {
          none = Inventory.transform.localPosition;
          scrollnone = gameObject.transform.localPosition;
    }

   void OnMouseDown()
    { 
        // Offsets from the pointer's world point, taken at the press, keep both objects from
        // jumping to the pointer.
        offset = Inventory.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(none.x, Input.mousePosition.y, screenPoint.z)); 
        offScroll = gameObject.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(none.x, Input.mousePosition.y, screenPoint.z)); 
    }

   void OnMouseDrag()
    { 
        Vector3 move = new Vector3(none.x,Input.mousePosition.y, screenPoint.z);
        curPosition = Camera.main.ScreenToWorldPoint (move) + offset; 
        Vector3 scrollmove = new Vector3(scrollnone.x,Input.mousePosition.y, screenPoint.z);
        Vector3 curScroll = Camera.main.ScreenToWorldPoint (scrollmove) + offScroll; 

        // Moving above the y saved at the last release scales the inventory's own target;
        // otherwise it follows the handle, so handle y 2 gives 4.41.
        if(curPosition.y>lastPosition)
         {
          curPosition.y  = 2.205f*curPosition.y;
          print("subiendo");
         }
         else
         {
          curPosition.y  = 2.205f*curScroll.y;
          print("bajando");
         }


        // Keeps the handle at 0 or above, pinning the inventory to 0; a handle above 3.15 goes
        // back to 3.14 with the inventory at 7.126.
        if((curScroll.y/3.14) < 0)
        {
        curScroll.y =  0;
        curPosition.y = 0;
        }


        if(curScroll.y > 3.15f)
        { 
        curScroll.y =  3.14f;
        curPosition.y = 7.126f;
        }
        // An inventory y above 7.13 from the scaled branch is divided back by 2.205.
        if(curPosition.y > 7.13f)
        {
         curPosition.y = curPosition.y/2.205f;
        }

        gameObject.transform.localPosition = curScroll;
        Inventory.transform.localPosition = curPosition; 
    }

    void OnMouseUp ()
    {
      // Remembered so the next drag can pick its branch.
      lastPosition = curPosition.y;
    }
}
