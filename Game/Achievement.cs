/// <summary>
/// Declares the Achievement type, which has no fields, properties or methods.
/// </summary>
public class Achievement
{
}
