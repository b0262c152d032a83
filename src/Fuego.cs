/*
 * Cycles a flame. For TiempoEmitiendo seconds, particles are on, the object is named Flame and
 * LuzFuego shines at intensity 1. For the next TiempoEspera seconds, all are off and the object is
 * named FlameOff. Then the cycle repeats.
 */
using UnityEngine;

public class Fuego : MonoBehaviour {
	private float TiempoReal;
	public float TiempoEmitiendo;
	public float TiempoEspera;
	private int Emitiendo = 1;
	private int EnEspera = 2;
	private int EstadoActual;
	public GameObject LuzFuego;
	
	// Update is called once per frame
	void Update () {
			TiempoReal += 1.0f * Time.deltaTime;
		
			if (TiempoReal <= TiempoEmitiendo) {
				EstadoActual = Emitiendo;
			}
		
			if (TiempoReal > TiempoEmitiendo && TiempoReal <= TiempoEmitiendo + TiempoEspera) {
				EstadoActual = EnEspera;
			}
			
			// On the reset frame both checks above fail, so the off state holds. With 2 s on and 1
			// s off, the flame relights the frame after time passes 3 s.
			if (TiempoReal > TiempoEmitiendo + TiempoEspera) {
				TiempoReal = 0.0f;
			}
		
			if (EstadoActual == Emitiendo) {
				particleEmitter.emit = true; 
				gameObject.name = "Flame";
				LuzFuego.light.intensity = 1.0f;
			}
			
			if (EstadoActual == EnEspera) {
				particleEmitter.emit = false; 			
				gameObject.name = "FlameOff";	
				LuzFuego.light.intensity = 0.0f; 	
			}
	}	

}
