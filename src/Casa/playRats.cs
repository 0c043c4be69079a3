using UnityEngine;

public class PlayRats : MonoBehaviour {

	public AudioSource sound;
	float inicio;
	float fin;
	// Use this for initialization
	void Start () {
		inicio = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		fin = Time.time;
		if(fin-inicio > 15){
			sound.Play();
			inicio = fin;
		}
	}
}
