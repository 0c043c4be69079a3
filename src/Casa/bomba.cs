/*
 * Tracks a lever puzzle through the static Palanca events. Pressing the lever shows the object the
 * event carries and turns recording on. While the lever is held, each change shows the new object
 * and adds its value to a rolling history. Releasing the lever shows regs[1], plays the cinematic
 * and compares the history with correctCombination, switching objects on a match.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class Bomba : MonoBehaviour {
	public GameObject[] regs;
	public PlayCinematic cinematic;
	public List<int> correctCombination;
	public SwitchObjects switches;
	public List<int> historial;
	int lastCode = -1;
	AudioSource sound;
	
	// Use this for initialization
	private void Awake() {
		Palanca.Changed += ActRegs;
		Palanca.MouseDown += Activate;
		Palanca.MouseUp += Desactivate;
		historial = new List<int>();
	}

	private void OnDestroy() {
		Palanca.Changed -= ActRegs;
		Palanca.MouseDown -= Activate;
		Palanca.MouseUp -= Desactivate;
	}

	void Start() {
		sound = GameObject.Find("PalancaAudio").GetComponent<AudioSource>();
	}

	/// <summary>
	/// A code equal to the previous one is ignored, and the list is trimmed from the front to the
	/// combination length. For example, with combination 0,2,0 and history 1,0,2, code 0 gives
	/// 1,0,2,0 and then 0,2,0.
	/// </summary>
	void AddToHistorial(int code) {
		if (code != lastCode) {
			historial.Add(code);
			if (code == 0 || code == 2) {
				sound.Play();
			}
		}
		if (historial.Count > correctCombination.Count) {
			historial.RemoveAt(0);
		}
		lastCode = code;
	}
	
	void Check() {
		if (historial.Count == correctCombination.Count){
			for (int i = 0; i < historial.Count; i++){
				if (correctCombination[i] != historial[i]){
					return;
				}
			}
			Correct();
		}
	}
	
	void Correct() {
		switches.SwitchObjectsAction();
		Debug.Log("correcto");
	}

	bool canChange;
	void ActRegs(object sender, Palanca.palancaEventArgs e) {
		if (canChange) {
			DisableRegs();
			e.reg.SetActive(true);
			Debug.Log(e.value);
			AddToHistorial(e.value);
		}
	}
	
	void Activate(object sender, Palanca.palancaEventArgs e) {
		DisableRegs();
		e.reg.SetActive(true);
		canChange = true;
	}
	
	void Desactivate(object sender, EventArgs e) {
		canChange = false;
		DisableRegs();
		regs[1].SetActive(true);
		cinematic.Play();
		Check();
	}
	
	void DisableRegs() {
		foreach (GameObject a in regs) {
			a.SetActive(false);
		}
	}
}
