// Stand-in for Unity's IMGUI (GUI, GUILayout, styles and skin): it draws nothing, but writes the
// area, labels, [buttons] and <text fields> into Engine.Drawn, a line a horizontal group, and
// answers the click or typing that the host gave for this pass (see Engine in UnityEngine.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle { Normal, Bold }

    public enum TextAnchor { UpperLeft, MiddleLeft }

    public class GUIStyleState
    {
        public Texture2D background { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyle() { }

        /// <summary>
        /// Copies only font size, font style, alignment and the normal background, whereas Unity's
        /// copy constructor copies every property of the style.
        /// </summary>
        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            fontStyle = other.fontStyle;
            alignment = other.alignment;
            normal.background = other.normal.background;
        }

        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public GUIStyleState normal { get; } = new();
    }

    public class GUISkin
    {
        public GUIStyle label { get; } = new();
        public GUIStyle textField { get; } = new();
        public GUIStyle button { get; } = new();
    }

    public sealed class GUILayoutOption { }

    public static class GUI
    {
        public static GUISkin skin { get; } = new();
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
        public static Color color { get; set; } = Color.white;

        public static void DrawTexture(Rect position, Texture2D image) { }
    }

    public static class GUILayout
    {
        /// <summary>
        /// The size is ignored: unlike Unity's option, this one carries no value, so layout widths
        /// and heights have no effect here.
        /// </summary>
        public static GUILayoutOption Width(float width) => new();
        public static GUILayoutOption Height(float height) => new();
        public static GUILayoutOption ExpandWidth(bool expand) => new();

        private static List<string> _row;

        /// <summary>Drawn as "area x,y wxh", with the GUI scale behind it when it is not 1.</summary>
        public static void BeginArea(Rect screenRect)
        {
            var scale = GUI.matrix.scale.x;
            Draw(FormattableString.Invariant($"area {screenRect.x},{screenRect.y} {screenRect.width}x{screenRect.height}")
                 + (scale == 1f ? "" : FormattableString.Invariant($" scale {scale:0.00}")));
        }

        public static void EndArea() { }

        public static void BeginHorizontal(params GUILayoutOption[] options) => _row = new List<string>();
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) => _row = new List<string>();

        public static void EndHorizontal()
        {
            if (_row.Count > 0) Engine.Drawn.Add(string.Join("  ", _row));
            _row = null;
        }

        /// <summary>
        /// Returns the position it was given, so the view never scrolls; in Unity, the returned
        /// position follows the player's scrolling.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
        public static void EndScrollView() { }
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }

        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => Draw(text);

        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            Draw("[" + text + "]");
            var pass = Engine.Current;
            if (pass?.Click == null || pass.Hit || !text.Contains(pass.Click)) return false;
            return pass.Hit = ++pass.Seen == pass.Nth;
        }

        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            Draw("<" + text + ">");
            var pass = Engine.Current;
            if (pass?.Shown == null || pass.Hit || text != pass.Shown) return text;
            pass.Hit = true;
            return pass.Typed;
        }

        private static void Draw(string text)
        {
            text = text.Replace('\n', ' ');
            if (_row != null) _row.Add(text);
            else Engine.Drawn.Add(text);
        }
    }
}
