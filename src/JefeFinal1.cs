/*
 * Every TiempoLanzamiento seconds, clones Disparo at this object's position and rotation and
 * throws it along the negative local axis named by MovimientoEn. The clone is destroyed after
 * TiempoVidaDisparo seconds.
 */
using UnityEngine;

public class JefeFinal1 : MonoBehaviour {
	
	public float TiempoLanzamiento;
	public float VelocidadAtaque = 30.0f;
	private float TiempoActivo;
	public GameObject Disparo;
	private GameObject DisparoClon;
	public string MovimientoEn;
	public int TiempoVidaDisparo;
	public GameObject Protagonista;
	
	// Update is called once per frame
	void Update () {
		
		TiempoActivo += 1.0f * Time.deltaTime;
		
		if (TiempoActivo > TiempoLanzamiento) {
		TiempoActivo = 0.0f;
			
			// The axis letter is matched in either case; any other value still resets the timer
			// but fires nothing.
			if (MovimientoEn=="z" || MovimientoEn=="Z") {
			DisparoClon = Instantiate (Disparo, transform.position, transform.rotation) as GameObject;
			// VelocityChange adds VelocidadAtaque straight to the clone's velocity regardless of
			// mass; Disparo needs a Rigidbody for this line.
			DisparoClon.rigidbody.AddRelativeForce (0,0,-VelocidadAtaque, ForceMode.VelocityChange);
			Destroy(DisparoClon,TiempoVidaDisparo);
			}
		
			if (MovimientoEn=="y" || MovimientoEn=="Y") {
			DisparoClon = Instantiate (Disparo, transform.position, transform.rotation) as GameObject;
			DisparoClon.rigidbody.AddRelativeForce (0,-VelocidadAtaque, 0,ForceMode.VelocityChange);
			Destroy(DisparoClon,TiempoVidaDisparo);
			}
		
			if (MovimientoEn=="x" || MovimientoEn=="X") {
			DisparoClon = Instantiate (Disparo, transform.position, transform.rotation) as GameObject;
			DisparoClon.rigidbody.AddRelativeForce (-VelocidadAtaque,0,0 ,ForceMode.VelocityChange);
			Destroy (DisparoClon,TiempoVidaDisparo);
			}
		}
	}
}
