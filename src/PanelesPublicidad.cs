using UnityEngine;

public class PanelesPublicidad : MonoBehaviour {
	
	public string Direccion;
	
	void Update (){

		// Only touches in their first frame count, so holding a finger does not reopen the link.
		foreach (Touch toque in Input.touches) {

			if (toque.phase == TouchPhase.Began) {
			Ray miRayo = Camera.main.ScreenPointToRay(toque.position);
			RaycastHit impacto;

				if(Physics.Raycast(miRayo, out impacto) && impacto.transform == transform){

					// Only the touched panel answers, so its own Selected opens its own Direccion
					// once.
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
