/*
 * Toggles configMenu between active and inactive each time ShowCM is called.
 */
using UnityEngine;

public class showConfigMenu : MonoBehaviour {

		public Transform configMenu;
	
		public void ShowCM(){
				configMenu.gameObject.SetActive(!configMenu.gameObject.activeSelf);
		}
}
