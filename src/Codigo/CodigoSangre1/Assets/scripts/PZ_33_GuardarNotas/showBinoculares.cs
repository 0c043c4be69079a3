/*
 * Each frame, shows the enable object while the tracked item's inventory slot is selected. It uses
 * sitio in white when condicion is active and the scene controller reports scene 12, and otherwise
 * uses noSitio tinted with col.
 */
using UnityEngine;

public class showBinoculares : MonoBehaviour {
		public InventoryBehaviour inventory;
		public ItemBehaviour item;
		public GameObject condicion;
		GameSceneController scene;
		public GameObject enable;
		public Color col;
		private SpriteRenderer renderer;
		public Sprite sitio;
		public Sprite noSitio;

		// Use this for initialization
		void Awake () {
				// Expects an object named ScenesContainerPrefab to exist. If it does not, Find
				// returns null and the GetComponent call throws.
				scene = GameObject.Find ("ScenesContainerPrefab").GetComponent<GameSceneController>();
				renderer = enable.GetComponent<SpriteRenderer>();

		}
	
	// Update is called once per frame
	void Update () {
		// If the item's slot matches none of the inventory positions, enable is left as it was.
		for(int i = 0; i < inventory.itemsPositions.Length; i++){
			if(item.positionInInventory == inventory.itemsPositions[i]){
				if(item.positionInInventory.isSelected){
					Debug.Log("hola");
					enable.SetActive(true);
								if (condicion.activeInHierarchy && scene.CurrentScene == 12) {
										renderer.sprite = sitio;
										renderer.color = Color.white;
								} 
								else {
										renderer.sprite = noSitio;
										renderer.color = col;
								}


								} else {
										enable.SetActive (false);
								}
						}
				}
		}
}
