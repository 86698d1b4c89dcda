// Stand-in for the DevExpress chart suite: titles, legend, crosshair options and text annotations.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ShapeKind { Rectangle, RoundedRectangle, Ellipse }
    public enum AnnotationConnectorStyle { None, Line, Arrow, NotchedArrow, Tail, Straight }
    public enum DockCorner { LeftTop, RightTop, LeftBottom, RightBottom }

    public class ChartTitle : TitleBase
    {
        public ChartTitle() { Font = new Font(FontFamily.GenericSansSerif, 14f); }
    }

    public class ChartTitleCollection : ChartCollection<ChartTitle> { }

    public class Legend : ChartElement
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public LegendDirection Direction { get; set; }
    }

    public class CrosshairOptions : ChartElement
    {
        public CrosshairOptions()
        {
            ValueLineStyle = Own(new LineStyle());
            ArgumentLineStyle = Own(new LineStyle());
        }

        public bool ShowValueLine { get; set; }
        public bool ShowValueLabels { get; set; }
        public bool ShowArgumentLine { get; set; }
        public bool ShowCrosshairLabels { get; set; }
        public Color ValueLineColor { get; set; }
        public Color ArgumentLineColor { get; set; }
        public LineStyle ValueLineStyle { get; private set; }
        public LineStyle ArgumentLineStyle { get; private set; }
        public CrosshairLabelMode CrosshairLabelMode { get; set; }
    }

    public abstract class AnnotationAnchorPoint : ChartElement { }

    /// <summary>Anchors an annotation to the chart control at a fixed point.</summary>
    public class ChartAnchorPoint : AnnotationAnchorPoint
    {
        public int X { get; set; }
        public int Y { get; set; }
    }

    /// <summary>Anchors an annotation to a series point (its argument and first value).</summary>
    public class SeriesPointAnchorPoint : AnnotationAnchorPoint
    {
        public SeriesPointAnchorPoint() { }
        public SeriesPointAnchorPoint(SeriesPoint point) { SeriesPoint = point; }
        public SeriesPoint SeriesPoint { get; set; }
    }

    public abstract class AnnotationShapePosition : ChartElement { }

    /// <summary>Places the annotation in a corner of the chart.</summary>
    public class FreePosition : AnnotationShapePosition
    {
        public DockCorner DockCorner { get; set; }
    }

    /// <summary>Places the annotation ConnectorLength pixels from its anchor, in the direction Angle (degrees, counter-clockwise from the right).</summary>
    public class RelativePosition : AnnotationShapePosition
    {
        public double ConnectorLength { get; set; }
        public double Angle { get; set; }
    }

    public class AnnotationBorder : ChartElement
    {
        public AnnotationBorder()
        {
            Visible = true;
            Color = Color.Gray;
            Thickness = 1;
        }

        public bool Visible { get; set; }
        public Color Color { get; set; }
        public int Thickness { get; set; }
    }

    public abstract class Annotation : ChartElement
    {
        private AnnotationAnchorPoint _anchor;
        private AnnotationShapePosition _position;

        protected Annotation()
        {
            Visible = true;
            BackColor = Color.White;
            Border = Own(new AnnotationBorder());
            AnchorPoint = new ChartAnchorPoint();
            ShapePosition = new FreePosition();
            ConnectorStyle = AnnotationConnectorStyle.Line;
        }

        public string Name { get; set; }
        public bool Visible { get; set; }
        public bool RuntimeMoving { get; set; }
        public bool RuntimeAnchoring { get; set; }
        public bool LabelMode { get; set; }
        public AnnotationConnectorStyle ConnectorStyle { get; set; }
        public ShapeKind ShapeKind { get; set; }
        public Color BackColor { get; set; }
        public AnnotationBorder Border { get; private set; }
        /// <summary>Rotation of the shape in degrees.</summary>
        public double Angle { get; set; }
        public object Tag { get; set; }

        public AnnotationAnchorPoint AnchorPoint
        {
            get { return _anchor; }
            set { _anchor = Own(value); }
        }

        public AnnotationShapePosition ShapePosition
        {
            get { return _position; }
            set { _position = Own(value); }
        }
    }

    /// <summary>
    /// Markup in Text is left out when this stub draws it, while DevExpress renders such HTML-like
    /// tags as formatting.
    /// </summary>
    public class TextAnnotation : Annotation
    {
        public TextAnnotation()
        {
            Text = string.Empty;
            TextColor = Color.Black;
            TextAlignment = StringAlignment.Near;
            Font = new Font(FontFamily.GenericSansSerif, 8.25f);
        }

        public TextAnnotation(string name, string text) : this()
        {
            Name = name;
            Text = text;
        }

        /// <summary>The text; simple markup tags such as &lt;b&gt; or &lt;color=...&gt; are left out when drawn.</summary>
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public Font Font { get; set; }
    }

    public class AnnotationCollection : ChartCollection<Annotation>
    {
        /// <summary>Adds a text annotation anchored to the chart and placed in a corner (FreePosition).</summary>
        public TextAnnotation AddTextAnnotation(string name, string text)
        {
            var annotation = new TextAnnotation(name, text);
            Add(annotation);
            return annotation;
        }
    }

    public class AnnotationRepository : AnnotationCollection { }
}
