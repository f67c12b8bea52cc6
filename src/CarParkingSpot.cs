/*
 * Each frame, casts rays from four side sensors and one forward sensor to test whether a Trailer
 * and a TIR sit in this spot, then pushes the results into the scene's GasScript. Start must find
 * a GasScript before Update runs.
 */
using UnityEngine;

[System.Serializable]
public class CarParkingSpot : MonoBehaviour {

public bool parked;
private GasScript mainScript;
public void Start	()	{
mainScript = (GasScript)FindObjectOfType(typeof(GasScript));
}
public GameObject fwd;
public bool _fwd;
public float speed;
public GameObject[] sensors;
public bool[] _sensors;
public float reach = 1;
private RaycastHit hit;
private bool RayHit;
private int touchedSensor;
public void Update()
{
	touchedSensor = 0;
	// Assumes at least four entries in sensors and _sensors. If three rays hit, parkingVal ends at
	// 0.6.
	for (int i = 0; i < 4; i++)	{
		_sensors[i] = ControlCollision(sensors[i], sensors[i].transform.position, Vector3.forward, reach, "Trailer", Color.red);
		if(_sensors[i])
			touchedSensor++;
		mainScript.parkingVal = touchedSensor * 0.2f;
	}
	_fwd = ControlCollision(fwd, fwd.transform.position, Vector3.forward, reach * 2, "TIR", Color.blue);
	// hit holds the result of the last cast, the fwd ray. Speed changes only when that ray struck
	// something with a Rigidbody, and m/s is converted to km/h (×3.6).
	if(hit.transform && hit.transform.GetComponent<Rigidbody>())
		speed = hit.transform.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
	// Parked needs all five rays on target and speed under 1. Speed keeps its last value when the
	// fwd ray hits nothing with a Rigidbody.
	parked = (_fwd && _sensors[0] && _sensors[1] && _sensors[2] && _sensors[3] && (speed < 1));
	mainScript.parked = parked;
	mainScript.tirParked = _fwd;
	mainScript.trailerParked = (_sensors[0] && _sensors[1] && _sensors[2] && _sensors[3]);
}
public bool ControlCollision(GameObject sensor, Vector3 sensorPos, Vector3 yon, float Reach, string ttag, Color c)	{
 	// Casts along the sensor's local axis. Every call overwrites the shared hit field, even when
 	// the tag does not match.
 	Vector3 fwd = sensor.transform.TransformDirection(yon);
  	Debug.DrawRay(sensorPos, fwd * Reach, c);
 	if(Physics.Raycast(sensorPos, fwd, out hit, Reach) && hit.transform.tag == ttag)
	 	RayHit = true;
	else
		RayHit = false;
	
	return RayHit;
}
}
