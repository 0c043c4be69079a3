using UnityEngine;

public class zombiesAtacan : MonoBehaviour {
	
      public static bool maderaPuesta;
	public Animator animator;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseUpAsButton() {
		
		animator.SetBool ("animacionClick", !animator.GetBool ("animacionClick"));
		
	}

	// Update is called once per frame
	void Update () {


	}
}
