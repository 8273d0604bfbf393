// Stand-in for the engine's immediate GUI: a button is "pressed" in the OnGUI pass after the host
// names its caption; the buttons drawn are listed for the tests.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static string pressed;
        public static readonly List<string> drawn = new List<string>();
        public static GUISkin skin = new GUISkin();

        public static bool Button(Rect position, string text)
        {
            if (!drawn.Contains(text))
            {
                drawn.Add(text);
            }
            return pressed == text;
        }
    }

    public class GUISkin
    {
        public GUIStyle textArea = new GUIStyle();
        public GUIStyle button = new GUIStyle();
    }

    public class GUIStyle
    {
        public int fontSize;
    }
}
