// Enumerations of the profile plot. Aliases join the names the callers use for one meaning.
using System;
using System.Drawing;

namespace LANNOLOR.Chart.ProfilePlot.Interface
{
    /// <summary>
    /// The views a series belongs to. A series is shown when it shares a flag with the
    /// appearance's mode; there is no 0 member, as HasFlag(0) would match every mode.
    /// </summary>
    [Flags]
    public enum PlotMode
    {
        Profile = 1,
        WaterLevel = 2,
        Cursor = 4,
        /// <summary>
        /// The distance plot: the profile series draw the levels and carry the legend, the
        /// cursor series add the critical level and the crosshair values the profile ones leave out.
        /// </summary>
        Distance = Profile | WaterLevel | Cursor,
        Map = 8
    }

    /// <summary>How a series is drawn. The default (0) is a line.</summary>
    public enum PlotType
    {
        VerticalDistribution = 0,
        Line = VerticalDistribution,
        Point,
        /// <summary>A vertical bar from the first to the second value column.</summary>
        OpenHighLowClose,
        Range = OpenHighLowClose,
        Area,
        BarRange
    }

    public enum ItemType
    {
        Normal = 0,
        Node,
        Edge,
        Link,
        Reach,
        MinMax,
        TsSeries,
        UserDefined,
        Season,
        UserDefinedData = Normal
    }

    /// <summary>
    /// How the values of all time steps make one point. Any, the animation step and the time
    /// profile all take the value at the current time step.
    /// </summary>
    public enum ResultType
    {
        None = 0,
        Average,
        Min,
        Max,
        Any,
        AnimationStep = Any,
        TimeProfile = Any,
        TimeSeries = Any
    }

    /// <summary>The parts of the subtitle.</summary>
    [Flags]
    public enum MetaData
    {
        DateTime = 1,
        Text = 2,
        ChartSubTitle = Text,
        ProjectFolder = 4,
        DfsuFile = 8,
        Title = 16,
        ScenarioId = 32
    }

    public enum NumericFormat
    {
        Auto = 0,
        General = Auto,
        Decimal,
        Exponential,
        Date
    }

    /// <summary>
    /// The network tables of a selection; ToString gives the table name. The order of the
    /// aliases is chosen so that the name lookup (a binary search over the sorted values) finds
    /// Nodes and Links, not Manholes and Pipes.
    /// </summary>
    public enum Tables
    {
        Manholes = Nodes,
        Nodes = 0,
        Links = 1,
        Pipes = Links,
        Pumps,
        Orifices,
        Weirs,
        CurbInlets,
        Valves
    }

    public enum Scale
    {
        Linear,
        Logarithmic
    }

    public static class IsoAlignment
    {
        public const StringAlignment Leading = StringAlignment.Near;
    }
}
