// Stand-in for Unity's scene manager, rendering enums and analytics service. Analytics prints each
// event with its parameters instead of sending it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame every scene object goes and the host builds this scene.</summary>
        public static void LoadScene(int sceneBuildIndex) { Engine.RequestScene(sceneBuildIndex); }
    }
}

namespace UnityEngine.Rendering
{
    public enum LightShadowResolution { FromQualitySettings, Low, Medium, High, VeryHigh }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            string data = string.Join(", ", eventData.Select(kv => kv.Key + "=" + kv.Value));
            Engine.Out.WriteLine("analytics " + customEventName + " {" + data + "}");
            return AnalyticsResult.Ok;
        }
    }
}
