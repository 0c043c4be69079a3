/*
 * Levers communicate through static events. Pressing one sets a shared flag and raises MouseDown.
 * Entering another lever while held raises Changed with that lever's barra and code. Release
 * clears the flag and raises MouseUp.
 */
using System;
using UnityEngine;

public class Palanca : MonoBehaviour {
	public GameObject barra;
	public int code;

	public static event EventHandler<palancaEventArgs> Changed;
	public class palancaEventArgs : EventArgs {
		public GameObject reg;
		public int value;
	}
	
	public static event EventHandler<palancaEventArgs> MouseDown;
	public static event EventHandler MouseUp;

	/// <summary>
	/// Static and shared by every lever, so Changed can fire on a lever other than the one pressed.
	/// </summary>
	static bool canChange;

	private void OnMouseDown() {
		Debug.Log("DOWN " + name);
		canChange = true;
		palancaEventArgs newArgs = new palancaEventArgs() {
			reg = barra,
			value = code
		};
		if (MouseDown != null) {
			MouseDown(null, newArgs);
		}
	}
	
	private void OnMouseUp() {
		Debug.Log("UP " + name);
		canChange = false;
		if (MouseUp != null) {
			MouseUp(null, EventArgs.Empty);
		}
	}
	
	private void OnMouseEnter() {
		if (canChange && Changed != null) {
			palancaEventArgs newArgs = new palancaEventArgs() {
				reg = barra,
				value = code
			};
			Changed(null, newArgs);
		}
	}
}
