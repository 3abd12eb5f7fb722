/// <summary>
/// A plain class with no members, so its instances hold no data.
/// </summary>
public class WaveDB
{
}
