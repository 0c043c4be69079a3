using UnityEngine;
using System.Collections;

[RequireComponent(typeof(ItemBehaviour))]
[RequireComponent(typeof(AnimatePosition))]
public class AnimateCatchedItem : MonoBehaviour {

	AnimatePosition mAP;
	ItemBehaviour mIB;
	
	public Vector2 relativeMaxShowingPosition = new Vector2(0, 0.7f);
	public float errorMargin = 0.3f;
	public float tLerp1 = 1, tLerp2 = 8;
	
	// Use this for initialization
	void Awake () {
		mAP = GetComponent<AnimatePosition>();
		mIB = GetComponent<ItemBehaviour>();
		
		Catchable.ItemCatched += AnimateItemMovementToInventory;
	}
	
	void AnimateItemMovementToInventory(object sender, Catchable.ItemCatchedEventArgs e){
		if(e.item == mIB)
			StartCoroutine(Animate(e.posCatched));
	}
	
	//Mueve el item: objeto catcheado - espacio de inventorio - inventorio
	IEnumerator Animate(Vector3 initialPos){
		initialPos.z = -9;
		transform.position = initialPos;
		mAP.MoveTo(transform.TransformPoint(relativeMaxShowingPosition), errorMargin, tLerp1);
		
		//Espera hasta que acabe
		do
			yield return null;
		while(!mAP.arrired);
		
		//Bool que indican si es candidato a fusion o no
		if(mAP.arrired){
			mIB.positionInInventory.isEmpty = false;
			if(mIB.canFusion){
				mIB.positionInInventory.item = mIB;
			}
		}
		
		mAP.MoveTo(mIB.positionInInventory.transform.position, errorMargin, tLerp2);
	}
	
	void OnDestroy(){
		Catchable.ItemCatched -= AnimateItemMovementToInventory;
	}
}
