/*
 * Plays whole phases of the game. Fase builds a scene registered as level 3 with camera music,
 * save data, the ball's ControlPersonaje and the arrow controls, and stores the audio, save object
 * and controller in fields for the asserts. Jugar takes a built phase through its intro, click and
 * countdown. Tomar places a named box at the ball's spot and steps a frame, which is how pickups
 * and traps are triggered by name. The scene builder assigns the fields, and the retry test
 * expects control to point at a new controller after a reload.
 */
using UnityEngine;
using Xunit;

public class PruebasPartida : Prueba
{
	ControlPersonaje control;
	_GameSaveLoad datos;
	AudioSource musica;

	/// <summary>La escena de una fase, registrada como nivel 3: la bola en el origen, sin gemas.</summary>
	void Fase(int gemas = 2, int nivelActual = 1, int nivelFinal = 0) => Escena(() =>
	{
		var camara = Camara();
		musica = camara.AddComponent<AudioSource>();
		camara.AddComponent<SonidosCamara>();
		datos = Arbitro();
		var protagonista = Caja("Protagonista", 0f);
		protagonista.AddComponent<Rigidbody>();
		protagonista.AddComponent<AudioSource>();
		control = protagonista.AddComponent<ControlPersonaje>();
		control.TotalGemas = gemas;
		control.TiempoNivel = 60f;
		control.NivelActual = nivelActual;
		// FaseSiguiente is the progress a win writes for NivelActual. The tests expect DatosNivel1
		// or DatosNivel5 to become 3.
		control.FaseSiguiente = 3f;
		control.NivelFinal = nivelFinal;
		control.EfectoGanar = PlayerLoop.Prefab("EfectoGanar");
		// The Sonda on EfectoGanar lets the win test count the effects spawned.
		control.EfectoGanar.AddComponent<Sonda>();
		control.Arbitro = datos.gameObject;
		control.CamaraPrincipal = camara;
		control.CamaraAnimacion = new GameObject("CamaraAnimacion");
		control.BotonPausa = Textura("Pausa");
		control.IconoSonido = Textura("Sonido");
		var flechas = new GameObject("Flechas").AddComponent<FlechasDireccion>();
		flechas.Protagonista = protagonista;
		flechas.FlechaArriba = Textura("FlechaArriba");
		flechas.FlechaDerecha = Textura("FlechaDerecha");
	}, 3);

	/// <summary>La presentación, un clic y la cuenta atrás: la fase queda en juego.</summary>
	static void Jugar()
	{
		// Two 0.5 steps pass the intro, then 15 steps cover the countdown, matching the timings
		// checked in the first test.
		Fotogramas(2, 0.5f);
		Pulsar("  Touch");
		Fotogramas(15, 0.5f);
	}

	static void Tomar(string nombre, bool disparador = false)
	{
		// The box sits at the ball's origin, so one frame is enough for contact. The fire and
		// sword traps are taken with disparador set.
		Caja(nombre, 0f, 0f, 1f, disparador);
		Fotogramas(1);
	}

	[Fact]
	public void UnaFaseEmpiezaConPresentacionClicYCuentaAtras()
	{
		Fase();
		// Pressing the time label after 15 frames starts nothing. Only the Touch button, pressed
		// 20 frames later, shows the countdown text.
		Fotogramas(15);
		Pulsar("Tiempo: 60");
		Assert.False(Dibujado("Preparados..."));
		Fotogramas(20);
		Pulsar("  Touch");
		Assert.True(Dibujado("Preparados..."));
		// After 13 half-second steps "Ya!!!" is drawn and the timer is still 60. Two more steps
		// start it running down.
		Fotogramas(13, 0.5f);
		Assert.True(Dibujado("    Ya!!!    "));
		Assert.Equal(60f, control.TiempoNivel);
		Fotogramas(2, 0.5f);
		Assert.True(control.TiempoNivel < 60f);
		// The right arrow adds speed on x only. The up arrow then adds speed on z.
		Sostener("FlechaDerecha", 5);
		Assert.True(control.rigidbody.velocity.x > 0f);
		Assert.Equal(0f, control.rigidbody.velocity.z);
		Sostener("FlechaArriba", 5);
		Assert.True(control.rigidbody.velocity.z > 0f);
	}

	[Fact]
	public void TomarTodasLasGemasGanaLaFaseYGuardaElProgreso()
	{
		Fase(4);
		Jugar();
		Caja("Joyas", 0f);
		Tomar("Diamante");
		// The counter reads 2/4 after Diamante and 4/4 after DiamanteEsp. Continuar is offered
		// only once all gems are taken.
		Assert.True(Dibujado("2/4"));
		Assert.False(Dibujado("Continuar"));
		Tomar("DiamanteEsp");
		Fotogramas(1);
		Assert.True(Dibujado("4/4"));
		// El primer efecto y uno más por segundo empezado: 2,5 s después, cuatro.
		Fotogramas(25, 0.1f);
		Assert.Equal(4, Sonda.Clones.Count);
		Pulsar("Continuar");
		Assert.Equal(2, Application.loadedLevel);
		// A fresh scene with a new save object still reads DatosNivel1 as 3, so the win's progress
		// outlives the won scene.
		Escena(() => datos = Arbitro());
		Assert.Equal(3f, datos.DatosNivel1);
	}

