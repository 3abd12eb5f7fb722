/// <summary>
/// Profile store for one serializable profile type: save a given profile or the current one, and
/// reload the current one.
/// </summary>
public interface IProfileMgr<T>
    where T : ISerializedPlayerProfile
{
    bool SaveProfile(T player);

    bool SaveCurrentProfile();

    bool LoadCurrentProfile();

    T CurrentProfile { get; set; }
}
