/// <summary>
/// Read-only settings for IFlurryAppCircleWrapper.Init: an intent name and an enable flag.
/// </summary>
public interface IFlurryAppCircleConfig
{
    string m_IntentName { get; }

    bool m_ShouldFlurryAppCircleBeEnabled { get; }
}
