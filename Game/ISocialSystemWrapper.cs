/*
 * Social network contract: initialize and connect, check authentication, and post text with an
 * optional image or link. It also reads the user id and friends without the app, checks and sets
 * high scores, and fetches scores through a callback that receives a string and an object.
 */
using System;
using System.Collections.Generic;

public interface ISocialSystemWrapper
{
    void Initialize();

    bool ConnectToSocialPlugin();

    bool IsUserAuthenticated();

    bool PostMessage(string message);

    bool PostMessageWithImage(string message, string texPath);

    bool PostMessageWithLink(string message, string link, string linkName);

    bool CheckNewHighScore(int p);

    string GetUserId();

    List<string> GetFriendsWithoutApp();

    void SetHighScore(int score);

    void GetScores(string id, Action<string, object> OnGetScoresComplete);
}
