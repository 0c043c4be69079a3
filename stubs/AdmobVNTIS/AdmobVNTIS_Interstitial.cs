// Stand-in for the AdmobVNTIS ads plugin (not available here): showing an interstitial only records and prints it.
using UnityEngine;

public static class AdmobVNTIS_Interstitial {
	public static int shown;

	public static void _showInterstitialImmediately() {
		shown++;
		Debug.Log("Interstitial ad shown");
	}
}
