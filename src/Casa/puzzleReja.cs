using System;
using UnityEngine;

public class PuzzleReja : MonoBehaviour {

	public int rows;//Set rows in inspector
	public int columns;//set colums in inspector
	public reja[] pieces;//contains all the pieces that can move 
	public int[,] posPieces;//Allow to check where is an especific piece
	public SwitchObjects swich;//For acivate other objects 
	public SpriteRenderer[] pua;
	bool corrio;

	void Update () {
		//cuadricula
		////*00 * 10 * 20  *30
		////*01 * 11 * 21  *31 
		posPieces = new int[4,2];
		for (int j = 0; j < pieces.Length; j++){//need to do this for check the position of pieces among the cuadricula set below
			for (int i = 0; i < 2; i++){//column
				for (int k = 0; k < 4; k++){//row
					if (pieces[j].PosX == k && pieces[j].PosY == i){
						posPieces[k,i]++;
					}
				}
			}
		}
		// A spike hides only when exactly one piece sits on its cell.
		if(posPieces[0,1] == 1){
			pua[0].enabled = false;
		}else{
			pua[0].enabled = true;
		}
		if(posPieces[3,1] == 1){
			pua[1].enabled = false;
		}else{
			pua[1].enabled = true;
		}
		// pieces needs at least seven entries. corrio makes the switch fire once.
		if(pieces[2].PosX == 3 && pieces[2].PosY == 0 && pieces[6].PosX == 3 && pieces[6].PosY == 1 && !corrio){
			swich.SwitchObjectsAction();
			Debug.Log("I can scape");
			corrio = true;
		}
	}
}
