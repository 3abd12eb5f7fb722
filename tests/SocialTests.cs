/*
 * Tests sign-in rewards, invites, the friends leaderboard, the analytics bridge and the internet
 * check. Requests sent through Facebook are kept in Facebook.instance.Requests, and tests answer
 * them by path with Answer, using dictionaries built by Data, Friend and Score. Social assembles
 * the leaderboard and connect button as one hierarchy, wired while inactive. Session validity and
 * Application.platform are static switches, so tests that flip them set them back before
 * finishing.
 */
using System.Collections.Generic;
using ChBgLib.Text;
using UnityEngine;
using Xunit;

public class SocialTests : SceneTest
{
    /// <summary>Answers the kept requests to a path, as the social service would.</summary>
    private static int Answer(string path, string error, object result)
    {
        int answered = 0;
        // The list is copied first because requests are removed and handlers may queue new ones;
        // any new ones are left for a later call. The count lets a test assert how many were
        // pending.
        foreach (FacebookRequest request in Facebook.instance.Requests.ToArray())
        {
            if (request.Path == path)
            {
                // Removing before invoking means a handler that re-sends to the same path leaves
                // exactly one fresh request, which the scores retry checks depend on.
                Facebook.instance.Requests.Remove(request);
                if (request.CompletionHandler != null)
                {
                    request.CompletionHandler(error, result);
                }
                answered++;
            }
        }
        return answered;
    }

    /// <summary>Signs in again, which makes the social wrapper ask for the friends; answers with these.</summary>
    private static void FriendsAre(params Dictionary<string, object>[] friends)
    {
        FacebookManager.reauthorizationSucceededEvent();
        Answer("me/friends", null, Data(friends));
    }

    private static Dictionary<string, object> Data(params Dictionary<string, object>[] entries)
    {
        // Entries sit as a list under "data", the shape used for both friends and scores answers.
        return new Dictionary<string, object> { { "data", new List<object>(entries) } };
    }

    private static Dictionary<string, object> Friend(string id, bool installed)
    {
        var friend = new Dictionary<string, object> { { "id", id } };
        // Only installed friends carry "installed"; for the rest the key is absent rather than
        // false.
        if (installed)
        {
            friend.Add("installed", true);
        }
        return friend;
    }

    private static Dictionary<string, object> Score(string id, string name, string score)
    {
        return new Dictionary<string, object> { { "user", new Dictionary<string, object> { { "id", id }, { "name", name } } }, { "score", score } };
    }

    private static GameObject Entry(string name)
    {
        var entry = new GameObject(name);
        // Each path becomes a child holding a label, e.g. "2_Name/Label" gives child 2_Name with a
        // label named Label. The tests read back by those same paths.
        foreach (string label in new[] { "1_Position/Label", "2_Name/Label", "4_Score/Label" })
        {
            string[] parts = label.Split('/');
            Layout.Label(Layout.Child(entry, parts[0]), parts[1], null);
        }
        Layout.Child(Layout.Child(entry, "3_Avatar"), "Icon").AddComponent<UITexture>();
        return entry;
    }

    /// <summary>The leaderboard with its connect button, as the level screen holds them.</summary>
    private static FBConnectButton Social()
    {
        // The row templates are made with BuildingPrefab set, and it is cleared before the live
        // objects are built.
        EngineHost.BuildingPrefab = true;
        GameObject profile = Entry("Friend");
        GameObject error = Entry("Error");
        EngineHost.BuildingPrefab = false;
        var root = new GameObject("Social");
        // Unity runs a component's Awake only once its object is active, so the root stays
        // inactive until every field is wired.
        root.SetActive(false);
        GameObject list = Layout.Child(root, "List");
        list.AddComponent<UIGrid>();
        GameObject invite = Layout.Child(list, "InviteFriends");
        GameObject panel = Layout.Child(root, "ConnectPanel");
        GameObject button = Layout.Child(panel, "Btn_Connect");
        FBLeaderBoard board = Layout.Child(root, "Leaderboard").AddComponent<FBLeaderBoard>();
        board.m_FriendsProfilePrefab = profile.transform;
        board.m_ErrorPrefab = error.transform;
        board.m_LeaderboardList = list.transform;
        board.m_InviteFriends = invite.transform;
        board.m_ConnectButton = panel;
        FBConnectButton connect = button.AddComponent<FBConnectButton>();
        connect.ListElement = Layout.Child(panel, "ListElement");
        connect.dummy = Entry("Dummy").transform;
        connect.Leaderboard = board;
        connect.m_InviteFriends = invite.transform;
        // Level 201 shows as Level_01_C1, the level whose score the connect test puts in the save.
        connect.m_MenuLevel = Layout.Child(root, "Level").AddComponent<MenuLevel>().With("m_itemId", 201);
        root.SetActive(true);
        return connect;
    }

