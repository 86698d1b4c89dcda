// Stand-in for the DevExpress chart suite: the chart control, its events and hit information.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts.Printing;

namespace DevExpress.XtraCharts
{
    public class CustomPaintEventArgs : EventArgs
    {
        public CustomPaintEventArgs(Graphics graphics, Rectangle bounds)
        {
            Graphics = graphics;
            Bounds = bounds;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class HotTrackEventArgs : EventArgs
    {
        public HotTrackEventArgs(object obj, ChartHitInfo hitInfo)
        {
            Object = obj;
            HitInfo = hitInfo;
        }

        public object Object { get; private set; }
        public ChartHitInfo HitInfo { get; private set; }
        public bool Cancel { get; set; }
    }

    public class AxisRangeChangedEventArgs : EventArgs
    {
        public AxisRangeChangedEventArgs(Axis2D axis) { Axis = axis; }
        public Axis2D Axis { get; private set; }
    }

    public delegate void CustomPaintEventHandler(object sender, CustomPaintEventArgs e);
    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);
    public delegate void AxisRangeChangedEventHandler(object sender, AxisRangeChangedEventArgs e);

    /// <summary>A label of an axis that was hit.</summary>
    public class AxisLabelItem
    {
        internal AxisLabelItem(Axis2D axis, double value)
        {
            Axis = axis;
            AxisValue = value;
        }

        public Axis2D Axis { get; private set; }
        public object AxisValue { get; private set; }
    }

    /// <summary>What lies under a point of the chart control.</summary>
    public class ChartHitInfo
    {
        public bool InDiagram { get; internal set; }
        public bool InAxis { get; internal set; }
        public bool InChartTitle { get; internal set; }
        public bool InLegend { get; internal set; }
        public bool InSeries { get; internal set; }
        public bool InSeriesLabel { get; internal set; }
        public bool InAnnotation { get; internal set; }
        public Series Series { get; internal set; }
        public SeriesPoint SeriesPoint { get; internal set; }
        public Axis2D Axis { get; internal set; }
        public AxisTitle AxisTitle { get; internal set; }
        public AxisLabelItem AxisLabelItem { get; internal set; }
        public ChartTitle ChartTitle { get; internal set; }
        public Annotation Annotation { get; internal set; }
        /// <summary>The topmost element hit: an annotation, series, diagram, title, legend, axis, or the chart.</summary>
        public object HitObject { get; internal set; }
    }

    /// <summary>
    /// The chart: holds series, diagram, titles, legend and annotations, computes ranges and
    /// coordinates, and paints itself plainly in OnPaint, then raises CustomPaint.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        private XYDiagram _diagram;
        private int _init;
        private object _hot;
        private Point _pan;
        internal Dictionary<Axis2D, double[]> ExtentCache;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Series = new SeriesCollection { Owner = this };
            Titles = new ChartTitleCollection { Owner = this };
            Annotations = new AnnotationCollection { Owner = this };
            AnnotationRepository = new AnnotationRepository { Owner = this };
            Legend = new Legend { Owner = this };
            CrosshairOptions = new CrosshairOptions { Owner = this };
            OptionsPrint = new ChartOptionsPrint();
        }

        public event CustomPaintEventHandler CustomPaint;
        public event HotTrackEventHandler ObjectHotTracked;
        public event AxisRangeChangedEventHandler AxisVisualRangeChanged;

        public SeriesCollection Series { get; private set; }
        public ChartTitleCollection Titles { get; private set; }
        /// <summary>Annotations owned by the chart.</summary>
        public AnnotationCollection Annotations { get; private set; }
        /// <summary>Further annotations (e.g. anchored to series points); both kinds are drawn.</summary>
        public AnnotationRepository AnnotationRepository { get; private set; }
        public Legend Legend { get; private set; }
        public CrosshairOptions CrosshairOptions { get; private set; }
        public ChartOptionsPrint OptionsPrint { get; private set; }
        /// <summary>Data for series that have no DataSource of their own.</summary>
        public object DataSource { get; set; }
        public bool RefreshDataOnRepaint { get; set; }
        public bool CacheToMemory { get; set; }
        public bool RuntimeHitTesting { get; set; }
        public Rectangle DisplayBounds { get { return new Rectangle(0, 0, Width, Height); } }

        public Diagram Diagram
        {
            get { return _diagram; }
            set
            {
                _diagram = value as XYDiagram;
                if (_diagram != null) _diagram.Owner = this;
                ElementChanged();
            }
        }

        public void BeginInit() { _init++; }

        public void EndInit()
        {
            if (_init > 0) _init--;
            ElementChanged();
        }

        /// <summary>Re-reads the bound data (points are read when needed) and repaints.</summary>
        public void RefreshData() { ElementChanged(); }

        public ChartHitInfo CalcHitInfo(Point point) { return WithFrame(f => f.Hit(point)); }
        public ChartHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        /// <summary>Paints the chart into the bitmap within the given bounds.</summary>
        public new void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
        {
            using (var g = Graphics.FromImage(bitmap)) Render(g, targetBounds);
        }

        public void ExportToImage(System.IO.Stream stream, System.Drawing.Imaging.ImageFormat format)
        {
            using (var bitmap = ToBitmap()) bitmap.Save(stream, format);
        }

        internal Bitmap ToBitmap()
        {
            var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            DrawToBitmap(bitmap, DisplayBounds);
            return bitmap;
        }

