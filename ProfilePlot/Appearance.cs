// The appearance of a profile plot: titles, axes, modes and the series styles, saved as plain XML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.TOC.Interface;

namespace LANNOLOR.Chart.ProfilePlot
{
    /// <summary>
    /// A piece of chart text with its own visibility, colour and font. Settings treats every
    /// property here as simple, so each one becomes an XML attribute when written and is
    /// overwritten individually when read or copied.
    /// </summary>
    public class TextBase
    {
        public TextBase()
        {
            Text = string.Empty;
            Visible = true;
            Color = Color.Black;
            // Settings writes Font as "name;size;style" in the invariant culture and builds a new
            // Font from that text when reading.
            Font = new Font(FontFamily.GenericSansSerif, 8.25f);
            Size = 8f;
            Style = FontStyle.Regular;
        }

        public string Text { get; set; }
        public bool Visible { get; set; }
        public Color Color { get; set; }
        public Font Font { get; set; }
        public float Size { get; set; }
        public FontStyle Style { get; set; }
    }

    /// <summary>The chart title.</summary>
    public class PlotText : TextBase
    {
        public PlotText()
        {
            // These values overwrite the TextBase defaults, because the base constructor runs
            // first.
            Text = "Profile plot";
            Size = 14f;
        }
    }

    /// <summary>The visible range of an axis: automatic, or Min..Max (NaN leaves an end automatic).</summary>
    public class VisualRange
    {
        public VisualRange()
        {
            Auto = true;
            Min = double.NaN;
            Max = double.NaN;
            PanOutsideRange = true;
            PanOutsideRangeEditable = true;
            // Ratio is a decimal, which Settings counts as simple, so it round-trips through an
            // invariant-culture string.
            Ratio = 1;
            RatioEditable = true;
        }

        public bool Auto { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
        public bool PanOutsideRange { get; set; }
        public bool PanOutsideRangeEditable { get; set; }
        /// <summary>The x/y scale ratio kept while zooming when RatioEnabled.</summary>
        public decimal Ratio { get; set; }
        public bool RatioEditable { get; set; }
        public bool RatioEnabled { get; set; }
    }

    /// <summary>
    /// Title, Unit, Label and VisualRange are parts for Settings. Copy and Read fill the objects
    /// created here rather than replacing them, so they must never be null for settings to reach
    /// them.
    /// </summary>
    public class AxisAppearance : IAxisAppearance
    {
        public AxisAppearance()
        {
            Color = Color.Black;
            Width = 1;
            Title = new TextBase();
            Unit = new TextBase { Text = "m" };
            Label = new TextBase();
            TitleAlignment = StringAlignment.Far;
            DecimalPlaces = 1;
            TickmarkVisible = true;
            TickmarkLength = 5;
            GridVisible = true;
            GridColor = Color.LightGray;
            GridWidth = 1;
            GridStyle = DashStyle.Solid;
            AutoSpace = true;
            SpaceDistance = 1;
            VisualRange = new VisualRange();
        }

        public Color Color { get; set; }
        public int Width { get; set; }
        public TextBase Title { get; set; }
        public TextBase Unit { get; set; }
        public TextBase Label { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        /// <summary>
        /// NumericFormat is not set here, so it starts at its zero member, Auto.
        /// </summary>
        public NumericFormat NumericFormat { get; set; }
        public int DecimalPlaces { get; set; }
        public bool TickmarkVisible { get; set; }
        public int TickmarkLength { get; set; }
        public bool GridVisible { get; set; }
        public Color GridColor { get; set; }
        public int GridWidth { get; set; }
        public DashStyle GridStyle { get; set; }
        public bool AutoSpace { get; set; }
        public double SpaceDistance { get; set; }
        public VisualRange VisualRange { get; set; }
    }

    public class ProfilePlotAppearance : StyleAppearance, IProfilePlotAppearance
    {
        /// <summary>
        /// The setters below turn null into an empty list. Every enumeration in this class can
        /// therefore skip null checks.
        /// </summary>
        private IList<ISeriesAppearance> _seriesAppearances;
        private IList<ISeriesAppearance> _seriesXAxisExtra;

