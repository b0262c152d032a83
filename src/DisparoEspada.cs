/*
 * Every time the summed frame time passes TiempoLanzamiento, fires a clone of Disparo from this
 * object and pushes it with an impulse along the negative local axis named in MovimientoEn. Each
 * clone is renamed to NombreObjeto and destroyed after TiempoVidaDisparo seconds.
 */
using UnityEngine;

public class DisparoEspada : MonoBehaviour {
	public float VelocidadAtaque=30.0f;
	public float TiempoLanzamiento;
	float TiempoActivo;
	public GameObject Disparo;
	GameObject DisparoClon;
	public string MovimientoEn;
	public int TiempoVidaDisparo;
	
	public string NombreObjeto;
	
	void Update () {
		TiempoActivo+=(1)*(Time.deltaTime);
		
		if (TiempoActivo > TiempoLanzamiento) {
			TiempoActivo=0;
			if (MovimientoEn=="z" || MovimientoEn=="Z") {
				DisparoClon=(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				// The negated speed sends the shot toward -Z in local space, the opposite of
				// Disparo1de1's push.
				DisparoClon.rigidbody.AddRelativeForce (0,0,-VelocidadAtaque, ForceMode.Impulse);
				DisparoClon.name=NombreObjeto;
				Destroy(DisparoClon,TiempoVidaDisparo);
				
			}
			if (MovimientoEn=="y" || MovimientoEn=="Y") {
				DisparoClon=(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce (0,-VelocidadAtaque,0, ForceMode.Impulse);
				DisparoClon.name=NombreObjeto;
				Destroy(DisparoClon,TiempoVidaDisparo);
				
			}
			if (MovimientoEn=="x" || MovimientoEn=="X") {
				DisparoClon=(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce (-VelocidadAtaque,0,0, ForceMode.Impulse);
				DisparoClon.name=NombreObjeto;
				Destroy(DisparoClon,TiempoVidaDisparo);
				
			}
			
			}
			
		
		}
	}
