using UnityEngine;
using System;

public abstract class RepeatValueKeyChecker : MonoBehaviour {//Este script hace un array de repeat value key y comprueba sus valores de current value con los correctValue
	
	public RepeatValueKey[] keys;
	public float[] CorrectValue;
	
	// Use this for initialization
	void Awake () {
		foreach(RepeatValueKey key in keys)
			key.pressed += Check;
	}
	
	//EVENT
	public void Check(object sender, EventArgs e){
		for(int i=0; i<keys.Length; i++)
			if(keys[i].currentValue != CorrectValue[i]){
				ActionIncorrect();
				return;
			}
		ActionCorrect();
	}
	
	public abstract void ActionCorrect();
	public abstract void ActionIncorrect();
}
