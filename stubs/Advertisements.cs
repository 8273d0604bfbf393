// Stand-in for the engine's ads service (UnityEngine.Advertisements): it initialises and logs.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported = true;
        public static bool isInitialized;

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
            Debug.Log("Advertisement.Initialize " + gameId);
        }
    }
}
