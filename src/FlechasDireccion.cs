/*
 * Draws four arrow buttons sized as fractions of the screen and reports which are held to the
 * ControlPersonaje on Protagonista through its FlechaPantalla flags.
 */
using UnityEngine;

public class FlechasDireccion : MonoBehaviour {

	public GUISkin SkinFlechas;
	public Texture2D FlechaArriba;
	public Texture2D FlechaAbajo;
	public Texture2D FlechaDerecha;
	public Texture2D FlechaIzquierda;
	public GameObject Protagonista;
	private Rect tokenPanelRect;
	private float ResolucionPantalla = Screen.width+Screen.height;
	
	void OnGUI() {


		ControlPersonaje GetMovePerInfo = Protagonista.GetComponent <ControlPersonaje>();
		
		// Cleared at the start of each OnGUI pass; only a button held in that pass sets its flag
		// back to 1.
		GetMovePerInfo.FlechaPantallaArriba = 0;
		GetMovePerInfo.FlechaPantallaAbajo = 0;
		GetMovePerInfo.FlechaPantallaIzquierda = 0;
		GetMovePerInfo.FlechaPantallaDerecha = 0;
		
		GUI.skin = SkinFlechas;
		
		// On a 1280×800 screen the group starts at (693.3, 500) and measures 581.8 × 287.5; button
		// rects are measured from its corner.
		GUI.BeginGroup(
			new Rect(Screen.width/2+Screen.width/24f,
			Screen.height/2+Screen.height/8f,
			Screen.width/2.2f,
			Screen.height/2.7826087f)
			);
		
	
	
		// On 1280×800 each button is 106.7 × 125. Up sits at y = 25, and the others share a row at
		// y = 162.5. Left, up/down and right start at x = 202.7, 320 and 437.3, leaving 10.7 px
		// gaps.
		if (GUI.RepeatButton (
		new Rect (Screen.width/4f, 
		Screen.height/32f, 
		Screen.width/12f, 
		Screen.height/6.4f), FlechaArriba)) { 
			
		GetMovePerInfo.FlechaPantallaArriba = 1;
		
		}

	
	
		if (GUI.RepeatButton (
		new Rect (Screen.width/4f, 
		Screen.height/4.923077f, 
		Screen.width/12f, 
		Screen.height/6.4f), FlechaAbajo)) { 

		GetMovePerInfo.FlechaPantallaAbajo = 1;

		}

	
	
		if (GUI.RepeatButton (
		new Rect (Screen.width/2.9268293f, 
		Screen.height/4.923077f, 
		Screen.width/12f, 
		Screen.height/6.4f), FlechaDerecha)) { 
		
		GetMovePerInfo.FlechaPantallaDerecha = 1;
		
		}

	
	
		if (GUI.RepeatButton (
		new Rect (Screen.width/6.3157897f, 
		Screen.height/4.923077f, 
		Screen.width/12f, 
		Screen.height/6.4f), FlechaIzquierda)) { 
		
		GetMovePerInfo.FlechaPantallaIzquierda = 1;
		
		}

		GUI.EndGroup();

	}	

}
