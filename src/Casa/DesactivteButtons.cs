/*
 * After a click, adds up 0.3 seconds of frame time, then hides buttonPress and resets so the next
 * click starts a fresh delay.
 */
using UnityEngine;

public class DescativeButtons : MonoBehaviour {
	public GameObject buttonPress;
	private float timer;
	private bool pres;

	// Use this for initialization
	void Start () {
		timer = 0;
		pres = false;
	}
	
	void OnMouseUpAsButton(){
		pres = true;
	}
	void Update () {
		if(pres)
		{	
			timer += Time.deltaTime;
			if(timer >= 0.3f)
			{
				buttonPress.SetActive(false);
				pres = false;
				timer = 0;
			}
		}
	}
}
