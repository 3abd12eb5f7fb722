/// <summary>
/// Tracked values of the profile, one track per id.
/// </summary>
public class Tracker
{
    /// <summary>
    /// One tracked value.
    /// </summary>
    public class Track
    {
        public ulong Version
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Match(float targetValue)
        {
            throw new System.NotImplementedException();
        }
    }

    public ulong Version
    {
        get { throw new System.NotImplementedException(); }
    }

    public void TrackValue(PlayerSaveValueType type, float value)
    {
        throw new System.NotImplementedException();
    }

    public Track GetTrack(int id)
    {
        throw new System.NotImplementedException();
    }
}
