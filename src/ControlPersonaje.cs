using UnityEngine;

public class ControlPersonaje : MonoBehaviour 
{
	//Variable global estatica que guarda al personaje
	public static ControlPersonaje SP;
	//Control general de las velocidades del objeto que controles
	public float VelocidadMovimientoEnx;
	public float VelocidadMovimientoEnz;
	//Control de flechas para direción del objeto que controles
	public int FlechaPantallaArriba;
	public int FlechaPantallaAbajo;
	public int FlechaPantallaDerecha;
	public int FlechaPantallaIzquierda;
	//Total de gemas del nivel actual
	public int TotalGemas;
	//Gemas que has cogido en vida
	private int GemasCogidas;
	//Estados posibles del juego
	private int GanarJuego = 1;
	private int GameOver = 2;
	private int PreguntaSalir = 3;
	private int SalirJuego = 4;
	private int EmpezandoPartida = 5;
	private int AnimacionCamaraNivel = 99;
	private int AnimacionNulaAyuda = 98;
	//Estado del juego, quiere decir si estas jugando, pausa, en pantalla ganada, etc, sirve para saber
	//si puedes mover el objeto a controlar o no
	private int EstadoDelJuego;
	private int VelocidadMenor = 1;
	private int VelocidadMedia = 2;
	private int VelocidadMayor = 3;
	private int VidaMenor = 4;
	private int VidaMedia = 5;
	private int PaqueteTiempo = 6;
	private int NudoInfinito = 7;
	private int VidaMayor = 8;
	//Cuenta el tiempo de animacion de presentacion
	private float TiempoPresentacion;
	
	//Todos los recursos de skin guardados
	public GUISkin SkinSeleccionada;
	// Todos los efectos de la Skin bien modificados (Alto)
	public GUIStyle EstiloPropio1;
	public GUIStyle EstiloPropio2;
	public GUIStyle EstiloBotones;
	public GUIStyle EstiloBotones2;
	public GUIStyle EstiloFinales;
	public GUIStyle EstiloExplicaciones;
	public GUIStyle EstiloVisualObjetos;
	//La imagen de la joya del juego
	public Texture2D IconoDiamante;
	//Total de vidas que vas a tener
	public int TotalVidas;
	//Icono de vidas
	public Texture2D IconoVidas;
	//Icono de final de partida por GameOver
	public Texture2D IconoGameOver;
	//Icono de ganar el juego
	public Texture2D IconoGanarJuego;
	//Tiempo automatico del nivel
	public float TiempoNivel;
	//Tiempo real de duracion del juego
	private float TiempoRealInicio;
	//Boton para pausar el juego
	public Texture2D BotonPausa;
	//Boton de sonido
	public Texture2D IconoSonido;
	//Boton de salir
	public Texture2D IconoSalir;
	//Velocidad mientras estes en movimiento
	public float VelocidadMovimiento = 6f;
	//Controlador de todo el juego, guarda la partida, marca la posición de la GUI
	//y varios estados que nos serán de utilidad, avisa de final de sentencia.
	public GameObject Arbitro;
	//Valor que es importante para saber que fase deberias estar, en valor 1, 2 o 3
	public float FaseSiguiente;
	//Valor que guarda al nivel en el que estas
	public int NivelActual;
	//Valor para saber si estas en la fase final
	public int NivelFinal;
	//Toda la explicación del propio nivel, importan las comillas
	public string ExplicacionNivel;
	//Aqui va la segunda explicación del propio nivel, en ocasiones harán falta 2 lineas
	public string ExplicacionNivel2;
	//efecto de cuando ganas la fase en cuestión
	public GameObject EfectoGanar;
	private GameObject ClonEfectoGanar;
	private GameObject Clon2EfectoGanar;
	private float ControlGanar;
	private float ControladoGanar;
	//Aqui se estableceran las diferentes fuentes para cada resolución de pantalla,
	//cambiarlo si es necesario
	public Font FuenteAyudaPequena;
	public Font FuenteAyudaMediana;
	public Font FuenteAyudaGrande;
	public Font FuenteAyudaGigante;
	public Font FuenteAyudaExtraGrande;
	public Font FuentePantallaPequena;
	public Font FuentePantallaMediana;
	public Font FuentePantallaGrande;
	public Font FuentePantallaGigante;
	public Font FuentePantallaExtraGrande;
	//Control del objeto especial cogido
	private int ObjetoEspecial;
	//Camara de presentación al inicio de cada sentencia/nivel/fase
	public GameObject CamaraAnimacion;
	//Control del tiempo del efecto de pastilla seleccionada
	private float TiempoEfectoObjeto;
	private float DuracionEfectoObjeto;
	//Variables retorno para ajustar velocidad del jugador al terminar el efecto de pastilla
	private int ValoresRetorno;
	private float VelocidadRetorno;
	//Variables retorno para ajustar valores del jugador al terminar el efecto de pastilla "nudos infinitos"
	private int VidasRetorno;
	private float TiempoRetorno;
	//Sonido al coger una gema
	public AudioClip SonidoJoyas;
	//Sonido al empezar la cuenta atras de sin tiempo
	public AudioClip SonidoSintiempo;
	//Variables para no repetir un sonido aislado en el tiempo
	private int VariableUnica;
	//Variable de sonido, controla el estado del boton de sonido
	public int VariableSonido;
	//Camara para saber la posición de la misma
	public GameObject CamaraPrincipal;
	//Control del tiempo al ser agotado por el ambiente
	private float TiempoAgotarAmbiente;
	private int FuenteAguaActivada;
	//Guarda la posición del objeto cuando es empujado
	private float GuardarPosicion;
	//Variable para controlar el tamaño de las GUI
	private bool TamanoPersonalizado;
	//Posiciones de la GUI marcada por el Arbitro "(position)"
	private float GUIAncho1_1;
	private float GUIAlto1_1;
	private float GUIAncho2_1;
	private float GUIAlto2_1;
	private float GUIAncho1_2;
	private float GUIAlto1_2;
	private float GUIAncho2_2;
	private float GUIAlto2_2;
	private float GUIAncho3_1;
	private float GUIAlto3_1;
	private float GUIAncho4_1;
	private float GUIAlto4_1;
	private float GUIAncho3_2;
	private float GUIAlto3_2;
	private float GUIAncho4_2;
	private float GUIAlto4_2;
	private float GUIAncho5_1;
	private float GUIAlto5_1;
	private float GUIAncho6_1;
	private float GUIAlto6_1;
	private float GUIAncho5_2;
	private float GUIAlto5_2;
	private float GUIAncho6_2;
	private float GUIAlto6_2;
	private float GUIAncho7_1;
	private float GUIAlto7_1;
	private float GUIAncho8_1;
	private float GUIAlto8_1;
	private float GUIAncho7_2;
	private float GUIAlto7_2;
	private float GUIAncho8_2;
	private float GUIAlto8_2;
	private float GUIAncho9_1;
	private float GUIAlto9_1;
	private float GUIAncho10_1;
	private float GUIAlto10_1;
	private float GUIAncho9_2;
	private float GUIAlto9_2;
	private float GUIAncho10_2;
	private float GUIAlto10_2;
	private float GUIAncho11_1;
	private float GUIAlto11_1;
	private float GUIAncho12_1;
	private float GUIAlto12_1;
	private float GUIAncho11_2;
	private float GUIAlto11_2;
	private float GUIAncho12_2;
	private float GUIAlto12_2;
	private float GUIAncho13_1;
	private float GUIAlto13_1;
	private float GUIAncho14_1;
	private float GUIAlto14_1;
	private float GUIAncho13_2;
	private float GUIAlto13_2;
	private float GUIAncho14_2;
	private float GUIAlto14_2;
	private float GUIAncho15_1;
	private float GUIAlto15_1;
	private float GUIAncho16_1;
	private float GUIAlto16_1;
	private float GUIAncho15_2;
	private float GUIAlto15_2;
	private float GUIAncho16_2;
	private float GUIAlto16_2;
	private float GUIAncho17_1;
	private float GUIAlto17_1;
	private float GUIAncho18_1;
	private float GUIAlto18_1;
	private float GUIAncho17_2;
	private float GUIAlto17_2;
	private float GUIAncho18_2;
	private float GUIAlto18_2;
	private float GUIAncho19_1;
	private float GUIAlto19_1;
	private float GUIAncho20_1;
	private float GUIAlto20_1;
	private float GUIAncho19_2;
	private float GUIAlto19_2;
	private float GUIAncho20_2;
	private float GUIAlto20_2;
	
