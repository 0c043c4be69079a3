/*
 * Each release toggles slide.extended, sets compress to its opposite and clears fin.
 */
using UnityEngine;

public class inventoryState : MonoBehaviour {
 
     public SlideInventory slide;
     
	void OnMouseUp() 
 	{
    slide.extended = !slide.extended;
    Debug.Log ("clicked");
    slide.compress = !slide.extended;
		slide.fin = false;
	}
}
