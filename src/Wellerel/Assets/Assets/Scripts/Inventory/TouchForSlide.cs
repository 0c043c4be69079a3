/*
 * Passes mouse press, drag and release on this object's collider on to the SlideInventory.
 */
using UnityEngine;

public class TouchForSlide : MonoBehaviour {

    public SlideInventory invent;
    GameObject item;
    AnimatePosition anim;
    void OnMouseDown()
    {
        invent.MousePressed();
    }

    void OnMouseDrag()
    {
        invent.MouseDragged();
    } 

    void OnMouseUp()
    {
        invent.MouseReleased();
    }


}
