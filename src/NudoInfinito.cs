/*
 * Turns the object VelocidadGiro degrees about its local Y axis each frame.
 */
using UnityEngine;

public class NudoInfinito : MonoBehaviour {
	public float VelocidadGiro=1.0f;
	
	void Update (){

			transform.Rotate(0,VelocidadGiro,0);
			
		}
	
	
}
