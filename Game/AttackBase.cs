using UnityEngine;

/// <summary>
/// An attack that a character can make at its target: it fires a projectile, then needs its reload
/// time before it is ready again.
/// </summary>
public class AttackBase : MonoBehaviour
{
    [SerializeField]
    private GameObject m_projectile;
    [SerializeField]
    private Transform m_target;
    [SerializeField]
    private float m_range = 20f;
    [SerializeField]
    private float m_reloadTime = 1f;

    private float m_readyTime;

    /// <summary>
    /// Whether an attack now would fire, or why not.
    /// </summary>
    public FireResault ProbeAttack()
    {
        if (Time.time < m_readyTime)
        {
            return FireResault.NotReady;
        }
        if (m_target == null || Vector3.Distance(m_target.position, transform.position) > m_range)
        {
            return FireResault.NoTarget;
        }
        return FireResault.Fire;
    }

    public void Attack()
    {
        m_readyTime = Time.time + m_reloadTime;
        if (m_projectile != null)
        {
            Instantiate(m_projectile, transform.position, transform.rotation);
        }
    }
}
