/*
 * Reloads the current scene by pointing the attached LoadGameScene at that scene's name.
 */
using UnityEngine;

public class restartLevel : MonoBehaviour {

	void mRestartLevel(){
		GetComponent<LoadGameScene>().nameLevel = Application.loadedLevelName;
	
		GetComponent<LoadGameScene>().Load();
	}
}
