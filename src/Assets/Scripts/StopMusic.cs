/*
 * Releasing a click here stops the assigned audio source.
 */
using UnityEngine;

public class StopMusic : MonoBehaviour {
	public AudioSource sound;
	
	void OnMouseUpAsButton () {
		sound.Stop();
	}
}
