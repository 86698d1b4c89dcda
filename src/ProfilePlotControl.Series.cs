/*
 * Keeps the chart's series in step with the plot's series appearances. Table-of-contents events
 * change visibility or style, and each change goes through UpdateSeriesAppearance. AddPlotSeries
 * and RemovePlotSeries create and tear down a chart Series together with its own secondary X axis,
 * and track both in _dictionarySeries and _dictionaryExtraXAxis, which must change together. A
 * timer steps the data source's time steps for animation, a corner text annotation shows text
 * built from the secondary X axes, and double-clicks open an options dialog scoped by hit-testing.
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
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.TOC;
using LANNOLOR.Chart.TOC.GUI;
using LANNOLOR.Chart.TOC.Interface;
using LANNOLOR.ResultPresenter.ResultDataService;
using DashStyle = System.Drawing.Drawing2D.DashStyle;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
	public partial class ProfilePlotControl : UserControl, IProfilePlot
	{
		#region events
		/// <summary>
		/// The sender picks the path. A single ISeriesAppearance is spread to related appearances
		/// through SetSeriesAttributes. A collection is handled by grouping, copying each entry's
		/// Visible to every appearance that shares its source or group name. Edge-type annotations
		/// are refreshed whatever the sender was.
		/// </summary>
		private void TableOfContent1_OnAppearanceChanged(object sender, TocEventArgs e)
		{
			ISeriesAppearance changedAppearance = sender as ISeriesAppearance;
			IEnumerable<IStyleAppearance> list = sender as IEnumerable<IStyleAppearance>;
			BeginUpdate();
			if (changedAppearance != null)
			{
				// SetSeriesAttributes returns the appearances to refresh; any that are not
				// IPlotSeries become null and UpdateSeriesAppearance skips them.
				foreach (ISeriesAppearance seriesAppearance in ProfilePlotPresenter.SetSeriesAttributes(changedAppearance, _plotPresenter.ProfilePlotAppearance.SeriesAppearances))
				{
					UpdateSeriesAppearance(seriesAppearance as IPlotSeries);
				}
			}
			else if (list != null)
			{
				foreach (ISeriesAppearance tocAppearance in list.Cast<ISeriesAppearance>().ToList())
				{
					// Example: an entry with TocSource "A" and Visible false hides and redraws
					// every appearance whose TocSource is "A". Default grouping copies no
					// visibility and only redraws all series, once per entry, so a list of three
					// entries redraws everything three times.
					switch (e.Grouping)
					{
						case Grouping.Source:
						{
							string tocSource = tocAppearance.TocSource;
							foreach (ISeriesAppearance sa in _plotPresenter.ProfilePlotAppearance.SeriesAppearances.Where(s => s.TocSource == tocSource))
							{
								sa.Visible = tocAppearance.Visible;
								UpdateSeriesAppearance(sa as IPlotSeries);
							}
							break;
						}
						case Grouping.Group:
						{
							string tocGroupName = tocAppearance.TocGroupName;
							foreach (ISeriesAppearance sa in _plotPresenter.ProfilePlotAppearance.SeriesAppearances.Where(s => s.TocGroupName == tocGroupName))
							{
								sa.Visible = tocAppearance.Visible;
								UpdateSeriesAppearance(sa as IPlotSeries);
							}
							break;
						}
						case Grouping.Default:
						{
							foreach (ISeriesAppearance sa in _plotPresenter.ProfilePlotAppearance.SeriesAppearances)
							{
								UpdateSeriesAppearance(sa as IPlotSeries);
							}

							break;
						}
					}
				}
			}
			UpdateEdgeTypeAnnotations();
			EndUpdate();
		}

		/// <summary>
		/// The same object serves as presenter series and appearance, so one removal drops it from
		/// the presenter list, from the chart with its extra X axis, and from the appearance list;
		/// other senders are ignored.
		/// </summary>
		private void TableOfContent1_OnStyleRemoved(object sender, EventArgs e)
		{
			IPlotSeries plotSeries = sender as IPlotSeries;
			if (plotSeries == null)
				return;

			BeginUpdate();
			_plotPresenter.Series.Remove(plotSeries);
			RemovePlotSeries(plotSeries);
			_plotPresenter.ProfilePlotAppearance.SeriesAppearances.Remove(plotSeries);
			EndUpdate();
		}

		#region animation
		private void _timerAnimation_Tick(object sender, EventArgs e)
		{
			// When the index reaches the number of date times it wraps to 0, stops the timer and
			// releases the toggle button. Example: with 5 date times and the index at 4, the next
			// tick gives 5, so step 0 is applied and the animation ends at the start.
			_timeStep++;
			if (_timeStep >= _plotPresenter.ProfilePlotDataSource.AllDateTimes.Count)
			{
				_timeStep = 0;
				_timerAnimation.Stop();
				barButtonItemStartAnimation.Down = false;
			}
			TimeStep = _plotPresenter.ProfilePlotDataSource.GetTimeStep(_timeStep);
		}
		
		/// <summary>
		/// The animation button and the go-to-time-step editor are always enabled together;
		/// disabling also clears the editor's text.
		/// </summary>
		private void EnableTimeSeriesBar(bool enable)
		{
			barButtonItemStartAnimation.Enabled = enable;
			barEditItemGotoTimeStep.Enabled = enable;
			if (!enable)
			{
				barEditItemGotoTimeStep.EditValue = String.Empty;
			}
		}
		#endregion
		#endregion

		#region XAxisText

		/// <summary>
		/// UpdateXAxisText finds this annotation by XAxisTextName, so this must run first;
		/// otherwise ElementAt(0) there throws on an empty sequence.
		/// </summary>
		private void InitXAxisText()
		{
			Annotation anno = Chart.Annotations.AddTextAnnotation(XAxisTextName, String.Empty);
			anno.RuntimeMoving = false;
			anno.RuntimeAnchoring = false;
			anno.ConnectorStyle = AnnotationConnectorStyle.None;
			// Color.Transparent has white RGB channels, so alpha 200 gives a mostly opaque white
			// background.
			anno.BackColor = Color.FromArgb(200, Color.Transparent);
			anno.Border.Color = Color.Gray;
			anno.ShapeKind = ShapeKind.Rectangle;
			anno.LabelMode = false;
			anno.Visible = _plotPresenter.ProfilePlotAppearance.ShowXAxisText;
			((FreePosition)anno.ShapePosition).DockCorner = DockCorner.LeftBottom;
		}

		private void UpdateXAxisText()
		{
			// ElementAt(0) throws if no annotation has this name; a non-text annotation with the
			// name throws the explicit exception below.
			TextAnnotation anno = Chart.Annotations.ToArray().Where(a => a.Name == XAxisTextName).ElementAt(0) as TextAnnotation;
			if (anno == null)
				throw new Exception();
			// The text is rebuilt from the current secondary X axes, so it reflects axes added or
			// removed since the last call.
			anno.Text = _plotPresenter.GetXAxisTextFromSeries(Diagram.SecondaryAxesX);
			anno.Visible = _plotPresenter.ProfilePlotAppearance.ShowXAxisText;
		}

		#endregion XAxisText

		#region Updates
		/// <summary>
		/// Finds the chart series by name among the dictionary's values, then sets visibility,
		/// legend, line and marker styling, and the extra X axis. Appearances with no chart series
		/// are ignored.
		/// </summary>
		private void UpdateSeriesAppearance(IPlotSeries plotSeries)
		{
			if (plotSeries == null)
				return;
			var series = _dictionarySeries.Values.ToList().Find(s => s.Name == plotSeries.Name);
			if (series == null)
				return;

			// visibility depends on appearance visibility and Mode match
			bool modeMatch = false;
			// Mode acts as a flags enum: the series matches when at least one flag is set both in
			// the plot's mode and in the series' mode.
			foreach (object plotMode in Enum.GetValues(typeof(PlotMode)))
			{
				if (ProfilePlotAppearance.Mode.HasFlag((Enum)plotMode) && plotSeries.Mode.HasFlag((Enum)plotMode))
				{
					modeMatch = true;
					break;
				}
			}
			// && binds tighter than ||, so a series allowed to contain annotations stays visible
			// even when hidden or off-mode, while its legend entry still needs a mode match.
			series.Visible = plotSeries.Visible && modeMatch || plotSeries.AllowContainAnnotations;

			series.ShowInLegend = plotSeries.IsShowInLegend && modeMatch;
			series.LegendText = plotSeries.Title;
			
			series.View.Color = plotSeries.LineColor;

			// line view
			if (series.View is LineSeriesView)
			{
				LineSeriesView lineSeriesView = (LineSeriesView)series.View;
				lineSeriesView.LineStyle.Thickness = plotSeries.Width;
				// Each named dash style maps to the chart's equivalent; any other value, including
				// Solid, becomes Solid.
				switch (plotSeries.DashStyle)
				{
					case DashStyle.Dash:
						lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
						break;
					case DashStyle.DashDot:
						lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDot;
						break;
					case DashStyle.DashDotDot:
						lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDotDot;
						break;
					case DashStyle.Dot:
						lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
						break;
					default:
						lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;
						break;
				}
				#region marker

				// The marker color is set here and set again by the fill style: Hollow and White
				// fill with transparent or white and draw the marker color as the border. An
				// unmapped marker style or fill style throws ArgumentException.
				if (plotSeries.ShowMarker)
				{
					lineSeriesView.MarkerVisibility = DefaultBoolean.True;
					lineSeriesView.LineMarkerOptions.Color = plotSeries.MarkerColor;
					lineSeriesView.LineMarkerOptions.Size = plotSeries.MarkerSize;
					switch (plotSeries.MarkerStyle)
					{
						case PointStyle.Circle:
							lineSeriesView.LineMarkerOptions.Kind = MarkerKind.Circle;
							break;
						case PointStyle.Diamond:
							lineSeriesView.LineMarkerOptions.Kind = MarkerKind.Diamond;
							break;
						case PointStyle.Square:
							lineSeriesView.LineMarkerOptions.Kind = MarkerKind.Square;
							break;
						case PointStyle.Triangle:
							lineSeriesView.LineMarkerOptions.Kind = MarkerKind.Triangle;
							break;
						case PointStyle.InvertedTriangle:
							lineSeriesView.LineMarkerOptions.Kind = MarkerKind.InvertedTriangle;
							break;
						case PointStyle.Hexagon:
							lineSeriesView.LineMarkerOptions.Kind = MarkerKind.Hexagon;
							break;
						default:
							throw  new ArgumentException();
					}
					switch (plotSeries.MarkerFillStyle)
					{
						case PointFillStyle.Solid:
							lineSeriesView.LineMarkerOptions.Color = plotSeries.MarkerColor;
							lineSeriesView.LineMarkerOptions.BorderVisible = false;
							break;
						case PointFillStyle.SolidOutlined:
							lineSeriesView.LineMarkerOptions.Color = plotSeries.MarkerColor;
							lineSeriesView.LineMarkerOptions.BorderColor = Color.Black;
							lineSeriesView.LineMarkerOptions.BorderVisible = true;
							break;
						case PointFillStyle.LineColor:
							lineSeriesView.LineMarkerOptions.Color = plotSeries.MarkerColor;
							lineSeriesView.LineMarkerOptions.BorderColor = plotSeries.LineColor;
							lineSeriesView.LineMarkerOptions.BorderVisible = true;
							break;
						case PointFillStyle.Hollow:
							lineSeriesView.LineMarkerOptions.Color = Color.Transparent;
							lineSeriesView.LineMarkerOptions.BorderColor = plotSeries.MarkerColor;
							lineSeriesView.LineMarkerOptions.BorderVisible = true;
							break;
						case PointFillStyle.White:
							lineSeriesView.LineMarkerOptions.Color = Color.White;
							lineSeriesView.LineMarkerOptions.BorderColor = plotSeries.MarkerColor;
							lineSeriesView.LineMarkerOptions.BorderVisible = true;
							break;
						default:
							throw new ArgumentException();
					}
				}
				else
				{
					lineSeriesView.MarkerVisibility = DefaultBoolean.False;
				}
				#endregion
			}

			// stock view
			if (series.View is StockSeriesView)
			{
				// Stock views, used for OHLC and bar-range series, take the line color as
				// reduction color and the width as line thickness.
				StockSeriesView stockSeriesView = (StockSeriesView)series.View;
				stockSeriesView.ReductionOptions.Color = plotSeries.LineColor;
				stockSeriesView.LineThickness = plotSeries.Width;
			}

			// The axis is refreshed first, then shown only if the series wants an extra axis and
			// the axis has custom labels or a strip with label text; Default leaves visibility to
			// the chart.
			if (_dictionaryExtraXAxis.ContainsKey(series))
			{
				UpdateSecondaryAxisX(plotSeries);
				var xAxis = _dictionaryExtraXAxis[series];
				bool showExtraXAxis = plotSeries.IsExtraXAxis && (xAxis.CustomLabels.Count > 0 || xAxis.Strips.Any(s => !String.IsNullOrEmpty(s.AxisLabelText)));
				xAxis.Visibility = plotSeries.IsExtraXAxis && showExtraXAxis ? DefaultBoolean.Default : DefaultBoolean.False;
			}
		}
		#endregion

		#region events
		/// <summary>
		/// The first matching hit test decides the scope; the legend and unmatched areas keep
		/// General. An annotation inside the diagram overrides whatever was chosen before.
		/// </summary>
		private void Chart_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			OptionScope optionScope = OptionScope.General;
			ChartHitInfo hitInfo = this.Chart.CalcHitInfo(e.Location);
			if (hitInfo.InDiagram)
			{
				optionScope = OptionScope.Chart;
			}
			else if (hitInfo.InAxis)
			{
				optionScope = OptionScope.XAxis;
			}
			else if (hitInfo.AxisLabelItem != null)
			{
				optionScope = OptionScope.XAxis;
			}
			else if (hitInfo.AxisTitle != null)
			{
				optionScope = OptionScope.XAxis;
			}
			else if (hitInfo.InChartTitle)
			{
				optionScope = OptionScope.General;
			}
			else if (hitInfo.InLegend)
			{
				// legend keeps the general scope
			}
			else if (hitInfo.InSeries)
			{
				optionScope = OptionScope.Chart;
			}
			else if (hitInfo.SeriesPoint != null)
			{
				optionScope = OptionScope.Chart;
			}
			else if (hitInfo.InSeriesLabel)
			{
				optionScope = OptionScope.Chart;
			}
			if (hitInfo.InDiagram && hitInfo.InAnnotation)
			{
				optionScope = OptionScope.Annotation;
			}
			OptionsDialog(optionScope);
		}
		
		private void Chart_ObjectHotTracked(object sender, HotTrackEventArgs e)
		{
			// MousePosition is in screen coordinates, so the tooltip point is shifted 20 right and
			// 30 up and then converted to chart client coordinates. Hot-tracking anything else
			// clears the tooltip.
			SecondaryAxisX axisX = e.Object as SecondaryAxisX;
			if (axisX != null)
			{
				Point point = MousePosition;
				point.Offset(20, -30);
				this._toolTip.Show(axisX.Title.Text, this.Chart, Chart.PointToClient(point));
			}
			else
			{
				_toolTip.RemoveAll();
			}
		}
		#endregion events

		#region plot series

		/// <summary>
		/// Names act as keys: a name already in the chart returns early, leaving the dictionaries
		/// untouched. Order matters: dictionaries and axis, view, data binding, visibility and
		/// value members, then adding to the chart, then annotations.
		/// </summary>
		private void AddPlotSeries(IPlotSeries plotSeries)
		{
			if (Chart.Series.Any(s => s.Name == plotSeries.Name))
				return;

			// A series with no source takes the default source, and the table of contents is
			// refreshed so it lists the series under it.
			if (string.IsNullOrEmpty(plotSeries.TocSource) && !string.IsNullOrEmpty(_defaultSourceName))
			{
				plotSeries.TocSource = _defaultSourceName;
				tableOfContent1.UpdateContent();
			}

			Series series = new Series {Name = plotSeries.Name, LegendText = plotSeries.Title};
			_dictionarySeries.Add(plotSeries, series);

			// add series to seperate XAxes
			var xAxis = new SecondaryAxisX();
			// Each series gets its own secondary X axis here; RemovePlotSeries uses this map to
			// take the axis off the diagram again.
			_dictionaryExtraXAxis.Add(series, xAxis);
			InitXAxis(xAxis, plotSeries);

			#region change series view
			// seems to be necessary for the axes to work
			Diagram.SecondaryAxesX.Add(xAxis);

			// Views are bound to the primary Diagram.AxisX. Point, vertical distribution, OHLC,
			// bar range and area are handled; any other type throws.
			switch (plotSeries.PlotType)
			{
				case PlotType.Point:
					PointSeriesView pointSeriesView = new PointSeriesView { Color = plotSeries.LineColor, AxisX = Diagram.AxisX };
					series.View = pointSeriesView;
					break;
				case PlotType.VerticalDistribution:
					LineSeriesView lineSeriesView = new LineSeriesView { Color = plotSeries.LineColor, AxisX = Diagram.AxisX };
					lineSeriesView.LineStyle.Thickness = plotSeries.Width;
					switch (plotSeries.DashStyle)
					{
						case DashStyle.Dash:
							lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
							break;
						case DashStyle.DashDot:
							lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDot;
							break;
						case DashStyle.DashDotDot:
							lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.DashDotDot;
							break;
						case DashStyle.Dot:
							lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
							break;
						default:
							lineSeriesView.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;
							break;
					}
					series.View = lineSeriesView;
					break;
				case PlotType.OpenHighLowClose:
				case PlotType.BarRange:
					// A range bar is drawn like the stock bars, from the first to the second value
					// column, which the value members below pass in the same way.
					StockSeriesView stockSeriesView = new StockSeriesView { Color = plotSeries.LineColor, AxisX = Diagram.AxisX };
					stockSeriesView.ReductionOptions.Color = plotSeries.LineColor;
					// A level line length of zero hides the open and close ticks, so only the
					// vertical bar from low to high remains.
					stockSeriesView.LevelLineLength = 0;
					stockSeriesView.LineThickness = plotSeries.Width;
					// The crosshair label shows the series name with the first value as min and
					// the second as max.
					series.CrosshairLabelPattern = "{S} : min = {V1} ; max = {V2}";
					series.View = stockSeriesView;
					break;
				case PlotType.Area:
					// Alpha 80 of 255 fills the area at roughly a third of full opacity, so lines
					// behind it stay visible.
					RangeAreaSeriesView areaSeriesView = new RangeAreaSeriesView { Color = Color.FromArgb(80, plotSeries.LineColor), AxisX = Diagram.AxisX };
					series.View = areaSeriesView;
					break;
				default:
					throw new Exception("unsupported plot type");
			}
			#endregion

			// set data source
			series.DataSource = _plotPresenter.ProfilePlotDataSource.NetworkData.Tables[plotSeries.TableName];
			if (!string.IsNullOrEmpty(plotSeries.ResultFilter))
				series.DataFilters.Add(new DataFilter("ItemType", typeof(string).ToString(), DataFilterCondition.Equal, plotSeries.ResultFilter));
			series.ArgumentDataMember = plotSeries.ColumnNamePosition;
			series.ShowInLegend = plotSeries.IsShowInLegend;
			series.CrosshairEnabled = plotSeries.IsCrosshair ? DefaultBoolean.True : DefaultBoolean.False;
			bool modeMatch = false;
			// A series added while hidden is not shown (unless it carries annotations, as in
			// UpdateSeriesAppearance), but gets its scale types and value members too, so it draws
			// its data once it is shown.
			if (plotSeries.Visible)
			{
				foreach (object plotMode in Enum.GetValues(typeof(PlotMode)))
				{
					if (ProfilePlotAppearance.Mode.HasFlag((Enum)plotMode) && plotSeries.Mode.HasFlag((Enum)plotMode))
					{
						modeMatch = true;
						break;
					}
				}
			}
			series.Visible = modeMatch || plotSeries.AllowContainAnnotations;

			series.ArgumentScaleType = ScaleType.Numerical;
			series.ValueScaleType = ScaleType.Numerical;
			// The stock view reads four values; repeating the two columns makes the third and
			// fourth values copy the first two.
			if (plotSeries.PlotType == PlotType.OpenHighLowClose || plotSeries.PlotType == PlotType.BarRange)
				series.ValueDataMembers.AddRange(new[] { plotSeries.ColumnNames[0], plotSeries.ColumnNames[1], plotSeries.ColumnNames[0], plotSeries.ColumnNames[1] }); // 2 value columns are added twice
			else
				series.ValueDataMembers.AddRange(new[] { plotSeries.ColumnName });

			Chart.Series.Add(series);

			// Annotations are added only after the series is in the chart.
			UpdateAnnotations(plotSeries, series);
		}

		/// <summary>
		/// Reverses AddPlotSeries for a known series and ignores unknown ones. The time-series bar
		/// is re-evaluated afterwards. It stays enabled only if a data source exists and a series
		/// left in the presenter list has a time-series result. TableOfContent1_OnStyleRemoved
		/// removes the series from that list before calling this, so the removed series is not
		/// counted.
		/// </summary>
		private void RemovePlotSeries(IPlotSeries plotSeries)
		{
			if (_dictionarySeries.ContainsKey(plotSeries))
			{
				Series series = _dictionarySeries[plotSeries];

				if (_dictionaryExtraXAxis.ContainsKey(series))
				{
					SecondaryAxisX xAxis = _dictionaryExtraXAxis[series];
					Diagram.SecondaryAxesX.Remove(xAxis);
					_dictionaryExtraXAxis.Remove(series);
				}

				_dictionarySeries.Remove(plotSeries);
				Chart.Series.Remove(series);
				EnableTimeSeriesBar(_plotPresenter.ProfilePlotDataSource != null && _plotPresenter.Series.Any(s => s.ResultType == ResultType.TimeSeries));
			}
		}

		#endregion
	}
}
