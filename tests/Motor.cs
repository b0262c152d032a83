// Ayudas de las pruebas: hacen la parte del motor, como ejemplo/, sobre el bucle del sustituto de Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// El estado del motor es estático: las pruebas no corren a la vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Anota cada clon que despierta en la escena.</summary>
public class Sonda : MonoBehaviour
{
	public static readonly List<GameObject> Clones = new List<GameObject>();

	void Awake() => Clones.Add(gameObject);
}

public abstract class Prueba
{
	protected Prueba()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "pruebas-partida");
		if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
		for (int i = 0; i < 6; i++) PlayerLoop.RegisterScene(i, () => { });
		Time.timeScale = 1f;
		Screen.SetResolution(800, 480, false);
		Input.touches = new Touch[0];
		Input.mouseButtons[0] = false;
		Input.keys.Clear();
		Application.quitRequested = false;
		Application.openedURLs.Clear();
		Sonda.Clones.Clear();
		PlayerLoop.Load(0);
		PlayerLoop.Frame(0f);
	}

	/// <summary>Registra la escena con ese índice y la carga.</summary>
	protected static void Escena(Action construir, int indice = 0)
	{
		PlayerLoop.RegisterScene(indice, construir);
		PlayerLoop.Load(indice);
	}

	protected static void Fotogramas(int cuantos, float segundos = 1f / 30f)
	{
		for (int i = 0; i < cuantos; i++) PlayerLoop.Frame(segundos);
	}

	protected static bool Dibujado(string texto) => PlayerLoop.Drawn.Any(d => d.text == texto);

	protected static void Tocar(float x, float y)
	{
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };
		Fotogramas(1);
		Input.touches = new Touch[0];
	}

	/// <summary>Un clic sobre lo último que se dibujó con ese texto o esa textura.</summary>
	protected static void Pulsar(string texto)
	{
		Input.mouseButtons[0] = false;
		Fotogramas(1);
		Sostener(texto, 1);
	}

	/// <summary>El botón 0 del ratón, pulsado esos fotogramas sobre lo que se dibujó con ese texto.</summary>
	protected static void Sostener(string texto, int fotogramas)
	{
		var r = PlayerLoop.Drawn.Last(d => d.text == texto).rect;
		Input.mousePosition = new Vector3(r.x + r.width / 2f, Screen.height - r.y - r.height / 2f, 0f);
		Input.mouseButtons[0] = true;
		Fotogramas(fotogramas);
		Input.mouseButtons[0] = false;
	}

	protected static GameObject Camara()
	{
		var camara = new GameObject("CamaraPrincipal");
		camara.AddComponent<Camera>();
		camara.transform.position = new Vector3(0f, 0f, -10f);
		return camara;
	}

	protected static GameObject Caja(string nombre, float x, float y = 0f, float tamano = 1f, bool disparador = false)
	{
		var caja = new GameObject(nombre);
		caja.AddComponent<Collider>().isTrigger = disparador;
		caja.transform.position = new Vector3(x, y, 0f);
		caja.transform.localScale = new Vector3(tamano, tamano, tamano);
		return caja;
	}

	protected static _GameSaveLoad Arbitro() => new GameObject("Arbitro").AddComponent<_GameSaveLoad>();

	protected static Texture2D Textura(string nombre) => new Texture2D { name = nombre };
}
