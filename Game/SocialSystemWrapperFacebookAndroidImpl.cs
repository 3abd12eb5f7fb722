/*
 * Facebook social wrapper for Android built on the Prime31 plugin. Initialize starts the plugin
 * and hooks the login and reauthorization events. A successful login fetches the user id and
 * requests publish permissions once, and a successful reauthorization loads friends and scores.
 * Results arrive through asynchronous callbacks that fill the cached user id, highscore and friend
 * lists, so the getters return null or empty values until those callbacks have run.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;


public class SocialSystemWrapperFacebookAndroidImpl : ISocialSystemWrapper {
	[System.NonSerialized]
	public string AppId = "YOUR_FACEBOOK_APP_ID";
	private string userId = null;
	/// <summary>
	/// Set once Reauthorize has been requested, so later logins do not ask for publish permissions
	/// again.
	/// </summary>
	private bool postingauthorization = false;
	private List<string>FriendsWithoutApp = null;
	private List<string>FriendsWithApp = null;
	/// <summary>
	/// Best known score. SetHighScore only raises it, while the scores callback overwrites it with
	/// the user's own entry.
	/// </summary>
	private int highscore = 0;

	public SocialSystemWrapperFacebookAndroidImpl()
	{

	}

	/// <summary>
	/// Returns the cached id at once. When none is cached, it starts a "me" request and returns
	/// null or empty. The id is set later in the callback, which then also requests scores.
	/// </summary>
	public string GetUserId()
	{
		if(this.userId == null || this.userId == string.Empty)
		{
			Facebook.instance.graphRequest("me",HTTPVerb.GET, (error, obj) => {
				if (error != null) {
					return;
				}
				else
				{
					var dict = obj as Dictionary<string, object>;
					this.userId = dict["id"].ToString();
					Facebook.instance.graphRequest("YOUR_FACEBOOK_APP_ID/scores",HTTPVerb.GET, OnGetScoresComplete);
				}
					});
		}
		return userId;
	}

	/// <summary>
	/// Compares against the cached highscore, which is 0 until scores load, so before then any
	/// positive score counts as new.
	/// </summary>
	public bool CheckNewHighScore(int score)
	{
		if(score > this.highscore)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only raises the cached value; nothing is sent to Facebook.
	/// </summary>
	public void SetHighScore(int score)
	{
		if(score > this.highscore)
		{
			this.highscore = score;
		}
	}

	/// <summary>
	/// Walks the returned score entries and keeps the score whose user id matches GetUserId. The
	/// score is read as text and parsed, so "120" becomes 120. While no id is cached, GetUserId
	/// returns null, starts another request, and no entry matches.
	/// </summary>
	private void OnGetScoresComplete( string error, object result )
	{
		if( error != null )
		{
			Debug.LogError( "Facebook getFriends error: " + error );
		}
		else
		{
			var dict = result as Dictionary<string, object>;
			var data = dict["data"] as List<object>;

			for (int i = 0; i < data.Count; i++)
			{
				var gameScore = data[i] as Dictionary<string, object>;
				Dictionary<string, object> user = gameScore ["user"] as Dictionary<string, object>;

				string id = "" + user["id"];
				string scoreValueString = "" + gameScore["score"];
				int userScore = System.Convert.ToInt32(scoreValueString);
				if(id == this.GetUserId())
				{
					Debug.Log("Found own highscore: " + userScore);
					this.highscore = userScore;
				}

			}
			
		}
	}
	
	/// <summary>
	/// While the list is null, each call starts a friends request and returns a new empty list.
	/// Once GetFriendsComplete has run, calls return the cached list.
	/// </summary>
	public List<string> GetFriendsWithoutApp()
	{
		if(this.FriendsWithoutApp == null)
		{
			Facebook.instance.getFriendsInstalled( GetFriendsComplete );
			return new List<string>();
		}
		else
		{
			return this.FriendsWithoutApp;
		}
	}

	public List<string> GetFriendsWithApp()
	{
		if(this.FriendsWithApp == null)
		{
			Facebook.instance.getFriendsInstalled( GetFriendsComplete );
			return new List<string>();
		}
		else
		{
			return this.FriendsWithApp;
		}
	}

	private void completionHandler(string error, object result)
	{
		if(error != null)
		{
			UnityEngine.Debug.LogError(error);
		}
		else
		{
			UnityEngine.Debug.Log("FaceBook message: " + result);
		}
	}

	#region ISocialSystemWrapper implementation
	public void Initialize()
	{
		// turn on the debug spew
		FacebookAndroid.init( true);
		// Each handler is removed before it is added, so calling Initialize again does not
		// register it twice.
		FacebookManager.loginFailedEvent -= FacebookManager_loginFailedEvent;
		FacebookManager.loginFailedEvent += FacebookManager_loginFailedEvent;
		FacebookManager.sessionOpenedEvent -= FacebookManager_loginSucceededEvent;
		FacebookManager.sessionOpenedEvent += FacebookManager_loginSucceededEvent;
		FacebookManager.reauthorizationSucceededEvent -= StartFB;
		FacebookManager.reauthorizationSucceededEvent += StartFB;
	}
	
	/// <summary>
	/// Friend and score loading does not happen here; it waits for reauthorization to succeed,
	/// which runs StartFB.
	/// </summary>
	void FacebookManager_loginSucceededEvent()
	{		
		Debug.Log("logged in to facebook");
		GetUserId();
		if(!postingauthorization)
		{
			Reauthorize();
		}
	}
	void StartFB()
	{
		Debug.Log("Initializing friends and scores");
		Facebook.instance.getFriendsInstalled(GetFriendsComplete);
		Facebook.instance.graphRequest("YOUR_FACEBOOK_APP_ID/scores",HTTPVerb.GET, OnGetScoresComplete);
	}

	/// <summary>
	/// Rebuilds both friend lists from scratch. A friend counts as having the app when its
	/// dictionary holds an "installed" key, whatever that key's value.
	/// </summary>
	void GetFriendsComplete( string error, object result )
	{
		if( error != null )
		{
			Debug.LogError( "Get FaceBook friends error: " + error );
		}
		else
		{
			var dict = result as Dictionary<string,object>;
			var data = dict["data"] as List<object>;

			this.FriendsWithoutApp = new List<string>();
			this.FriendsWithApp = new List<string>();
			
			for( var i = 0; i < data.Count; i++ )
			{
				var friendDict = data[i] as Dictionary<string,object>;
				bool installed = false;
				foreach(object key in friendDict.Keys)
				{
					if(key.ToString() == "installed")
					{
						installed = true;
					}
				}
				if(!installed)
				{
					this.FriendsWithoutApp.Add(friendDict["id"].ToString());
				}
				else
				{
					this.FriendsWithApp.Add(friendDict["id"].ToString());
				}
			}
		}
		
	}

	void FacebookManager_loginFailedEvent(P31Error obj)
	{

		Debug.LogWarning("failed to login to facebook!!: " +
		                 "code: " + obj.code + 
		                 " message: " + obj.message + 
		                 " userInfo: " + obj.userInfo);
	}
	/// <summary>
	/// Starts the read-permission login and returns true without waiting. The outcome arrives
	/// through the login events hooked in Initialize.
	/// </summary>
	public bool ConnectToSocialPlugin()
	{
		FacebookAndroid.loginWithReadPermissions(new string[] {"read_friendlists"});
		return true;
	}

	public bool Reauthorize()
	{
		FacebookAndroid.reauthorizeWithPublishPermissions(new string[] {"publish_actions","publish_stream"}, FacebookSessionDefaultAudience.Friends);
		this.postingauthorization = true;
		return true;
	}


	public bool IsUserAuthenticated()
	{
		return FacebookAndroid.isSessionValid();
	}
	
	/// <summary>
	/// Returns true as soon as the post is requested. The result is only logged, by
	/// completionHandler.
	/// </summary>
	public bool PostMessage(string message)
	{
		Facebook.instance.postMessage(message, completionHandler);
		return true;
	}

	/// <summary>
	/// The texture must exist under Resources at texPath and be readable so it can be encoded as
	/// PNG.
	/// </summary>
	public bool PostMessageWithImage(string message, string texPath)
	{
		Texture2D tex = Resources.Load(texPath) as Texture2D;
		byte[] texBytes =  tex.EncodeToPNG();
		Facebook.instance.postImage(texBytes, message, completionHandler);
		return true;
	}

	public bool PostMessageWithLink(string message, string link, string linkName)
	{
		Facebook.instance.postMessageWithLink(message, link, linkName, completionHandler);
		return true;
	}

	/// <summary>
	/// Requests the scores under AppId and reports to the caller's callback instead of
	/// OnGetScoresComplete.
	/// </summary>
	public void GetScores(string id, System.Action<string, object> OnGetScoresComplete)
	{
		Facebook.instance.graphRequest(AppId+"/scores", HTTPVerb.GET , OnGetScoresComplete);
	}
	
	#endregion


}
