using UnityEngine;

/// <summary>
/// Camera orbit; InputManager turns changeOrbit off while a touch is on a button.
/// </summary>
public class MouseOrbit : MonoBehaviour {
public bool changeOrbit;
}
