/*
 * Waits two seconds of game time, then loads scene NumeroEscena.
 */
using UnityEngine;

public class Cargando : MonoBehaviour {

	public int NumeroEscena;
	private float TiempoContinuar;
	private int NoRepetir;


	void Update () { 
	
	 if(TiempoContinuar <= 3.0f) {
			TiempoContinuar += 1.0f * Time.deltaTime; 
	 }
		
	 // The timer stays above 2, so NoRepetir alone stops a load request on every later frame.
	 if (TiempoContinuar >= 2.0f && NoRepetir == 0) {

		 SalirPausa();
		 
		 NoRepetir = 1;
	 }
	}
	
	void SalirPausa() { 
 
	Application.LoadLevel (NumeroEscena); 
	
	}

}
