// Stand-in for the Unity engine's immediate GUI (not rebuilt here): nothing is drawn; each call
// adds a line to the frame's screen record, and a button answers the host's click.
namespace UnityEngine
{
    public static class GUI
    {
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Record(position, "button " + style.index);
            if (!Input.clicked || Input.clickUsed || !position.Contains(Input.clickX, Input.clickY)) return false;
            Input.clickUsed = true;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Record(position, "label " + style.index + " \"" + text + "\"");
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Record(position, "texture " + (image == null ? "none" : image.name));
        }

        static void Record(Rect r, string what)
        {
            EngineHost.screen.Add(string.Format("{0} at {1:0},{2:0} {3:0}x{4:0}", what, r.x, r.y, r.width, r.height));
        }
    }

    /// <summary>The skin's art is missing: its custom styles are blank placeholders that know their index.</summary>
    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[62];

        public GUISkin()
        {
            for (int i = 0; i < customStyles.Length; i++) customStyles[i] = new GUIStyle { index = i };
        }
    }

    public class GUIStyle
    {
        public int index;
    }
}
