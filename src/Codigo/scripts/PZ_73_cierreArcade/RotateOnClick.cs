/*
 * Each click turns this piece 45 degrees clockwise and records its angle in
 * virificarToacion.angulosRot at index name. It activates puzzle once the recorded angles all
 * match.
 */
using UnityEngine;

public class RotateOnClick : MonoBehaviour {
		public int name;
		public GameObject puzzle;
		int angulo = 0;

		void OnMouseUpAsButton () {
				transform.Rotate(0,0,-45);
				angulo -= 45;
				// The remainder keeps the angle between -315 and 0; after eight clicks, -360
				// becomes 0.
				angulo %= 360;
				virificarToacion.angulosRot [name] = angulo;
				if(virificarToacion.vereifcarRotacion()==true){
					puzzle.SetActive(true);
				}
		}
}
