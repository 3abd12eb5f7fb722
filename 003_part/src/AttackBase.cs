using UnityEngine;

/// <summary>
/// An attack that a character can make.
/// </summary>
public class AttackBase : MonoBehaviour
{
    public FireResault ProbeAttack()
    {
        throw new System.NotImplementedException();
    }

    public void Attack()
    {
        throw new System.NotImplementedException();
    }
}
