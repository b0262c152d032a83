/*
 * Keeps the scene up for TiempoEstancia seconds and then loads scene 1.
 */
using UnityEngine;

public class ScriptLogo : MonoBehaviour {

		
		private	float ContadorSaltar;
		public float TiempoEstancia=2;

	void Update () {
		ContadorSaltar+=(1)*(Time.deltaTime);
			
		// The counter never resets, so the load is requested on every frame until the scene
		// changes.
		if (ContadorSaltar  >= TiempoEstancia) {
				Application.LoadLevel(1);
			}
		}
}
