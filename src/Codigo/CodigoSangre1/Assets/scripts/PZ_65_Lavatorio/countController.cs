using UnityEngine;

public class countController : MonoBehaviour {

		public static int count=0;

		// Use this for initialization
		void Start () {
			// Static count survives scene reloads, so Start resets it to zero.
			count = 0;
		}
	
		// Update is called once per frame
		void Update () {
	
		}
}
