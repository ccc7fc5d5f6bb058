// Stand-in for the maker's screen and input layer on the engine (bririlin.unity.ui: Canvas, CanvasKey, Dialog,
// IApplication): real key state fed by the host, the screen's text of the last frame, native dialogs and the browser
// printed.
using System;
using System.Collections.Generic;
using System.Threading;
using bririlin.unity.surface;

namespace bririlin.unity.ui
{
    // Key bits as the game tests them (bit n = key code n).
    public static class CanvasKey
    {
        public const int NUM0 = 1, NUM1 = 1 << 1, NUM2 = 1 << 2, NUM3 = 1 << 3, NUM4 = 1 << 4, NUM5 = 1 << 5,
            NUM6 = 1 << 6, NUM7 = 1 << 7, NUM8 = 1 << 8, NUM9 = 1 << 9, ASTERISK = 1 << 10, POUND = 1 << 11,
            LEFT = 1 << 16, UP = 1 << 17, RIGHT = 1 << 18, DOWN = 1 << 19, SELECT = 1 << 20, SOFT1 = 1 << 21, SOFT2 = 1 << 22,
            CIRCLE = SELECT;

        // Bit of a key name ("UP", "SELECT", "5", ...); 0 if unknown.
        public static int FromName(string name)
        {
            name = name.ToUpperInvariant();
            if (name.Length == 1 && char.IsDigit(name[0])) name = "NUM" + name;
            var f = typeof(CanvasKey).GetField(name);
            return f == null ? 0 : (int)f.GetValue(null);
        }
    }

    // The same keys under the names some screens use.
    public static class KEY
    {
        public const int D2_LEFT = CanvasKey.LEFT, D2_UP = CanvasKey.UP, D2_RIGHT = CanvasKey.RIGHT, D2_DOWN = CanvasKey.DOWN,
            DECIDE = CanvasKey.SELECT, D3_BCANCEL = CanvasKey.NUM6;
    }

    public class Canvas
    {
        public const int K_LEFT = CanvasKey.LEFT, K_UP = CanvasKey.UP, K_RIGHT = CanvasKey.RIGHT, K_DOWN = CanvasKey.DOWN, K_OK = CanvasKey.SELECT;
        static readonly Canvas instance_ = new Canvas();

        int raw_, state_, pulse_, repeat_;
        readonly int[] held_ = new int[32];
        int repeatInterval_ = 10;
        // Each thread paints on its own; only the frame thread's painting is the screen.
        readonly ThreadLocal<Graphics> screen_ = new ThreadLocal<Graphics>(() => new Graphics());
        Thread frameThread_;
        List<Graphics.DrawnText> lastFrame_ = new List<Graphics.DrawnText>();
        readonly string[] softLabels_ = { "", "" };
        readonly SurfaceManager surface_ = new SurfaceManager();
        readonly Queue<TouchEvent> touches_ = new Queue<TouchEvent>();
        Action serveInput_;
        bool painted_;

        public static Canvas GetInstance() { return instance_; }

        // ---- keys: the host sets what is held, DecideKeyState samples it once a frame ----
        public void SetKeyHeld(int bits, bool down) { raw_ = down ? raw_ | bits : raw_ & ~bits; }

        // The host's input for a loop that the game runs inside a frame (keys sampled again after painting).
        public void SetInputServer(Action serve) { serveInput_ = serve; }
        public void BeginFrame() { painted_ = false; }

        public void DecideKeyState()
        {
            if (painted_ && Thread.CurrentThread == frameThread_ && serveInput_ != null) serveInput_();
            frameThread_ = Thread.CurrentThread;
            pulse_ = raw_ & ~state_;
            state_ = raw_;
            repeat_ = 0;
            for (int i = 0; i < 32; i++)
            {
                if ((state_ & 1 << i) == 0) { held_[i] = 0; continue; }
                held_[i]++;
                if (held_[i] == 1 || held_[i] > repeatInterval_) repeat_ |= 1 << i;
            }
        }

        // The keys of the input's next frame, for a wait inside a frame that paints nothing (a native dialog).
        public void DecideKeyStateInFrame() { painted_ = true; DecideKeyState(); }

        // A key pressed for the current frame only (a touch on a key area).
        public void PressForFrame(int bits) { state_ |= bits; pulse_ |= bits; repeat_ |= bits; }

        public bool CheckKeyState(int key) { return (state_ & key) != 0; }
        public bool CheckKeyPulse(int key) { return (pulse_ & key) != 0; }
        public bool CheckKeyRepeat(int key) { return (repeat_ & key) != 0; }
        public void ClearKeyBuffer() { pulse_ = repeat_ = 0; }
        public void SetKeyRepeatInterval(int frames) { repeatInterval_ = frames; }
        public void SetKeyDoubleInterval(int frames) { }

        // ---- touches: queued by the host, handed to the forms by FormManagerBase ----
        public void Touch(int x, int y) { touches_.Enqueue(new TouchEvent(x, y)); }
        public TouchEvent NextTouch() { return touches_.Count > 0 ? touches_.Dequeue() : null; }
        public SurfaceManager GetSurfaceManager() { return surface_; }

        // ---- painting ----
        public Graphics BeginPaint() { screen_.Value.Clear(); return screen_.Value; }
        public void EndPaint()
        {
            if (Thread.CurrentThread != frameThread_) return;
            lastFrame_ = new List<Graphics.DrawnText>(screen_.Value.GetTexts());
            painted_ = true;
        }
        // The strings of the last painted frame.
        public List<Graphics.DrawnText> GetScreenTexts() { return lastFrame_; }
        public void SetBackground(int color) { }
        public void SetLinearFilterEnable(bool enable) { }

        // ---- soft keys (0 left, 1 right) ----
        public void SetSoftLabel(int index, string label) { softLabels_[index] = label ?? ""; }
        public void SetSoftLabel(string left, string right, Image leftImg, Image rightImg)
        {
            SetSoftLabel(0, left);
            SetSoftLabel(1, right);
        }
        public string GetSoftLabel(int index) { return softLabels_[index]; }
        public void UpdateSoftLabel() { }

        public static void Vibrator(int ms) { }
        // No browser here: the host prints what would be opened.
        public static void OpenBrowser(string url) { Console.WriteLine("[browser] " + url); }
    }

    // Native message box, modal; the host prints it each time it is shown. It waits inside the frame for its answer from
    // the input: a yes/no box (type 3) SELECT "yes" (4), SOFT2 "no" (8); others SELECT "ok" (1).
    public class Dialog
    {
        readonly int type_;
        readonly string title_;
        string text_ = "";

        public Dialog(int type, string title) { type_ = type; title_ = title; }
        public void SetText(string text) { text_ = text ?? ""; }

        public int Show()
        {
            Console.WriteLine("[dialog] " + title_ + ": " + text_.Replace("\n", " "));
            int answers = type_ == 3 ? CanvasKey.SELECT | CanvasKey.SOFT2 : CanvasKey.SELECT;
            Canvas canvas = Canvas.GetInstance();
            do canvas.DecideKeyStateInFrame(); while (!canvas.CheckKeyPulse(answers));
            return type_ != 3 ? 1 : canvas.CheckKeyPulse(CanvasKey.SELECT) ? 4 : 8;
        }
    }

    public class IApplication
    {
        static readonly IApplication current_ = new IApplication();

        public static IApplication GetCurrentApp() { return current_; }
        public string GetPackageName() { return "jp.bririlin.arcadeshop"; }
        public void RunOnUiThread(ThreadStart action, bool wait) { action(); }
        public void ResetOrientation() { }
    }
}
