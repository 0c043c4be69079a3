/*
 * When Reset is invoked, instantiates ResetPrefab at the origin with z set to -4.
 */
using UnityEngine;

public class ResetGame : MonoBehaviour {

		public Transform ResetPrefab;

		void Reset() {
				Instantiate (ResetPrefab, new Vector3 (0.0f, 0.0f, -4.0f), Quaternion.identity);
		}

}
