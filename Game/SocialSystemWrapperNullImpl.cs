/*
 * Social wrapper that contacts no service. Posting, connecting and reauthorizing report success,
 * while the user is never authenticated. The user id is always "NoName", the friends list is
 * always empty, and every score counts as a new highscore.
 */
using System;
using System.Collections.Generic;

public class SocialSystemWrapperNullImpl : ISocialSystemWrapper
{
	public SocialSystemWrapperNullImpl ()
	{
	}

	public string GetUserId()
	{
		return "NoName";
	}

	public void SetHighScore(int score)
	{

	}	
	public void Initialize()
	{
		
	}	
	public bool Reauthorize()
	{
		return true;
	}


	public bool ConnectToSocialPlugin()
	{
		return true;
	}
	
	public bool IsUserAuthenticated()
	{
		return false;
	}

	public bool PostMessage(string message)
	{
		return true;
	}

	public bool PostMessageWithImage(string message, string texPath)
	{
		return true;
	}

	public bool PostMessageWithLink(string message, string link, string linkName)
	{
		return true;
	}

	public List<string> GetFriendsWithoutApp()
	{
		return new List<string>();
	}

	public void GetScores(string id, System.Action<string, object> OnGetScoresComplete)
	{

	}

	public bool CheckNewHighScore(int score)
	{
		return true;
	}
}
