using UnityEngine;
using System.Collections;

public class AnimateUsedItem : MonoBehaviour {

	public Transform objectUsed;
	UsedByAnItem target;
	public bool useObject;
	
	public float errorMargin = 0.3f;
	public float tLerpGo = 5f, tLerpReturn = 8f;
	
	//miro a ver si no soy una paarte
	public ItemBehaviour item;
	public AnimatePosition animatePosition;
	
	public event System.EventHandler<System.EventArgs> AnimationFinished, AnimationStarted;
	
	//con esta funcion desde itembehaviour se le pasan los targets correspondientes 
	public void UseItem (UsedByAnItem u) {
		u.UsedItem += AnimateMovement;
		u.MouseDown += MouseDown;
		u.MouseUp += MouseUp;
		u.MouseDrag += MouseDrag;
	}
	
	void AnimateMovement(object sender, System.EventArgs e){
		if(useObject){
			
			if(AnimationFinished != null)
				AnimationFinished(this, null);
			return;
		}
		
		target = sender as UsedByAnItem;//recogo el objeto que se mueve 
		StopCoroutine("Move");//reinicio el movimiento
		StartCoroutine("Move");//comienzo el movimiento
	}
	
	void MouseDown(object sender, System.EventArgs e){
		if(!useObject) return;
		
		Vector2 mousePos = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
		objectUsed.position = mousePos;
		objectUsed.gameObject.SetActive(true);
	}
	
	void MouseDrag(object sender, System.EventArgs e){
		if(!useObject) return;
		
		Vector2 mousePos = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
		objectUsed.position = mousePos;
	}
	
	void MouseUp(object sender, System.EventArgs e){
		if(!useObject) return;
		
		objectUsed.gameObject.SetActive(false);
	}
	
	IEnumerator Move(){
		if(useObject) yield break;
		
		Debug.Log("llegue aqui");
		
		//Miro si no soy una parte, miro si soy parte
		if(!item.isPart)
		//Como estoy usando el objeto, el objeto se está llendo, tampoco quiero que haga nada
		if(AnimationStarted != null)
			AnimationStarted(this, null);
		
		//Decimos que el animador está siendo usado para que deje de hacer el lerp a la posición de su inventario
		animatePosition.isUsed = true;
		//lo mueve a hacia el target
		animatePosition.MoveTo (target.transform.position, errorMargin, tLerpGo);
		//esperamos hasta que llegue
		do
			yield return null;
		while(!animatePosition.arrired);
		//como si su uso es negativo se queda en su sitio nose porque pero si no se queda en su posición, lo dejo asi
		if(item.totalUses > 0){//negativo quieto
		animatePosition.MoveTo (InventoryItemPosition.actualItemPositionSelected.transform.position, errorMargin, tLerpReturn);//vuelve a su buscion del inventory
		do
			yield return null;
		while(!animatePosition.arrired);}
		
		//Dejamos constancia de que ha terminado
		if(AnimationFinished != null)
			AnimationFinished(this, null);
	}
	
}
