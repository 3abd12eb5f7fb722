using UnityEngine;

/// <summary>
/// Hands out instances of prefabs.
/// </summary>
public static class InstanceStorrage
{
    public static GameObject RequestInstance(GameObject prefab, Vector3 position, Quaternion rotation, bool activate)
    {
        throw new System.NotImplementedException();
    }
}
