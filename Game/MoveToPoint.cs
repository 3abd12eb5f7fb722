using UnityEngine;

/// <summary>
/// Walks the character to a point with its locomotion, and stops there.
/// </summary>
public class MoveToPoint : MonoBehaviour
{
    private bool m_moving;
    private Vector3 m_target;

    public void SetTarget(Vector3 target)
    {
        m_target = target;
        m_moving = true;
    }

    void Update()
    {
        ILocomotion loc = Locomotion.Get(gameObject);
        if (!m_moving || loc == null)
        {
            return;
        }
        if (Vector3.Distance(loc.Position, m_target) <= loc.EstemateDist(Time.deltaTime))
        {
            m_moving = false;
            loc.SetSpeed(0f);
        }
        else
        {
            loc.SteerToPoint(m_target, 1f);
        }
    }
}
