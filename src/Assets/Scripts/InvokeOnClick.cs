/*
 * Releasing a click here sends method to go, ignoring missing receivers.
 */
using UnityEngine;

public class InvokeOnClick : MonoBehaviour {
	public GameObject go;
	public string method;

	void OnMouseUpAsButton () {
		go.SendMessage(method, SendMessageOptions.DontRequireReceiver);
	}
}
