// Stand-in for the ad service: no service behind it. Ready once initialized; the host reads how
// many ads were shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; internal set; }
        public static int shownCount { get; internal set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static void Show()
        {
            shownCount++;
        }
    }
}
