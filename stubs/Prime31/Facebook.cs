// Stand-in for the social plug-in (a sign-in service). Nothing is signed in and nothing goes to a
// network: requests are kept in Requests, and their answers and the manager's events come only from
// a host's or a test's own call.
using System;
using System.Collections.Generic;

namespace Prime31
{
    public enum HTTPVerb
    {
        GET,
        POST,
        DELETE
    }

    public class P31Error
    {
        public int code;
        public string message;
        public object userInfo;
    }
}

public enum FacebookSessionDefaultAudience
{
    None,
    OnlyMe,
    Friends,
    Everyone
}

/// <summary>A request made to the social service, which a host may answer through its completion handler.</summary>
public class FacebookRequest
{
    public string Path;
    public Prime31.HTTPVerb Verb;
    public Dictionary<string, object> Parameters;
    public Action<string, object> CompletionHandler;
}

public class Facebook
{
    public static readonly Facebook instance = new Facebook();

    public readonly List<FacebookRequest> Requests = new List<FacebookRequest>();

    private void Add(string path, Prime31.HTTPVerb verb, Dictionary<string, object> parameters, Action<string, object> completionHandler)
    {
        Requests.Add(new FacebookRequest { Path = path, Verb = verb, Parameters = parameters, CompletionHandler = completionHandler });
    }

    public void graphRequest(string graphPath, Prime31.HTTPVerb httpMethod, Action<string, object> completionHandler)
    {
        Add(graphPath, httpMethod, null, completionHandler);
    }

    public void graphRequest(string graphPath, Prime31.HTTPVerb httpMethod, Dictionary<string, object> parameters, Action<string, object> completionHandler)
    {
        Add(graphPath, httpMethod, parameters, completionHandler);
    }

    public void getFriendsInstalled(Action<string, object> completionHandler)
    {
        Add("me/friends", Prime31.HTTPVerb.GET, null, completionHandler);
    }

    public void postMessage(string message, Action<string, object> completionHandler)
    {
        Add("me/feed", Prime31.HTTPVerb.POST, new Dictionary<string, object> { { "message", message } }, completionHandler);
    }

    public void postMessageWithLink(string message, string link, string linkName, Action<string, object> completionHandler)
    {
        Add("me/feed", Prime31.HTTPVerb.POST, new Dictionary<string, object> { { "message", message }, { "link", link }, { "name", linkName } }, completionHandler);
    }

    public void postImage(byte[] image, string message, Action<string, object> completionHandler)
    {
        Add("me/photos", Prime31.HTTPVerb.POST, new Dictionary<string, object> { { "message", message } }, completionHandler);
    }
}

public static class FacebookAndroid
{
    private static bool s_sessionValid;

    /// <summary>The dialogs shown, by name, with their parameters.</summary>
    public static readonly List<KeyValuePair<string, Dictionary<string, string>>> Dialogs = new List<KeyValuePair<string, Dictionary<string, string>>>();

    /// <summary>Host-facing: only a host's or a test's own call opens a session.</summary>
    public static void SetSessionValid(bool valid)
    {
        s_sessionValid = valid;
    }

    public static void init(bool printDebugSpew)
    {
    }

    public static bool isSessionValid()
    {
        return s_sessionValid;
    }

    public static void loginWithReadPermissions(string[] permissions)
    {
    }

    public static void reauthorizeWithPublishPermissions(string[] permissions, FacebookSessionDefaultAudience defaultAudience)
    {
    }

    public static void showDialog(string dialogType, Dictionary<string, string> options)
    {
        Dialogs.Add(new KeyValuePair<string, Dictionary<string, string>>(dialogType, options));
    }
}

/// <summary>The plug-in's events; a host raises them by calling the delegates.</summary>
public static class FacebookManager
{
    public static Action sessionOpenedEvent;
    public static Action<Prime31.P31Error> loginFailedEvent;
    public static Action reauthorizationSucceededEvent;
    public static Action<string> dialogCompletedWithUrlEvent;
}
