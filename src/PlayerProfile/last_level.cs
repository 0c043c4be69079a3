using UnityEngine;

public class nivelActual : MonoBehaviour {
public static int levelActual;

	// Use this for initialization
	void Start () {
		levelActual = PlayerData.last_level;
		print( levelActual);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	
}
