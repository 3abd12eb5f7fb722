/// <summary>
/// Keeps the player profile as a serialized string in the storage service.
/// </summary>
public class ProfileStringSerializedImpl<T> : IProfileMgr<T>
    where T : ISerializedPlayerProfile, new()
{
    public bool SaveProfile(T player)
    {
        throw new System.NotImplementedException();
    }

    public bool SaveCurrentProfile()
    {
        throw new System.NotImplementedException();
    }

    public bool LoadCurrentProfile()
    {
        throw new System.NotImplementedException();
    }

    public T CurrentProfile { get; set; }
}
