/*
 * Each frame, checks whether every piece has currentValue 0. The first time all do, it switches
 * objects and triggers the scene change. After that, finish blocks any repeat.
 */
using UnityEngine;

public class verifPuzzle : MonoBehaviour {
	public puzzle_position[] piece;
	public ChangeToGameScene change;
	public SwitchObjects switchObject;
	bool finish,verif = true;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i < piece.Length; i++){
			if(piece[i].currentValue != 0){
				verif = false;
			}
		}
		
		if(verif && !finish){
			switchObject.SwitchObjectsAction();
			change.OnMouseUpAsButton();
			Debug.Log("cerro");
			finish = true;
		}
		verif = true;
	}
}
