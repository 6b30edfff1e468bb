// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI). Nothing is rendered: each Box and
// Button is recorded with its visible rect on screen, clipped by the enclosing groups, for the host
// to read; a Button is pressed when the host's click of this frame lies in that rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>One thing drawn: a Box's texture name or a Button's text, and where it shows.</summary>
        public struct Drawn
        {
            public string what;
            public Rect visible;
        }

        /// <summary>What the loaded scene's last GUI pass drew, in order.</summary>
        public static List<Drawn> drawn = new List<Drawn>();
        /// <summary>The host's click of this frame, in GUI coordinates, or null.</summary>
        public static Vector2? click;
        public static Color contentColor;

        // Each open group: its origin on screen and the part of the screen it lets show.
        static readonly Stack<(Vector2 origin, Rect clip)> groups = new Stack<(Vector2, Rect)>();

        internal static void BeginPass()
        {
            drawn.Clear();
            groups.Clear();
        }

        public static void BeginGroup(Rect position)
        {
            var onScreen = OnScreen(position);
            groups.Push((new Vector2(onScreen.x, onScreen.y), Clip(onScreen)));
        }

        public static void EndGroup() => groups.Pop();

        public static void Box(Rect position, Texture image, GUIStyle style) =>
            drawn.Add(new Drawn { what = image?.name, visible = Clip(OnScreen(position)) });

        public static bool Button(Rect position, string text)
        {
            var visible = Clip(OnScreen(position));
            drawn.Add(new Drawn { what = text, visible = visible });
            return click is Vector2 p && visible.Contains(p);
        }

        static Rect OnScreen(Rect r)
        {
            var origin = groups.Count > 0 ? groups.Peek().origin : new Vector2(0, 0);
            return new Rect(origin.x + r.x, origin.y + r.y, r.width, r.height);
        }

        // The part of r inside the innermost group (the screen when there is none).
        static Rect Clip(Rect r)
        {
            var c = groups.Count > 0 ? groups.Peek().clip : new Rect(0, 0, Screen.width, Screen.height);
            float x0 = Math.Max(r.x, c.x), y0 = Math.Max(r.y, c.y);
            float x1 = Math.Min(r.xMax, c.xMax), y1 = Math.Min(r.yMax, c.yMax);
            return new Rect(x0, y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0));
        }
    }
}
