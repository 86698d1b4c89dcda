/*
 * Wires up the profile plot's chart and keeps it in step with the presenter's appearance model.
 * InitControls registers the chart, table-of-contents and dock handlers and sets the fixed chart
 * options. UpdateAllAppearances then copies series, axis, title and legend settings from the model
 * onto the chart, and OnLoad runs it once after filling the table of contents. BeginUpdate and
 * EndUpdate form a pair around batches of changes. The table of contents' style list and the
 * presenter's series appearances are shared state, so renaming sources or reordering styles in one
 * shows up in the chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.TOC;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraCharts;
using DevExpress.XtraSplashScreen;
using LANNOLOR.Chart.ProfilePlot.UI.Properties;
using LANNOLOR.Chart.TOC.Interface;
using LANNOLOR.Chart.TOC.GUI;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    public partial class ProfilePlotControl : UserControl, IProfilePlot
    {
        /// <summary>
        /// Matches by Name, first in Series and then in DataSeries, and updates only the first
        /// match. Only the Series branch copies ShowXAxisOnTop and annotations. If neither list has
        /// the name, or DataSeries is null, nothing changes.
        /// </summary>
        public void SetSeriesAppearance(ISeriesAppearance seriesAppearance)
        {
            // find in series list
            var finds = Series.Where(s => s.Name == seriesAppearance.Name);
            // Materializes the matches so that the Any check and the index access below run
            // against one fixed list.
            var seriesAppearances = finds as IList<IPlotSeries> ?? finds.ToList();
            if (seriesAppearances.Any())
            {
                var series = seriesAppearances[0];
                series.Title = seriesAppearance.Title;
                series.IsExtraXAxis = seriesAppearance.IsExtraXAxis;
                series.ShowXAxisOnTop = seriesAppearance.ShowXAxisOnTop;

                // Annotations are replaced wholesale rather than merged, so an appearance with an
                // empty annotation list clears the series' existing annotations.
                if (series.AllowContainAnnotations)
                {
                    // update with the new annotations only
                    series.Annotations.Clear();
                    foreach (var annotation in seriesAppearance.Annotations)
                        series.Annotations.Add(annotation);
                }
            }
            else
            {
                // find data series
                if (DataSeries == null)
                    return;
                // Fallback lookup in DataSeries, used only when Series has no series with this
                // name; this branch copies just the title and the extra-axis flag.
                finds = DataSeries.Where(s => s.Name == seriesAppearance.Name);
                seriesAppearances = finds as IList<IPlotSeries> ?? finds.ToList();
                if (seriesAppearances.Any())
                {
                    var series = seriesAppearances[0];
                    series.Title = seriesAppearance.Title;
                    series.IsExtraXAxis = seriesAppearance.IsExtraXAxis;
                }
            }
        }
        public void BeginUpdate()
        {
            // Skips showing the wait form when one is already visible, so a second BeginUpdate
            // does not open another.
            if (!_splashScreenManager.IsSplashFormVisible)
                _splashScreenManager.ShowWaitForm();
            Chart.BeginInit();
            Chart.AnnotationRepository.BeginUpdate();
            Chart.SuspendLayout();
            // The time-series bar stays disabled while the chart is suspended; EndUpdate decides
            // whether to turn it back on.
            EnableTimeSeriesBar(false);
            // Secondary X axes also enter init state, so property changes made on them during the
            // batch are applied together at EndUpdate.
            foreach (var ax in Diagram.SecondaryAxesX)
                ((ISupportInitialize)ax).BeginInit();
        }

        public void EndUpdate()
        {
            Chart.EndInit();
            Chart.AnnotationRepository.EndUpdate();
            Chart.ResumeLayout(false);
            // Re-enables the time-series bar only when a data source is set and at least one
            // presenter series has ResultType.TimeProfile.
            EnableTimeSeriesBar(_plotPresenter.ProfilePlotDataSource != null && _plotPresenter.Series.Any(s=>s.ResultType == ResultType.TimeProfile));
            foreach (var ax in Diagram.SecondaryAxesX)
                ((ISupportInitialize)ax).EndInit();
            if (_splashScreenManager.IsSplashFormVisible)
                _splashScreenManager.CloseWaitForm();
        }

        public void SetDefaultSourceName(string sourceName)
        {
            // A null name returns without changing anything; an empty string is not filtered and
            // is applied like any other name.
            if (sourceName == null)
                return;
            // Styles and series with no source or the "default" source are moved onto the given
            // name, so the legend shows them under that source and hiding it hides them all.
            var styleAppearances = tableOfContent1.StyleAppeareanceList.Concat(_plotPresenter.ProfilePlotAppearance.SeriesAppearances).Distinct().Where(sa => sa.TocSource == null || sa.TocSource == "default");
            // The Distinct call keeps an appearance that is in both the table-of-contents list and
            // the presenter list from being handled twice.
            foreach (var style in styleAppearances)
                style.TocSource = sourceName;
            _defaultSourceName = sourceName;
            // Refreshes the table of contents so that it shows the appearances under their new
            // source name.
            tableOfContent1.UpdateContent();
        }

        public void UpdateAllAppearances(bool suspendLayout = true)
        {
            // When suspendLayout is false, the caller is expected to have bracketed the call with
            // its own BeginUpdate and EndUpdate.
            if (suspendLayout)BeginUpdate();
            tableOfContent1.StyleAppeareanceList = _plotPresenter.ProfilePlotAppearance.GroupedSeriesAppearances;
            foreach (var seriesAppearance in _plotPresenter.ProfilePlotAppearance.GroupedSeriesAppearances)
            {
                // Each group appearance is pushed onto every series with the same GroupName. For
                // example, a group with three member series leads to three SetSeriesAttributes
                // calls.
                foreach (var series in _plotPresenter.ProfilePlotAppearance.SeriesAppearances.Where(s => s.GroupName == seriesAppearance.GroupName))
                    ProfilePlotPresenter.SetSeriesAttributes(seriesAppearance, series);
            }
            // Series in the "CriticalLevel" group follow the ShowCriticalLevel toggle rather than
            // their own visibility.
            foreach (var series in _plotPresenter.ProfilePlotAppearance.SeriesAppearances.Where(s=>s.GroupName=="CriticalLevel"))
            {
                series.Visible = this.ProfilePlotAppearance.ShowCriticalLevel;
            }
            // The series named "Node Id" is drawn as vertical lines when ShowNodeAxis is set, and
            // its line titles follow ShowNodeLabel.
            foreach (var series in _plotPresenter.ProfilePlotAppearance.SeriesAppearances.Where(s => s.Name == "Node Id"))
            {
                series.IsVerticalLine = this.ProfilePlotAppearance.ShowNodeAxis;
                series.IsVerticalLineTitleVisible = this.ProfilePlotAppearance.ShowNodeLabel;
            }
            // The X-axis constant lines are emptied here, so the loop below rebuilds them from the
            // current series on every refresh.
            Diagram.AxisX.ConstantLines.Clear();
            foreach (var serAp in _plotPresenter.ProfilePlotAppearance.SeriesAppearances)
            {
                // An appearance that is not an IPlotSeries becomes null here and is passed to the
                // three helpers as null.
                var plotSeries = serAp as IPlotSeries;
                UpdateSeriesAppearance(plotSeries);
                AddVerticalLines(plotSeries);
                UpdateAnnotations(plotSeries, null);
            }

            // Runs after the per-series loop, once every series' annotations have been refreshed.
            UpdateEdgeTypeAnnotations();

            foreach (var serXAp in _plotPresenter.ProfilePlotAppearance.SeriesXAxisExtra)
            {
                UpdateSecondaryAxisX(serXAp as IPlotSeries);
            }

            // Titles are matched by position: 0 is the main title, 1 is the subtitle carrying the
            // metadata text, and 2 is the time title, which takes the subtitle style but keeps its
            // own text. Bounding the loop by Titles.Count means a chart with fewer titles only
            // updates the ones it has.
            for (var i = 0; i < Chart.Titles.Count; i++)
            {
                var title = Chart.Titles[i];
                switch (i)
                {
                    case 0:
                        title.Visibility = _plotPresenter.ProfilePlotAppearance.ChartTitle.Visible ? DefaultBoolean.True : DefaultBoolean.False;
                        title.Text = _plotPresenter.ProfilePlotAppearance.ChartTitle.Text;
                        title.Alignment = _plotPresenter.ProfilePlotAppearance.TitleAlignment;
                        // The font is rebuilt from the configured name and size only, so any style
                        // on the appearance font, such as bold, is not carried over.
                        title.Font = new Font(_plotPresenter.ProfilePlotAppearance.ChartTitle.Font.Name, _plotPresenter.ProfilePlotAppearance.ChartTitle.Size);
                        title.TextColor = _plotPresenter.ProfilePlotAppearance.ChartTitle.Color;
                        break;
                    case 1:
                        title.Visibility = _plotPresenter.ProfilePlotAppearance.ChartSubTitle.Visible ? DefaultBoolean.True : DefaultBoolean.False;
                        title.Text = MetaDataText.Trim();
                        title.Alignment = _plotPresenter.ProfilePlotAppearance.SubTitleAlignment;
                        title.Font = new Font(_plotPresenter.ProfilePlotAppearance.ChartSubTitle.Font.Name, _plotPresenter.ProfilePlotAppearance.ChartSubTitle.Size);
                        title.TextColor = _plotPresenter.ProfilePlotAppearance.ChartSubTitle.Color;
                        break;
                    case 2: // time
                        title.Visibility = _plotPresenter.ProfilePlotAppearance.ChartSubTitle.Visible ? DefaultBoolean.True : DefaultBoolean.False;
                        title.Alignment = _plotPresenter.ProfilePlotAppearance.SubTitleAlignment;
                        title.Font = new Font(_plotPresenter.ProfilePlotAppearance.ChartSubTitle.Font.Name, _plotPresenter.ProfilePlotAppearance.ChartSubTitle.Size);
                        title.TextColor = _plotPresenter.ProfilePlotAppearance.ChartSubTitle.Color;
                        break;
                }
            }
            Chart.Legend.Visibility = _plotPresenter.ProfilePlotAppearance.ShowLegend ? DefaultBoolean.True : DefaultBoolean.False;
            foreach (var extraAxis in _dictionaryExtraXAxis.Values)
                extraAxis.Title.Visibility = _plotPresenter.ProfilePlotAppearance.ShowXAxisTitles ? DefaultBoolean.True : DefaultBoolean.False;
            AssignAxisAppearance(Diagram.AxisX, _plotPresenter.ProfilePlotAppearance.XAxisAppearance);
            AssignAxisAppearance(Diagram.AxisY, _plotPresenter.ProfilePlotAppearance.YAxisAppearance);
            // The right-hand Y appearance is applied only when a secondary Y axis exists, and only
            // to the first one.
            if (Diagram.SecondaryAxesY.Count > 0)
                AssignAxisAppearance(Diagram.SecondaryAxesY[0], _plotPresenter.ProfilePlotAppearance.YAxisAppearanceRight);
            UpdateXAxisText();

            // The event fires before EndUpdate, so when this method did its own BeginUpdate,
            // handlers run while the chart is still suspended and the wait form is open.
            if (OnAppearanceChanged != null)
                OnAppearanceChanged(_plotPresenter.ProfilePlotAppearance, new System.EventArgs());

            if (suspendLayout)EndUpdate();

        }

        /// <summary>
        /// Fills the table of contents with the grouped appearances before the first full refresh,
        /// which uses the default suspendLayout of true and so shows the wait form.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            barButtonItemStartAnimation.Caption = Resources.ButtonAnimationCaptionStart;
            foreach (var styleAppearance in _plotPresenter.ProfilePlotAppearance.GroupedSeriesAppearances)
                tableOfContent1.AddStyleAppearance(styleAppearance);

            tableOfContent1.UpdateContent();
            UpdateAllAppearances();
        }


        /// <summary>
        /// Configures a secondary X axis for one series: Tag holds its item type and the name comes
        /// from its title. ID series get bold text, a black axis line and no cross-axis tickmarks.
        /// The axis is visible only when IsExtraXAxis is set; its title starts hidden and is later
        /// governed by ShowXAxisTitles.
        /// </summary>
        private static void InitXAxis(SecondaryAxisX axis, IPlotSeries plotSeries)
        {
            ((ISupportInitialize)axis).BeginInit();
            axis.Tag = plotSeries.ItemType;
            axis.Name = "AxisX" + plotSeries.Title;
            axis.Alignment = AxisAlignment.Near;
            axis.Title.Alignment = StringAlignment.Near;
            axis.Title.Font = plotSeries.IsId ? new Font(axis.Label.Font, FontStyle.Bold) : axis.Label.Font;
            axis.Title.Visibility = DefaultBoolean.False;
            axis.Title.Text = plotSeries.Title;
            axis.Label.ResolveOverlappingOptions.AllowRotate = false;
            axis.Label.TextAlignment = StringAlignment.Center;
            axis.Label.Font = plotSeries.IsId ? new Font(axis.Label.Font, FontStyle.Bold) : axis.Label.Font;
            axis.Tickmarks.MinorVisible = false;
            axis.Tickmarks.CrossAxis = !plotSeries.IsId;
            if (plotSeries.IsId) axis.Color = Color.Black;
            axis.Visibility = plotSeries.IsExtraXAxis ? DefaultBoolean.Default : DefaultBoolean.False;
            ((ISupportInitialize)axis).EndInit();
        }

        private void InitControls()
        {
            var titles = Chart.Titles;
            // The two empty titles are placeholders that UpdateAllAppearances fills by index as
            // title and subtitle.
            titles.Add(new ChartTitle { Alignment = StringAlignment.Near, Text = string.Empty }); // Add a title
            titles.Add(new ChartTitle { Alignment = StringAlignment.Near, Text = string.Empty });

            if (Diagram != null)
            {
                // A manual Y visual range lets Chart_AxisVisualRangeChanged set the Y limits
                // itself to hold the aspect ratio.
                Diagram.AxisY.VisualRange.Auto = false;
                Diagram.AxisY.WholeRange.AlwaysShowZeroLevel = false;

                Diagram.AxisX.CrosshairAxisLabelOptions.Visibility = DefaultBoolean.True;
                Diagram.AxisX.CrosshairAxisLabelOptions.BackColor = Color.Gray;
                // Shows the crosshair X value with two decimals and a metre suffix, for example
                // 12.3456 becomes "12.35 m".
                Diagram.AxisX.CrosshairAxisLabelOptions.Pattern = "{A:F2} m";
            }

            Chart.Legend.Direction = LegendDirection.BottomToTop;

            Chart.CrosshairOptions.ShowValueLine = true;
            Chart.CrosshairOptions.ShowValueLabels = true;
            Chart.CrosshairOptions.ValueLineColor = Color.Gray;
            Chart.CrosshairOptions.ValueLineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            Chart.CrosshairOptions.ArgumentLineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            Chart.CrosshairOptions.ShowCrosshairLabels = false;
            Chart.CrosshairOptions.CrosshairLabelMode = CrosshairLabelMode.ShowCommonForAllSeries;

            Chart.RefreshDataOnRepaint = false;
            Chart.CacheToMemory = true;

            Chart.RuntimeHitTesting = false;
            Chart.MouseDoubleClick += Chart_MouseDoubleClick;
            Chart.ObjectHotTracked += Chart_ObjectHotTracked;
            Chart.CustomPaint += Chart_CustomPaint;
            Chart.MouseDown += Chart_MouseDown;
            Chart.MouseUp += Chart_MouseUp;
            Chart.MouseMove += Chart_MouseMove;
            Chart.AxisVisualRangeChanged += Chart_AxisVisualRangeChanged;
            

            InitXAxisText();
            UpdateXAxisText();
            EnableTimeSeriesBar(false);

            // Combines the current culture's short date and long time patterns, for example
            // "M/d/yyyy h:mm:ss tt" under en-US. The same pattern is applied to the display
            // format, edit format and mask so all three agree.
            var dateFormat = string.Format("{0} {1}", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern,
                System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern);
            repositoryItemTimeEdit1.DisplayFormat.FormatType = FormatType.DateTime;
            repositoryItemTimeEdit1.DisplayFormat.FormatString = dateFormat;
            repositoryItemTimeEdit1.EditFormat.FormatType = FormatType.DateTime;
            repositoryItemTimeEdit1.EditFormat.FormatString = dateFormat;
            repositoryItemTimeEdit1.Mask.EditMask = dateFormat;


            tableOfContent1.OnAddItem += TableOfContent1_OnAddItem;
            tableOfContent1.OnStyleRemoved += TableOfContent1_OnStyleRemoved;
            tableOfContent1.OnAppearanceChanged += TableOfContent1_OnAppearanceChanged;
            tableOfContent1.OnSequenceChanged += TableOfContent1_OnSequenceChanged;
            tableOfContent1.OnDroppedObject += TableOfContent1_OnDroppedObject;

            EnableActionButtons = false;
            // Paired with the handler below, which cancels every docking start, so the dock panels
            // cannot be moved by dragging.
            dockManager1.StartDocking += DockManager1_StartDocking;
        }

        private void DockManager1_StartDocking(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// When the Y axis ratio is enabled, a change to the X visual range resizes the Y range to
        /// xRange / ratio around its current midpoint. For example, with ratio 2, an X range of 100
        /// and a Y range of 0..80, the midpoint is 40 and Y becomes 15..65. Changes on other axes
        /// are ignored.
        /// </summary>
        private void Chart_AxisVisualRangeChanged(object sender, DevExpress.XtraCharts.AxisRangeChangedEventArgs e)
        {
            if (e.Axis == Diagram.AxisX)
            {
                if (!_plotPresenter.ProfilePlotAppearance.YAxisAppearance.VisualRange.RatioEnabled)
                    return;
                decimal ratio = _plotPresenter.ProfilePlotAppearance.YAxisAppearance.VisualRange.Ratio;
                double xRange = Convert.ToDouble(e.Axis.VisualRange.MaxValue) - Convert.ToDouble(e.Axis.VisualRange.MinValue);
                double yRange = Convert.ToDouble(Diagram.AxisY.VisualRange.MaxValue) - Convert.ToDouble(Diagram.AxisY.VisualRange.MinValue);
                const double delta = 0.001;
                // Skips the update when the current Y/X proportion is already within 0.001 of
                // 1/ratio.
                if (Math.Abs(1/(double)ratio - yRange/xRange) < delta)
                    return;
                double midPoint = (Convert.ToDouble(Diagram.AxisY.VisualRange.MinValue) + Convert.ToDouble(Diagram.AxisY.VisualRange.MaxValue)) / 2;
                Diagram.AxisY.VisualRange.MaxValue = midPoint + xRange / (double)ratio / 2;
                Diagram.AxisY.VisualRange.MinValue = midPoint - xRange / (double)ratio / 2;
            }
        }

        /// <summary>
        /// Reorders the chart series to follow the table-of-contents order. The list is reversed so
        /// that the last style is processed first, and each member series of a style is swapped
        /// against the chart series in turn. The whole pass runs inside BeginUpdate and EndUpdate.
        /// </summary>
        private void TableOfContent1_OnSequenceChanged(object sender, System.EventArgs e)
        {
            var toc = sender as TableOfContent;
            if (toc == null) return;
            BeginUpdate();
            var list = toc.StyleAppeareanceList.Cast<ISeriesAppearance>().ToList();
            list.Reverse();
            foreach (var style in list)
            {
                foreach (var seriesAppearance in _plotPresenter.ProfilePlotAppearance.SeriesAppearances.Where(s => s.GroupName == style.GroupName))
                {
                    var series = seriesAppearance as IPlotSeries;
                    if (series == null) continue;
                    // Iterates over a snapshot because Swap changes Chart.Series while the loop
                    // runs.
                    foreach (var seriesItem in Chart.Series.ToList())
                    {
                        // Only swaps series that have a chart series mapped in _dictionarySeries
                        // and whose mapped series is still in the chart.
                        if (_dictionarySeries.ContainsKey(series) && Chart.Series.Contains(_dictionarySeries[series]))
                            Chart.Series.Swap(_dictionarySeries[series], seriesItem);
                    }
                }
            }
            EndUpdate();
        }

    }
}
