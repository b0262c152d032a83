/*
 * Each frame, places this object on Opcion1, Opcion2 or Opcion3 to match TamanoEscogido 0, 1 or 2
 * on Arbitro's _GameSaveLoad. Any other value leaves it where it is.
 */
using UnityEngine;

public class SelectorMOpciones : MonoBehaviour {
	
	public GameObject Arbitro;
	public GameObject Opcion1;
	public GameObject Opcion2;
	public GameObject Opcion3;
	void Update () {
	_GameSaveLoad SeleccionadoScript;
			SeleccionadoScript=Arbitro.GetComponent<_GameSaveLoad>();
	
			if (SeleccionadoScript.TamanoEscogido==0) {
				transform.position=Opcion1.transform.position;
				}
				if (SeleccionadoScript.TamanoEscogido==1) {
				transform.position=Opcion2.transform.position;
				}
				if (SeleccionadoScript.TamanoEscogido==2) {
				transform.position=Opcion3.transform.position;
				}
					
	}
	
}
