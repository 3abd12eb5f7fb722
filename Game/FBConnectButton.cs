/*
 * Drives the connect button on the social leaderboard screen. A click either starts the login or,
 * once the user is authenticated, shows the leaderboard and settles invites. Settling an invite
 * means rewarding invited friends who now play and saving the profile. It then posts a new high
 * score when the wrapper reports one, and finally hides the button's parent. PostScore can also
 * write a message to the feed of each friend whose stored score the player just passed.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ChBgLib.Text;
using System.Linq;


public class FBConnectButton : MonoBehaviour
{
    /// <summary>
    /// In-game cash granted for each accepted invite; FBInviteFriends reads it too.
    /// </summary>
    public static int FaceBookInviteReward = 250;

	public GameObject ListElement;


	public Transform dummy;
    public FBLeaderBoard Leaderboard;
    public Transform m_InviteFriends;
    private bool m_firstenable;
    public MenuLevel m_MenuLevel;

    void OnClick()
    {
		if (DIContainer.GetFacebookWrapper().IsUserAuthenticated())
		{
			CheckforNewInvites();
		}
		else
		{
			DIContainer.GetFacebookWrapper().ConnectToSocialPlugin();
		}
    }

    void OnDestroy()
    {
        FacebookManager.reauthorizationSucceededEvent -= CheckforNewInvites;
    }

    void Awake()
    {
        m_InviteFriends.gameObject.SetActiveRecursively(false);
    }

    void OnEnable()
    {
        Leaderboard.gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// Reads the current profile's high score for the TargetExt of the item behind m_MenuLevel, and
    /// posts it with bragging only when the wrapper reports it as new.
    /// </summary>
    void CheckForNewHighscore()
    {
         int higscoretoSend = DIContainer.GetProfileMgr().CurrentProfile.GetHighScore(DIContainer.GetItemDb().GetItem(m_MenuLevel.ItemId).TargetExt);
        if (DIContainer.GetFacebookWrapper().CheckNewHighScore(higscoretoSend))
        {
            PostScore(higscoretoSend, true);
        }
    }

    /// <summary>
    /// The feed posts are sent only when brag is set; the score post and SetHighScore always run.
    /// </summary>
    public void PostScore(int score, bool brag)
    {
        Debug.Log("Posting Score to FB: " + score);
        if (brag)
        {

            string userID = DIContainer.GetFacebookWrapper().GetUserId();
            var friendScores = DIContainer.GetFriendScores();

            // Keys are friend scores and values user ids, as stored by FBLeaderBoard. A friend
            // counts as passed when their score is above zero, below the new score, and the id is
            // not the player's own. Example: score 600 against keys 500 and 700 posts only to the
            // 500 friend.
            foreach (var key in friendScores.Keys)
            {
                var currentRecord = friendScores[key];
                if (key > 0 && score > key && currentRecord.Trim() != userID.Trim())
                {
                    Debug.Log("Congrats, you(id: "+userID+") passed user: " + currentRecord + " on the BI highscorelist");
                    var postMap = new Dictionary<string, object>();
                    postMap.Add("message", "I beat your score in Blood Stroke");
                    postMap.Add("picture", "https://fbcdn-photos-a-a.akamaihd.net/hphotos-ak-prn1/p74x74/851580_317390468398286_499064061_n.png");
                    postMap.Add("description", "New highscore: " + score);

                    Facebook.instance.graphRequest(currentRecord + "/feed", Prime31.HTTPVerb.POST, postMap, null);
                }
            }
        }

        var map = new Dictionary<string, object>();
        map.Add("score", string.Empty + score);
        Facebook.instance.graphRequest("me/scores", Prime31.HTTPVerb.POST, map, null);

		DIContainer.GetFacebookWrapper().SetHighScore(score);
    }

    private void DisableInvite()
    {
        // Fills the dummy row with a fixed name, the player's high score and position "1.".
        dummy.FindChild("2_Name/Label").GetComponent<UILabel>().text = "Sam";
        try
        {
            // Any exception from the profile or item lookup falls back to showing "-".
            dummy.FindChild("4_Score/Label").GetComponent<UILabel>().text = string.Empty + DIContainer.GetProfileMgr().CurrentProfile.GetHighScore(DIContainer.GetItemDb().GetItem(m_MenuLevel.ItemId).TargetExt);
        }
        catch (Exception)
        {
            dummy.FindChild("4_Score/Label").GetComponent<UILabel>().text = "-";
        }

        dummy.FindChild("1_Position/Label").GetComponent<UILabel>().text = "1.";
       
        if (m_InviteFriends)
        {
            m_InviteFriends.gameObject.SetActiveRecursively(false);
        }
    }

    private void CheckforNewInvites()
    {
        Leaderboard.gameObject.SetActiveRecursively(true);
        Debug.Log("Checking for new Invites");
        var friendsWithoutApp = DIContainer.GetFacebookWrapper().GetFriendsWithoutApp();
        var invitedUsers = DIContainer.GetProfileMgr().CurrentProfile.m_InvitedUsers;
        var acceptedInvites = new List<string>();
        foreach (var id in invitedUsers)
        {
            // An invited id that is no longer in the friends-without-app list counts as accepted.
            // Example: invited [a, b] with [b] still lacking the app gives a reward for a and
            // keeps [b].
            if (!friendsWithoutApp.Contains(id)) acceptedInvites.Add(id);
        }
        foreach (var id in acceptedInvites)
        {
            Debug.Log("Succesfully invited " + id + " to play blood stroke");
            DIContainer.GetProfileMgr().CurrentProfile.AddCashIngame(FaceBookInviteReward);
        }
        DIContainer.GetProfileMgr().CurrentProfile.m_InvitedUsers = invitedUsers.Except(acceptedInvites).ToList();
        DIContainer.GetProfileMgr().SaveCurrentProfile();
        CheckForNewHighscore();
        // Hides the parent of this button, so the button is gone after the check.
        transform.parent.gameObject.SetActiveRecursively(false);
    }

}
