/*
 * Drains a life bar by shrinking its local x scale every frame and reloads level nivelActual when
 * the scale reaches zero. The public static flags switch which per-frame step runs. ataqueZombie
 * drains thirty times faster until a quarter unit is lost or the bar empties. useItemAntidoto
 * refills fifty times faster up to 1. Each flag clears itself when its step returns true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BarLifeController : MonoBehaviour {

	private static float proporcionBarraHelp;
	private float reduccion;
	public float tiempoVida;
	private bool isPause;
	public int nivelActual;
	public static bool useItemAntidoto, ataqueZombie;
	private float reducionDeVida;


	void Start(){
		reducionDeVida = 0;
		// reduccion is the per-frame loss at 60 frames per second that empties the starting width
		// in tiempoVida seconds. Width 1 and tiempoVida 120 give 1/7200, which reducirTimer scales
		// back to 1/120 per second.
		reduccion = (this.GetComponent<Transform>().localScale.x / ((tiempoVida /60.0f) *3600.0f ));
		isPause = false;
		useItemAntidoto = false;
		ataqueZombie = false;

	}

	void Update () {
		if(!isPause)
		{
			if(!useItemAntidoto)
			{
				if(!ataqueZombie)
				{
					reducirTimer(reduccion);
					if(isLevelLose())
					{
						Application.LoadLevel(nivelActual);
					}
				}
			else{
				if(quitarVida(reduccion))
				{
					ataqueZombie = false;

				}

			}

		}
			else{
				if(aumentarTimer(reduccion))
				{
					useItemAntidoto = false;
				}

			}

		}

	}
	public void reducirTimer (float valor){
		valor = (valor * 60f) * Time.deltaTime;
		Vector3 vectorActual = this.GetComponent<Transform>().localScale;
		vectorActual.x = vectorActual.x  - valor;
		this.GetComponent<Transform>().localScale = vectorActual;
	}

	public bool aumentarTimer (float valor){
		valor = (50f* valor * 60f) * Time.deltaTime;
		Vector3 vectorActual = this.GetComponent<Transform>().localScale;
		vectorActual.x = vectorActual.x  + valor;
		if(vectorActual.x > 1){
			vectorActual.x = 1;
			this.GetComponent<Transform>().localScale = vectorActual;
			return true;

		}
		this.GetComponent<Transform>().localScale = vectorActual;
		return false;

	}
	public bool quitarVida (float valor){
		valor = (30f * valor * 60f) * Time.deltaTime;
		reducionDeVida += valor; 
		Vector3 vectorActual = this.GetComponent<Transform>().localScale;
		vectorActual.x = vectorActual.x  - valor;
		if(reducionDeVida >= 0.25f || vectorActual.x <= 0){
			reducionDeVida = 0;
			this.GetComponent<Transform>().localScale = vectorActual;
			return true;

		}
		this.GetComponent<Transform>().localScale = vectorActual;
		return false;

	}
	public bool isLevelLose( ){
		if(this.GetComponent<Transform>().localScale.x <= 0){
			return true;
		}
		return false;
	}
}
