/// <summary>
/// State of the running match.
/// </summary>
public class MatchService
{
    public string LevelName { get; private set; }

    public GameMode Mode
    {
        get { throw new System.NotImplementedException(); }
    }

    public MatchState State { get; private set; }

    public bool ShowTutorial
    {
        get { throw new System.NotImplementedException(); }
    }

    public MatchState GetState()
    {
        return State;
    }

    public bool IsPaused()
    {
        throw new System.NotImplementedException();
    }

    public void SetPause(bool pause)
    {
        throw new System.NotImplementedException();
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