    [Fact]
    public void ConnectButtonSignsInThenRewardsAcceptedInvitesOnceAndPostsTheScore()
    {
        // The save holds 2600 for Level_01_C1 plus two invited ids, of which only 111 will be
        // reported as installed.
        PlayerSave save = DIContainer.GetStringSerializer().Deserialize<PlayerSave>("{\"scores\":[{\"Key\":\"Level_01_C1\",\"Value\":2600}]}");
        save.EnsureConsistency();
        DIContainer.GetProfileMgr().CurrentProfile = save;
        save.m_InvitedUsers = new List<string> { "111", "222" };
        FacebookAndroid.SetSessionValid(false);
        FBConnectButton connect = Social();
        EngineHost.Step();
        FriendsAre(Friend("111", true), Friend("222", false));
        // Without a valid session the press pays nothing.
        connect.gameObject.SendMessage("OnClick");
        Assert.Equal(0, save.ChashIngame);

        FacebookAndroid.SetSessionValid(true);
        // Requests from the first press are dropped so only the second press's requests are
        // checked.
        Facebook.instance.Requests.Clear();
        connect.gameObject.SendMessage("OnClick");
        // One reward is paid, for installed 111, which leaves the invited list; 222 stays.
        Assert.Equal(FBConnectButton.FaceBookInviteReward, save.ChashIngame);
        Assert.Equal(new List<string> { "222" }, save.m_InvitedUsers);
        // The score is posted to me/scores, and the button's parent panel is hidden.
        Assert.Contains(Facebook.instance.Requests, r => r.Path == "me/scores" && r.Verb == Prime31.HTTPVerb.POST);
        Assert.False(connect.transform.parent.gameObject.activeSelf);

        // Pressing again on the reopened panel pays nothing more, because 111 is no longer listed
        // as invited.
        connect.transform.parent.gameObject.SetActiveRecursively(true);
        connect.gameObject.SendMessage("OnClick");
        Assert.Equal(FBConnectButton.FaceBookInviteReward, save.ChashIngame);
        FacebookAndroid.SetSessionValid(false);
    }

    [Fact]
    public void InviteResultIsRecordedAsInvitedIds()
    {
        PlayerSave save = FreshProfile();
        FacebookAndroid.SetSessionValid(true);
        var go = new GameObject("Btn_Invite");
        go.AddComponent<FBInviteFriends>();
        UILabel label = Layout.Label(Layout.Child(go, "Animation"), "Label", null);
        EngineHost.Step();
        FriendsAre(Friend("111", false), Friend("222", false), Friend("333", false));
        go.SendMessage("OnClick");
        Assert.Equal("apprequests", FacebookAndroid.Dialogs[FacebookAndroid.Dialogs.Count - 1].Key);
        // The URL names the chosen ids as percent-encoded to[0] and to[1]; both are stored in
        // order, and the invite alone pays no cash.
        FacebookManager.dialogCompletedWithUrlEvent("fbconnect://success?request=99&to%5B0%5D=111&to%5B1%5D=222");
        Assert.Equal(new List<string> { "111", "222" }, save.m_InvitedUsers);
        Assert.Equal("Invite Friends", label.text);
        Assert.Equal(0, save.ChashIngame);
        FacebookAndroid.SetSessionValid(false);
    }

