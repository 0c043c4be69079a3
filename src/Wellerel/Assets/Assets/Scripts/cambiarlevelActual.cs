using UnityEngine;

public class cambiarlevelActual : MonoBehaviour {
    public int level;
	// Use this for initialization
	void Start () {
	    nivelActual.levelActual=level;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
