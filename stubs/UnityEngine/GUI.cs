// Stand-in for Unity's immediate-mode GUI: a label is kept so the host can print it.
namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, MiddleCenter }

    public class GUIStyleState { public Color textColor; }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) { Engine.Labels.Add(text); }
    }
}
