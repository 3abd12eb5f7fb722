using System.Collections.Generic;

/// <summary>
/// Flurry analytics through the Android bridge.
/// </summary>
public class AnalyticsSystemImplAndroid : IAnalyticsSystem
{
    public void StartFlurrySession(string apiKey)
    {
        throw new System.NotImplementedException();
    }

    public void LogFlurryEvent(string eventName)
    {
        throw new System.NotImplementedException();
    }

    public void LogFlurryTimedEvent(string eventName)
    {
        throw new System.NotImplementedException();
    }

    public void LogFlurryEvent(string eventName, Dictionary<string, string> parameters)
    {
        throw new System.NotImplementedException();
    }

    public void LogFlurryTimedEvent(string eventName, Dictionary<string, string> parameters)
    {
        throw new System.NotImplementedException();
    }

    public void EndFlurryTimedEvent(string eventName)
    {
        throw new System.NotImplementedException();
    }

    public void EndFlurrySession()
    {
        throw new System.NotImplementedException();
    }
}
