/*
 * Slides this object along x toward one of six preset x values. SeleccionarPosicion, called by the
 * hexagon buttons, picks the target, and Update closes the gap by at most one unit per frame.
 */
using UnityEngine;

public class ControlHexagono : MonoBehaviour {

	public float Posicion1 = 27.10382f;
	public float Posicion2 = 45.9953f;
	public float Posicion3 = 65.09177f;
	public float Posicion4 = 83.98253f;
	public float Posicion5 = 103.1935f;
	public float Posicion6 = 7.8999f;
	public float PosicionSeleccionada = 1.0f;
	
	/// <summary>
	/// Starts on Posicion1, overriding the 1.0 initializer.
	/// </summary>
	void Awake() {
	 PosicionSeleccionada = Posicion1; 
	}
	
	// Update is called once per frame
	void Update () {
		
		 	Vector3 MoverObjeto = transform.position;
	
	// Moves one unit per frame, so speed depends on frame rate; the last step stops on the
	// target.
	if (MoverObjeto.x < PosicionSeleccionada) {
			MoverObjeto.x = Mathf.Min(MoverObjeto.x + 1.0f, PosicionSeleccionada); 
	}
	
	if (MoverObjeto.x > PosicionSeleccionada) {
			MoverObjeto.x = Mathf.Max(MoverObjeto.x - 1.0f, PosicionSeleccionada);   
	}
		
	gameObject.transform.position = MoverObjeto;

	}
	
	/// <summary>
	/// Numbers outside 1–6 leave the target unchanged. Example: from x = 27.10382, choosing 2
	/// (45.9953) takes 19 frames: 18 full steps reach 45.10382, and the 19th clamps to 45.9953.
	/// </summary>
	public void SeleccionarPosicion (int BotonPresionado) {

		
	if (BotonPresionado == 1) {
	PosicionSeleccionada = Posicion1; 
	}
		
	if (BotonPresionado == 2) {
	PosicionSeleccionada = Posicion2;
	}
	
	if (BotonPresionado == 3) {
	PosicionSeleccionada = Posicion3;
	}
	
	if (BotonPresionado == 4) {
	PosicionSeleccionada = Posicion4;
	}
	
	if (BotonPresionado == 5) {
	PosicionSeleccionada = Posicion5;
	}
	
	if (BotonPresionado == 6) {
	PosicionSeleccionada = Posicion6;
	}

	}
	
	
	
	
}
