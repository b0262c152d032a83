/*
 * Adds a fixed local z-axis torque of 1000 to the rigidbody every frame.
 */
using UnityEngine;

public class GirarD : MonoBehaviour {

	void Update () {
		rigidbody.AddRelativeTorque(0f,0f,1000);
	}
	
}
