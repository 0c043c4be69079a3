using UnityEngine;

public class SelectLevelActivate : MonoBehaviour {
		public GameObject[] levels;

		// Use this for initialization
		void Start () {
				for (int i = 0; i < PlayerData.last_level - 1; i++) {
						levels[i].GetComponent<SpriteRenderer>().enabled=false;
						levels[i].GetComponent<ButtonAnimations>().interactable=true;
				}

		}
	
		// Update is called once per frame
		void Update () {
	
		}
}
