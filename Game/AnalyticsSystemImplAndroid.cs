/*
 * Forwards each analytics call to a static method of the Java agent class, turning parameter
 * dictionaries into java.util.HashMap objects. Every public method goes through CallAgent, which
 * on Android opens a class handle, makes the call and releases the handle. Timed events add a
 * trailing true and are closed by name through EndFlurryTimedEvent.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Flurry analytics, called on the Flurry agent through the Android bridge. Off Android every call
/// returns at once.
/// </summary>
public class AnalyticsSystemImplAndroid : IAnalyticsSystem
{
    private const string FlurryAgent = "com.flurry.android.FlurryAgent";

    private static void CallAgent(string method, params object[] args)
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        // A fresh handle per call; the using block frees its JNI reference as soon as the static
        // call returns.
        using (var agent = new AndroidJavaClass(FlurryAgent))
        {
            agent.CallStatic(method, args);
        }
    }

    private static AndroidJavaObject ToJavaMap(Dictionary<string, string> parameters)
    {
        var map = new AndroidJavaObject("java.util.HashMap");
        // One put per pair; a null dictionary throws here, before the agent is reached.
        foreach (KeyValuePair<string, string> pair in parameters)
        {
            map.Call<string>("put", pair.Key, pair.Value);
        }
        return map;
    }

    public void StartFlurrySession(string apiKey)
    {
        CallAgent("onStartSession", apiKey);
    }

    public void LogFlurryEvent(string eventName)
    {
        CallAgent("logEvent", eventName);
    }

    public void LogFlurryTimedEvent(string eventName)
    {
        CallAgent("logEvent", eventName, true);
    }

    public void LogFlurryEvent(string eventName, Dictionary<string, string> parameters)
    {
        CallAgent("logEvent", eventName, ToJavaMap(parameters));
    }

    public void LogFlurryTimedEvent(string eventName, Dictionary<string, string> parameters)
    {
        CallAgent("logEvent", eventName, ToJavaMap(parameters), true);
    }

    public void EndFlurryTimedEvent(string eventName)
    {
        CallAgent("endTimedEvent", eventName);
    }

    public void EndFlurrySession()
    {
        CallAgent("onEndSession");
    }
}
