using UnityEngine;

public class verificarClave : MonoBehaviour {
public static int[] clave=new int[4];
public static int posi=0;
public GameObject teclado;
public GameObject imagenGanadora;
public GameObject[] preiones;
public void apagarPreiones(){
       foreach(GameObject cada in preiones){
         cada.SetActive(false);
    }
 }
 
		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
	
		}
}
