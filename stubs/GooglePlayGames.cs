// Stand-in for the Play Games sign-in service: no service behind it. Sign-in succeeds unless the
// host sets signInFails; reports and screens are recorded for the host to read.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool signInFails;
        public static PlayGamesPlatform Instance { get; internal set; }

        private readonly UnityEngine.SocialPlatforms.Impl.LocalUser user = new UnityEngine.SocialPlatforms.Impl.LocalUser();
        public readonly List<KeyValuePair<string, double>> progressReported = new List<KeyValuePair<string, double>>();
        public readonly List<KeyValuePair<string, long>> scoresReported = new List<KeyValuePair<string, long>>();
        public readonly List<string> shown = new List<string>();

        private PlayGamesPlatform()
        {
            user.signIn = () => !signInFails;
        }

        public static PlayGamesPlatform Activate()
        {
            if (Instance == null) Instance = new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser { get { return user; } }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            progressReported.Add(new KeyValuePair<string, double>(achievementID, progress));
            callback(user.authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            scoresReported.Add(new KeyValuePair<string, long>(board, score));
            callback(user.authenticated);
        }

        public void ShowAchievementsUI()
        {
            shown.Add("achievements");
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            shown.Add(leaderboardId);
        }
    }
}

// Types that the sources name and never call.
namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus
    {
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent
    {
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }
}
