/*
 * Spawns the Token prefab from Resources as a child every repeatRate seconds after firstTime, and
 * destroys each copy after liveTime seconds.
 */
using UnityEngine;

public class ShowToken : MonoBehaviour {
	
	Transform t;
	public bool initOnStart = true;
	public float firstTime = 10, repeatRate = 5;
	float liveTime = 1;
	// Use this for initialization
	void Awake () {
		t = Resources.Load<Transform>("Token");	
	}
	
	void Start(){
		// With initOnStart off, tokens appear only once StartShowing is called.
		if(initOnStart) StartShowing();
	}
	
	public void StartShowing () {
		InvokeRepeating("CreateToken", firstTime, repeatRate);
	}
	
	void CreateToken(){
		Transform a = Instantiate(t, transform.position, Quaternion.identity) as Transform;
		a.parent = this.transform;
		Destroy (a.gameObject,liveTime);
	}
}
