/*
 * Edits a profile-plot appearance object through a tabbed set of editors: title and subtitle, plot
 * mode and node options, series styles, axes, X-axis series tables, labels, and file storage. The
 * constructor builds the controls and fills item lists, numeric ranges and grid columns using the
 * default _options. Assigning Options replaces that object and pushes its values into the editors
 * through UpdateControls. The change handlers wired in the designer write edits straight into
 * _options, so there is no separate apply step. The label grid also depends on LoadedNodes and
 * LoadedEdges, and moves labels between the annotation lists of the series named "Node Id" and
 * "Edge Id".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Chart.ProfilePlot.Interface;
using LANNOLOR.Chart.ProfilePlot.UI.Properties;
using LANNOLOR.Chart.TOC.Interface;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LANNOLOR.Chart.ProfilePlot.UI.Options
{
    public partial class OptionsControl : UserControl
    {
        /// <summary>
        /// Holds the last value given to InitialScope. Only its getter reads it back; it does not
        /// affect anything after the tab is selected.
        /// </summary>
        private OptionScope _optionScope;
        /// <summary>
        /// Every editor reads from and writes to this object. It starts as a fresh
        /// ProfilePlotAppearance because InitControls runs in the constructor, before any caller
        /// can set Options. At that point the grids need real lists to bind to and columns to
        /// configure.
        /// </summary>
        private IProfilePlotAppearance _options = new ProfilePlotAppearance();

        /// <summary>
        /// InitializeComponent must run first because InitControls fills item lists and configures
        /// grid columns of the controls it creates.
        /// </summary>
        public OptionsControl()
        {
            InitializeComponent();
            InitControls();
        }

        /// <summary>
        /// Hidden from designer serialization so the form designer does not try to write the
        /// appearance object into generated code. Setting it reloads the editors from the new
        /// object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IProfilePlotAppearance Options
        {
            get { return _options; }
            set
            {
                // _options is replaced before UpdateControls runs. Any change handler raised while
                // the editors are filled therefore writes into the new object, not the old one. A
                // null value is stored, but UpdateControls then returns at once and the editors
                // keep showing the previous values.
                _options = value;
                UpdateControls();
            }
        }

        /// <summary>
        /// Selects the tab that matches the scope the options were opened for. Reading it back
        /// returns the stored scope.
        /// </summary>
        public OptionScope InitialScope
        {
            get { return _optionScope; }
            set
            {
                _optionScope = value;
                // Chart opens "Graphical data", XAxis opens "X-Axes data", and Annotation opens
                // "Labels". Any other scope leaves the selected tab as it was, which is "General"
                // from the designer unless it was changed earlier.
                switch (_optionScope)
                {
                    case OptionScope.Chart:
                        xtraTabControl1.SelectedTabPage = xtraTabPageGraphicalData;
                        break;
                    case OptionScope.XAxis:
                        xtraTabControl1.SelectedTabPage = xtraTabPageTabularData;
                        break;
                    case OptionScope.Annotation:
                        xtraTabControl1.SelectedTabPage = xtraTabPageLabels;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps node names to a number. Its keys fill the Name drop-down of Node label rows, and
        /// the number for the picked name becomes that row's ZValue. It must be set before the
        /// label grid is used, because the label handlers index it directly.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDictionary<string, double> LoadedNodes { get; set; }

        /// <summary>
        /// Works like LoadedNodes, but for Edge label rows: its keys become the Name choices and
        /// its numbers the ZValue.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDictionary<string, double> LoadedEdges { get; set; }

        #region Private methods

        /// <summary>
        /// One-time setup of editor item lists, numeric ranges and the three grids. Grid columns
        /// are addressed by field name, so each name used below must match a property of the items
        /// in the list bound to that grid. The columns come from binding the grids to the default
        /// _options lists first.
        /// </summary>
        private void InitControls()
        {
            // The items are the boxed StringAlignment values Near, Center and Far. This lets the
            // alignment handlers cast EditValue straight back to StringAlignment.
            comboBoxEditTitleAlignment.Properties.Items.AddRange(Enum.GetValues(typeof(StringAlignment)));
            comboBoxEditTitleStyle.Properties.SelectAllItemVisible = false;
            comboBoxEditTitleStyle.Properties.ShowButtons = false;
            // FontStyle is a flags enum, so the checked combo can hold several styles at once. Its
            // edit value is read back as comma-separated names, for example "Bold, Italic", and
            // parsed by the style handlers.
            comboBoxEditTitleStyle.Properties.Items.AddRange(Enum.GetValues(typeof(FontStyle)).Cast<object>().ToArray());
            comboBoxEditSubtitleAlignment.Properties.Items.AddRange(Enum.GetValues(typeof(StringAlignment)));
            comboBoxEditSubtitleStyle.Properties.SelectAllItemVisible = false;
            comboBoxEditSubtitleStyle.Properties.ShowButtons = false;
            comboBoxEditSubtitleStyle.Properties.Items.AddRange(Enum.GetValues(typeof(FontStyle)).Cast<object>().ToArray());
            // MetaData values are offered as checkable items. The chosen set is parsed back into
            // SubTitleData, and its Text flag decides whether the subtitle text box can be edited.
            checkedComboBoxEditSubtitleType.Properties.DataSource = Enum.GetValues(typeof(MetaData));

            // Accepted ranges are 1 to 32 for the four text sizes and 1 to 100 for the axis line
            // width. UpdateControls assigns stored values directly to Value, and NumericUpDown
            // throws ArgumentOutOfRangeException for anything outside these bounds. Stored sizes
            // and widths must therefore stay inside them.
            numericUpDownTitleSize.Minimum = 1;
            numericUpDownTitleSize.Maximum = 32;
            numericUpDownSubtitleSize.Minimum = 1;
            numericUpDownSubtitleSize.Maximum = 32;
            numericUpDownAxisTitleSize.Minimum = 1;
            numericUpDownAxisTitleSize.Maximum = 32;
            numericUpDownAxisLabelSize.Minimum = 1;
            numericUpDownAxisLabelSize.Maximum = 32;
            numericUpDownAxisWidth.Minimum = 1;
            numericUpDownAxisWidth.Maximum = 100;
            comboBoxEditAxisTitleStyle.Properties.SelectAllItemVisible = false;
            comboBoxEditAxisTitleStyle.Properties.ShowButtons = false;
            comboBoxEditAxisTitleStyle.Properties.Items.AddRange(Enum.GetValues(typeof(FontStyle)).Cast<object>().ToArray());
            comboBoxEditAxisLabelStyle.Properties.SelectAllItemVisible = false;
            comboBoxEditAxisLabelStyle.Properties.ShowButtons = false;
            comboBoxEditAxisLabelStyle.Properties.Items.AddRange(Enum.GetValues(typeof(FontStyle)).Cast<object>().ToArray());

            // Plot modes are offered as checkable items. CheckedComboBoxEditMode_EditValueChanged
            // parses the resulting text back into a PlotMode.
            checkedComboBoxEditMode.Properties.DataSource = Enum.GetValues(typeof(PlotMode));
            // These are the fields a node label can show. The picked text is stored in NodeLabel.
            comboBoxEditNodeLabel.Properties.Items.AddRange(ProfilePlotHelper.NodeLabelFieldNames);

            // The common X-axis table lists SeriesXAxisCommon. The lines below hide the styling,
            // marker, table-of-contents and annotation columns of the bound items, so the table
            // concentrates on naming and X-axis choices.
            gridControlXAxisDataCommon.DataSource = _options.SeriesXAxisCommon;
            gridViewXAxisDataCommon.OptionsView.ShowDetailButtons = false;
            gridViewXAxisDataCommon.Columns["AllowRemoveFromToc"].Visible = false;
            gridViewXAxisDataCommon.Columns["DashStyleSupport"].Visible = false;
            gridViewXAxisDataCommon.Columns["DrawingIndex"].Visible = false;
            gridViewXAxisDataCommon.Columns["MarkerSupport"].Visible = false;
            gridViewXAxisDataCommon.Columns["PointStyle"].Visible = false;
            gridViewXAxisDataCommon.Columns["ShapeType"].Visible = false;
            gridViewXAxisDataCommon.Columns["Size"].Visible = false;
            gridViewXAxisDataCommon.Columns["SourceIndex"].Visible = false;
            gridViewXAxisDataCommon.Columns["Target"].Visible = false;
            gridViewXAxisDataCommon.Columns["Visible"].Visible = false;
            gridViewXAxisDataCommon.Columns["Color"].Visible = false;
            gridViewXAxisDataCommon.Columns["Width"].Visible = false;
            gridViewXAxisDataCommon.Columns["DashStyle"].Visible = false;
            gridViewXAxisDataCommon.Columns["TocGroupName"].Visible = false;
            gridViewXAxisDataCommon.Columns["TocSource"].Visible = false;
            gridViewXAxisDataCommon.Columns["LineColor"].Visible = false;
            gridViewXAxisDataCommon.Columns["MarkerStyle"].Visible = false;
            gridViewXAxisDataCommon.Columns["MarkerColor"].Visible = false;
            gridViewXAxisDataCommon.Columns["MarkerSize"].Visible = false;
            gridViewXAxisDataCommon.Columns["ShowMarker"].Visible = false;
            gridViewXAxisDataCommon.Columns["MarkerFillStyle"].Visible = false;
            gridViewXAxisDataCommon.Columns["Mode"].Visible = false;
            gridViewXAxisDataCommon.Columns["IsShowInLegend"].Visible = false;
            gridViewXAxisDataCommon.Columns["AllowExtraXAxis"].Visible = false;
            gridViewXAxisDataCommon.Columns["IsLabel"].Visible = false;
            gridViewXAxisDataCommon.Columns["AllowContainAnnotations"].Visible = false;
            gridViewXAxisDataCommon.Columns["Annotations"].Visible = false;
            gridViewXAxisDataCommon.Columns["IsVerticalLine"].Visible = false;
            gridViewXAxisDataCommon.Columns["IsVerticalLineTitleVisible"].Visible = false;
            gridViewXAxisDataCommon.Columns["Source"].Visible = false;
            gridViewXAxisDataCommon.Columns["GroupName"].Visible = false;
            // GroupIndex 0 groups the rows by ItemType. UpdateControls expands this level so the
            // rows appear without a click.
            gridViewXAxisDataCommon.Columns["ItemType"].GroupIndex = 0;
            gridViewXAxisDataCommon.Columns["ItemType"].Caption = Resources.CaptionType;
            gridViewXAxisDataCommon.Columns["Name"].Caption = Resources.CaptionName;
            // Name identifies the series and is read-only here. Title, IsExtraXAxis and
            // ShowXAxisOnTop follow it in that column order.
            gridViewXAxisDataCommon.Columns["Name"].OptionsColumn.AllowEdit = false;
            gridViewXAxisDataCommon.Columns["Name"].VisibleIndex = 0;
            gridViewXAxisDataCommon.Columns["Title"].Caption = Resources.CaptionTitle;
            gridViewXAxisDataCommon.Columns["Title"].VisibleIndex = 1;
            gridViewXAxisDataCommon.Columns["IsExtraXAxis"].Caption = Resources.CaptionIsExtraXAxis;
            gridViewXAxisDataCommon.Columns["IsExtraXAxis"].VisibleIndex = 2;
            gridViewXAxisDataCommon.Columns["ShowXAxisOnTop"].Caption = Resources.CaptionShowXAxisOnTop;
            gridViewXAxisDataCommon.Columns["ShowXAxisOnTop"].VisibleIndex = 3;

            // The additional X-axis table lists SeriesXAxisExtra and hides the same kinds of
            // columns. The difference is that Source is kept as a grouping column instead of being
            // hidden.
            gridControlXAxisDataExtra.DataSource = _options.SeriesXAxisExtra;
            gridViewXAxisDataExtra.Columns["Visible"].Visible = false;
            gridViewXAxisDataExtra.Columns["AllowRemoveFromToc"].Visible = false;
            gridViewXAxisDataExtra.Columns["DashStyleSupport"].Visible = false;
            gridViewXAxisDataExtra.Columns["DrawingIndex"].Visible = false;
            gridViewXAxisDataExtra.Columns["MarkerSupport"].Visible = false;
            gridViewXAxisDataExtra.Columns["PointStyle"].Visible = false;
            gridViewXAxisDataExtra.Columns["ShapeType"].Visible = false;
            gridViewXAxisDataExtra.Columns["Size"].Visible = false;
            gridViewXAxisDataExtra.Columns["SourceIndex"].Visible = false;
            gridViewXAxisDataExtra.Columns["Target"].Visible = false;
            gridViewXAxisDataExtra.Columns["Color"].Visible = false;
            gridViewXAxisDataExtra.Columns["Width"].Visible = false;
            gridViewXAxisDataExtra.Columns["DashStyle"].Visible = false;
            gridViewXAxisDataExtra.Columns["TocGroupName"].Visible = false;
            gridViewXAxisDataExtra.Columns["TocSource"].Visible = false;
            gridViewXAxisDataExtra.Columns["LineColor"].Visible = false;
            gridViewXAxisDataExtra.Columns["MarkerStyle"].Visible = false;
            gridViewXAxisDataExtra.Columns["MarkerColor"].Visible = false;
            gridViewXAxisDataExtra.Columns["MarkerSize"].Visible = false;
            gridViewXAxisDataExtra.Columns["ShowMarker"].Visible = false;
            gridViewXAxisDataExtra.Columns["MarkerFillStyle"].Visible = false;
            gridViewXAxisDataExtra.Columns["Mode"].Visible = false;
            gridViewXAxisDataExtra.Columns["IsShowInLegend"].Visible = false;
            gridViewXAxisDataExtra.Columns["AllowExtraXAxis"].Visible = false;
            gridViewXAxisDataExtra.Columns["IsLabel"].Visible = false;
            gridViewXAxisDataExtra.Columns["AllowContainAnnotations"].Visible = false;
            gridViewXAxisDataExtra.Columns["Annotations"].Visible = false;
            gridViewXAxisDataExtra.Columns["IsVerticalLine"].Visible = false;
            gridViewXAxisDataExtra.Columns["IsVerticalLineTitleVisible"].Visible = false;
            // Unlike the common table, ShowXAxisOnTop is hidden here. Only Name, Title and
            // IsExtraXAxis get a VisibleIndex in this table.
            gridViewXAxisDataExtra.Columns["ShowXAxisOnTop"].Visible = false;
            gridViewXAxisDataExtra.Columns["GroupName"].Visible = false;
            // Rows are grouped on two levels: first ItemType, then Source under the "Table"
            // caption. UpdateControls expands only the ItemType level.
            gridViewXAxisDataExtra.Columns["ItemType"].GroupIndex = 0;
            gridViewXAxisDataExtra.Columns["ItemType"].Caption = Resources.CaptionType;
            gridViewXAxisDataExtra.Columns["Source"].GroupIndex = 1;
            gridViewXAxisDataExtra.Columns["Source"].Caption = Resources.CaptionTable;
            gridViewXAxisDataExtra.Columns["Name"].Caption = Resources.CaptionName;
            gridViewXAxisDataExtra.Columns["Name"].OptionsColumn.AllowEdit = false;
            gridViewXAxisDataExtra.Columns["Name"].VisibleIndex = 0;
            gridViewXAxisDataExtra.Columns["Title"].Caption = Resources.CaptionTitle;
            gridViewXAxisDataExtra.Columns["Title"].VisibleIndex = 1;
            gridViewXAxisDataExtra.Columns["IsExtraXAxis"].Caption = Resources.CaptionIsExtraXAxis;
            gridViewXAxisDataExtra.Columns["IsExtraXAxis"].VisibleIndex = 2;

            // The label table lists _options.Labels. Its ItemType and Name cells use drop-down
            // editors whose text cannot be typed, so a label points at a node or edge picked from
            // a list.
            gridControlLabels.DataSource = _options.Labels;
            // DisableTextEditor limits input to the list entries. Sorted orders those entries
            // alphabetically.
            var repositoryComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox
            {
                TextEditStyle =  DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                Sorted = true
            };
            // A label refers either to a node or to an edge.
            repositoryComboBox.Items.AddRange(new object[] { ItemType.Node, ItemType.Edge });
            gridViewLabels.Columns["ItemType"].Caption = Resources.CaptionType;
            gridViewLabels.Columns["ItemType"].ColumnEdit = repositoryComboBox;
            // The handler is attached to the repository item, so it runs for the in-place editor
            // of whichever row is being edited. That is why
            // LabelItemTypeColumnEdit_EditValueChanged casts its sender to ComboBoxEdit.
            gridViewLabels.Columns["ItemType"].ColumnEdit.EditValueChanged += LabelItemTypeColumnEdit_EditValueChanged;
            gridViewLabels.Columns["ItemType"].VisibleIndex = 0;
            gridViewLabels.Columns["Name"].Caption = Resources.CaptionName;
            // The Name editor starts empty. Its items are replaced from the LoadedNodes or
            // LoadedEdges keys whenever the focused row or its ItemType changes. One editor serves
            // every row, so its list holds the names for the row handled last.
            gridViewLabels.Columns["Name"].ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox
            {
                TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                Sorted = true
            };
            // Picking a name copies the matching Z value into the row.
            gridViewLabels.Columns["Name"].ColumnEdit.EditValueChanged += LabelNameColumnEdit_EditValueChanged;
            gridViewLabels.Columns["Name"].VisibleIndex = 1;
            gridViewLabels.Columns["Visible"].Caption = Resources.CaptionVisible;
            gridViewLabels.Columns["Visible"].VisibleIndex = 2;
            gridViewLabels.Columns["Text"].Caption = Resources.CaptionText;
            gridViewLabels.Columns["Text"].VisibleIndex = 3;
            gridViewLabels.Columns["Chainage"].Caption = Resources.CaptionChainage;
            gridViewLabels.Columns["Chainage"].VisibleIndex = 4;
            gridViewLabels.Columns["ZValue"].Caption = Resources.CaptionZValue;
            gridViewLabels.Columns["ZValue"].VisibleIndex = 5;
            // When focus moves to another row, the Name choices and the Chainage edit right are
            // refreshed. When an ItemType cell value changes, only the Chainage edit right is
            // refreshed.
            gridViewLabels.FocusedRowChanged += GridViewLabels_FocusedRowChanged;
            gridViewLabels.CellValueChanged += GridViewLabels_CellValueChanged;
        }

        /// <summary>
        /// Copies the settings of _options into the editors and rebinds the grids. It runs after
        /// Options is set, after labels are added, deleted or loaded, and after New or Load
        /// replaces the data. Setting an editor's value can raise its change handler, which then
        /// writes the same value back into _options.
        /// </summary>
        private void UpdateControls()
        {
            // With no options there is nothing to show, and the editors keep whatever they held.
            if (_options == null) return;

            //General tab page
            checkEditShowTitle.Checked = _options.ChartTitle.Visible;
            // The title text box is editable only while the title is shown, matching
            // CheckEditShowTitle_CheckedChanged.
            textBoxTitle.Enabled = _options.ChartTitle.Visible;
            textBoxTitle.Text = _options.ChartTitle.Text;
            // The float size is cast to decimal for the numeric editor. A size outside 1 to 32
            // throws here.
            numericUpDownTitleSize.Value = (decimal)_options.ChartTitle.Size;
            colorEditTitle.Color = _options.ChartTitle.Color;
            fontEditTitle.Font = _options.ChartTitle.Font;
            // Both Font and EditValue (the family name) are set so the editor shows the stored
            // family. Size and style come from separate fields and are shown by their own editors.
            fontEditTitle.EditValue = _options.ChartTitle.Font.Name;
            comboBoxEditTitleAlignment.EditValue = _options.TitleAlignment;
            comboBoxEditTitleStyle.EditValue = _options.ChartTitle.Style;
                               
            checkEditShowSubtitle.Checked = _options.ChartSubTitle.Visible;
            checkedComboBoxEditSubtitleType.Enabled = _options.ChartSubTitle.Visible;
            checkedComboBoxEditSubtitleType.EditValue = _options.SubTitleData;
            // The subtitle text box needs two things: the subtitle must be shown and SubTitleData
            // must include the Text flag. For example, Text set but Visible false keeps the box
            // disabled.
            textBoxSubtitleText.Enabled = _options.ChartSubTitle.Visible && _options.SubTitleData.HasFlag(MetaData.Text);
            textBoxSubtitleText.Text = _options.ChartSubTitle.Text;
            numericUpDownSubtitleSize.Value = (decimal)_options.ChartSubTitle.Size;
            colorEditSubtitle.Color = _options.ChartSubTitle.Color;
            fontEditSubtitle.Font = _options.ChartSubTitle.Font;
            fontEditSubtitle.EditValue = _options.ChartSubTitle.Font.Name;
            comboBoxEditSubtitleAlignment.EditValue = _options.SubTitleAlignment;
            comboBoxEditSubtitleStyle.EditValue = _options.ChartSubTitle.Style;
                                
            checkEditShowLegend.Checked = _options.ShowLegend;
            checkEditShowXAxisTitles.Checked = _options.ShowXAxisTitles;
            checkEditShowXAxisText.Checked = _options.ShowXAxisText;

            //Graphical data tab page
            checkedComboBoxEditMode.SetEditValue(_options.Mode);
            // Booleans map to two check states only, so the editor never shows the indeterminate
            // state.
            checkEditShowNodeAxis.CheckState = _options.ShowNodeAxis ? CheckState.Checked : CheckState.Unchecked;
            checkEditShowNodeLabel.CheckState = _options.ShowNodeLabel ? CheckState.Checked : CheckState.Unchecked;
            // The node label field list can only be changed while node labels are shown.
            comboBoxEditNodeLabel.Enabled = _options.ShowNodeLabel;
            comboBoxEditNodeLabel.EditValue = _options.NodeLabel;
            checkEditShowCriticalLevel.CheckState = _options.ShowCriticalLevel ? CheckState.Checked : CheckState.Unchecked;

            //Axes appearance tab page
            numericUpDownAxisWidth.Value = _options.XAxisAppearance.Width;
            // The Common axes tab is filled from the X-axis appearance only, but its handlers
            // write to the X, left Y and right Y appearances alike. If the axes differed before,
            // this tab shows the X values, and after an edit all three share the new value.
            colorEditAxis.Color = _options.XAxisAppearance.Color;

            // The axis title font family is shown through both the Font and the name, the same way
            // as the chart title.
            fontEditAxisTitle.Font = _options.XAxisAppearance.Title.Font;
            fontEditAxisTitle.EditValue = _options.XAxisAppearance.Title.Font.Name;
            numericUpDownAxisTitleSize.Value = (decimal)_options.XAxisAppearance.Title.Size;
            colorEditAxisTitle.Color = _options.XAxisAppearance.Title.Color;
            
            fontEditAxisLabel.Font = _options.XAxisAppearance.Label.Font;
            fontEditAxisLabel.EditValue = _options.XAxisAppearance.Label.Font.Name;
            numericUpDownAxisLabelSize.Value = (decimal)_options.XAxisAppearance.Label.Size;
            colorEditAxisLabel.Color = _options.XAxisAppearance.Label.Color;
            comboBoxEditAxisTitleStyle.EditValue = _options.XAxisAppearance.Title.Style;
            comboBoxEditAxisLabelStyle.EditValue = _options.XAxisAppearance.Label.Style;

            // Each axis tab edits its own appearance object: X, left Y and right Y, in that order.
            axisControl1.AxisAppearance = _options.XAxisAppearance;
            axisControl2.AxisAppearance = _options.YAxisAppearance;
            axisControl3.AxisAppearance = _options.YAxisAppearanceRight;

            //Data tab page
            gridControlXAxisDataCommon.DataSource = _options.SeriesXAxisCommon;
            // DataSource is reassigned first because a new Options object brings different lists.
            // The two refresh calls then make both the view and the control read the rows again.
            gridViewXAxisDataCommon.RefreshData();
            gridControlXAxisDataCommon.RefreshDataSource();
            // Expands the ItemType groups so the series rows are visible immediately.
            gridViewXAxisDataCommon.ExpandGroupLevel(0);

            // The additional X-axis table is rebound the same way, with only its first grouping
            // level, ItemType, expanded.
            gridControlXAxisDataExtra.DataSource = _options.SeriesXAxisExtra;
            gridViewXAxisDataExtra.RefreshData();
            gridControlXAxisDataExtra.RefreshDataSource();
            gridViewXAxisDataExtra.ExpandGroupLevel(0);

            //Annotation tab page
            gridControlLabels.DataSource = _options.Labels;
            // Rebinds the label table so added, deleted or loaded labels are shown.
            gridViewLabels.RefreshData();
            gridControlLabels.RefreshDataSource();
            // Delete is offered only when at least one label exists.
            toolStripButtonDeleteLabel.Enabled = _options.Labels.Count > 0;

            //Graphical styles tab page
            styleSettingsControl1.StyleAppeareanceList =
                _options.GroupedSeriesAppearances;
        }

        /// <summary>
        /// The title text is written on every keystroke rather than on confirmation.
        /// </summary>
        private void TextBoxTitle_TextChanged(object sender, EventArgs e)
        {
            _options.ChartTitle.Text = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Showing or hiding the title also unlocks or locks the title text box.
        /// </summary>
        private void CheckEditShowTitle_CheckedChanged(object sender, EventArgs e)
        {
            var show = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
            _options.ChartTitle.Visible = show;
            textBoxTitle.Enabled = show;
        }

        private void CheckEditShowLegend_CheckedChanged(object sender, EventArgs e)
        {
            _options.ShowLegend = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
        }

        private void CheckEditShowXAxisTitles_CheckedChanged(object sender, EventArgs e)
        {
            _options.ShowXAxisTitles = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
        }

        private void CheckEditShowXAxisText_CheckedChanged(object sender, EventArgs e)
        {
            _options.ShowXAxisText = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
        }

        private void CheckEditShowNodeAxis_CheckedChanged(object sender, EventArgs e)
        {
            _options.ShowNodeAxis = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
        }

        /// <summary>
        /// The same pairing applies to node labels: the check box also enables or disables the
        /// field list.
        /// </summary>
        private void CheckEditShowNodeLabel_CheckedChanged(object sender, EventArgs e)
        {
            var show = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
            _options.ShowNodeLabel = show;
            comboBoxEditNodeLabel.Enabled = show;
        }

        /// <summary>
        /// Convert.ToString turns a null selection into an empty string instead of throwing.
        /// </summary>
        private void ComboBoxEditNodeLabel_SelectedValueChanged(object sender, EventArgs e)
        {
            _options.NodeLabel = Convert.ToString(((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue);
        }

        private void CheckEditShowCriticalLevel_CheckedChanged(object sender, EventArgs e)
        {
            _options.ShowCriticalLevel = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
        }

        /// <summary>
        /// Parses the checked-combo text into a PlotMode. When several modes are checked, the text
        /// is a comma-separated list of names, and Enum.TryParse ORs their values together.
        /// </summary>
        private void CheckedComboBoxEditMode_EditValueChanged(object sender, EventArgs e)
        {
            // An empty selection returns early and keeps the previous Mode.
            if (string.IsNullOrEmpty(checkedComboBoxEditMode.EditValue.ToString()))
                return;

            PlotMode plotMode;
            // Text that does not parse leaves Mode unchanged.
            if (Enum.TryParse(checkedComboBoxEditMode.EditValue.ToString(), out plotMode))
                _options.Mode = plotMode;
        }

        /// <summary>
        /// Chainage is editable only for edge labels. Because the edit right applies to the whole
        /// column, it follows the new ItemType each time a row's ItemType cell changes.
        /// </summary>
        private void GridViewLabels_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "ItemType")
            {
                var value = (ItemType)e.Value;
                gridViewLabels.Columns["Chainage"].OptionsColumn.AllowEdit = value == ItemType.Edge;
            }
        }

        /// <summary>
        /// Runs while an ItemType cell is edited. It refills the shared Name list for the new type.
        /// It then moves the selected label from the annotations of the other type's series to
        /// those of the series matching the new type.
        /// </summary>
        private void LabelItemTypeColumnEdit_EditValueChanged(object sender, EventArgs e)
        {
            ItemType itemType;
            // ignoreCase is false, so the text must match "Node" or "Edge" exactly.
            if (Enum.TryParse(((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue.ToString(), false, out itemType))
            {
                // The Name editor is shared by all rows, so it is cleared to drop the previous
                // type's names.
                var repositoryItemComboBox = (DevExpress.XtraEditors.Repository.RepositoryItemComboBox)gridViewLabels.Columns["Name"].ColumnEdit;
                repositoryItemComboBox.Items.Clear();

                ISeriesAppearance sourceSeriesAppearance = new SeriesAppearance();
                ISeriesAppearance targetSeriesAppearance = new SeriesAppearance();

                switch (itemType)
                {
                    case ItemType.Node:
                        repositoryItemComboBox.Items.AddRange(LoadedNodes.Keys.Cast<object>().ToArray());
                        // Switching to Node takes the label out of the "Edge Id" series and into
                        // the "Node Id" series; Edge does the reverse. ElementAt(0) picks the
                        // first series with each name and throws if there is none, so both series
                        // must be in SeriesAppearances. LoadedNodes and LoadedEdges must also be
                        // set.
                        sourceSeriesAppearance = _options.SeriesAppearances.Where(s => s.Name == "Edge Id").ElementAt(0);
                        targetSeriesAppearance = _options.SeriesAppearances.Where(s => s.Name == "Node Id").ElementAt(0);
                        break;
                    case ItemType.Edge:
                        repositoryItemComboBox.Items.AddRange(LoadedEdges.Keys.Cast<object>().ToArray());
                        sourceSeriesAppearance = _options.SeriesAppearances.Where(s => s.Name == "Node Id").ElementAt(0);
                        targetSeriesAppearance = _options.SeriesAppearances.Where(s => s.Name == "Edge Id").ElementAt(0);
                        break;
                }

                // The label is looked up in _options.Labels by the data-source index of the first
                // selected row. That index can differ from the row handle when the grid is grouped
                // or sorted. At least one row must be selected.
                var label = _options.Labels[gridViewLabels.GetDataSourceRowIndex(gridViewLabels.GetSelectedRows()[0])];
                sourceSeriesAppearance.Annotations.Remove(label);
                targetSeriesAppearance.Annotations.Add(label);
            }
        }

        /// <summary>
        /// Runs when a Name is picked in the label table and writes the Z value of the named node
        /// or edge into the focused row. For example, if LoadedNodes holds "N1" with 12.5, picking
        /// "N1" on a Node row sets its ZValue to 12.5.
        /// </summary>
        private void LabelNameColumnEdit_EditValueChanged(object sender, EventArgs e)
        {
            var name = ((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue.ToString();
            // The type comes from the focused row, so the edited row must be the focused one.
            var itemType = gridViewLabels.GetFocusedRowCellValue("ItemType");

            ItemType type;
            if (Enum.TryParse(itemType.ToString(), false, out type))
            {
                switch (type)
                {
                    case ItemType.Node:
                        // The dictionary indexer throws KeyNotFoundException for an unknown name.
                        // Names come from the shared list, which is filled from the same
                        // dictionary's keys.
                        gridViewLabels.SetFocusedRowCellValue("ZValue", LoadedNodes[name]);
                        break;
                    case ItemType.Edge:
                        gridViewLabels.SetFocusedRowCellValue("ZValue", LoadedEdges[name]);
                        break;
                    // Any ItemType other than Node or Edge is rejected with an exception.
                    default:
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// Runs when another label row gets focus. It refills the shared Name list with that row's
        /// type and switches Chainage editing to match.
        /// </summary>
        private void GridViewLabels_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var itemType = gridViewLabels.GetFocusedRowCellValue("ItemType");
            // Without a focused row, for example in an empty table, the value is null and nothing
            // changes.
            if (itemType == null)
                return;

            ItemType type;
            if (Enum.TryParse(itemType.ToString(), false, out type))
            {
                var repositoryItemComboBox = (DevExpress.XtraEditors.Repository.RepositoryItemComboBox)gridViewLabels.Columns["Name"].ColumnEdit;
                repositoryItemComboBox.Items.Clear();

                gridViewLabels.GetDataSourceRowIndex(gridViewLabels.GetSelectedRows()[0]);
                switch (type)
                {
                    case ItemType.Node:
                        repositoryItemComboBox.Items.AddRange(LoadedNodes.Keys.Cast<object>().ToArray());
                        // Chainage is read-only for node rows and editable for edge rows. The
                        // setting applies to the whole column, so it is re-applied on every focus
                        // change.
                        gridViewLabels.Columns["Chainage"].OptionsColumn.AllowEdit = false;
                        break;
                    case ItemType.Edge:
                        repositoryItemComboBox.Items.AddRange(LoadedEdges.Keys.Cast<object>().ToArray());
                        gridViewLabels.Columns["Chainage"].OptionsColumn.AllowEdit = true;
                        break;
                    default:
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// Adds a new label of the focused row's type to the annotations of the matching series,
        /// then refreshes through UpdateControls. With no focused row, type is null, so the ||
        /// skips TryParse and itemType keeps its Node default. The first label added to an empty
        /// table is therefore a node label.
        /// </summary>
        private void ToolStripButtonAddLabel_Click(object sender, EventArgs e)
        {
            var label = new LANNOLOR.Chart.ProfilePlot.Labeling.Label();

            ISeriesAppearance seriesAppearance = null;

            var type = gridViewLabels.GetFocusedRowCellValue("ItemType");
            ItemType itemType = ItemType.Node;
            // If the focused row's type does not parse, the condition fails and seriesAppearance
            // stays null.
            if (type == null || Enum.TryParse(type.ToString(), false, out itemType))
            {
                switch (itemType)
                {
                    case ItemType.Node:
                        label.ItemType = ItemType.Node;
                        seriesAppearance = _options.SeriesAppearances.Where(s => s.Name == "Node Id").ElementAt(0);
                        break;
                    case ItemType.Edge:
                        label.ItemType = ItemType.Edge;
                        seriesAppearance = _options.SeriesAppearances.Where(s => s.Name == "Edge Id").ElementAt(0);
                        break;
                }
            }

            // Nothing is added when no matching series was chosen.
            if (seriesAppearance == null)
                return;

            seriesAppearance.Annotations.Add(label);
            // Rebinds the label table and updates whether Delete is enabled.
            UpdateControls();
        }

        /// <summary>
        /// Removes the focused label from the annotations of the series matching its type. It then
        /// refreshes the editors, which disables Delete once no labels remain.
        /// </summary>
        private void ToolStripButtonDeleteLabel_Click(object sender, EventArgs e)
        {
            var type = gridViewLabels.GetFocusedRowCellValue("ItemType");
            ItemType itemType = ItemType.Node;
            // The same null-or-parse rule as in ToolStripButtonAddLabel_Click decides which series
            // is searched.
            if (type == null || Enum.TryParse(type.ToString(), false, out itemType))
            {
                switch (itemType)
                {
                    case ItemType.Node:
                        var nodeSeriesAppearance = _options.SeriesAppearances.Where(s => s.Name == "Node Id").ElementAt(0);
                        // The focused row object is cast to ILabel to match the element type of
                        // the annotation list.
                        nodeSeriesAppearance.Annotations.Remove((ILabel)gridViewLabels.GetFocusedRow());
                        break;
                    case ItemType.Edge:
                        var edgeSeriesAppearance = _options.SeriesAppearances.Where(s => s.Name == "Edge Id").ElementAt(0);
                        edgeSeriesAppearance.Annotations.Remove((ILabel)gridViewLabels.GetFocusedRow());
                        break;
                }
            }

            UpdateControls();
        }

        /// <summary>
        /// Lets the user choose a file in the label file format and passes its path to
        /// SaveLabelsToFile. Cancelling the dialog writes nothing.
        /// </summary>
        private void ToolStripButtonSaveLabelsToFile_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
            {
                Title = @"export to file",
                Filter = @"ProfilePlot-label-files|*.label.profileplot",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                _options.SaveLabelsToFile(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Reads labels from a chosen file into _options and refreshes the editors to show them.
        /// Cancelling changes nothing.
        /// </summary>
        private void ToolStripButtonLoadLabelsFromFile_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Title = @"load from file",
                Filter = @"ProfilePlot-label-files|*.label.profileplot",
                FilterIndex = 1,
                RestoreDirectory = true,
                Multiselect = false
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                _options.ReadLabelsFromFile(openFileDialog.FileName, false);
                UpdateControls();
            }
        }

        /// <summary>
        /// Resets the settings to defaults. A fresh appearance gets its series list replaced by
        /// ProfilePlotPresenter.DefaultSeries and is handed to SetData on the existing _options.
        /// _options itself is not reassigned, so the object passed in through Options stays the one
        /// being edited.
        /// </summary>
        private void SimpleButtonNew_Click(object sender, EventArgs e)
        {
            var newOptions = new ProfilePlotAppearance();
            // Clearing first leaves the list holding just the default series, in their order.
            newOptions.SeriesAppearances.Clear();

            foreach (var series in ProfilePlotPresenter.DefaultSeries)
            {
                newOptions.SeriesAppearances.Add(series);
            }
            
            // SetData runs before UpdateControls so the editors show the reset values.
            _options.SetData(newOptions);
            UpdateControls();
        }

        /// <summary>
        /// Saves the settings to a chosen configuration file. The dialog is disposed whether or not
        /// the user confirmed.
        /// </summary>
        private void SimpleButtonSave_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
            {
                Title = Resources.TitleSaveToFile,
                Filter = Resources.FilterProfilePlotConfiguration,
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                _options.SaveToFile(saveFileDialog.FileName);
            }
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Loads settings from a chosen file into a fresh appearance and hands it to SetData on the
        /// existing _options. Cancelling changes nothing.
        /// </summary>
        private void SimpleButtonLoad_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Title = Resources.TitleLoadFromFile,
                Filter = Resources.FilterProfilePlotConfiguration,
                FilterIndex = 1,
                RestoreDirectory = true,
                Multiselect = false
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The series list is seeded with ProfilePlotPresenter.DefaultSeries before
                // ReadFromFile reads into this object.
                var userOptions = new ProfilePlotAppearance();
                userOptions.SeriesAppearances.Clear();

                foreach (var series in ProfilePlotPresenter.DefaultSeries)
                {
                    userOptions.SeriesAppearances.Add(series);
                }

                userOptions.ReadFromFile(openFileDialog.FileName);
                // UpdateControls runs after SetData so every tab reflects the loaded file.
                _options.SetData(userOptions);
                UpdateControls();
            }
            openFileDialog.Dispose();
        }

        #region Graphical styles

        /// <summary>
        /// The axis title font set on the Common tab applies to all three axes. Only the family is
        /// taken from the editor: the Font is built at a fixed 8 pt, while size and style are kept
        /// in Title.Size and Title.Style.
        /// </summary>
        private void FontEditAxisTitle_SelectedValueChanged(object sender, EventArgs e)
        {
            _options.XAxisAppearance.Title.Font = new Font(Convert.ToString(((DevExpress.XtraEditors.FontEdit)sender).SelectedItem), 8.0f);
            _options.YAxisAppearance.Title.Font = new Font(Convert.ToString(((DevExpress.XtraEditors.FontEdit)sender).SelectedItem), 8.0f);
            _options.YAxisAppearanceRight.Title.Font = new Font(Convert.ToString(((DevExpress.XtraEditors.FontEdit)sender).SelectedItem), 8.0f);
        }

        /// <summary>
        /// The same color goes to the X, left Y and right Y axis titles.
        /// </summary>
        private void ColorEditAxisTitle_EditValueChanged(object sender, EventArgs e)
        {
            _options.XAxisAppearance.Title.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
            _options.YAxisAppearance.Title.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
            _options.YAxisAppearanceRight.Title.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
        }

        /// <summary>
        /// The decimal value is converted to int for all three axes. Convert.ToInt32 rounds halves
        /// to even, so a loaded size of 8.5 shown here becomes 8 when written back.
        /// </summary>
        private void NumericUpDownAxisTitleSize_ValueChanged(object sender, EventArgs e)
        {
            _options.XAxisAppearance.Title.Size = Convert.ToInt32(((NumericUpDown)sender).Value);
            _options.YAxisAppearance.Title.Size = Convert.ToInt32(((NumericUpDown)sender).Value);
            _options.YAxisAppearanceRight.Title.Size = Convert.ToInt32(((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// Axis label font on the Common tab: the family comes from the editor and is built at a
        /// fixed 8 pt for all three axes.
        /// </summary>
        private void FontEditAxisLabel_SelectedValueChanged(object sender, EventArgs e)
        {
            _options.XAxisAppearance.Label.Font = new Font(Convert.ToString(((DevExpress.XtraEditors.FontEdit)sender).SelectedItem), 8.0f);
            _options.YAxisAppearance.Label.Font = new Font(Convert.ToString(((DevExpress.XtraEditors.FontEdit)sender).SelectedItem), 8.0f);
            _options.YAxisAppearanceRight.Label.Font = new Font(Convert.ToString(((DevExpress.XtraEditors.FontEdit)sender).SelectedItem), 8.0f);
        }

        /// <summary>
        /// The same label color goes to all three axes.
        /// </summary>
        private void ColorEditAxisLabel_EditValueChanged(object sender, EventArgs e)
        {
            _options.XAxisAppearance.Label.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
            _options.YAxisAppearance.Label.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
            _options.YAxisAppearanceRight.Label.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
        }

        /// <summary>
        /// The label size is written to all three axes after the same int conversion as the title
        /// size.
        /// </summary>
        private void NumericUpDownAxisLabelSize_ValueChanged(object sender, EventArgs e)
        {
            _options.XAxisAppearance.Label.Size = Convert.ToInt32(((NumericUpDown)sender).Value);
            _options.YAxisAppearance.Label.Size = Convert.ToInt32(((NumericUpDown)sender).Value);
            _options.YAxisAppearanceRight.Label.Size = Convert.ToInt32(((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// The axis line color applies to all three axes.
        /// </summary>
        private void ColorEditAxis_EditValueChanged(object sender, EventArgs e)
        {
            _options.XAxisAppearance.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
            _options.YAxisAppearance.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
            _options.YAxisAppearanceRight.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
        }

        /// <summary>
        /// The line width, from 1 to 100, applies to all three axes.
        /// </summary>
        private void NumericUpDownAxisWidth_ValueChanged(object sender, EventArgs e)
        {
            _options.XAxisAppearance.Width = Convert.ToInt32(((NumericUpDown)sender).Value);
            _options.YAxisAppearance.Width = Convert.ToInt32(((NumericUpDown)sender).Value);
            _options.YAxisAppearanceRight.Width = Convert.ToInt32(((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// Chart title font: the family comes from the editor and the Font object is fixed at 8 pt.
        /// Size and style are kept in their own fields.
        /// </summary>
        private void FontEditTitle_SelectedValueChanged(object sender, EventArgs e)
        {
            _options.ChartTitle.Font = new Font(Convert.ToString(((DevExpress.XtraEditors.FontEdit)sender).SelectedItem), 8.0f);
        }

        private void ColorEditTitle_EditValueChanged(object sender, EventArgs e)
        {
            _options.ChartTitle.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
        }

        private void NumericUpDownTitleSize_ValueChanged(object sender, EventArgs e)
        {
            _options.ChartTitle.Size = Convert.ToInt32(((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// The items are boxed StringAlignment values (see InitControls), so the cast unboxes
        /// directly.
        /// </summary>
        private void ComboBoxEditTitleAlignment_SelectedValueChanged(object sender, EventArgs e)
        {
            _options.TitleAlignment = (StringAlignment)((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue;
        }

        /// <summary>
        /// Showing the subtitle enables the type list. The text box additionally needs the Text
        /// flag; for example, the subtitle shown without Text in SubTitleData leaves the box
        /// disabled.
        /// </summary>
        private void CheckEditShowSubtitle_CheckedChanged(object sender, EventArgs e)
        {
            var show = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
            _options.ChartSubTitle.Visible = show;
            checkedComboBoxEditSubtitleType.Enabled = show;
            textBoxSubtitleText.Enabled = show && _options.SubTitleData.HasFlag(MetaData.Text);
        }

        /// <summary>
        /// Parses the checked subtitle parts into SubTitleData. Several checked parts arrive as
        /// comma-separated names that Enum.TryParse ORs together.
        /// </summary>
        private void CheckedComboBoxEditSubtitleType_EditValueChanged(object sender, EventArgs e)
        {
            // Unchecking every part returns early, so SubTitleData keeps its previous value and
            // the text box state is not touched.
            if (string.IsNullOrEmpty(checkedComboBoxEditSubtitleType.EditValue.ToString()))
                return;

            MetaData subTitleData;
            if (Enum.TryParse(checkedComboBoxEditSubtitleType.EditValue.ToString(), out subTitleData))
                _options.SubTitleData = subTitleData;

            // In this handler the text box follows the Text flag alone.
            textBoxSubtitleText.Enabled = _options.SubTitleData.HasFlag(MetaData.Text);
        }

        private void TextBoxSubtitleText_TextChanged(object sender, EventArgs e)
        {
            _options.ChartSubTitle.Text = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Subtitle font: the family comes from the editor and is built at a fixed 8 pt, with size
        /// and style stored separately.
        /// </summary>
        private void FontEditSubtitle_SelectedValueChanged(object sender, EventArgs e)
        {
            _options.ChartSubTitle.Font = new Font(Convert.ToString(((DevExpress.XtraEditors.FontEdit)sender).SelectedItem), 8.0f);
        }

        private void NumericUpDownSubtitleSize_ValueChanged(object sender, EventArgs e)
        {
            // The subtitle size follows the same int conversion as the other size editors.
            _options.ChartSubTitle.Size = Convert.ToInt32(((NumericUpDown)sender).Value);
        }

        private void ColorEditSubtitle_EditValueChanged(object sender, EventArgs e)
        {
            _options.ChartSubTitle.Color = ((DevExpress.XtraEditors.ColorEdit)sender).Color;
        }

        private void ComboBoxEditSubtitleAlignment_EditValueChanged(object sender, EventArgs e)
        {
            _options.SubTitleAlignment = (StringAlignment)((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue;
        }

        /// <summary>
        /// Sets the chart title style from the checked combo. For example, "Bold, Italic" parses to
        /// Bold | Italic (value 3).
        /// </summary>
        private void ComboBoxEditTitleStyle_EditValueChanged(object sender, EventArgs e)
        {
            // An empty selection means no style was checked and gives Regular.
            if (string.IsNullOrEmpty(comboBoxEditTitleStyle.EditValue.ToString()))
            {
                _options.ChartTitle.Style = FontStyle.Regular;
                return;
            }

            FontStyle style;
            // Text that does not parse also falls back to Regular instead of keeping the old
            // style.
            _options.ChartTitle.Style = Enum.TryParse(comboBoxEditTitleStyle.EditValue.ToString(), out style)
                ? style
                : FontStyle.Regular;
        }

        /// <summary>
        /// Sets the subtitle style with the same rules: combined names are ORed, and empty or
        /// unparsable text gives Regular.
        /// </summary>
        private void ComboBoxEditSubtitleStyle_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxEditSubtitleStyle.EditValue.ToString()))
            {
                _options.ChartSubTitle.Style = FontStyle.Regular;
                return;
            }

            FontStyle style;
            _options.ChartSubTitle.Style = Enum.TryParse(comboBoxEditSubtitleStyle.EditValue.ToString(), out style)
                ? style
                : FontStyle.Regular;
        }

        /// <summary>
        /// Sets the axis title style on the Common tab for all three axes. Empty or unparsable text
        /// sets Regular on every one of them.
        /// </summary>
        private void ComboBoxEditAxisTitleStyle_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxEditAxisTitleStyle.EditValue.ToString()))
            {
                _options.XAxisAppearance.Title.Style = FontStyle.Regular;
                _options.YAxisAppearance.Title.Style = FontStyle.Regular;
                _options.YAxisAppearanceRight.Title.Style = FontStyle.Regular;
                return;
            }

            FontStyle style;
            // A successful parse writes the same combined style to the X, left Y and right Y
            // titles.
            if (Enum.TryParse(comboBoxEditAxisTitleStyle.EditValue.ToString(), out style))
            {
                _options.XAxisAppearance.Title.Style = style;
                _options.YAxisAppearance.Title.Style = style;
                _options.YAxisAppearanceRight.Title.Style = style;
            }
            else
            {
                _options.XAxisAppearance.Title.Style = FontStyle.Regular;
                _options.YAxisAppearance.Title.Style = FontStyle.Regular;
                _options.YAxisAppearanceRight.Title.Style = FontStyle.Regular;
            }   
        }

        /// <summary>
        /// Sets the axis label style for all three axes, with the same rules as the axis title
        /// style.
        /// </summary>
        private void ComboBoxEditAxisLabelStyle_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxEditAxisLabelStyle.EditValue.ToString()))
            {
                _options.XAxisAppearance.Label.Style = FontStyle.Regular;
                _options.YAxisAppearance.Label.Style = FontStyle.Regular;
                _options.YAxisAppearanceRight.Label.Style = FontStyle.Regular;
                return;
            }

            FontStyle style;
            if (Enum.TryParse(comboBoxEditAxisLabelStyle.EditValue.ToString(), out style))
            {
                _options.XAxisAppearance.Label.Style = style;
                _options.YAxisAppearance.Label.Style = style;
                _options.YAxisAppearanceRight.Label.Style = style;
            }
            else
            {
                _options.XAxisAppearance.Label.Style = FontStyle.Regular;
                _options.YAxisAppearance.Label.Style = FontStyle.Regular;
                _options.YAxisAppearanceRight.Label.Style = FontStyle.Regular;
            }
        }

        #endregion
        #endregion
      }
}