	/// <summary>
	/// Sets up state and HUD rectangles once, from the screen size at load. Rectangles are
	/// fractions of Screen.width/height, so a resize after load keeps the old layout. Example at
	/// 800x480: GUIAncho1_1 = 800 / 43.18182 ≈ 18.5 and GUIAlto1_1 = 480 / 64 = 7.5.
	/// </summary>
	void Awake() 
	{
		//Control de las posiciones de las GUI
		SP = this;
		GemasCogidas = 0;
		TotalVidas = 3;
		Time.timeScale = 1f;
		// The game starts in state 98. Clicks are ignored in this state, so the intro can't be
		// skipped before the timer in Update switches to the camera animation.
		EstadoDelJuego = AnimacionNulaAyuda;
		// These "Retorno" values hold the starting speed, lives and level time. Power-ups and
		// NudoInfinito restore from them, so they must be taken after TotalVidas is forced to 3
		// and before anything changes speed or time.
		VelocidadRetorno = VelocidadMovimiento;
		VidasRetorno = TotalVidas;
		TiempoRetorno = TiempoNivel;
		GUIAncho1_1 = Screen.width / 43.18182f;
		GUIAlto1_1 = Screen.height / 64f;
		GUIAncho1_2 = Screen.width / 13.571428f;
		GUIAlto1_2 = Screen.height / 12.8f;
		GUIAncho2_1 = Screen.width / 11.875f;
		GUIAlto2_1 = Screen.height / 60f;
		GUIAncho2_2 = Screen.width / 5.9166665f;
		GUIAlto2_2 = Screen.height / 11.8f;
		GUIAncho3_1 = Screen.width / 45.7f;
		GUIAlto3_1 = Screen.height / 8f;
		GUIAncho3_2 = Screen.width / 13.571428f;
		GUIAlto3_2 = Screen.height / 11.8f;
		GUIAncho4_1 = Screen.width / 11.875f;
		GUIAlto4_1 = Screen.height / 8f;
		GUIAncho4_2 = Screen.width / 5.9166665f;
		GUIAlto4_2 = Screen.height / 12.8f;
		GUIAncho5_1 = Screen.width / 3.0185184f;
		GUIAlto5_1 = Screen.height / 35f;
		GUIAncho5_2 = Screen.width / 1.8f;
		GUIAlto5_2 = Screen.height / 8.8f;
		GUIAncho6_1 = 0f;
		GUIAlto6_1 = Screen.height / 6.4f;
		GUIAncho6_2 = Screen.width / 13.571428f;
		GUIAlto6_2 = Screen.height / 9.142858f;
		GUIAncho7_1 = Screen.width / 10.555555f;
		GUIAlto7_1 = Screen.height / 6.4f;
		GUIAncho7_2 = Screen.width / 13.571428f;
		GUIAlto7_2 = Screen.height / 9.142858f;
		GUIAncho8_1 = Screen.width / 9.5f;
		GUIAlto8_1 = Screen.height / 6.4f;
		GUIAncho8_2 = Screen.width / 13.571428f;
		GUIAlto8_2 = Screen.height / 9.142858f;
		GUIAncho9_1 = Screen.width / 5.5882354f;
		GUIAlto9_1 = Screen.height / 2.909091f;
		GUIAncho9_2 = Screen.width / 2.375f;
		GUIAlto9_2 = Screen.height / 1.0666667f;
		GUIAncho10_1 = Screen.width / 5.5882354f;
		GUIAlto10_1 = Screen.height / 2.909091f;
		GUIAncho10_2 = Screen.width / 1.5833334f;
		GUIAlto10_2 = Screen.height / 1.0666667f;
		GUIAncho11_1 = Screen.width / 7.9166665f;
		GUIAlto11_1 = 0f;
		GUIAncho11_2 = Screen.width / 6.3333335f;
		GUIAlto11_2 = Screen.height / 4.266667f;
		GUIAncho12_1 = 0f;
		GUIAlto12_1 = Screen.height / 4f;
		GUIAncho12_2 = Screen.width / 2.375f;
		GUIAlto12_2 = Screen.height / 1.6f;
		GUIAncho13_1 = Screen.width / 15.933333f;
		GUIAlto13_1 = Screen.height / 3.6666667f;
		GUIAncho13_2 = Screen.width / 3.3583333f;
		GUIAlto13_2 = Screen.height / 7.111111f;
		GUIAncho14_1 = Screen.width / 12.533334f;
		GUIAlto14_1 = Screen.height / 2.2285714f;
		GUIAncho14_2 = Screen.width / 3.7583334f;
		GUIAlto14_2 = Screen.height / 7.111111f;
		GUIAncho15_1 = Screen.width / 7.6666665f;
		GUIAlto15_1 = 3.5f;
		GUIAncho15_2 = Screen.width / 6.3333335f;
		GUIAlto15_2 = Screen.height / 2.8666666f;
		GUIAncho16_1 = 0f;
		GUIAlto16_1 = Screen.height / 4f;
		GUIAncho16_2 = Screen.width / 1.5833334f;
		GUIAlto16_2 = Screen.height / 1.6f;
		GUIAncho17_1 = Screen.width / 14.875f;
		GUIAlto17_1 = Screen.height / 2.8666666f;
		GUIAncho17_2 = Screen.width / 3.3583333f;
		GUIAlto17_2 = Screen.height / 7.111111f;
		GUIAncho18_1 = Screen.width / 10.875f;
		GUIAlto18_1 = Screen.height / 1.9285715f;
		GUIAncho18_2 = Screen.width / 3.9583333f;
		GUIAlto18_2 = Screen.height / 7.111111f;
		GUIAncho19_1 = Screen.width / 5.288235f;
		GUIAlto19_1 = Screen.height / 2.909091f;
		GUIAncho19_2 = Screen.width / 1.5833334f;
		GUIAlto19_2 = Screen.height / 1.0666667f;
	}
	
