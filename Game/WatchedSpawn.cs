/*
 * Keeps one instance of a prefab alive at this transform. Spawn creates it and starts Watchdog,
 * which polls until the instance is destroyed, waits m_respawnDelay, and spawns again, repeating
 * the cycle indefinitely.
 */
using System.Collections;
using UnityEngine;

public class WatchedSpawn : MonoBehaviour
{
    [SerializeField]
    private GameObject m_spawningObject;
    [SerializeField]
    private float m_respawnDelay;

    private GameObject m_watch;

    // Use this for initialization
    void Start()
    {
        Spawn();
    }

    void Spawn()
    {
        if (m_spawningObject != null)
        {
            Transform t = transform;
            m_watch = Instantiate(m_spawningObject, t.position, t.rotation) as GameObject;

            StartCoroutine(Watchdog());
        }
    }

    IEnumerator Watchdog()
    {
        // Destroyed Unity objects compare equal to null, which ends the loop; polling every 0.2
        // seconds means the destruction is noticed up to that much later.
        while (m_watch != null)
        {
            yield return new WaitForSeconds(0.2f);
        }

        yield return new WaitForSeconds(m_respawnDelay);
        Spawn();
    }

    void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "spawn_cape.png", false);
    }
}
