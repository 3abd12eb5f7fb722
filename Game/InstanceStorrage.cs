/*
 * Pools scene instances per prefab in a static dictionary shared by all callers. RequestInstance
 * drops destroyed entries, reuses the first instance whose own active flag is off, or instantiates
 * a new one and adds it to the pool; an instance goes back to the pool by being deactivated.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out instances of prefabs, reusing an instance that was switched off before making a new one.
/// </summary>
public static class InstanceStorrage
{
    private static readonly Dictionary<GameObject, List<GameObject>> m_instances = new Dictionary<GameObject, List<GameObject>>();

    public static GameObject RequestInstance(GameObject prefab, Vector3 position, Quaternion rotation, bool activate)
    {
        List<GameObject> instances;
        if (!m_instances.TryGetValue(prefab, out instances))
        {
            instances = new List<GameObject>();
            m_instances[prefab] = instances;
        }
        // Unity's == treats destroyed objects as null, so this purges instances destroyed
        // elsewhere before the search.
        instances.RemoveAll(i => i == null);
        GameObject instance = instances.Find(i => !i.activeSelf);
        if (instance == null)
        {
            instance = (GameObject)Object.Instantiate(prefab, position, rotation);
            instances.Add(instance);
        }
        else
        {
            instance.transform.position = position;
            instance.transform.rotation = rotation;
        }
        // With activate false the instance comes back inactive and stays free for the next
        // request.
        instance.SetActiveRecursively(activate);
        return instance;
    }
}
