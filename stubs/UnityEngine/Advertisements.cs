// Stand-in for Unity Ads. There is no ad network here: Show reports ShowResult.Failed to its
// callback at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions { public Action<ShowResult> resultCallback { get; set; } }

    public static class Advertisement
    {
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Engine.Out.WriteLine("ads: no ad network here, '" + placementId + "' failed");
            if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Failed);
        }
    }
}
