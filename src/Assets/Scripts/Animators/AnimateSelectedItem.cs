using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AnimateColor))]
public class AnimateSelectedItem : MonoBehaviour {
	
	AnimateColor mAC;
	SpriteRenderer mSP;
	
	void Awake () {
		mAC = GetComponent<AnimateColor>();
		mSP = GetComponent<SpriteRenderer>();
	}
	
	void OnEnable(){
		//cuando se activa(se convierte en en objeto cogido) empieza la coroutina Animate
		Debug.Log("coloreado");
		StartCoroutine("Animate");
	}
	
	void OnDisable(){
		//lo desactivas al convertirse en item inventory y no está siendo seleccionado
		StopCoroutine("Animate");
	}
	
	IEnumerator Animate(){
		//animación cuando el item está al ser seleccionado
		while(true){
			mAC.tLerp = 5;
			mAC.colorTarget = ScenesController._VISIBLE;
			
			//esperamos un frame para que se empiece a hacer el lerp
			yield return null;
			
			Color colorActual = mSP.color;
			while(colorActual.a < 0.9f){
				//esperamos hasta que se pinte de amarillo un poco
				yield return null;
				colorActual = mSP.color;
			}
			
			mAC.tLerp = 5;
			mAC.colorTarget = ScenesController._TRANSPARENT;
			
			//ESPERAMOS un frame para que se empiece a hacer el lerp
			yield return null;
			
			Color colorActual2 = mSP.color;
			while(colorActual2.a > 0.1f){
				yield return null;
				colorActual2 = mSP.color;
			}
		}
	}
}
