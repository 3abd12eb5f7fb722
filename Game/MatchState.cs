/// <summary>
/// Match states; StartUp is zero and so the default value.
/// </summary>
public enum MatchState
{
    StartUp,
    Running,
    Won,
    Lost,
}
