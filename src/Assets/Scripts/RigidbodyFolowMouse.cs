using UnityEngine;

public class RigidbodyFolowMouse : MonoBehaviour {
	Vector2 mousePos, initialLocalPos, initialWorldPos, initialMousePos;
	bool isTouching;
	
	// Use this for initialization
	void Start () {
		initialLocalPos = (Vector2)transform.localPosition;
	}
	
	void OnMouseDown(){
		//importante usar el initialPos como base (sino se saldrá de su espacio y el target donde tiene que llegar)
		initialWorldPos = (Vector2)transform.TransformPoint(initialLocalPos);
		//Actualiza mousePos
		initialMousePos = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	
	void OnMouseDrag(){
		//Actualiza mousePos
		mousePos = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
		//Le suma la diferencia de movimiento del ratón para que no se mueva teleport
		mousePos = initialWorldPos + mousePos - initialMousePos;

		//Ya se puede seguir
		isTouching = true;
	}
	
	void OnMouseUp () {
		isTouching = false;
	}
	
	void FixedUpdate () {
		if(isTouching)
			rigidbody2D.MovePosition(mousePos);
	}
}
