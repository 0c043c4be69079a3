/*
 * Enables buttons 0 through last_level-2; last_level 3 enables buttons 0 and 1.
 */
using UnityEngine;

public class SetLevels : MonoBehaviour {

	public ActiveButtonLevel[] buttons;

	void Start ()
    {
	}

  public void EnableButtons()
  {
    for(int i = 0; i <= PlayerData.last_level-2; i++)
    {
      buttons[i].EnableLevel();
    }
  }
}
