/// <summary>
/// Read-only holder of the Flurry application key.
/// </summary>
public interface IFlurryConfig
{
    string AppKey { get; }
}
