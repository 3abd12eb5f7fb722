/// <summary>
/// State of the match: which level, in which mode, whether it runs or is paused.
/// </summary>
public class MatchService
{
    private bool m_paused;

    public string LevelName { get; private set; }

    public GameMode Mode { get; private set; }

    public MatchState State { get; private set; }

    public bool ShowTutorial
    {
        get { throw new System.NotImplementedException(); }
    }

    /// <summary>
    /// Gets the match ready for a level that is being loaded: not yet running, not paused.
    /// </summary>
    public void PrepareLevel(string levelName, GameMode mode)
    {
        LevelName = levelName;
        Mode = mode;
        State = MatchState.StartUp;
        m_paused = false;
    }

    public MatchState GetState()
    {
        return State;
    }

    public bool IsPaused()
    {
        return m_paused;
    }

    public void SetPause(bool pause)
    {
        m_paused = pause;
    }

    public void LevelStart()
    {
        throw new System.NotImplementedException();
    }

    public void VipHealth()
    {
        throw new System.NotImplementedException();
    }

    public void VipRevive(bool revived)
    {
        throw new System.NotImplementedException();
    }
}
