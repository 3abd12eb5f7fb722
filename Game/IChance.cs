/// <summary>
/// Single-method contract that returns an integer chance for an integer parameter.
/// </summary>
public interface IChance
{
    int GetChance(int param);
}
