/*
 * Responds to the verdict of the RepeatValueKeyChecker base. Either outcome recolours every key's
 * letter. The IsSet, IsSwitch and IsChange flags choose which linked actions run on success.
 */
using UnityEngine;

public class IncreaseLetterChecker : RepeatValueKeyChecker  {
	public Color ColorCorrecto;
	public Color ColorIncorrecto;
	public ChangeToGameScene change;
	public SetObjects set;
	public SwitchObjects switchs;
	public bool IsSet;
	public bool IsSwitch;
	public bool IsChange;

	public override void ActionCorrect() {
		// The foreach casts each entry of keys to IncreaseLetter, so keys must hold IncreaseLetter
		// instances.
		foreach(IncreaseLetter k in keys) {
			k.text.color = ColorCorrecto;
		}

		if (IsSet) {
			set.SetObject(true);
		}

		if (IsSwitch) {
			switchs.SwitchObjectsAction();
		}

		if (IsChange) {
			change.OnMouseUpAsButton();
		}
	}
	
	public override void ActionIncorrect() {
		foreach(IncreaseLetter k in keys) {
			k.text.color = ColorIncorrecto;
		}
		
		// A wrong answer only undoes SetObjects; the switch and the scene change run only on
		// success.
		if (IsSet) {
			set.SetObject(false);
		}
	}
}
