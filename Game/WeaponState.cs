/// <summary>
/// Weapon states; Ready is zero and therefore the default.
/// </summary>
public enum WeaponState
{
    Ready,
    Fire,
    Cycle,
    Reload,
    OutOfAmmo
}
