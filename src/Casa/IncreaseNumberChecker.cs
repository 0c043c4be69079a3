/*
 * Acts on the base checker's verdict by recolouring every key's text. On success it also sets
 * objects, switches objects or changes scene, as the Is* flags choose.
 */
using UnityEngine;

public class IncreaseNumberChecker : RepeatValueKeyChecker {
	public Color ColorCorrecto,ColorIncorrecto;
	public ChangeToGameScene change;
	public SetObjects set;
	public SwitchObjects switchs;
	public bool IsSet,IsSwitch,IsChange;
	public override void ActionCorrect() {
		// The loop casts each entry of keys to IncreaseNumber, so every key must be one.
		foreach (IncreaseNumber key in keys) {
			key.text.color = ColorCorrecto;
		}
		if (IsSet) {
			set.SetObject(set.value);
		}
		if (IsSwitch) {
			switchs.SwitchObjectsAction();
		}

		if (IsChange) {
			change.OnMouseUpAsButton();
		}
	}
	public override void ActionIncorrect() {
		foreach (IncreaseNumber key in keys) {
			key.text.color = ColorIncorrecto;
		}
		if (IsSet) {
			set.SetObject(false);
		}
	}
}