        public ProfilePlotAppearance()
        {
            ChartTitle = new PlotText();
            ChartSubTitle = new TextBase { Size = 7f };
            TitleAlignment = StringAlignment.Center;
            SubTitleAlignment = StringAlignment.Near;
            // The DateTime flag is left out, so the subtitle starts without it.
            SubTitleData = MetaData.ProjectFolder | MetaData.DfsuFile | MetaData.Title | MetaData.ScenarioId | MetaData.Text;
            ShowLegend = true;
            ShowXAxisText = true;
            Mode = PlotMode.Distance;
            ShowNodeAxis = true;
            ShowNodeLabel = true;
            NodeLabel = "Id";
            ShowCriticalLevel = true;
            // This initializer sets Text on the TextBase that the AxisAppearance constructor
            // already created; it does not create a new one.
            XAxisAppearance = new AxisAppearance { Title = { Text = "Distance" } };
            // The x axis gets no editable pan-outside or ratio options.
            XAxisAppearance.VisualRange.PanOutsideRangeEditable = false;
            XAxisAppearance.VisualRange.RatioEditable = false;
            YAxisAppearance = new AxisAppearance { Title = { Text = "Level" } };
            YAxisAppearanceRight = new AxisAppearance { Title = { Text = "Value" }, Unit = { Visible = false }, GridVisible = false };
            SeriesAppearances = new List<ISeriesAppearance>();
            SeriesXAxisExtra = new List<ISeriesAppearance>();
        }

