// Stand-in for the Unity engine's social API: Social passes every call to the active platform.
// Before a platform is activated nobody is signed in and every report answers false.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static SocialPlatforms.ISocialPlatform Active = new SocialPlatforms.Local();

        public static SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ShowAchievementsUI()
        {
            Active.ShowAchievementsUI();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
    }

    // The platform before any is activated: no service behind it.
    public class Local : ISocialPlatform
    {
        private readonly Impl.LocalUser user = new Impl.LocalUser();

        public ILocalUser localUser { get { return user; } }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(false); }
        public void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
        public void ShowAchievementsUI() { }
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    // A local user whose sign-in answers what the platform behind it allows; by itself, never.
    public class LocalUser : ILocalUser
    {
        internal Func<bool> signIn = () => false;

        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = signIn();
            callback(authenticated);
        }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    // The iOS platform; named only by a using directive, never called.
    public class GameCenterPlatform
    {
    }
}
