/*
 * Paired teleport pads: an object named Protagonista entering an armed pad sends Protagonista to
 * DestinoTele.
 */
using UnityEngine;

public class Teletransportes : MonoBehaviour {
	
	public GameObject DestinoTele;
	public GameObject Protagonista;
	public int VariableControl;

	void OnTriggerEnter (Collider infoActivacion) {
		if (infoActivacion.gameObject.name == "Protagonista" && VariableControl == 0) {
			Protagonista.transform.position = DestinoTele.transform.position;
			// DestinoTele must carry its own Teletransportes; disarming it keeps the arrival from
			// sending Protagonista straight back until Protagonista leaves it.
			Teletransportes Telep = DestinoTele.GetComponent <Teletransportes>();
			Telep.VariableControl = 1;
		}
	}
	
	void OnTriggerExit(Collider infoActivacion) {
		if (infoActivacion.gameObject.name == "Protagonista") {
			VariableControl = 0;
		}
	}

}
