/*
 * Loads the player's furthest level: it builds a scene name such as Level3 from
 * PlayerData.last_level, sets it on LoadGameScene and calls Load.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour {

	void playButton() {
		GetComponent<LoadGameScene> ().nameLevel = "Level" + PlayerData.last_level.ToString ();
		print(GetComponent<LoadGameScene> ().nameLevel);
		GetComponent<LoadGameScene> ().Load ();
	}
}
