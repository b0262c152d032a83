using UnityEngine;

/// <summary>
/// Container for the persisted player fields: five per-level floats and the chosen size in _iUser.
/// </summary>
public class UserData
{
    // PLAYER DATA
    // PERSISTENT PLAYER INFORMATION
    public struct DemoData {
        public float Nivel1;
        public float Nivel2;
        public float Nivel3;
        public float Nivel4;
        public float Nivel5;
        public float TamanoEscogido;
    };
	
    public DemoData _iUser;
}
