/*
 * Keeps the latest values pressed on the watched buttons and checks them in order against
 * correctCombination. On a match it toggles switches, messages target and, unless
 * waitForChangeScene is set, triggers the scene change. The check runs on each press, or only when
 * change raises ChangeScene if waitForChangeScene is set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class OrdenButtonPressedCheck : MonoBehaviour {
	List<int> historial;
	public OrdenButtonPressed[] buttons;
	public int[] correctCombination;
	public bool waitForChangeScene;
	public ChangeToGameScene change;
	public SwitchObjects switches;
	public string message;
	public GameObject target;
	
	// Use this for initialization
	void Awake () {
		foreach(OrdenButtonPressed b in buttons)
			b.ButtonPressed += AddToHistorial;
		
		if(waitForChangeScene)
			change.ChangeScene += Check;
		
		Reset();
	}
	
	void AddToHistorial(object sender, OrdenButtonPressed.OrdenButtonEventArgs e){
		historial.Add(e.value);
		
		// Only the newest presses are kept: with a combination of length 3, presses 1,2,3,4 leave
		// [2,3,4].
		if(historial.Count > correctCombination.Length)
			historial.RemoveAt(0);//Elimina el primer elemento, si lleva más numeros de la cuenta
		
		//Comprobación al introducir directamente
		if(!waitForChangeScene) Check(null, null);
	}
	
	void Check(object sender, EventArgs e){
		// A shorter history cannot match; in deferred mode it is cleared so the next attempt
		// starts empty.
		if(historial.Count != correctCombination.Length){
			if(waitForChangeScene)
				Reset();
			return;
		}
		
		//compara las dos listas
		for(int i =0; i<correctCombination.Length; i++){
			if(correctCombination[i] != historial[i]){
				Debug.Log("INCORREC");
				return;
			}
		}
		Correct();
	}
	
	void Reset(){
		historial = new List<int>();
	}
	
	void Correct(){
		Debug.Log("CORREC");
		if(switches) switches.SwitchObjectsAction();
		
		if(target) target.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		
		if(change && !waitForChangeScene) change.OnMouseUpAsButton();
	}
}
