/*
 * Checks that level values set on a _GameSaveLoad, followed by a touch on the MenuOpciones box at
 * (100, 100), come back in the _GameSaveLoad of a newly built scene, with TamanoEscogido then
 * expected to be 1.
 */
using UnityEngine;
using Xunit;

public class PruebasGuardado : Prueba
{
	[Fact]
	public void LaPartidaGuardadaVuelveEnUnaEscenaNueva()
	{
		_GameSaveLoad datos = null;
		Escena(() =>
		{
			Camara();
			datos = Arbitro();
			var opcion = Caja("OpcionM", 100f, 100f, 50f).AddComponent<MenuOpciones>();
			opcion.LetraOpcion = "m";
			opcion.Arbitro = datos.gameObject;
		});
		Assert.Equal(new[] { 0f, 0f, 0f, 0f, 0f, 0f }, Valores(datos));
		datos.DatosNivel1 = 1f;
		datos.DatosNivel2 = 2f;
		datos.DatosNivel3 = 3f;
		datos.DatosNivel4 = 4f;
		datos.DatosNivel5 = 5f;
		Tocar(100f, 100f);
		Escena(() => datos = Arbitro());
		Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f, 1f }, Valores(datos));
	}

	static float[] Valores(_GameSaveLoad d) =>
		new[] { d.DatosNivel1, d.DatosNivel2, d.DatosNivel3, d.DatosNivel4, d.DatosNivel5, d.TamanoEscogido };
}
