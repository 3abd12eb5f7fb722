/// <summary>
/// Weapon attachment slots; COUNT is six, which equals the number of real slots.
/// </summary>
public enum WeaponSlot
{
    LeftHand,
    RightHand,
    Shoulder,
    Holster,
    GrenadeHolsterL,
    GrenadeHolsterR,
    COUNT
}
