/*
 * Builds text annotations and vertical marker lines for a profile plot drawn in a DevExpress
 * chart. Each series' data is read from the DataTable bound as its data source. UpdateAnnotations
 * turns a plot series' labels into draggable annotations, placing each at a point it adds to the
 * series. UpdateEdgeTypeAnnotations labels each non-Link row of the "Edge Id" series at its
 * midpoint. Both first remove annotations they made before, found by a name prefix plus the table
 * name, so those annotations are replaced on each call. AddVerticalLines adds one axis-X constant
 * line per distinct end position, titled from the node label column when node labels are shown.
 */
namespace LANNOLOR.Chart.ProfilePlot.UI
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraCharts;

    using LANNOLOR.Chart.ProfilePlot.Interface;

    /// <summary>
    ///     Class ProfilePlotControl.
    /// </summary>
    public partial class ProfilePlotControl : UserControl, IProfilePlot
    {
        #region Private Methods
        ///<summary>
        ///     Updates the annotations.
        /// </summary>
        /// <param name="plotSeries">The plot series.</param>
        /// <param name="series">The series.</param>
        private void UpdateAnnotations(IPlotSeries plotSeries, Series series = null)
        {
            // Nothing is done for a missing series, one that does not allow annotations, or while
            // no series are registered.
            if ((plotSeries == null) || !(plotSeries.AllowContainAnnotations) || !_dictionarySeries.Any())
            {
                return;
            }

            // A caller may pass the chart series directly; otherwise it is looked up from the plot
            // series.
            if (series == null)
            {
                series = _dictionarySeries[plotSeries];
                if (series == null)
                {
                    return;
                }
            }

            // Only series bound to a DataTable can be annotated, since labels are matched to rows
            // by ID.
            var table = series.DataSource as DataTable;
            if (table == null)
            {
                return;
            }

            // Indexes are collected first and removed from the highest down, so earlier removals
            // do not shift later ones: with matches at 1 and 3, removing 3 then 1 keeps both
            // valid.
            List<int> indexes = new List<int>();
            for (var i = 0; i < Chart.AnnotationRepository.Count; i++)
            {
                // The table name in the annotation name keeps other series' custom annotations
                // from being removed.
                if (Chart.AnnotationRepository[i].Name == "CustomAnnotation" + table.TableName)
                {
                    indexes.Add(i);
                }
            }

            for (var index = indexes.Count - 1; index > -1; index--)
            {
                Chart.AnnotationRepository.RemoveAt(indexes[index]);
            }

            foreach (var label in plotSeries.Annotations)
            {
                // Single quotes are doubled to escape them inside the Select filter literal, so a
                // name A'1 becomes 'A''1'. A null name matches an empty ID.
                var rows = table.Select("ID = '" + (label.Name ?? string.Empty).Replace("'", "''") + "'");
                // Labels with no matching row, or that are hidden, get no annotation. Only the
                // first matching row is used.
                if (rows.Any() && label.Visible)
                {
                    var yValue = label.ZValue;
                    // The label's chainage is an offset from the row's start, so Position 100 and
                    // Chainage 5 give x = 105.
                    var xValue = Convert.ToDouble(rows[0]["Position"]) + label.Chainage;

                    // For a swapped row the offset is measured back from the end: PositionEnd 150
                    // and Chainage 5 give 145. A DBNull Swapped value counts as not swapped.
                    if (table.Columns.Contains("PositionEnd") && (rows[0]["Swapped"] != DBNull.Value) && Convert.ToBoolean(rows[0]["Swapped"]))
                    {
                        xValue = Convert.ToDouble(rows[0]["PositionEnd"]) - label.Chainage;
                    }

                    // The point gives the annotation something to anchor to, with x as the
                    // position and y as the label's ZValue.
                    SeriesPoint point = new SeriesPoint(xValue) { Values = { [0] = yValue } };
                    series.Points.Add(point);

                    var annotation = new TextAnnotation
                                         {
                                             Visible = true,
                                             Name = "CustomAnnotation" + table.TableName,
                                             Text = label.Text,
                                             ShapeKind = ShapeKind.Rectangle,
                                             ConnectorStyle = AnnotationConnectorStyle.Straight,
                                             BackColor = SystemColors.Info,
                                             AnchorPoint = new SeriesPointAnchorPoint(point),
                                             ShapePosition = new RelativePosition(),
                                             Angle = label.Angle
                                         };

                    ((RelativePosition)annotation.ShapePosition).ConnectorLength = label.ConnectorLength;
                    ((RelativePosition)annotation.ShapePosition).Angle = label.ConnectorAngle;
                    // Custom labels can be dragged by the user at runtime.
                    annotation.RuntimeMoving = true;
                    Chart.AnnotationRepository.Add(annotation);
                }
            }
        }

        /// <summary>
        ///     Updates the edge type annotations.
        /// </summary>
        private void UpdateEdgeTypeAnnotations()
        {
            // Edge type labels are only drawn when a series named "Edge Id" exists; the first such
            // entry is used.
            if (!_dictionarySeries.Any(s => s.Value.Name == "Edge Id"))
            {
                return;
            }

            var plotSeries = _dictionarySeries.Where(s => s.Value.Name == "Edge Id").ElementAt(0).Key;
            var series = _dictionarySeries[plotSeries];
            if (series == null)
            {
                return;
            }

            // Border and text colours come from the first appearance named after the bottom level
            // title plus " e1".
            var bottomLevelAppearance = _plotPresenter.ProfilePlotAppearance.SeriesAppearances.Where(s => s.Name == Properties.Resources.TitleBottomLevel + " e1").ElementAt(0);

            var table = series.DataSource as DataTable;
            if (table == null)
            {
                return;
            }

            var indexes = new List<int>();
            for (var i = 0; i < Chart.AnnotationRepository.Count; i++)
            {
                if (Chart.AnnotationRepository[i].Name == "SystemAnnotation" + table.TableName)
                {
                    indexes.Add(i);
                }
            }

            for (var index = indexes.Count - 1; index > -1; index--)
            {
                Chart.AnnotationRepository.RemoveAt(indexes[index]);
            }

            // Link rows get no label, and rows without a PositionZ are skipped.
            foreach (var row in table.Select("[Type] <> 'Link'"))
            {
                if (row["PositionZ"] != DBNull.Value)
                {
                    // The label sits midway along the row: Position 100 and PositionEnd 140 give x
                    // = 120.
                    double xValue = (Convert.ToDouble(row["Position"]) + Convert.ToDouble(row["PositionEnd"])) / 2.0;
                    double yValue = Convert.ToDouble(row["PositionZ"]);

                    SeriesPoint point = new SeriesPoint(xValue) { Values = { [0] = yValue } };
                    series.Points.Add(point);

                    var annotation = new TextAnnotation
                                         {
                                             Visible = true,
                                             Name = "SystemAnnotation" + table.TableName,
                                             Text = Convert.ToString(row["Type"]),
                                             ShapeKind = ShapeKind.Rectangle,
                                             Border =
                                                 {
                                                     Color = bottomLevelAppearance.LineColor
                                                 },
                                             ConnectorStyle =
                                                 AnnotationConnectorStyle
                                                 .Straight,
                                             BackColor =
                                                 Color.FromArgb(
                                                     200,
                                                     Color
                                                         .Transparent),
                                             AnchorPoint =
                                                 new SeriesPointAnchorPoint(
                                                 point),
                                             ShapePosition =
                                                 new RelativePosition(),
                                             Angle = 0,
                                             TextAlignment =
                                                 StringAlignment.Center,
                                             TextColor =
                                                 bottomLevelAppearance.LineColor
                                         };

                    // A zero connector length and angle put the box at its anchor point.
                    annotation.ShapePosition = new RelativePosition();
                    var rp = (RelativePosition)annotation.ShapePosition;
                    rp.ConnectorLength = 0;
                    rp.Angle = 0;
                    // Edge type labels stay fixed rather than draggable.
                    annotation.RuntimeMoving = false;
                    Chart.AnnotationRepository.Add(annotation);
                }
            }
        }

        /// <summary>
        ///     Adds the vertical lines.
        /// </summary>
        /// <param name="plotSeries">The plot series.</param>
        private void AddVerticalLines(IPlotSeries plotSeries)
        {
            // Lines are built when either the line itself or only its title is wanted.
            if (!(plotSeries.IsVerticalLine | plotSeries.IsVerticalLineTitleVisible))
            {
                return;
            }

            // The chart series is found by the plot series' name, and the first match is used.
            var list = Chart.Series.Where(s => s.Name == plotSeries.Name).ToList();

            if (!list.Any())
            {
                return;
            }

            var series = list.ElementAt(0);
            if (series == null)
            {
                return;
            }

            var table = (DataTable)series.DataSource;

            // Positions are deduplicated by their DoubleFormat text, so values whose formatted
            // text is equal produce one line.
            List<string> xVals = new List<string>();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                var xVal = table.Rows[i].Field<double>(plotSeries.ColumnNamePositionEnd);
                if (!xVals.Contains(xVal.ToString(DoubleFormat)))
                {
                    xVals.Add(xVal.ToString(DoubleFormat));
                    // does not contain - add line
                    ConstantLine line = new ConstantLine { AxisValue = xVal, Visible = true, ShowInLegend = false };
                    // The line is added before its title is read, so the continue below leaves it
                    // on the axis with no title and none of the styling that follows.
                    Diagram.AxisX.ConstantLines.Add(line);

                    if (_plotPresenter.ProfilePlotAppearance.ShowNodeLabel)
                    {
                        // The node label column's type decides how the title text is read; only
                        // string and double columns give a title.
                        var cType = table.Columns[_plotPresenter.ProfilePlotAppearance.NodeLabel].DataType;

                        if (cType == typeof(string))
                        {
                            line.Title.Text = table.Rows[i].Field<string>(_plotPresenter.ProfilePlotAppearance.NodeLabel);
                        }
                        else
                        {
                            if (cType == typeof(double))
                            {
                                // Numeric titles use invariant formatting, so they look the same
                                // under any culture.
                                line.Title.Text = table.Rows[i].Field<double>(_plotPresenter.ProfilePlotAppearance.NodeLabel).ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                continue;
                            }
                        }

                        line.Title.Visible = true;
                        line.Title.TextColor = Color.Black;
                        line.Title.Antialiasing = true;
                        line.Title.ShowBelowLine = false;
                        // The title is drawn above the line at the far end of the axis.
                        line.Title.Alignment = ConstantLineTitleAlignment.Far;

                    }

                    // When only the title is wanted, the line is made transparent so just its
                    // title shows.
                    if (plotSeries.IsVerticalLine)
                    {
                        line.Color = Color.Black;
                        line.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDot;
                        line.LineStyle.Thickness = 1;
                    }
                    else
                    {
                        line.Color = Color.Transparent;
                    }
                }
            }
        }
        #endregion Private Methods

    }
}
