using UnityEngine;

/// <summary>
/// Hit points of a character.
/// </summary>
public class Health : MonoBehaviour
{
    public bool IsInvincible { get; set; }

    public float HealthNormalized
    {
        get { throw new System.NotImplementedException(); }
    }

    public void ApplyHeal(float amount, Vector3 source)
    {
        throw new System.NotImplementedException();
    }
}
