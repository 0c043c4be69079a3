/*
 * Records the world point under the cursor on press, and sets the animator's gira flag once a drag
 * moves away from that point.
 */
using UnityEngine;

public class PressCafe : MonoBehaviour {
	private float mouseStart;
	public Animator animador;
	private Vector3 initMouse = Vector3.zero;
	private Vector3 currentMouse = Vector3.zero;

	void OnMouseDown(){
		initMouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);


	}
	void OnMouseDrag(){
		currentMouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		if(currentMouse != initMouse){
		animador.SetBool("gira",true);

		}

	}

}
