using UnityEngine;
using System;

public class FixedTurn : MonoBehaviour {

	//Número de divisiones en el círculo, 6, 8
	public int numberOfDivisions;
	//la posición inicial, la que se tiene en cuenta realmente es la de la escena.
	public int startPosition;
	//posición actual y previa de este objeto.
	[NonSerialized]
	public int currentPosition, previousPosition;
	
	public float initialZ;
	//para calcular el ángulo de rotación
	public Vector2 initialDirection;
	public AudioSource sound;
	float realAngle;
	
	public bool needSound;
	public float tLerp = 10;
	
	//EVENTO
	public class FixedTurnEventArgs : EventArgs{
		public int newPos;
	}
	
	public event EventHandler<FixedTurnEventArgs> PositionChanged;
	
	void Start () {
		//desplazamos la mitad de una unidad de rotación
		transform.Rotate(new Vector3(0,0, 180f/numberOfDivisions));
		initialZ = transform.eulerAngles.z;
		currentPosition = startPosition;
	}
	
	//Reinicia TODO
	public void Restart () {
		currentPosition = startPosition;
	}
	
	void OnDrawGizmosSelected () {
		Vector2 endPoint = new Vector2(transform.position.x, transform.position.y) + initialDirection;
		Gizmos.DrawLine (transform.position, endPoint);
	}
	
	void OnMouseDrag(){
		Vector2 mouse = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Vector2 thisPos = (Vector2)transform.position;
		//recalcula el ángulo respecto a la dirección inicial
		realAngle = Vector2.Angle (initialDirection, mouse - thisPos);
		// Vector2.Angle is unsigned, 0 to 180; a negative cross z means clockwise, mapped to 180
		// to 360.
		if(Vector3.Cross(initialDirection, mouse - thisPos).z < 0)
			realAngle = 360 - realAngle;
		
		CalcCurrentPosition();
	}
	
	// Update is called once per frame
	void Update () {
		// Integer division truncates the step: 7 divisions give 51 degrees, not 51.43.
		// numberOfDivisions must not be zero.
		float zAngle = initialZ + (360/ numberOfDivisions)*currentPosition;
		
		Quaternion to = Quaternion.AngleAxis(zAngle, Vector3.forward);
		transform.localRotation = Quaternion.Lerp(transform.localRotation, to, tLerp*Time.deltaTime);
	}
	
	void OnMouseUp(){
		Debug.Log(currentPosition.ToString());
		
		//EVENT
		FixedTurnEventArgs arg = new FixedTurnEventArgs();
		arg.newPos = currentPosition;
		
		// Fires on every release, even when the drag ended in the same position.
		if(PositionChanged != null)
			PositionChanged(this, arg);
	}
	
	//En base al ángulo calcula la posición y reproduce el sonido
	void CalcCurrentPosition(){
		for(int i=0; i<numberOfDivisions;i++){
			float division1 = (360/numberOfDivisions)*(i-0.5f);
			float division2 = (360/numberOfDivisions)*(i+0.5f);
			// Sector 0 wraps past 360: with 8 divisions, angles above 337.5 also count as position
			// 0.
			if(i == 0 && realAngle > 360/numberOfDivisions * (numberOfDivisions-0.5f)){
				division1 = (360/numberOfDivisions)*(i-0.5f)+360;
				division2 = 360;
			}
			// Only a change of sector updates previousPosition and plays the sound, so dragging
			// within one sector stays silent.
			if(division1 < realAngle && realAngle <= division2 && i != currentPosition){
				previousPosition = currentPosition;
				currentPosition = i;
				//audio
				if(needSound)
					sound.Play();
				break;
			}
		}
	}
	
}
