// Stand-in for the DevExpress UI suite: the editors, each a WinForms control wrapping a plain one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Base of the editors: holds EditValue, raises EditValueChanging (user changes only) and
    /// EditValueChanged (every change, also through Properties.EditValueChanged), shows the value
    /// in the wrapped control and adds a side button per non-combo editor button.
    /// </summary>
    public abstract class BaseEdit : Control
    {
        private object _value;
        private readonly List<Button> _sideButtons = new List<Button>();
        internal readonly RepositoryItem Item;
        protected bool Sync;

        protected BaseEdit(RepositoryItem item, Control inner)
        {
            Item = item;
            item.Changed += PropertiesChanged;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.GotFocus += (s, e) => OnGotFocus(e);
            inner.LostFocus += (s, e) => OnLostFocus(e);
            Size = new Size(100, 20);
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return _value; }
            set { SetValue(value, false); }
        }

        /// <summary>Sets the value; a user change may be cancelled by EditValueChanging. Returns false if cancelled.</summary>
        protected bool SetValue(object value, bool user)
        {
            if (Equals(value, _value)) return true;
            if (user)
            {
                var args = new ChangingEventArgs(_value, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel)
                {
                    ShowValue();
                    return false;
                }
            }
            _value = value;
            ShowValue();
            OnEditValueChanged(EventArgs.Empty);
            return true;
        }

        /// <summary>Sets the value without events (an in-place editor taking the cell's value).</summary>
        internal void InitValue(object value)
        {
            _value = value;
            ShowValue();
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            Item.RaiseEditValueChanged(this, e);
            EditValueChanged?.Invoke(this, e);
        }

        protected void ShowValue()
        {
            Sync = true;
            try
            {
                Display(_value);
            }
            finally
            {
                Sync = false;
            }
        }

        protected abstract void Display(object value);

        protected virtual void ApplyProperties() { }

        private void PropertiesChanged()
        {
            var buttonEdit = Item as RepositoryItemButtonEdit;
            if (buttonEdit != null && buttonEdit.Buttons.Count(b => b.Kind != ButtonPredefines.Combo) != _sideButtons.Count)
            {
                foreach (var b in _sideButtons)
                {
                    Controls.Remove(b);
                    b.Dispose();
                }
                _sideButtons.Clear();
                foreach (var editorButton in buttonEdit.Buttons.Where(b => b.Kind != ButtonPredefines.Combo))
                {
                    // Every non-combo button shows "..." whatever its Kind, unlike DevExpress,
                    // which draws a glyph that depends on the button's Kind.
                    var button = new Button { Text = "...", Width = 24, Dock = DockStyle.Right };
                    var eb = editorButton;
                    button.Click += (s, e) => buttonEdit.RaiseButtonClick(this, eb);
                    _sideButtons.Add(button);
                    Controls.Add(button);
                }
            }
            ApplyProperties();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Item.Changed -= PropertiesChanged;
            base.Dispose(disposing);
        }
    }

    public class TextEdit : BaseEdit
    {
        private readonly TextBox _box;

        public TextEdit() : this(new TextBox()) { }

        private TextEdit(TextBox box) : base(new RepositoryItemTextEdit(), box)
        {
            _box = box;
            box.TextChanged += (s, e) =>
            {
                if (Sync) return;
                if (!MaskAccepts(box.Text) || !SetValue(box.Text, true))
                {
                    ShowValue();
                    box.SelectionStart = box.TextLength;
                }
            };
        }

        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)Item;

        public override string Text
        {
            get { return _box.Text; }
            set { EditValue = value; }
        }

        /// <summary>
        /// Only a Numeric mask is enforced, and only as text that parses as a double (or is empty
        /// or a lone minus). EditMask is ignored, and DateTime and RegEx masks accept any text,
        /// unlike DevExpress, which enforces every mask type.
        /// </summary>
        private bool MaskAccepts(string text)
        {
            double d;
            return Properties.Mask.MaskType != MaskType.Numeric || text.Length == 0 || text == "-"
                || double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
        }

        protected override void Display(object value)
        {
            var text = value is string ? (string)value : Properties.Format(value);
            if (_box.Text != text) _box.Text = text;
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _box;

        public CheckEdit() : this(new CheckBox()) { }

        private CheckEdit(CheckBox box) : base(new RepositoryItemCheckEdit(), box)
        {
            _box = box;
            box.CheckedChanged += (s, e) =>
            {
                // The value changes with user set to false, so EditValueChanging is never raised
                // and a handler cannot cancel a check. DevExpress's CheckEdit does raise
                // EditValueChanging for user changes.
                SetValue(box.Checked, false);
                CheckedChanged?.Invoke(this, e);
            };
        }

        public event EventHandler CheckedChanged;

        public RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)Item;

        public bool Checked
        {
            get { return _box.Checked; }
            set { _box.Checked = value; }
        }

        public CheckState CheckState
        {
            get { return _box.CheckState; }
            set { _box.CheckState = value; }
        }

        protected override void ApplyProperties() => _box.Text = Properties.Caption;

        protected override void Display(object value) => _box.Checked = value is bool && (bool)value;
    }

    public class ComboBoxEdit : BaseEdit
    {
        protected readonly ComboBox Box;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        /// <summary>An editor using the given settings (the grid's in-place editor).</summary>
        public ComboBoxEdit(RepositoryItemComboBox properties) : this(properties, new ComboBox()) { }

        private ComboBoxEdit(RepositoryItemComboBox properties, ComboBox box) : base(properties, box)
        {
            Box = box;
            box.SelectedIndexChanged += (s, e) =>
            {
                if (!Sync && box.SelectedIndex >= 0) SetValue(box.SelectedItem, true);
            };
            box.TextChanged += (s, e) =>
            {
                if (!Sync && box.DropDownStyle == ComboBoxStyle.DropDown && box.SelectedIndex < 0) SetValue(box.Text, true);
            };
            ApplyProperties();
        }

        public event EventHandler SelectedValueChanged;

        public RepositoryItemComboBox Properties => (RepositoryItemComboBox)Item;

        public object SelectedItem
        {
            get { return EditValue; }
            set { EditValue = value; }
        }

        public void ShowPopup()
        {
            Box.Focus();
            Box.DroppedDown = true;
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            SelectedValueChanged?.Invoke(this, e);
        }

        protected override void ApplyProperties()
        {
            Sync = true;
            try
            {
                // DisableTextEditor and HideTextEditor both become a drop-down list, whereas
                // DevExpress treats them differently, hiding the text box altogether for
                // HideTextEditor.
                Box.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                Box.Sorted = Properties.Sorted;
                Box.Items.Clear();
                Box.Items.AddRange(Properties.Items.ToArray());
            }
            finally
            {
                Sync = false;
            }
            ShowValue();
        }

        protected override void Display(object value)
        {
            int index = value == null ? -1 : Box.Items.IndexOf(value);
            if (Box.SelectedIndex != index) Box.SelectedIndex = index;
            if (index < 0 && Box.DropDownStyle == ComboBoxStyle.DropDown) Box.Text = Convert.ToString(value);
        }
    }

    /// <summary>A combo box of the installed font family names; EditValue is a family name.</summary>
    public class FontEdit : ComboBoxEdit
    {
        public FontEdit()
        {
            Properties.Items.AddRange(FontFamily.Families.Select(f => f.Name).ToArray());
        }
    }

    /// <summary>Shows the colour on a button that opens a colour dialog; EditValue is a Color.</summary>
    public class ColorEdit : BaseEdit
    {
        private readonly Button _button;

        public ColorEdit() : this(new Button()) { }

        private ColorEdit(Button button) : base(new RepositoryItemButtonEdit(), button)
        {
            _button = button;
            button.Click += (s, e) =>
            {
                // Clicking opens the WinForms colour dialog rather than the DevExpress drop-down
                // colour palette, and the button shows the colour with its alpha forced to 255.
                using (var dialog = new ColorDialog { Color = Color })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK) SetValue(dialog.Color, true);
                }
            };
        }

        public RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)Item;

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected override void Display(object value)
        {
            var c = Color;
            _button.BackColor = c.IsEmpty ? SystemColors.Control : Color.FromArgb(255, c);
            _button.ForeColor = c.IsEmpty || c.GetBrightness() > 0.5f ? Color.Black : Color.White;
            _button.Text = c.IsEmpty ? string.Empty : c.IsNamedColor ? c.Name : string.Format("{0}, {1}, {2}", c.R, c.G, c.B);
        }
    }

    /// <summary>
    /// A drop-down of check items (Properties.DataSource values, else Properties.Items). Setting
    /// EditValue to an enum checks its flags; checking items by hand sets EditValue to the checked
    /// names joined by ", " (what Enum.TryParse reads), an empty string when none is checked.
    /// </summary>
    public class CheckedComboBoxEdit : BaseEdit
    {
        private readonly Button _button;
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();

        public CheckedComboBoxEdit() : this(new Button { TextAlign = ContentAlignment.MiddleLeft }) { }

        private CheckedComboBoxEdit(Button button) : base(new RepositoryItemCheckedComboBoxEdit(), button)
        {
            _button = button;
            button.Click += (s, e) => ShowPopup();
            _menu.Closing += (s, e) =>
            {
                if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked) e.Cancel = true;
            };
        }

        public RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)Item;

        public void SetEditValue(object value) => EditValue = value;

        /// <summary>
        /// No Select All item and no OK/Cancel buttons are added, whatever SelectAllItemVisible and
        /// ShowButtons say, though DevExpress shows both by default. Each click here sets EditValue
        /// at once rather than waiting for the popup to be accepted.
        /// </summary>
        public void ShowPopup()
        {
            _menu.Items.Clear();
            var values = Properties.DataSource is IEnumerable ? ((IEnumerable)Properties.DataSource).Cast<object>() : Properties.Items;
            foreach (var value in values.ToList())
            {
                var item = new ToolStripMenuItem(Convert.ToString(value)) { CheckOnClick = true, Checked = IsChecked(value) };
                item.CheckedChanged += (s, e) => SetValue(string.Join(", ", _menu.Items.OfType<ToolStripMenuItem>().Where(i => i.Checked).Select(i => i.Text)), true);
                _menu.Items.Add(item);
            }
            _menu.Show(this, 0, Height);
        }

        private bool IsChecked(object item)
        {
            if (EditValue is Enum && item is Enum)
            {
                long value = Convert.ToInt64(EditValue), flag = Convert.ToInt64(item);
                return flag == 0 ? value == 0 : (value & flag) == flag;
            }
            return Convert.ToString(EditValue).Split(',').Select(s => s.Trim()).Contains(Convert.ToString(item));
        }

        protected override void Display(object value) => _button.Text = Convert.ToString(value);
    }

    /// <summary>
    /// A drop-down list of the rows of Properties.DataSource showing DisplayMember; EditValue is
    /// the ValueMember of the chosen row.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        private readonly ComboBox _box;
        private List<object> _rows = new List<object>();

        public LookUpEdit() : this(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }) { }

        private LookUpEdit(ComboBox box) : base(new RepositoryItemLookUpEdit(), box)
        {
            _box = box;
            box.SelectedIndexChanged += (s, e) =>
            {
                if (!Sync && box.SelectedIndex >= 0) SetValue(Member(_rows[box.SelectedIndex], Properties.ValueMember), true);
            };
        }

        public RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)Item;

        /// <summary>Row of DataSource holding EditValue; setting an index outside the rows leaves the value.</summary>
        public int ItemIndex
        {
            get { return _rows.FindIndex(r => Equals(Member(r, Properties.ValueMember), EditValue)); }
            set
            {
                if (value < 0) EditValue = null;
                else if (value < _rows.Count) EditValue = Member(_rows[value], Properties.ValueMember);
            }
        }

        /// <summary>
        /// The popup is a plain list of DisplayMember texts. Columns, NullText, ShowHeader and
        /// ShowFooter are ignored, unlike DevExpress, whose lookup popup lists the columns under a
        /// header and which shows NullText when no value is chosen.
        /// </summary>
        protected override void ApplyProperties()
        {
            _rows = Properties.DataSource is IEnumerable ? ((IEnumerable)Properties.DataSource).Cast<object>().ToList() : new List<object>();
            Sync = true;
            try
            {
                _box.Items.Clear();
                foreach (var row in _rows) _box.Items.Add(Convert.ToString(Member(row, Properties.DisplayMember)));
            }
            finally
            {
                Sync = false;
            }
            ShowValue();
        }

        protected override void Display(object value)
        {
            int index = ItemIndex;
            if (_box.SelectedIndex != index) _box.SelectedIndex = index;
        }

        private static object Member(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var property = TypeDescriptor.GetProperties(row)[member];
            return property == null ? row : property.GetValue(row);
        }
    }
}
