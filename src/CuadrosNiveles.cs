/*
 * Level tile. A touch that begins on its collider sends it Selected, which arms TouchActivo. OnGUI
 * then covers the screen with IconoCargando and loads scene NumeroBuildingNivel, but only once the
 * tile is armed and more than 10 frames have passed since Start.
 */
using UnityEngine;

public class CuadrosNiveles : MonoBehaviour {
	
	
	public int NumeroBuildingNivel;
	public Texture2D IconoCargando;
	
	private int TouchActivo;
	private float TiempoActivado;
	
	// Use this for initialization
	void Start () {
	TouchActivo = 0;
  TiempoActivado = 0.0f;
	}
	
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

    // Counts frames, not seconds, so the delay before a tap can load depends on frame rate.
    TiempoActivado++;
    	}
    	
    	void OnGUI() {
    		if (TouchActivo == 1 && TiempoActivado > 10.0f) {
    			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),IconoCargando);
    			Application.LoadLevel(NumeroBuildingNivel);
    		}
    	}

		void Selected() {
		TouchActivo = 1;
		}

}
