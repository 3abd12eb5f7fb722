/// <summary>
/// List of common aspect ratios which can be used to calculate texture coordinates in shaders
/// </summary>
public enum AspectRatio
{
    /// <summary>
    /// Unknown is 0, which makes it the default for any field that is never set.
    /// </summary>
    Unknown,
    _4to3,
    _16to9,
    _16to10,
    _5to4,
    _3to2,
}
