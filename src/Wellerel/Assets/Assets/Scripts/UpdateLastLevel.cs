/*
 * Advances PlayerData.last_level by one step, never past 5, whenever newlevel exceeds it.
 */
using UnityEngine;

public class UpdateLastLevel : MonoBehaviour {

    public void UpdateLevel(int newlevel)
    {
        if(PlayerData.last_level < 5 && PlayerData.last_level < newlevel)
        {
            PlayerData.last_level += 1;
        }
    }
}
