/*
 * A button that plays the shared ButtonAudio source on press and raises ButtonPressed with its
 * value when the click is released over it.
 */
using UnityEngine;
using System;

public class OrdenButtonPressed : MonoBehaviour {
	
	//EVENTO
	public class OrdenButtonEventArgs : EventArgs{
		public int value;
	}
	public event EventHandler<OrdenButtonEventArgs> ButtonPressed;
	
	public int value;
	AudioSource sound;
	
	// Use this for initialization
	void Start () {
		// Looked up by name, so the scene needs a ButtonAudio object with an AudioSource.
		sound = GameObject.Find("ButtonAudio").GetComponent<AudioSource>();
	}
	
	void OnMouseDown(){
		sound.Play();
	}
	
	void OnMouseUpAsButton(){
		if(ButtonPressed != null)
			ButtonPressed(this, new OrdenButtonEventArgs(){value = this.value});
	}
}
