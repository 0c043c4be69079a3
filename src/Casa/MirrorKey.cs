/*
 * Plays the assigned sound each time the key is pressed.
 */
using UnityEngine;

public class MirrorKey : RepeatValueKey {
	public AudioSource sound;
	public override void OnPressed() {
		sound.Play();
	}
}
