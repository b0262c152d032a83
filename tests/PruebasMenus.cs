/*
 * Drives the menu scripts by building a scene with Escena, stepping frames with Fotogramas and
 * simulating clicks or touches. The tests then check which level Application records as loaded,
 * what text or textures were drawn, and where objects ended up. Each scene is built by a setup
 * delegate, so test state lives in locals that the delegate fills. Cuadro is the shared scene
 * builder for the level-tile test.
 */
using UnityEngine;
using Xunit;

public class PruebasMenus : Prueba
{
	[Fact]
	public void ElLogoCargaElMenuCuandoPasaSuTiempo()
	{
		// TiempoEstancia is 2, so three steps of 0.5 (1.5 in all) must leave level 0 and the
		// fourth step, reaching 2, must load level 1.
		Escena(() => new GameObject("Logo").AddComponent<ScriptLogo>().TiempoEstancia = 2f);
		Fotogramas(3, 0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Fotogramas(1, 0.5f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ElMenuPrincipalJuegaOSale()
	{
		Escena(() => new GameObject("Menu").AddComponent<PantallaPrincipal>().IconoCargando = Textura("Cargando"));
		Fotogramas(1);
		// Exit only requests quitting: the loaded level must stay 0, so Exit must not also load a
		// scene.
		Pulsar("Exit");
		Assert.True(Application.quitRequested);
		Assert.Equal(0, Application.loadedLevel);
		// Play draws the loading icon and loads level 2 within the same press, with no frame
		// stepped in between.
		Pulsar("Play");
		Assert.True(Dibujado("Cargando"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LaPantallaDeCargaCargaSuEscenaALosDosSegundos()
	{
		// The loaded level is expected to be 4, the NumeroEscena set on the prefab's Cargando,
		// once four 0.5 steps have passed but not after three.
		var cargando = PlayerLoop.Prefab("Cargando");
		cargando.AddComponent<Cargando>().NumeroEscena = 4;
		Escena(() => new GameObject("Instanciar").AddComponent<InstanciarCargando>().ObjetoCargando = cargando);
		Fotogramas(3, 0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Fotogramas(1, 0.5f);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void UnCuadroTocadoCargaSuNivelTrasDiezFotogramas()
	{
		// The first touch misses the tile built at 100, 100, so even 20 frames load nothing. The
		// scene is rebuilt before the hit, so the miss leaves no state behind.
		Escena(Cuadro);
		Tocar(300f, 300f);
		Fotogramas(20);
		Assert.Equal(0, Application.loadedLevel);
		Escena(Cuadro);
		Tocar(100f, 100f);
		// Nine frames after the hit the level is still 0. The tenth loads level 3, the
		// NumeroBuildingNivel set in Cuadro, and draws the loading icon.
		Fotogramas(9);
		Assert.Equal(0, Application.loadedLevel);
		Fotogramas(1);
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(Dibujado("Cargando"));
	}

	/// <summary>
	/// Builds a camera and one CuadrosNiveles tile at 100, 100 that should load level 3 and show
	/// the Cargando texture.
	/// </summary>
	static void Cuadro()
	{
		Camara();
		var cuadro = Caja("Cuadro", 100f, 100f, 50f).AddComponent<CuadrosNiveles>();
		cuadro.NumeroBuildingNivel = 3;
		cuadro.IconoCargando = Textura("Cargando");
	}

	[Fact]
	public void ElSelectorHexagonalVaHaciaElBotonTocado()
	{
		GameObject hexagono = null, selector = null;
		Escena(() =>
		{
			Camara();
			hexagono = new GameObject("Hexagono");
			hexagono.AddComponent<ControlHexagono>();
			selector = new GameObject("Selector");
			var boton = Caja("Boton2", 100f, 100f, 50f).AddComponent<BotonesExagono>();
			boton.NumeroBoton = 2;
			boton.Hexagono = hexagono;
			boton.Selector = selector;
		});
		// The touch alone, with no frame stepped and no mouse button held, must leave the selector
		// at x 0.
		Tocar(100f, 100f);
		Assert.Equal(0f, selector.transform.position.x);
		Fotogramas(10);
		Assert.Equal(11f, hexagono.transform.position.x);
		// With mouse button 0 held, the same touch moves the selector straight to the button's x
		// of 100.
		Input.mouseButtons[0] = true;
		Tocar(100f, 100f);
		Assert.Equal(100f, selector.transform.position.x);
		Fotogramas(60);
		// These exact x values depend on the hexagon's movement per frame. SeleccionarPosicion(6)
		// then sets another target, so both numbers change if the movement rule or the frame step
		// does.
		Assert.Equal(45.9953f, hexagono.transform.position.x);
		hexagono.GetComponent<ControlHexagono>().SeleccionarPosicion(6);
		Fotogramas(60);
		Assert.Equal(7.8999f, hexagono.transform.position.x);
	}

	[Fact]
	public void LosBloqueosSeApartanConElProgresoGuardado()
	{
		_GameSaveLoad datos = null;
		GameObject plano = null, plano5 = null, boton = null;
		Escena(() =>
		{
			// Each block pairs a level with a phase: Plano compares level 3 against phase 4, and
			// Plano5 compares level 5 against phase 3. The button reads level 3 only.
			datos = Arbitro();
			plano = new GameObject("Plano");
			var bloqueo = plano.AddComponent<PlanosBloqueados>();
			bloqueo.Arbitro = datos.gameObject;
			bloqueo.NumeroNivel = 3f;
			bloqueo.NumeroFase = 4f;
			plano5 = new GameObject("Plano5");
			bloqueo = plano5.AddComponent<PlanosBloqueados>();
			bloqueo.Arbitro = datos.gameObject;
			bloqueo.NumeroNivel = 5f;
			bloqueo.NumeroFase = 3f;
			boton = new GameObject("Boton");
			var guardado = boton.AddComponent<BotonesPrincGuardados>();
			guardado.Arbitro = datos.gameObject;
			guardado.NumeroNivel = 3f;
		});
		// With DatosNivel3 at 3, below Plano's phase 4, Plano stays at x 0 while the button is
		// already moved to -10000.
		datos.DatosNivel3 = 3f;
		Fotogramas(1);
		Assert.Equal(0f, plano.transform.position.x);
		Assert.Equal(-10000f, boton.transform.position.x);
		// Raising DatosNivel3 to 4 reaches Plano's phase and moves it. DatosNivel5 at 2 is below
		// Plano5's phase 3, so Plano5 stays put until the next change sets it to 3.
		datos.DatosNivel3 = 4f;
		datos.DatosNivel5 = 2f;
		Fotogramas(1);
		Assert.Equal(-10000f, plano.transform.position.x);
		Assert.Equal(0f, plano5.transform.position.x);
		datos.DatosNivel5 = 3f;
		Fotogramas(1);
		Assert.Equal(-10000f, plano5.transform.position.x);
	}

	[Fact]
	public void LasOpcionesGuardanElTamanoYMuevenElSelector()
	{
		_GameSaveLoad datos = null;
		GameObject selector = null;
		var opciones = new GameObject[3];
		Escena(() =>
		{
			Camara();
			datos = Arbitro();
			// Four options are built at x 100, 200, 300 and 400, but only the first three fill the
			// selector's slots.
			var letras = new[] { "g", "m", "p", "x" };
			for (int i = 0; i < letras.Length; i++)
			{
				var opcion = Caja("Opcion" + letras[i], 100f * (i + 1), 100f, 50f).AddComponent<MenuOpciones>();
				opcion.LetraOpcion = letras[i];
				opcion.Arbitro = datos.gameObject;
				if (i < 3) opciones[i] = opcion.gameObject;
			}
			var marcador = new GameObject("Selector").AddComponent<SelectorMOpciones>();
			marcador.Arbitro = datos.gameObject;
			(marcador.Opcion1, marcador.Opcion2, marcador.Opcion3) = (opciones[0], opciones[1], opciones[2]);
			selector = marcador.gameObject;
		});
		// Touching the option at 100·(n+1) must store n as TamanoEscogido and move the selector
		// onto that option's x.
		foreach (var tamano in new[] { 2, 1, 0 })
		{
			Tocar(100f * (tamano + 1), 100f);
			Fotogramas(1);
			Assert.Equal(tamano, datos.TamanoEscogido);
			Assert.Equal(opciones[tamano].transform.position.x, selector.transform.position.x);
		}
		// The fourth option, at 400, stores 0 and puts the selector at 100, the first option's
		// place.
		Tocar(400f, 100f);
		Fotogramas(1);
		Assert.Equal(0f, datos.TamanoEscogido);
		Assert.Equal(100f, selector.transform.position.x);
	}

	[Fact]
	public void LosPanelesDePublicidadAbrenSuPropiaDireccion()
	{
		Escena(() =>
		{
			Camara();
			Caja("PanelA", 100f, 100f, 50f).AddComponent<PanelesPublicidad>().Direccion = "https://example.org/a";
			Caja("PanelB", 300f, 100f, 50f).AddComponent<PanelesPublicidad>().Direccion = "https://example.org/b";
		});
		// A touch on the second panel opens only its own address. A held button over the first
		// panel, read on the next frame, appends the first panel's address.
		Tocar(300f, 100f);
		Assert.Equal(new[] { "https://example.org/b" }, Application.openedURLs);
		Input.mousePosition = new Vector3(100f, 100f, 0f);
		Input.mouseButtons[0] = true;
		Fotogramas(1);
		Assert.Equal(new[] { "https://example.org/b", "https://example.org/a" }, Application.openedURLs);
	}

	[Fact]
	public void LasCamarasSeAjustanYSuenanAPeticion()
	{
		Camera camara = null;
		SonidosCamara sonidos = null;
		Escena(() =>
		{
			camara = Camara().GetComponent<Camera>();
			camara.gameObject.AddComponent<CamaraAutoAjustable>();
			camara.gameObject.AddComponent<AudioSource>();
			sonidos = camara.gameObject.AddComponent<SonidosCamara>();
		});
		// After one frame the camera is orthographic and silent. CambiarSonido at 1 starts
		// playback and is reset to 0 during that frame.
		Fotogramas(1);
		Assert.True(camara.orthographic);
		Assert.False(camara.GetComponent<AudioSource>().isPlaying);
		sonidos.CambiarSonido = 1;
		Fotogramas(1);
		Assert.True(camara.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, sonidos.CambiarSonido);
		// With SonidoActivo at 1, the same request stops the audio instead of starting it.
		sonidos.CambiarSonido = 1;
		sonidos.SonidoActivo = 1;
		Fotogramas(1);
		Assert.False(camara.GetComponent<AudioSource>().isPlaying);
	}
}
