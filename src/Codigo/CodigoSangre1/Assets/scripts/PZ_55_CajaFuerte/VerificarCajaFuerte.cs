using UnityEngine;

public class VerificarCajaFuerte : MonoBehaviour {

public static int suma=0;

public GameObject[] presion;
public GameObject toActivate;
public void apagarPresion(){
foreach(GameObject cada in presion){
cada.SetActive(false);
}
}
public void resueltoPuzzle(){
toActivate.SetActive(true);
 }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
