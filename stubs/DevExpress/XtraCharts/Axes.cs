// Stand-in for the DevExpress chart suite: the XY diagram, its axes, ranges, constant lines, strips and custom labels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum AxisAlignment { Near, Far, Zero }
    public enum ConstantLineTitleAlignment { Near, Far, Center }

    public abstract class Diagram : ChartElement { }

    public class ScrollingOptions : ChartElement
    {
        public ScrollingOptions() { UseMouse = true; }
        public bool UseMouse { get; set; }
    }

    public class XYDiagram : Diagram
    {
        public XYDiagram()
        {
            AxisX = Own(new AxisX());
            AxisY = Own(new AxisY());
            SecondaryAxesX = Own(new SecondaryAxisXCollection());
            SecondaryAxesY = Own(new SecondaryAxisYCollection());
            ScrollingOptions = Own(new ScrollingOptions());
        }

        public AxisX AxisX { get; private set; }
        public AxisY AxisY { get; private set; }
        public SecondaryAxisXCollection SecondaryAxesX { get; private set; }
        public SecondaryAxisYCollection SecondaryAxesY { get; private set; }
        public ScrollingOptions ScrollingOptions { get; private set; }
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }

        /// <summary>The primary x axis followed by the secondary x axes.</summary>
        public List<Axis2D> GetAllAxesX()
        {
            var list = new List<Axis2D> { AxisX };
            list.AddRange(SecondaryAxesX);
            return list;
        }

        public List<Axis2D> GetAllAxesY()
        {
            var list = new List<Axis2D> { AxisY };
            list.AddRange(SecondaryAxesY);
            return list;
        }

        /// <summary>Maps an argument and a value (on the primary axes) to a point on the chart control.</summary>
        public ControlCoordinates DiagramToPoint(double argument, double value)
        {
            var chart = Owner as ChartControl;
            if (chart == null) return new ControlCoordinates(Point.Empty);
            return chart.WithFrame(f => new ControlCoordinates(new Point(Round(f.X(argument)), Round(f.Y(AxisY, value)))));
        }

        /// <summary>Maps a point of the chart control to an argument and a value; empty outside the plot area.</summary>
        public DiagramCoordinates PointToDiagram(Point p)
        {
            var chart = Owner as ChartControl;
            if (chart == null) return new DiagramCoordinates();
            return chart.WithFrame(f => f.ToDiagram(p));
        }

        private static int Round(double v) { return (int)Math.Round(Math.Max(-1e6, Math.Min(1e6, v))); }

        internal AxisX ResolveX(XYDiagramSeriesViewBase view)
        {
            var a = view == null ? null : view.AxisX;
            return a != null && SecondaryAxesX.Contains(a as SecondaryAxisX) ? a : AxisX;
        }

        internal AxisY ResolveY(XYDiagramSeriesViewBase view)
        {
            var a = view == null ? null : view.AxisY;
            return a != null && SecondaryAxesY.Contains(a as SecondaryAxisY) ? a : AxisY;
        }
    }

    public class ControlCoordinates
    {
        public ControlCoordinates(Point point) { Point = point; }
        public Point Point { get; private set; }
    }

    public class DiagramCoordinates
    {
        public DiagramCoordinates() { IsEmpty = true; }

        internal DiagramCoordinates(double argument, double value, Axis2D axisX, Axis2D axisY)
        {
            NumericalArgument = argument;
            NumericalValue = value;
            AxisX = axisX;
            AxisY = axisY;
        }

        public bool IsEmpty { get; private set; }
        public double NumericalArgument { get; private set; }
        public double NumericalValue { get; private set; }
        public Axis2D AxisX { get; private set; }
        public Axis2D AxisY { get; private set; }
    }

    public class SecondaryAxisCollection : ChartCollection<Axis2D> { }

    public class SecondaryAxisXCollection : SecondaryAxisCollection
    {
        public new SecondaryAxisX this[int index] { get { return (SecondaryAxisX)base[index]; } }
    }

    public class SecondaryAxisYCollection : SecondaryAxisCollection
    {
        public new SecondaryAxisY this[int index] { get { return (SecondaryAxisY)base[index]; } }
    }

    public class TitleBase : ChartElement
    {
        public TitleBase()
        {
            Text = string.Empty;
            TextColor = Color.Black;
            Alignment = StringAlignment.Center;
            Font = new Font(FontFamily.GenericSansSerif, 9f);
        }

        public string Text { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public StringAlignment Alignment { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public bool Antialiasing { get; set; }
        internal bool Shown { get { return Visibility != DefaultBoolean.False && !string.IsNullOrEmpty(Text); } }
    }

    public class AxisTitle : TitleBase { }

    public class ResolveOverlappingOptions : ChartElement
    {
        public bool AllowStagger { get; set; }
        public bool AllowRotate { get; set; }
        public bool AllowHide { get; set; }
    }

    public class AxisLabel : ChartElement
    {
        public AxisLabel()
        {
            Font = new Font(FontFamily.GenericSansSerif, 8.25f);
            TextColor = Color.Black;
            Visible = true;
            TextAlignment = StringAlignment.Center;
            ResolveOverlappingOptions = Own(new ResolveOverlappingOptions());
        }

        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public bool Visible { get; set; }
        /// <summary>A pattern such as "{A:n2}" (or "{V:...}"); null shows the plain number.</summary>
        public string TextPattern { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public ResolveOverlappingOptions ResolveOverlappingOptions { get; private set; }
    }

    public class Tickmarks : ChartElement
    {
        public Tickmarks()
        {
            Visible = true;
            Length = 5;
            MinorLength = 2;
        }

        public bool Visible { get; set; }
        public bool MinorVisible { get; set; }
        public int Length { get; set; }
        public int MinorLength { get; set; }
        public bool CrossAxis { get; set; }
    }

    public class GridLines : ChartElement
    {
        public GridLines()
        {
            Color = Color.FromArgb(220, 220, 220);
            LineStyle = Own(new LineStyle());
        }

        public bool Visible { get; set; }
        public Color Color { get; set; }
        public LineStyle LineStyle { get; private set; }
    }

    public class NumericScaleOptions : ChartElement
    {
        public NumericScaleOptions()
        {
            GridSpacing = 1;
            AutoGrid = true;
        }

        public double GridSpacing { get; set; }
        public bool AutoGrid { get; set; }
    }

    public class CrosshairAxisLabelOptions : ChartElement
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public Color BackColor { get; set; }
        public string Pattern { get; set; }
    }

    public class Axis2D : ChartElement, ISupportInitialize
    {
        internal readonly bool IsX;

        protected Axis2D(bool isX)
        {
            IsX = isX;
            Title = Own(new AxisTitle());
            Label = Own(new AxisLabel());
            Tickmarks = Own(new Tickmarks());
            GridLines = Own(new GridLines());
            NumericScaleOptions = Own(new NumericScaleOptions());
            WholeRange = Own(new WholeRange());
            VisualRange = Own(new VisualRange());
            ConstantLines = Own(new ConstantLineCollection());
            Strips = Own(new StripCollection());
            CustomLabels = Own(new CustomAxisLabelCollection());
            CrosshairAxisLabelOptions = Own(new CrosshairAxisLabelOptions());
            Color = Color.FromArgb(120, 120, 120);
            Thickness = 1;
        }

        public object Tag { get; set; }
        public string Name { get; set; }
        public AxisAlignment Alignment { get; set; }
        public AxisTitle Title { get; private set; }
        public AxisLabel Label { get; private set; }
        public Tickmarks Tickmarks { get; private set; }
        public GridLines GridLines { get; private set; }
        public NumericScaleOptions NumericScaleOptions { get; private set; }
        public WholeRange WholeRange { get; private set; }
        public VisualRange VisualRange { get; private set; }
        public ConstantLineCollection ConstantLines { get; private set; }
        public StripCollection Strips { get; private set; }
        public CustomAxisLabelCollection CustomLabels { get; private set; }
        public CrosshairAxisLabelOptions CrosshairAxisLabelOptions { get; private set; }
        public Color Color { get; set; }
        public int Thickness { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public string VisibleInPanesSerializable { get; set; }
        internal bool Shown { get { return Visibility != DefaultBoolean.False; } }

        /// <summary>
        /// BeginInit does nothing in this stub, so settings made before EndInit are not held back
        /// as they would be during DevExpress initialization; EndInit only raises Changed.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Changed(); }
    }

    public class AxisX : Axis2D
    {
        public AxisX() : base(true) { }
    }

    public class AxisY : Axis2D
    {
        public AxisY() : base(false)
        {
            GridLines.Visible = true;
            WholeRange.AlwaysShowZeroLevel = true;
        }
    }

    public class SecondaryAxisX : AxisX
    {
        public SecondaryAxisX() { Alignment = AxisAlignment.Far; }
    }

    public class SecondaryAxisY : AxisY
    {
        public SecondaryAxisY()
        {
            Alignment = AxisAlignment.Far;
            GridLines.Visible = false;
        }
    }

    /// <summary>
    /// A range of an axis. An end that was not set by code is computed (from the data for the
    /// whole range, from the whole range for the visual range); MinValue and MaxValue are always
    /// boxed doubles. Auto = true forgets the ends set by code.
    /// </summary>
    public abstract class Range : ChartElement
    {
        private double? _min, _max, _margins;
        private bool _auto = true;

        protected Range() { AutoSideMargins = true; }

        internal Axis2D Axis { get { return Owner as Axis2D; } }

        public bool Auto
        {
            get { return _auto; }
            set
            {
                _auto = value;
                if (value) _min = _max = null;
                Set();
            }
        }

        public object MinValue
        {
            get { return MinValueInternal; }
            set { MinValueInternal = ToDouble(value); }
        }

        public object MaxValue
        {
            get { return MaxValueInternal; }
            set { MaxValueInternal = ToDouble(value); }
        }

        public double MinValueInternal
        {
            get { return _min ?? Computed(true); }
            set
            {
                _min = double.IsNaN(value) ? (double?)null : value;
                _auto = false;
                Set();
            }
        }

        public double MaxValueInternal
        {
            get { return _max ?? Computed(false); }
            set
            {
                _max = double.IsNaN(value) ? (double?)null : value;
                _auto = false;
                Set();
            }
        }

        public bool AutoSideMargins { get; set; }
        public bool AlwaysShowZeroLevel { get; set; }

        /// <summary>Space added on both sides of the range in the plot: 5% of a y range when automatic, none on x.</summary>
        public double SideMarginsValue
        {
            get
            {
                if (_margins.HasValue) return _margins.Value;
                var axis = Axis;
                if (!AutoSideMargins || axis == null || axis.IsX) return 0;
                double span = Math.Abs(MaxValueInternal - MinValueInternal);
                return double.IsNaN(span) || double.IsInfinity(span) ? 0 : span * 0.05;
            }
            set
            {
                _margins = value;
                Changed();
            }
        }

        public void SetMinMaxValues(object minValue, object maxValue)
        {
            _min = ToDouble(minValue);
            _max = ToDouble(maxValue);
            _auto = false;
            Set();
        }

        private static double ToDouble(object value)
        {
            double d;
            return DataFilter.TryDouble(value, out d) ? d : double.NaN;
        }

        internal abstract double Computed(bool min);
        internal virtual void Set() { Changed(); }
    }

    public class WholeRange : Range
    {
        /// <summary>The extent of the visible series' points on this axis (0..1 without data).</summary>
        internal override double Computed(bool min)
        {
            var axis = Axis;
            var diagram = Find<XYDiagram>();
            var chart = Chart;
            double lo = 0, hi = 1;
            if (axis != null && diagram != null && chart != null)
            {
                var e = chart.Extent(diagram, axis);
                if (e != null)
                {
                    lo = e[0];
                    hi = e[1];
                }
            }
            if (AlwaysShowZeroLevel)
            {
                lo = Math.Min(lo, 0);
                hi = Math.Max(hi, 0);
            }
            return min ? lo : hi;
        }
    }

    public class VisualRange : Range
    {
        internal override double Computed(bool min)
        {
            var axis = Axis;
            if (axis == null) return min ? 0 : 1;
            return min ? axis.WholeRange.MinValueInternal : axis.WholeRange.MaxValueInternal;
        }

        internal override void Set()
        {
            base.Set();
            var chart = Chart;
            if (chart != null && Axis != null) chart.OnAxisVisualRangeChanged(new AxisRangeChangedEventArgs(Axis));
        }
    }

    public class ConstantLineTitle : ChartElement
    {
        public ConstantLineTitle()
        {
            Text = string.Empty;
            TextColor = Color.Black;
            Font = new Font(FontFamily.GenericSansSerif, 8.25f);
            Alignment = ConstantLineTitleAlignment.Near;
        }

        public string Text { get; set; }
        public bool Visible { get; set; }
        public Color TextColor { get; set; }
        public Font Font { get; set; }
        public bool Antialiasing { get; set; }
        public bool ShowBelowLine { get; set; }
        public ConstantLineTitleAlignment Alignment { get; set; }
    }

    public class ConstantLine : ChartElement
    {
        public ConstantLine()
        {
            Visible = true;
            ShowInLegend = true;
            Color = Color.Black;
            Title = Own(new ConstantLineTitle());
            LineStyle = Own(new LineStyle());
        }

        public string Name { get; set; }
        public object AxisValue { get; set; }
        public bool Visible { get; set; }
        public bool ShowInLegend { get; set; }
        public Color Color { get; set; }
        public object Tag { get; set; }
        public ConstantLineTitle Title { get; private set; }
        public LineStyle LineStyle { get; private set; }
    }

    public class ConstantLineCollection : ChartCollection<ConstantLine> { }

    public interface IStrip
    {
        StripLimit MinLimit { get; }
        StripLimit MaxLimit { get; }
        string AxisLabelText { get; }
    }

    public class StripLimit : ChartElement
    {
        public StripLimit() { Enabled = true; }
        public object AxisValue { get; set; }
        public bool Enabled { get; set; }

        /// <summary>The limit as a number (NaN when not numeric).</summary>
        public double Value
        {
            get
            {
                double d;
                return DataFilter.TryDouble(AxisValue, out d) ? d : double.NaN;
            }
        }
    }

    public class FillStyle : ChartElement
    {
        public FillMode FillMode { get; set; }
    }

    public class Strip : ChartElement, IStrip
    {
        public Strip()
        {
            MinLimit = Own(new StripLimit());
            MaxLimit = Own(new StripLimit());
            FillStyle = Own(new FillStyle());
            Visible = true;
            ShowInLegend = true;
            Color = Color.FromArgb(60, Color.Gray);
        }

        public Strip(string name, object minValue, object maxValue) : this()
        {
            Name = name;
            MinLimit.AxisValue = minValue;
            MaxLimit.AxisValue = maxValue;
        }

        public string Name { get; set; }
        public StripLimit MinLimit { get; private set; }
        public StripLimit MaxLimit { get; private set; }
        public string AxisLabelText { get; set; }
        public bool ShowAxisLabel { get; set; }
        public bool ShowInLegend { get; set; }
        public bool Visible { get; set; }
        public Color Color { get; set; }
        public FillStyle FillStyle { get; private set; }
    }

    public class StripCollection : ChartCollection<Strip> { }

    public class CustomAxisLabel : ChartElement
    {
        public CustomAxisLabel() { Visible = true; }

        public CustomAxisLabel(string name, object value) : this()
        {
            Name = name;
            AxisValue = value;
        }

        public string Name { get; set; }
        public object AxisValue { get; set; }
        public bool Visible { get; set; }
        public object GetAxisValue() { return AxisValue; }
    }

    public class CustomAxisLabelCollection : ChartCollection<CustomAxisLabel> { }
}
