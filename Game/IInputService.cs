using UnityEngine;

/// <summary>
/// Interface to control the Player
/// </summary>
public interface IInputService
{
    /// <summary>
    /// Input is given as requests ("Try"). Whether the shot or consumable actually happens is
    /// decided by the implementation.
    /// </summary>
    void TryShoot();
    void MoveTo(Vector3 pos);
    void TryUseConsumable(ConsumableType type);
}
