/*
 * Plays the Animator's "selected" animation when this inventory slot is selected, first raising
 * the shared static StopAnim event with the previously selected slot as sender so every instance's
 * StopAnimation handler receives it.
 */
using UnityEngine;

public class AnimateInventoryItem : MonoBehaviour {
	
	public static event System.EventHandler<System.EventArgs> StopAnim;

	Animator animator;
	InventoryItemPosition inventoryPosition;

	// Use this for initialization
	void Awake () {
		animator = GetComponent<Animator>();
		inventoryPosition = GetComponent<InventoryItemPosition>();
		
		StopAnim += StopAnimation;
		
		inventoryPosition.SelectedItem += PlayAnimation;
	}
	
	void Start(){
		// Done in Start, after the Awake subscriptions, because adding StopAnim copies its current
		// handler list; later subscribers are not reached through DeselectedItem.
		inventoryPosition.DeselectedItem += StopAnim;
	}

	void OnDestroy(){
		StopAnim -= StopAnimation;
	}
	
	
	void PlayAnimation(object sender, System.EventArgs e){
		
		
		if(StopAnim != null) StopAnim(InventoryItemPosition.previousItemPositionSelected, System.EventArgs.Empty);
		
		Debug.Log("animation on " + name);
		animator.SetBool ("selected", true);
	}

	void StopAnimation(object sender, System.EventArgs e){
		if(sender as InventoryItemPosition == inventoryPosition){//cuando un objeto esta seleccionado la animacion continua reproduciendose
		}
	}
}