	/// <summary>
	/// Drives the intro, movement, win/lose checks, font selection and the water push every frame.
	/// State 0 means normal play: only then does the clock run and a win get detected.
	/// </summary>
	void Update()
	{
		// Condicional de "Preguntas de mecanicas basicas"
		if(Input.GetMouseButton(0)  && EstadoDelJuego != AnimacionNulaAyuda)
		{
			// Jumping to 7 puts the timer past 6, so it stops counting and never re-enters the
			// 1..5 window. A click therefore ends the intro for good.
			TiempoPresentacion = 7f;
		}
		
		if(TiempoPresentacion <= 6f)
		{
			TiempoPresentacion += 1f * Time.deltaTime;
		}
		
		// Between 1 and 5 seconds after load, the state is forced to the camera animation (99)
		// every frame. A click inside that window still works, because the 7f jump above takes the
		// timer out of the window.
		if(TiempoPresentacion >= 1f && TiempoPresentacion <= 5f)
		{
			EstadoDelJuego = AnimacionCamaraNivel;
		}
		
		//Condicional de movimientos
		if(EstadoDelJuego != EmpezandoPartida && EstadoDelJuego != GanarJuego
			&& EstadoDelJuego != AnimacionNulaAyuda)
		{
			// A constant push from VelocidadMovimientoEnx/Enz is added on top of the arrow forces.
			// Arrows are active only while their flag equals 1.
			rigidbody.AddForce(VelocidadMovimientoEnx,0,VelocidadMovimientoEnz);
			
			if(FlechaPantallaArriba == 1)
			{
				rigidbody.AddForce(0,0,VelocidadMovimiento);
			}
			if(FlechaPantallaAbajo == 1)
			{
				rigidbody.AddForce(0,0,-VelocidadMovimiento);
			}
			if(FlechaPantallaDerecha == 1)
			{
				rigidbody.AddForce(VelocidadMovimiento,0,0);
			}
			if(FlechaPantallaIzquierda == 1)
			{
				rigidbody.AddForce(-VelocidadMovimiento,0,0);
			}
		}
		
		// Condicional cuando pasas de fase
		if(GemasCogidas == TotalGemas && EstadoDelJuego == 0)
		{
			ClonEfectoGanar = (GameObject)Instantiate(EfectoGanar, transform.position, transform.rotation);
			EstadoDelJuego = GanarJuego;
		}
		
		// Condicional de muerte del personaje
		if(TotalVidas <= 0)
		{
			// SetGameOver acts only in state 0, so running out of lives during the countdown or a
			// pause has no effect until play resumes.
			SetGameOver();
		} 
		
		// Condicional de tiempo automatico y muerte del personaje
		if(EstadoDelJuego == 0)
		{
			TiempoNivel -= 1f * Time.deltaTime;
		}
		
		// This is not guarded by state, so an empty clock forces game over from any state. The
		// clamp below keeps the display from going negative.
		if(TiempoNivel <= 0f)
		{
			Time.timeScale = 0f;
			EstadoDelJuego = GameOver;
		}
		
		if(TiempoNivel < 0f)
		{
			TiempoNivel = 0f;
		}
		
		// Condicional de las dimensiones del las GUI
		_GameSaveLoad Partida;
		Partida = Arbitro.GetComponent<_GameSaveLoad>();
		
		// TamanoPersonalizado makes the +50/+100 enlargement happen once. Without it the sizes
		// would grow every frame.
		if(Partida.TamanoEscogido == 1f && TamanoPersonalizado == false)
		{
			GUIAncho1_2 = GUIAncho1_2;
			GUIAlto1_2 += 50f;
			GUIAncho2_2 = GUIAncho2_2;
			GUIAlto2_2 += 50f;
			GUIAncho3_2 = GUIAncho3_2;
			GUIAlto3_2 += 50f;
			GUIAncho4_2 = GUIAncho4_2;
			GUIAlto4_2 += 50f;
			GUIAncho5_2 += 50f;
			GUIAlto5_2 += 50f;
			GUIAncho9_2 += 100f;
			GUIAlto9_2 += 50f;
			GUIAncho10_2 += 100f;
			GUIAlto10_2 += 50f;
			GUIAncho11_2 += 100f;
			GUIAlto11_2 += 50f;
			GUIAncho15_2 += 100f;
			GUIAlto15_2 += 50f;
			GUIAncho19_2 += 50f;
			GUIAlto19_2 += 50f;
			TamanoPersonalizado = true;
		}
		
		//Control de las Fuentes tanto de las cajas de ayudas como de la mayoria de las GUI
		if(Partida.TamanoEscogido == 1f)
		{
			EstiloExplicaciones.font = FuenteAyudaExtraGrande;
			EstiloPropio1.font = FuentePantallaExtraGrande;
			EstiloPropio2.font = FuentePantallaExtraGrande;
			EstiloFinales.font = FuentePantallaExtraGrande;
			EstiloVisualObjetos.font = FuenteAyudaExtraGrande;
			EstiloBotones.font = FuentePantallaExtraGrande;
			EstiloBotones2.font = FuentePantallaExtraGrande;
		}
		
		if((Screen.height + Screen.width) >= 900 && Partida.TamanoEscogido == 0f)
		{
			EstiloExplicaciones.font = FuenteAyudaGigante;
			EstiloPropio1.font = FuentePantallaGrande;
			EstiloPropio2.font = FuentePantallaGrande;
			EstiloFinales.font = FuentePantallaGrande;
			EstiloVisualObjetos.font = FuenteAyudaGigante;
			EstiloBotones.font = FuentePantallaGigante;
			EstiloBotones2.font = FuentePantallaGigante;
		}
		if((Screen.height + Screen.width) >= 700 && (Screen.height + Screen.width) < 900
			 && Partida.TamanoEscogido == 0f)
		{
			EstiloExplicaciones.font = FuenteAyudaGrande;
			EstiloPropio1.font = FuentePantallaGrande;
			EstiloPropio2.font = FuentePantallaGrande;
			EstiloFinales.font = FuentePantallaGrande;
			EstiloVisualObjetos.font = FuenteAyudaGrande;
			EstiloBotones.font = FuentePantallaGrande;
			EstiloBotones2.font = FuentePantallaGrande;
		}
		
		if(((Screen.height + Screen.width) > 520 && (Screen.height + Screen.width) < 700
			&& Partida.TamanoEscogido == 0f) || Partida.TamanoEscogido == 2f)
		{
			EstiloExplicaciones.font = FuenteAyudaMediana;
			EstiloPropio1.font = FuentePantallaMediana;
			EstiloPropio2.font = FuentePantallaMediana;
			EstiloFinales.font = FuentePantallaMediana;
			EstiloVisualObjetos.font = FuenteAyudaMediana;
			EstiloBotones.font = FuentePantallaMediana;
			EstiloBotones2.font = FuentePantallaMediana;
		}
		
		if((Screen.height + Screen.width) <= 520 && Partida.TamanoEscogido == 0f)
		{
			EstiloExplicaciones.font = FuenteAyudaPequena;
			EstiloPropio1.font = FuentePantallaPequena;
			EstiloPropio2.font = FuentePantallaPequena;
			EstiloFinales.font = FuentePantallaPequena;
			EstiloVisualObjetos.font = FuenteAyudaPequena;
			EstiloBotones.font = FuentePantallaPequena;
			EstiloBotones2.font = FuentePantallaPequena;
		}
		
		// Clicking during the camera animation removes the presentation camera and starts the
		// countdown drawn in OnGUI.
		if(EstadoDelJuego == AnimacionCamaraNivel && Input.GetMouseButton(0) 
			&& EstadoDelJuego != AnimacionNulaAyuda)
		{
			//Destruimos la camara de presentación y empezamos la cuenta atras
			Destroy(CamaraAnimacion);
			EstadoDelJuego = EmpezandoPartida;
		}
		
		//Condicional de retorno de efectos de pastilla donde se recupera la velocidad inicial del jugador
		 if(ValoresRetorno == 1)
		 {
			VelocidadMovimiento = VelocidadRetorno;
			ValoresRetorno = 0;
		 }
		 
		// Condicional de avisar de que queda poco tiempo
		 if(TiempoNivel <= 10f && VariableUnica == 0)
		{
			 audio.PlayOneShot(SonidoSintiempo);
			 VariableUnica = 1;
		}
		
		Vector3 PosicionActual;
		PosicionActual = transform.position;
		
		// Control del empuje de la fuente de agua
		if(FuenteAguaActivada == 1 && TiempoAgotarAmbiente <= 2f)
		{
			// Zero is used to mean "no start height saved yet". A saved height of exactly 0 is
			// treated as unsaved and taken again.
			if(GuardarPosicion == 0)
			{
				GuardarPosicion = PosicionActual.y;
			}
			// The upward push lasts until the character is 3 units above where it was first
			// pushed, or until 1 second of pushing has passed. Both reset below, which allows a
			// new trigger.
			if(PosicionActual.y < GuardarPosicion + 3f)
			{
				rigidbody.AddForce(0,52,0);
				TiempoAgotarAmbiente += 1f * Time.deltaTime;
			} 
		}
		if(TiempoAgotarAmbiente >= 1f || PosicionActual.y >= GuardarPosicion + 3f)
		{
			TiempoAgotarAmbiente = 0f;
			FuenteAguaActivada = 0;
			GuardarPosicion = 0f;
		}
	}
	
