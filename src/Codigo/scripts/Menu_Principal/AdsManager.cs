/*
 * Shows interstitial ads and notifies subscribers. ShowAdInterstitial raises OnShowAds itself,
 * while OnCloseAds is raised only when something calls CallOnCloseAdsEvent.
 */
using UnityEngine;

public class AdsManager : MonoBehaviour {

		public Transform grayBackground;
		[System.NonSerialized]
		public Transform instancebkg;

		public event System.EventHandler<System.EventArgs> OnShowAds;
		public event System.EventHandler<System.EventArgs> OnCloseAds;


		// Update is called once per frame
		void Update () {
		}

		public void ShowAdInterstitial(object sender) {
				AdmobVNTIS_Interstitial._showInterstitialImmediately();
				CallOnShowAdsEvent(sender, System.EventArgs.Empty);
		}

		public void CallOnShowAdsEvent(object sender, System.EventArgs e)
		{
				// The null check skips raising an event that has no subscribers.
				if (OnShowAds != null)
						OnShowAds(sender, e);
		}
	
		public void CallOnCloseAdsEvent(object sender, System.EventArgs e)
		{
				if (OnCloseAds != null)
						OnCloseAds(sender, e);
		}
}
