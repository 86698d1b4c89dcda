/*
 * Adds a chosen result item to the chart as a new series and sets its line style by plot type. It
 * moves the time-step display to the time the user picks and keeps the animation button's caption
 * and icon in step with the timer. It also handles the context-menu actions (font, axis options,
 * clear selection, reverse, copy) and copies an axis-appearance object onto a chart axis.
 * AddResultItem reads all time series into the data source once, registers the series with the
 * presenter and the appearance settings, and fills its values through UpdateTsSeries. AddYAxis
 * then looks the series up in _dictionarySeries, so it must run after AddPlotSeries has put the
 * series on the chart. _plotPresenter, _timeStep, TimeStep and _timerAnimation are shared by the
 * time-step, animation and add-item code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using System.Linq.Expressions;

using LANNOLOR.Chart.ProfilePlot;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.ProfilePlot.Res1D;
using LANNOLOR.Chart.ProfilePlot.UI.Properties;
using LANNOLOR.Chart.TOC.Interface;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;
using Color = System.Drawing.Color;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using Pen = System.Drawing.Pen;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using SystemIcons = System.Drawing.SystemIcons;
using NumericFormat = LANNOLOR.Chart.ProfilePlot.Interface.NumericFormat;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
	/// <summary>
	/// The MIKE 1D Profile plot control
	/// </summary>
	public partial class ProfilePlotControl : UserControl, IProfilePlot
	{
		#region public methods

		#region Options

		/// <summary>
		/// Adds the currently chosen result item as a new series to the Profile Plot,
		/// sets its appearance according to the plot type and fills it with data.
		/// </summary>
		private void AddResultItem()
		{

			// The data source is created on first use so ReadTimeSeriesData below always has an
			// object to fill.
			if (ProfilePlotDataSource == null)
			{
				ProfilePlotDataSource = new ProfilePlotDataSource();
			}

			// The quantity id of the current result type is used as both the item type and the
			// result filter, and is passed again to UpdateTsSeries when values are filled.
			var eumItemType = _plotPresenter.ResultItems.CurrentResultDataType.Q.Id;

			var newTsSeries = new TsSeries
			{
				TocGroupName = _plotPresenter.ResultItems.PlotGroup,
				Title = _plotPresenter.ResultItems.PlotTitle,
				EumItemType = eumItemType,
				ResultFilter = eumItemType,
				TocSource = _plotPresenter.ResultItems.CurrentResultFile.FilePath,
				ResultNetElementType = _plotPresenter.ResultItems.CurrentResultDataType.NetType,
                IsCrosshair = true
            };
			 
			// The names of the series already on the chart are passed with the title and the
			// pattern "{0} - {1}" to derive this series' name.
			newTsSeries.Name = ProfilePlotHelper.MakeUniqueName(Chart.Series.Select(s => s.Name).ToList(), newTsSeries.Title, "{0} - {1}");
			// Node results come from the nodes table and every other element type from the edges
			// table.
			newTsSeries.TableName = _plotPresenter.ResultItems.CurrentResultDataType.NetType == NetElementType.Node ? @"TimeSeriesNodes" : @"TimeSeriesEdges";

			//IMPORTANT - READ THE TIME SERIES DATA ONCE AND NOT FOR EVERY TIMESTEP - BECAUSE IT IS UNSAFE FOR ACCESSING THE RES1D API FROM DOTNET!!!
			if (!Res1DServiceHelper.ReadTimeSeriesData(ProfilePlotDataSource, newTsSeries.TocSource, _plotPresenter.ResultItems.CurrentResultDataType.NetType))
			{
				// On a failed read the method returns before the chart, the presenter or the
				// appearance settings are touched, so no partial series is left behind.
				XtraMessageBox.Show(string.Format(Resources.MessageCannotAddResult, newTsSeries.TocSource), Resources.TitleAddResultItem, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			#region set the series Attributes e.g. name & title & plotType

			// Max, Min and Snapshot share a dotted blue MinMax line of width 3, and Animation gets
			// a solid DodgerBlue Normal line of width 2. Summary keeps the series' default
			// appearance.
			switch (_plotPresenter.ResultItems.CurrentResultPlotType)
			{
				case Res1DPlotType.Max:
				case Res1DPlotType.Min:
				case Res1DPlotType.Snapshot:
					newTsSeries.LineColor = Color.Blue;
					newTsSeries.DashStyleSupport = true;
					newTsSeries.DashStyle = DashStyle.Dot;
					newTsSeries.Width = 3;
					newTsSeries.ItemType = ItemType.MinMax;
					break;
				case Res1DPlotType.Animation:
					newTsSeries.LineColor = Color.DodgerBlue;
					newTsSeries.DashStyleSupport = true;
					newTsSeries.DashStyle = DashStyle.Solid;
					newTsSeries.Width = 2;
					newTsSeries.ItemType = ItemType.Normal;
					break;
				case Res1DPlotType.Summary:
					break;
			}
			
			// A blank or whitespace-only title falls back to the plot type's name, for example
			// "Snapshot".
			if (string.IsNullOrEmpty(newTsSeries.Title.Trim()))
				newTsSeries.Title = _plotPresenter.ResultItems.CurrentResultPlotType.ToString();

			#endregion

			// Chart updates, initialisation and layout stay suspended while the series is built
			// and filled, and all three are closed together at the end of the method.
			BeginUpdate();

			this.Chart.BeginInit();
			this.Chart.SuspendLayout();
           
            tableOfContent1.AddStyleAppearance(newTsSeries);
			// The primary Y range is captured before the new series is added, so AddYAxis compares
			// the new values against the axis as it was. Convert.ToInt32 rounds to the nearest
			// whole number, for example 12.6 becomes 13.
			int chartMin = Convert.ToInt32(Diagram.AxisY.WholeRange.MinValue);
			int chartMax = Convert.ToInt32(Diagram.AxisY.WholeRange.MaxValue);
			_plotPresenter.Series.Add(newTsSeries);

			AddPlotSeries(newTsSeries);
			_plotPresenter.ProfilePlotAppearance.SeriesAppearances.Add(newTsSeries);

			switch (_plotPresenter.ResultItems.CurrentResultPlotType)
			{
				// A new animated series stops any running animation, releases the start button and
				// rewinds to the first time step. If the data source holds no times, the series is
				// left without points and AddYAxis then returns at once.
				case Res1DPlotType.Animation:
					if (_plotPresenter.ProfilePlotDataSource.AllDateTimes.Any())
					{
						_timerAnimation.Stop();
						barButtonItemStartAnimation.Down = false;
						_timeStep = 0;

						TimeStep = _plotPresenter.ProfilePlotDataSource.GetTimeStep(_timeStep);
						// Marking the series AnimationStep is what lets
						// BarEditItemGotoTimeStep_EditValueChanged find and redraw it later.
						newTsSeries.ResultType = ResultType.AnimationStep;
						UpdateTsSeries(newTsSeries, TimeStep, eumItemType);
					}
					break;
				case Res1DPlotType.Max:
				case Res1DPlotType.Min:
				case Res1DPlotType.Snapshot:
					// Static profiles are filled by passing the plot type rather than a time.
					UpdateTsSeries(newTsSeries, _plotPresenter.ResultItems.CurrentResultPlotType, eumItemType);
					break;
				case Res1DPlotType.Summary: // should be visible in other plot
					break;
			}

			AddYAxis(newTsSeries, chartMin, chartMax);

			this.Chart.EndInit();
			this.Chart.ResumeLayout(false);
			EndUpdate();
		}

		/// <summary>
		/// Gives a series a secondary right-hand Y axis when its first point's values fall outside
		/// the whole-number span of the primary axis. With chartMin 0 and chartMax 10 the span is
		/// 0..10. Values {3, 14} move the series to the secondary axis, while {3, 10.9} stay,
		/// because the int cast truncates 10.9 to 10. Math.Max keeps the count at zero when max is
		/// below min, so Enumerable.Range does not throw and every value counts as outside.
		/// </summary>
		private void AddYAxis(IPlotSeries plotSeries, double chartMin, double chartMax)
		{
			Series series = _dictionarySeries[plotSeries];
			List<double[]> pointValues = series.Points.Select(p => p.UserValues).ToList();
			if (!pointValues.Any()) return;
			//Define lists for chart converted to integer
			List<double> userValues = pointValues.ElementAt(0).ToList();
			var axisRange = Enumerable.Range(Convert.ToInt32(chartMin), Math.Max(Convert.ToInt32(chartMax) - Convert.ToInt32(chartMin) + 1, 0));
			if (!axisRange.Contains((int)userValues.Min()) || !axisRange.Contains((int)userValues.Max()))
			{
				SecondaryAxisY yAxis;
				// Only one secondary axis is ever created, and every later series that overflows
				// reuses it.
				if (Diagram.SecondaryAxesY.Count == 0)
				{
					yAxis = new SecondaryAxisY
					{
						Name = "AxisYRight"
					};
					// The crosshair label is hidden on the secondary axis.
					yAxis.CrosshairAxisLabelOptions.Visibility = DefaultBoolean.False;

					// The right-hand axis takes its look from its own appearance entry, separate
					// from the primary Y axis.
					AssignAxisAppearance(yAxis, _plotPresenter.ProfilePlotAppearance.YAxisAppearanceRight);
					Diagram.SecondaryAxesY.Add(yAxis);
				}
				else
				{
					yAxis = Diagram.SecondaryAxesY[0];
				}

				((LineSeriesView)series.View).AxisY = yAxis;
				((LineSeriesView)series.View).AxisYName = "AxisYRight";
			}
		}


		/// <summary>
		/// Occurs after the user chooses a new event from the dropdown list of the BarEditItem.
		/// </summary>
		private void BarEditItemGotoTimeStep_EditValueChanged(object sender, EventArgs e)
		{
			if (_plotPresenter.ProfilePlotDataSource == null) return;

			var dateTimes = _plotPresenter.ProfilePlotDataSource.AllDateTimes;
			// Nothing changes when there are no times, when the editor is empty, or when the
			// chosen time already equals the current step.
			if (dateTimes.Count == 0 || string.IsNullOrEmpty(Convert.ToString(barEditItemGotoTimeStep.EditValue)) ||
				dateTimes.ElementAt(_timeStep) == (DateTime)barEditItemGotoTimeStep.EditValue)
				return;

			var selected = (DateTime)barEditItemGotoTimeStep.EditValue;

			// FindLastIndex returns -1 when the chosen time is before the first step, and Math.Max
			// turns that into step 0.
			var index = dateTimes.ToList().FindLastIndex(t => t <= selected); // select the last time step before or equal to the selected
			_timeStep = Math.Max(index, 0);
			TimeStep = _plotPresenter.ProfilePlotDataSource.GetTimeStep(_timeStep);

			// check neighbouring times - see if we're closer to the next time
			if (_timeStep < (dateTimes.Count - 1))
			{
				var nextTime = _plotPresenter.ProfilePlotDataSource.GetTimeStep(_timeStep + 1);
				if (Math.Abs((selected - TimeStep).TotalMilliseconds) > Math.Abs((selected - nextTime).TotalMilliseconds))
					TimeStep = nextTime;
			}

			// Only animated series are redrawn. Max, Min and Snapshot profiles do not depend on
			// the time step, and entries that are not TsSeries are skipped.
			var tsSeries = _plotPresenter.Series.Where(p => p.ResultType == ResultType.AnimationStep);
			foreach (var plotSeries in tsSeries)
			{
				var series = plotSeries as TsSeries;
				if (series != null)
					UpdateTsSeries(series, TimeStep, series.EumItemType);
			}

		}
		#endregion

		#region Edit
		/// <summary>
		/// Zooms the chart to its full extent.
		/// </summary>
		private void TsmiZoomFullExtent_Click(object sender, EventArgs e)
		{
			// The toolbar handler is reused, passing null event arguments.
			ZoomFullExtent_ItemClick(sender, null);
		}

		/// <summary>
		/// To modify the Font of the title or axis
		/// </summary>
		private void TsmiFont_Click(object sender, EventArgs e)
		{
			var dialog = new FontDialog { ShowColor = true, AllowScriptChange = false };
			// The hit test is done at the context menu's location, so the element is the one that
			// was right-clicked.
			var point = Chart.PointToClient(contextMenuStrip1.Location);
			var ht = Chart.CalcHitInfo(point);

			var element = ht.HitObject;

			// set the fontDialog attributes
			var chartTitle = element as ChartTitle;
			if (chartTitle != null)
			{
				dialog.Color = _plotPresenter.ProfilePlotAppearance.ChartTitle.Color;
				// Only the font family and size are carried into the dialog, not the style.
				dialog.Font = new Font(_plotPresenter.ProfilePlotAppearance.ChartTitle.Font.FontFamily, _plotPresenter.ProfilePlotAppearance.ChartTitle.Size);
			}

			var axisX = element as AxisX;
			var axisY = element as AxisY;

			// A hit on either axis prefills the dialog from the X axis appearance.
			if (axisX != null || axisY != null)
			{
				dialog.Color = _plotPresenter.ProfilePlotAppearance.XAxisAppearance.Title.Color;
				dialog.Font = new Font(_plotPresenter.ProfilePlotAppearance.XAxisAppearance.Title.Font.FontFamily, _plotPresenter.ProfilePlotAppearance.XAxisAppearance.Title.Size);
			}

			// if the user choosed ok - apply the changes to the chart and the appearance settings
			if (dialog.ShowDialog() != DialogResult.OK) return;

			if (chartTitle != null)
			{
				chartTitle.TextColor = dialog.Color;
				_plotPresenter.ProfilePlotAppearance.ChartTitle.Color = dialog.Color;
				chartTitle.Font = dialog.Font;
				_plotPresenter.ProfilePlotAppearance.ChartTitle.Font = dialog.Font;
				_plotPresenter.ProfilePlotAppearance.ChartTitle.Style = dialog.Font.Style;
				_plotPresenter.ProfilePlotAppearance.ChartTitle.Size = dialog.Font.Size;
			}
			else
			{
				// When an axis was hit, the chosen font and colour go to both axes. The axis that
				// was not hit is taken from the diagram, so a click on the Y axis also restyles
				// Diagram.AxisX.
				if (axisX == null)
					axisX = Diagram.AxisX;
				if (axisY == null)
					axisY = Diagram.AxisY;

				axisX.Title.TextColor = dialog.Color;
				axisX.Label.TextColor = dialog.Color;
				axisX.Title.Font = dialog.Font;
				axisX.Label.Font = dialog.Font;

				_plotPresenter.ProfilePlotAppearance.XAxisAppearance.Title.Color = dialog.Color;
				_plotPresenter.ProfilePlotAppearance.XAxisAppearance.Label.Color = dialog.Color;
				_plotPresenter.ProfilePlotAppearance.XAxisAppearance.Title.Font = dialog.Font;
				_plotPresenter.ProfilePlotAppearance.XAxisAppearance.Title.Style = dialog.Font.Style;
				_plotPresenter.ProfilePlotAppearance.XAxisAppearance.Title.Size = dialog.Font.Size;
				_plotPresenter.ProfilePlotAppearance.XAxisAppearance.Label.Font = dialog.Font;
				_plotPresenter.ProfilePlotAppearance.XAxisAppearance.Label.Style = dialog.Font.Style;
				_plotPresenter.ProfilePlotAppearance.XAxisAppearance.Label.Size = dialog.Font.Size;

				axisY.Title.TextColor = dialog.Color;
				axisY.Label.TextColor = dialog.Color;
				axisY.Title.Font = dialog.Font;
				axisY.Label.Font = dialog.Font;

				_plotPresenter.ProfilePlotAppearance.YAxisAppearance.Title.Color = dialog.Color;
				_plotPresenter.ProfilePlotAppearance.YAxisAppearance.Label.Color = dialog.Color;
				_plotPresenter.ProfilePlotAppearance.YAxisAppearance.Title.Font = dialog.Font;
				_plotPresenter.ProfilePlotAppearance.YAxisAppearance.Title.Style = dialog.Font.Style;
				_plotPresenter.ProfilePlotAppearance.YAxisAppearance.Title.Size = dialog.Font.Size;
				_plotPresenter.ProfilePlotAppearance.YAxisAppearance.Label.Font = dialog.Font;
				_plotPresenter.ProfilePlotAppearance.YAxisAppearance.Label.Style = dialog.Font.Style;
				_plotPresenter.ProfilePlotAppearance.YAxisAppearance.Label.Size = dialog.Font.Size;
			}
		}

		/// <summary>
		/// Set the range of the Axis
		/// calls EditAxisOptions
		/// </summary> 
		private void TsmiOptions_Click(object sender, EventArgs e)
		{
			var point = Chart.PointToClient(contextMenuStrip1.Location);
			// A synthetic left double-click at the menu location sends the user through the same
			// path as double-clicking that chart element.
			Chart_MouseDoubleClick(sender, new MouseEventArgs(MouseButtons.Left, 0, point.X, point.Y, 0));
		}
		#endregion

		#region help methods
		/// <summary>
		/// This event occurs when the shortcut menu is about to be displayed.
		/// Enabels the fontMenu items when a text is selected
		/// </summary>
		private void ContextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			var point = Chart.PointToClient(contextMenuStrip1.Location); // Translate a point from containing control's coordinates to the Chart's coordinate system.	 
			ChartHitInfo ht = Chart.CalcHitInfo(point); // Perform a hit test using the specified screen point.						 
			object element = ht.HitObject; // returns the exactly element which has been hit
			// This is the same hit test as TsmiFont_Click, so the font item is enabled exactly
			// when that handler has a title or axis to change.
			var chartTitle = element as ChartTitle;
			var axisX = element as AxisX;
			var axisY = element as AxisY;
			tsmiFont.Enabled = (chartTitle != null || axisX != null || axisY != null); // enable the font menu item
			tsmiClearSelection.Enabled = _allowSelect; // only allow clear when allowed to select
		}
		#endregion

		#region selection

		/// <summary>
		/// Clears all the selections and calls _OnSelectionChanged to notify other chart views
		/// </summary>
		private void TsmiClearSelection_Click(object sender, EventArgs e)
		{
			// The list is cleared first so UpdateSelection redraws with nothing selected, and
			// other views are notified only after that.
			_selectionList.Clear();
			UpdateSelection();
			_OnSelectionChanged();
		}

		#endregion

		/// <summary>
		/// Reverses the plot via the corresponding toolbar action
		/// </summary>
		private void TsmiReversePlot_Click(object sender, EventArgs e)
		{
			BarButtonItemReversePlot_ItemClick(sender, null);
		}

		/// <summary>
		/// Copy the chart to the clipboard
		/// </summary>
		private void TsmiCopy_Click(object sender, EventArgs e)
		{
			BarButtonItemCopy_ItemClick(sender, null);
		}

		/// <summary>
		/// occure when user click on this item!, it switchs between its state
		/// </summary>
		private void BarButtonItemStartAnimation_DownChanged(object sender, ItemClickEventArgs e)
		{
			var item = (BarButtonItem)e.Item;
			// The button's Down state alone starts or stops the timer.
			if (item.Down)
				_timerAnimation.Start();
			else
				_timerAnimation.Stop();

			// Stopped at step 0 shows Start, and running within the time steps shows Pause.
			// Anything else shows Resume with a different icon, for example being stopped at step
			// 5 after a pause.
			if (!_timerAnimation.Enabled && _timeStep == 0)
			{
				item.Glyph = imageCollection1.Images["next_16x16.png"];
				item.Caption = Resources.ButtonAnimationCaptionStart;
			}
			else if (_timerAnimation.Enabled && _timeStep < _plotPresenter.ProfilePlotDataSource.AllDateTimes.Count)
			{
				item.Glyph = imageCollection1.Images["next_16x16.png"];
				item.Caption = Resources.ButtonAnimationCaptionPause;
			}
			else
			{
				item.Glyph = imageCollection1.Images["alignverticalcenter_16x16.png"];
				item.Caption = Resources.ButtonAnimationCaptionResume;
			}
		}

		/// <summary>
		/// occure when user click on this item! - stops the animation timer if it is running
		/// </summary>
		private void BarButtonItemStartAnimation_ItemPress(object sender, ItemClickEventArgs e)
		{
			// Pressing the button stops a running timer first. DownChanged then sets the new state
			// and caption.
			if (_timerAnimation.Enabled) _timerAnimation.Stop();
		}

		#endregion
		#region AxisProperies
		/// <summary>
		/// Copies an axis-appearance object onto a chart axis: line, title, labels, number format,
		/// tick marks, grid and, for Y axes, the range.
		/// </summary>
		private void AssignAxisAppearance(Axis2D axis, IAxisAppearance axisAppearance)
		{
			axis.Thickness = axisAppearance.Width;
			axis.Color = axisAppearance.Color;
			// The title is shown when either its text or the unit is visible.
			axis.Title.Visibility = axisAppearance.Title.Visible || axisAppearance.Unit.Visible ? DefaultBoolean.Default : DefaultBoolean.False;

			var title = String.Empty;
			if (axisAppearance.Title.Visible)
				title = axisAppearance.Title.Text;
			// A title "Level" with unit "m" gives "Level [m]". A unit alone gives " [m]", which
			// Trim turns into "[m]".
			if (axisAppearance.Unit.Visible)
				title = String.Format("{0} [{1}]", title, axisAppearance.Unit.Text);
			axis.Title.Text = title.Trim();
			// Title and label fonts keep only the font name and size from the appearance, not the
			// style.
			axis.Title.Font = new Font(axisAppearance.Title.Font.Name, axisAppearance.Title.Size);
			axis.Title.TextColor = axisAppearance.Title.Color;
			axis.Title.Alignment = axisAppearance.TitleAlignment;
			axis.Label.Font = new Font(axisAppearance.Label.Font.Name, axisAppearance.Label.Size);
			axis.Label.TextColor = axisAppearance.Label.Color;
			axis.Label.Visible = axisAppearance.Label.Visible;

			// With 2 decimal places Decimal gives the pattern "{A:n2}" and Exponential gives
			// "{A:e2}". Any other format clears the pattern and uses the axis default.
			switch (axisAppearance.NumericFormat)
			{
				case NumericFormat.Decimal:
					axis.Label.TextPattern = String.Format("{{A:n{0}}}", axisAppearance.DecimalPlaces);
					break;
				case NumericFormat.Exponential:
					axis.Label.TextPattern = String.Format("{{A:e{0}}}", axisAppearance.DecimalPlaces);
					break;
				default:
					axis.Label.TextPattern = null;
					break;
			}

			axis.Tickmarks.Visible = axisAppearance.TickmarkVisible;
			axis.Tickmarks.MinorVisible = axisAppearance.TickmarkVisible;
			axis.Tickmarks.Length = axisAppearance.TickmarkLength;
			// Minor tick marks are never longer than 2, so a length of 5 gives minor ticks of 2
			// and a length of 1 gives 1.
			axis.Tickmarks.MinorLength = Math.Min(axisAppearance.TickmarkLength, 2);
			axis.GridLines.Visible = axisAppearance.GridVisible;
			axis.GridLines.Color = axisAppearance.GridColor;
			axis.GridLines.LineStyle.Thickness = axisAppearance.GridWidth;
			axis.GridLines.LineStyle.DashStyle = ProfilePlotHelper.AsDxDashStyle(axisAppearance.GridStyle);
			axis.NumericScaleOptions.GridSpacing = axisAppearance.SpaceDistance;
			axis.NumericScaleOptions.AutoGrid = axisAppearance.AutoSpace;

			// Range settings are applied only to axes that are AxisY.
			if (axis is AxisY)
			{
				axis.WholeRange.AutoSideMargins = true;

				// NaN means no limit, so each bound is set only when it is given. It is written to
				// both the visual and the whole range, with side margins zeroed so the axis ends
				// exactly at that value.
				if (!axisAppearance.VisualRange.PanOutsideRange)
				{
					if (!Double.IsNaN(axisAppearance.VisualRange.Min))
					{
						axis.VisualRange.MinValue = axisAppearance.VisualRange.Min;
						axis.WholeRange.MinValue = axisAppearance.VisualRange.Min;
						axis.WholeRange.SideMarginsValue = 0;
					}
					if (!Double.IsNaN(axisAppearance.VisualRange.Max))
					{
						axis.VisualRange.MaxValue = axisAppearance.VisualRange.Max;
						axis.WholeRange.MaxValue = axisAppearance.VisualRange.Max;
						axis.WholeRange.SideMarginsValue = 0;
					}
				}
				else
				{
					// With panning outside the range allowed, the range of the Y axis being
					// configured goes back to automatic.
					axis.WholeRange.Auto = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer-created components are released only on an explicit Dispose, not during
			// finalisation.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
