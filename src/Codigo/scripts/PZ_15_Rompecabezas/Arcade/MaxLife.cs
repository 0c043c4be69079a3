using UnityEngine;

public class MaxLife : MonoBehaviour {

		// Use this for initialization
		void Start () {
	
		}
	
	void OnMouseUpAsButton () {

				BarLifeController.useItemAntidoto = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
