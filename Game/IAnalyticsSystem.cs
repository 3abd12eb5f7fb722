/*
 * Analytics contract around Flurry sessions: start a session with an API key, log plain or timed
 * events with optional string parameters, end timed events by name, then end the session.
 */
using System.Collections.Generic;

public interface IAnalyticsSystem
{
    void StartFlurrySession(string apiKey);

    void LogFlurryEvent(string eventName);

    void LogFlurryTimedEvent(string eventName);

    void LogFlurryEvent(string eventName, Dictionary<string, string> parameters);

    void LogFlurryTimedEvent(string eventName, Dictionary<string, string> parameters);

    void EndFlurryTimedEvent(string eventName);

    void EndFlurrySession();
}
