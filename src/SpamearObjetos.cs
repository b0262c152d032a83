/*
 * When an object named Protagonista enters this trigger, a timer starts. After TiempoSpameo
 * seconds, one clone of ObjetoSpamear named NombreObjeto appears here, and the flag and timer
 * reset until the next entry.
 */
using UnityEngine;

public class SpamearObjetos : MonoBehaviour {
	public GameObject ObjetoSpamear;
	GameObject ObjetoClon;
	public float TiempoSpameo;
	float TiempoReal;
	int ColisionPersonaje;
	
	public string NombreObjeto;
	
	void Update () {
		
		if (ColisionPersonaje==1) {
			TiempoReal+=(1)*(Time.deltaTime);
			}
		// If TiempoSpameo is zero or less, this check passes even while the timer is stopped, so a
		// clone appears every frame.
		if (TiempoReal >= TiempoSpameo) {
				
				ObjetoClon=(GameObject)Instantiate(ObjetoSpamear,transform.position,transform.rotation);
				ObjetoClon.name=NombreObjeto;
				ColisionPersonaje=0;
				TiempoReal=0;
				
			}
		}
	
		void OnTriggerEnter (Collider InfoCollision){
		if (InfoCollision.gameObject.name=="Protagonista") {
			ColisionPersonaje=1;
				
			
			
			}
		}
}
