/// <summary>
/// Declares ISound as an interface with no members to implement.
/// </summary>
public interface ISound
{
}
