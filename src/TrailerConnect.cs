/*
 * Hitches and unhitches trailers for this vehicle. Start collects the Trailer-tagged objects once,
 * then calls Connect, which alternates between attaching the nearest one and releasing the current
 * one. Attaching sets the car's newTow, links the trailer's joint to the car's Rigidbody and gives
 * the trailer the car as inputInherit.
 */
using UnityEngine;

[System.Serializable]
public class TrailerConnect : MonoBehaviour {

private GameObject[] trailers;
private float distance = 1000;
private float minDistance = 10;
public GameObject mostClosest;
private bool connect;
private float newDistance;
private VehicleParent car;
private GameObject trailer;
public void Start	()	{
	trailers = GameObject.FindGameObjectsWithTag("Trailer");
	car = GetComponent<VehicleParent>();
	connect = Connect();
}
/// <summary>
/// Toggles the hitch: it either attaches the nearest "Trailer" within 10 units or releases the
/// current one. It returns the hitch state.
/// </summary>
public bool Connect	()	{
	trailer = car.newTow;
	if(!connect)	{
		distance = 1000;
		// Only trailers found in Start are searched. A trailer 6 units away beats one at 9 and,
		// being under 10, gets attached.
		for (int i = 0; i < trailers.Length; i++)	{
			newDistance = Vector3.Distance(transform.position, trailers[i].transform.position);
			if(newDistance < distance)	{
				distance = newDistance;
				mostClosest = trailers[i];
			}
		}
		
		if(distance < minDistance)	{
			car.newTow = mostClosest;
			car.newTow.SetActive(false);
			// While inactive, the trailer is placed at connectedAnchor minus anchor in the car's
			// local space.
			car.newTow.transform.position = car.transform.TransformPoint(car.newTow.GetComponent<Joint>().connectedAnchor - car.newTow.GetComponent<Joint>().anchor);
			car.newTow.GetComponent<Joint>().connectedBody = car.GetComponent<Rigidbody>();
			car.newTow.SetActive(true);
			car.newTow.GetComponent<VehicleParent>().inputInherit = car;
			connect = true;
		}
	}
	else	{
		car.newTow.GetComponent<Joint>().connectedBody = null;
		car.newTow.GetComponent<VehicleParent>().inputInherit = null;
		car.newTow = null;
		connect = false;
	}
	return connect;
}
}
