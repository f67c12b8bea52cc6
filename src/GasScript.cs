using UnityEngine;

/// <summary>
/// Holds the driving state that the parking spot and the high speed zone report.
/// </summary>
public class GasScript : MonoBehaviour {
public bool highSpeedTrigger;
public float parkingVal;
public bool parked;
public bool tirParked;
public bool trailerParked;
}
