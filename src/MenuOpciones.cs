/*
 * Size option button. A touch that begins on its collider sends it Selected. Selected writes 0, 1
 * or 2 into TamanoEscogido on Arbitro's _GameSaveLoad for g, m or p, then saves the game.
 */
using UnityEngine;

public class MenuOpciones : MonoBehaviour {
	
	public string LetraOpcion;
	public GameObject Arbitro;
	
	// Update is called once per frame
	void Update () {
		
		 foreach (Touch touch in Input.touches) {  
  				   if (touch.phase == TouchPhase.Began) {
                   var ray = Camera.main.ScreenPointToRay (touch.position);
                   var hit = new RaycastHit();
                   if (Physics.Raycast (ray, out hit) && hit.transform == transform) {
                      hit.transform.SendMessage ("Selected");
               }
          }
       }
		
	}

void Selected () {
	
	// Arbitro must carry a _GameSaveLoad for a matching letter to be stored.
	_GameSaveLoad MasterData = Arbitro.GetComponent <_GameSaveLoad>();


	// Letters are matched in either case; any other LetraOpcion changes and saves nothing.
	if (LetraOpcion == "g" || LetraOpcion == "G") {
		MasterData.TamanoEscogido = 0.0f;
		MasterData.GuardarPartida();
	} 
	

	if (LetraOpcion == "m" || LetraOpcion == "M") {
		MasterData.TamanoEscogido = 1.0f;
		MasterData.GuardarPartida();
	} 

	if (LetraOpcion == "p" || LetraOpcion == "P") {
		MasterData.TamanoEscogido = 2.0f;
		MasterData.GuardarPartida();
	} 
	
	}
	

}
