/*
 * Checks the level objects (fountains, launchers, fire, spawners, teleporters, spinning pickups
 * and pushed bodies) by building them in a scene, stepping frames and reading names, velocities,
 * rotations and light levels. ConSonda gives a prefab a Rigidbody and a Sonda so the tests can
 * find its instances in Sonda.Clones. The launcher and spawner tests read that list in creation
 * order and index into it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PruebasObjetos : Prueba
{
	static GameObject ConSonda(string nombre)
	{
		var prefab = PlayerLoop.Prefab(nombre);
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<Sonda>();
		return prefab;
	}

	[Fact]
	public void LasFuentesSeEnciendenYElAguaEmpujaLaBolaHastaTresUnidades()
	{
		GameObject fuente = null;
		Escena(() =>
		{
			fuente = new GameObject("Fuente");
			fuente.AddComponent<ParticleEmitter>();
			var azar = fuente.AddComponent<FuentesAzar>();
			azar.TiempoEmitiendo = 3f;
			azar.TiempoEspera = 2f;
		});
		// TiempoEmitiendo is 3 and TiempoEspera is 2. After one 1.0 step the fountain is named
		// FuenteAgua. After four steps it is FuenteApagada with emission off, and after seven it
		// is FuenteAgua again.
		Fotogramas(1, 1f);
		Assert.Equal("FuenteAgua", fuente.name);
		Fotogramas(3, 1f);
		Assert.Equal("FuenteApagada", fuente.name);
		Assert.False(fuente.GetComponent<ParticleEmitter>().emit);
		Fotogramas(3, 1f);
		Assert.Equal("FuenteAgua", fuente.name);

		ControlPersonaje control = null;
		// A second scene places the ball on a box named FuenteAgua. The push is judged from the
		// vertical speed after 15 frames, not from the position.
		Escena(() =>
		{
			control = Caja("Protagonista", 0f).AddComponent<ControlPersonaje>();
			control.gameObject.AddComponent<Rigidbody>();
			control.gameObject.AddComponent<AudioSource>();
			control.Arbitro = Arbitro().gameObject;
			control.TiempoNivel = 60f;
			Caja("FuenteAgua", 0f, 0f, 1f, true);
		});
		Fotogramas(15);
		float subida = control.rigidbody.velocity.y;
		// Con la fuerza de 52 hacia arriba, v² = 2·52·d: d es lo que empujó.
		Assert.InRange(subida * subida / 104f, 2.8f, 3.5f);
		// The asserts expect the vertical speed to be unchanged five frames later, once the ball
		// is no longer being pushed.
		Fotogramas(5);
		Assert.Equal(subida, control.rigidbody.velocity.y);
	}

	[Fact]
	public void LosLanzadoresDisparanPorSuEjeYSusDisparosSeVan()
	{
		Escena(() =>
		{
			var uno = new GameObject("Uno").AddComponent<Disparo1de1>();
			(uno.Disparo, uno.MovimientoEn, uno.TiempoLanzamiento, uno.TiempoVidaDisparo) = (ConSonda("Bala"), "x", 1f, 2);
			uno.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			var espada = new GameObject("Espada").AddComponent<DisparoEspada>();
			(espada.Disparo, espada.MovimientoEn, espada.TiempoLanzamiento, espada.TiempoVidaDisparo) = (ConSonda("Hoja"), "Y", 1f, 2);
			espada.NombreObjeto = "EspadaEncantada";
			var jefe = new GameObject("Jefe").AddComponent<JefeFinal1>();
			(jefe.Disparo, jefe.MovimientoEn, jefe.TiempoLanzamiento, jefe.TiempoVidaDisparo) = (ConSonda("Fuego"), "z", 1f, 2);
			var nada = new GameObject("Nada").AddComponent<JefeFinal1>();
			(nada.Disparo, nada.MovimientoEn, nada.TiempoLanzamiento) = (ConSonda("Nada"), "w", 1f);
		});
		// Two 0.5 steps reach 1.0 with nothing fired. The third step fires, and exactly three
		// clones appear, so the launcher with axis w fires nothing.
		Fotogramas(2, 0.5f);
		Assert.Empty(Sonda.Clones);
		Fotogramas(1, 0.5f);
		// The sword's shot is renamed to its NombreObjeto, while the other shots keep the
		// "(Clone)" suffix that Unity adds to instantiated objects.
		Assert.Equal(new[] { "Bala(Clone)", "EspadaEncantada", "Fuego(Clone)" }, Sonda.Clones.Select(c => c.name));
		var velocidades = Sonda.Clones.Select(c => c.rigidbody.velocity).ToList();
		// Uno is turned 90 degrees about y, which maps its local x axis onto world z. Its shot is
		// expected at -30 on z and 0 on x, compared to three decimals. The other two shots move at
		// -30 along y and z.
		Assert.Equal(-30f, velocidades[0].z, 3);
		Assert.Equal(0f, velocidades[0].x, 3);
		Assert.Equal(-30f, velocidades[1].y);
		Assert.Equal(-30f, velocidades[2].z);
		// Shot life is 2: after three more 0.5 steps every clone still exists, and after the
		// fourth the first three are destroyed. Unity's bool conversion of a destroyed object is
		// false, which is what the lambdas test.
		Fotogramas(3, 0.5f);
		Assert.True(Sonda.Clones.All(c => c));
		Fotogramas(1, 0.5f);
		Assert.True(Sonda.Clones.Take(3).All(c => !c));
	}

	[Fact]
	public void ElFuegoSeEnciendeYSeApagaConSuLuz()
	{
		GameObject fuego = null, luz = null;
		Escena(() =>
		{
			luz = new GameObject("Luz");
			luz.AddComponent<Light>();
			fuego = new GameObject("Fuego");
			fuego.AddComponent<ParticleEmitter>();
			var control = fuego.AddComponent<Fuego>();
			(control.TiempoEmitiendo, control.TiempoEspera, control.LuzFuego) = (2f, 3f, luz);
		});
		// Emitting lasts 2 and waiting lasts 3. After one 1.0 step the fire is Flame with light
		// intensity 1. After three steps it is FlameOff, with emission and light off. After seven
		// steps it is Flame and emitting again.
		Fotogramas(1, 1f);
		Assert.Equal("Flame", fuego.name);
		Assert.Equal(1f, luz.light.intensity);
		Fotogramas(2, 1f);
		Assert.Equal("FlameOff", fuego.name);
		Assert.False(fuego.GetComponent<ParticleEmitter>().emit);
		Assert.Equal(0f, luz.light.intensity);
		Fotogramas(4, 1f);
		Assert.Equal("Flame", fuego.name);
		Assert.True(fuego.GetComponent<ParticleEmitter>().emit);
	}

	[Fact]
	public void LosGeneradoresCreanTrampasYObjetos()
	{
		GameObject protagonista = null;
		Escena(() =>
		{
			// Traps spawn every 2 and are renamed TrampaBear with a life of 1. Two 1.0 steps give
			// one trap, and one more step destroys it.
			var trampas = new GameObject("Trampas").AddComponent<SpamearTrampas>();
			(trampas.ObjetoSpamear, trampas.TiempoSpameo, trampas.NombreTrampa, trampas.TiempoVidaTrampa) = (ConSonda("Oso"), 2f, "TrampaBear", 1);
			var objetos = Caja("Generador", 10f, 0f, 1f, true).AddComponent<SpamearObjetos>();
			(objetos.ObjetoSpamear, objetos.TiempoSpameo, objetos.NombreObjeto) = (ConSonda("Caja"), 1f, "PaqueteTiempo");
			protagonista = Caja("Protagonista", 0f);
			protagonista.AddComponent<Rigidbody>();
		});
		Fotogramas(2, 1f);
		Assert.Equal(new[] { "TrampaBear" }, Sonda.Clones.Select(c => c.name));
		Fotogramas(1, 1f);
		Assert.False(Sonda.Clones[0]);
		Assert.DoesNotContain(Sonda.Clones, c => c.name == "PaqueteTiempo");
		// With the ball at x 0, no PaqueteTiempo appears from the generator at x 10. Once the ball
		// is moved onto it, four steps must produce exactly one.
		protagonista.transform.position = new Vector3(10f, 0f, 0f);
		Fotogramas(4, 1f);
		Assert.Single(Sonda.Clones, c => c.name == "PaqueteTiempo");
	}

	[Fact]
	public void LosTeletransportesNoDevuelvenEnSeguida()
	{
		GameObject protagonista = null;
		Escena(() =>
		{
			var a = Caja("TeleA", 0f, 0f, 1f, true).AddComponent<Teletransportes>();
			var b = Caja("TeleB", 20f, 0f, 1f, true).AddComponent<Teletransportes>();
			protagonista = Caja("Protagonista", 0f);
			protagonista.AddComponent<Rigidbody>();
			(a.DestinoTele, a.Protagonista, b.DestinoTele, b.Protagonista) = (b.gameObject, protagonista, a.gameObject, protagonista);
		});
		// Within four frames the ball at 0 lands on B's x of 20 and is not sent back, even though
		// it now stands on B.
		Fotogramas(4);
		Assert.Equal(20f, protagonista.transform.position.x);
		// Leaving B for a frame and stepping back onto it sends the ball to A at 0, so leaving
		// re-arms the teleporter.
		protagonista.transform.position = new Vector3(40f, 0f, 0f);
		Fotogramas(1);
		protagonista.transform.position = new Vector3(20f, 0f, 0f);
		Fotogramas(1);
		Assert.Equal(0f, protagonista.transform.position.x);
	}

	[Fact]
	public void LosObjetosGiranYLosEmpujesSeAplican()
	{
		var giratorios = new MonoBehaviour[5];
		Rigidbody faro = null, girar = null, menu = null;
		Escena(() =>
		{
			giratorios[0] = new GameObject("Joya").AddComponent<JoyasRojas>();
			giratorios[1] = new GameObject("Libro").AddComponent<LibroVelocidad>();
			giratorios[2] = new GameObject("Nudo").AddComponent<NudoInfinito>();
			giratorios[3] = new GameObject("Paquete").AddComponent<Paquetes>();
			giratorios[4] = new GameObject("Poder").AddComponent<PoderAstral>();
			faro = new GameObject("Faro").AddComponent<Rigidbody>();
			var luz = faro.gameObject.AddComponent<Faro>();
			(luz.VelocidadRotacion, luz.Intervalo) = (5f, 1f);
			girar = new GameObject("Girar").AddComponent<Rigidbody>();
			girar.gameObject.AddComponent<GirarD>();
			menu = new GameObject("Menu").AddComponent<Rigidbody>();
			menu.gameObject.AddComponent<ControlMenuPrinc>();
		});
		Input.keys.Add(KeyCode.RightArrow);
		Fotogramas(1, 0.5f);
		// The expected x of each rotated forward vector is sin(π/180), so every pickup must have
		// turned exactly one degree about y in a 0.5 step, compared to four decimals.
		Assert.All(giratorios, g => Assert.Equal((float)System.Math.Sin(System.Math.PI / 180.0), (g.transform.rotation * new Vector3(0f, 0f, 1f)).x, 4));
		// With the right arrow held, Faro has no x spin, GirarD spins toward positive z and
		// ControlMenuPrinc moves toward negative z.
		Assert.Equal(0f, faro.angularVelocity.x);
		Assert.True(girar.angularVelocity.z > 0f);
		Assert.True(menu.velocity.z < 0f);
		Input.keys.Clear();
		Input.keys.Add(KeyCode.LeftArrow);
		Fotogramas(1, 0.5f);
		// With the left arrow instead, Faro spins on x and the menu body's z speed is back to 0.
		Assert.True(faro.angularVelocity.x > 0f);
		Assert.Equal(0f, menu.velocity.z);
	}
}
