/*
 * On each press, shows currentValue in the text and plays the sound if one is assigned.
 */
using UnityEngine;

public class IncreaseNumber : RepeatValueKey {
	public TextMesh text;
	public AudioSource sound;
	public override void OnPressed() {
		text.text = currentValue.ToString();
		if (sound != null) {
			sound.Play();
		}
	}
}