        public PlotText ChartTitle { get; set; }
        public TextBase ChartSubTitle { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public StringAlignment SubTitleAlignment { get; set; }
        public MetaData SubTitleData { get; set; }
        public bool ShowLegend { get; set; }
        /// <summary>
        /// ShowXAxisTitles is not set, so it starts false.
        /// </summary>
        public bool ShowXAxisTitles { get; set; }
        public bool ShowXAxisText { get; set; }
        public PlotMode Mode { get; set; }
        public bool ShowNodeAxis { get; set; }
        public bool ShowNodeLabel { get; set; }
        public string NodeLabel { get; set; }
        public bool ShowCriticalLevel { get; set; }
        public IAxisAppearance XAxisAppearance { get; set; }
        public IAxisAppearance YAxisAppearance { get; set; }
        public IAxisAppearance YAxisAppearanceRight { get; set; }
        public IList<ISeriesAppearance> SeriesAppearances
        {
            get { return _seriesAppearances; }
            set { _seriesAppearances = value ?? new List<ISeriesAppearance>(); }
        }

        public IList<ISeriesAppearance> SeriesXAxisExtra
        {
            get { return _seriesXAxisExtra; }
            set { _seriesXAxisExtra = value ?? new List<ISeriesAppearance>(); }
        }

        public IList<ISeriesAppearance> GroupedSeriesAppearances
        {
            get
            {
                // The first series of each style group stands for the group; an ungrouped series
                // is listed itself when it belongs in the legend.
                var list = new List<ISeriesAppearance>();
                foreach (var s in SeriesAppearances)
                {
                    // Example: A (no group, in legend), B ("G"), C ("G"), D (no group, not in
                    // legend) gives [A, B]. Grouped series are listed whatever their
                    // IsShowInLegend value.
                    if (string.IsNullOrEmpty(s.GroupName) ? s.IsShowInLegend : !list.Any(g => g.GroupName == s.GroupName))
                        list.Add(s);
                }
                return list;
            }
        }

        public IList<ISeriesAppearance> SeriesXAxisCommon
        {
            // The filter runs again on every get and returns a new list, so adding to the result
            // does not change SeriesAppearances.
            get { return SeriesAppearances.Where(s => s.AllowExtraXAxis).ToList(); }
        }

        public IList<ILabel> Labels
        {
            // Annotations are flattened in series order into a new list. Adding to that list
            // reaches no series.
            get { return SeriesAppearances.Where(s => s.AllowContainAnnotations).SelectMany(s => s.Annotations).ToList(); }
        }

        private IEnumerable<ISeriesAppearance> AllSeries
        {
            // AllSeries is lazy, so it reflects the lists as they are when enumerated. Both lists
            // are non-null because of the setters.
            get { return SeriesAppearances.Concat(SeriesXAxisExtra); }
        }

        /// <summary>
        /// Takes over the settings of another appearance. The series objects stay (the chart holds
        /// them); each takes the style, titles and labels of the source series of the same name.
        /// </summary>
        public void SetData(IProfilePlotAppearance source)
        {
            if (source == null || ReferenceEquals(source, this)) return;
            // Simple values are copied and nested titles, axes and ranges are filled in place. The
            // series lists are neither simple nor parts, so they are left alone here.
            Settings.Copy(source, this);
            foreach (var target in AllSeries)
            {
                // Series are matched by Name across both source lists and the first match wins.
                // SeriesXAxisExtra is null-guarded because the source is only an interface.
                var from = source.SeriesAppearances.Concat(source.SeriesXAxisExtra ?? new List<ISeriesAppearance>()).FirstOrDefault(s => s.Name == target.Name);
                if (from == null) continue;
                // Copy skips the property named TocSource; parts inside the series are copied
                // without any skip list.
                Settings.Copy(from, target, "TocSource");
                // The labels are taken out before the clear, so they survive even if both series
                // share one list. The label objects themselves are shared, not cloned.
                var labels = from.Annotations.ToList();
                target.Annotations.Clear();
                foreach (var label in labels)
                    target.Annotations.Add(label);
            }
        }

        public void SaveToFile(string fileName)
        {
            // The root holds one Appearance element, then one Series element per series with its
            // Label children. Series lists are not simple or parts, so they never appear inside
            // Appearance.
            new XElement("ProfilePlotConfiguration",
                Settings.Write("Appearance", this),
                AllSeries.Select(s => Settings.Write("Series", s, s.Annotations.Select(l => Settings.Write("Label", l))))).Save(fileName);
        }

        /// <summary>Reads a configuration onto this appearance and its series of the same names.</summary>
        public void ReadFromFile(string fileName)
        {
            // A missing file or malformed XML throws from here; nothing is caught.
            var root = XElement.Load(fileName);
            var appearance = root.Element("Appearance");
            // A file without Appearance keeps the current chart settings and still applies the
            // series.
            if (appearance != null)
                Settings.Read(appearance, this);
            foreach (var element in root.Elements("Series"))
            {
                // Series elements whose Name matches no series are skipped. Several elements with
                // one name are applied in turn, so the last one decides both the settings and the
                // labels.
                var series = AllSeries.FirstOrDefault(s => s.Name == (string)element.Attribute("Name"));
                if (series == null) continue;
                Settings.Read(element, series);
                // The labels are replaced, not merged, with new Label objects built from the file.
                series.Annotations.Clear();
                foreach (var label in element.Elements("Label"))
                    series.Annotations.Add(ReadLabel(label));
            }
        }

        public void SaveLabelsToFile(string fileName)
        {
            // Only series with AllowContainAnnotations contribute, as Labels filters them.
            new XElement("Labels", Labels.Select(l => Settings.Write("Label", l))).Save(fileName);
        }

        /// <summary>Reads labels onto the node or edge series; without append the old labels go.</summary>
        public void ReadLabelsFromFile(string fileName, bool append)
        {
            var root = XElement.Load(fileName);
            // Only annotation-holding series can receive labels.
            var holders = SeriesAppearances.Where(s => s.AllowContainAnnotations).ToList();
            if (!append)
            {
                foreach (var s in holders)
                    s.Annotations.Clear();
            }
            foreach (var element in root.Elements("Label"))
            {
                var label = ReadLabel(element);
                // A label goes to the first holder with the same ItemType. Example: an Edge label
                // when only a Node series holds annotations is dropped without notice.
                var holder = holders.FirstOrDefault(s => s.ItemType == label.ItemType);
                if (holder != null)
                    holder.Annotations.Add(label);
            }
        }

        /// <summary>
        /// Attributes missing from the element keep the Label constructor defaults, such as
        /// ItemType Node and ConnectorLength 30.
        /// </summary>
        private static ILabel ReadLabel(XElement element)
        {
            var label = new Labeling.Label();
            Settings.Read(element, label);
            return label;
        }
    }

    /// <summary>Copies, writes and reads the simple properties of settings objects and their parts.</summary>
    internal static class Settings
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Only these types become attributes. Nullable types are not simple, so a property such as
        /// a double? is neither written nor read.
        /// </summary>
        private static bool IsSimple(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(Color) || t == typeof(Font);
        }

