/*
 * While the first four palancas are active, starts a coroutine that waits 0.3 seconds, then shows
 * x and y and hides palancas and the first 17 entries of v.
 */
using UnityEngine;
using System.Collections;

public class VerificarMoved : MonoBehaviour {

	public GameObject[] palancas;
	public GameObject[] v;
	public GameObject x, y;

	void Update(){
		if(palancas[0].activeSelf && palancas[1].activeSelf && palancas[2].activeSelf && palancas[3].activeSelf){
			StartCoroutine(Example());
		}
	}
	IEnumerator Example() {
		
		yield return new WaitForSeconds(0.3f);
		x.SetActive(true);
		y.SetActive(true);
		// Indexes v[0] through v[16], so v needs at least 17 elements.
		for(int i = 0; i < 17; i++){
			v[i].SetActive(false);
		}
		foreach(var x in palancas){
			x.SetActive(false);
		}
		foreach(var y in palancas){
			y.SetActive(false);
		}


	}

}
