/*
 * While an arrow key is held, pushes the rigidbody along z each frame: right arrow toward negative
 * z, left arrow toward positive z.
 */
using UnityEngine;

public class ControlMenuPrinc : MonoBehaviour {
	
	public static ControlPersonaje SP;
	public float VelocidadMovimiento = 6.0f;
	
void Update () {
  if (Input.GetKey (KeyCode.RightArrow)) {
	 rigidbody.AddForce (0.0f,0.0f,-VelocidadMovimiento);
  }

  if (Input.GetKey (KeyCode.LeftArrow)) {
	 rigidbody.AddForce (0.0f,0.0f, VelocidadMovimiento);
  }

  }
}
