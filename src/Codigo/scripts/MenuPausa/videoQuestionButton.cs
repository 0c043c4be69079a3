/*
 * Answer button of a video prompt. Start copies videoURL from the scene's ShowWalkthrough. Yes
 * shows an interstitial and opens that URL, and no destroys the prompt's grandparent.
 */
using UnityEngine;

public class videoQuestionButton : MonoBehaviour {
		public optionEnum optionButton;
		[System.NonSerialized]
		public string videoURL;

		public enum optionEnum
		{
				yes,
				no}

		;

		void Start () {
				// Needs a ShowWalkthrough in the scene; without one, the as cast yields null and
				// reading videoURL throws.
				videoURL = (FindObjectOfType (typeof(ShowWalkthrough)) as ShowWalkthrough).videoURL;
		}

		void QuestionAction () {
				
				switch (optionButton) {
				case optionEnum.yes:
						

						
			AdmobVNTIS_Interstitial._showInterstitialImmediately();
			Application.OpenURL (videoURL);
						
						break;
				case optionEnum.no:
						Destroy (transform.parent.parent.gameObject);
						break;
				}
		}
}
