using UnityEngine;
public class LoadLevelF : MonoBehaviour {
	public int level;
	// Use this for initialization
	void Start () {
	}

	void OnMouseUpAsButton(){
		Application.LoadLevel(level);
	}


	// Update is called once per frame
	void Update () {

	}
}
