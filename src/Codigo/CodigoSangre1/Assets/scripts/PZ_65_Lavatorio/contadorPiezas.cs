using UnityEngine;

public class contadorPiezas : MonoBehaviour {

		public GameObject lavatorioObject;
		bool counted;

		// Use this for initialization
		void Start () {
	
		}
	
	void OnMouseUpAsButton () {
		// Each piece adds once; repeat clicks on it never raise the count.
		if (counted) return;
		counted = true;
		countController.count++;
		if (countController.count == 2) {
			
			lavatorioObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
