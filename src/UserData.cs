using UnityEngine;

/// <summary>
/// Container for the persisted player fields: five per-level floats in _iUser.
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
    };
	
    public DemoData _iUser;
}
