using UnityEngine;

public class Epilepsia : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Color randColor = new Color (Random.value, Random.value, Random.value);

		Camera.main.backgroundColor = randColor;

	}
}
