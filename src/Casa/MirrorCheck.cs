/*
 * Checks a five-step press order. Each press event moves any key whose value is 1 into the next
 * checker slot as its index, and the sequence so far is compared with CorrectValue. The animator
 * opens once all five match.
 */
using System;
using UnityEngine;

public class MirrorCheck : MonoBehaviour {
	public RepeatValueKey[] keys;
	public float[] CorrectValue;
	public Animator animador;
	int turn;
	float[] checker = new float[5];

	private void Awake() {
		foreach (RepeatValueKey a in keys) {
			a.pressed += Check;
		}
	}

	public void Check(object sender, EventArgs e) {
		for (int i = 0; i < keys.Length; i++) {
			if (keys[i].currentValue == 1) {
				keys[i].currentValue = 0;
				checker[turn] = i;
				Debug.Log(i);
				turn++;
			}
		}
		// Any wrong step resets turn and zeroes all keys, so the sequence restarts from the first
		// press.
		for (int i = 0; i < turn; i++) {
			if (checker[i] != CorrectValue[i]) {
				ActionIncorrect();
				Reset();
				return;
			}
		}
		// Wrapping turn back to 0 is what ActionCorrect reads as the full sequence.
		if (turn == 5) {
			turn = 0;
		}
		ActionCorrect();
	}

	private void ActionCorrect() {
		
		if (turn == 0) {
		animador.SetBool("open",true);
			Debug.Log("correcto");
		} else {
			Debug.Log("parcialmente correcto");
		}
	}

	private void ActionIncorrect() {
		Debug.Log("incorrecto");
	}

	private void Reset() {
		turn = 0;
		for (int i = 0; i < keys.Length; i++) {
			keys[i].currentValue = 0;
		}
	}
}
