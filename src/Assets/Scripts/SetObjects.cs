using UnityEngine;

public class SetObjects : MonoBehaviour {
	
	public bool value;
	public GameObject[] objects;
	public bool callOnMouse = true;

	//Ejecutado cuando se clica y se levanta el ratón
	void OnMouseUpAsButton () {
		if(callOnMouse)	SetObject(value);
	}
	
	public void SetObject(bool v){
		foreach(GameObject o in objects)
			if(o)o.SetActive(v);
	}
}
