/*
 * Each frame, reads the saved value for level NumeroNivel from Arbitro's _GameSaveLoad and moves
 * this object to x = -10000 once that value is above zero.
 */
using UnityEngine;

public class BotonesPrincGuardados : MonoBehaviour {
	
	public GameObject Arbitro;
	public float NumeroNivel;
	private float VariableControl;
	
	// Update is called once per frame
	void Update () {
		
		_GameSaveLoad DatosGuardados = Arbitro.GetComponent <_GameSaveLoad>();
		
		if (DatosGuardados) {
			
		// Only levels 2–5 are read; any other NumeroNivel leaves VariableControl at 0, so the
		// object stays.
		if (NumeroNivel == 2.0f) {
		VariableControl = DatosGuardados.DatosNivel2;
		}
		
		if (NumeroNivel == 3.0f) {
		VariableControl = DatosGuardados.DatosNivel3;
		}
		
		if (NumeroNivel == 4.0f) {
		VariableControl = DatosGuardados.DatosNivel4;
		}
		
		if (NumeroNivel == 5.0f) {
		VariableControl = DatosGuardados.DatosNivel5;
		}
		}
		
	 Vector3 MoverObjetoControl = transform.position;
	
		if (VariableControl > 0.0f) { 
			MoverObjetoControl.x = -10000.0f;
		}
		
	gameObject.transform.position = MoverObjetoControl;

	}
}
