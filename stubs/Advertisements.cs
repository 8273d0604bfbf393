// Stand-in for the engine's ads service (UnityEngine.Advertisements): it initialises and logs; a
// video "closes" at once, watched to the end, and fires the result callback.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported = true;

        public static void Initialize(string gameId, bool testMode)
        {
            Debug.Log("Advertisement.Initialize " + gameId);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Advertisement video shown and closed: " + placementId);
            options.resultCallback(ShowResult.Finished);
        }
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public enum ShowResult
    {
        Finished
    }
}
