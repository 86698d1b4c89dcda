// Stand-in for the DevExpress UI suite: tool bars (each Bar a ToolStrip), bar items and the dock panel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    /// <summary>Places a ToolStrip for each of its Bars on Form when Form is set (set it after the bars).</summary>
    public class BarManager : Component
    {
        private Control _form;

        public BarManager() { }

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Docking.DockManager DockManager { get; set; }

        public Control Form
        {
            get { return _form; }
            set
            {
                _form = value;
                if (value == null) return;
                foreach (var bar in Bars)
                {
                    if (bar.Strip.Parent != value) value.Controls.Add(bar.Strip);
                }
            }
        }
    }

    public class Bar
    {
        private bool _visible = true;
        private BarDockStyle _dockStyle;
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };

        public string BarName { get; set; }

        public string Text
        {
            get { return Strip.Text; }
            set { Strip.Text = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { Strip.Visible = _visible = value; }
        }

        public BarDockStyle DockStyle
        {
            get { return _dockStyle; }
            set
            {
                _dockStyle = value;
                Strip.Dock = value == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left
                    : value == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right
                    : value == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom
                    : System.Windows.Forms.DockStyle.Top;
            }
        }

        public void AddItems(BarItem[] items)
        {
            foreach (var item in items) Strip.Items.Add(item.StripItem);
        }
    }

    public abstract class BarItem : Component
    {
        private string _caption;
        private bool _enabled = true;
        private bool _visible = true;
        internal readonly ToolStripItem StripItem;

        protected BarItem(ToolStripItem stripItem)
        {
            StripItem = stripItem;
        }

        public string Name { get; set; }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                StripItem.ToolTipText = value;
                if (!(StripItem is ToolStripTextBox)) StripItem.Text = value;
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { StripItem.Enabled = _enabled = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { StripItem.Visible = _visible = value; }
        }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;

        /// <summary>Does what a user's click does (nothing when disabled): ItemPress, then (check buttons) Down toggles, then ItemClick.</summary>
        public void PerformClick()
        {
            if (!Enabled) return;
            ItemPress?.Invoke(this, new ItemClickEventArgs(this));
            OnPressed();
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal virtual void OnPressed() { }
    }

    public class BarButtonItem : BarItem
    {
        private bool _down;
        private Image _glyph;

        public BarButtonItem() : base(new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Text })
        {
            StripItem.Click += (s, e) => PerformClick();
        }

        public BarButtonStyle ButtonStyle { get; set; }

        /// <summary>Pressed state of a check button; a change raises DownChanged.</summary>
        public bool Down
        {
            get { return _down; }
            set
            {
                if (_down == value) return;
                _down = value;
                ((ToolStripButton)StripItem).Checked = value;
                DownChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public Image Glyph
        {
            get { return _glyph; }
            set
            {
                _glyph = value;
                StripItem.Image = value;
                StripItem.DisplayStyle = value == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            }
        }

        public event ItemClickEventHandler DownChanged;

        internal override void OnPressed()
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down;
        }
    }

    /// <summary>
    /// An editor on the bar (a text box). With a RepositoryItemTimeEdit the text typed is read as a
    /// date and time (Enter or leaving the box) and EditValue becomes a DateTime. Every change of
    /// EditValue, also by code, raises EditValueChanged. Mono lays a tool strip's text box out at
    /// the width of its text (none when empty), so the box's minimum and maximum size hold
    /// EditWidth. Mono's finalizer of a ToolStripTextBox disposes the text box on the finalizer
    /// thread, which throws at exit; the tool strip disposes the box, so its finalizer is suppressed.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object _editValue;

        public BarEditItem() : base(new ToolStripTextBox { AutoSize = false })
        {
            var box = (ToolStripTextBox)StripItem;
            GC.SuppressFinalize(box);
            EditWidth = 100;
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Commit();
            };
            box.Leave += (s, e) => Commit();
        }

        public RepositoryItem Edit { get; set; }

        public int EditWidth
        {
            get { return StripItem.Width; }
            set
            {
                StripItem.Width = value;
                var box = ((ToolStripTextBox)StripItem).TextBox;
                box.MinimumSize = box.MaximumSize = new Size(value, 0);
            }
        }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                StripItem.Text = Format(value);
                if (Equals(_editValue, value)) return;
                _editValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        private string Format(object value)
        {
            var textEdit = Edit as RepositoryItemTextEdit;
            return textEdit != null ? textEdit.Format(value) : Convert.ToString(value);
        }

        private void Commit()
        {
            var text = StripItem.Text.Trim();
            if (text == Format(_editValue)) return;
            object value = text;
            var timeEdit = Edit as RepositoryItemTimeEdit;
            if (timeEdit != null)
            {
                DateTime time;
                var format = timeEdit.EditFormat.FormatString;
                if (text.Length == 0) value = null;
                else if ((!string.IsNullOrEmpty(format) && DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out time))
                    || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out time)) value = time;
                else
                {
                    StripItem.Text = Format(_editValue);
                    return;
                }
            }
            EditValue = value;
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public class DockPanelCancelEventArgs : CancelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel)
        {
            Panel = panel;
        }

        public DockPanel Panel { get; }
    }

    /// <summary>Keeps the dock panels of Form; panels are placed by their own Dock and never dragged, so StartDocking is not raised.</summary>
    public class DockManager : Component
    {
        public DockManager() { }

        public DockManager(IContainer container)
        {
            container.Add(this);
        }

        public Control Form { get; set; }
        public List<DockPanel> RootPanels { get; } = new List<DockPanel>();

        public event EventHandler<DockPanelCancelEventArgs> StartDocking;
    }

    /// <summary>A panel with its Text drawn as a caption bar above its controls.</summary>
    public class DockPanel : Panel
    {
        private const int CaptionHeight = 20;

        public DockPanel()
        {
            Padding = new Padding(0, CaptionHeight, 0, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, caption, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
