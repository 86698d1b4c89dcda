// Series of the profile plot: a style, and the node, edge and result series bound to tables.
using System.Collections.Generic;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.TOC.Interface;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;

namespace LANNOLOR.Chart.ProfilePlot
{
    public class SeriesAppearance : StyleAppearance, ISeriesAppearance
    {
        public SeriesAppearance()
        {
            IsShowInLegend = true;
            Mode = PlotMode.Profile;
            Annotations = new List<ILabel>();
        }

        private string _groupName;

        public string GroupName
        {
            get { return _groupName ?? OwnGroupName; }
            set { _groupName = value; }
        }
        /// <summary>The group of a series that was given none.</summary>
        protected virtual string OwnGroupName { get { return null; } }
        public bool IsShowInLegend { get; set; }
        public bool IsExtraXAxis { get; set; }
        public bool ShowXAxisOnTop { get; set; }
        public bool AllowExtraXAxis { get; set; }
        public bool IsLabel { get; set; }
        public bool AllowContainAnnotations { get; set; }
        public IList<ILabel> Annotations { get; set; }
        public bool IsVerticalLine { get; set; }
        public bool IsVerticalLineTitleVisible { get; set; }
        public PlotMode Mode { get; set; }
        public ItemType ItemType { get; set; }
        public virtual string Source { get { return null; } }
    }

    /// <summary>A series bound to a network table: position columns give x, value columns y.</summary>
    public abstract class PlotSeries : SeriesAppearance, IPlotSeries
    {
        protected PlotSeries()
        {
            ColumnNames = new List<string>();
            ColumnNamePosition = "Position";
            ColumnNamePositionEnd = "PositionEnd";
            IsCrosshair = true;
            AllowLabelPooling = true;
        }

        public string TableName { get; set; }
        public List<string> ColumnNames { get; set; }
        public string ColumnName
        {
            get { return ColumnNames != null && ColumnNames.Count > 0 ? ColumnNames[0] : null; }
        }
        public string ColumnNamePosition { get; set; }
        public string ColumnNamePositionEnd { get; set; }
        public PlotType PlotType { get; set; }
        public ResultType ResultType { get; set; }
        public string ResultFilter { get; set; }
        public NetElementType ResultNetElementType { get; set; }
        public bool IsId { get; set; }
        public bool IsCrosshair { get; set; }
        public bool AllowLabelPooling { get; set; }
        public override string Source { get { return TableName; } }
    }

    public class NodeSeries : PlotSeries
    {
        public NodeSeries()
        {
            TableName = "BaseNodes";
            ItemType = ItemType.Node;
        }
    }

    public class EdgeSeries : PlotSeries
    {
        public EdgeSeries()
        {
            TableName = "BaseEdges";
            ItemType = ItemType.Edge;
        }
    }

    /// <summary>
    /// A series of result values, shown in every plot mode. Its table holds every time step, so
    /// it binds no value column: the control sets its points from GetTimeSeriesData.
    /// </summary>
    public class TsSeries : PlotSeries, ITsSeries
    {
        public TsSeries()
        {
            TableName = "TimeSeriesNodes";
            ItemType = ItemType.TsSeries;
            Mode = PlotMode.Profile | PlotMode.WaterLevel | PlotMode.Cursor | PlotMode.Map;
            AllowRemoveFromToc = true;
        }

        public string EumItemType { get; set; }
        /// <summary>A result series is a style group of its own, so its style reaches no other series.</summary>
        protected override string OwnGroupName { get { return Name; } }
    }
}
