/*
 * Draws the main menu with Play and Exit buttons. Update recalculates the group and button
 * rectangles each frame as fractions of the screen size, and OnGUI draws them inside that group.
 * When Play is pressed, CargarPartida is set, IconoCargando is drawn over the whole screen and
 * scene 2 is loaded.
 */
using UnityEngine;

public class PantallaPrincipal : MonoBehaviour {

		public GUISkin SkinSeleccionada;

		/// <summary>
		/// Nothing here assigns GUIPrincipal or Normal, so both stay 0 and the menu branch always
		/// runs.
		/// </summary>
		int GUIPrincipal;
		int Normal;
		private	int CargarPartida;

		private float GUIAncho1_1;
		private float GUIAlto1_1;
		private float GUIAncho2_1;
		private float GUIAlto2_1;
		private float GUIAncho1_2;
		private float GUIAlto1_2;
		private float GUIAncho2_2;
		private float GUIAlto2_2;
		private	float GUIAncho3_1;
		private float GUIAlto3_1;
		private	float GUIAncho4_1;
		private float GUIAlto4_1;
		private float GUIAncho3_2;
		private float GUIAlto3_2;
		private float GUIAncho4_2;
		private float GUIAlto4_2;

		public int NumeroBuildingNivel;

		public Texture2D IconoCargando;

		private	int Idioma=1;

	void Update (){
		GUIAncho1_1 = 0;
		// On a 1920x1080 screen the group starts about 174 pixels down and is about 1213 wide and
		// 1013 tall.
		GUIAlto1_1 = Screen.height / 6.2f;
		
		GUIAncho1_2 =Screen.width / 1.5833334f;
		GUIAlto1_2 = Screen.height / 1.0666667f;
		
		// These rectangles are drawn inside BeginGroup, so their positions are relative to the
		// group's corner rather than to the screen.
		GUIAncho2_1 = Screen.width / 8.333333f;
		GUIAlto2_1 = Screen.height / 2.0382166f;
		
		GUIAncho2_2 = Screen.width / 3.9583333f;
		GUIAlto2_2 = Screen.height / 7.111111f;

		GUIAncho3_1 = Screen.width / 8.333333f;
		GUIAlto3_1 = Screen.height / 1.5458937f;
		
		GUIAncho3_2 = Screen.width / 3.9583333f;
		GUIAlto3_2 = Screen.height / 7.111111f;
		

	}

	void OnGUI () {
		GUI.skin = SkinSeleccionada;
		// Integer division sets each font size from the screen height, for example 1080/23 gives a
		// button font of 46.
		GUI.skin.box.fontSize = Screen.height/19;
		GUI.skin.label.fontSize = Screen.height/12;
		GUI.skin.button.fontSize = Screen.height/23;

		if (GUIPrincipal == Normal) {
			GUI.BeginGroup (new Rect (GUIAncho1_1, GUIAlto1_1, GUIAncho1_2, GUIAlto1_2));
			
				if (GUI.Button (new Rect (GUIAncho2_1,GUIAlto2_1,GUIAncho2_2,GUIAlto2_2), "Play")) {
					CargarPartida=1;
				}
				if (GUI.Button (new Rect (GUIAncho3_1,GUIAlto3_1,GUIAncho3_2,GUIAlto3_2), "Exit")) {
				Application.Quit();				
				}
			
			GUI.EndGroup ();
			
		}

		// Once CargarPartida is set, every later OnGUI pass draws the loading image before it asks
		// for scene 2.
		if (CargarPartida==1) {
			GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height), IconoCargando);
			Application.LoadLevel(2);
			}
	}
}
