/*
 * Loads the scene named nameLevel, either through a spawned loading prefab whose LoadLevel
 * coroutine runs on this component, or directly.
 */
using UnityEngine;

public class LoadGameScene : MonoBehaviour {

    public GameObject loadingTransform;
    public string nameLevel;
    public int numLevel;
    public bool reset;

    public void Load()
    {
        if(loadingTransform)
        {
            GameObject g = (GameObject)Instantiate(loadingTransform, Vector3.zero, Quaternion.identity);
            LoadLevel l = g.GetComponent<LoadLevel>();
            l.levelName = nameLevel;
            StartCoroutine(l.Load());

        } 
        else  
        {
            // Unlocks the next level only when the latest unlocked one is finished: numLevel 2
            // with last_level 2 makes it 3.
            if(reset == false && numLevel == PlayerData.last_level)
            {
                PlayerData.last_level += 1;
            } 
            Application.LoadLevel(nameLevel);
        }
    }
}
