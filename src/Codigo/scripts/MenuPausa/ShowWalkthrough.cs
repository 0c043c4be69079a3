/*
 * Show places a new QuestionPrefab at (0, 0, -4), unrotated.
 */
using UnityEngine;

public class ShowWalkthrough : MonoBehaviour {

		public string videoURL;
		public Transform QuestionPrefab;

		void Show() {
				Instantiate (QuestionPrefab, new Vector3 (0.0f, 0.0f, -4.0f), Quaternion.identity);
		}

}
