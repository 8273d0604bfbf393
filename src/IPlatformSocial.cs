/*
 * Wraps Unity's Social API for Game Center sign-in. Authenticate starts sign-in only when the
 * local user isn't authenticated, and on success loads friends and achievements. GetUserId returns
 * the local user's id, or an empty string until sign-in succeeds.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine;

interface IPlatformSocial
{
    void Authenticate();
    string GetUserId();

}
public class GamecenterSocial : IPlatformSocial
{
    public GamecenterSocial()
    {
    }


    public void Authenticate()
    {
        Debug.Log("try HandleAuthenticated...." + Social.localUser.authenticated);
        
        // Calling Authenticate again after sign-in does nothing beyond the log line.
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(HandleAuthenticated);
        }
    }

    private void HandleAuthenticated(bool isSuccess)
    {
        Debug.Log("GameCenter HandleAuthenticated...." + isSuccess);
        if (isSuccess)
        {
            Social.localUser.LoadFriends(HandleFriendsLoaded);
            Social.LoadAchievements(HandleAchievementsLoaded);

            Debug.Log("Gamecenter id : :" + Social.localUser.id);
        }
    }

    void HandleFriendsLoaded(bool isSuccess)
    {
    }

    void HandleAchievementsLoaded(IAchievement[] achievements)
    {
    }

    public string GetUserId()
    {
        if (Social.localUser.authenticated)
        {
            return Social.localUser.id.ToString();
        }
        return string.Empty;
    }
}
