/*
 * Passes the name destroyAND, with an empty parameter, to testAS.callJavascript.
 */
using UnityEngine;

public class destroyAppNextAds : MonoBehaviour {

		void destroyAND () {
				testAS.callJavascript ("destroyAND", string.Empty);
		}
}