	// Control cuando coge un objeto o trampa
	void OnCollisionEnter(Collision InfoCollision)
	{
		if(InfoCollision.gameObject.name == "Joyas")
		{
			audio.PlayOneShot(SonidoJoyas);
			GemasCogidas ++;
			Destroy(InfoCollision.gameObject);
		}
		if(InfoCollision.gameObject.name == "Joyas2")
		{
			audio.PlayOneShot(SonidoJoyas);
			GemasCogidas ++;
			Destroy(InfoCollision.gameObject);
		}
		if(InfoCollision.gameObject.name == "Diamante")
		{
			audio.PlayOneShot(SonidoJoyas);
			GemasCogidas ++;
			Destroy(InfoCollision.gameObject);
		}
		if(InfoCollision.gameObject.name == "DiamanteEsp")
		{
			audio.PlayOneShot(SonidoJoyas);
			// This special diamond completes the count at once, so the next state-0 frame counts
			// it as a win.
			GemasCogidas = TotalGemas;
			Destroy(InfoCollision.gameObject);
		}
		if(InfoCollision.gameObject.name == "Joyas4")
		{
			audio.PlayOneShot(SonidoJoyas);
			GemasCogidas ++;
			TiempoNivel += 5f;
			Destroy(InfoCollision.gameObject);
		}
		if(InfoCollision.gameObject.name == "LibroVelocidadMenor")
		{
			ObjetoEspecial = VelocidadMenor;
			Destroy(InfoCollision.gameObject);
		}
		if(InfoCollision.gameObject.name == "LibroVelocidadMedia")
		{
			ObjetoEspecial = VelocidadMedia;
			Destroy(InfoCollision.gameObject);
		}
		if(InfoCollision.gameObject.name == "LibroVelocidadMayor")
		{
			ObjetoEspecial = VelocidadMayor;
			Destroy(InfoCollision.gameObject);
		}
		if(InfoCollision.gameObject.name == "LibroVidaMenor")
		{
			ObjetoEspecial = VidaMenor;
			Destroy(InfoCollision.gameObject);
			
			// VidasRetorno is 3 after Awake. Lives are only added while below that value, but
			// VidaMedia adds 2, so having 2 lives gives 4. VidaMayor has no limit.
			if(TotalVidas < VidasRetorno)
			{
				TotalVidas ++;
			}
		}
		if(InfoCollision.gameObject.name == "LibroVidaMedia")
		{
			ObjetoEspecial = VidaMedia;
			Destroy(InfoCollision.gameObject);
			
			if(TotalVidas < VidasRetorno)
			{
				TotalVidas += 2;
			}
		}
		if(InfoCollision.gameObject.name == "LibroVidaMayor")
		{
			ObjetoEspecial = VidaMayor;
			Destroy(InfoCollision.gameObject);
			// Speed pickups only set ObjetoEspecial here. The speed itself is applied in OnGUI,
			// while the matching message is shown.
			TotalVidas += 5;
			
		}
		if(InfoCollision.gameObject.name == "PaqueteTiempo")
		{
			ObjetoEspecial = PaqueteTiempo;
			Destroy(InfoCollision.gameObject);
			TiempoNivel += 10f;
		}
		if(InfoCollision.gameObject.name == "TrampaBear")
		{
			TotalVidas --;
			// The trap is removed after 1 second. Each collision with it before then costs another
			// life.
			Destroy(InfoCollision.gameObject, 1f);
		}
		if(InfoCollision.gameObject.name == "NudoInfinito")
		{
			ObjetoEspecial = NudoInfinito;
			// Restores the level time and lives to their starting values, even if current values
			// are higher.
			TiempoNivel =  TiempoRetorno;
			TotalVidas = VidasRetorno;
			Destroy(InfoCollision.gameObject);
		}
	}
	
