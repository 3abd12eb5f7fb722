/// <summary>
/// State of the match: which level, in which mode, whether it runs or is paused.
/// </summary>
public class MatchService
{
    private bool m_paused;

    public string LevelName { get; private set; }

    public GameMode Mode { get; private set; }

    public MatchState State { get; private set; }

    /// <summary>
    /// True until the player has finished the tutorial once.
    /// </summary>
    public bool ShowTutorial
    {
        get { return DIContainer.GetProfileMgr().CurrentProfile.TutorialStep == 0; }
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

    /// <summary>
    /// The match is left for the menus: not yet running again. The level name stays for a retry.
    /// </summary>
    public void EndMatch()
    {
        State = MatchState.StartUp;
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

    /// <summary>
    /// The level's intro is over: the match runs unpaused, and the VIP's counters start over.
    /// </summary>
    public void LevelStart()
    {
        State = MatchState.Running;
        m_paused = false;
        VipHeals = 0;
        DIContainer.SetVIPDeathToZero();
    }

    /// <summary>
    /// How often the VIP was healed in this match.
    /// </summary>
    public int VipHeals { get; private set; }

    public void VipHealth()
    {
        VipHeals++;
    }

    /// <summary>
    /// The VIP is back on its feet; brought back by a revive, it counts as a death in DIContainer's
    /// counter.
    /// </summary>
    public void VipRevive(bool revived)
    {
        if (revived)
        {
            DIContainer.IncVIPDeath();
        }
    }
}
