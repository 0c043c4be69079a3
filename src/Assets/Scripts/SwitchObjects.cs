/*
 * Toggles the active state of the listed objects and flips the fade target of the listed
 * AnimateColor sprites, on click or when called.
 */
using UnityEngine;

public class SwitchObjects : MonoBehaviour {
	
	public GameObject[] switchEnabled;
	public AnimateColor[] switchVisibility;
	public bool callOnMouse = true;

	//Ejecutado cuando se clica y se levanta el ratón
	void OnMouseUpAsButton () {
		if(callOnMouse)	SwitchObjectsAction();
	}
	
	public void SwitchObjectsAction(){
		foreach(GameObject go in switchEnabled){
			go.SetActive(!go.activeSelf);
		}
		
		foreach(AnimateColor ac in switchVisibility){
			Color to = ac.GetComponent<SpriteRenderer>().color;
			// Flips by current alpha: 0.7 fades toward 0 and locks canBeModified, 0.3 fades toward
			// 1 and unlocks it.
			if(to.a > 0.5f)
				to.a = 0f;
			else
				to.a = 1f;
			ac.colorTarget = to;
			
			if(to.a==0f) ac.canBeModified = false;
			else ac.canBeModified = true;
		}
	}
}
