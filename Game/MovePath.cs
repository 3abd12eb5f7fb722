using UnityEngine;

/// <summary>
/// A path of waypoints: its child transforms, in order.
/// </summary>
public class MovePath : MonoBehaviour
{
    public Transform GetWaypoint(int index)
    {
        return index < transform.childCount ? transform.GetChild(index) : null;
    }
}
