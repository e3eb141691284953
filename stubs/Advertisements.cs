// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): an ad service is not rebuilt. An ad is
// always ready, and showing one prints it and reports the result at once: a watched ad finishes,
// unless the host sets another result for the next ad.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool ready = true;
        public static ShowResult nextResult = ShowResult.Finished;

        public static bool IsReady() { return ready; }

        public static void Show() { Show(null, null); }

        public static void Show(string zoneId, ShowOptions options)
        {
            ShowResult result = nextResult;
            nextResult = ShowResult.Finished;
            Host.Log("[ads] unity video " + (zoneId ?? "default") + ": " + result);
            options?.resultCallback?.Invoke(result);
        }
    }
}