	/// <summary>
	/// Draws the HUD and the state panels. It also runs the countdown, the power-up timers and
	/// saving progress, because those live inside the state blocks drawn here.
	/// </summary>
	void OnGUI()
	{
		//Skins empleadas para el juego
		GUI.skin = SkinSeleccionada;
		
		//Control de las fuentes empleadas para el menu y principales en partida
		if((Screen.height + Screen.width) >= 820)
		{
			GUI.skin.box.font = FuentePantallaGrande;
			GUI.skin.label.font = FuentePantallaGrande;
		}
		
		if((Screen.height + Screen.width) > 620 && (Screen.height + Screen.width) < 820)
		{
			GUI.skin.box.font = FuentePantallaMediana;
			GUI.skin.label.font = FuentePantallaMediana;
		}
		
		if((Screen.height + Screen.width) <= 620)
		{
			GUI.skin.box.font = FuentePantallaPequena;
			GUI.skin.label.font = FuentePantallaPequena;
		}
			
		//Control de las diferentes GUI del juego
		GUI.BeginGroup (new Rect(5,5,2000,2000));
		
		GUI.Box(new Rect(GUIAncho1_1,GUIAlto1_1,GUIAncho1_2,GUIAlto1_2),IconoDiamante);
		GUI.Box(new Rect(GUIAncho2_1,GUIAlto2_1,GUIAncho2_2,GUIAlto2_2)," ");
		GUI.Box(new Rect(GUIAncho2_1,GUIAlto2_1,GUIAncho2_2,GUIAlto2_2),GemasCogidas + "/" + TotalGemas,EstiloPropio1);
		GUI.Box(new Rect(GUIAncho3_1,GUIAlto3_1,GUIAncho3_2,GUIAlto3_2),IconoVidas);
		GUI.Box(new Rect(GUIAncho4_1,GUIAlto4_1,GUIAncho4_2,GUIAlto4_2)," ");
		GUI.Box(new Rect(GUIAncho4_1,GUIAlto4_1,GUIAncho4_2,GUIAlto4_2),"" + TotalVidas,EstiloPropio1);
		GUI.Box(new Rect(Screen.width - GUIAncho5_1,GUIAlto5_1,GUIAncho5_2,GUIAlto5_2)," ");
		GUI.Box(new Rect(Screen.width - GUIAncho5_1,GUIAlto5_1,GUIAncho5_2,GUIAlto5_2),"Tiempo: " + TiempoNivel,EstiloPropio2);
		
		// Pause and sound respond only in state 0, so they do nothing during the countdown, the
		// intro or the end panels.
		if(GUI.Button(new Rect(GUIAncho6_1,Screen.height - GUIAlto6_1,GUIAncho6_2,GUIAlto6_2), BotonPausa) && EstadoDelJuego == 0)
		{
			EstadoDelJuego = PreguntaSalir;
		}
		
		SonidosCamara SonidosActuales;
		if(GUI.Button(new Rect(GUIAncho7_1,Screen.height - GUIAlto7_1,GUIAncho7_2,GUIAlto7_2), IconoSonido) && EstadoDelJuego == 0)
		{
			// The sound state steps in a cycle of 1 to 2, then 2 to 0, in one click. The temporary
			// 2 stops the "== 0" block from switching the sound straight back on. So a click turns
			// 1 into 0 (sound off), and 0 into 1 (sound on).
			if(VariableSonido == 1)
			{
				//Garantizamos un cambio de boton y de sonido tanto en global como en sonidos ambientales
				SonidosActuales = CamaraPrincipal.GetComponent<SonidosCamara>();
				SonidosActuales.CambiarSonido = 1;
				SonidosActuales.SonidoActivo = 0;
				
				VariableSonido = 2;
			}
			if(VariableSonido == 0)
			{
				//Garantizamos un cambio de boton y de sonido tanto en global como en sonidos ambientales
				SonidosActuales = CamaraPrincipal.GetComponent<SonidosCamara>();
				SonidosActuales.CambiarSonido = 1;
				SonidosActuales.SonidoActivo = 1;
				
				VariableSonido = 1;
			}
			if(VariableSonido == 2)
			{
				VariableSonido = 0;
			}
		}
		
		GUI.EndGroup ();
		
		if(EstadoDelJuego == GameOver)
		{
			GUI.BeginGroup (new Rect(Screen.width/2 - GUIAncho9_1,Screen.height/2 - GUIAlto9_1,GUIAncho9_2,GUIAlto9_2));
			
			GUI.Label(new Rect(GUIAncho11_1,GUIAlto11_1,GUIAncho11_2,GUIAlto11_2),IconoGameOver,EstiloFinales);
			
			if(GUI.Button(new Rect(GUIAncho13_1,GUIAlto13_1,GUIAncho13_2,GUIAlto13_2),"Reintentar",EstiloBotones))
			{
				//Garantizamos un sonido de click al recargar fase en el nivel
				SonidosActuales = CamaraPrincipal.GetComponent<SonidosCamara>();
				SonidosActuales.CambiarSonido = 1;
				SonidosActuales.SonidoActivo = 1;
				
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(GUIAncho14_1,GUIAlto14_1,GUIAncho14_2,GUIAlto14_2),"Menu",EstiloBotones2))
			{
				//Garantizamos un sonido de click al recargar nivel
				SonidosActuales = CamaraPrincipal.GetComponent<SonidosCamara>();
				SonidosActuales.CambiarSonido = 1;
				SonidosActuales.SonidoActivo = 1;
				
				Application.LoadLevel(2);
			}
			
			GUI.EndGroup ();
		}
		if(EstadoDelJuego == GanarJuego)
		{
			GUI.BeginGroup (new Rect(Screen.width/2 - GUIAncho10_1,Screen.height/2 - GUIAlto10_1,GUIAncho10_2,GUIAlto10_2));
			
			GUI.Label(new Rect(GUIAncho15_1,GUIAlto15_1,GUIAncho15_2,GUIAlto15_2),IconoGanarJuego,EstiloFinales);
			
			if(GUI.Button(new Rect(GUIAncho17_1,GUIAlto17_1,GUIAncho17_2,GUIAlto17_2),"Continuar",EstiloBotones))
			{
				Application.LoadLevel(2);
			}
			
			SonidosCamara SonidosActuales2;
			
			if(GUI.Button(new Rect(GUIAncho18_1,GUIAlto18_1,GUIAncho18_2,GUIAlto18_2),"Menu",EstiloBotones2))
			{
				//Garantizamos un sonido de click al recargar nivel
				SonidosActuales2 = CamaraPrincipal.GetComponent<SonidosCamara>();
				SonidosActuales2.CambiarSonido = 1;
				SonidosActuales2.SonidoActivo = 1;
				
				Application.LoadLevel(1);
			}
			
			//Control de niveles superados y posibilidad de desbloqueo en disponibilidad de fases
			_GameSaveLoad ScriptGuardado;
			ScriptGuardado = Arbitro.GetComponent<_GameSaveLoad>();
			
			// When a level's last phase is cleared (NivelFinal 1), the next level is unlocked at
			// phase 1, but only if it is still locked (0). This keeps more advanced progress from
			// being overwritten.
			if(NivelFinal == 1 && NivelActual == 1 && ScriptGuardado.DatosNivel2 == 0f)
			{
				ScriptGuardado.DatosNivel2 = 1f;
				ScriptGuardado.GuardarPartida();
			}
			if(NivelFinal == 0)
			{
				// Otherwise the current level's saved phase rises to FaseSiguiente, but never
				// drops. The save runs again on every pass while the win panel is shown.
				if(ScriptGuardado.DatosNivel1 < FaseSiguiente && NivelActual == 1)
				{
					ScriptGuardado.DatosNivel1 = FaseSiguiente;
				}
				ScriptGuardado.GuardarPartida();
			}
			
			if(NivelFinal == 1 && NivelActual == 2 && ScriptGuardado.DatosNivel3 == 0f)
			{
				ScriptGuardado.DatosNivel3 = 1f;
				ScriptGuardado.GuardarPartida();
			}
			if(NivelFinal == 0)
			{
				if(ScriptGuardado.DatosNivel2 < FaseSiguiente && NivelActual == 2)
				{
					ScriptGuardado.DatosNivel2 = FaseSiguiente;
				}
				ScriptGuardado.GuardarPartida();
			}
			
			if(NivelFinal == 1 && NivelActual == 3 && ScriptGuardado.DatosNivel4 == 0f)
			{
				ScriptGuardado.DatosNivel4 = 1f;
				ScriptGuardado.GuardarPartida();
			}
			if(NivelFinal == 0)
			{
				if(ScriptGuardado.DatosNivel3 < FaseSiguiente && NivelActual == 3)
				{
					ScriptGuardado.DatosNivel3 = FaseSiguiente;
				}
				ScriptGuardado.GuardarPartida();
			}
			
			if(NivelFinal == 1 && NivelActual == 4 && ScriptGuardado.DatosNivel5 == 0f)
			{
				ScriptGuardado.DatosNivel5 = 1f;
				ScriptGuardado.GuardarPartida();
			}
			if(NivelFinal == 0)
			{
				if(ScriptGuardado.DatosNivel4 < FaseSiguiente && NivelActual == 4)
				{
					ScriptGuardado.DatosNivel4 = FaseSiguiente;
				}
				if(ScriptGuardado.DatosNivel5 < FaseSiguiente && NivelActual == 5)
				{
					ScriptGuardado.DatosNivel5 = FaseSiguiente;
				}
				ScriptGuardado.GuardarPartida();
			}
			
			// The first win effect follows the character while the panel is open.
			ClonEfectoGanar.transform.position = this.gameObject.transform.position;
			
			// About one extra effect spawns at a random offset of up to 15 units each time the
			// elapsed count passes the number already spawned. There are at most 10 extras.
			if(ControlGanar > ControladoGanar && ControladoGanar < 10f)
			{
				Clon2EfectoGanar = (GameObject)Instantiate(EfectoGanar, transform.position + 
						new Vector3(Random.Range(-15f,15f),Random.Range(-15f,15f),Random.Range(-15f,15f)), 
						transform.rotation);
				ControladoGanar ++;
			}
			if(Event.current.type == EventType.Repaint)
			{
				ControlGanar += 1f * Time.deltaTime;
			}
			
			GUI.EndGroup ();
		}
		
