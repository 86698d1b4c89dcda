/*
 * Builds the series set for a profile plot of a network and answers two questions about it: which
 * elements lie inside a chosen x range, and what text the visible secondary x axes carry. The
 * constructor takes a fresh list from DefaultSeries. That list is styled by copying display
 * attributes from a cached static set of seven group templates, matched on GroupName. The
 * appearance object made in the constructor is given a list holding the same series objects.
 * GetSelectedItems reads the Nodes and Links tables and five further tables from the data source's
 * NetworkData and returns their Id values, one entry per table. Several interface members here
 * have empty bodies or fixed results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.ProfilePlot.Res1D;
using LANNOLOR.Chart.ProfilePlot.UI.Properties;
using LANNOLOR.Chart.TOC;
using DevExpress.Utils;
using DevExpress.XtraCharts;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    /// <summary>
    /// Holds the profile plot's series definitions, appearance, time step and selection, and maps
    /// an x range on the plot to element ids in the network tables. The static members
    /// (GenericSeries, DefaultSeries and the SetSeriesAttributes overloads) build and restyle
    /// series sets without needing an instance, so other code can reuse the same templates and
    /// copying rules.
    /// </summary>
    public class ProfilePlotPresenter : IProfilePlot
    {
        /// <summary>
        /// Gets or sets the profile plot appearance.
        /// </summary>
        /// <value>The profile plot appearance.</value>
        public IProfilePlotAppearance ProfilePlotAppearance { get; set; }
        /// <summary>Selection colors</summary>
        public Color SelectionColor { get; set; }
        /// <summary>
        /// Holds table and id pairs in the same shape that GetSelectedItems returns. Each pair is
        /// an element table with a sequence of Id strings from that table.
        /// </summary>
        public List<KeyValuePair<Tables, IEnumerable<string>>> Selection { get; set; }
        /// <summary>Gets or sets the time step.</summary>
        public DateTime TimeStep { get; set; }
        ///<summary>Gets the time step string.</summary>
        public string TimeStepString
        {
            // Joins the date and the time with one space between. The date uses the short date
            // pattern taken from the UI culture when the type loaded. The time is given to
            // hundredths of a second, so in a culture whose time separator is a colon a time step
            // at 14:05:09.25 ends in "14:05:09.25". DateTime.ToString with a custom pattern
            // replaces the separator characters with those of the current culture, so the
            // separators follow CurrentCulture even though the date pattern came from
            // CurrentUICulture.
            get { return string.Format("{0} {1}", TimeStep.ToString(DatePattern), TimeStep.ToString(TimePattern)); }
        }

        /// <summary>
        /// Cache behind GenericSeries. It is static, so one set of template appearances serves
        /// every presenter and every read of DefaultSeries in the process. Changing a template
        /// entry therefore changes the styling that later DefaultSeries reads copy onto new series,
        /// but not series already built.
        /// </summary>
        private static IList<ISeriesAppearance> _genericSeries;
        /// <summary>
        /// HH gives a 24-hour hour and ff gives two fractional digits, cut off rather than rounded.
        /// For example, 9:05:03 PM plus 257 ms is written as 21:05:03.25.
        /// </summary>
        private const string TimePattern = "HH:mm:ss.ff";
        /// <summary>
        /// Read once, when the type is initialized. A later change of CurrentUICulture does not
        /// change the date pattern that TimeStepString uses.
        /// </summary>
        private static readonly string DatePattern = CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern;

        #region Constructors
        /// <summary>
        /// Gives every new presenter its own default series, an appearance built from them and an
        /// empty result object. Series must be filled before the appearance, because the appearance
        /// list is made from it.
        /// </summary>
        public ProfilePlotPresenter()
        {
            // DefaultSeries builds new series objects on each read, so one presenter's Series
            // never share objects with another presenter's Series. Both sets were still styled
            // from the same static GenericSeries templates.
            Series = DefaultSeries;
            // Nothing sets ProfilePlotAppearance before this point in the constructor, so the test
            // finds null and the appearance below is built for every new presenter.
            if (ProfilePlotAppearance == null)
            {
                // The list passed in holds the same series objects as Series, in the same order,
                // not copies of their settings.
                ProfilePlotAppearance = new ProfilePlotAppearance
                                            {
                                                SeriesAppearances = new List<ISeriesAppearance>(Series)
                                            };
            }
            // ResultItems starts as a newly constructed Result rather than null, so readers can
            // use it before any caller assigns one.
            ResultItems = new Result();
        }
        #endregion Constructors

        #region Properties
        #region Properties IHydrographChart
        /// <summary>
        /// The private setter means that, in this class, only the constructor fills Series, and it
        /// does so from DefaultSeries.
        /// </summary>
        public IList<IPlotSeries> Series { get; private set; }
        /// <summary>
        /// This class never assigns DataSeries, so it stays null until a caller sets it.
        /// </summary>
        public IList<IPlotSeries> DataSeries { get; set; }
        /// <summary>
        /// Always returns null. Callers get no zoom action from this presenter and must check for
        /// null before invoking it.
        /// </summary>
        public Action ZoomFullExtentAction { get { return null; } }

        /// <summary>Gets and sets the data source</summary>
        public IProfilePlotDataSource ProfilePlotDataSource { get; set; }
        /// <summary>
        /// Holds the result object. It is never null after construction unless a caller assigns
        /// null.
        /// </summary>
        public Result ResultItems { get; set; }
        #endregion Properties IhydrographChart

        #region Properties IHydrographChart
        /// <summary>
        /// Built on first read by CreateGenericSeries and then served from the static cache. Every
        /// later read returns the same list instance holding the same seven template objects, and
        /// callers that edit those objects edit the shared templates.
        /// </summary>
        public static IList<ISeriesAppearance> GenericSeries
        {
            get { return _genericSeries ?? (_genericSeries = CreateGenericSeries()); }
        }

        /// <summary>
        /// Every read builds a new list of 39 series in this order: seven NodeSeries with Visible
        /// false, then 23 NodeSeries in seven groups, then nine EdgeSeries with Visible false.
        /// Within a group the series differ by Mode, TableName, ColumnNames and a Name suffix such
        /// as " c1" or " e2". GroupName decides which template styles them. Two reads give two
        /// independent sets of objects.
        /// </summary>
        public static List<IPlotSeries> DefaultSeries
        {
            get
            {
                // The grouped entries below set no Title, Visible or colors of their own. The
                // SetSeriesAttributes call before the return overwrites those properties on every
                // series whose GroupName matches a template. Values the grouped entries do set,
                // such as Mode, TableName, ColumnNames, PlotType and IsCrosshair, are not among
                // the copied properties and stay as written.
                var series = new List<IPlotSeries>
                           {
                               new NodeSeries
                                   {
                                       // Among the node series, only this Id entry sets IsId,
                                       // IsExtraXAxis, IsVerticalLine, IsVerticalLineTitleVisible
                                       // and AllowContainAnnotations to true. The other hidden
                                       // node entries set IsExtraXAxis false but AllowExtraXAxis
                                       // true.
                                       Mode = PlotMode.WaterLevel,
                                       TableName = "BaseNodes",
                                       Name = "Node Id",
                                       ColumnNames = new List<string> {"Id"},
                                       Title = "Node",
                                       IsId = true,
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = true,
                                        IsVerticalLine = true,
                                        IsVerticalLineTitleVisible = true,
                                       LineColor = Color.Transparent,
                                       AllowContainAnnotations = true,
                                       AllowExtraXAxis = true
                                   },
                               new NodeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       TableName = "BaseNodes",
                                       Name = "Node Description",
                                       ColumnNames = new List<string> {"Description"},
                                       Title = "Description",
                                       IsId = false,
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new NodeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       TableName = "BaseNodes",
                                       Name = "Node Network type",
                                       ColumnNames = new List<string> {"NetworkType"},
                                       Title = "Network type",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new NodeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       TableName = "BaseNodes",
                                       Name = "Node type",
                                       ColumnNames = new List<string> {"Type"},
                                       Title = "Type",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new NodeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       TableName = "BaseNodes",
                                       Name = "Node Status",
                                       ColumnNames = new List<string> {"ElementStatus"},
                                       Title = "Element status",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new NodeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       TableName = "BaseNodes",
                                       Name = "Node Asset name",
                                       ColumnNames = new List<string> {"AssetName"},
                                       Title = "Asset name",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new NodeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       TableName = "BaseNodes",
                                       Name = "Node Data source",
                                       ColumnNames = new List<string> {"DataSource"},
                                       Title = "Data source",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "GroundLevel",
                                       Mode = PlotMode.Profile,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleGroundLevel,
                                       ColumnNames = new List<string> {"GroundLevel"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = true
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "GroundLevel",
                                       Mode = PlotMode.Cursor,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleGroundLevel + " c",
                                       ColumnNames = new List<string> {"GroundLevel"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "GroundLevel",
                                       Mode = PlotMode.Map,
                                       TableName = "BaseNodes3",
                                       Name = Resources.TitleGroundLevel + " e",
                                       ColumnNames = new List<string> {"GroundLevel"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevel",
                                       Mode = PlotMode.Profile,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleBottomLevel,
                                       ColumnNames = new List<string> {"BottomLevel2"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevel",
                                       Mode = PlotMode.Cursor,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleBottomLevel + " c1",
                                       ColumnNames = new List<string> {"BottomLevel2"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = true
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevel",
                                       Mode = PlotMode.Cursor,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleBottomLevel + " c2",
                                       ColumnNames = new List<string> {"BottomLevel"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = true
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevel",
                                       Mode = PlotMode.Map,
                                       TableName = "BaseNodes3",
                                       Name = Resources.TitleBottomLevel + " e1",
                                       ColumnNames = new List<string> {"BottomLevel2"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = true
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevel",
                                       Mode = PlotMode.Map,
                                       TableName = "BaseNodes3",
                                       Name = Resources.TitleBottomLevel + " e2",
                                       ColumnNames = new List<string> {"BottomLevel"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = true
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevelOpenCrs",
                                       Mode = PlotMode.Profile,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleBottomLevelOpenCRS,
                                       ColumnNames = new List<string> {"BottomLevel2OpenCRS"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevelOpenCrs",
                                       Mode = PlotMode.Cursor,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleBottomLevelOpenCRS + " c1",
                                       ColumnNames = new List<string> {"BottomLevel2OpenCRS"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevelOpenCrs",
                                       Mode = PlotMode.Map,
                                       TableName = "BaseNodes3",
                                       Name = Resources.TitleBottomLevelOpenCRS + " e1",
                                       ColumnNames = new List<string> {"BottomLevel2OpenCRS"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevelOpenCrs1",
                                       Mode = PlotMode.Profile,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleBottomLevelOpenCRSRight,
                                       ColumnNames = new List<string> {"BottomLevel2OpenCRSXY1"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevelOpenCrs1",
                                       Mode = PlotMode.Cursor,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleBottomLevelOpenCRSRight + " c1",
                                       ColumnNames = new List<string> {"BottomLevel2OpenCRSXY1"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevelOpenCrs2",
                                       Mode = PlotMode.Profile,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleBottomLevelOpenCRSLeft,
                                       ColumnNames = new List<string> {"BottomLevel2OpenCRSXY2"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevelOpenCrs2",
                                       Mode = PlotMode.Cursor,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleBottomLevelOpenCRSLeft + " c1",
                                       ColumnNames = new List<string> {"BottomLevel2OpenCRSXY2"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevelOpenCrs1",
                                       Mode = PlotMode.Map,
                                       TableName = "BaseNodes3",
                                       Name = Resources.TitleBottomLevelOpenCRSRight + " e1",
                                       ColumnNames = new List<string> {"BottomLevel2OpenCRSXY1"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "BottomLevelOpenCrs2",
                                       Mode = PlotMode.Map,
                                       TableName = "BaseNodes3",
                                       Name = Resources.TitleBottomLevelOpenCRSLeft + " e1",
                                       ColumnNames = new List<string> {"BottomLevel2OpenCRSXY2"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "CriticalLevel",
                                       Mode = PlotMode.Profile,
                                       TableName = "BaseNodes3",
                                       Name = Resources.TitleCriticalLevel,
                                       ColumnNames = new List<string> {"CriticalLevel"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = true
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "CriticalLevel",
                                       Mode = PlotMode.Map,
                                       TableName = "BaseNodes3",
                                       Name = Resources.TitleCriticalLevel + " e1",
                                       ColumnNames = new List<string> {"CriticalLevel"},
                                       PlotType = PlotType.Line,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "CriticalLevel",
                                       Mode = PlotMode.Cursor,
                                       TableName = "BaseNodes",
                                       ColumnNamePosition = "Position",
                                       Name = Resources.TitleCriticalLevel + " c1",
                                       ColumnNames = new List<string> {"CriticalLevel"},
                                       IsExtraXAxis = false,
                                       IsCrosshair = true
                                   },
                              new NodeSeries
                                   {
                                       GroupName = "NodeLevel",
                                       Mode = PlotMode.Profile,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleNodeLevel,
                                       ColumnNames = new List<string> {"BottomLevel", "GroundLevel"},
                                       PlotType = PlotType.Range,
                                       IsExtraXAxis = false,
                                       IsCrosshair = true
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "NodeLevel",
                                       Mode = PlotMode.Cursor,
                                       TableName = "BaseNodes",
                                       Name = Resources.TitleNodeLevel + " c1",
                                       ColumnNames = new List<string> {"BottomLevel", "GroundLevel"},
                                       PlotType = PlotType.Range,
                                       IsExtraXAxis = false,
                                       IsCrosshair = false
                                   },
                               new NodeSeries
                                   {
                                       GroupName = "NodeLevel",
                                       Mode = PlotMode.Map,
                                       TableName = "BaseNodes2",
                                       Name = Resources.TitleNodeLevel + " e1",
                                       ColumnNames = new List<string> {"BottomLevel", "GroundLevel"},
                                       PlotType = PlotType.Range,
                                       IsExtraXAxis = false,
                                       IsCrosshair = true
                                   },
                               new EdgeSeries
                                   {
                                       Mode = PlotMode.Profile,
                                       Name = "Edge Id",
                                       ColumnNames = new List<string> {"Id"},
                                       Title = "Edge",
                                       PlotType = PlotType.Line,
                                       IsId = true,
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = true,
                                       LineColor = Color.Transparent,
                                       AllowContainAnnotations = true,
                                       AllowExtraXAxis = true
                                   },
                               new EdgeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       Name = "Edge Description",
                                       ColumnNames = new List<string> {"Description"},
                                       Title = "Description",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new EdgeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       Name = "Edge Network type",
                                       ColumnNames = new List<string> {"NetworkType"},
                                       Title = "Network type",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new EdgeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       Name = "Edge Element status",
                                       ColumnNames = new List<string> {"ElementStatus"},
                                       Title = "Element status",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new EdgeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       Name = "Edge Asset name",
                                       ColumnNames = new List<string> {"AssetName"},
                                       Title = "Asset name",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new EdgeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       Name = "Edge Data source",
                                       ColumnNames = new List<string> {"DataSource"},
                                       Title = "Data source",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },
                               new EdgeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       Name = "Edge Type",
                                       ColumnNames = new List<string> {"SubType"},
                                       Title = "Type",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       LineColor = Color.Transparent,
                                       AllowExtraXAxis = true
                                   },

                                new EdgeSeries
                                    {
                                        Mode = PlotMode.Profile,
                                        Name = "Edge Length",
                                        ColumnNames = new List<string> {"Length"},
                                        Title = "Length [m]",
                                        Visible = false,
                                        IsShowInLegend = false,
                                        IsCrosshair = false,
                                        IsExtraXAxis = true,
                                        AllowLabelPooling = false,
                                        LineColor = Color.Transparent,
                                        AllowExtraXAxis = true
                                    },
                               new EdgeSeries
                                   {
                                       Mode = PlotMode.WaterLevel,
                                       Name = "Edge Height",
                                       ColumnNames = new List<string> {"Height"},
                                       Title = "Height [m]",
                                       Visible = false,
                                       IsShowInLegend = false,
                                       IsCrosshair = false,
                                       IsExtraXAxis = false,
                                       AllowExtraXAxis = true
                                   }
                           };
                // Styles the grouped series in place before they are returned. Matching is by
                // exact GroupName. For example, the five BottomLevel series (one Profile, two
                // Cursor, two Map) all receive LineColor Maroon, MarkerColor Maroon, Width 1 and
                // the TitleBottomLevel title from the template. Their own Name, Mode, TableName
                // and ColumnNames stay as set above. Cast requires each grouped series to
                // implement ISeriesAppearance. The filtered list is new, but its entries are the
                // same objects held by series.
                SetSeriesAttributes(GenericSeries, series.Where(s => !string.IsNullOrEmpty(s.GroupName)).Cast<ISeriesAppearance>().ToList());
                // The returned list holds the styled objects themselves, because the step above
                // changed them in place rather than making copies.
                return series;
            }
        }

        /// <summary>
        /// For each template in source, copies its attributes onto every target with the same
        /// GroupName. A target that matches no template is left as it was. If two templates share a
        /// GroupName, the target ends with the later template's values, because source is walked in
        /// order. An empty source or an empty target changes nothing.
        /// </summary>
        public static void SetSeriesAttributes(IList<ISeriesAppearance> source, IList<ISeriesAppearance> target)
        {
            foreach (var series in source)
            {
                // String == compares ordinally and case-sensitively, so "BottomLevel" does not
                // match "bottomlevel". Two null group names count as equal, so a template with a
                // null GroupName would style every target whose GroupName is also null.
                foreach (var s in target.Where(s => s.GroupName == series.GroupName))
                {
                    SetSeriesAttributes(series, s);
                }
            }
        }

        /// <summary>
        /// Single-template form. It returns null when no template is given. Otherwise it styles
        /// every target whose GroupName equals the template's and returns those targets. The
        /// returned sequence is a deferred Where over target, so it is filtered again each time it
        /// is enumerated and reflects any later change to target or to GroupName values.
        /// </summary>
        public static IEnumerable<ISeriesAppearance> SetSeriesAttributes(ISeriesAppearance sourceSeries, IList<ISeriesAppearance> target)
        {
            // A null template gives null, not an empty sequence, so callers must check the result
            // before enumerating it. A null target list is not checked and fails in the Where
            // below.
            if (sourceSeries == null) return null;

            foreach (var s in target.Where(s => s.GroupName == sourceSeries.GroupName))
            {
                SetSeriesAttributes(sourceSeries, s);
            }
            return target.Where(s => s.GroupName == sourceSeries.GroupName);
        }

        /// <summary>
        /// Copies 17 display properties from one appearance to another. GroupName and TocGroupName
        /// are among them, so the target joins the source's group and table-of-contents group as
        /// well as taking its style. Name, IsShowInLegend and every property not listed here stay
        /// unchanged on the target. A null source or target throws on the first assignment.
        /// </summary>
        public static void SetSeriesAttributes(ISeriesAppearance source, ISeriesAppearance target)
        {
            target.TocGroupName = source.TocGroupName;
            target.GroupName = source.GroupName;
            target.Visible = source.Visible;
            target.Title = source.Title;
            target.Color = source.Color;
            target.LineColor = source.LineColor;
            target.Width = source.Width;
            target.DashStyle = source.DashStyle;
            target.DashStyleSupport = source.DashStyleSupport;
            target.ShapeType = source.ShapeType;
            target.Size = source.Size;
            target.MarkerSupport = source.MarkerSupport;
            target.MarkerColor = source.MarkerColor;
            target.MarkerSize = source.MarkerSize;
            target.MarkerStyle = source.MarkerStyle;
            target.MarkerFillStyle = source.MarkerFillStyle;
            target.ShowMarker = source.ShowMarker;
        }

        #endregion Properties IHydrographChart

        #endregion Properties

        #region Methods

        #region Methods IHydrographChart
        /// <summary>Begins updating</summary>
        public void BeginUpdate()
        {
        }

        /// <summary>Ends updating</summary>
        public void EndUpdate()
        {
        }

        /// <summary>Gets x axis text from series</summary>
        public string GetXAxisTextFromSeries(SecondaryAxisCollection axisList)
        {
            // Builds one line per visible secondary x axis, in collection order, using tags in the
            // style of DevExpress formatted text. A bold label font wraps the title in bold and
            // size tags. A label color equal to Color.Blue wraps it in a color tag naming that
            // color. Any other title is written plain. For example, axes titled Node (bold) and
            // Length [m] (plain) give "<b><size=+0>Node</size></b>", a new line, then "Length
            // [m]". An empty collection, or one with every axis hidden, gives an empty string.
            string text = string.Empty;
            // foreach casts each item to SecondaryAxisX, so the collection must hold only x axes.
            // A secondary y axis in it would throw InvalidCastException.
            foreach (SecondaryAxisX axis in axisList)
            {
                // DefaultBoolean has three values. Default and True both count as visible here;
                // only an explicit False leaves the axis out.
                if (axis.Visibility != DefaultBoolean.False)
                {
                    // Bold is tested before color, so a bold blue label gets only the bold markup.
                    if (axis.Label.Font.Bold)
                    {
                        text += string.Format("<b><size=+0>{0}</size></b>", axis.Title.Text) + Environment.NewLine;
                    }
                    else if (axis.Label.TextColor == Color.Blue)
                    {
                        // Color equality in System.Drawing also compares how a color was defined.
                        // A label color made with Color.FromArgb(0, 0, 255) therefore does not
                        // match Color.Blue and is written plain. For Color.Blue, Name gives "Blue"
                        // for the tag.
                        text += string.Format("<color=\"{1}\">{0}</color>", axis.Title.Text, axis.Label.TextColor.Name) + Environment.NewLine;
                    }
                    else
                    {
                        text += axis.Title.Text + Environment.NewLine;
                    }
                }
            }
            // Trim removes the new line left after the last title, and also any leading spaces on
            // the first title and trailing spaces on the last.
            return text.Trim();
        }

        /// <summary>
        /// The body is empty, so an appearance passed here is not applied to any of this
        /// presenter's series.
        /// </summary>
        public void SetSeriesAppearance(ISeriesAppearance seriesAppearance)
        {
        }

        #endregion Methods IHydrographChart

        /// <summary>
        /// Maps an x range on the plot, given in either order, to the ids of network elements in
        /// it. Nodes are chosen by PositionEnd alone; the other tables use a span test on Position
        /// and PositionEnd. Each entry's ids are distinct. With no data source, or when the Nodes
        /// table lacks a PositionEnd column, the list comes back empty, with no entry for any
        /// table.
        /// </summary>
        public List<KeyValuePair<Tables, IEnumerable<string>>> GetSelectedItems(double x1, double x2)
        {
            List<KeyValuePair<Tables, IEnumerable<string>>> ret = new List<KeyValuePair<Tables, IEnumerable<string>>>();
            if (ProfilePlotDataSource == null) return ret;

            // Tables are looked up by the enum value's name, so NetworkData must hold a table
            // named after each Tables value read in this method. A missing name yields null from
            // the collection, and the next member access on it throws.
            DataTable data = ProfilePlotDataSource.NetworkData.Tables[Tables.Nodes.ToString()];
            // Only the Nodes table is checked for a column. Every other table read below must have
            // Position, PositionEnd and Id columns, because DataTable.Select throws when a filter
            // names a column the table lacks.
            if (!data.Columns.Contains("PositionEnd")) return ret;

            // local variables
            string sx1 = x1.ToString(new NumberFormatInfo { NumberDecimalSeparator = "." });
            // Both numbers are written with a dot as the decimal separator whatever the current
            // culture, because DataTable filter expressions read numeric literals with a dot. For
            // example, 12.5 becomes "12.5" and not "12,5".
            string sx2 = x2.ToString(new NumberFormatInfo { NumberDecimalSeparator = "." });
            // The two OR branches cover both orders of x1 and x2, so a node is taken when
            // PositionEnd lies between them, both ends included. With x1 = 12.5 and x2 = 3, the
            // first branch needs PositionEnd >= 12.5 and <= 3, which no value meets. The second
            // branch keeps nodes with PositionEnd from 3 to 12.5.
            string filter = string.Format("(PositionEnd >= {0} AND PositionEnd <= {1}) OR (PositionEnd >= {1} AND PositionEnd <= {0})", sx1, sx2);

            List<string> ids = new List<string>();
            foreach (DataRow row in data.Select(filter))
            {
                // Id is read as text through ToString, so a DBNull Id becomes an empty string
                // rather than being skipped.
                ids.Add(row["Id"].ToString());
            }
            // Distinct is deferred and bound to this list object. Below, the ids variable gets a
            // new list rather than being cleared, so this entry keeps its own ids when the
            // sequence is finally enumerated.
            ret.Add(new KeyValuePair<Tables, IEnumerable<string>>(Tables.Nodes, ids.Distinct()));

            // A link-like element is taken when it lies wholly inside the range, or when it covers
            // the whole range. The ends are put in order first. For example,
            // with a range from 3 to 12.5, an element from 4 to 10 and an element from 0 to 20 are
            // both selected. This one filter is reused for every table below, so each of those
            // tables needs Position and PositionEnd columns.
            filter = string.Format("(Position >= {0} AND PositionEnd <= {1}) OR (Position <= {0} AND PositionEnd >= {1})", x1 <= x2 ? sx1 : sx2, x1 <= x2 ? sx2 : sx1);

            // The span filter built above is applied to each remaining table in turn. Each table
            // gets a fresh id list so that its entry holds only its own rows.
            data = ProfilePlotDataSource.NetworkData.Tables[Tables.Links.ToString()];
            ids = new List<string>();
            foreach (DataRow row in data.Select(filter))
            {
                ids.Add(row["Id"].ToString());
            }
            ret.Add(new KeyValuePair<Tables, IEnumerable<string>>(Tables.Links, ids.Distinct()));

            data = ProfilePlotDataSource.NetworkData.Tables[Tables.Pumps.ToString()];
            ids = new List<string>();
            foreach (DataRow row in data.Select(filter))
            {
                ids.Add(row["Id"].ToString());
            }
            ret.Add(new KeyValuePair<Tables, IEnumerable<string>>(Tables.Pumps, ids.Distinct()));

            data = ProfilePlotDataSource.NetworkData.Tables[Tables.Orifices.ToString()];
            ids = new List<string>();
            foreach (DataRow row in data.Select(filter))
            {
                ids.Add(row["Id"].ToString());
            }
            ret.Add(new KeyValuePair<Tables, IEnumerable<string>>(Tables.Orifices, ids.Distinct()));

            data = ProfilePlotDataSource.NetworkData.Tables[Tables.Weirs.ToString()];
            ids = new List<string>();
            foreach (DataRow row in data.Select(filter))
            {
                ids.Add(row["Id"].ToString());
            }
            ret.Add(new KeyValuePair<Tables, IEnumerable<string>>(Tables.Weirs, ids.Distinct()));

            data = ProfilePlotDataSource.NetworkData.Tables[Tables.CurbInlets.ToString()];
            ids = new List<string>();
            foreach (DataRow row in data.Select(filter))
            {
                ids.Add(row["Id"].ToString());
            }
            ret.Add(new KeyValuePair<Tables, IEnumerable<string>>(Tables.CurbInlets, ids.Distinct()));

            data = ProfilePlotDataSource.NetworkData.Tables[Tables.Valves.ToString()];
            ids = new List<string>();
            foreach (DataRow row in data.Select(filter))
            {
                ids.Add(row["Id"].ToString());
            }
            ret.Add(new KeyValuePair<Tables, IEnumerable<string>>(Tables.Valves, ids.Distinct()));
            // The result order is fixed: Nodes, Links, Pumps, Orifices, Weirs, CurbInlets, Valves.
            // A table with no matching rows still contributes an entry, with an empty id sequence.
            return ret;
        }

        /// <summary>Sets selection</summary>
        public void SetSelection(List<KeyValuePair<Tables, IEnumerable<string>>> selectedObjects)
        {
        }

        /// <summary>
        /// The body is empty, so the source name passed here is neither stored nor used by this
        /// presenter.
        /// </summary>
        public void SetDefaultSourceName(string sourceName)
        {
        }

        /// <summary>
        /// Builds the seven template appearances that GenericSeries caches, one for each group name
        /// used in DefaultSeries. All have TocGroupName GroupNameBase, are visible, and have a
        /// transparent fill Color. They differ in line color, width and dash style. NodeLevel and
        /// CriticalLevel are width 3 with MarkerSupport off. The three BottomLevelOpenCrs groups
        /// are width 2 and dashed. GroundLevel and BottomLevel are width 1.
        /// </summary>
        private static IList<ISeriesAppearance> CreateGenericSeries()
        {
            var series = new List<ISeriesAppearance>
                             {
                                 new SeriesAppearance
                                     {
                                         // Only the properties that SetSeriesAttributes copies
                                         // reach the series. IsShowInLegend, set on every template
                                         // here, is not among them, so the series keep their own
                                         // legend setting.
                                         TocGroupName = Resources.GroupNameBase,
                                         GroupName = "NodeLevel",
                                         Title = Resources.TitleNodeLevel,
                                         Visible = true,
                                         IsShowInLegend = true,
                                         Color = Color.Transparent,
                                         LineColor = Color.Gray,
                                         DashStyleSupport = false,
                                         MarkerSupport = false,
                                         Width = 3
                                     },
                                 new SeriesAppearance
                                     {
                                         TocGroupName = Resources.GroupNameBase,
                                         GroupName = "GroundLevel",
                                         Title = Resources.TitleGroundLevel,
                                         Visible = true,
                                         IsShowInLegend = true,
                                         Color = Color.Transparent,
                                         LineColor = Color.DarkGreen,
                                         MarkerColor = Color.DarkGreen,
                                         Width = 1
                                     },
                                 new SeriesAppearance
                                     {
                                         TocGroupName = Resources.GroupNameBase,
                                         GroupName = "BottomLevel",
                                         Title = Resources.TitleBottomLevel,
                                         Visible = true,
                                         IsShowInLegend = true,
                                         Color = Color.Transparent,
                                         LineColor = Color.Maroon,
                                         MarkerColor = Color.Maroon,
                                         Width = 1
                                     },
                                 new SeriesAppearance
                                     {
                                         TocGroupName = Resources.GroupNameBase,
                                         GroupName = "BottomLevelOpenCrs",
                                         Title = Resources.TitleBottomLevelOpenCRS,
                                         Visible = true,
                                         IsShowInLegend = true,
                                         Color = Color.Transparent,
                                         LineColor = Color.Maroon,
                                         MarkerColor = Color.Maroon,
                                         Width = 2,
                                         DashStyle = System.Drawing.Drawing2D.DashStyle.Dash,
                                     },
                                 new SeriesAppearance
                                     {
                                         TocGroupName = Resources.GroupNameBase,
                                         GroupName = "BottomLevelOpenCrs1",
                                         Title = Resources.TitleBottomLevelOpenCRSRight,
                                         Visible = true,
                                         IsShowInLegend = true,
                                         Color = Color.Transparent,
                                         LineColor = Color.Green,
                                         MarkerColor = Color.Green,
                                         Width = 2,
                                         DashStyle = System.Drawing.Drawing2D.DashStyle.Dash,
                                     },
                                 new SeriesAppearance
                                     {
                                         TocGroupName = Resources.GroupNameBase,
                                         GroupName = "BottomLevelOpenCrs2",
                                         Title = Resources.TitleBottomLevelOpenCRSLeft,
                                         Visible = true,
                                         IsShowInLegend = true,
                                         Color = Color.Transparent,
                                         LineColor = Color.DarkMagenta,
                                         MarkerColor = Color.DarkMagenta,
                                         Width = 2,
                                         DashStyle = System.Drawing.Drawing2D.DashStyle.Dash,
                                     },
                                 new SeriesAppearance
                                     {
                                         TocGroupName = Resources.GroupNameBase,
                                         GroupName = "CriticalLevel",
                                         Title = Resources.TitleCriticalLevel,
                                         Visible = true,
                                         IsShowInLegend = true,
                                         Color = Color.Transparent,
                                         LineColor = Color.Red,
                                         MarkerColor = Color.Transparent,
                                         Width = 3,
                                         MarkerSupport = false,
                                     }
                             };
            // After this loop each template's Name equals its GroupName; for example, the
            // NodeLevel template gets Name "NodeLevel". SetSeriesAttributes does not copy Name, so
            // styled series keep the names given in DefaultSeries.
            foreach (var entry in series)
            {
                entry.Name = entry.GroupName;
            }
            // The list returned here is the one GenericSeries keeps in its static field for the
            // rest of the process.
            return series;
        }

        #endregion Methods

    }
}
