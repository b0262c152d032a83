/*
 * Every time the summed frame time passes TiempoLanzamiento, fires a clone of Disparo from this
 * object's position and rotation, pushes it with an impulse of VelocidadAtaque along the local
 * axis named in MovimientoEn, and destroys it after TiempoVidaDisparo seconds.
 */
using UnityEngine;

public class Disparo1de1 : MonoBehaviour {
	public float VelocidadAtaque=30.0f;
	public float TiempoLanzamiento;
	float TiempoActivo;
	public GameObject Disparo;
	GameObject DisparoClon;
	public string MovimientoEn;
	public int TiempoVidaDisparo;
	
	void Update () {
		TiempoActivo+=(1)*(Time.deltaTime);
		
		if (TiempoActivo > TiempoLanzamiento) {
			// Resetting to zero spaces the shots apart: with TiempoLanzamiento 0.5 one fires about
			// every half second, and a MovimientoEn other than x, y or z fires nothing.
			TiempoActivo=0;
			if (MovimientoEn=="z" || MovimientoEn=="Z") {
				DisparoClon=(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce (0,0,VelocidadAtaque, ForceMode.Impulse);
				Destroy(DisparoClon,TiempoVidaDisparo);
				
			}
			if (MovimientoEn=="y" || MovimientoEn=="Y") {
				DisparoClon=(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce (0,VelocidadAtaque,0, ForceMode.Impulse);
				Destroy(DisparoClon,TiempoVidaDisparo);
				
			}
			if (MovimientoEn=="x" || MovimientoEn=="X") {
				DisparoClon=(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce (VelocidadAtaque,0,0, ForceMode.Impulse);
				Destroy(DisparoClon,TiempoVidaDisparo);
				
			}
			
		}
		
	}
}
