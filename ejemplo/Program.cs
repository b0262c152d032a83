// El arranque: hace la parte del motor. Registra las escenas que cargan los scripts del juego, cada una
// construida en código con los objetos y valores que sus scripts buscan (lo que guardaría el Inspector;
// texturas en blanco), y juega con toques guionizados desde el logo hasta ganar la fase 1 del nivel 1.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

const float Fotograma = 1f / 30f;
// The save folder is moved to the temp directory and deleted, so nothing an earlier run left there
// can change the values printed at the end.
Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ejemplo-partida");
if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);

// Arbitro() reassigns this on each call, so at the end it holds the _GameSaveLoad of the scene 2
// that was built last, after the win.
_GameSaveLoad datos = null;
GameObject plano = null;

// PlayerLoop.Load runs these builders and wakes their components only after the builder returns,
// so fields set after AddComponent are already in place for Awake.
PlayerLoop.RegisterScene(0, () => new GameObject("Logo").AddComponent<ScriptLogo>());
PlayerLoop.RegisterScene(1, () => new GameObject("Menu").AddComponent<PantallaPrincipal>().IconoCargando = Textura("IconoCargando"));
PlayerLoop.RegisterScene(2, () =>
{
	Camara();
	var arbitro = Arbitro();
	// The box spans 75 to 125 on x and y, so the touch sent at (100, 100) further down lies inside
	// it.
	var cuadro = Caja("CuadroNivel1", new Vector3(100f, 100f, 0f), new Vector3(50f, 50f, 1f)).AddComponent<CuadrosNiveles>();
	cuadro.NumeroBuildingNivel = 3;
	cuadro.IconoCargando = Textura("IconoCargando");
	plano = new GameObject("PlanoNivel1Fase2");
	plano.transform.position = new Vector3(200f, 100f, 0f);
	var bloqueo = plano.AddComponent<PlanosBloqueados>();
	bloqueo.Arbitro = arbitro;
	bloqueo.NumeroNivel = 1f;
	bloqueo.NumeroFase = 2f;
});
PlayerLoop.RegisterScene(3, () =>
{
	var camara = Camara();
	camara.AddComponent<AudioSource>();
	camara.AddComponent<SonidosCamara>();
	var protagonista = Caja("Protagonista", Vector3.zero, new Vector3(1f, 1f, 1f));
	protagonista.AddComponent<Rigidbody>();
	protagonista.AddComponent<AudioSource>();
	var control = protagonista.AddComponent<ControlPersonaje>();
	// Two, as many as the Joyas boxes built at the end of this scene.
	control.TotalGemas = 2;
	control.TiempoNivel = 60f;
	control.NivelActual = 1;
	control.FaseSiguiente = 2f;
	control.NivelFinal = 0;
	control.EfectoGanar = PlayerLoop.Prefab("EfectoGanar");
	control.Arbitro = Arbitro();
	control.CamaraPrincipal = camara;
	control.CamaraAnimacion = new GameObject("CamaraAnimacion");
	var flechas = new GameObject("Flechas").AddComponent<FlechasDireccion>();
	flechas.Protagonista = protagonista;
	flechas.FlechaArriba = Textura("FlechaArriba");
	flechas.FlechaAbajo = Textura("FlechaAbajo");
	flechas.FlechaDerecha = Textura("FlechaDerecha");
	flechas.FlechaIzquierda = Textura("FlechaIzquierda");
	// Boxes of size 1 overlap when their centres are less than 1 apart on each axis, so the body
	// touches this one only while its x is between 2 and 4.
	Caja("Joyas", new Vector3(3f, 0f, 0f), new Vector3(1f, 1f, 1f));
	Caja("Joyas", new Vector3(6f, 0f, 0f), new Vector3(1f, 1f, 1f));
});

int nivel = -1;
string dibujado = "";
PlayerLoop.Load(0);
Mostrar();
Esperar(() => Application.loadedLevel == 1);
// Load runs at the end of a frame, after the repaint, so Drawn still holds the previous scene's
// drawing until this frame repaints the menu.
Fotogramas(1);
Pulsar("Play");
Esperar(() => Application.loadedLevel == 2);
Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(100f, 100f) } };
Fotogramas(1);
Input.touches = new Touch[0];
Esperar(() => Application.loadedLevel == 3);
Esperar(() => Dibujado("  Touch"));
Pulsar("  Touch");
Esperar(() => Dibujado("    Ya!!!    "));
Esperar(() => !Dibujado("    Ya!!!    "));
Raton("FlechaDerecha");
Input.mouseButtons[0] = true;
Esperar(() => Dibujado("Continuar"));
// Releasing and running a frame lets the next press count as a new click: a mouse-down event comes
// only on a frame after one with the button up.
Input.mouseButtons[0] = false;
Fotogramas(1);
Pulsar("Continuar");
Esperar(() => Application.loadedLevel == 2);
Fotogramas(5);
Console.WriteLine("DatosNivel1 guardado: " + datos.DatosNivel1);
Console.WriteLine("Plano de la fase 2 apartado: " + (plano.transform.position.x == -10000f));

Texture2D Textura(string nombre) => new Texture2D { name = nombre };

GameObject Camara()
{
	var camara = new GameObject("CamaraPrincipal");
	camara.AddComponent<Camera>();
	camara.transform.position = new Vector3(0f, 0f, -10f);
	return camara;
}

GameObject Arbitro()
{
	var arbitro = new GameObject("Arbitro");
	datos = arbitro.AddComponent<_GameSaveLoad>();
	return arbitro;
}

GameObject Caja(string nombre, Vector3 posicion, Vector3 tamano)
{
	var caja = new GameObject(nombre);
	caja.AddComponent<Collider>();
	caja.transform.position = posicion;
	caja.transform.localScale = tamano;
	return caja;
}

bool Dibujado(string texto) => PlayerLoop.Drawn.Any(d => d.text == texto);

// Imprime cada carga de nivel y los textos del fotograma cada vez que cambian.
void Mostrar()
{
	var textos = string.Join(" | ", PlayerLoop.Drawn.Select(d => d.text).Where(t => t.Trim() != ""));
	// The assignment inside the test also records blank frames, without printing, so a text that
	// vanishes and comes back is printed again.
	if (textos != dibujado && (dibujado = textos) != "") Console.WriteLine("    " + textos);
	if (Application.loadedLevel != nivel) Console.WriteLine("Nivel cargado: " + (nivel = Application.loadedLevel));
}

void Fotogramas(int cuantos)
{
	for (int i = 0; i < cuantos; i++)
	{
		PlayerLoop.Frame(Fotograma);
		Mostrar();
	}
}

void Esperar(Func<bool> hasta)
{
	// At most 3000 frames, 100 seconds at 1/30 s each; the test runs before every frame, so a
	// condition that already holds costs no frame.
	for (int i = 0; i < 3000 && !hasta(); i++) Fotogramas(1);
	if (!hasta()) throw new TimeoutException("El juego no llegó adonde se esperaba.");
}

// La posición del ratón cuenta y hacia arriba desde abajo; la de la GUI, hacia abajo desde arriba.
void Raton(string texto)
{
	var r = PlayerLoop.Drawn.First(d => d.text == texto).rect;
	// Example: a rect at y 20 and 40 high on a 480-pixel screen gives mouse y 440, which GUI turns
	// back into 40, the rect's centre.
	Input.mousePosition = new Vector3(r.x + r.width / 2f, Screen.height - r.y - r.height / 2f, 0f);
}

void Pulsar(string texto)
{
	Raton(texto);
	Input.mouseButtons[0] = true;
	Fotogramas(1);
	Input.mouseButtons[0] = false;
}
