/*
 * While the first two palancas are active, starts a coroutine that waits 0.3 seconds, then shows x
 * and y and hides every palancas object.
 */
using UnityEngine;
using System.Collections;

public class VerifiColliderPie : MonoBehaviour {

	public GameObject[] palancas;
	public GameObject x, y;

	void Update(){

		if(palancas[0].activeSelf && palancas[1].activeSelf){
			StartCoroutine(Example());
		}
	}
	
	IEnumerator Example() {
		
		yield return new WaitForSeconds(0.3f);
		x.SetActive(true);
		y.SetActive(true);
		foreach(var x in palancas){
			x.SetActive(false);
		}


	}


}
