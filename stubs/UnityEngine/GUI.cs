// Stand-in for the game engine (UnityEngine): not the engine itself. The immediate-mode GUI
// records what each frame draws in GUI.Drawn; a click from the host presses the first button
// or toggle under it.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScaleMode
    {
        StretchToFill,
        ScaleAndCrop,
        ScaleToFit
    }

    public class GUIStyle
    {
        public string name = "";
        public int fontSize;
        public float fixedWidth;
        public float fixedHeight;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUIStyle horizontalSlider = new GUIStyle();
        public GUIStyle horizontalSliderThumb = new GUIStyle();
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text) { this.text = text; }
    }

    public static class GUI
    {
        public class Entry
        {
            public string kind, texture, text, style;
            public Rect rect;

            public override string ToString()
            {
                return kind + " " + rect + (texture != null ? " texture=" + texture : "") + (text != null ? " text=\"" + text + "\"" : "") + (style != null ? " style=" + style : "");
            }
        }

        public static GUISkin skin;

        /// <summary>What the last frame's OnGUI drew, in order.</summary>
        public static readonly List<Entry> Drawn = new List<Entry>();

        static void Add(string kind, Rect rect, Texture texture, string text, GUIStyle style)
        {
            Drawn.Add(new Entry { kind = kind, rect = rect, texture = texture == null ? null : texture.name, text = string.IsNullOrEmpty(text) ? null : text, style = style == null ? null : style.name });
        }

        static bool Pressed(Rect rect)
        {
            // A press needs the host's click inside the rect, and the first control drawn under it
            // takes the click. Unity instead reports a button as pressed when the mouse is
            // released over it.
            if (Host.click == null || !rect.Contains(Host.click.Value)) return false;
            Host.click = null;
            return true;
        }

        public static void DrawTexture(Rect position, Texture image) { Add("Texture", position, image, null, null); }
        /// <summary>
        /// The scale mode is ignored here, unlike Unity, which uses it to fit the image to the
        /// rect.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }

        public static void Label(Rect position, string text) { Add("Label", position, null, text, null); }
        public static void Label(Rect position, string text, GUIStyle style) { Add("Label", position, null, text, style); }

        public static void Box(Rect position, string text) { Add("Box", position, null, text, null); }
        public static void Box(Rect position, GUIContent content) { Box(position, content.text); }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Add("Button", position, null, text, style);
            return Pressed(position);
        }

        public static bool Toggle(Rect position, bool value, GUIContent content)
        {
            Add("Toggle", position, null, content.text + (value ? " [on]" : " [off]"), null);
            return Pressed(position) ? !value : value;
        }
    }
}
