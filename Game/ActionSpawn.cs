/*
 * Spawns copies of a configured object at this transform on a fixed interval. Start launches the
 * Worker coroutine, which alternates Spawn with a wait of m_spawnDelay seconds. Spawn takes an
 * instance from InstanceStorrage at this position and rotation, and gives it the configured path
 * when it has a MoveOnPath.
 */
using System.Collections;
using UnityEngine;

public class ActionSpawn : MonoBehaviour
{
    [SerializeField]
    private GameObject m_spawningObject;
    [SerializeField]
    private float m_spawnDelay;
    [SerializeField]
    private MovePath m_path;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(Worker());
    }

    void Spawn()
    {
        if (m_spawningObject != null)
        {
            Transform t = transform;
            GameObject obj = InstanceStorrage.RequestInstance(m_spawningObject, t.position, t.rotation, true);

            MoveOnPath mop = obj.GetComponent<MoveOnPath>();
            if (mop != null)
            {
                mop.SetPath(m_path);
            }
        }
    }

    IEnumerator Worker()
    {
        // Enabled is only checked before each spawn. Disabling the component ends the loop after
        // the current wait, and nothing restarts it, because Start runs once.
        while (enabled)
        {
            Spawn();
            yield return new WaitForSeconds(m_spawnDelay);
        }
    }

    void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "spawn_cape.png", false);
    }
}
