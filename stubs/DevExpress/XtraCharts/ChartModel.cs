// Stand-in for the DevExpress chart suite: chart elements, collections, series, points, views and enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Models chart parts as a tree in which each element holds its owner, so a change walks up
    /// that chain, at most 32 steps, to the ChartControl and calls its ElementChanged. Collections
    /// take ownership of what they add and report each add, insert, remove or clear, except while
    /// BeginUpdate calls outnumber EndUpdate calls; the EndUpdate that brings the count back to
    /// zero reports once. A series bound to a DataTable, its own or the chart's, turns each row
    /// that is neither deleted nor detached, passes all its data filters and has an argument into a
    /// point; a value that cannot be read as a number makes that point empty. The series' point
    /// collection rebuilds these points on every count, index or enumeration and lists the
    /// hand-added points after them.
    /// </summary>
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }
    public enum MarkerKind { Square, Diamond, Triangle, InvertedTriangle, Circle, Plus, Cross, Star, Pentagon, Hexagon }
    public enum DataFilterCondition { Equal, NotEqual, Greater, GreaterOrEqual, Less, LessOrEqual }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum CrosshairLabelMode { ShowForEachSeries, ShowForNearestSeries, ShowCommonForAllSeries }
    public enum FillMode { Empty, Solid, Gradient, Hatch }

    /// <summary>Base of all chart parts: knows its owner so that a change reaches the chart.</summary>
    public abstract class ChartElement
    {
        internal object Owner;

        internal ChartControl Chart
        {
            get
            {
                object o = Owner;
                for (int i = 0; i < 32 && o != null; i++)
                {
                    var c = o as ChartControl;
                    if (c != null) return c;
                    var e = o as ChartElement;
                    o = e == null ? null : e.Owner;
                }
                return null;
            }
        }

        internal T Find<T>() where T : class
        {
            object o = this;
            for (int i = 0; i < 32 && o != null; i++)
            {
                if (o is T) return (T)o;
                var e = o as ChartElement;
                o = e == null ? null : e.Owner;
            }
            return null;
        }

        internal void Changed()
        {
            var c = Chart;
            if (c != null) c.ElementChanged();
        }

        internal T Own<T>(T item)
        {
            var e = item as ChartElement;
            if (e != null) e.Owner = this;
            return item;
        }
    }

    public class ChartCollection<T> : ChartElement, IEnumerable<T> where T : class
    {
        internal readonly List<T> Items = new List<T>();
        private int _updates;

        protected virtual IList<T> Current { get { return Items; } }
        public int Count { get { return Current.Count; } }
        public T this[int index] { get { return Current[index]; } }

        public void Add(T item) { Insert(Items.Count, item); }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items) Items.Add(Own(item));
            Notify();
        }

        public void Insert(int index, T item)
        {
            Items.Insert(index, Own(item));
            Notify();
        }

        public bool Remove(T item)
        {
            bool removed = Items.Remove(item);
            Notify();
            return removed;
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
            Notify();
        }

        public void Clear()
        {
            Items.Clear();
            Notify();
        }

        public bool Contains(T item) { return Items.Contains(item); }
        public int IndexOf(T item) { return Items.IndexOf(item); }
        public T[] ToArray() { return new List<T>(Current).ToArray(); }
        public void BeginUpdate() { _updates++; }

        public void EndUpdate()
        {
            if (_updates > 0) _updates--;
            Notify();
        }

        internal void Notify()
        {
            if (_updates == 0) Changed();
        }

        public IEnumerator<T> GetEnumerator() { return Current.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SeriesCollection : ChartCollection<Series>
    {
        /// <summary>Exchanges the places of two series (the drawing order).</summary>
        public void Swap(Series series1, Series series2)
        {
            int i = Items.IndexOf(series1), j = Items.IndexOf(series2);
            if (i < 0 || j < 0) return;
            Items[i] = series2;
            Items[j] = series1;
            Notify();
        }
    }

    public class ValueDataMemberCollection : ChartCollection<string> { }
    public class DataFilterCollection : ChartCollection<DataFilter> { }

    /// <summary>Points added by hand, preceded by the points read from the bound data table.</summary>
    public class SeriesPointCollection : ChartCollection<SeriesPoint>
    {
        protected override IList<SeriesPoint> Current
        {
            get
            {
                var series = Owner as Series;
                var bound = series == null ? null : series.BoundPoints();
                if (bound == null) return Items;
                bound.AddRange(Items);
                return bound;
            }
        }
    }

    public class DataFilter : ChartElement
    {
        public DataFilter() { }

        public DataFilter(string columnName, string dataType, DataFilterCondition condition, object value)
        {
            ColumnName = columnName;
            DataType = dataType;
            Condition = condition;
            Value = value;
        }

        public string ColumnName { get; set; }
        public string DataType { get; set; }
        public DataFilterCondition Condition { get; set; }
        public object Value { get; set; }

        internal bool Match(DataRow row)
        {
            if (string.IsNullOrEmpty(ColumnName) || !row.Table.Columns.Contains(ColumnName)) return false;
            object v = row[ColumnName];
            int cmp;
            double a, b;
            if (v is DBNull || v == null || Value == null)
                cmp = (v is DBNull || v == null) && Value == null ? 0 : 1;
            else if (!(v is string) && !(Value is string) && TryDouble(v, out a) && TryDouble(Value, out b))
                cmp = a.CompareTo(b);
            else
                cmp = string.CompareOrdinal(Convert.ToString(v, CultureInfo.InvariantCulture), Convert.ToString(Value, CultureInfo.InvariantCulture));
            switch (Condition)
            {
                case DataFilterCondition.NotEqual: return cmp != 0;
                case DataFilterCondition.Greater: return cmp > 0;
                case DataFilterCondition.GreaterOrEqual: return cmp >= 0;
                case DataFilterCondition.Less: return cmp < 0;
                case DataFilterCondition.LessOrEqual: return cmp <= 0;
                default: return cmp == 0;
            }
        }

        internal static bool TryDouble(object v, out double d)
        {
            d = double.NaN;
            if (v == null || v is DBNull) return false;
            if (v is DateTime)
            {
                d = ((DateTime)v).ToOADate();
                return true;
            }
            if (v is string) return double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            try
            {
                d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class SeriesPoint : ChartElement
    {
        public SeriesPoint() : this(null) { }

        public SeriesPoint(object argument)
        {
            Argument = argument;
            Values = new double[1];
            IsEmpty = true;
        }

        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            IsEmpty = values == null || values.Length == 0;
            Values = IsEmpty ? new double[1] : values;
        }

        public SeriesPoint(object argument, params object[] values) : this(argument)
        {
            if (values == null || values.Length == 0) return;
            var list = new double[values.Length];
            IsEmpty = false;
            for (int i = 0; i < values.Length; i++)
            {
                if (!DataFilter.TryDouble(values[i], out list[i]) || double.IsNaN(list[i])) IsEmpty = true;
            }
            Values = list;
        }

        public object Argument { get; set; }
        public double[] Values { get; set; }
        public double[] UserValues { get { return Values; } }
        public bool IsEmpty { get; set; }
        public object Tag { get; set; }

        public double NumericalArgument
        {
            get
            {
                double d;
                return DataFilter.TryDouble(Argument, out d) ? d : double.NaN;
            }
        }

        /// <summary>Gets the series that holds this point.</summary>
        public Series Series { get { return Find<Series>(); } }
    }

    public class Series : ChartElement
    {
        private SeriesViewBase _view;

        public Series()
        {
            Points = Own(new SeriesPointCollection());
            ValueDataMembers = Own(new ValueDataMemberCollection());
            DataFilters = Own(new DataFilterCollection());
            View = new LineSeriesView();
            Visible = true;
            ShowInLegend = true;
        }

        public string Name { get; set; }
        public string LegendText { get; set; }
        public bool Visible { get; set; }
        public bool ShowInLegend { get; set; }
        public object Tag { get; set; }
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public ValueDataMemberCollection ValueDataMembers { get; private set; }
        public DataFilterCollection DataFilters { get; private set; }
        public SeriesPointCollection Points { get; private set; }
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
        public DefaultBoolean CrosshairEnabled { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public string CrosshairLabelPattern { get; set; }

        public SeriesViewBase View
        {
            get { return _view; }
            set
            {
                _view = Own(value);
                Changed();
            }
        }

        /// <summary>
        /// The points read from the data table (the series' own or the chart's), or null when the
        /// series is not bound: one point per row that passes every data filter; a row without an
        /// argument is skipped and a row with a missing value gives an empty point (a gap).
        /// </summary>
        internal List<SeriesPoint> BoundPoints()
        {
            var chart = Chart;
            var table = (DataSource ?? (chart == null ? null : chart.DataSource)) as DataTable;
            if (table == null || string.IsNullOrEmpty(ArgumentDataMember) || ValueDataMembers.Count == 0) return null;
            if (!table.Columns.Contains(ArgumentDataMember)) return null;
            var members = ValueDataMembers.ToArray();
            foreach (var m in members)
                if (m == null || !table.Columns.Contains(m)) return null;
            var filters = DataFilters.ToArray();
            var list = new List<SeriesPoint>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached) continue;
                bool pass = true;
                foreach (var f in filters) pass &= f.Match(row);
                object arg = row[ArgumentDataMember];
                if (!pass || arg is DBNull) continue;
                var values = new object[members.Length];
                for (int i = 0; i < members.Length; i++) values[i] = row[members[i]];
                list.Add(new SeriesPoint(arg, values) { Owner = Points });
            }
            return list;
        }
    }

    public class LineStyle : ChartElement
    {
        public LineStyle() : this(1) { }
        internal LineStyle(int thickness) { Thickness = thickness; DashStyle = DashStyle.Solid; }
        public int Thickness { get; set; }
        public DashStyle DashStyle { get; set; }
    }

    public class MarkerOptions : ChartElement
    {
        public MarkerOptions()
        {
            Size = 8;
            Kind = MarkerKind.Circle;
            BorderVisible = true;
            BorderColor = Color.Black;
        }

        public Color Color { get; set; }
        public int Size { get; set; }
        public MarkerKind Kind { get; set; }
        public bool BorderVisible { get; set; }
        public Color BorderColor { get; set; }
    }

    public abstract class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; }
    }

    public abstract class XYDiagramSeriesViewBase : SeriesViewBase
    {
        public AxisX AxisX { get; set; }
        public AxisY AxisY { get; set; }
        public string AxisXName { get; set; }
        public string AxisYName { get; set; }
    }

    public class LineSeriesView : XYDiagramSeriesViewBase
    {
        public LineSeriesView()
        {
            LineStyle = Own(new LineStyle(2));
            LineMarkerOptions = Own(new MarkerOptions());
        }

        public LineStyle LineStyle { get; private set; }
        public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default;
        public MarkerOptions LineMarkerOptions { get; private set; }
    }

    public class PointSeriesView : XYDiagramSeriesViewBase
    {
        public PointSeriesView() { PointMarkerOptions = Own(new MarkerOptions()); }
        public MarkerOptions PointMarkerOptions { get; private set; }
    }

    public class ReductionStockOptions : ChartElement
    {
        public Color Color { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>Drawn as a vertical bar from the first (low) to the second (high) value of each point.</summary>
    public class StockSeriesView : XYDiagramSeriesViewBase
    {
        public StockSeriesView()
        {
            ReductionOptions = Own(new ReductionStockOptions());
            LineThickness = 2;
        }

        public ReductionStockOptions ReductionOptions { get; private set; }
        public double LevelLineLength { get; set; }
        public int LineThickness { get; set; }
    }

    /// <summary>Drawn as the filled band between the first and second value of the points.</summary>
    public class RangeAreaSeriesView : XYDiagramSeriesViewBase { }
}
