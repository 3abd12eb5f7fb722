using UnityEngine;

/// <summary>
/// Walks its object from waypoint to waypoint along a path, and stops at the last.
/// </summary>
public class MoveOnPath : MonoBehaviour
{
    [SerializeField]
    private float m_speed = 2f;

    private MovePath m_path;
    private int m_waypoint;

    public void SetPath(MovePath path)
    {
        m_path = path;
        m_waypoint = 0;
    }

    void Update()
    {
        Transform target = m_path != null ? m_path.GetWaypoint(m_waypoint) : null;
        if (target == null)
        {
            return;
        }
        Vector3 toTarget = target.position - transform.position;
        float step = m_speed * Time.deltaTime;
        if (toTarget.magnitude <= step)
        {
            transform.position = target.position;
            m_waypoint++;
        }
        else
        {
            transform.position = transform.position + toTarget.normalized * step;
        }
    }
}
