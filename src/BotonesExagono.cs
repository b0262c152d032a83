/*
 * Acts as one button of a hexagon picker. A touch that begins on this object's collider sends it
 * Selected. Selected asks the ControlHexagono on Hexagono to slide to position NumeroBoton and
 * lines Selector up with this button on x.
 */
using UnityEngine;

public class BotonesExagono : MonoBehaviour {
	
	public int NumeroBoton;
	public GameObject Hexagono;
	public GameObject Selector;
	
	// Update is called once per frame
	void Update () {
			
		 foreach (Touch touch in Input.touches) {  
  				   if (touch.phase == TouchPhase.Began) {
                   var ray = Camera.main.ScreenPointToRay (touch.position);
                   var hit = new RaycastHit();
                   if (Physics.Raycast (ray, out hit) && hit.transform == transform) {
                      // Each instance raycasts on its own and answers only touches on itself.
                      hit.transform.SendMessage ("Selected");
               }
          }
       }
	}


		
public void Selected() {

	// Looked up on each selection; without a ControlHexagono the slide is skipped, but the
	// Selector step below still runs.
	ControlHexagono HexaControl = Hexagono.GetComponent <ControlHexagono>();
	
	if (HexaControl) {
			HexaControl.SeleccionarPosicion(NumeroBoton);
	}
	
	// Selector only moves if mouse button 0 reads as held while Selected runs; its y and z are
	// kept.
	if (Input.GetMouseButton(0)) {
		
	Vector3 MoverPosicion = transform.position;
	Vector3 MoverSelector = Selector.transform.position;
	MoverSelector.x = MoverPosicion.x;
	Selector.transform.position = MoverSelector;
	
	}

	}
	
}
