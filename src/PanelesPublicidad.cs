using UnityEngine;

public class PanelesPublicidad : MonoBehaviour {
	
	public string Direccion;
	
	void Update (){

		// Only touches in their first frame count, so holding a finger does not reopen the link.
		foreach (Touch toque in Input.touches) {

			if (toque.phase == TouchPhase.Began) {
			Ray miRayo = Camera.main.ScreenPointToRay(toque.position);
			RaycastHit impacto;

				if(Physics.Raycast(miRayo, out impacto)){

					// The message goes to whatever the ray hits, so the touched panel's own
					// Selected opens its own Direccion.
					impacto.transform.SendMessage("Selected");
					
									
				}
			}
			
			
								
			
		}
	}	
	
	public void Selected (){
			
			print ("Hola");
			Application.OpenURL(Direccion);
			
	}
	
	public void OnMouseDown () {
		if (Input.GetMouseButton(0)){
		
			Selected ();
		}
	}
	
}
