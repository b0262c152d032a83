/*
 * Every TiempoSpameo seconds, spawns a clone of ObjetoSpamear at this object's position and
 * rotation, names it NombreTrampa and destroys it after TiempoVidaTrampa seconds.
 */
using UnityEngine;

public class SpamearTrampas : MonoBehaviour {
	public GameObject ObjetoSpamear;
	GameObject TrampaBear;
	public float TiempoSpameo;
	public float TiempoReal;
	public int TiempoVidaTrampa;
	
	public string NombreTrampa;
	
	void Update (){
		TiempoReal+=(1)*(Time.deltaTime);
		if (TiempoReal >= TiempoSpameo) {
				
				TrampaBear=(GameObject)Instantiate(ObjetoSpamear,transform.position,transform.rotation);
				TrampaBear.name=NombreTrampa;
				Destroy (TrampaBear, TiempoVidaTrampa);
				// Resetting to zero instead of subtracting drops any extra time past the interval.
				TiempoReal=0;
				
			}
		}
		
	
	
}
