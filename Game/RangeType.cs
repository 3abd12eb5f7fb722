/// <summary>
/// This enum describes which type of range a certain attack has.
/// </summary>
public enum RangeType
{
    /// <summary>
    /// This is the default type, which simply describes the distance to the closest targetpoint of something
    /// </summary>
    Closest,
    /// <summary>
    /// Describes the distance that is straight ahead. This distance always exists, not depending on a target being there.
    /// The assumption is that there is always something directly ahead. AOF is used, for example, to deal with ground units at a distance.
    /// </summary>
    AreaOfAttack,
    /// <summary>
    /// A combination of Closest and AreaOfAttack. Returns the shortest distance of the two computations.
    /// </summary>
    ClosestWithAreaOfAttack
}
