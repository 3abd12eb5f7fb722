using UnityEngine;

/// <summary>
/// A path of waypoints, its child transforms.
/// </summary>
public class MovePath : MonoBehaviour
{
}