        /// <summary>
        /// The runtime value decides, so an IAxisAppearance-typed property holding an
        /// AxisAppearance counts. Lists and other objects do not.
        /// </summary>
        private static bool IsPart(object value)
        {
            return value is TextBase || value is VisualRange || value is IAxisAppearance;
        }

        private static IEnumerable<PropertyInfo> Properties(object o)
        {
            // Read-only properties such as GroupedSeriesAppearances, Labels and Source are
            // excluded, as are indexers.
            return o.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
        }

        public static void Copy(object source, object target, params string[] skip)
        {
            foreach (var p in Properties(target).Where(p => !skip.Contains(p.Name)))
            {
                // The source property is looked up by name on the source's runtime type, so source
                // and target may be different classes.
                var sp = source.GetType().GetProperty(p.Name);
                if (sp == null || !sp.CanRead || sp.GetIndexParameters().Length > 0) continue;
                var value = sp.GetValue(source, null);
                // A simple value is set only when it fits the target type. A same-named property
                // of another type, say float against double, is skipped rather than converted.
                if (IsSimple(p.PropertyType) && (value == null || p.PropertyType.IsInstanceOfType(value)))
                {
                    p.SetValue(target, value, null);
                }
                else if (value != null && IsPart(value))
                {
                    // The target's existing part is filled recursively. If that part is null, the
                    // source part is ignored.
                    var part = p.GetValue(target, null);
                    if (part != null) Copy(value, part);
                }
            }
        }

        public static XElement Write(string name, object o, params object[] content)
        {
            var element = new XElement(name);
            foreach (var p in Properties(o))
            {
                var value = p.GetValue(o, null);
                // Null values get no attribute or child, so a later Read leaves those properties
                // unchanged.
                if (value == null) continue;
                if (IsSimple(p.PropertyType))
                    element.SetAttributeValue(p.Name, ToText(value));
                else if (IsPart(value))
                    element.Add(Write(p.Name, value));
            }
            // Extra content, such as Label elements, is appended after the properties.
            element.Add(content);
            return element;
        }

        public static void Read(XElement element, object o)
        {
            foreach (var p in Properties(o))
            {
                if (IsSimple(p.PropertyType))
                {
                    // A missing attribute keeps the current value. Bad text makes the parse in
                    // FromText throw.
                    var attribute = element.Attribute(p.Name);
                    if (attribute != null)
                        p.SetValue(o, FromText(attribute.Value, p.PropertyType), null);
                    continue;
                }
                var child = element.Element(p.Name);
                var part = p.GetValue(o, null);
                // Parts are read into existing objects. A child element with a null target part is
                // ignored.
                if (child != null && part != null && IsPart(part))
                    Read(child, part);
            }
        }

        private static string ToText(object value)
        {
            if (value is Color)
            {
                var c = (Color)value;
                // Named colours keep their name, such as "Black". Others become eight ARGB hex
                // digits: A=255, R=200, G=0, B=0 gives "#FFC80000".
                return c.IsNamedColor ? c.Name : "#" + c.ToArgb().ToString("X8");
            }
            var font = value as Font;
            if (font != null)
                return string.Format(Inv, "{0};{1};{2}", font.Name, font.SizeInPoints, font.Style);
            // "R" keeps enough digits for double and float to read back to the same value.
            if (value is double) return ((double)value).ToString("R", Inv);
            if (value is float) return ((float)value).ToString("R", Inv);
            return Convert.ToString(value, Inv);
        }

        private static object FromText(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(Color))
                return text.StartsWith("#") ? Color.FromArgb(int.Parse(text.Substring(1), NumberStyles.HexNumber, Inv)) : Color.FromName(text);
            if (type == typeof(Font))
            {
                var parts = text.Split(';');
                return new Font(parts[0], float.Parse(parts[1], Inv), (FontStyle)Enum.Parse(typeof(FontStyle), parts[2]));
            }
            // This covers bool, the integer types, double, float and decimal, all parsed in the
            // invariant culture.
            return Convert.ChangeType(text, type, Inv);
        }
    }
}
