/*
 * A WinForms user control that draws profile series on a DevExpress chart and keeps its data,
 * appearance and time step in a ProfilePlotPresenter, mirroring each presenter series into a chart
 * Series through a dictionary. Assigning ProfilePlotDataSource first hides legend entries for all
 * but the first series of each group, then hands the source to the presenter and adds every
 * presenter series to the chart inside an init bracket. Setting TimeStep pushes the value into the
 * presenter, the goto editor and the chart title at index 2, then starts a background thread
 * running DoUpdateTsSeries. ClearChart always strips constant lines, strips and custom labels from
 * the X axes, and with clearAllData also removes removable series, time data and annotations and
 * disables the toolbar actions. The Diagram property creates and configures an XYDiagram on first
 * access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using LANNOLOR.Chart.ProfilePlot.Interface;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    public partial class ProfilePlotControl : UserControl, IProfilePlot
    {
        /// <summary>
        /// Standard fixed-point format with two decimals, so 3.14159 is written as "3.14".
        /// </summary>
        private const string DoubleFormat = "F2";

        // Private fields
        private readonly ProfilePlotPresenter _plotPresenter = new ProfilePlotPresenter();
 
        // Private dictionary to link series to data
        private readonly Dictionary<IPlotSeries, Series> _dictionarySeries = new Dictionary<IPlotSeries, Series>();

        // Dictionary to keep track of xAxis
        private readonly Dictionary<Series, SecondaryAxisX> _dictionaryExtraXAxis =
            new Dictionary<Series, SecondaryAxisX>();

        // Tooltip for hover over points
        private readonly ToolTip _toolTip = new ToolTip();

        // Time Step Animation Related Data.
        private readonly System.Windows.Forms.Timer _timerAnimation = new System.Windows.Forms.Timer();

        /// <summary>
        /// Starts at -1; ClearChart with clearAllData resets it to 0.
        /// </summary>
        private int _timeStep = -1;

        // Sparsing Wait dialog.
        private readonly SplashScreenManager _splashScreenManager;

        // Field that will contain a pointer to a function to update timeseries.
        private Action _updateTsSeriesAction;

        private Color _selectionColor = SystemColors.Highlight;
        /// <summary>
        /// Alpha 30 holds only until SelectionColor is set, which rebuilds this colour from the new
        /// colour with alpha 50.
        /// </summary>
        private Color _selectionRectColor = Color.FromArgb(30, SystemColors.Highlight);

        // Selection rectangle
        private Rectangle _selectionRectangle = Rectangle.Empty;

        private Point _firstSelectionPoint;
        private Point _secoundSelectionPoint;

        private const string XAxisTextName = "XAxisText";
        /// <summary>
        /// Replaced through the Selection setter, which then calls UpdateSelection.
        /// </summary>
        private List<KeyValuePair<Tables, IEnumerable<string>>> _selectionList = new List<KeyValuePair<Tables, IEnumerable<string>>>();

        private bool _allowSelect;
        private string _defaultSourceName = string.Empty;

        public ProfilePlotControl()
        {
            // Runs first so the designer-created chart, bars and menu items exist before the timer
            // and InitControls use them.
            InitializeComponent();
            _splashScreenManager = new SplashScreenManager(ParentForm, typeof(ProfilePlotWaitForm), true, true);
            // A WinForms timer cannot tick faster than the system timer resolution, so 1 ms
            // amounts to ticking as often as the message loop allows.
            _timerAnimation.Interval = 1;
            _timerAnimation.Tick += _timerAnimation_Tick;
            InitControls();
        }

        public event EventHandler CreatePlotDocument;
        public event EventHandler OnNewPlot;
        public event EventHandler OnPlotUpdate;
        public event EventHandler OnReversePlot;
        public event EventHandler OnAppearanceChanged;
        public event EventHandler OnSelectionChanged;

        /// <summary>
        /// Write-only; shows or hides every bar in barManager1 at once.
        /// </summary>
        public bool ToolbarVisible
        {
            set
            {
                foreach (Bar bar in barManager1.Bars)
                {
                    bar.Visible = value;
                }
            }
        }

        /// <summary>
        /// Hidden keeps the designer from serializing this runtime value into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IProfilePlotDataSource ProfilePlotDataSource
        {
            get
            {
                if (_plotPresenter == null) return null;
                return _plotPresenter.ProfilePlotDataSource;
            }
            set
            {
                // A null source is ignored and leaves the current chart untouched.
                if (_plotPresenter == null || value == null) return;
                Chart.BeginInit();
                Chart.SuspendLayout();

                // Show only the first series of each group in the legend.
                foreach (var groupedSeries in _plotPresenter.Series.Where(s => !string.IsNullOrEmpty(s.GroupName)).GroupBy(s => s.GroupName))
                {
                    for (var i = 1; i < groupedSeries.Count(); i++)
                    {
                        groupedSeries.ElementAt(i).IsShowInLegend = false;
                    }
                }

                _plotPresenter.ProfilePlotDataSource = value;

                // Add series to the chart.
                foreach (var series in _plotPresenter.Series)
                {
                    AddPlotSeries(series);
                }

                Chart.EndInit();
                // false means no layout pass is forced here; layout happens on the next normal
                // layout cycle.
                Chart.ResumeLayout(false);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<IPlotSeries> Series
        {
            get { return _plotPresenter.Series; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<IPlotSeries> DataSeries
        {
            get { return _plotPresenter.DataSeries; }
            set { _plotPresenter.DataSeries = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<LANNOLOR.ResultPresenter.ResultDataService.Interface.TsFileProperties> ResultFiles
        {
            get { return _plotPresenter.ResultItems.ResultFiles; }
            set { _plotPresenter.ResultItems.ResultFiles = value; }
        }

        public IProfilePlotAppearance ProfilePlotAppearance
        {
            get { return _plotPresenter.ProfilePlotAppearance; }
        }

        public Action ZoomFullExtentAction
        {
            get
            {
                // Each read returns a new delegate that calls the toolbar handler with null sender
                // and args, as if the button were clicked.
                return () => ZoomFullExtent_ItemClick(null, null);
            }
        }

        public Color SelectionColor
        {
            get { return _selectionColor; }
            set
            {
                _selectionColor = value;
                _selectionRectColor = Color.FromArgb(50, _selectionColor);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<KeyValuePair<Tables, IEnumerable<string>>> Selection
        {
            // Returns the live list, so changing it in place does not call UpdateSelection; only
            // assigning a new list does.
            get { return _selectionList; }

            set
            {
                // A null assignment is ignored and keeps the current selection.
                if (value == null) return;
                _selectionList = value;
                UpdateSelection();
            }
        }

        public DateTime TimeStep
        {
            get { return _plotPresenter.TimeStep; }
            set
            {
                _plotPresenter.TimeStep = value;
                // Reads back the presenter's value, so the editor and title reflect whatever the
                // presenter stored.
                barEditItemGotoTimeStep.EditValue = _plotPresenter.TimeStep;
                Chart.Titles[2].Text = string.Format("{0}: {1}", "Time step", _plotPresenter.TimeStepString);
                // Every set starts a new thread; IsBackground keeps it from holding the process
                // open, and Start(null) passes null as the thread parameter to DoUpdateTsSeries.
                var updateThread = new Thread(DoUpdateTsSeries) { IsBackground = true, Priority = ThreadPriority.BelowNormal };
                updateThread.SetApartmentState(ApartmentState.MTA);
                updateThread.Start(null);
            }
        }

        /// <summary>
        /// Property with meta data from MIKE 1D
        /// </summary>
        public Dictionary<MetaData, string> MetaDataDictionary { get; set; }

        private XYDiagram Diagram
        {
            get
            {
                // Any Diagram that is null or not an XYDiagram is replaced by a new configured
                // one, so later calls reuse it.
                var diagram = Chart.Diagram as XYDiagram;
                if (diagram == null)
                {
                    diagram = new XYDiagram();
                    // x - axis
                    diagram.AxisX.Title.Alignment = StringAlignment.Far;
                    diagram.AxisX.VisibleInPanesSerializable = "-1";
                    diagram.AxisX.Title.Antialiasing = true;
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowStagger = false;
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowRotate = false;

                    // y - axis
                    diagram.AxisY.Title.Alignment = StringAlignment.Far;
                    diagram.AxisY.VisibleInPanesSerializable = "-1";
                    diagram.AxisY.Title.Antialiasing = true;

                    //set zooming and scrolling
                    diagram.EnableAxisXScrolling = true;
                    diagram.EnableAxisXZooming = true;
                    diagram.EnableAxisYScrolling = true;
                    diagram.EnableAxisYZooming = true;

                    Chart.Diagram = diagram;
                }

                return diagram;
            }
        }

        /// <summary>
        /// Builds a multi-line subtitle: each flag set in SubTitleData whose key is present in
        /// MetaDataDictionary adds one "label: value" line; for example ProjectFolder and
        /// ScenarioId both set and present give two lines, each ending in "\n". Returns an empty
        /// string when nothing applies.
        /// </summary>
        private string MetaDataText
        {
            get
            {
                var subTitle = string.Empty;

                if (MetaDataDictionary != null)
                {
                    var subtitleFormat = "{0}: {1}";
                    if (_plotPresenter.ProfilePlotAppearance.SubTitleAlignment == IsoAlignment.Leading)
                    {
                        // Leading alignment swaps the space for a tab so the values line up in a
                        // column.
                        subtitleFormat = "{0}:\t{1}";
                    }

                    if ((_plotPresenter.ProfilePlotAppearance.SubTitleData & MetaData.ProjectFolder) == MetaData.ProjectFolder 
                        && MetaDataDictionary.ContainsKey(MetaData.ProjectFolder))
                    {
                        subTitle += string.Format(subtitleFormat, Properties.Resources.SubtitleProjectFile, MetaDataDictionary[MetaData.ProjectFolder]) + "\n";
                    }
                    if ((_plotPresenter.ProfilePlotAppearance.SubTitleData & MetaData.DfsuFile) == MetaData.DfsuFile 
                        && MetaDataDictionary.ContainsKey(MetaData.DfsuFile))
                    {
                        subTitle += string.Format(subtitleFormat, Properties.Resources.SubtitleDatabase, MetaDataDictionary[MetaData.DfsuFile]) + "\n";
                    }
                    if ((_plotPresenter.ProfilePlotAppearance.SubTitleData & MetaData.Title) == MetaData.Title 
                        && MetaDataDictionary.ContainsKey(MetaData.Title))
                    {
                        subTitle += string.Format(subtitleFormat, Properties.Resources.SubtitleProjectTitle, MetaDataDictionary[MetaData.Title]) + "\n";
                    }
                    if ((_plotPresenter.ProfilePlotAppearance.SubTitleData & MetaData.ScenarioId) == MetaData.ScenarioId 
                        && MetaDataDictionary.ContainsKey(MetaData.ScenarioId))
                    {
                        subTitle += string.Format(subtitleFormat, Properties.Resources.SubtitleScenario, MetaDataDictionary[MetaData.ScenarioId]) + "\n";
                    }
                }

                // Add user chart subtitle
                if ((_plotPresenter.ProfilePlotAppearance.SubTitleData & MetaData.ChartSubTitle) == MetaData.ChartSubTitle)
                {
                    subTitle += _plotPresenter.ProfilePlotAppearance.ChartSubTitle.Text + "\n";
                }
                return subTitle;
            }
        }

        /// <summary>
        /// Wrapped in BeginUpdate and EndUpdate; without clearAllData only the X-axis constant
        /// lines, strips and custom labels are removed and all series stay.
        /// </summary>
        public void ClearChart(bool clearAllData = false)
        {
            BeginUpdate();

            // Clean up from all annotations.
            foreach (Axis2D axis in Diagram.GetAllAxesX())
            {
                axis.ConstantLines.Clear();
                axis.Strips.Clear();
                axis.CustomLabels.Clear();
            }

            // Clean up from all series.
            if (clearAllData)
            {
                // Copied into a separate list because the loop removes from Series; enumerating
                // the live query while removing would throw InvalidOperationException.
                var tmpSeries = new List<IPlotSeries>();
                tmpSeries.AddRange(Series.Where(s => s.AllowRemoveFromToc));
                foreach (var series in tmpSeries)
                {
                    // The dictionary lookup comes first, before the series is detached from the
                    // presenter and the mapping; a removable series with no entry in
                    // _dictionarySeries makes the indexer throw KeyNotFoundException.
                    Chart.Series.Remove(_dictionarySeries[series]);
                    _plotPresenter.Series.Remove(series);
                    RemovePlotSeries(series);
                    _plotPresenter.ProfilePlotAppearance.SeriesAppearances.Remove(series);
                    tableOfContent1.RemoveStyleAppearance(series);
                }

                // Detaching the data source and refreshing drops any data still bound to the chart
                // after the series are gone.
                Chart.DataSource = null;
                Chart.RefreshData();

                tableOfContent1.UpdateContent();

                ProfilePlotDataSource.AllDateTimes.Clear();
                ProfilePlotDataSource.NetworkData.Clear();
                _timeStep = 0;
                // Goes through the TimeStep setter, so it also updates the editor and title and
                // starts an update thread; the lines below then blank the editor and title again,
                // so this order matters.
                TimeStep = new DateTime(0);
                EnableActionButtons = false;
                EnableTimeSeriesBar(false);

                barEditItemGotoTimeStep.EditValue = null;
                Chart.Titles[2].Text = string.Empty;
                Chart.Annotations.BeginUpdate();
                Chart.Annotations.Clear();
                Chart.Annotations.EndUpdate();

                // Puts back the X-axis text annotation after Annotations.Clear removed it.
                InitXAxisText();
            }

            EndUpdate();
        }

        /// <summary>
        /// Enables or disables the toolbar buttons and the matching context-menu items together, so
        /// both stay in step.
        /// </summary>
        private bool EnableActionButtons
        {
            set
            {
                barButtonItemRefreshPlot.Enabled = value;
                barButtonItemReversePlot.Enabled = value;
                barButtonItemCopy.Enabled = value;
                barButtonItemAddResultItem.Enabled = value;
                BarButtonSelect.Enabled = value;
                BarButtonPrintPreview.Enabled = value;
                tsmiCopy.Enabled = value;
                tsmiReversePlot.Enabled = value;
            }
        }
    }
}
