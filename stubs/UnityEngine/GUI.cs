// Stand-in of the Unity engine (not Unity's code): immediate-mode GUI. Each frame's textures,
// labels and buttons are kept as that frame's picture; a button returns true once for a tap
// inside its rect, as mapped by GUI.matrix.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public string name = "";
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
        internal static readonly List<string> records = new List<string>();
        static readonly List<string> drawing = new List<string>();
        static Vector2? tap;

        public static IReadOnlyList<string> LastFrame => records;
        public static void Tap(float x, float y) => tap = new Vector2(x, y);

        internal static void BeginFrame()
        {
            drawing.Clear();
            matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
        }

        internal static void EndFrame()
        {
            records.Clear();
            records.AddRange(drawing);
            tap = null;
        }

        static Rect OnScreen(Rect r)
        {
            var a = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0));
            var b = matrix.MultiplyPoint3x4(new Vector3(r.x + r.width, r.y + r.height, 0));
            return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
        }

        public static void DrawTexture(Rect position, Texture image) =>
            drawing.Add("texture " + (image == null ? "none" : image.name) + " " + OnScreen(position));

        /// <summary>
        /// The style is ignored; Unity draws the label with it.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) =>
            drawing.Add("label \"" + text + "\" " + OnScreen(position));

        /// <summary>
        /// True on a tap inside the rect; Unity reports a click when a press begun on the button is
        /// released over it.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            var r = OnScreen(position);
            drawing.Add("button " + style?.name + (text == "" ? "" : " \"" + text + "\"") + " " + r);
            if (tap == null || !r.Contains(tap.Value)) return false;
            tap = null;
            return true;
        }
    }
}
