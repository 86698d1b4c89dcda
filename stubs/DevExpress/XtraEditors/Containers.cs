// Stand-in for the DevExpress UI suite: forms, buttons, containers, tabs, message box and wait form.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Shows the standard WinForms message box, not the DevExpress skinned message box.
    /// </summary>
    public class XtraForm : Form { }

    public class SimpleButton : Button { }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A split container; Horizontal means the panels sit side by side.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int _position = -1;

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        /// <summary>Width (or height) of Panel1; kept until the control is large enough to apply it.</summary>
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { _position = value; ApplyPosition(); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => ApplyPosition();

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyPosition();
        }

        private void ApplyPosition()
        {
            if (_position < 0) return;
            int max = (Horizontal ? Width : Height) - Panel2MinSize - SplitterWidth;
            if (max <= Panel1MinSize) return;
            SplitterDistance = Math.Max(Panel1MinSize, Math.Min(_position, max));
            if (_position <= max) _position = -1;
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraTabPage : TabPage { }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>Base of wait forms: a small borderless-ish form centred on the screen.</summary>
    public class WaitForm : XtraEditors.XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new System.Drawing.Size(240, 80);
            ShowInTaskbar = false;
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows the wait form (an instance of the given type) modelessly until CloseWaitForm.</summary>
    public class SplashScreenManager : Component
    {
        private readonly Form _parent;
        private readonly Type _formType;
        private Form _form;

        /// <summary>
        /// The fade flags are ignored, and the wait form is created and shown on the caller's
        /// thread. DevExpress instead fades the form when asked and runs it on a separate thread.
        /// So here the form repaints only when the caller's thread pumps messages, apart from the
        /// single Refresh in ShowWaitForm.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            _parent = parentForm;
            _formType = waitFormType;
        }

        public bool IsSplashFormVisible => _form != null;

        public void ShowWaitForm()
        {
            if (_form != null) return;
            _form = (Form)Activator.CreateInstance(_formType);
            if (_parent != null) _form.Show(_parent);
            else _form.Show();
            _form.Refresh();
        }

        public void CloseWaitForm()
        {
            if (_form == null) return;
            _form.Close();
            _form.Dispose();
            _form = null;
        }
    }
}