	[Fact]
	public void GanarNuncaBajaElProgresoYLaFaseFinalAbreElNivelSiguiente()
	{
		// With zero gems the phase is won as soon as play starts. DatosNivel2, already 5, is not
		// lowered to 3. With nivelFinal 1 the win also sets DatosNivel3 to 1, but a stored 4 stays
		// 4.
		Fase(0, 2);
		datos.DatosNivel2 = 5f;
		Jugar();
		Assert.Equal(5f, datos.DatosNivel2);
		Fase(0, 2, 1);
		Jugar();
		Assert.Equal(1f, datos.DatosNivel3);
		Fase(0, 2, 1);
		datos.DatosNivel3 = 4f;
		Jugar();
		Assert.Equal(4f, datos.DatosNivel3);
		Fase(0, 5);
		Jugar();
		Assert.Equal(3f, datos.DatosNivel5);
	}

	[Fact]
	public void LasTrampasQuitanVidasHastaElFinDeLaPartida()
	{
		Fase();
		Jugar();
		// Each trap costs one life here: 1 is left after two traps and 0 after the third.
		Tomar("TrampaBear");
		Tomar("Flame", true);
		Assert.Equal(1, control.TotalVidas);
		Tomar("EspadaEncantada", true);
		Fotogramas(1);
		Assert.Equal(0, control.TotalVidas);
		var perdida = control;
		Pulsar("Reintentar");
		Assert.Equal(3, Application.loadedLevel);
		Assert.NotSame(perdida, control);
		Jugar();
		// Letting the timer run out freezes the game with timeScale 0, and Menu then loads level
		// 2.
		control.TiempoNivel = 0.1f;
		Fotogramas(5);
		Assert.Equal(0f, Time.timeScale);
		Pulsar("Menu");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LasVidasPerdidasAntesDeJugarAcabanLaPartidaAlEmpezar()
	{
		// Traps taken before Jugar still count, down to -1 lives, and the retry screen appears
		// once play starts.
		Fase();
		Tomar("TrampaBear");
		Tomar("Flame", true);
		Tomar("EspadaEncantada", true);
		Tomar("Flame", true);
		Assert.Equal(-1, control.TotalVidas);
		Jugar();
		Assert.True(Dibujado("Reintentar"));
	}

	[Fact]
	public void LaPausaParaElTiempoYElBotonDeSonidoEnciendeYApagaLaMusica()
	{
		Fase();
		Jugar();
		// While paused, TiempoNivel stays fixed for ten frames. Continuar resumes the countdown.
		Pulsar("Pausa");
		float tiempo = control.TiempoNivel;
		Fotogramas(10);
		Assert.Equal(tiempo, control.TiempoNivel);
		Pulsar("Continuar");
		Fotogramas(1);
		Assert.True(control.TiempoNivel < tiempo);
		// Two Sonido presses leave the music playing and a third stops it.
		Pulsar("Sonido");
		Pulsar("Sonido");
		Fotogramas(1);
		Assert.True(musica.isPlaying);
		Pulsar("Sonido");
		Fotogramas(1);
		Assert.False(musica.isPlaying);
	}

	[Fact]
	public void LosLibrosDeVelocidadDuranSuTiempo()
	{
		Fase();
		Jugar();
		Tomar("LibroVelocidadMayor");
		Assert.Equal(22f, control.VelocidadMovimiento);
		// Speed 22 must last through 29 half-second steps (14.5) and be back to 6 after 31 (15.5).
		Fotogramas(29, 0.5f);
		Assert.Equal(22f, control.VelocidadMovimiento);
		Fotogramas(2, 0.5f);
		Assert.Equal(6f, control.VelocidadMovimiento);
	}

	[Fact]
	public void LosLibrosDeVidaElTiempoYElNudoSiguenSusReglas()
	{
		Fase();
		Jugar();
		// LibroVidaMenor gives 3 lives, a trap plus LibroVidaMedia gives 4 and LibroVidaMayor
		// gives 9. PaqueteTiempo adds between 9.9 and 10 seconds. NudoInfinito resets time to 60
		// and lives to 3.
		Tomar("LibroVidaMenor");
		Assert.Equal(3, control.TotalVidas);
		Tomar("TrampaBear");
		Tomar("LibroVidaMedia");
		Assert.Equal(4, control.TotalVidas);
		Tomar("LibroVidaMayor");
		Assert.Equal(9, control.TotalVidas);
		float tiempo = control.TiempoNivel;
		Tomar("PaqueteTiempo");
		Assert.InRange(control.TiempoNivel, tiempo + 9.9f, tiempo + 10f);
		Tomar("NudoInfinito");
		Assert.Equal(60f, control.TiempoNivel);
		Assert.Equal(3, control.TotalVidas);
	}

	[Fact]
	public void ElTamanoMedianoAgrandaLaGuiUnaSolaVez()
	{
		Fase();
		datos.TamanoEscogido = 1f;
		// Three frames must leave the counter label at Screen.height / 11.8 plus a single 50, not
		// 50 added on each frame.
		Fotogramas(3);
		Assert.Equal(Screen.height / 11.8f + 50f, PlayerLoop.Drawn.Find(d => d.text == "0/2").rect.height, 3);
	}

	[Fact]
	public void LasFuentesSiguenLaPantallaSalvoElTamanoPequeno()
	{
		Fase();
		(control.FuentePantallaPequena, control.FuentePantallaMediana, control.FuentePantallaGigante) = (new Font(), new Font(), new Font());
		// At the starting screen size the giant font is used, and at 300 by 200 the small one.
		// With TamanoEscogido 2, a screen of 800 by 480 picks the medium font.
		Fotogramas(1);
		Assert.Same(control.FuentePantallaGigante, control.EstiloBotones.font);
		Screen.SetResolution(300, 200, false);
		Fotogramas(1);
		Assert.Same(control.FuentePantallaPequena, control.EstiloBotones.font);
		datos.TamanoEscogido = 2f;
		Screen.SetResolution(800, 480, false);
		Fotogramas(1);
		Assert.Same(control.FuentePantallaMediana, control.EstiloBotones.font);
	}
}
