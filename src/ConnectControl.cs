/*
 * Keeps this vehicle's joint attached to a spawned copy of prefab while nothing tows it, and
 * destroys that copy once a towing vehicle is set.
 */
using UnityEngine;

[System.Serializable]
public class ConnectControl : MonoBehaviour {
public GameObject prefab;
private GameObject activePrefab;
public void Awake	()	{
	Check();
}
public void Update	()	{
	Check();
}
public void Check	()	{
	if(!GetComponent<Joint>().connectedBody && !GetComponent<VehicleParent>().inputInherit)	{
		// Uses localPosition x and z, with z shifted by 3 and height fixed at 0.25.
		activePrefab = (GameObject)Instantiate(prefab, new Vector3(transform.localPosition.x, 0.25f, transform.localPosition.z + 3), Quaternion.identity);
		GetComponent<Joint>().connectedBody = activePrefab.GetComponent<Rigidbody>();
	}
	if(GetComponent<VehicleParent>().inputInherit)	{
		Destroy(activePrefab);
	}
}
}
