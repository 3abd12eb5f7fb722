using UnityEngine;

/// <summary>
/// Fires the character's weapon when it is ready and has a target.
/// </summary>
public class CombatControler : MonoBehaviour
{
    [SerializeField]
    private AttackBase m_weapon;

    public void TryShoot(bool fire)
    {
        if (fire && m_weapon != null && m_weapon.ProbeAttack() == FireResault.Fire)
        {
            m_weapon.Attack();
        }
    }
}
