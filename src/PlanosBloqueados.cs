/*
 * Moves this plane out of view once saved progress for its level reaches its phase. Each frame, it
 * reads the saved value for level NumeroNivel from Arbitro's _GameSaveLoad into VariableControl
 * and tests it against NumeroFase. Once a rule passes, it sets Desbloqueado and moves the object
 * to x = -10000, keeping y and z.
 */
using UnityEngine;

public class PlanosBloqueados : MonoBehaviour {
	
	public GameObject Arbitro;
	public float NumeroNivel;
	public float NumeroFase;
	private float VariableControl;
	private int Desbloqueado;
	
	// Update is called once per frame
	void Update () {
			
		_GameSaveLoad DatosGuardados = Arbitro.GetComponent <_GameSaveLoad>();
		
		// If Arbitro has no _GameSaveLoad, VariableControl keeps its last value, which starts at
		// 0.
		if (DatosGuardados) {
			
		// A NumeroNivel outside 1–5 is never read, leaving VariableControl at 0, which passes no
		// rule.
		if (NumeroNivel == 1.0f) {
		VariableControl = DatosGuardados.DatosNivel1;
		}
		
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
		
		// For levels 1–5 and phases 2–6 every rule below amounts to VariableControl >= NumeroFase;
		// phase 1 has no rule, so its planes never move.
		if (NumeroNivel == 1.0f && NumeroFase == 2.0f && VariableControl >= 2.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 1.0f && NumeroFase == 3.0f && VariableControl >= 3.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 1.0f && NumeroFase == 4.0f && VariableControl >= 4.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 1.0f && NumeroFase == 5.0f && VariableControl >= 5.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 1.0f && NumeroFase == 6.0f && VariableControl >= 6.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 2.0f && NumeroFase == 2.0f && VariableControl >= 2.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 2.0f && NumeroFase == 3.0f && VariableControl >= 3.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 2.0f && NumeroFase == 4.0f && VariableControl >= 4.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 2.0f && NumeroFase == 5.0f && VariableControl >= 5.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 2.0f && NumeroFase == 6.0f && VariableControl >= 6.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 3.0f && NumeroFase == 2.0f && VariableControl >= 2.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 3.0f && NumeroFase == 3.0f && VariableControl >= 3.0f) {
			Desbloqueado = 1;			
		}
		
		// Example: with NumeroNivel 3 and NumeroFase 4, a saved DatosNivel3 of 4 passes here; a
		// saved 3 leaves the plane in place.
		if (NumeroNivel == 3.0f && NumeroFase == 4.0f && VariableControl >= 4.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 3.0f && NumeroFase == 5.0f && VariableControl >= 5.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 3.0f && NumeroFase == 6.0f && VariableControl >= 6.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 4.0f && NumeroFase == 2.0f && VariableControl >= 2.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 4.0f && NumeroFase == 3.0f && VariableControl >= 3.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 4.0f && NumeroFase == 4.0f && VariableControl >= 4.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 4.0f && NumeroFase == 5.0f && VariableControl >= 5.0f) {
			Desbloqueado = 1;			
		}
		
		if (NumeroNivel == 4.0f && NumeroFase == 6.0f && VariableControl >= 6.0f) {
			Desbloqueado = 1;			
		}
		
		// Level 5 uses one range test, so it also accepts fractional phases: NumeroFase 2.5 with a
		// saved 3 unlocks here, while levels 1–4 need an exact phase from 2 to 6.
		if (NumeroNivel == 5.0f && NumeroFase >= 2.0f && NumeroFase <= 6.0f && VariableControl >= NumeroFase) {
			Desbloqueado = 1;			
		}
		
			 // Desbloqueado is never set back to 0, so an unlocked plane stays moved even if the
			 // saved value later falls.
			 if (Desbloqueado == 1) { 
					 Vector3 MoverObjeto = transform.position;
					 	MoverObjeto.x = -10000.0f; 
					 	gameObject.transform.position = MoverObjeto;
					 }
		
	}
}
