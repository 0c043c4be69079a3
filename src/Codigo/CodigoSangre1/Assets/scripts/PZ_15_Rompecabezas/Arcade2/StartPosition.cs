/*
 * Restarts the linked FixedTurn whenever this object is clicked.
 */
using UnityEngine;

public class StartPosition : MonoBehaviour {
	public FixedTurn turn;
	
	void OnMouseUpAsButton () {
		turn.Restart ();
	}
}
