/*
 * Sends app invitations and records who was invited, so that friends who later install the game
 * earn the player a reward. When the user is logged in, a click opens the request dialog. The
 * dialog's result is parsed into user ids, and those ids are added to the profile's invited list.
 * The accepted invites are then settled in the same way FBConnectButton does. If the user is not
 * logged in, the click starts the login instead, and the settling runs after reauthorization
 * succeeds.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class FBInviteFriends : MonoBehaviour {

	void OnClick()
	{
		if (!DIContainer.GetFacebookWrapper().IsUserAuthenticated())
		{
			DIContainer.GetFacebookWrapper().ConnectToSocialPlugin();
			// Removing before adding keeps exactly one subscription however often the button is
			// clicked.
			FacebookManager.reauthorizationSucceededEvent -= CheckforNewInvites;
			FacebookManager.reauthorizationSucceededEvent += CheckforNewInvites;
		}
		else
		{
			var parameters = new Dictionary<string, string>();
			parameters.Add("message", "Join me on Blood Stroke");
			parameters.Add("title", "Invite your friends!");
			FacebookAndroid.showDialog("apprequests", parameters );
			FacebookManager.dialogCompletedWithUrlEvent -= OnInviteComplete;
			FacebookManager.dialogCompletedWithUrlEvent += OnInviteComplete;
			
		}
	}

	void OnDestroy()
	{
		FacebookManager.reauthorizationSucceededEvent -= CheckforNewInvites;
		FacebookManager.dialogCompletedWithUrlEvent -= OnInviteComplete;
	}

	void OnInviteComplete(object result)
	{
		var resultString = result.ToString();
		// Everything from the third '=' part onward is read as an id cut at the first '&'.
		// Example: "a=b&c=111&c=222" gives parts a, b&c, 111&c, 222, so the ids are 111 and 222.
		// Exactly two parts gives an empty list.
		var splittedResult = resultString.Split(new char[1]{'='});
		List<string> invitedUsers = new List<string>();
		if (splittedResult.Length<2)
		{
			Debug.Log("User didnt invite");
			return;
		}
		for (int i = 2; i < splittedResult.Length; i++)
		{
			string id = string.Empty;
			if (splittedResult[i].Contains('&'))
			{
				id = splittedResult[i].Substring(0, splittedResult[i].IndexOf("&"));
			}
			else
			{
				id = splittedResult[i];
			}

			invitedUsers.Add(id);
			Debug.Log("Invited: " +id);
		}
		AddInvitedFriendsToList(invitedUsers);	
	}

	void AddInvitedFriendsToList(List<string> invitedUsers)
	{
       
		var fbUsers = DIContainer.GetFacebookWrapper().GetFriendsWithoutApp();
		var profileInvited = DIContainer.GetProfileMgr().CurrentProfile.m_InvitedUsers;
		foreach (var userId in invitedUsers)
		{
			// Only ids that still lack the app and are not listed yet are added, so later
			// acceptance can be detected and rewarded once.
			if (fbUsers.Contains(userId) && !profileInvited.Contains(userId))
			{
				profileInvited.Add(userId);
			}

		}
		DIContainer.GetProfileMgr().CurrentProfile.m_InvitedUsers =  profileInvited;
		DIContainer.GetProfileMgr().SaveCurrentProfile();
		CheckforNewInvites();

	}

    private void CheckforNewInvites()
	{
        // Resets the button label when the child exists.
        if (transform.FindChild("Animation/Label"))
            transform.FindChild("Animation/Label").GetComponent<UILabel>().text = "Invite Friends";
        Debug.Log("Checking for new Invites");
        var friendsWithoutApp = DIContainer.GetFacebookWrapper().GetFriendsWithoutApp();
        var invitedUsers = DIContainer.GetProfileMgr().CurrentProfile.m_InvitedUsers;
        var acceptedInvites = new List<string>();
	    foreach (var id in invitedUsers)
        {
            if (!friendsWithoutApp.Contains(id)) acceptedInvites.Add(id);
        }
        foreach (var id in acceptedInvites)
        {
            Debug.Log("Succesfully invited " + id + " to play blood stroke");
            DIContainer.GetProfileMgr().CurrentProfile.AddCashIngame(FBConnectButton.FaceBookInviteReward);
        }
        // Accepted ids are dropped after payment so they are never rewarded twice.
        DIContainer.GetProfileMgr().CurrentProfile.m_InvitedUsers = invitedUsers.Except(acceptedInvites).ToList();
        DIContainer.GetProfileMgr().SaveCurrentProfile();
	}

}
