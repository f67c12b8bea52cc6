/*
 * Links waypoints into a chain for vehicles, each with an arrival radius and a fraction of maximum
 * speed, and draws the radius and the link as editor gizmos.
 */
using UnityEngine;

public class VehicleWaypoint : MonoBehaviour
{
    public VehicleWaypoint nextPoint;
    public float radius = 10;

    [Range(0, 1), Tooltip("Percentage of a vehicle's max speed to drive at")]
    public float speed = 1;

    // Attempt to connect to next waypoint
    void Start()
    {
        if (!nextPoint)
        {
            // Waypoints are named by two-digit index, so one named 07 looks for a child of the
            // root transform named 08.
            string nextPointName = (int.Parse(gameObject.name) + 1).ToString("00");
            nextPoint = transform.root.transform.Find(nextPointName).GetComponent(typeof(VehicleWaypoint)) as VehicleWaypoint;
        }
    }

    // Gizmos
    void OnDrawGizmos()
    {
        // Waypoint radius
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, radius);

        // Connection to next waypoint
        if (nextPoint)
        {
            Gizmos.color = Color.magenta;
            Gizmos.DrawLine(transform.position, nextPoint.transform.position);
        }
    }
}
