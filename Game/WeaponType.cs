/// <summary>
/// Weapon categories; NoWeapon is zero, so an unset value means no weapon.
/// </summary>
public enum WeaponType
{
    NoWeapon,
    Melee,
    Ranged,
    Heavy
}
