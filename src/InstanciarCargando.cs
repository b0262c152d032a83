/*
 * On wake, spawns one copy of ObjetoCargando at the prefab's own position and rotation.
 */
using UnityEngine;

public class InstanciarCargando : MonoBehaviour {

	public GameObject ObjetoCargando;

	void Awake () {
	Instantiate(ObjetoCargando);
	}
	
	
}
