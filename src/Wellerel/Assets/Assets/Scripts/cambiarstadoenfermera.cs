using UnityEngine;

public class cambiarstadoenfermera : MonoBehaviour {

  public Animator anim;

	// Use this for initialization
	void Start () {
	
	}

  void OnMouseUpAsButton()
  {
    anim.SetBool("click", true);
  }
	// Update is called once per frame
	void Update () {
	
	}
}
