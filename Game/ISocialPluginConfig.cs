/// <summary>
/// Read-only identity and credentials of a social plugin app: name, key, secret and id.
/// </summary>
public interface ISocialPluginConfig
{
    string AppName { get; }

    string AppKey { get; }

    string AppSecret { get; }

    string AppId { get; }
}
