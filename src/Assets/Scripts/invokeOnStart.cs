/*
 * At Start, prints a log line and sends methodName to GO, ignoring missing receivers.
 */
using UnityEngine;

public class invokeOnStart : MonoBehaviour {
	
	public GameObject GO;
	public string methodName;
	
	// Use this for initialization
	void Start () {
		print("goooo");
		GO.SendMessage(methodName, SendMessageOptions.DontRequireReceiver);
	}
}