    [Fact]
    public void ScoresAnswerIsListedInOrderAndTheOwnHighScoreFound()
    {
        FreshProfile();
        Facebook.instance.Requests.Clear();
        FBConnectButton connect = Social();
        EngineHost.Step();
        connect.Leaderboard.gameObject.SetActiveRecursively(true);
        // The "me" answer makes 2 the player's own id, so Bob Ray's 200 is the player's score.
        Assert.Equal(1, Answer("me", null, new Dictionary<string, object> { { "id", "2" } }));
        var scores = Data(Score("1", "Ann Lee", "300"), Score("2", "Bob Ray", "200"));
        Assert.Equal(2, Answer("YOUR_FACEBOOK_APP_ID/scores", null, scores));

        Transform list = connect.Leaderboard.m_LeaderboardList;
        // Names show only their first word, "Ann Lee" as "Ann", and positions carry a trailing
        // dot.
        Assert.Equal("Ann", list.GetChild(1).FindChild("2_Name/Label").GetComponent<UILabel>().text);
        Assert.Equal("2.", list.GetChild(2).FindChild("1_Position/Label").GetComponent<UILabel>().text);
        Assert.Equal("200", list.GetChild(2).FindChild("4_Score/Label").GetComponent<UILabel>().text);
        // Friend scores are keyed by score, 300 to id "1". With the own score at 200, only a value
        // above it, such as 201, counts as a new high score.
        Assert.Equal("1", DIContainer.GetFriendScores()[300]);
        Assert.False(DIContainer.GetFacebookWrapper().CheckNewHighScore(200));
        Assert.True(DIContainer.GetFacebookWrapper().CheckNewHighScore(201));

        connect.Leaderboard.ShowLeadboard();
        // Each failed answer leaves exactly one new request, six times; after the sixth and a
        // step, nothing is pending and one child remains.
        for (int i = 0; i < 6; i++)
        {
            Assert.Equal(1, Answer("YOUR_FACEBOOK_APP_ID/scores", "400 bad request", null));
        }
        EngineHost.Step();
        Assert.Equal(1, list.childCount);
        Assert.DoesNotContain(Facebook.instance.Requests, r => r.Path == "YOUR_FACEBOOK_APP_ID/scores");
    }

    [Fact]
    public void AnalyticEventReachesTheAndroidBridgeByName()
    {
        AndroidJavaObject.Calls.Clear();
        DIContainer.GetHSAnalyticsWrapper().OnUseDefineEvent(HSAnalyticEvent.EVENT_GATE_START, "level|Level_01_C1");
        // The enum's name, GateStart, and the data string are the call's two arguments.
        AndroidCall call = AndroidJavaObject.Calls.Find(c => c.Method == "onSelfDefineEvent");
        Assert.Equal(new object[] { "GateStart", "level|Level_01_C1" }, call.Args);

        // On iPhone no bridge call is made. The platform is restored before asserting so a failure
        // cannot leave it changed.
        Application.platform = RuntimePlatform.IPhonePlayer;
        AndroidJavaObject.Calls.Clear();
        DIContainer.GetHSAnalyticsWrapper().OnUseDefineEvent(HSAnalyticEvent.EVENT_GATE_START, "x");
        Application.platform = RuntimePlatform.Android;
        Assert.Empty(AndroidJavaObject.Calls);
    }

    [Fact]
    public void InternetCheckWarnsOnlyWhenOffline()
    {
        ErrorMessagePopup popup = Layout.ErrorPopup();
        EngineHost.Step();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // While reachable the check passes and the popup stays hidden; offline it fails and shows
        // the no-internet text.
        Assert.True(DIContainer.CheckForInternet());
        Assert.False(popup.gameObject.activeSelf);
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.False(DIContainer.CheckForInternet());
        Assert.Equal(LocaHelper.Tr("no_internet_text", "**No Internet Connection**"), popup.transform.FindChild("Text").GetComponent<UILabel>().text);
    }
}
