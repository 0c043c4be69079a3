using UnityEngine;

public class LoadMainMenu : MonoBehaviour {

		public string mainMenuSceneName;
			
			// Use this for initialization
		void Start () {
				Application.LoadLevel (mainMenuSceneName);
		}
}
