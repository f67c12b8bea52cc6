// Stand-in for the vehicle physics package's VehicleParent (not on NuGet): only the tow links and the
// crash flag that the game's scripts read and write; it drives no vehicle.
using UnityEngine;

public class VehicleParent : MonoBehaviour
{
	public GameObject newTow;
	public VehicleParent inputInherit;
	public bool crashing;
}
