/*
 * Loads and saves six float fields (five per-level values and the chosen size) as XML in
 * Partida.xml under Application.persistentDataPath. Awake reads the file through UserData into the
 * public fields, and GuardarPartida copies the fields back into UserData and writes the file.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Guarda y carga la partida: las fases superadas de cada nivel y el tamaño escogido, en XML dentro
/// de Application.persistentDataPath.
/// </summary>
public class _GameSaveLoad : MonoBehaviour {
	
	public float DatosNivel1;
	public float DatosNivel2;
	public float DatosNivel3;
	public float DatosNivel4;
	public float DatosNivel5;
	public float TamanoEscogido;
	
	/// <summary>
	/// Replaced by the deserialized object when a save exists.
	/// </summary>
	private UserData DatosJugador = new UserData();
	
	// Sin fichero guardado todos los datos se quedan a 0.
	void Awake () {
		
		if (File.Exists(RutaPartida())) {
			
		XmlSerializer Serializador = new XmlSerializer(typeof(UserData));
		using (FileStream Fichero = File.OpenRead(RutaPartida())) {
			DatosJugador = (UserData)Serializador.Deserialize(Fichero);
		}
		
		DatosNivel1 = DatosJugador._iUser.Nivel1;
		DatosNivel2 = DatosJugador._iUser.Nivel2;
		DatosNivel3 = DatosJugador._iUser.Nivel3;
		DatosNivel4 = DatosJugador._iUser.Nivel4;
		DatosNivel5 = DatosJugador._iUser.Nivel5;
		TamanoEscogido = DatosJugador._iUser.TamanoEscogido;
		}
	}
	
	public void GuardarPartida () {
		
		DatosJugador._iUser.Nivel1 = DatosNivel1;
		DatosJugador._iUser.Nivel2 = DatosNivel2;
		DatosJugador._iUser.Nivel3 = DatosNivel3;
		DatosJugador._iUser.Nivel4 = DatosNivel4;
		DatosJugador._iUser.Nivel5 = DatosNivel5;
		DatosJugador._iUser.TamanoEscogido = TamanoEscogido;
		
		// Creates the folder if it is missing, so File.Create doesn't fail on the first save.
		Directory.CreateDirectory(Application.persistentDataPath);
		XmlSerializer Serializador = new XmlSerializer(typeof(UserData));
		// File.Create truncates any existing file, so each save replaces the previous one.
		using (FileStream Fichero = File.Create(RutaPartida())) {
			Serializador.Serialize(Fichero, DatosJugador);
		}
	}
	
	string RutaPartida () {
		return Path.Combine(Application.persistentDataPath, "Partida.xml");
	}
}
