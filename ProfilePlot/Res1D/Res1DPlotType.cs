namespace LANNOLOR.Chart.ProfilePlot.Res1D
{
    /// <summary>
    /// How a result item is plotted. The add-result dialog and the control name the same choices
    /// differently, so the names are joined by aliases: an average is plotted by the snapshot
    /// branch (which aggregates by this value), an animation also serves a geometry at a time step
    /// and a single time step, and Statistics is the designer's default, the average.
    /// </summary>
    public enum Res1DPlotType
    {
        Average = 0,
        TimeAverage = 0,
        Snapshot = 0,
        Statistics = 0,
        Max = 1,
        TimeMaximum = 1,
        Min = 2,
        TimeMinimum = 2,
        Animation = 3,
        GeometryAtTimeStep = 3,
        SingleTimeStep = 3,
        Summary = 4
    }
}
