/// <summary>
/// A plain class with no members, so its instances carry no state.
/// </summary>
public class BurstlyAdWrapper
{
}
