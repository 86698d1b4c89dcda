// Contracts of the profile plot: the plot, its appearance, its series, labels and data source.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using LANNOLOR.Chart.TOC.Interface;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;

namespace LANNOLOR.Chart.ProfilePlot.Interface
{
    /// <summary>What a profile plot (the control, or its presenter) offers a host.</summary>
    public interface IProfilePlot
    {
        IProfilePlotDataSource ProfilePlotDataSource { get; set; }
        IList<IPlotSeries> Series { get; }
        IList<IPlotSeries> DataSeries { get; set; }
        IProfilePlotAppearance ProfilePlotAppearance { get; }
        Action ZoomFullExtentAction { get; }
        Color SelectionColor { get; set; }
        List<KeyValuePair<Tables, IEnumerable<string>>> Selection { get; set; }
        DateTime TimeStep { get; set; }
        void SetSeriesAppearance(ISeriesAppearance seriesAppearance);
        void BeginUpdate();
        void EndUpdate();
        void SetDefaultSourceName(string sourceName);
    }

    /// <summary>The network tables of a profile and the result values read into it.</summary>
    public interface IProfilePlotDataSource
    {
        DataSet NetworkData { get; }
        List<DateTime> AllDateTimes { get; set; }
        /// <summary>The largest position along the profile, NaN without data.</summary>
        double MaxX { get; }
        DateTime GetTimeStep(int index);
        /// <summary>Per profile position, the values of all time steps in time order.</summary>
        List<KeyValuePair<double, List<double>>> GetTimeSeriesData(string tableName, string netElementType, string itemType);
        /// <summary>Per profile position, the value at one time step (null where there is none).</summary>
        List<KeyValuePair<double, double?>> GetTimeSeriesData(string tableName, string netElementType, string itemType, int timeStep);
    }

    /// <summary>A text annotation placed at a node or edge.</summary>
    public interface ILabel
    {
        ItemType ItemType { get; set; }
        /// <summary>The id of the node or edge.</summary>
        string Name { get; set; }
        bool Visible { get; set; }
        string Text { get; set; }
        /// <summary>The distance from the start of the element.</summary>
        double Chainage { get; set; }
        double ZValue { get; set; }
        int Angle { get; set; }
        int ConnectorLength { get; set; }
        int ConnectorAngle { get; set; }
    }

    public interface IAxisAppearance
    {
        Color Color { get; set; }
        int Width { get; set; }
        TextBase Title { get; set; }
        TextBase Unit { get; set; }
        TextBase Label { get; set; }
        StringAlignment TitleAlignment { get; set; }
        NumericFormat NumericFormat { get; set; }
        int DecimalPlaces { get; set; }
        bool TickmarkVisible { get; set; }
        int TickmarkLength { get; set; }
        bool GridVisible { get; set; }
        Color GridColor { get; set; }
        int GridWidth { get; set; }
        DashStyle GridStyle { get; set; }
        bool AutoSpace { get; set; }
        double SpaceDistance { get; set; }
        VisualRange VisualRange { get; set; }
    }

    /// <summary>The look of a series, as the table of contents and the options show it.</summary>
    public interface ISeriesAppearance : IStyleAppearance
    {
        /// <summary>Series with the same group name share one style.</summary>
        string GroupName { get; set; }
        bool IsShowInLegend { get; set; }
        bool IsExtraXAxis { get; set; }
        bool ShowXAxisOnTop { get; set; }
        bool AllowExtraXAxis { get; set; }
        bool IsLabel { get; set; }
        bool AllowContainAnnotations { get; set; }
        IList<ILabel> Annotations { get; set; }
        bool IsVerticalLine { get; set; }
        bool IsVerticalLineTitleVisible { get; set; }
        PlotMode Mode { get; set; }
        ItemType ItemType { get; set; }
        /// <summary>The table the series reads.</summary>
        string Source { get; }
    }

    /// <summary>A series bound to a table of the data source.</summary>
    public interface IPlotSeries : ISeriesAppearance
    {
        string TableName { get; set; }
        List<string> ColumnNames { get; set; }
        /// <summary>The first value column.</summary>
        string ColumnName { get; }
        string ColumnNamePosition { get; set; }
        string ColumnNamePositionEnd { get; set; }
        PlotType PlotType { get; set; }
        ResultType ResultType { get; set; }
        /// <summary>When set, only rows whose ItemType column equals it are plotted.</summary>
        string ResultFilter { get; set; }
        NetElementType ResultNetElementType { get; set; }
        bool IsId { get; set; }
        bool IsCrosshair { get; set; }
        /// <summary>Neighbouring edge labels with the same text are joined into one.</summary>
        bool AllowLabelPooling { get; set; }
    }

    /// <summary>A series of result values read from a result file.</summary>
    public interface ITsSeries
    {
        /// <summary>The quantity id of the values.</summary>
        string EumItemType { get; set; }
    }

    public interface IProfilePlotAppearance
    {
        PlotText ChartTitle { get; set; }
        TextBase ChartSubTitle { get; set; }
        StringAlignment TitleAlignment { get; set; }
        StringAlignment SubTitleAlignment { get; set; }
        MetaData SubTitleData { get; set; }
        bool ShowLegend { get; set; }
        bool ShowXAxisTitles { get; set; }
        bool ShowXAxisText { get; set; }
        PlotMode Mode { get; set; }
        bool ShowNodeAxis { get; set; }
        bool ShowNodeLabel { get; set; }
        /// <summary>The node table column written on the vertical node lines.</summary>
        string NodeLabel { get; set; }
        bool ShowCriticalLevel { get; set; }
        IAxisAppearance XAxisAppearance { get; set; }
        IAxisAppearance YAxisAppearance { get; set; }
        IAxisAppearance YAxisAppearanceRight { get; set; }
        IList<ISeriesAppearance> SeriesAppearances { get; set; }
        /// <summary>One entry per style group, and each ungrouped legend series.</summary>
        IList<ISeriesAppearance> GroupedSeriesAppearances { get; }
        /// <summary>The label series of the network that can have an extra x axis.</summary>
        IList<ISeriesAppearance> SeriesXAxisCommon { get; }
        /// <summary>Further label series a host adds.</summary>
        IList<ISeriesAppearance> SeriesXAxisExtra { get; set; }
        /// <summary>The annotations of all series.</summary>
        IList<ILabel> Labels { get; }
        void SetData(IProfilePlotAppearance source);
        void SaveToFile(string fileName);
        void ReadFromFile(string fileName);
        void SaveLabelsToFile(string fileName);
        void ReadLabelsFromFile(string fileName, bool append);
    }
}
