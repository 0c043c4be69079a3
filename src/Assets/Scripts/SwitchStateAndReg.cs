/*
 * On click, activates and recolors each regObject, toggles switches, destroys the listed objects
 * and optionally itself.
 */
using UnityEngine;

public class SwitchStateAndReg : MonoBehaviour {
	public regObject[] regs;
	public Transform[] switches;
	public Transform[] destroy;
	public bool DestroyOnUse;

	public void OnMouseUpAsButton () {
		foreach(regObject r in regs){
			// Activated before Reg so an inactive object has run Awake and fetched its
			// AnimateColor.
			r.gameObject.SetActive(true);
			r.Reg();
		}
		
		foreach(Transform s in switches){
			s.gameObject.SetActive(!s.gameObject.activeSelf);
		}
		
		foreach(Transform d in destroy){
			Destroy(d.gameObject);
		}
		
		if(DestroyOnUse){
			Destroy(gameObject);
		}
	}
}
