/*
 * Tracks the latest positions of a FixedTurn dial and compares them with CombCorrecta. The
 * comparison runs after every turn or, when waitForChangeScene is set, only when ChangeScene
 * fires. A full in-order match switches objects.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CheckClaveCajaFuerte : MonoBehaviour {
	public List<int> CombCorrecta;
	public FixedTurn perilla;
	List<int> historial;
	public bool waitForChangeScene;
	public ChangeToGameScene change;
	public SwitchObjects swicthes;
	// Use this for initialization
	private void Awake() {
		perilla.PositionChanged += AddToHistorial;
		
		if(waitForChangeScene)
		{
			change.ChangeScene += Check;
		}
		Reset();
	}
	
	private void AddToHistorial(object sender, FixedTurn.FixedTurnEventArgs e) {
		historial.Add(e.newPos);
		// Keeps only the newest CombCorrecta.Count turns: with combination 3,1,4, the turns
		// 9,3,1,4 leave 3,1,4.
		if (historial.Count > CombCorrecta.Count) {
			historial.RemoveAt(0);
		}
		
		if(!waitForChangeScene)
		{
			Check(null,null);
		}
		
	}
	
	private void Check(object sender, EventArgs e) {
		if (historial.Count != CombCorrecta.Count){
			if(waitForChangeScene)
			{
				// In deferred mode, a history shorter than the combination is cleared instead of
				// compared.
				Reset();
				return;
			}
		}else{
			for (int i = 0; i < historial.Count; i++){
				if (CombCorrecta[i] != historial[i]){
					return;
				}
			}
			Correct();
		}
	}
	
	private void Reset() {
		Debug.Log("RESSETED");
		historial = new List<int>();
	}
	
	void Correct()
	{
		swicthes.SwitchObjectsAction();
		if(change && !waitForChangeScene)
		{
			change.OnMouseUpAsButton();
		}
	}
}
