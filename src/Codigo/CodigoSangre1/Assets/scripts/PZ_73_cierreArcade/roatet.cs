using UnityEngine;

public class roatet : MonoBehaviour {
				public GameObject flecha;
				public GameObject ToScenne;

				private int angulo = 90;

		void OnMouseUpAsButton () {

				flecha.transform.Rotate(0, 0, -30);
				transform.Rotate (0, 0, -30);
				angulo -= 30;
				angulo %= 360;
				if (angulo == -90) {
						ToScenne.SetActive (true);
				}

		}

		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
	
		}
}
