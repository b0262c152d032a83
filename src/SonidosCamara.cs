/*
 * On a one-shot request (CambiarSonido = 1), plays audio if SonidoActivo is 0 or stops it if 1,
 * then clears the request.
 */
using UnityEngine;

public class SonidosCamara : MonoBehaviour {
	
	public int SonidoActivo;
	public int CambiarSonido;
	
	// Update is called once per frame
	void Update () {
		
		if (CambiarSonido == 1) {
		
			if(SonidoActivo == 0){
			audio.Play();
		}
		
			if (SonidoActivo == 1) {
			audio.Stop();
		}
		
		CambiarSonido = 0;
			
		}
		
	}
}
