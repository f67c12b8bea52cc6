/*
 * Flags this vehicle as crashing when it touches something outside the Vehicles layer that is not
 * its own child, its towed trailer or the vehicle towing it. A trailer hitched to a towing vehicle
 * flags that vehicle too. Update copies the flag into crashed.
 */
using UnityEngine;

[System.Serializable]
public class CollisionDetect : MonoBehaviour {
private VehicleParent thisVehicle;
public bool crashed;
public bool contact; 
public void Start	()	{
	thisVehicle = GetComponent<VehicleParent>();
}
public void OnCollisionEnter(Collision col)	{
	if(LayerMask.LayerToName(col.gameObject.layer) != "Vehicles")	{
		print(col.gameObject.name);
		print(LayerMask.LayerToName(col.gameObject.layer));
		if(!col.transform.IsChildOf(thisVehicle.transform))	{
			// With both a tow and a towing vehicle set, only this vehicle and the towing one are
			// flagged, not the trailer.
			if(thisVehicle.newTow)	{
				if(col.transform != thisVehicle.newTow.transform)	{
					if(thisVehicle.inputInherit)	{
						if(col.transform != thisVehicle.inputInherit.transform)	{
							contact = true;
							thisVehicle.crashing = true;
							thisVehicle.inputInherit.crashing = true;
						}
					}
					else	{
						contact = true;
						thisVehicle.crashing = true;
						thisVehicle.newTow.GetComponent<VehicleParent>().crashing = true;
					}
				}
			}
			else if(thisVehicle.inputInherit)	{
				if(col.transform != thisVehicle.inputInherit.transform)	{
					contact = true;
					thisVehicle.crashing = true;
					thisVehicle.inputInherit.crashing = true;
				}
			}
			else	{
				contact = true;
				thisVehicle.crashing = true;
			}
		}
	}
}
public void OnCollisionExit	(Collision col)	{
	// Any exit clears contact, even while another collider still touches.
	contact = false;
}
public void Update	()	{
	crashed = thisVehicle.crashing;
}
}