		if(EstadoDelJuego == PreguntaSalir)
		{
			// Pause freezes physics and the level clock by stopping time. "Continuar" returns to
			// play at normal speed.
			Time.timeScale = 0f;
			
			GUI.BeginGroup (new Rect(Screen.width/2 - GUIAncho10_1,Screen.height/2 - GUIAlto10_1,GUIAncho10_2,GUIAlto10_2));
			
			GUI.Label(new Rect(GUIAncho15_1,GUIAlto15_1,GUIAncho15_2,GUIAlto15_2),BotonPausa,EstiloFinales);
			
			if(GUI.Button(new Rect(GUIAncho17_1,GUIAlto17_1,GUIAncho17_2,GUIAlto17_2),"Continuar",EstiloBotones))
			{
				Time.timeScale = 1f;
				EstadoDelJuego = 0;
			}
			
			if(GUI.Button(new Rect(GUIAncho18_1,GUIAlto18_1,GUIAncho18_2,GUIAlto18_2),"Menu",EstiloBotones2))
			{
				//Garantizamos un sonido de click al recargar nivel
				SonidosActuales = CamaraPrincipal.GetComponent<SonidosCamara>();
				SonidosActuales.CambiarSonido = 1;
				SonidosActuales.SonidoActivo = 1;
				
				Application.LoadLevel(2);
			}
			
			GUI.EndGroup ();
		}
		
