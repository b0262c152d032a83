/*
 * Each frame, sums screen width and height, scales the sum into ResultadoTamano, logs the sizes
 * and the result, and sets the camera to orthographic.
 */
using UnityEngine;

public class CamaraAutoAjustable : MonoBehaviour {

		private float ControlTamano;	
		private double ResultadoTamano;
	
	
	// Update is called once per frame
	void Update () {
		
			ControlTamano = Screen.width + Screen.height;
			ResultadoTamano = ControlTamano * 1.0945486518171160493827160493827;
		
		print(Screen.width+ "  --  "+Screen.height+"-- "+ResultadoTamano);
		
		camera.orthographic = true;
		
	}
}
