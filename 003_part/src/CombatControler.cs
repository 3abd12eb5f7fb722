using UnityEngine;

/// <summary>
/// Fires the character's weapon.
/// </summary>
public class CombatControler : MonoBehaviour
{
    public void TryShoot(bool fire)
    {
        throw new System.NotImplementedException();
    }
}
