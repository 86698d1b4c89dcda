// Stand-in for the DevExpress UI suite: the data grid (a DataGridView showing the rows of DataSource) and its view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        private BaseView _mainView;
        private object _dataSource;

        public GridControl()
        {
            Controls.Add(Grid);
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null) value.GridControl = this;
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        /// <summary>A list (any IEnumerable) of row objects; each public property becomes a column.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; RefreshDataSource(); }
        }

        public void RefreshDataSource() => (MainView as GridView)?.Populate();

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private string _caption;
        private int _groupIndex = -1;
        private RepositoryItem _columnEdit;
        internal GridView View;
        internal PropertyInfo Property;
        internal DataGridViewColumn GridViewColumn;

        public GridColumn()
        {
            OptionsColumn = new GridColumnOptions(this);
        }

        public string FieldName { get; set; }

        public string Caption
        {
            get { return _caption ?? FieldName; }
            set { _caption = value; Changed(); }
        }

        /// <summary>Place among the visible columns, -1 when hidden; setting it moves the column there.</summary>
        public int VisibleIndex
        {
            get { return View == null ? -1 : View.VisibleColumns.IndexOf(this); }
            set { View?.MoveColumn(this, value); }
        }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }

        /// <summary>Grouped columns are shown first and the rows are ordered by their values.</summary>
        public int GroupIndex
        {
            get { return _groupIndex; }
            set { _groupIndex = value; View?.FillRows(); }
        }

        public GridColumnOptions OptionsColumn { get; }

        /// <summary>The in-place editor's settings (a RepositoryItemComboBox opens a ComboBoxEdit on click).</summary>
        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; Changed(); }
        }

        internal bool CanEdit => OptionsColumn.AllowEdit && Property != null && Property.CanWrite;

        internal void Changed() => View?.SyncColumns();
    }

    public class GridColumnOptions
    {
        private readonly GridColumn _column;
        private bool _allowEdit = true;

        internal GridColumnOptions(GridColumn column)
        {
            _column = column;
        }

        public bool AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; _column.Changed(); }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        /// <summary>The column bound to the field, or null.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            _view.AddColumn(item);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                if (value == null) return;
                if (value.MainView != this) value.MainView = this;
                Attach(value);
            }
        }

        protected virtual void Attach(GridControl gridControl) { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Both options are stored but never read in this stub. In DevExpress they show or hide the
    /// group panel above the column headers and the master-detail expand buttons.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
    }

    /// <summary>
    /// Rows of the grid's DataSource; row handles are display positions (grouped columns order the
    /// rows), GetDataSourceRowIndex maps them back to the list. Editing a cell writes the row
    /// object's property and raises CellValueChanged; moving the current row raises FocusedRowChanged.
    /// </summary>
    public class GridView : BaseView
    {
        private List<object> _rows = new List<object>();
        private int[] _order = new int[0];
        /// <summary>
        /// Row handles here are only the non-negative display positions of data rows. DevExpress
        /// also gives group rows negative handles, which this view never creates because grouping
        /// only reorders the rows.
        /// </summary>
        private int _focused = GridControl.InvalidRowHandle;
        private bool _sync;
        private ComboBoxEdit _editor;
        internal readonly List<GridColumn> VisibleColumns = new List<GridColumn>();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event EventHandler<FocusedRowChangedEventArgs> FocusedRowChanged;
        public event EventHandler<CellValueChangedEventArgs> CellValueChanged;

        private DataGridView Grid => GridControl?.Grid;

        public int RowCount => _order.Length;

        public int FocusedRowHandle
        {
            get { return _focused; }
            set { SetFocused(IsValid(value) ? value : GridControl.InvalidRowHandle, true); }
        }

        public int GetDataSourceRowIndex(int rowHandle) => IsValid(rowHandle) ? _order[rowHandle] : -1;

        /// <summary>
        /// Gives at most the focused row, since the grid's MultiSelect is off. DevExpress returns
        /// every selected row handle when multiple selection is enabled.
        /// </summary>
        public int[] GetSelectedRows() => IsValid(_focused) ? new[] { _focused } : new int[0];

        public object GetRow(int rowHandle) => IsValid(rowHandle) ? _rows[_order[rowHandle]] : null;

        public object GetFocusedRow() => GetRow(_focused);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var column = Columns[fieldName];
            return column == null || column.Property == null || !IsValid(rowHandle) ? null : column.Property.GetValue(GetRow(rowHandle));
        }

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(_focused, fieldName);

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var column = Columns[fieldName];
            if (column != null && IsValid(rowHandle)) Post(rowHandle, column, value);
        }

        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(_focused, fieldName, value);

        /// <summary>Reads the DataSource list again.</summary>
        public void RefreshData() => Populate();

        /// <summary>Groups are never collapsed here.</summary>
        public void ExpandGroupLevel(int level) { }

        private bool IsValid(int rowHandle) => rowHandle >= 0 && rowHandle < _order.Length;

        protected override void Attach(GridControl gridControl)
        {
            var grid = gridControl.Grid;
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!_sync && grid.CurrentCell != null) SetFocused(grid.CurrentCell.RowIndex, false);
            };
            grid.CellBeginEdit += (s, e) =>
            {
                var column = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
                if (!column.CanEdit || column.ColumnEdit != null) e.Cancel = true;
            };
            grid.CellClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var column = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
                if (column.CanEdit && column.ColumnEdit is RepositoryItemComboBox) ShowEditor(e.RowIndex, column);
                else if (column.CanEdit && !(column.GridViewColumn is DataGridViewCheckBoxColumn)) grid.BeginEdit(true);
            };
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            grid.CellValueChanged += (s, e) =>
            {
                if (!_sync && e.RowIndex >= 0 && e.ColumnIndex >= 0) Post(e.RowIndex, (GridColumn)grid.Columns[e.ColumnIndex].Tag, grid[e.ColumnIndex, e.RowIndex].Value);
            };
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.Scroll += (s, e) => CloseEditor();
        }

        internal void Populate()
        {
            if (GridControl == null) return;
            CloseEditor();
            var source = GridControl.DataSource;
            _rows = source is IEnumerable ? ((IEnumerable)source).Cast<object>().ToList() : new List<object>();
            if (Columns.Count == 0)
            {
                foreach (var property in RowProperties(source)) Columns.Add(new GridColumn { FieldName = property.Name, Property = property });
            }
            FillRows();
        }

        /// <summary>Public properties of the row type; for an interface those of its base interfaces too.</summary>
        private IEnumerable<PropertyInfo> RowProperties(object source)
        {
            var type = source?.GetType().GetInterfaces().Concat(new[] { source.GetType() })
                .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(t => t.GetGenericArguments()[0]).FirstOrDefault(t => t != typeof(object));
            if (type == null && _rows.Count > 0) type = _rows[0].GetType();
            if (type == null) return Enumerable.Empty<PropertyInfo>();
            var types = type.IsInterface ? new[] { type }.Concat(type.GetInterfaces()) : new[] { type };
            return types.SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .GroupBy(p => p.Name).Select(g => g.First()).ToList();
        }

        internal void AddColumn(GridColumn column)
        {
            column.View = this;
            var type = column.Property?.PropertyType;
            var gridColumn = type == typeof(bool) || type == typeof(bool?)
                ? (DataGridViewColumn)new DataGridViewCheckBoxColumn { ValueType = typeof(bool) }
                : new DataGridViewTextBoxColumn { ValueType = typeof(string) };
            gridColumn.Name = column.FieldName;
            gridColumn.Tag = column;
            // Clicking a header never sorts here. A DevExpress GridView sorts by a column when its
            // header is clicked, unless sorting is turned off for that column.
            gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.GridViewColumn = gridColumn;
            Grid?.Columns.Add(gridColumn);
            VisibleColumns.Add(column);
            SyncColumns();
        }

        internal void MoveColumn(GridColumn column, int visibleIndex)
        {
            VisibleColumns.Remove(column);
            if (visibleIndex >= 0) VisibleColumns.Insert(Math.Min(visibleIndex, VisibleColumns.Count), column);
            SyncColumns();
        }

        /// <summary>Shows captions, visibility, order (grouped columns first) and read-only state.</summary>
        internal void SyncColumns()
        {
            if (ArrangeColumns()) FillCells();
        }

        /// <summary>Returns true when the grid's columns had to be put in a new order (which clears its rows).</summary>
        private bool ArrangeColumns()
        {
            if (Grid == null) return false;
            var shown = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).Concat(VisibleColumns.Where(c => c.GroupIndex < 0))
                .Select(c => c.GridViewColumn).ToList();
            foreach (var column in Columns)
            {
                var gridColumn = column.GridViewColumn;
                gridColumn.HeaderText = column.Caption;
                // Any ColumnEdit makes the cell read-only here, and only a RepositoryItemComboBox
                // opens an editor, on click. DevExpress uses whichever repository item is set as
                // the column's in-place editor.
                gridColumn.ReadOnly = !column.CanEdit || column.ColumnEdit != null;
                gridColumn.Visible = shown.Contains(gridColumn);
            }
            var present = Grid.Columns.Cast<DataGridViewColumn>().ToList();
            if (present.Where(shown.Contains).SequenceEqual(shown)) return false;
            // Columns are moved by adding them again in order (DisplayIndex is unreliable on Mono).
            _sync = true;
            try
            {
                Grid.Columns.Clear();
                Grid.Columns.AddRange(shown.Concat(present.Except(shown)).ToArray());
            }
            finally
            {
                _sync = false;
            }
            return true;
        }

        internal void FillRows()
        {
            if (Grid == null) return;
            var groups = Columns.Where(c => c.GroupIndex >= 0 && c.Property != null).OrderBy(c => c.GroupIndex).ToList();
            var comparer = Comparer<object>.Create((a, b) => Comparer.Default.Compare(a, b));
            IEnumerable<int> order = Enumerable.Range(0, _rows.Count);
            if (groups.Count > 0)
            {
                var sorted = order.OrderBy(i => groups[0].Property.GetValue(_rows[i]), comparer);
                foreach (var g in groups.Skip(1)) sorted = sorted.ThenBy(i => g.Property.GetValue(_rows[i]), comparer);
                order = sorted;
            }
            _order = order.ToArray();
            ArrangeColumns();
            FillCells();
            int focused = Math.Min(_focused, _order.Length - 1);
            SetFocused(_order.Length == 0 ? GridControl.InvalidRowHandle : Math.Max(0, focused), true);
        }

        private void FillCells()
        {
            _sync = true;
            try
            {
                Grid.Rows.Clear();
                if (_order.Length > 0) Grid.Rows.Add(_order.Length);
                for (int r = 0; r < _order.Length; r++)
                {
                    foreach (var column in Columns) ShowCell(r, column);
                }
            }
            finally
            {
                _sync = false;
            }
            MoveGrid(_focused);
        }

        private void ShowCell(int rowHandle, GridColumn column)
        {
            if (column.Property == null) return;
            var value = column.Property.GetValue(GetRow(rowHandle));
            bool old = _sync;
            _sync = true;
            Grid[column.GridViewColumn.Index, rowHandle].Value = column.GridViewColumn is DataGridViewCheckBoxColumn
                ? (object)(value is bool && (bool)value)
                : Convert.ToString(value, CultureInfo.CurrentCulture);
            _sync = old;
        }

        private void SetFocused(int rowHandle, bool moveGrid)
        {
            if (moveGrid) MoveGrid(rowHandle);
            if (rowHandle == _focused) return;
            int previous = _focused;
            _focused = rowHandle;
            CloseEditor();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, rowHandle));
        }

        private void MoveGrid(int rowHandle)
        {
            var column = Grid?.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (column == null || !IsValid(rowHandle) || (Grid.CurrentCell != null && Grid.CurrentCell.RowIndex == rowHandle)) return;
            _sync = true;
            try
            {
                Grid.CurrentCell = Grid[column.Index, rowHandle];
            }
            catch (InvalidOperationException) { }
            finally
            {
                _sync = false;
            }
        }

        /// <summary>Writes a value to the row object's property, shows it and raises CellValueChanged.</summary>
        private void Post(int rowHandle, GridColumn column, object value)
        {
            if (column.Property == null) return;
            object converted;
            try
            {
                converted = ConvertTo(value, column.Property.PropertyType);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException || e is NotSupportedException || e is OverflowException)
            {
                ShowCell(rowHandle, column);
                return;
            }
            column.Property.SetValue(GetRow(rowHandle), converted);
            ShowCell(rowHandle, column);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, converted));
        }

        private static object ConvertTo(object value, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            var text = value as string;
            if (value == null || (text == string.Empty && (underlying != null || !type.IsValueType))) return type == typeof(string) ? text : null;
            type = underlying ?? type;
            if (type.IsInstanceOfType(value)) return value;
            if (type.IsEnum) return Enum.Parse(type, value.ToString());
            if (text != null) return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.CurrentCulture, text);
            return System.Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }

        /// <summary>Opens a ComboBoxEdit built from the column's repository item over the cell.</summary>
        private void ShowEditor(int rowHandle, GridColumn column)
        {
            CloseEditor();
            var cell = Grid.GetCellDisplayRectangle(column.GridViewColumn.Index, rowHandle, false);
            var editor = new ComboBoxEdit((RepositoryItemComboBox)column.ColumnEdit)
            {
                Bounds = new Rectangle(Grid.Left + cell.X, Grid.Top + cell.Y, cell.Width, cell.Height)
            };
            editor.InitValue(GetRowCellValue(rowHandle, column.FieldName));
            editor.EditValueChanged += (s, e) => Post(rowHandle, column, editor.EditValue);
            editor.Leave += (s, e) =>
            {
                if (GridControl.IsHandleCreated) GridControl.BeginInvoke((Action)(() => { if (_editor == editor) CloseEditor(); }));
            };
            _editor = editor;
            GridControl.Controls.Add(editor);
            editor.BringToFront();
            editor.ShowPopup();
        }

        private void CloseEditor()
        {
            if (_editor == null) return;
            var editor = _editor;
            _editor = null;
            GridControl.Controls.Remove(editor);
            editor.Dispose();
        }
    }
}
