using UnityEngine;

/// <summary>
/// A level button of the menu; LevelLocker clears locked for each level that is open.
/// </summary>
public class LoadScene : MonoBehaviour {
public bool locked = true;
}
