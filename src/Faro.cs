/*
 * Every Intervalo seconds, gives the rigidbody one torque push of VelocidadRotacion about x and y,
 * then restarts the count.
 */
using UnityEngine;

public class Faro : MonoBehaviour {
	
	public float VelocidadRotacion;
	public float Intervalo;
	private float ControladorIntervalo;

	// Update is called once per frame
	void Update () {
		
		ControladorIntervalo += 1.0f * Time.deltaTime;
		
		if (ControladorIntervalo >= Intervalo) {
			 rigidbody.AddTorque (VelocidadRotacion, VelocidadRotacion, 0.0f);
		 }
		 
		 if (ControladorIntervalo > Intervalo){
			ControladorIntervalo = 0.0f;
		}
	}
}
