/*
 * Rebuilds the profile chart's series from ProfilePlotDataSource, keeps X-axis markers for the
 * current selection in step with _selectionList, and lets the user drag a selection rectangle over
 * the diagram. UpdateChart clears the chart and the network tables, raises the new-plot or update
 * event, then redraws secondary axes, vertical lines, annotations and the selection. UpdateResults
 * and the UpdateTsSeries overloads refill point lists from GetTimeSeriesData, reducing each key's
 * values by ResultType or taking one time step. Mouse down, move and up share
 * _firstSelectionPoint, _secoundSelectionPoint and _selectionRectangle: down sets the first
 * corner, move sets the second and the rectangle that CustomPaint draws, and up asks the presenter
 * for items between the two X values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.ProfilePlot.Res1D;
using LANNOLOR.ResultPresenter.ResultDataService;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;
using ChartControl = DevExpress.XtraCharts.ChartControl;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    /// <summary>
    /// Represents a Profile Plot control.
    /// </summary>
    public partial class ProfilePlotControl : UserControl, IProfilePlot
    {
        #region Methods

        /// <summary>
        /// Runs in two passes: it first reads time series for the presenter's Season and
        /// UserDefinedData series, then refills the points of chart series. The BeginInit and
        /// BeginUpdate calls batch all changes into one redraw and must stay paired with the
        /// EndUpdate and EndInit at the end.
        /// </summary>
        private void UpdateResults()
        {
            Chart.BeginInit();
            Chart.Series.BeginUpdate();
            foreach (var currentResultData in _plotPresenter.Series.Where(s => s.ItemType == ItemType.Season || s.ItemType == ItemType.UserDefinedData))
            {
                // This read comes before the refill loop below, which takes its values from the
                // same ProfilePlotDataSource.
                Res1DServiceHelper.ReadTimeSeriesData(ProfilePlotDataSource, currentResultData.TocSource, currentResultData.ResultNetElementType);
            }

            foreach (var plotSeries in _dictionarySeries.Keys)
            {
                var dateSerie = plotSeries as ITsSeries;
                // Only ITsSeries entries whose ItemType is neither TsSeries nor UserDefined are
                // refilled here; UserDefinedData series also pass this test.
                if (dateSerie != null && (plotSeries.ItemType != ItemType.TsSeries && plotSeries.ItemType != ItemType.UserDefined))
                {
                    Series series = _dictionarySeries[plotSeries];
                    series.Points.BeginUpdate();
                    // Clearing first means repeated calls replace the points rather than append to
                    // them.
                    series.Points.Clear();

                    var timeSeriesData = this.ProfilePlotDataSource.GetTimeSeriesData(plotSeries.TableName, plotSeries.ResultNetElementType.ToString(), dateSerie.EumItemType);
                    foreach (var timeSeries in timeSeriesData)
                    {


                        SeriesPoint point;

                        // Each key becomes one point. Average, Min and Max combine all time steps,
                        // while Any takes the value at the current time step. A key with no values
                        // (for Any, none at the current step) still gets a point with no value, so
                        // the line shows a gap there.
                        switch (plotSeries.ResultType)
                        {
                            case ResultType.Average:
                                point = timeSeries.Value.Any() ? new SeriesPoint(timeSeries.Key, timeSeries.Value.Average()) : new SeriesPoint(timeSeries.Key);
                                break;
                            case ResultType.Min:
                                point = timeSeries.Value.Any() ? new SeriesPoint(timeSeries.Key, timeSeries.Value.Min()) : new SeriesPoint(timeSeries.Key);
                                break;
                            case ResultType.Max:
                                point = timeSeries.Value.Any() ? new SeriesPoint(timeSeries.Key, timeSeries.Value.Max()) : new SeriesPoint(timeSeries.Key);
                                break;
                            case ResultType.Any:
                                // Count must exceed _timeStep for the index to exist: with 5
                                // values and _timeStep 5 the key gets an empty point.
                                point = timeSeries.Value.Count > _timeStep ? new SeriesPoint(timeSeries.Key, timeSeries.Value[_timeStep]) : new SeriesPoint(timeSeries.Key);
                                break;
                            default:
                                // For any other ResultType the key is skipped and no point is
                                // added, not even an empty one.
                                continue;
                        }
                        series.Points.Add(point);
                    }
                    series.Points.EndUpdate();
                }
            }
            Chart.Series.EndUpdate();
            Chart.RefreshData();
            Chart.EndInit();
        }

        /// <summary>
        /// Raises OnNewPlot with empty arguments, and only when a handler is attached.
        /// </summary>
        private void _OnNewPlot()
        {
            if (OnNewPlot != null)
                OnNewPlot(this, new System.EventArgs());
        }

        /// <summary>
        /// The order matters: the chart and the network table rows are cleared before the event is
        /// raised, so nothing handlers add is wiped, and the axes, lines, annotations and selection
        /// are drawn after it. For a new plot it also trims the X range and zooms to the full
        /// extent.
        /// </summary>
        private void UpdateChart(bool newPlot = false)
        {
            Chart.Series.BeginUpdate();
            ClearChart(false);

            if (_plotPresenter.ProfilePlotDataSource != null)
            {
                foreach (DataTable table in _plotPresenter.ProfilePlotDataSource.NetworkData.Tables)
                {
                    // Only the rows are removed; the tables and their columns stay in place.
                    table.Rows.Clear();
                }
            }

            if (newPlot)
                _OnNewPlot();
            else
                _OnPlotUpdate();

            foreach (var plotSeries in _dictionarySeries.Keys.Where(ps => ps.IsExtraXAxis))
            {
                UpdateSecondaryAxisX(plotSeries);
            }

            foreach (var plotSeries in _dictionarySeries.Keys.Where(ps => ps.IsVerticalLine || ps.IsVerticalLineTitleVisible))
            {
                AddVerticalLines(plotSeries);
            }
            foreach (var plotSeries in _dictionarySeries.Keys.Where(ps => ps.AllowContainAnnotations))
            {
                UpdateAnnotations(plotSeries, null);
            }

            UpdateEdgeTypeAnnotations();

            UpdateSelection();

            Chart.Series.EndUpdate();
            Chart.RefreshData();

            //Update charts
            if (newPlot)
            {
                TableOfContent1_OnSequenceChanged(tableOfContent1, System.EventArgs.Empty);
                var maxOffset = ProfilePlotDataSource.MaxX;
                // Caps the X range at the data's extent: an axis maximum of 1250 with MaxX 1200
                // becomes 1200, while a smaller maximum is left unchanged.
                if (Diagram.AxisX.WholeRange.MaxValueInternal > maxOffset)
                    Diagram.AxisX.WholeRange.MaxValue = maxOffset;

                //Zoom to full extent, after a new plot
                ZoomFullExtent_ItemClick(this, null);
            }
            
        }

        private void BarButtonSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The toggle button's Down state turns select mode on; mouse scrolling is switched off
            // at the same time so a left drag draws a rectangle instead of panning.
            _allowSelect = ((BarButtonItem)e.Item).Down;
            Diagram.ScrollingOptions.UseMouse = !_allowSelect;
        }

        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            // Without a data source there is nothing to select, so a left drag in select mode
            // drops any started corner and rectangle.
            if (ProfilePlotDataSource == null && e.Button == MouseButtons.Left && _allowSelect)
            {
                _firstSelectionPoint = Point.Empty;
                _selectionRectangle = Rectangle.Empty;
            }

            if (!_firstSelectionPoint.IsEmpty && e.Button == MouseButtons.Left && _allowSelect)
            {
                // The second corner comes from the cursor and the diagram's visible bounds; if the
                // helper returns an empty point, no rectangle is built.
                _secoundSelectionPoint = ProfilePlotHelper.GetLastSelectionCornerPosition(e.Location, CalculateDiagramBounds());

                if (!_secoundSelectionPoint.IsEmpty)
                {
                    // Identical corners give no rectangle; only this branch returns early, so
                    // every other path clears the rectangle below.
                    if (_firstSelectionPoint != _secoundSelectionPoint)
                    {
                        _selectionRectangle = ProfilePlotHelper.CreateRectangle(_firstSelectionPoint, _secoundSelectionPoint);
                        Chart.Invalidate();
                        return;
                    }
                }
            }

            // Reached whenever no rectangle was built this move, such as moving without the left
            // button, so a stale rectangle is not painted.
            _selectionRectangle = Rectangle.Empty;
        }

        /// <summary>
        /// Draws the selection rectangle clipped to the diagram area: a fill in _selectionRectColor
        /// and then a 3-pixel outline in _selectionColor, with brush and pen disposed after each
        /// draw.
        /// </summary>
        private void Chart_CustomPaint(object sender, CustomPaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SetClip(CalculateDiagramBounds());
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (!_selectionRectangle.IsEmpty)
            {
                using (var brush = new SolidBrush(_selectionRectColor))
                    g.FillRectangle(brush, _selectionRectangle);
                using (var pen = new Pen(_selectionColor, 3))
                    g.DrawRectangle(pen, _selectionRectangle);
            }
        }

        /// <summary>
        /// Converts the minimum and maximum of the visible X and Y ranges to screen points and
        /// builds the rectangle spanned by those two corners.
        /// </summary>
        private Rectangle CalculateDiagramBounds()
        {
            var p1 = Diagram.DiagramToPoint(ProfilePlotHelper.GetRangeMinValue(Diagram.AxisX.VisualRange), ProfilePlotHelper.GetRangeMinValue(Diagram.AxisY.VisualRange)).Point;
            var p2 = Diagram.DiagramToPoint(ProfilePlotHelper.GetRangeMaxValue(Diagram.AxisX.VisualRange), ProfilePlotHelper.GetRangeMaxValue(Diagram.AxisY.VisualRange)).Point;
            return ProfilePlotHelper.CreateRectangle(p1, p2);
        }

        private void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            // Unless Ctrl is held, every mouse down clears the list, whatever the button or mode,
            // so Ctrl keeps earlier picks and a plain press starts a new selection.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                _selectionList.Clear();

            if (_allowSelect && e.Button == MouseButtons.Left)
            {
                _firstSelectionPoint = e.Location;
                // A press whose X argument is zero (within double.Epsilon) discards the first
                // corner, so the following move and release do nothing.
                if (Math.Abs(Diagram.PointToDiagram(_firstSelectionPoint).NumericalArgument) < double.Epsilon)
                {
                    _firstSelectionPoint = Point.Empty;
                }
            }
        }

        private void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (_allowSelect && e.Button == MouseButtons.Left)
            {
                // Only a press followed by a move that produced a second corner leads to a
                // selection.
                if (!_firstSelectionPoint.IsEmpty && !_secoundSelectionPoint.IsEmpty)
                {
                    var p1 = Diagram.PointToDiagram(_firstSelectionPoint);
                    var p2 = Diagram.PointToDiagram(_secoundSelectionPoint);

                    // The X arguments of both corners bound the query; AddRange appends, so with
                    // Ctrl held the new items join the earlier ones.
                    _selectionList.AddRange(_plotPresenter.GetSelectedItems(p1.NumericalArgument, p2.NumericalArgument));
                    _OnSelectionChanged();

                    // Resetting both corners and the rectangle ends the drag, and Invalidate
                    // repaints the chart without the rectangle.
                    _firstSelectionPoint = Point.Empty;
                    _secoundSelectionPoint = Point.Empty;

                    _selectionRectangle = Rectangle.Empty;
                    Chart.Invalidate();
                }
            }
        }

        /// <summary>
        /// The event is raised only when a handler exists and the list is not null, but
        /// UpdateSelection runs in every case so the axis markers follow the list.
        /// </summary>
        private void _OnSelectionChanged()
        {
            if (OnSelectionChanged != null && _selectionList != null)
                OnSelectionChanged(this, new System.EventArgs());

            UpdateSelection();
        }

        private void UpdateSelection()
        {
            // Without a data source there are no tables to draw the selection from.
            if (this.ProfilePlotDataSource == null)
                return;

            // Only constant lines tagged "Selection" are removed, so other constant lines on the X
            // axis stay.
            var constantLinesToBeRemoved = Diagram.AxisX.ConstantLines.Where(cl => cl.Tag != null && cl.Tag.ToString() == "Selection").ToList();
            foreach (var constantLineToBeRemoved in constantLinesToBeRemoved)
            {
                Diagram.AxisX.ConstantLines.Remove(constantLineToBeRemoved);
            }

            Diagram.AxisX.Strips.BeginUpdate();
            // Unlike the constant lines, every strip on the X axis is removed here, not only
            // selection strips.
            Diagram.AxisX.Strips.Clear();

            //Manholes
            foreach (var selection in _selectionList)
            {
                // A selected manhole becomes a 2-pixel vertical line at its node's PositionEnd;
                // continue skips the strip logic below.
                if (selection.Key == Tables.Manholes)
                {
                    DataTable nodeTable = this.ProfilePlotDataSource.NetworkData.Tables["Nodes"];
                    foreach (DataRow nodeRow in nodeTable.Rows)
                    {
                        if(selection.Value.Contains(Convert.ToString(nodeRow["Id"])))
                        {
                            var thisPosition = Convert.ToDouble(nodeRow["PositionEnd"]);
                            var constantLine = new ConstantLine{AxisValue = thisPosition,Visible = true,ShowInLegend = false,Color = _selectionColor,Tag="Selection"};
                            constantLine.LineStyle.Thickness = 2;
                            Diagram.AxisX.ConstantLines.Add(constantLine);
                        }
                    }
                    continue;
                }

                //Get start table
                String startTableName = String.Empty;
                // Maps each table to its NetworkData table name; any other key leaves the name
                // empty and is skipped just below.
                switch (selection.Key)
                {
                    case Tables.Pipes:
                        startTableName = "Links";
                        break;
                    case Tables.Pumps:
                        startTableName = "Pumps";
                        break;
                    case Tables.Orifices:
                        startTableName = "Orifices";
                        break;
                    case Tables.Weirs:
                        startTableName = "Weirs";
                        break;
                    case Tables.CurbInlets:
                        startTableName = "CurbInlets";
                        break;
                    case Tables.Valves:
                        startTableName = "Valves";
                        break;
                }

                if (string.IsNullOrEmpty(startTableName))
                    continue;

                DataTable startTable = this.ProfilePlotDataSource.NetworkData.Tables[startTableName];

                foreach (DataRow startRow in startTable.Rows)
                {
                    // A row counts only when its Id is in the selected set and is not empty.
                    if (selection.Value.Contains(Convert.ToString(startRow["Id"])) && !String.IsNullOrEmpty(Convert.ToString(startRow["Id"])))
                    {
                        var startPosition = Convert.ToDouble(startRow["Position"]);
                        var endPosition = Convert.ToDouble(startRow["PositionEnd"]);

                        // An element whose start and end coincide, such as 120 to 120, would give
                        // a zero-width strip, so it is skipped.
                        if (Math.Abs(startPosition - endPosition) < double.Epsilon)
                            continue;

                        // Each selected element is shaded from Position to PositionEnd, with its
                        // label and legend entry hidden.
                        var strip = new Strip("Selection", startPosition, endPosition)
                                        {
                                            AxisLabelText = "Selection",
                                            ShowAxisLabel = false,
                                            ShowInLegend = false,
                                            Color = _selectionRectColor
                                        };
                        Diagram.AxisX.Strips.Add(strip);
                    }             
                }
            }

            Diagram.AxisX.Strips.EndUpdate();
        }
        
        /// <summary>
        /// The signature takes a state object it does not use. The delegate is created once and
        /// reused; from a thread other than the control's, it is queued with BeginInvoke so the
        /// chart is touched only on the UI thread.
        /// </summary>
        private void DoUpdateTsSeries(object state)
        {
            if (_updateTsSeriesAction == null)
                _updateTsSeriesAction = UpdateTsSeries;

            if (InvokeRequired)
            {
                BeginInvoke(_updateTsSeriesAction);
            }
            else
            {
                _updateTsSeriesAction();
            }
        }

        /// <summary>
        /// Refills only UserDefinedData series, asking GetTimeSeriesData for the values at
        /// _timeStep; a key whose value is null gets an empty point, which leaves a gap in the
        /// line.
        /// </summary>
        private void UpdateTsSeries()
        {
            Chart.BeginInit();

            foreach (var plotSeries in _dictionarySeries.Keys)
            {
                var dateSerie = plotSeries as ITsSeries;
                if (dateSerie != null && plotSeries.ItemType == ItemType.UserDefinedData)
                {
                    Series series = _dictionarySeries[plotSeries];
                    series.Points.BeginUpdate();
                    series.Points.Clear();

                    var timeSeriesData = ProfilePlotDataSource.GetTimeSeriesData(plotSeries.TableName,
                                                                           plotSeries.ResultNetElementType.ToString(),
                                                                           dateSerie.EumItemType, _timeStep);

                    for (int i = 0; i < timeSeriesData.Count; i++)
                    {
                        var keyValuePair = timeSeriesData[i];
                        SeriesPoint point = keyValuePair.Value == null
                                                ? new SeriesPoint(keyValuePair.Key)
                                                : new SeriesPoint(keyValuePair.Key, keyValuePair.Value);
                        series.Points.Add(point);
                    }
                    series.Points.EndUpdate();
                }
            }
            Chart.EndInit();
        }

        /// <summary>
        /// Shows labels and markers and reduces each key's values by the chosen Res1D plot type,
        /// also storing the matching ResultType on plotSeries so UpdateResults later reduces the
        /// same way. For a plot type other than Average, Min or Max no points are added.
        /// </summary>
        private void UpdateTsSeries(IPlotSeries plotSeries, Res1DPlotType res1DPlotType, string eumItemType)
        {
            var series = _dictionarySeries[plotSeries];
            series.LabelsVisibility = DefaultBoolean.True;
            ((LineSeriesView) series.View).MarkerVisibility = DefaultBoolean.True;

            Chart.BeginInit();
            series.Points.BeginUpdate();
            series.Points.Clear();

            var timeSeriesData = ProfilePlotDataSource.GetTimeSeriesData(plotSeries.TableName, plotSeries.ResultNetElementType.ToString(), eumItemType);

            for (int i = 0; i < timeSeriesData.Count; i++)
            {
                var keyValuePair = timeSeriesData[i];
                var key = keyValuePair.Key;
                switch (res1DPlotType)
                {
                    case Res1DPlotType.Average:
                        // Assigned on each key, but always the same value, so ResultType ends as
                        // the chosen type whenever at least one key exists.
                        plotSeries.ResultType = ResultType.Average;
                        series.Points.Add(keyValuePair.Value.Any()
                                              ? new SeriesPoint(key, keyValuePair.Value.Average())
                                              : new SeriesPoint(key));
                        break;
                    case Res1DPlotType.Min:
                        plotSeries.ResultType = ResultType.Min;
                        series.Points.Add(keyValuePair.Value.Any()
                                              ? new SeriesPoint(key, keyValuePair.Value.Min())
                                              : new SeriesPoint(key));
                        break;
                    case Res1DPlotType.Max:
                        plotSeries.ResultType = ResultType.Max;
                        series.Points.Add(keyValuePair.Value.Any() ? new SeriesPoint(key, keyValuePair.Value.Max()) : new SeriesPoint(key));
                        break;
                }
            }
            ((LineSeriesView) series.View).AxisX = Diagram.AxisX;
            series.Points.EndUpdate();
            Chart.EndInit();
        }

        /// <summary>
        /// Plots one value per key, taken at the position of dateTime in AllDateTimes.
        /// </summary>
        private void UpdateTsSeries(IPlotSeries plotSeries, DateTime dateTime, string eumItemType)
        {
            var series = _dictionarySeries[plotSeries];
            series.LabelsVisibility = DefaultBoolean.True;
            ((LineSeriesView)series.View).MarkerVisibility = DefaultBoolean.True;

            Chart.BeginInit();
            series.Points.BeginUpdate();
            series.Points.Clear();

            var allTimeSeries = ProfilePlotDataSource.GetTimeSeriesData(plotSeries.TableName, plotSeries.ResultNetElementType.ToString(), eumItemType);
            // IndexOf returns -1 for a missing date, which Math.Max turns into 0, so the first
            // time step is used.
            var valueIndex = Math.Max(0, ProfilePlotDataSource.AllDateTimes.IndexOf(dateTime));
            for (int i = 0; i < allTimeSeries.Count; i++)
            {
                var keyValuePair = allTimeSeries[i];
                // Keys with too few values are skipped with no empty point: index 3 with only 3
                // values adds nothing for that key.
                if (valueIndex > -1 && valueIndex <= keyValuePair.Value.Count - 1)
                {
                    series.Points.Add(new SeriesPoint(keyValuePair.Key, keyValuePair.Value[valueIndex]));
                }
            }
            series.Points.EndUpdate();
            Chart.EndInit();
        }

        private void TableOfContent1_OnDroppedObject(object sender, DragEventArgs e)
        {
            // Only dropped TsFileProperties data is accepted; anything else is ignored.
            var resultFileProperties = e.Data.GetData(typeof(TsFileProperties)) as TsFileProperties;
            if(resultFileProperties == null)
                return;

            // Set as the presenter's current result file before the dialog opens, and the dialog
            // gets the same presenter.
            _plotPresenter.ResultItems.CurrentResultFile = resultFileProperties;

            AddResultItemDialog();
        }

        private void TableOfContent1_OnAddItem(object sender, System.EventArgs e)
        {
            AddResultItemDialog();
        }

        private void BarButtonItemAddResultItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddResultItemDialog();
        }

        /// <summary>
        /// Opens the edit form on the shared presenter; AddResultItem runs only when the dialog
        /// closes with OK.
        /// </summary>
        private void AddResultItemDialog()
        {
            var editResultItemForm = new EditResultItemForm {Presenter = _plotPresenter};

            if(editResultItemForm.ShowDialog()== DialogResult.OK)
                AddResultItem();
        }

        #endregion Methods
    }
}
