// Stand-in for the maker's screen framework (bririlin.unity.form: FormBase, FormManagerBase):
// a real form stack (a form is pushed just above its parent, so the forms that one form pushes come up in the order
// pushed); each frame the top form is updated and the forms from the topmost main window up are drawn.
using System.Collections.Generic;
using bririlin.unity.surface;
using bririlin.unity.ui;

namespace bririlin.unity.form
{
    public class FormBase
    {
        protected Canvas canvas_ = Canvas.GetInstance();
        protected internal FormManagerBase formMan_ = FormManagerBase.current_;
        protected IApplication app_ = IApplication.GetCurrentApp();
        readonly int id_;
        string leftLabel_ = "", rightLabel_ = "";

        public FormBase(int id) { id_ = id; }

        public int GetId() { return id_; }

        public virtual bool Init() { return true; }
        public virtual bool Update() { return true; }
        public virtual void Draw(Graphics g) { }
        public virtual bool Resume() { return true; }
        public virtual bool Finish() { return true; }
        // A sub window (false) is drawn over the main window below it.
        public virtual bool CheckMainWindow() { return true; }
        // Called with a touch first; true lets the touch areas have it.
        public virtual bool OnTouchEvent(TouchEvent e) { return true; }
        public virtual int GetTouchValue(int type, int index) { return 0; }
        public virtual void SetTouchValue(int type, int value) { }

        public bool Push(FormBase form) { return formMan_.Push(this, form); }
        public bool Pop() { return formMan_.Pop(this); }
        // True while this form is the top of the stack.
        public bool Active() { return formMan_ != null && formMan_.GetTopForm() == this; }

        public void SetSoftLabel(string left, string right, Image leftImg, Image rightImg)
        {
            leftLabel_ = left ?? "";
            rightLabel_ = right ?? "";
            if (Active()) canvas_.SetSoftLabel(leftLabel_, rightLabel_, null, null);
        }
        public string GetLeftSoftLabel() { return leftLabel_; }
        public string GetRightSoftLabel() { return rightLabel_; }
    }

    public class FormManagerBase
    {
        internal static FormManagerBase current_;
        readonly List<FormBase> forms_ = new List<FormBase>(); // index 0 = bottom
        FormBase atWork_;

        public FormManagerBase() { current_ = this; }

        public int GetFormsNum() { return forms_.Count; }
        public FormBase GetForm(int index) { return forms_[index]; }
        public FormBase GetTopForm() { return forms_.Count > 0 ? forms_[forms_.Count - 1] : null; }
        // The form at work: the one whose Init or Update runs now (once it has left the stack, the form below it or the
        // screen that replaced it), else the top one.
        public FormBase GetCurrentForm() { return atWork_ ?? GetTopForm(); }

        public bool Push(FormBase form) { return Push(GetTopForm(), form); }

        // Just above its parent (a parent that has left the stack: the form at work), so the forms that one form pushes
        // come up in the order pushed; the forms its Init pushes go on it.
        public bool Push(FormBase parent, FormBase form)
        {
            form.formMan_ = this;
            int at = forms_.IndexOf(parent);
            if (at < 0) at = forms_.IndexOf(GetCurrentForm());
            forms_.Insert(at < 0 ? forms_.Count : at + 1, form);
            FormBase worker = atWork_;
            atWork_ = form;
            form.Init();
            atWork_ = worker;
            ShowLabels();
            return true;
        }

        public bool Pop() { return forms_.Count > 0 && Pop(GetTopForm()); }

        public bool Pop(FormBase form)
        {
            bool wasTop = form == GetTopForm();
            int at = forms_.IndexOf(form);
            if (at < 0) return false;
            forms_.RemoveAt(at);
            if (form == atWork_) atWork_ = at > 0 ? forms_[at - 1] : null;
            form.Finish();
            if (wasTop && forms_.Count > 0) GetTopForm().Resume();
            ShowLabels();
            return true;
        }

        // Replaces the screen: with keepOthers false every form on the stack is finished first.
        public bool ChangeCurrentForm(FormBase form, bool keepOthers)
        {
            if (keepOthers)
            {
                if (forms_.Count > 0) { FormBase old = forms_[0]; forms_.RemoveAt(0); old.Finish(); }
                form.formMan_ = this;
                forms_.Insert(0, form);
                form.Init();
                ShowLabels();
                return true;
            }
            RemoveAllForms();
            Push(null, form);
            atWork_ = form;
            return true;
        }

        public bool RemoveAllForms()
        {
            atWork_ = null;
            while (forms_.Count > 0)
            {
                FormBase top = GetTopForm();
                forms_.RemoveAt(forms_.Count - 1);
                top.Finish();
            }
            return true;
        }

        // Paints the forms now (used by forms in the middle of their update).
        public void DrawAllForms() { Draw(); }

        public virtual void Resume() { }
        protected virtual void PreUpdate() { }
        protected virtual void Updated() { }
        protected virtual void PreDraw() { }
        protected virtual void Drawn() { }
        // Asked before the app ends; true lets it end.
        protected virtual bool DoTerminationDialog() { return true; }

        // ---- driven by the host once a frame ----
        public bool IsEmpty() { return forms_.Count == 0; }
        public bool Terminate() { return DoTerminationDialog(); }

        public void Update()
        {
            if (forms_.Count == 0) return;
            Canvas canvas = Canvas.GetInstance();
            canvas.DecideKeyState();
            for (TouchEvent e = canvas.NextTouch(); e != null && forms_.Count > 0; e = canvas.NextTouch())
            {
                FormBase top = GetTopForm();
                if (top.OnTouchEvent(e)) canvas.GetSurfaceManager().DispatchTouch(e, top);
            }
            if (forms_.Count == 0) return;
            PreUpdate();
            atWork_ = GetTopForm();
            try { atWork_.Update(); } finally { atWork_ = null; }
            Updated();
        }

        public void Draw()
        {
            Canvas canvas = Canvas.GetInstance();
            Graphics g = canvas.BeginPaint();
            canvas.GetSurfaceManager().ClearTouch();
            try
            {
                PreDraw();
                int start = forms_.Count - 1;
                while (start > 0 && !forms_[start].CheckMainWindow()) start--;
                foreach (FormBase form in forms_.GetRange(System.Math.Max(start, 0), forms_.Count - System.Math.Max(start, 0)))
                {
                    g.SetOrigin(0, 0);
                    form.Draw(g);
                }
                Drawn();
            }
            finally
            {
                canvas.EndPaint();
            }
        }

        void ShowLabels()
        {
            FormBase top = GetTopForm();
            if (top != null) Canvas.GetInstance().SetSoftLabel(top.GetLeftSoftLabel(), top.GetRightSoftLabel(), null, null);
        }
    }
}
