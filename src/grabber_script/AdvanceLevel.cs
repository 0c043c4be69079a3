/*
 * On start, finds the scene's UpdateLastLevel and passes it newLevelNumber.
 */
using UnityEngine;

public class updateLevel: MonoBehaviour {
	public int newLevelNumber;

	// Use this for initialization
	void Start () {
		UpdateLastLevel controlScript = (UpdateLastLevel) FindObjectOfType(typeof(UpdateLastLevel));
		controlScript.UpdateLevel(newLevelNumber);
	}
}
