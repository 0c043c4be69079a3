using UnityEngine;
using System;

//Este script simplemente almacena un número pero cuando sube más arriba se repite/resetea a 0
public abstract class RepeatValueKey : MonoBehaviour {
	public float currentValue; //es un float por si mas adelante se quiere añadir algo más
	public float lenght = 10;
	
	public event EventHandler pressed;

	void OnMouseUpAsButton() {
		currentValue ++;
		currentValue = Mathf.Repeat(currentValue, lenght);
		
		if(pressed != null) pressed(this, EventArgs.Empty);
		OnPressed();
	}
	
	public abstract void OnPressed();
}