		if(EstadoDelJuego == EmpezandoPartida)
		{
			// Countdown timing: "Preparados" shows up to 3, "Listos" from 3.01 to 6, and "Ya" from
			// 6.01. At 7.01 play starts (state 0) and the timer resets for the next time. OnGUI runs
			// for several events a frame; the timer counts in the repaint alone.
			if(Event.current.type == EventType.Repaint)
			{
				TiempoRealInicio += 1f * Time.deltaTime;
			}
			GUI.BeginGroup(new Rect (Screen.width/2 - GUIAncho19_1,Screen.height/2 - GUIAlto19_1,GUIAncho19_2,GUIAlto19_2));
			
			if(TiempoRealInicio <= 3f)
			{
				GUI.Label(new Rect(GUIAncho12_1,GUIAlto12_1,GUIAncho12_2,GUIAlto12_2),"Preparados...");
			}
			if(TiempoRealInicio >= 3.01f && TiempoRealInicio <= 6f)
			{
				GUI.Label(new Rect(GUIAncho12_1,GUIAlto12_1,GUIAncho12_2,GUIAlto12_2),"  Listos...  ");
			}
			if(TiempoRealInicio >= 6.01f)
			{
				GUI.Label(new Rect(GUIAncho12_1,GUIAlto12_1,GUIAncho12_2,GUIAlto12_2),"    Ya!!!    ");
			}
			if(TiempoRealInicio >= 7.01f)
			{
				EstadoDelJuego = 0;
				TiempoRealInicio = 0f;
				Time.timeScale = 1f;
			}
			
			GUI.EndGroup();
		}
		

		
		if(EstadoDelJuego == AnimacionCamaraNivel)
		{
			GUI.BeginGroup(new Rect (Screen.width/2 - GUIAncho19_1,Screen.height/2 - GUIAlto19_1,GUIAncho19_2,GUIAlto19_2));
			
			GUI.Label(new Rect(GUIAncho12_1,GUIAlto12_1,GUIAncho12_2,GUIAlto12_2),"  Touch");
			
			GUI.EndGroup();
			
			GUI.Box(new Rect(Screen.width/2 - Screen.width/3.5f,Screen.height - Screen.height/6,Screen.width/2.2f,Screen.height/6.5f), ExplicacionNivel+" \n" + ExplicacionNivel2, EstiloExplicaciones);
		}
		
