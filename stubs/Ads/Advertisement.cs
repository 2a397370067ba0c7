// Stand-in for the ad service (not the real one): it shows nothing and says so in one printed line.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static void Show(string placementId)
        {
            Engine.Print("ad: " + placementId + " (ad service stand-in: no ad shown)");
        }
    }
}
