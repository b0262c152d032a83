/*
 * Switches the legacy particle emitter on and off in a loop, emitting for TiempoEmitiendo seconds
 * and then pausing for TiempoEspera seconds, and renames the object to match each state.
 */
using UnityEngine;

public class FuentesAzar : MonoBehaviour {
	float TiempoReal;
	public float TiempoEmitiendo;
	public float TiempoEspera;
	int EstadoActual;
	int Emitiendo=1;
	int EnEspera=2;
	
	void Update (){
		TiempoReal+=(1)*(Time.deltaTime);
		if (TiempoReal <= TiempoEmitiendo) {
			EstadoActual=Emitiendo;
			}
		if (TiempoReal > TiempoEmitiendo && TiempoReal <= TiempoEmitiendo+TiempoEspera) {
			EstadoActual=EnEspera;
			}
		// On the frame the cycle wraps, EstadoActual keeps its last value, so the new emitting
		// phase begins one frame later.
		if (TiempoReal > TiempoEmitiendo+TiempoEspera) {
			TiempoReal=0;
			}
			
			
			if (EstadoActual==Emitiendo) {
			particleEmitter.emit=true;
			gameObject.name="FuenteAgua";
			}
			if (EstadoActual==EnEspera) {
			particleEmitter.emit=false;
			gameObject.name ="FuenteApagada";
			}
			
		}
}
