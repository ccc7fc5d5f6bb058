// Stand-in for the maker's renderer (bririlin.unity.ui: Graphics, Font, Image, TextLayout) on the engine:
// draws no pixels; Graphics keeps the strings drawn in the current frame with their screen positions
// (the numbers drawn with digit sprite sheets too, as text).
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace bririlin.unity.ui
{
    public class Graphics
    {
        public const int LEFT = 1, HCENTER = 2, RIGHT = 4, TOP = 16, VCENTER = 32, BOTTOM = 64;

        // One string drawn this frame: top-left position on the screen (origin applied).
        public class DrawnText
        {
            public int x_, y_;
            public string text_;
            internal SortedList<int, char> letters_; // a number drawn letter by letter: its letters by x
            internal int end_;
            public override string ToString() { return x_ + "," + y_ + " " + text_; }
        }

        readonly List<DrawnText> texts_ = new List<DrawnText>();
        readonly Stack<int[]> clips_ = new Stack<int[]>();
        int[] clip_;
        int originX_, originY_;
        int color_;
        Font font_ = new Font();
        readonly bririlin.unity.graphics.MeshManager mesh_ = new bririlin.unity.graphics.MeshManager();

        public static int GetColorOfRGB(int r, int g, int b, int alpha = 255)
        {
            return (alpha & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255);
        }

        public static void SetAutoTextLayout(bool enable) { }

        // Top-left corner of a w x h box anchored at (x, y).
        public static int[] GetAnchorPosition(int x, int y, int w, int h, int anchor)
        {
            if ((anchor & HCENTER) != 0) x -= w / 2;
            else if ((anchor & RIGHT) != 0) x -= w;
            if ((anchor & VCENTER) != 0) y -= h / 2;
            else if ((anchor & BOTTOM) != 0) y -= h;
            return new int[] { x, y };
        }

        // The strings drawn since the last Clear (the screen's text of this frame).
        public List<DrawnText> GetTexts() { return texts_; }
        public void Clear()
        {
            texts_.Clear(); clips_.Clear(); clip_ = null; originX_ = originY_ = 0;
        }

        public void SetColor(int color) { color_ = color; }
        public void SetColor(int r, int g, int b) { color_ = GetColorOfRGB(r, g, b); }
        public int GetColor() { return color_; }
        public void SetFont(Font font) { font_ = font; }
        public Font GetFont(Font unused = null) { return font_; }
        public int StringWidth(string s) { return font_.StringWidth(s); }
        public void SetOrigin(int x, int y) { originX_ = x; originY_ = y; }
        public int GetOriginX() { return originX_; }
        public int GetOriginY() { return originY_; }
        public void SetRenderMode(int mode = 0, int alpha = 255, int beta = 0) { }
        public bririlin.unity.graphics.MeshManager GetMeshManager() { return mesh_; }
        public void Dispose(bool unused) { }

        public void ClipRect(float x, float y, float w, float h, bool intersect)
        {
            clips_.Push(clip_);
            int[] r = { (int)x + originX_, (int)y + originY_, (int)w, (int)h };
            if (intersect && clip_ != null)
            {
                int x1 = System.Math.Max(r[0], clip_[0]), y1 = System.Math.Max(r[1], clip_[1]);
                int x2 = System.Math.Min(r[0] + r[2], clip_[0] + clip_[2]), y2 = System.Math.Min(r[1] + r[3], clip_[1] + clip_[3]);
                r = new int[] { x1, y1, System.Math.Max(0, x2 - x1), System.Math.Max(0, y2 - y1) };
            }
            clip_ = r;
        }
        public void PopClip() { clip_ = clips_.Count > 0 ? clips_.Pop() : null; }
        public void SetClip(int x, int y, int w, int h) { clip_ = new int[] { x + originX_, y + originY_, w, h }; }

        public void FillRect(float x, float y, float w, float h) { }
        public void DrawRect(float x, float y, float w, float h) { }
        public void DrawLine(float x1, float y1, float x2, float y2, float width) { }
        public void DrawArc(float x, float y, float w, float h, int start, int angle, float width) { }
        public void FillArc(float x, float y, float w, float h, int start, int angle) { }
        public void DrawImage(Image img, float x, float y) { }
        public void DrawImage(Image img, float x, float y, float u, float v, float w, float h) { }
        public void DrawScaledImage(Image img, float x, float y, float w, float h, float u, float v, float sw, float sh) { }

        public void DrawString(string s, float x, float y, int anchor = TOP | LEFT) { Record(s, x, y, anchor); }
        public void DrawStringBold(string s, float x, float y, int edgeColor, int anchor = TOP | LEFT) { Record(s, x, y, anchor); }
        // Text with colour tags such as <co=0064FF>...</co>.
        public void DrawString2(string s, float x, float y, int anchor = TOP | LEFT) { Record(StripTags(s), x, y, anchor); }

        public static string StripTags(string s) { return s == null ? null : Regex.Replace(s, "</?co[^>]*>", ""); }

        // A letter of a digit sheet at its top-left corner: it joins the number that it touches on the same line.
        public void DrawLetter(char c, float x, float y, int w, int h)
        {
            int px = (int)x + originX_, py = (int)y + originY_;
            if (clip_ != null && (px + w <= clip_[0] || px >= clip_[0] + clip_[2] || py + h <= clip_[1] || py >= clip_[1] + clip_[3])) return;
            DrawnText t = texts_.Count > 0 ? texts_[texts_.Count - 1] : null;
            if (t == null || t.letters_ == null || t.y_ != py || px + w + w / 2 < t.x_ || px > t.end_ + w / 2)
            {
                t = new DrawnText { x_ = px, y_ = py, end_ = px, letters_ = new SortedList<int, char>() };
                texts_.Add(t);
            }
            t.letters_[px] = c;
            t.x_ = System.Math.Min(t.x_, px);
            t.end_ = System.Math.Max(t.end_, px + w);
            t.text_ = new string(new List<char>(t.letters_.Values).ToArray());
        }

        void Record(string s, float x, float y, int anchor)
        {
            if (string.IsNullOrEmpty(s)) return;
            int[] p = GetAnchorPosition((int)x + originX_, (int)y + originY_, font_.StringWidth(s), font_.GetHeight(), anchor);
            if (clip_ != null && (p[0] + font_.StringWidth(s) <= clip_[0] || p[0] >= clip_[0] + clip_[2]
                || p[1] + font_.GetHeight() <= clip_[1] || p[1] >= clip_[1] + clip_[3])) return;
            texts_.Add(new DrawnText { x_ = p[0], y_ = p[1], text_ = s });
        }
    }

    public class Font
    {
        int size_ = 12;

        public int GetSize() { return size_; }
        public void SetSize(int size, bool unused) { size_ = size; }
        public int GetHeight() { return size_; }
        public void Dispose() { }

        // Full-width characters are as wide as the font size, half-width ones half of it.
        public int StringWidth(string s)
        {
            if (s == null) return 0;
            int w = 0;
            foreach (char c in s)
            {
                if (c == '\n') continue;
                bool half = c < 0x1100 || (c >= 0xff61 && c <= 0xff9f) || (c >= 0x2000 && c <= 0x206f);
                w += half ? size_ / 2 : size_;
            }
            return w;
        }
    }

    public class Image
    {
        public enum Format { RGB24 }
        public enum Filter { Default }

        readonly int width_, height_;
        Graphics graphics_;

        public Image(int width, int height) { width_ = width; height_ = height; }

        public static Image CreateImage(int width, int height, Format format, Filter filter) { return new Image(width, height); }
        public static void SetSourceImageValidateFrames(int frames) { }

        public int GetWidth() { return width_; }
        public int GetHeight() { return height_; }
        public Graphics GetGraphics() { return graphics_ ?? (graphics_ = new Graphics()); }
        public void SetTransparentColor(int color) { }
        public void SetTransparentEnabled(bool enabled) { }
        public void Dispose() { }
    }

    // Text box: wraps a text to its width and shows it letter by letter (SetSpeed), Flush shows it all.
    public class TextLayout
    {
        string text_ = "";
        int width_ = 240, height_, lineSpace_, color_, anchor_ = Graphics.TOP | Graphics.LEFT, speed_, shown_, fontSize_ = -1;

        public TextLayout() { }
        public TextLayout(bool unused1, bool unused2) { }

        public void SetSize(int w, int h) { width_ = w; height_ = h; }
        public void SetLineSpace(int space) { lineSpace_ = space; }
        public void SetColor(int color) { color_ = color; }
        public void SetAnchor(int anchor) { anchor_ = anchor; }
        public void SetSpeed(int speed) { speed_ = speed; }
        public void SetFontSize(int size) { fontSize_ = size; }
        public void SetTextCheckSize(int size) { }
        public string GetText() { return text_; }
        public void SetText(string text) { text_ = Plain(text); shown_ = speed_ > 0 ? 0 : text_.Length; }
        // One frame of the letter-by-letter display.
        public void Frame() { shown_ = System.Math.Min(text_.Length, shown_ + speed_ / 1000 + 1); }
        public bool IsEnd() { return shown_ >= text_.Length; }
        public void Flush() { shown_ = text_.Length; }
        public int GetHeight()
        {
            Font f = new Font();
            if (fontSize_ > 0) f.SetSize(fontSize_, true);
            return Wrap(text_, f, width_).Count * (f.GetHeight() + lineSpace_);
        }

        public void Draw(Graphics g, float x, float y, int scrollY = 0)
        {
            Font old = g.GetFont();
            if (fontSize_ > 0) { Font f = new Font(); f.SetSize(fontSize_, true); g.SetFont(f); }
            DrawLines(g, text_.Substring(0, shown_), x, y - scrollY, width_, height_, color_, lineSpace_, anchor_);
            g.SetFont(old);
        }

        public static void Draw(Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor)
        {
            DrawLines(g, Plain(text), x, y, (int)w, (int)h, color, lineSpace, anchor);
        }

        // Without colour tags; <br> breaks the line.
        static string Plain(string text) { return Graphics.StripTags(text ?? "").Replace("<br>", "\n"); }

        // The anchor places the text in the box w x h at (x, y) (no box: at x, y).
        static void DrawLines(Graphics g, string text, float x, float y, int w, int h, int color, int lineSpace, int anchor)
        {
            Font f = g.GetFont();
            int lineH = f.GetHeight() + lineSpace;
            List<string> lines = Wrap(text, f, w);
            if ((anchor & Graphics.VCENTER) != 0) y += System.Math.Max(h, 0) / 2 - lines.Count * lineH / 2;
            if ((anchor & Graphics.HCENTER) != 0) x += System.Math.Max(w, 0) / 2;
            else if ((anchor & Graphics.RIGHT) != 0) x += System.Math.Max(w, 0);
            int a = anchor & (Graphics.LEFT | Graphics.HCENTER | Graphics.RIGHT);
            g.SetColor(color);
            foreach (string line in lines)
            {
                g.DrawString(line, x, y, (a == 0 ? Graphics.LEFT : a) | Graphics.TOP);
                y += lineH;
            }
        }

        static List<string> Wrap(string text, Font f, int w)
        {
            var lines = new List<string>();
            foreach (string para in text.Split('\n'))
            {
                var sb = new StringBuilder();
                foreach (char c in para)
                {
                    if (w > 0 && sb.Length > 0 && f.StringWidth(sb.ToString() + c) > w) { lines.Add(sb.ToString()); sb.Clear(); }
                    sb.Append(c);
                }
                lines.Add(sb.ToString());
            }
            return lines;
        }
    }
}