        internal void ElementChanged()
        {
            if (_init > 0 || !IsHandleCreated || IsDisposed) return;
            if (InvokeRequired) BeginInvoke(new Action(Invalidate));
            else Invalidate();
        }

        internal void OnAxisVisualRangeChanged(AxisRangeChangedEventArgs e)
        {
            var handler = AxisVisualRangeChanged;
            if (handler != null) handler(this, e);
        }

        /// <summary>Runs a function over a layout of the chart's client area (measured without painting).</summary>
        internal T WithFrame<T>(Func<ChartFrame, T> func)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bitmap))
                return func(new ChartFrame(this, g, new Rectangle(0, 0, Math.Max(1, Width), Math.Max(1, Height))));
        }

        /// <summary>
        /// The extent of the points of the visible series on an axis (x: arguments, empty points
        /// included; y: values of the non-empty points), or null without points.
        /// </summary>
        internal double[] Extent(XYDiagram diagram, Axis2D axis)
        {
            double[] e;
            if (ExtentCache != null && ExtentCache.TryGetValue(axis, out e)) return e;
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (var series in Series.ToArray())
            {
                var view = series.View as XYDiagramSeriesViewBase;
                if (!series.Visible || view == null) continue;
                if (axis.IsX ? diagram.ResolveX(view) != axis : diagram.ResolveY(view) != axis) continue;
                foreach (var p in series.Points)
                {
                    if (axis.IsX) Widen(p.NumericalArgument, ref lo, ref hi);
                    else if (!p.IsEmpty) foreach (var v in p.Values) Widen(v, ref lo, ref hi);
                }
            }
            e = lo <= hi ? new[] { lo, hi } : null;
            if (ExtentCache != null) ExtentCache[axis] = e;
            return e;
        }

        private static void Widen(double v, ref double lo, ref double hi)
        {
            if (double.IsNaN(v) || double.IsInfinity(v)) return;
            lo = Math.Min(lo, v);
            hi = Math.Max(hi, v);
        }

        internal void Render(Graphics g, Rectangle bounds)
        {
            try
            {
                new ChartFrame(this, g, bounds).Paint();
            }
            catch (Exception)
            {
                // Painting never throws; a half-built chart is simply drawn as far as it goes.
            }
            var handler = CustomPaint;
            if (handler == null) return;
            try
            {
                g.ResetTransform();
                g.ResetClip();
                handler(this, new CustomPaintEventArgs(g, bounds));
            }
            catch (Exception)
            {
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, ClientRectangle);
            // Element properties set without a notice (fonts, colours) change the layout, so a
            // partly exposed chart is painted whole once more.
            if (e.ClipRectangle != ClientRectangle) Invalidate();
        }

        /// <summary>
        /// Zooms by the factor around the values under point p (wheel over the plot area), or pans
        /// by the move from point from to p (factor 1), the visual range of each axis whose zooming
        /// or scrolling is on, kept within the whole range. The y axes change first, so a handler
        /// of the x change sees their new ranges.
        /// </summary>
        private void Navigate(Point from, Point p, double factor)
        {
            if (_diagram == null) return;
            bool zoom = factor != 1;
            var axes = new List<Axis2D>();
            if (zoom ? _diagram.EnableAxisYZooming : _diagram.EnableAxisYScrolling) axes.AddRange(_diagram.GetAllAxesY());
            if (zoom ? _diagram.EnableAxisXZooming : _diagram.EnableAxisXScrolling) axes.Add(_diagram.AxisX);
            double[][] values;
            try
            {
                values = WithFrame(f => zoom && !f.Plot.Contains(p) ? null : axes.Select(a => new[] { f.Value(a, from), f.Value(a, p) }).ToArray());
            }
            catch (Exception)
            {
                return;
            }
            for (int i = 0; values != null && i < axes.Count; i++)
            {
                Range r = axes[i].VisualRange, w = axes[i].WholeRange;
                double v = values[i][1], s = (r.MaxValueInternal - r.MinValueInternal) * factor, w0 = w.MinValueInternal, w1 = w.MaxValueInternal;
                if (factor > 1) s = Math.Min(s, w1 - w0);
                // A range wider than the whole range (set by code) keeps covering it.
                double lo = Math.Max(Math.Min(w0, w1 - s), Math.Min(Math.Max(w0, w1 - s), v + (r.MinValueInternal - v) * factor + values[i][0] - v));
                r.SetMinMaxValues(lo, lo + s);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono sends wheel events to the focused control only.
            Focus();
            _pan = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Navigate(e.Location, e.Location, e.Delta > 0 ? 0.8 : 1.25);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && _diagram != null && _diagram.ScrollingOptions.UseMouse) Navigate(_pan, e.Location, 1);
            _pan = e.Location;
            base.OnMouseMove(e);
            if (ObjectHotTracked == null) return;
            ChartHitInfo hit;
            try
            {
                hit = CalcHitInfo(e.Location);
            }
            catch (Exception)
            {
                return;
            }
            var obj = hit.HitObject == this ? null : hit.HitObject;
            if (obj == _hot) return;
            _hot = obj;
            ObjectHotTracked(this, new HotTrackEventArgs(obj, hit));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_hot == null || ObjectHotTracked == null) return;
            _hot = null;
            ObjectHotTracked(this, new HotTrackEventArgs(null, new ChartHitInfo()));
        }
    }
}
