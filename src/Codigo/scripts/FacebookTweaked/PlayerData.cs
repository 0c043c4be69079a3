/*
 * Stores player values in PlayerPrefs. last_level uses the key newlevel and defaults to 1, and the
 * two string values default to empty.
 */
using UnityEngine;

public static class PlayerData {
	public static string fbID {
		get{ return PlayerPrefs.GetString("fbID",string.Empty);}
		set{ PlayerPrefs.SetString("fbID",value);}
	}

	public static string fbName {
		get{ return PlayerPrefs.GetString("fbName",string.Empty);}
		set{ PlayerPrefs.SetString("fbName",value);}
	}

	public static int last_level {
		get{ return PlayerPrefs.GetInt("newlevel", 1);}
		set {PlayerPrefs.SetInt("newlevel", value);}
	}
}
