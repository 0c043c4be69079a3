/*
 * Watches two FixedTurn hands. Once hour and minute both sit on the static target positions, it
 * plays a sound and switches objects half a second later.
 */
using System;
using UnityEngine;
using System.Collections;

public class CheckClock : MonoBehaviour {
	public AudioSource audio;
	public FixedTurn minute, hour;
	public SwitchObjects switchObjects;
	public static int correctHour = 6;
	public static int correctMinute = 8;
	/// <summary>
	/// Each flag is updated only when its own hand moves, so both start false until each hand has
	/// been turned once.
	/// </summary>
	bool minuteCorrect, hourCorrect;

	private void Awake() {
		hour.PositionChanged += CHour;
		minute.PositionChanged += CMinute;
	}

	private void CHour(object sender, EventArgs e) {
		if ((sender as FixedTurn).currentPosition == correctHour) {
			hourCorrect = true;
		} else {
			hourCorrect = false;
		}
		Activate();
	}
	
	private void CMinute(object sender, EventArgs e) {
		if ((sender as FixedTurn).currentPosition == correctMinute) {
			minuteCorrect = true;
		} else {
			minuteCorrect = false;
		}
		Activate();
	}

	private void Activate() {

		Debug.Log("ACTIVANTOD");
		// Cancelling the pending coroutine first means that moving a hand off target within the
		// half second stops the switch.
		StopCoroutine("ActivateSwitchedClock");
		if (hourCorrect && minuteCorrect) {
			StartCoroutine("ActivateSwitchedClock");
			audio.Play();
		}
	}

	private IEnumerator ActivateSwitchedClock() {
		yield return new WaitForSeconds(0.5f);
		switchObjects.SwitchObjectsAction();
	}
}
