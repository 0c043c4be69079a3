using UnityEngine;

public class virificarToacion : MonoBehaviour {
 public static float[] angulosRot=new float[4];

 public static bool vereifcarRotacion (){
		return (int)angulosRot[0]==-45 &&  (int)angulosRot[1]==-315&&  (int)angulosRot[2]==-270 &&  
				(int)angulosRot[3]==0;
 }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
