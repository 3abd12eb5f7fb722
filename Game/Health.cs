using UnityEngine;

/// <summary>
/// Hit points of a character, and whether it is invincible for now.
/// </summary>
public class Health : MonoBehaviour
{
    [SerializeField]
    private float m_maxHealth = 100f;
    [SerializeField]
    private float m_health = 100f;

    public bool IsInvincible { get; set; }

    public float HealthNormalized
    {
        get { return m_health / m_maxHealth; }
    }

    /// <summary>
    /// Adds hit points up to the maximum.
    /// </summary>
    public void ApplyHeal(float amount, Vector3 source)
    {
        m_health = System.Math.Min(m_maxHealth, m_health + amount);
    }
}
