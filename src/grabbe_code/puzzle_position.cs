using System;
using UnityEngine;

public class puzzle_position : MonoBehaviour {

	bool touched;
	public float currentValue;
	public int maxValue;
	private float angulo;
	void Start () {
		do{
			currentValue = UnityEngine.Random.Range(0,4);
			}while(currentValue == 0);//If si es igual a cero significa que esta en la posicion correcta no quiero eso
		angulo = (90* currentValue);
		transform.Rotate(0,0,-angulo);
	}
	
	void OnMouseUpAsButton() {
		touched = true;
	}
	void Update () {
		if(this.touched){
			transform.Rotate(0, 0, -6);
			angulo += 6;
			
		}
		if(angulo%90 == 0 && touched){
			this.touched = false;
			this.currentValue ++;
			this.currentValue = Mathf.Repeat(currentValue, maxValue);
			
		}
	}
}
