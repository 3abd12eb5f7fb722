/*
 * Builds the friends' score list from the score data returned by the wrapper. One row is created
 * per entry, with position, first name and score, and each row's avatar is loaded in a coroutine.
 * The invite row is placed under the last row. The scores are also stored in DIContainer, keyed by
 * score, for FBConnectButton to compare against. Enabling the board subscribes to the
 * reauthorization and login-failure events and requests scores at once. Disabling it clears the
 * rows and hides the invite row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class FBLeaderBoard : MonoBehaviour
{
    public Transform m_FriendsProfilePrefab;
    public Transform m_ErrorPrefab;
    public Transform m_LeaderboardList;
    public Transform m_InviteFriends;
    public GameObject m_ConnectButton;

    /// <summary>
    /// Counts "400 bad request" retries; after five no further request is made.
    /// </summary>
    private int m_getScoreTries;

    private void OnDisable()
    {
        ClearLeaderBoard();
        

        if (m_InviteFriends != null)m_InviteFriends.gameObject.SetActiveRecursively(false);
    }


    void OnDestroy()
    {
        FacebookManager.reauthorizationSucceededEvent -= ShowLeadboard;
        FacebookManager.loginFailedEvent -= FillDebugList;
    }

    private void OnEnable()
    {
        // Unsubscribing first prevents duplicate handlers when the board is enabled repeatedly.
        FacebookManager.reauthorizationSucceededEvent -= ShowLeadboard;
        FacebookManager.reauthorizationSucceededEvent += ShowLeadboard;
        FacebookManager.loginFailedEvent -= FillDebugList;
        FacebookManager.loginFailedEvent += FillDebugList;
        ShowLeadboard();
    }

    public void ShowLeadboard()
    {
        DIContainer.GetFacebookWrapper().GetScores(DIContainer.GetFacebookWrapper().GetUserId(), OnGetScoresComplete);
    }

    /// <summary>
    /// On login failure, clears the rows, shows the connect button and its list element, and asks
    /// the grid to reposition.
    /// </summary>
    private void FillDebugList(Prime31.P31Error error)
    {
        ClearLeaderBoard();
        m_ConnectButton.SetActiveRecursively(true);

        if (m_ConnectButton.GetComponentInChildren<FBConnectButton>() != null)
        {
            m_ConnectButton.GetComponentInChildren<FBConnectButton>().ListElement.SetActiveRecursively(true); 
        }

        Debug.Log("Facebook connection failed: " + error);
        m_LeaderboardList.GetComponent<UIGrid>().repositionNow = true;
    }

    private void ClearLeaderBoard()
    {
        // Children are collected first and destroyed afterwards, so the transform is not changed
        // while it is being enumerated. The invite row is kept, and nothing is collected while
        // m_InviteFriends is null.
        var cacheChildren = new List<GameObject>();
        if (m_LeaderboardList.childCount > 0)
        {
            foreach (Transform child in m_LeaderboardList)
            {
                if (m_InviteFriends != null && child != m_InviteFriends) cacheChildren.Add(child.gameObject);
            }
            foreach (GameObject child in cacheChildren)
            {
                Destroy(child.gameObject);
            }
        }
    }

    private void OnGetScoresComplete(string error, object result)
    {
        ClearLeaderBoard();
        if (error != null)
        {
            Debug.LogError("Facebook getFriends error in Leaderboard: " + error);
            // This error shows the error row at the top and hides the invite row.
            if (error.Contains("filenotfoundexception"))
            {
                Transform entryTransform = (Transform)Instantiate(this.m_ErrorPrefab);
                entryTransform.parent = this.m_LeaderboardList;
                entryTransform.gameObject.SetActiveRecursively(true);
                entryTransform.localPosition = new Vector3(0, 0, 0);
                m_InviteFriends.gameObject.SetActiveRecursively(false);

            }
            if (error == "400 bad request")
            {
                m_getScoreTries++;
                if (m_getScoreTries <= 5)
                {
                    Facebook.instance.graphRequest("YOUR_FACEBOOK_APP_ID/scores", Prime31.HTTPVerb.GET, OnGetScoresComplete);
                }
            }
        }
        else
        {
            Debug.Log("Retrieved score data from Facebook");
            var dict = result as Dictionary<string, object>;
            var dataList = dict["data"] as List<object>;
            // Keys must be unique, so a tied score is lowered until it is free. Example: two
            // friends at 500 are stored as 500 and 499.
            Dictionary<int, string> UserList = new Dictionary<int, string>();
            string name;
            for (int i = 0; i < dataList.Count; i++)
            {
                var gameScore = dataList[i] as Dictionary<string, object>;
                var user = gameScore["user"] as Dictionary<string, object>;
                name = string.Empty + user["name"];
                string userId = string.Empty + user["id"];
                string score = string.Empty + gameScore["score"];
                // Only the first word of the name is shown.
                name = name.Split(' ')[0];
                int scoreToCheck = Convert.ToInt32(score);
                while (UserList.ContainsKey(scoreToCheck))
                {
                    scoreToCheck--;
                }
                UserList.Add(scoreToCheck, userId);

                Transform entryTransform = (Transform)Instantiate(this.m_FriendsProfilePrefab);
                entryTransform.parent = this.m_LeaderboardList;
                // Rows are spaced 135 units apart downward in the order the data arrives.
                entryTransform.localPosition = new Vector3(0, -135 * i, 0);
                entryTransform.FindChild("2_Name/Label").GetComponent<UILabel>().text = name;
                entryTransform.FindChild("4_Score/Label").GetComponent<UILabel>().text = score;
                entryTransform.FindChild("1_Position/Label").GetComponent<UILabel>().text = string.Empty + (i + 1) + ".";
                StartCoroutine(this.fetchAndShowProfileImage(userId, entryTransform));
            }
            m_InviteFriends.gameObject.SetActiveRecursively(true);
            // The first time, the invite row is placed using the child count minus one, because
            // the invite row is itself a child of the list. Later it is placed by the number of
            // score entries.
            if (m_scoresShownCount == 0)
            {
                m_InviteFriends.localPosition = new Vector3(0, -135 * (m_LeaderboardList.childCount -1), 0);
                m_scoresShownCount++;
            }
            else
            {
                m_InviteFriends.localPosition = new Vector3(0, -135 * dataList.Count, 0);
            }
           
            DIContainer.SetFriendScores(UserList);

        }
    }

    int m_scoresShownCount;

    /// <summary>
    /// Downloads the square profile picture for the user id. For one special id it uses a fixed
    /// picture after a two-second wait.
    /// </summary>
    private IEnumerator fetchAndShowProfileImage(string _userId, Transform profile)
    {
       
        var url = string.Format("http://graph.facebook.com/{0}/picture?type=square", _userId);
        if (_userId == "teststring")
        {
            url = "http://graph.facebook.com/100000000000000/picture?type=square";
            yield return new WaitForSeconds(2);
        }
        Debug.Log("fetching profile image from url: " + url);
        var www = new WWW(url);
        yield return www;
        if (www.error != null)
        {
            Debug.Log("Error attempting to load profile image: " + www.error);
        }
        else if (profile != null)
        {
            Debug.Log("got texture: " + www.texture);
            // The material is copied so the texture change affects only this row's icon.
            Material newMat = new Material(profile.FindChild("3_Avatar/Icon").GetComponent<UITexture>().material);
            newMat.mainTexture = www.texture;
            profile.FindChild("3_Avatar/Icon").GetComponent<UITexture>().material = newMat;
            // Moves the icon 0.1 units down on the y axis.
            profile.FindChild("3_Avatar/Icon").localPosition = new Vector3(profile.FindChild("3_Avatar/Icon").localPosition.x, profile.FindChild("3_Avatar/Icon").localPosition.y - 0.1f, profile.FindChild("3_Avatar/Icon").localPosition.z);
        }
    }

}
