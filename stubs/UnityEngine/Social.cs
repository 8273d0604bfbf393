// Stand-in for the engine's Social API and the phone's sign-in services: a local player signs in
// at once; the active platform is the Google Play Games stand-in.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
    }

    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        string id { get; }
        void Authenticate(Action<bool> callback);
        void LoadFriends(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void LoadAchievements(Action<IAchievement[]> callback);
    }

    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; set; }

        public string userName
        {
            get { return Environment.UserName; }
        }

        public string id
        {
            get { return "local-" + Environment.UserName; }
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void LoadFriends(Action<bool> callback)
        {
            callback(true);
        }
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        public static ISocialPlatform Active = new GooglePlayGames.PlayGamesPlatform();

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            Active.LoadAchievements(callback);
        }
    }
}

namespace GooglePlayGames
{
    using UnityEngine.SocialPlatforms;

    public class PlayGamesPlatform : ISocialPlatform
    {
        readonly LocalUser user = new LocalUser();

        public ILocalUser localUser
        {
            get { return user; }
        }

        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            // Always empty, unlike the real platform, which returns the player's achievements.
            callback(new IAchievement[0]);
        }

        public void SignOut()
        {
            user.authenticated = false;
        }
    }
}
