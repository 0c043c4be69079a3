/*
 * Collects four button presses into check, recording each button's 1-based index. It then compares
 * them with correctValue and fires a true or false trigger on the animator, switching objects on
 * success.
 */
using UnityEngine;

public class verifPanel : MonoBehaviour {
	// Use this for initialization
	public ButtonTwoStates[] button;
	public TriggerAnimation animador;
	public SwitchObjects change;
	public int[] correctValue = {7,2,9,3};
	public int[] check;
	public int intento;
	public SetObjects setObj,porSeaca;
	bool checkea;
	void Start () {
		check = new int[4];
		intento = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(intento<4){
			for (int i =0; i < button.Length; i++){
				if(button[i].val == 1){
					// Index 0 stores 1, so 0 marks an unfilled slot; with the defaults, pressing
					// the 7th, 2nd, 9th and 3rd buttons in order matches.
					check[intento] = (i+1);
					intento++;
					button[i].val = 0;
					Debug.Log(intento);
				}
			}
		}else{
			// Runs on the frame after the fourth press, when intento has reached 4.
			checkea = true;
			Debug.Log("reinicio");
			intento = 0;

		}
		if(checkea){
			if(check[0] != 0 && check[1] != 0 && check[2] != 0 && check[3] != 0){ 
				if(check[0] == correctValue[0] && check[1] == correctValue[1] && check[2] == correctValue[2] && check[3] == correctValue[3]){
					animador.triggerName = "true";
					change.SwitchObjectsAction();
					porSeaca.SetObject(porSeaca.value);
					
				}else{
					
					animador.triggerName = "false";
				}
			}
			setObj.SetObject(setObj.value);
			
			animador.TA();
			checkea = false;
		}
	}
}
