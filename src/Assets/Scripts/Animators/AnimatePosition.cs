using UnityEngine;

public class AnimatePosition : MonoBehaviour {//Mueve un objeto de donde está a targetPosition con una velocidad Lerp de tLerp y con un margen de error de errorMargin

	//Se modifica desde fuera
	//Velocidad de lerp
	[System.NonSerialized]
	public float tLerp;
	
	//Posición final
	[System.NonSerialized]
	public Vector2 targetPosition;
	
	//Comprueba si ya está allí el objeto
	[System.NonSerialized]
	public bool arrired;

	public bool isArrived, isUsed, isCompact;
	//Todo se mueve en base a este margen de error, si no se pone, llegará justo al objetivo, funcionando más lento
	[System.NonSerialized]
	public float errorMargin = 0.5f;
	
	// Update is called once per frame
	void Update () {
		//para que no pueda hacer mas animaciones despues de haber terminado
		if(isUsed)
			isArrived = false;
		
		if(isCompact)
			isArrived = false;
		
		if(!isArrived){
		transform.position = Vector2.Lerp ((Vector2)transform.position, targetPosition, tLerp*Time.deltaTime);}
		
		if(Vector2.Distance((Vector2)transform.position, targetPosition)<= errorMargin)
			arrired = true;
		else
			arrired = false;
		
		if(Vector2.Distance((Vector2)transform.position, targetPosition) <= 0.05f)
			isArrived = true;
		
		//para que si se mueve en la escena lo localice
		if(isArrived){
			transform.localPosition = new Vector3(0,0,0);
			isUsed = false;
		isCompact = false;}
			
		}
	
	//Cambia la posición a la que quiere llegar. Se puede cambiar entre un MoveTo a otro.
	public void MoveTo (Vector2 targetPosition, float errorMargen, float tLerp) {
		this.tLerp = tLerp;
		this.targetPosition = targetPosition;
		errorMargin = errorMargen;
	}
}
