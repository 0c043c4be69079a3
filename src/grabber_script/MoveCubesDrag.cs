/*
 * Drags several cubes and a red cube together. On press, each stores its offset from the cursor's
 * world point. Each drag frame places each cube at the current cursor world point plus its offset,
 * so all keep their relative layout.
 */
using UnityEngine;

public class MoveCubesDrag : MonoBehaviour {
	
	public GameObject[] cubos;
	private Vector3[] screenPoint = new Vector3[4];
	private Vector3[] offset = new Vector3[4];
	private Vector3[] curScreenPoint = new Vector3[3];
	private Vector3[] curPosition = new Vector3[3];


	public GameObject cuboRojo;
	private Vector3 curScreenPointRojo;
	private Vector3 curtpositionRojo;

	private  bool colisiona; 
	void Start(){
		colisiona = false;
	}
	void OnMouseDown(){
		for(int i = 0; i< cubos.Length; i++ ){
			// The screenPoint entries stay at zero here, so each cube's point is projected with a
			// screen z of 0.
			offset[i] = cubos[i].transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint[i].z));
		}
		// The red cube's offset goes in the slot after the last regular cube, so offset needs
		// cubos.Length+1 entries; with its size of 4, at most three cubes fit.
		offset[cubos.Length] = cuboRojo.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,Input.mousePosition.z));
	}
	void OnMouseDrag(){
		
		for(int i = 0; i< cubos.Length; i++ ){
			curScreenPoint[i] = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint[i].z);
			
			curPosition[i] = Camera.main.ScreenToWorldPoint(curScreenPoint[i])+offset[i];
		}
		curScreenPointRojo = new Vector3(Input.mousePosition.x,Input.mousePosition.y,Input.mousePosition.z);
		
		curtpositionRojo = Camera.main.ScreenToWorldPoint(curScreenPointRojo)+offset[cubos.Length];
		
		
		
		for(int i = 0; i < cubos.Length; i++ ){
			
			cubos[i].transform.position = curPosition[i];
		}
		cuboRojo.transform.position = curtpositionRojo;
		
	}

}
