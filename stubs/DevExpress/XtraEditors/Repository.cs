// Stand-in for the DevExpress UI suite: editor settings (repository items), editor buttons, masks and editor event args.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, RegEx }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Glyph, Close, OK }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }

        /// <summary>Position in the editor's Buttons collection.</summary>
        public int Index { get; internal set; } = -1;
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public class LookUpColumnInfo
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>A collection that tells its repository item when it changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        private readonly Repository.RepositoryItem _owner;
        private bool _bulk;

        internal NotifyingCollection(Repository.RepositoryItem owner)
        {
            _owner = owner;
        }

        public void AddRange(IEnumerable items)
        {
            _bulk = true;
            try
            {
                foreach (T item in items) Add(item);
            }
            finally
            {
                _bulk = false;
            }
            Changed();
        }

        protected virtual void Changed()
        {
            if (!_bulk) _owner.OnChanged();
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }

    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        internal ComboBoxItemCollection(Repository.RepositoryItem owner) : base(owner) { }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        internal EditorButtonCollection(Repository.RepositoryItem owner) : base(owner) { }

        protected override void Changed()
        {
            for (int i = 0; i < Count; i++) this[i].Index = i;
            base.Changed();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; shared by the in-place editors a grid column builds from it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        /// <summary>Raised with the editor as sender whenever an editor using these settings changes its value.</summary>
        public event EventHandler EditValueChanged;

        internal event Action Changed;

        public void BeginInit() { }
        public void EndInit() { }

        internal void OnChanged() => Changed?.Invoke();

        internal void RaiseEditValueChanged(object editor, EventArgs e) => EditValueChanged?.Invoke(editor, e);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnChanged(); }
        }

        /// <summary>
        /// Ignored here, whereas in DevExpress it sizes the check editor to fit its caption.
        /// </summary>
        public bool AutoWidth { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();

        internal string Format(object value)
        {
            var f = value as IFormattable;
            return f != null && !string.IsNullOrEmpty(DisplayFormat.FormatString) ? f.ToString(DisplayFormat.FormatString, null) : Convert.ToString(value);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _style;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection(this);
        }

        public EditorButtonCollection Buttons { get; }

        public TextEditStyles TextEditStyle
        {
            get { return _style; }
            set { _style = value; OnChanged(); }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object editor, EditorButton button) => ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button));
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private bool _sorted;

        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection(this);
        }

        public ComboBoxItemCollection Items { get; }

        public bool Sorted
        {
            get { return _sorted; }
            set { _sorted = value; OnChanged(); }
        }
    }

    /// <summary>
    /// Adds nothing to the button edit here, unlike DevExpress, whose time editor edits time values
    /// with spin buttons.
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemComboBox
    {
        /// <summary>The values to check (an enum's values, say); Items is used when null.</summary>
        public object DataSource { get; set; }
        public bool SelectAllItemVisible { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object _dataSource;

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; OnChanged(); }
        }

        /// <summary>
        /// Setting DisplayMember or ValueMember raises no change, so an editor rebuilds its rows
        /// only when DataSource is set after them. DevExpress picks up changes to these members by
        /// itself.
        /// </summary>
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public string NullText { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
    }
}