		if(ObjetoEspecial == VelocidadMenor)
		{
			// The speed is reapplied each time this block runs while the effect is active. The
			// duration is only set when it is already 0, so grabbing another power-up keeps the
			// remaining time. Speeds and times are 10 for 40 s, 14 for 25 s, and 22 for 15 s.
			GUI.Box (new Rect(Screen.width/2 - Screen.width/3.6f,Screen.height - Screen.height/5.4f,Screen.width/2.2f,Screen.height/6.5f),"Velocidad Aumentada   " + DuracionEfectoObjeto,EstiloVisualObjetos);
			VelocidadMovimiento = 10f;
			if(DuracionEfectoObjeto <= 0)
			{
				DuracionEfectoObjeto = 40f;
			}
		}
		
		if(ObjetoEspecial == VelocidadMedia)
		{
			GUI.Box (new Rect(Screen.width/2 - Screen.width/3.6f,Screen.height - Screen.height/5.4f,Screen.width/2.2f,Screen.height/6.5f),"Aerodinamico   " + DuracionEfectoObjeto,EstiloVisualObjetos);
			VelocidadMovimiento = 14f;
			if(DuracionEfectoObjeto <= 0)
			{
				DuracionEfectoObjeto = 25f;
			}
		}
		if(ObjetoEspecial == VelocidadMayor)
		{
			GUI.Box (new Rect(Screen.width/2 - Screen.width/3.6f,Screen.height - Screen.height/5.4f,Screen.width/2.2f,Screen.height/6.5f),"Modo Relampago   " + DuracionEfectoObjeto,EstiloVisualObjetos);
			VelocidadMovimiento = 22f;
			if(DuracionEfectoObjeto <= 0)
			{
				DuracionEfectoObjeto = 15f;
			}
		}
		if(ObjetoEspecial == VidaMenor)
		{
			GUI.Box (new Rect(Screen.width/2 - Screen.width/3.6f,Screen.height - Screen.height/5.4f,Screen.width/2.2f,Screen.height/6.5f),"Vida Aumentada en 1   ",EstiloVisualObjetos);
			if(DuracionEfectoObjeto <= 0)
			{
				DuracionEfectoObjeto = 5f;
			}
		}
		if(ObjetoEspecial == VidaMedia)
		{
			GUI.Box (new Rect(Screen.width/2 - Screen.width/3.6f,Screen.height - Screen.height/5.4f,Screen.width/2.2f,Screen.height/6.5f),"Vida Aumentada en 2!! ",EstiloVisualObjetos);
			if(DuracionEfectoObjeto <= 0)
			{
				DuracionEfectoObjeto = 5f;
			}
		}
		if(ObjetoEspecial == VidaMayor)
		{
			GUI.Box (new Rect(Screen.width/2 - Screen.width/3.6f,Screen.height - Screen.height/5.4f,Screen.width/2.2f,Screen.height/6.5f),"Vida Aumentada en 5!! ",EstiloVisualObjetos);
			if(DuracionEfectoObjeto <= 0)
			{
				DuracionEfectoObjeto = 5f;
			}
		}
		if(ObjetoEspecial == PaqueteTiempo)
		{
			GUI.Box (new Rect(Screen.width/2 - Screen.width/3.6f,Screen.height - Screen.height/5.4f,Screen.width/2.2f,Screen.height/6.5f),"Tiempo Aumentado en 10s ",EstiloVisualObjetos);
			if(DuracionEfectoObjeto <= 0)
			{
				DuracionEfectoObjeto = 5f;
			}
		}
		if(ObjetoEspecial == NudoInfinito)
		{
			GUI.Box (new Rect(Screen.width/2 - Screen.width/3.6f,Screen.height - Screen.height/5.4f,Screen.width/2.2f,Screen.height/6.5f),"Tiempo Y Vidas Restaurados",EstiloVisualObjetos);
			if(DuracionEfectoObjeto <= 0)
			{
				DuracionEfectoObjeto = 5f;
			}
		}
		// The timer counts down here, in the repaint alone. When it reaches zero, the effect and
		// message are cleared, and the flag for Update restores the speed.
		if(DuracionEfectoObjeto > 0f && Event.current.type == EventType.Repaint)
		{
			DuracionEfectoObjeto -= 1f * Time.deltaTime;
		}
		
		if(DuracionEfectoObjeto <= 0f)
		{
			DuracionEfectoObjeto = 0f;
			ObjetoEspecial = 0;
			ValoresRetorno = 1;
		}
}
	
	/// <summary>
	/// Only acts during play (state 0). This keeps it from overriding the win panel, the pause or
	/// the countdown.
	/// </summary>
	public void SetGameOver()
	{
		if(EstadoDelJuego == 0)
		{
			Time.timeScale = 0f;
			EstadoDelJuego = GameOver;
		}
	}
	
	//Control del Agua, Fuego y Espadas
	void OnTriggerEnter(Collider infoActivacion)
	{
		//El agua
		if(infoActivacion.gameObject.name == "FuenteAgua")
		{
			// Starts the upward push handled in Update.
			FuenteAguaActivada = 1;
		}
		//Los fuegos
		if(infoActivacion.gameObject.name == "Flame")
		{
			// The flame is not destroyed, so each new entry into it costs another life.
			TotalVidas --;
		}
		//Las espadas
		if(infoActivacion.gameObject.name == "EspadaEncantada")
		{
			TotalVidas --;
			Destroy(infoActivacion.gameObject);
		}
	}
}
