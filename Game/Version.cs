/// <summary>
/// The game's version.
/// </summary>
public static class Version
{
    public const string FullVersionString = "1.0.0";
}
