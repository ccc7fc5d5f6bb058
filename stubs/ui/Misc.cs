// Stand-ins for small parts of the maker's framework on the engine: easing curve (bririlin.unity.graph.Graph),
// sprite depth sorting (bririlin.unity.graphics.MeshManager), 3D vector (bririlin.unity.m3d4.util3d.Vector3D)
// and the native text-input panel (bririlin.kfw.panel.MainPanel), which the host answers.
using System;
using bririlin.unity.ui;

namespace bririlin.unity.graph
{
    public static class Graph
    {
        // Value between from and to at position pos of 0..range; curve 0 is linear, higher eases out more.
        public static int Easing(int from, int to, int range, int pos, int curve)
        {
            double t = range <= 0 ? 1 : Math.Clamp((double)pos / range, 0, 1);
            if (curve > 0) t = 1 - Math.Pow(1 - t, 1 + curve / 50.0);
            return from + (int)Math.Round((to - from) * t);
        }
    }
}

namespace bririlin.unity.graphics
{
    public class MeshManager
    {
        public void SetDepth(int depth, bool absolute) { }
    }
}

namespace bririlin.unity.m3d4.util3d
{
    public class Vector3D
    {
        public float x_, y_, z_;

        public Vector3D() { }
        public Vector3D(float x, float y, float z) { Set(x, y, z); }
        public Vector3D(Vector3D v) { Set(v); }
        public void Set(float x, float y, float z) { x_ = x; y_ = y; z_ = z; }
        public void Set(Vector3D v) { Set(v.x_, v.y_, v.z_); }
        public void Add(Vector3D v) { x_ += v.x_; y_ += v.y_; z_ += v.z_; }
    }
}

namespace bririlin.kfw.panel
{
    // Asks the player for a text (a name); the host's "text STRING" answers the open panel.
    public class MainPanel
    {
        // Gets the entered text.
        public delegate void OnFinishMethod(string text);

        static MainPanel open_;
        readonly string title_, text_;
        readonly int maxLength_; // in half-width characters
        OnFinishMethod onFinish_;

        public MainPanel(string title, string text, int maxLength)
        {
            title_ = title; text_ = text ?? ""; maxLength_ = maxLength;
        }

        public void Show(Canvas canvas, OnFinishMethod onFinish)
        {
            onFinish_ = onFinish;
            open_ = this;
            Console.WriteLine("[input] " + title_ + " (now: " + text_ + ")");
        }

        public static bool IsOpen() { return open_ != null; }

        // Gives the text (cut to the panel's length) to the open panel; false if none is open.
        public static bool Answer(string text)
        {
            MainPanel p = open_;
            if (p == null) return false;
            open_ = null;
            int len = 0, n = 0;
            for (; n < text.Length; n++)
            {
                len += text[n] < 0x100 || (text[n] >= 0xff61 && text[n] <= 0xff9f) ? 1 : 2;
                if (len > p.maxLength_) break;
            }
            p.onFinish_(text.Substring(0, n));
            return true;
        }
    }
}
