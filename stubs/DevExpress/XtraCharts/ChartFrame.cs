// Stand-in for the DevExpress chart suite: layout, plain painting and hit testing of one chart frame.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// The chart laid out in some bounds: titles on top, legend on the right, the plot area with
    /// the primary axes left and below, secondary x axes stacked below (Near) or above (Far) the
    /// plot, secondary y axes on the right. The x mapping of all x axes is the primary x axis'
    /// visual range widened by its side margins; each y axis maps its own visual range.
    /// </summary>
    internal sealed class ChartFrame
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple, Color.Sienna, Color.Teal, Color.Goldenrod };
        private readonly ChartControl _c;
        private readonly XYDiagram _d;
        private readonly Graphics _g;
        private readonly Rectangle _bounds;
        private readonly List<KeyValuePair<ChartTitle, Rectangle>> _titles = new List<KeyValuePair<ChartTitle, Rectangle>>();
        private readonly List<Series> _legend = new List<Series>();
        private readonly List<KeyValuePair<Axis2D, Rectangle>> _axes = new List<KeyValuePair<Axis2D, Rectangle>>();
        private readonly Dictionary<Axis2D, double[]> _y = new Dictionary<Axis2D, double[]>();
        private readonly List<KeyValuePair<Annotation, PointF[]>> _notes = new List<KeyValuePair<Annotation, PointF[]>>();
        private Rectangle _legendRect;
        private double _xlo = 0, _xhi = 1;
        internal Rectangle Plot;

        internal ChartFrame(ChartControl chart, Graphics g, Rectangle bounds)
        {
            _c = chart;
            _d = chart.Diagram as XYDiagram;
            _g = g;
            _bounds = bounds;
            bool ownCache = chart.ExtentCache == null;
            if (ownCache) chart.ExtentCache = new Dictionary<Axis2D, double[]>();
            try
            {
                Layout();
            }
            finally
            {
                if (ownCache) chart.ExtentCache = null;
            }
        }

        #region layout and mapping

        private void Layout()
        {
            var r = Rectangle.Inflate(_bounds, -8, -8);
            foreach (var t in _c.Titles.ToArray().Where(t => t.Shown))
            {
                int h = (int)Math.Ceiling(_g.MeasureString(t.Text, t.Font, Math.Max(1, r.Width), TitleFormat(t.Alignment)).Height);
                _titles.Add(new KeyValuePair<ChartTitle, Rectangle>(t, new Rectangle(r.X, r.Y, r.Width, h)));
                r.Y += h + 4;
                r.Height -= h + 4;
            }
            if (_c.Legend.Visibility != DefaultBoolean.False)
            {
                _legend.AddRange(_c.Series.ToArray().Where(s => s.Visible && s.ShowInLegend));
                if (_c.Legend.Direction == LegendDirection.BottomToTop || _c.Legend.Direction == LegendDirection.RightToLeft) _legend.Reverse();
            }
            if (_legend.Count > 0)
            {
                // The legend text always uses the system default font, and the legend box at 404
                // is always set at the top right of the chart. DevExpress reads the legend's own
                // font and alignment settings, which this stub does not consult.
                var font = SystemFonts.DefaultFont;
                int w = (int)_legend.Max(s => _g.MeasureString(LegendText(s), font).Width) + 34;
                _legendRect = new Rectangle(r.Right - w, r.Y, w, _legend.Count * (font.Height + 4) + 8);
                r.Width -= w + 8;
            }
            if (_d == null)
            {
                Plot = r;
                return;
            }

            var vx = _d.AxisX.VisualRange;
            Span(vx, out _xlo, out _xhi);
            foreach (var ay in _d.GetAllAxesY())
            {
                double lo, hi;
                Span(ay.VisualRange, out lo, out hi);
                _y[ay] = new[] { lo, hi };
            }

            var ax = _d.AxisX;
            int bottom = ax.Shown ? Tick(ax) + LabelHeight(ax) + 4 + TitleHeight(ax) : 0;
            var near = new List<KeyValuePair<Axis2D, int>>();
            var far = new List<KeyValuePair<Axis2D, int>>();
            foreach (var sx in _d.SecondaryAxesX.ToArray().Where(a => a.Shown))
            {
                int lines = 1;
                foreach (var text in RowTexts(sx)) lines = Math.Max(lines, text.Split('\n').Length);
                int h = lines * LabelHeight(sx) + Tick(sx) + 4 + TitleHeight(sx);
                (sx.Alignment == AxisAlignment.Far ? far : near).Add(new KeyValuePair<Axis2D, int>(sx, h));
            }
            int left = YAxisWidth(_d.AxisY);
            var rights = _d.SecondaryAxesY.ToArray().Where(a => a.Shown).Select(a => new KeyValuePair<Axis2D, int>(a, YAxisWidth(a))).ToList();
            int top = far.Sum(k => k.Value) + LabelHeight(_d.AxisY) / 2;
            Plot = Rectangle.FromLTRB(r.Left + left, r.Top + top, r.Right - rights.Sum(k => k.Value) - 4, r.Bottom - bottom - near.Sum(k => k.Value));
            if (Plot.Width < 10) Plot.Width = 10;
            if (Plot.Height < 10) Plot.Height = 10;

            if (ax.Shown) _axes.Add(new KeyValuePair<Axis2D, Rectangle>(ax, new Rectangle(Plot.X, Plot.Bottom, Plot.Width, bottom)));
            int y = Plot.Bottom + bottom;
            foreach (var k in near)
            {
                _axes.Add(new KeyValuePair<Axis2D, Rectangle>(k.Key, new Rectangle(Plot.X, y, Plot.Width, k.Value)));
                y += k.Value;
            }
            y = Plot.Top;
            foreach (var k in far)
            {
                y -= k.Value;
                _axes.Add(new KeyValuePair<Axis2D, Rectangle>(k.Key, new Rectangle(Plot.X, y, Plot.Width, k.Value)));
            }
            if (_d.AxisY.Shown) _axes.Add(new KeyValuePair<Axis2D, Rectangle>(_d.AxisY, new Rectangle(Plot.X - left, Plot.Y, left, Plot.Height)));
            int x = Plot.Right;
            foreach (var k in rights)
            {
                _axes.Add(new KeyValuePair<Axis2D, Rectangle>(k.Key, new Rectangle(x, Plot.Y, k.Value, Plot.Height)));
                x += k.Value;
            }
        }

        private static void Span(Range range, out double lo, out double hi)
        {
            double m = range.SideMarginsValue;
            lo = range.MinValueInternal - m;
            hi = range.MaxValueInternal + m;
            if (double.IsNaN(lo) || double.IsInfinity(lo)) lo = 0;
            if (double.IsNaN(hi) || double.IsInfinity(hi)) hi = lo + 1;
            if (hi <= lo)
            {
                lo -= 0.5;
                hi = lo + 1;
            }
        }

        private int Tick(Axis2D a) { return a.Tickmarks.Visible ? Math.Max(0, a.Tickmarks.Length) : 0; }
        private int LabelHeight(Axis2D a) { return a.Label.Visible ? (int)Math.Ceiling(a.Label.Font.GetHeight(_g)) : 0; }
        private int TitleHeight(Axis2D a) { return a.Title.Shown ? (int)Math.Ceiling(_g.MeasureString(a.Title.Text, a.Title.Font).Height) + 2 : 0; }

        private int YAxisWidth(Axis2D a)
        {
            if (!a.Shown) return 0;
            double[] r = _y[a];
            int w = 0;
            if (a.Label.Visible)
                foreach (var v in Ticks(a, r[0], r[1], Plot.Height > 0 ? Plot.Height : 300))
                    w = Math.Max(w, (int)Math.Ceiling(_g.MeasureString(Format(a.Label.TextPattern, v), a.Label.Font).Width));
            return w + Tick(a) + 6 + TitleHeight(a);
        }

        private static IEnumerable<string> RowTexts(Axis2D a)
        {
            foreach (var l in a.CustomLabels.ToArray()) if (l.Visible && !string.IsNullOrEmpty(l.Name)) yield return l.Name;
            foreach (var s in a.Strips.ToArray()) if (s.ShowAxisLabel && !string.IsNullOrEmpty(s.AxisLabelText)) yield return s.AxisLabelText.Replace("\r", "");
        }

        internal float X(double argument) { return Clamp(Plot.Left + (argument - _xlo) / (_xhi - _xlo) * Plot.Width); }

        internal float Y(Axis2D axis, double value)
        {
            double[] r;
            if (axis == null || !_y.TryGetValue(axis, out r)) r = _d == null ? new double[] { 0, 1 } : _y[_d.AxisY];
            return Clamp(Plot.Bottom - (value - r[0]) / (r[1] - r[0]) * Plot.Height);
        }

        /// <summary>The value of an axis at a point of the chart, the plot area's mapping carried beyond it.</summary>
        internal double Value(Axis2D axis, Point p)
        {
            double lo, hi;
            Range(axis, out lo, out hi);
            return lo + (axis.IsX ? (p.X - Plot.Left) / (double)Plot.Width : (Plot.Bottom - p.Y) / (double)Plot.Height) * (hi - lo);
        }

        private static float Clamp(double v) { return (float)(double.IsNaN(v) ? -1e6 : Math.Max(-1e6, Math.Min(1e6, v))); }

        internal DiagramCoordinates ToDiagram(Point p)
        {
            if (_d == null || p.X < Plot.Left || p.X > Plot.Right || p.Y < Plot.Top || p.Y > Plot.Bottom) return new DiagramCoordinates();
            double[] r = _y[_d.AxisY];
            return new DiagramCoordinates(_xlo + (p.X - Plot.Left) / (double)Plot.Width * (_xhi - _xlo),
                r[0] + (Plot.Bottom - p.Y) / (double)Plot.Height * (r[1] - r[0]), _d.AxisX, _d.AxisY);
        }

        /// <summary>Tick values: GridSpacing apart when AutoGrid is off, otherwise a 1-2-5 step about every 60 (x) or 40 (y) pixels.</summary>
        private static List<double> Ticks(Axis2D a, double lo, double hi, int pixels)
        {
            var list = new List<double>();
            double span = hi - lo, step = a.NumericScaleOptions.GridSpacing;
            if (!(span > 0) || double.IsInfinity(span)) return list;
            if (a.NumericScaleOptions.AutoGrid || !(step > 0) || span / step > 200)
            {
                double raw = span / Math.Max(1, pixels / (a.IsX ? 60.0 : 40.0));
                double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                double n = raw / mag;
                step = (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
            }
            for (double t = Math.Ceiling(lo / step) * step; t <= hi + step * 1e-9 && list.Count < 500; t += step)
                list.Add(Math.Abs(t) < step * 1e-9 ? 0 : t);
            return list;
        }

        /// <summary>Formats a value with a pattern such as "{A:n2}" or "{V:e3} m"; null gives the plain number.</summary>
        internal static string Format(string pattern, double v)
        {
            string plain = Math.Round(v, 9).ToString("G10");
            if (string.IsNullOrEmpty(pattern)) return plain;
            try
            {
                return Regex.Replace(pattern, @"\{[AVS](?::([^}]*))?\}", m => m.Groups[1].Success ? v.ToString(m.Groups[1].Value) : plain);
            }
            catch (FormatException)
            {
                return plain;
            }
        }

        private static string LegendText(Series s) { return s.LegendText ?? s.Name ?? string.Empty; }
        private static string StripMarkup(string text) { return Regex.Replace(text ?? string.Empty, "<[^>]+>", string.Empty); }

        private static StringFormat TitleFormat(StringAlignment alignment)
        {
            var f = new StringFormat { Alignment = alignment };
            f.SetTabStops(0, new[] { 100f });
            return f;
        }

        private static double Num(object v)
        {
            double d;
            return DataFilter.TryDouble(v, out d) ? d : double.NaN;
        }

        /// <summary>Corners of each visible annotation's box (rotated by its Angle), with the anchor as a fifth point.</summary>
        private void LayoutAnnotations()
        {
            if (_d == null || _notes.Count > 0) return;
            foreach (var a in _c.Annotations.ToArray().Concat(_c.AnnotationRepository.ToArray()).Distinct())
            {
                if (!a.Visible) continue;
                var ta = a as TextAnnotation;
                // Tags in the annotation text are stripped, so they show no formatting here.
                // DevExpress text annotations can apply HTML-like formatting tags instead.
                string text = ta == null ? string.Empty : StripMarkup(ta.Text);
                var size = _g.MeasureString(text.Length == 0 ? " " : text, ta == null ? SystemFonts.DefaultFont : ta.Font);
                float w = size.Width + 8, h = size.Height + 4;
                PointF anchor, center;
                var sp = a.AnchorPoint as SeriesPointAnchorPoint;
                var cp = a.AnchorPoint as ChartAnchorPoint;
                if (sp != null)
                {
                    var point = sp.SeriesPoint;
                    var series = point == null ? null : point.Series;
                    if (series == null || !series.Visible || point.Values == null || point.Values.Length == 0) continue;
                    anchor = new PointF(X(point.NumericalArgument), Y(_d.ResolveY(series.View as XYDiagramSeriesViewBase), point.Values[0]));
                    if (!Plot.Contains(Point.Round(anchor))) continue;
                }
                else anchor = cp == null ? PointF.Empty : new PointF(cp.X, cp.Y);
                var free = a.ShapePosition as FreePosition;
                var rel = a.ShapePosition as RelativePosition;
                if (free != null)
                {
                    bool right = free.DockCorner == DockCorner.RightTop || free.DockCorner == DockCorner.RightBottom;
                    bool lower = free.DockCorner == DockCorner.LeftBottom || free.DockCorner == DockCorner.RightBottom;
                    center = new PointF(right ? _bounds.Right - 4 - w / 2 : _bounds.Left + 4 + w / 2, lower ? _bounds.Bottom - 4 - h / 2 : _bounds.Top + 4 + h / 2);
                }
                else
                {
                    double len = rel == null ? 0 : rel.ConnectorLength, ang = (rel == null ? 0 : rel.Angle) * Math.PI / 180;
                    center = new PointF(anchor.X + (float)(len * Math.Cos(ang)), anchor.Y - (float)(len * Math.Sin(ang)));
                }
                var pts = new[] { new PointF(-w / 2, -h / 2), new PointF(w / 2, -h / 2), new PointF(w / 2, h / 2), new PointF(-w / 2, h / 2) };
                using (var m = new Matrix())
                {
                    m.Translate(center.X, center.Y);
                    m.Rotate((float)-a.Angle);
                    m.TransformPoints(pts);
                }
                _notes.Add(new KeyValuePair<Annotation, PointF[]>(a, pts.Concat(new[] { free == null ? anchor : center }).ToArray()));
            }
        }

        #endregion

        #region painting

        internal void Paint()
        {
            LayoutAnnotations();
            var g = _g;
            using (var back = new SolidBrush(_c.BackColor.A == 0 ? Color.White : _c.BackColor)) g.FillRectangle(back, _bounds);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            foreach (var k in _titles)
                using (var b = new SolidBrush(k.Key.TextColor))
                    g.DrawString(k.Key.Text, k.Key.Font, b, k.Value, TitleFormat(k.Key.Alignment));
            PaintLegend();
            if (_d == null) return;
            g.SetClip(Plot);
            foreach (var a in _d.GetAllAxesX().Concat(_d.GetAllAxesY()))
                foreach (var s in a.Strips.ToArray()) PaintStrip(a, s);
            // Only the primary x axis gets grid lines in this stub, while every y axis does.
            // DevExpress also draws the grid lines of secondary x axes when their GridLines are
            // visible.
            PaintGrid(_d.AxisX);
            foreach (var a in _d.GetAllAxesY()) PaintGrid(a);
            foreach (var a in _d.GetAllAxesX().Concat(_d.GetAllAxesY()))
                foreach (var l in a.ConstantLines.ToArray()) PaintConstantLine(a, l);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var series = _c.Series.ToArray();
            for (int i = 0; i < series.Length; i++)
            {
                try
                {
                    if (series[i].Visible) PaintSeries(series[i], i);
                }
                catch (Exception)
                {
                    // A series whose data changes while it is drawn is skipped in this frame.
                }
            }
            g.SmoothingMode = SmoothingMode.Default;
            g.ResetClip();
            using (var pen = new Pen(Color.FromArgb(160, 160, 160))) g.DrawRectangle(pen, Plot);
            foreach (var k in _axes) PaintAxis(k.Key, k.Value);
            PaintAnnotations();
        }

        private static Pen MakePen(Color color, float width, DashStyle style)
        {
            var pen = new Pen(color, Math.Max(1f, width));
            switch (style)
            {
                case DashStyle.Dash: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                case DashStyle.Dot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                case DashStyle.DashDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                case DashStyle.DashDotDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
            }
            return pen;
        }

        private static Color ColorOf(Series s, int index)
        {
            var c = s.View == null ? Color.Empty : s.View.Color;
            return c.IsEmpty ? Palette[index % Palette.Length] : c;
        }

        private void PaintLegend()
        {
            if (_legend.Count == 0) return;
            var font = SystemFonts.DefaultFont;
            using (var pen = new Pen(Color.FromArgb(180, 180, 180))) _g.DrawRectangle(pen, _legendRect);
            int y = _legendRect.Y + 4;
            var all = _c.Series.ToArray().ToList();
            foreach (var s in _legend)
            {
                int mid = y + font.Height / 2;
                var color = ColorOf(s, all.IndexOf(s));
                if (s.View is RangeAreaSeriesView || s.View is StockSeriesView)
                    using (var b = new SolidBrush(color)) _g.FillRectangle(b, _legendRect.X + 6, mid - 4, 18, 8);
                else
                    using (var pen = MakePen(color, 2, DashStyle.Solid)) _g.DrawLine(pen, _legendRect.X + 6, mid, _legendRect.X + 24, mid);
                _g.DrawString(LegendText(s), font, Brushes.Black, _legendRect.X + 28, y);
                y += font.Height + 4;
            }
        }

        private void PaintStrip(Axis2D axis, Strip s)
        {
            if (!s.Visible || s.Color.A == 0) return;
            double a = s.MinLimit.Value, b = s.MaxLimit.Value;
            if (double.IsNaN(a) || double.IsNaN(b)) return;
            RectangleF r = axis.IsX
                ? RectangleF.FromLTRB(Math.Min(X(a), X(b)), Plot.Top, Math.Max(X(a), X(b)), Plot.Bottom)
                : RectangleF.FromLTRB(Plot.Left, Math.Min(Y(axis, a), Y(axis, b)), Plot.Right, Math.Max(Y(axis, a), Y(axis, b)));
            // Every hatch fill uses a backward diagonal pattern here, whatever hatch style the
            // strip's fill options name. DevExpress draws the chosen hatch style.
            using (Brush brush = s.FillStyle.FillMode == FillMode.Hatch ? (Brush)new HatchBrush(HatchStyle.BackwardDiagonal, s.Color, Color.Transparent) : new SolidBrush(s.Color))
                _g.FillRectangle(brush, r);
        }

        private void PaintGrid(Axis2D axis)
        {
            if (!axis.GridLines.Visible || !axis.Shown) return;
            double lo, hi;
            Range(axis, out lo, out hi);
            using (var pen = MakePen(axis.GridLines.Color, axis.GridLines.LineStyle.Thickness, axis.GridLines.LineStyle.DashStyle))
                foreach (var t in Ticks(axis, lo, hi, axis.IsX ? Plot.Width : Plot.Height))
                {
                    if (axis.IsX) _g.DrawLine(pen, X(t), Plot.Top, X(t), Plot.Bottom);
                    else _g.DrawLine(pen, Plot.Left, Y(axis, t), Plot.Right, Y(axis, t));
                }
        }

        private void Range(Axis2D axis, out double lo, out double hi)
        {
            double[] r;
            if (axis.IsX || !_y.TryGetValue(axis, out r)) r = new[] { _xlo, _xhi };
            lo = r[0];
            hi = r[1];
        }

        private void PaintConstantLine(Axis2D axis, ConstantLine line)
        {
            double v = Num(line.AxisValue);
            if (!line.Visible || double.IsNaN(v)) return;
            float pos = axis.IsX ? X(v) : Y(axis, v);
            using (var pen = MakePen(line.Color, line.LineStyle.Thickness, line.LineStyle.DashStyle))
            {
                if (line.Color.A > 0)
                {
                    if (axis.IsX) _g.DrawLine(pen, pos, Plot.Top, pos, Plot.Bottom);
                    else _g.DrawLine(pen, Plot.Left, pos, Plot.Right, pos);
                }
            }
            var title = line.Title;
            if (!title.Visible || string.IsNullOrEmpty(title.Text)) return;
            var size = _g.MeasureString(title.Text, title.Font);
            bool far = title.Alignment == ConstantLineTitleAlignment.Far;
            using (var b = new SolidBrush(title.TextColor))
            {
                if (axis.IsX)
                {
                    // Vertical line: the title runs upwards along it, left of it unless ShowBelowLine or no room.
                    _g.TranslateTransform(pos, far ? Plot.Top + 4 + size.Width : Plot.Bottom - 4);
                    _g.RotateTransform(-90);
                    bool right = title.ShowBelowLine || pos - size.Height < Plot.Left;
                    _g.DrawString(title.Text, title.Font, b, 0, right ? 0 : -size.Height);
                    _g.ResetTransform();
                }
                else
                    _g.DrawString(title.Text, title.Font, b, far ? Plot.Right - 4 - size.Width : Plot.Left + 4, title.ShowBelowLine ? pos : pos - size.Height);
            }
        }

        /// <summary>A snapshot of the points of a series (bound and added ones).</summary>
        private List<SeriesPoint> Points(Series s) { return s.Points.ToArray().ToList(); }

        private void PaintSeries(Series s, int index)
        {
            var view = s.View as XYDiagramSeriesViewBase;
            if (view == null) return;
            var ay = _d.ResolveY(view);
            var color = ColorOf(s, index);
            var points = Points(s);
            if (view is StockSeriesView)
            {
                // A stock point is drawn as a single vertical line between its first two values.
                // DevExpress stock views also draw open and close ticks beside that line.
                using (var pen = MakePen(color, ((StockSeriesView)view).LineThickness, DashStyle.Solid))
                    foreach (var p in points.Where(p => !p.IsEmpty))
                    {
                        float x = X(p.NumericalArgument);
                        _g.DrawLine(pen, x, Y(ay, p.Values[0]), x, Y(ay, p.Values[Math.Min(1, p.Values.Length - 1)]));
                    }
                return;
            }
            if (view is PointSeriesView)
            {
                using (var b = new SolidBrush(color))
                    foreach (var p in points.Where(p => !p.IsEmpty))
                        _g.FillEllipse(b, X(p.NumericalArgument) - 3, Y(ay, p.Values[0]) - 3, 6, 6);
                return;
            }
            foreach (var run in Runs(points))
            {
                if (view is RangeAreaSeriesView)
                {
                    var upper = run.Select(p => new PointF(X(p.NumericalArgument), Y(ay, p.Values[Math.Min(1, p.Values.Length - 1)])));
                    var lower = run.Select(p => new PointF(X(p.NumericalArgument), Y(ay, p.Values[0]))).Reverse();
                    var poly = upper.Concat(lower).ToArray();
                    if (poly.Length > 2)
                        using (var b = new SolidBrush(color)) _g.FillPolygon(b, poly);
                    continue;
                }
                var line = (LineSeriesView)view;
                var pts = run.Select(p => new PointF(X(p.NumericalArgument), Y(ay, p.Values[0]))).ToArray();
                if (pts.Length > 1 && color.A > 0)
                    using (var pen = MakePen(color, line.LineStyle.Thickness, line.LineStyle.DashStyle)) _g.DrawLines(pen, pts);
                if (line.MarkerVisibility == DefaultBoolean.True)
                    foreach (var pt in pts) PaintMarker(line.LineMarkerOptions, pt);
            }
        }

        /// <summary>Splits the points at empty points and at points without a numeric argument.</summary>
        private static IEnumerable<List<SeriesPoint>> Runs(List<SeriesPoint> points)
        {
            var run = new List<SeriesPoint>();
            foreach (var p in points)
            {
                if (p.IsEmpty || double.IsNaN(p.NumericalArgument))
                {
                    if (run.Count > 0) yield return run;
                    run = new List<SeriesPoint>();
                }
                else run.Add(p);
            }
            if (run.Count > 0) yield return run;
        }

        private void PaintMarker(MarkerOptions o, PointF c)
        {
            float r = Math.Max(2, o.Size) / 2f;
            PointF[] shape;
            switch (o.Kind)
            {
                case MarkerKind.Square: shape = Polygon(c, r * 1.4f, 4, 45); break;
                case MarkerKind.Diamond: shape = Polygon(c, r, 4, 90); break;
                case MarkerKind.Triangle: shape = Polygon(c, r, 3, 90); break;
                case MarkerKind.InvertedTriangle: shape = Polygon(c, r, 3, -90); break;
                case MarkerKind.Hexagon: shape = Polygon(c, r, 6, 0); break;
                // Marker kinds not listed above, such as star, cross or pentagon, are drawn as a
                // 16-sided circle here. DevExpress draws each kind with its own shape.
                default: shape = Polygon(c, r, 16, 0); break;
            }
            using (var b = new SolidBrush(o.Color)) _g.FillPolygon(b, shape);
            if (o.BorderVisible)
                using (var pen = new Pen(o.BorderColor)) _g.DrawPolygon(pen, shape);
        }

        private static PointF[] Polygon(PointF c, float r, int n, double startDegrees)
        {
            var pts = new PointF[n];
            for (int i = 0; i < n; i++)
            {
                double a = (startDegrees + 360.0 * i / n) * Math.PI / 180;
                pts[i] = new PointF(c.X + r * (float)Math.Cos(a), c.Y - r * (float)Math.Sin(a));
            }
            return pts;
        }

        private void PaintAxis(Axis2D axis, Rectangle area)
        {
            var g = _g;
            bool secondaryX = axis.IsX && axis != _d.AxisX, top = secondaryX && axis.Alignment == AxisAlignment.Far;
            int tick = Tick(axis), lh = LabelHeight(axis);
            float line = axis.IsX ? (top ? area.Bottom : area.Top) : (axis == _d.AxisY ? area.Right : area.Left);
            int dir = axis.IsX ? (top ? -1 : 1) : (axis == _d.AxisY ? -1 : 1);
            using (var pen = new Pen(axis.Color, Math.Max(1, axis.Thickness)))
            using (var brush = new SolidBrush(axis.Label.TextColor))
            {
                if (axis.IsX) g.DrawLine(pen, Plot.Left, line, Plot.Right, line);
                else g.DrawLine(pen, line, Plot.Top, line, Plot.Bottom);
                var labels = new List<KeyValuePair<double, string>>();
                foreach (var l in axis.CustomLabels.ToArray())
                    if (l.Visible && !double.IsNaN(Num(l.AxisValue))) labels.Add(new KeyValuePair<double, string>(Num(l.AxisValue), l.Name ?? string.Empty));
                // Secondary x axes get no automatic tick labels in this stub, only custom labels
                // and strip labels. DevExpress labels secondary axes automatically, as it does
                // primary ones.
                if (labels.Count == 0 && !secondaryX)
                {
                    double lo, hi;
                    Range(axis, out lo, out hi);
                    foreach (var t in Ticks(axis, lo, hi, axis.IsX ? Plot.Width : Plot.Height)) labels.Add(new KeyValuePair<double, string>(t, Format(axis.Label.TextPattern, t)));
                }
                g.SetClip(axis.IsX ? new Rectangle(Plot.X - 40, area.Y, Plot.Width + 80, area.Height) : new Rectangle(area.X, Plot.Y - lh, area.Width, Plot.Height + 2 * lh));
                var format = new StringFormat { Alignment = axis.IsX ? axis.Label.TextAlignment : (dir < 0 ? StringAlignment.Far : StringAlignment.Near), LineAlignment = axis.IsX && !top ? StringAlignment.Near : StringAlignment.Far };
                foreach (var k in labels)
                {
                    float p = axis.IsX ? X(k.Key) : Y(axis, k.Key);
                    if (axis.IsX && (p < Plot.Left - 1 || p > Plot.Right + 1) || !axis.IsX && (p < Plot.Top - 1 || p > Plot.Bottom + 1)) continue;
                    if (axis.IsX) g.DrawLine(pen, p, line, p, line + dir * tick);
                    else g.DrawLine(pen, line, p, line + dir * tick, p);
                    if (!axis.Label.Visible) continue;
                    if (axis.IsX)
                    {
                        float x = axis.Label.TextAlignment == StringAlignment.Center ? p - 200 : axis.Label.TextAlignment == StringAlignment.Far ? p - 400 : p;
                        g.DrawString(k.Value, axis.Label.Font, brush, new RectangleF(x, top ? line - tick - 500 : line + tick + 1, 400, 500), format);
                    }
                    else g.DrawString(k.Value, axis.Label.Font, brush, new RectangleF(dir < 0 ? line - tick - 2 - 400 : line + tick + 2, p - lh, 400, lh * 1.5f), new StringFormat { Alignment = format.Alignment, LineAlignment = StringAlignment.Center });
                }
                if (secondaryX)
                    foreach (var s in axis.Strips.ToArray().Where(s => s.ShowAxisLabel && !string.IsNullOrEmpty(s.AxisLabelText)))
                    {
                        float a = X(s.MinLimit.Value), b = X(s.MaxLimit.Value);
                        if (double.IsNaN(s.MinLimit.Value) || double.IsNaN(s.MaxLimit.Value)) continue;
                        g.DrawLine(pen, a, line, a, line + dir * tick);
                        g.DrawLine(pen, b, line, b, line + dir * tick);
                        var r = RectangleF.FromLTRB(Math.Min(a, b), top ? area.Top : line + tick + 1, Math.Max(a, b), top ? line - tick : area.Bottom);
                        g.DrawString(s.AxisLabelText.Replace("\r", ""), axis.Label.Font, brush, r, new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, LineAlignment = format.LineAlignment, Trimming = StringTrimming.EllipsisCharacter });
                    }
                g.ResetClip();
            }
            if (!axis.Title.Shown) return;
            using (var b = new SolidBrush(axis.Title.TextColor))
            {
                var f = new StringFormat { Alignment = axis.Title.Alignment };
                int th = TitleHeight(axis);
                if (axis.IsX)
                    g.DrawString(axis.Title.Text, axis.Title.Font, b, new RectangleF(area.X, top ? area.Top : area.Bottom - th, area.Width, th), f);
                else
                {
                    // The title runs upwards; Far puts it at the top of the axis.
                    g.TranslateTransform(dir < 0 ? area.Left : area.Right - th, Plot.Bottom);
                    g.RotateTransform(-90);
                    g.DrawString(axis.Title.Text, axis.Title.Font, b, new RectangleF(0, 0, Plot.Height, th), f);
                    g.ResetTransform();
                }
            }
        }

        private void PaintAnnotations()
        {
            _g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var k in _notes)
            {
                var a = k.Key;
                var p = k.Value;
                var center = new PointF((p[0].X + p[2].X) / 2, (p[0].Y + p[2].Y) / 2);
                if (!(a.ShapePosition is FreePosition) && a.ConnectorStyle != AnnotationConnectorStyle.None)
                    using (var pen = new Pen(a.Border.Color)) _g.DrawLine(pen, p[4], center);
                var box = p.Take(4).ToArray();
                using (var b = new SolidBrush(a.BackColor)) _g.FillPolygon(b, box);
                if (a.Border.Visible)
                    using (var pen = new Pen(a.Border.Color, Math.Max(1, a.Border.Thickness))) _g.DrawPolygon(pen, box);
                var ta = a as TextAnnotation;
                if (ta == null) continue;
                float w = (float)Math.Sqrt(Sq(p[1].X - p[0].X) + Sq(p[1].Y - p[0].Y)), h = (float)Math.Sqrt(Sq(p[3].X - p[0].X) + Sq(p[3].Y - p[0].Y));
                _g.TranslateTransform(center.X, center.Y);
                _g.RotateTransform((float)-a.Angle);
                using (var b = new SolidBrush(ta.TextColor))
                    _g.DrawString(StripMarkup(ta.Text), ta.Font, b, new RectangleF(-w / 2 + 4, -h / 2 + 2, w - 6, h), new StringFormat { Alignment = ta.TextAlignment });
                _g.ResetTransform();
            }
            _g.SmoothingMode = SmoothingMode.Default;
        }

        private static double Sq(double v) { return v * v; }

        #endregion

        #region hit testing

        internal ChartHitInfo Hit(Point pt)
        {
            var h = new ChartHitInfo();
            LayoutAnnotations();
            for (int i = _notes.Count - 1; i >= 0 && h.Annotation == null; i--)
            {
                var p = _notes[i].Value;
                if (pt.X >= p.Take(4).Min(q => q.X) && pt.X <= p.Take(4).Max(q => q.X) && pt.Y >= p.Take(4).Min(q => q.Y) && pt.Y <= p.Take(4).Max(q => q.Y))
                {
                    h.InAnnotation = true;
                    h.Annotation = _notes[i].Key;
                    h.HitObject = h.Annotation;
                }
            }
            if (_d != null && Plot.Contains(pt))
            {
                h.InDiagram = true;
                HitSeries(pt, h);
                if (h.HitObject == null) h.HitObject = _d;
            }
            foreach (var k in _titles.Where(k => k.Value.Contains(pt)))
            {
                h.InChartTitle = true;
                h.ChartTitle = k.Key;
                h.HitObject = h.HitObject ?? k.Key;
            }
            if (_legend.Count > 0 && _legendRect.Contains(pt))
            {
                h.InLegend = true;
                h.HitObject = h.HitObject ?? _c.Legend;
            }
            foreach (var k in _axes.Where(k => k.Value.Contains(pt)))
            {
                var a = k.Key;
                h.InAxis = true;
                h.Axis = a;
                h.HitObject = h.HitObject ?? a;
                int th = TitleHeight(a);
                bool inTitle = th > 0 && (a.IsX ? (a.Alignment == AxisAlignment.Far && a != _d.AxisX ? pt.Y < k.Value.Top + th : pt.Y >= k.Value.Bottom - th)
                                                 : (a == _d.AxisY ? pt.X < k.Value.Left + th : pt.X >= k.Value.Right - th));
                if (inTitle) h.AxisTitle = a.Title;
                else h.AxisLabelItem = new AxisLabelItem(a, a.IsX ? _xlo + (pt.X - Plot.Left) / (double)Plot.Width * (_xhi - _xlo) : double.NaN);
            }
            h.HitObject = h.HitObject ?? _c;
            return h;
        }

        /// <summary>Finds a drawn series within 4 pixels of the point, and its nearest point within 6 pixels.</summary>
        private void HitSeries(Point pt, ChartHitInfo h)
        {
            double best = 4.5;
            var series = _c.Series.ToArray();
            for (int i = series.Length - 1; i >= 0; i--)
            {
                var s = series[i];
                var view = s.View as XYDiagramSeriesViewBase;
                if (!s.Visible || view == null || ColorOf(s, i).A == 0) continue;
                var ay = _d.ResolveY(view);
                foreach (var run in Runs(Points(s)))
                {
                    for (int j = 0; j < run.Count; j++)
                    {
                        var p = run[j];
                        var a = new PointF(X(p.NumericalArgument), Y(ay, p.Values[0]));
                        var b = view is StockSeriesView || view is RangeAreaSeriesView ? new PointF(a.X, Y(ay, p.Values[Math.Min(1, p.Values.Length - 1)]))
                            : j + 1 < run.Count && !(view is PointSeriesView) ? new PointF(X(run[j + 1].NumericalArgument), Y(ay, run[j + 1].Values[0])) : a;
                        double d = Distance(pt, a, b);
                        if (d < best)
                        {
                            best = d;
                            h.InSeries = true;
                            h.Series = s;
                            h.HitObject = h.HitObject ?? s;
                        }
                        if (Distance(pt, a, a) < 6 && h.Series == s) h.SeriesPoint = p;
                    }
                }
                if (h.InSeries) return;
            }
        }

        private static double Distance(Point p, PointF a, PointF b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
            double t = len > 0 ? Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len)) : 0;
            return Math.Sqrt(Sq(p.X - a.X - t * dx) + Sq(p.Y - a.Y - t * dy));
        }

        #endregion
    }
}
