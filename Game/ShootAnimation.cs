/// <summary>
/// Shoot animation styles; COUNT comes last at seven, which equals the number of real styles.
/// </summary>
public enum ShootAnimation
{
    Default,
    Single,
    Dual,
    Rifle,
    Granade,
    GrenadeLauncher,
    RPG,
    COUNT
};
