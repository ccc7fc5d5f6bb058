// Stand-in for the maker's touch layer on the engine (bririlin.unity.surface: TouchOption, TouchEvent,
// SurfaceManager): the touch areas the game registers while drawing and what a touch on one of them does.
using System.Collections.Generic;
using bririlin.unity.form;
using bririlin.unity.ui;

namespace bririlin.unity.surface
{
    public class TouchOption
    {
        public const int PARSE_KEY = 1;

        public int type_, flag_, extendValue_, collision_;
        public int[] margin_ = new int[4]; // left, right, top, bottom
        public int[] values_; // a scroll bar's maximum, page size and value

        public static TouchOption Create() { return new TouchOption(); }
        public static TouchOption Create(int type) { return new TouchOption { type_ = type }; }
        public static TouchOption Create(int[] values) { return new TouchOption { values_ = values }; }

        public TouchOption Margin(int left, int right, int top, int bottom)
        {
            margin_ = new int[] { left, right, top, bottom };
            return this;
        }
        public TouchOption Flag(int flag) { flag_ |= flag; return this; }
        // A second value applied with the area's own one.
        public TouchOption ExtendValues(int value) { extendValue_ = value; return this; }
        public TouchOption Collision(int collision) { collision_ = collision; return this; }
    }

    public class TouchEvent
    {
        readonly int x_, y_;

        public TouchEvent(int x, int y) { x_ = x; y_ = y; }
        public int GetX() { return x_; }
        public int GetY() { return y_; }
    }

    // Holds the touch areas of the last drawn frame (screen coordinates) and resolves a touch against them.
    // The value of an area:
    //   below 0x10000             key code: presses key (1 << value) for one frame (16 left, 17 up, 18 right, 19 down, 20 select)
    //   0x10000 | code            the same
    //   0xF0000 | code            the same (the buttons of a tournament match)
    //   TYPE | index (TYPE above) the form's SetTouchValue(TYPE, index); touching the index that the form's
    //                             GetTouchValue(TYPE, 0) already reports presses select instead
    // A TouchOption's ExtendValues value is applied after the area's own value the same way.
    public class SurfaceManager
    {
        class Area
        {
            public int x_, y_, w_, h_, value_;
            public TouchOption option_;
        }

        readonly List<Area> areas_ = new List<Area>();

        public void CheckScreenRotation() { }

        public void ClearTouch() { areas_.Clear(); }

        public void AddTouch(int x, int y, int w, int h, int value, TouchOption option)
        {
            areas_.Add(new Area { x_ = x, y_ = y, w_ = w, h_ = h, value_ = value, option_ = option ?? TouchOption.Create() });
        }

        // Applies a touch to the area drawn last under it (a background area, TouchOption.Create(2), only where no
        // other area is); false if none is there.
        public bool DispatchTouch(TouchEvent e, FormBase form)
        {
            for (int i = areas_.Count * 2 - 1; i >= 0; i--)
            {
                Area a = areas_[i % areas_.Count];
                if ((a.option_.type_ == 2) != (i < areas_.Count)) continue;
                int[] m = a.option_.margin_;
                if (e.GetX() < a.x_ - m[0] || e.GetX() >= a.x_ + a.w_ + m[1] || e.GetY() < a.y_ - m[2] || e.GetY() >= a.y_ + a.h_ + m[3])
                    continue;
                Apply(a.value_, form);
                if (a.option_.extendValue_ != 0) Apply(a.option_.extendValue_, form);
                return true;
            }
            return false;
        }

        static void Apply(int value, FormBase form)
        {
            int type = (int)(value & 0xffff0000), index = value & 0xffff;
            if (type == 0 || type == 0x10000 || type == 0xF0000)
            {
                if (index < 32) Canvas.GetInstance().PressForFrame(1 << index);
            }
            else if (form.GetTouchValue(type, 0) == index)
            {
                Canvas.GetInstance().PressForFrame(CanvasKey.SELECT);
            }
            else
            {
                form.SetTouchValue(type, index);
            }
        }
    }
}
