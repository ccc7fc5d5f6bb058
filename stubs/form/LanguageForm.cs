// Stand-in for the maker's language picker (bririlin.unity.form.LanguageForm): its button on the title screen, shown
// only when the device language is not Japanese (never here). A touch on it changes the language and calls back.
using System;
using bririlin.unity.surface;
using bririlin.unity.ui;

namespace bririlin.unity.form
{
    public static class LanguageForm
    {
        static Action onChange_;
        static int[] rect_;

        public static void DrawButton(Graphics g, Action onChange, int y)
        {
            onChange_ = onChange;
            rect_ = new int[] { 200, y, 36, 16 };
            g.DrawString("Language", rect_[0], y);
        }

        // false: the touch was the button's (the form does not handle it further)
        public static bool OnTouchEvent(TouchEvent e)
        {
            if (rect_ == null || e.GetX() < rect_[0] || e.GetX() >= rect_[0] + rect_[2] || e.GetY() < rect_[1] || e.GetY() >= rect_[1] + rect_[3]) return true;
            onChange_();
            return false;
        }
    }
}
