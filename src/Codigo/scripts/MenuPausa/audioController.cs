using UnityEngine;

public class audioController : MonoBehaviour {
		public static bool state = true;
		[System.NonSerialized]
		AudioSource[] aud;

		// Update is called once per frame
		void Update () {
		
		}
}
