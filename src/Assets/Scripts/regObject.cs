/*
 * Reg pushes this object's preset color and lerp speed into its sibling AnimateColor, which is
 * looked up in Awake.
 */
using UnityEngine;

public class regObject : MonoBehaviour {
	
	public Color ColorTarget;
	public float tLerp;
	
	AnimateColor mAC;
	
	void Awake(){
		mAC = GetComponent<AnimateColor>();
	}
	
	public void Reg(){
		mAC.tLerp = tLerp;
		mAC.colorTarget = ColorTarget;
	}
}
