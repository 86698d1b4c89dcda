/*
 * A WinForms user control in which the user picks a result file, one of its data items, a plot
 * type, a title and a group, and each choice is written straight into the presenter's ResultItems.
 * Setting Presenter fills the file list with every non-.dfs0 result file, preselects the current
 * file, pushes the checked plot type into the new presenter and clears the item. Choosing a file
 * sets CurrentResultFile, filters its data types for the item lookup and enables the item and plot
 * type editors. Changing the item or plot type rebuilds the title through SetDefaultName, and the
 * plot type buttons also switch the group between a time step name and a statistics name. The
 * handlers read Presenter.ResultItems without null checks, so a presenter with result items must
 * be set before the user works with the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Chart.ProfilePlot.Res1D;
using LANNOLOR.Chart.ProfilePlot.UI.Properties;
using LANNOLOR.ResultPresenter.ResultDataService.Interface;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    /// <summary>
    /// Control for editing result item.
    /// </summary>
    public class EditResultItemControl : UserControl
    {
        /// <summary>
        /// Replaced by the Presenter setter; until then the handlers write into this instance.
        /// </summary>
        ProfilePlotPresenter _presenter = new ProfilePlotPresenter();

        /// <summary>
        /// Constructor.
        /// </summary>
        public EditResultItemControl()
        {
            // InitControls needs the controls built here; its check of radioButtonAverage raises
            // RadioButtonAverage_CheckedChanged, which writes TimeAverage into this first
            // presenter and puts the statistics group name into the empty group box.
            InitializeComponent();
            InitControls();
        }

        /// <summary>
        /// Get and set profile plot presenter.
        /// </summary>
        public ProfilePlotPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                // The list is cleared before the null checks, so a null presenter or missing file
                // list leaves the combo empty.
                comboBoxEditFiles.Properties.Items.Clear();
                if (_presenter == null || _presenter.ResultItems == null || _presenter.ResultItems.ResultFiles == null) return;
                
                // Drops files whose extension is .dfs0 in any letter case, so "a.DFS0" is left out
                // while "b.res1d" and a path with no extension stay.
                var fileNames = _presenter.ResultItems.ResultFiles.Where(rf => String.Compare(Path.GetExtension(rf.FilePath), ".dfs0", StringComparison.InvariantCultureIgnoreCase) != 0).Select(rf => rf.FilePath).ToList();
                comboBoxEditFiles.Properties.Items.AddRange(fileNames);
                // The current file is preselected only if it survived the .dfs0 filter.
                if (_presenter.ResultItems.CurrentResultFile != null && fileNames.Contains(_presenter.ResultItems.CurrentResultFile.FilePath))
                    comboBoxEditFiles.EditValue = _presenter.ResultItems.CurrentResultFile.FilePath;

                // No CheckedChanged fires when the check state stays the same, so the plot type of
                // the already checked button is copied into the new presenter here.
                if (radioButtonAnimation.Checked)
                    Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.GeometryAtTimeStep;
                else if (radioButtonAverage.Checked)
                    Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.TimeAverage;
                else if (radioButtonMaximum.Checked)
                    Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.TimeMaximum;
                else if (radioButtonMinimum.Checked)
                    Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.TimeMinimum;
                else if (radioButtonSingleTimeStep.Checked)
                    Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.SingleTimeStep;
                // The item, and with it the data type, is cleared, also when the preselected file
                // chose its first item, so SetDefaultName returns early until the user picks an
                // item and a new presenter never gets a title from the old item.
                lookUpEditItem.EditValue = null;
            }
        }

        /// <summary>
        /// Called when the plot group editor control lost focus.
        /// </summary>
        /// <param name="e">An EventArgs object containing event data.</param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Copies the group text once more on leaving, so the presenter holds the text shown
            // when focus moved away.
            Presenter.ResultItems.PlotGroup = textEditGroup.Text;
        }

        void InitControls()
        {
            // Item choice stays disabled until a file that matches a ResultFiles entry is
            // selected.
            lookUpEditItem.Enabled = false;
            // An empty string is not a TsItemSet, so LookUpEditItem_EditValueChanged would turn
            // this value into a null data type.
            lookUpEditItem.EditValue = string.Empty;
            // Both display and value use Key, so EditValue is the TsItemSet key of a
            // DataTypesContained entry, which LookUpEditItem_EditValueChanged casts back.
            lookUpEditItem.Properties.DisplayMember = "Key";
            lookUpEditItem.Properties.ValueMember = "Key";
            lookUpEditItem.Properties.ShowHeader = false;
            lookUpEditItem.Properties.ShowFooter = false;
            lookUpEditItem.Properties.Columns.Add(new LookUpColumnInfo { FieldName = "Key" });
            // Rebinds the item list each time the editor gets focus.
            lookUpEditItem.GotFocus += lookUpEditItem_GotFocus;

            groupBoxPlotType.Enabled = false;
            radioButtonAverage.Checked = true;
        }

        #region Control events

        void ComboBoxEditFiles_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 0 is the first button added in InitializeComponent (the default ellipsis
            // glyph), index 1 the Combo button.
            switch (e.Button.Index)
            {
                case 0: // show file open dialog.
                    var fileDlg = new OpenFileDialog();
                    try
                    {
                        fileDlg.Filter = Resources.FileFilterRes1D + "|" + Resources.FileFilterPrf;
                        // FilterIndex is 1-based, so the first filter, the Res1D one, is
                        // preselected.
                        fileDlg.FilterIndex = 1;
                        // The return inside try still runs the finally block, so a cancelled
                        // dialog is disposed too.
                        if (fileDlg.ShowDialog() != DialogResult.OK) return;

                        string fileName = fileDlg.FileName;
                        // The file properties are read before the duplicate check, so they are
                        // built even for a path already listed.
                        var tsFileProperties = ProfilePlotHelper.GetTsFileProperties(fileName);
                        // Only a new path is appended; choosing a listed file again changes
                        // neither the lists nor the selection.
                        if (!comboBoxEditFiles.Properties.Items.Contains(fileName)) //append
                        {
                            // ResultFiles and the combo items grow together; since the combo is
                            // sorted, the two are matched by path, not position.
                            _presenter.ResultItems.ResultFiles.Add(tsFileProperties);
                            comboBoxEditFiles.Properties.Items.Add(fileName);
                            // Selecting the new path lets ComboBoxEditFiles_SelectedValueChanged
                            // load its items.
                            comboBoxEditFiles.EditValue = fileName;
                            comboBoxEditFiles.SelectedItem = fileName;
                        }
                    }
                    finally
                    {
                        if (fileDlg != null)
                        {
                            fileDlg.Dispose();
                        }
                    }
                    break;
                case 1: // open combo box's item list
                    comboBoxEditFiles.ShowPopup();
                    break;
            }
        }

        void ComboBoxEditFiles_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no selection the editors keep their previous state.
            if (comboBoxEditFiles.SelectedItem == null) return;
            
            // Paths are compared exactly and case-sensitively; if several entries match, the first
            // one is used.
            var resultFiles = _presenter.ResultItems.ResultFiles.Where(rf => rf.FilePath == comboBoxEditFiles.SelectedItem.ToString()).ToList();
            bool resultFilesVisible = resultFiles.Any();

            // With no matching entry, the item lookup and plot type group are disabled.
            lookUpEditItem.Enabled = resultFilesVisible;
            groupBoxPlotType.Enabled = resultFilesVisible;
            if (resultFilesVisible)
            {
                Presenter.ResultItems.CurrentResultFile = resultFiles.ElementAt(0);

                // Keeps entries whose Value is true and whose key belongs to one of seven network
                // element types; an entry with Value false is dropped whatever its type.
                var filteredDataTypes = Presenter.ResultItems.CurrentResultFile.DataTypesContained.Where
                (i => i.Value && (i.Key.NetType == NetElementType.Node || i.Key.NetType == NetElementType.BranchUpstreamEnd
                                  || i.Key.NetType == NetElementType.BranchDownstreamEnd || i.Key.NetType == NetElementType.NetBranch || i.Key.NetType == NetElementType.CatchmentNode || i.Key.NetType == NetElementType.CatchmentNodeCyclic || i.Key.NetType == NetElementType.CatchmentOutFlow)).ToList();

                // The list is the new file's before ItemIndex picks from it, also when the item
                // list of another file was opened before.
                lookUpEditItem.Properties.DataSource = filteredDataTypes;
                // With an empty list nothing is preselected.
                if (filteredDataTypes.Any())
                {
                    lookUpEditItem.EditValue = filteredDataTypes.ElementAt(0).Key;
                    // The first entry is preselected, which through
                    // LookUpEditItem_EditValueChanged sets the data type and title.
                    lookUpEditItem.ItemIndex = 0;
                }
                // Called here too because the file name in the title changes even when the item,
                // and thus EditValueChanged, does not.
                SetDefaultName();
            }
        }

        void lookUpEditItem_GotFocus(object sender, EventArgs e)
        {
            // Same filter as in ComboBoxEditFiles_SelectedValueChanged, but bound as a lazy query
            // that is evaluated when the lookup enumerates it; it needs CurrentResultFile, which a
            // file selection sets before the lookup is enabled.
            var list = _presenter.ResultItems.CurrentResultFile.DataTypesContained.Where(i => i.Value && (i.Key.NetType == NetElementType.Node || i.Key.NetType == NetElementType.BranchUpstreamEnd || i.Key.NetType == NetElementType.BranchDownstreamEnd || i.Key.NetType == NetElementType.NetBranch || i.Key.NetType == NetElementType.CatchmentNode || i.Key.NetType == NetElementType.CatchmentNodeCyclic || i.Key.NetType == NetElementType.CatchmentOutFlow));
            lookUpEditItem.Properties.DataSource = list;
        }

        void SetDefaultName()
        {
            // Returning early leaves the title untouched, so a typed title survives until both
            // file and item are known.
            if (Presenter.ResultItems.CurrentResultFile == null || Presenter.ResultItems.CurrentResultDataType == null) return;

            // Example: file "runs/model.res1d", description "Water Level" and Maximum checked give
            // "model - Water Level - " followed by Resources.TitleMaximum.
            string fileName = Path.GetFileNameWithoutExtension(Presenter.ResultItems.CurrentResultFile.FilePath);
            string dataTypeName = Presenter.ResultItems.CurrentResultDataType.Description;

            // With Single time step checked no branch matches and the title is left as it is.
            if (radioButtonAnimation.Checked)
                textEditTitle.Text = string.Format("{0} - {1} - {2}", fileName, dataTypeName, Resources.TitleAnimation);
            else if (radioButtonMaximum.Checked)
                textEditTitle.Text = string.Format("{0} - {1} - {2}", fileName, dataTypeName, Resources.TitleMaximum);
            else if (radioButtonMinimum.Checked)
                textEditTitle.Text = string.Format("{0} - {1} - {2}", fileName, dataTypeName, Resources.TitleMinimum);
            else if (radioButtonAverage.Checked)
                textEditTitle.Text = string.Format("{0} - {1} - {2}", fileName, dataTypeName, Resources.TitleAverage);
        }

        void LookUpEditItem_EditValueChanged(object sender, EventArgs e)
        {
            // A null or non-TsItemSet value yields a null data type, which makes SetDefaultName
            // return early.
            Presenter.ResultItems.CurrentResultDataType = ((LookUpEdit)sender).EditValue as TsItemSet;
            SetDefaultName();
        }

        void RadioButtonAnimation_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button loses its check; only the checked state
            // writes the plot type, while the title and group updates run either way.
            if (((RadioButton) sender).Checked)
                Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.GeometryAtTimeStep;
            SetDefaultName();
            string group = textEditGroup.Text;
            // The group is replaced only when empty or holding the statistics name, so a group the
            // user typed is kept.
            if (string.IsNullOrEmpty(group) || textEditGroup.Text == Resources.GroupNameStatistics)
                textEditGroup.Text = Resources.GroupNameTimeStep;
        }

        void RadioButtonSingleTimeStep_CheckedChanged(object sender, EventArgs e)
        {
            // This plot type updates neither title nor group, and the designer disables its
            // button.
            if (((RadioButton)sender).Checked)
                Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.SingleTimeStep;
        }

        void RadioButtonMaximum_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.TimeMaximum;
            SetDefaultName();
            string group = textEditGroup.Text;
            if (string.IsNullOrEmpty(group) || textEditGroup.Text == Resources.GroupNameTimeStep)
                textEditGroup.Text = Resources.GroupNameStatistics;
        }

        void RadioButtonMinimum_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.TimeMinimum;
            SetDefaultName();
            string group = textEditGroup.Text;
            if (string.IsNullOrEmpty(group) || textEditGroup.Text == Resources.GroupNameTimeStep)
                textEditGroup.Text = Resources.GroupNameStatistics;
        }

        void RadioButtonAverage_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                Presenter.ResultItems.CurrentResultPlotType = Res1DPlotType.TimeAverage;
            SetDefaultName();
            string group = textEditGroup.Text;
            if (string.IsNullOrEmpty(group) || textEditGroup.Text == Resources.GroupNameTimeStep)
                textEditGroup.Text = Resources.GroupNameStatistics;
        }

        void TextEditTitle_EditValueChanged(object sender, EventArgs e)
        {
            // Programmatic changes from SetDefaultName also reach the presenter through this
            // handler.
            Presenter.ResultItems.PlotTitle = ((TextEdit)sender).Text;
        }

        void TextEditGroup_EditValueChanged(object sender, EventArgs e)
        {
            // Programmatic group changes from the plot type handlers also reach the presenter
            // through this handler.
            Presenter.ResultItems.PlotGroup = ((TextEdit)sender).Text;
        }


        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.labelItem = new System.Windows.Forms.Label();
            this.labelGroup = new System.Windows.Forms.Label();
            this.textEditGroup = new DevExpress.XtraEditors.TextEdit();
            this.groupBoxPlotType = new System.Windows.Forms.GroupBox();
            this.radioButtonSingleTimeStep = new System.Windows.Forms.RadioButton();
            this.radioButtonAverage = new System.Windows.Forms.RadioButton();
            this.radioButtonMinimum = new System.Windows.Forms.RadioButton();
            this.radioButtonMaximum = new System.Windows.Forms.RadioButton();
            this.radioButtonAnimation = new System.Windows.Forms.RadioButton();
            this.comboBoxEditFiles = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditTitle = new DevExpress.XtraEditors.TextEdit();
            this.labelTitle = new System.Windows.Forms.Label();
            this.lookUpEditItem = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGroup.Properties)).BeginInit();
            this.groupBoxPlotType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditItem.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "File";
            // 
            // labelItem
            // 
            this.labelItem.AutoSize = true;
            this.labelItem.Location = new System.Drawing.Point(3, 49);
            this.labelItem.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.labelItem.Name = "labelItem";
            this.labelItem.Size = new System.Drawing.Size(27, 13);
            this.labelItem.TabIndex = 3;
            this.labelItem.Text = "Item";
            // 
            // labelGroup
            // 
            this.labelGroup.AutoSize = true;
            this.labelGroup.Location = new System.Drawing.Point(3, 304);
            this.labelGroup.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(36, 13);
            this.labelGroup.TabIndex = 4;
            this.labelGroup.Text = "Group";
            // 
            // textEditGroup
            // 
            this.textEditGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditGroup.Location = new System.Drawing.Point(3, 320);
            this.textEditGroup.Name = "textEditGroup";
            this.textEditGroup.Size = new System.Drawing.Size(285, 20);
            this.textEditGroup.TabIndex = 5;
            this.textEditGroup.EditValueChanged += new System.EventHandler(this.TextEditGroup_EditValueChanged);
            // 
            // groupBoxPlotType
            // 
            this.groupBoxPlotType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPlotType.Controls.Add(this.radioButtonSingleTimeStep);
            this.groupBoxPlotType.Controls.Add(this.radioButtonAverage);
            this.groupBoxPlotType.Controls.Add(this.radioButtonMinimum);
            this.groupBoxPlotType.Controls.Add(this.radioButtonMaximum);
            this.groupBoxPlotType.Controls.Add(this.radioButtonAnimation);
            this.groupBoxPlotType.Location = new System.Drawing.Point(3, 101);
            this.groupBoxPlotType.Margin = new System.Windows.Forms.Padding(0, 13, 0, 3);
            this.groupBoxPlotType.Name = "groupBoxPlotType";
            this.groupBoxPlotType.Size = new System.Drawing.Size(285, 141);
            this.groupBoxPlotType.TabIndex = 6;
            this.groupBoxPlotType.TabStop = false;
            this.groupBoxPlotType.Text = "Plot type";
            // 
            // radioButtonSingleTimeStep
            // 
            this.radioButtonSingleTimeStep.AutoSize = true;
            this.radioButtonSingleTimeStep.Enabled = false;
            this.radioButtonSingleTimeStep.Location = new System.Drawing.Point(6, 111);
            this.radioButtonSingleTimeStep.Name = "radioButtonSingleTimeStep";
            this.radioButtonSingleTimeStep.Size = new System.Drawing.Size(121, 17);
            this.radioButtonSingleTimeStep.TabIndex = 4;
            this.radioButtonSingleTimeStep.Text = "Single time step item";
            this.radioButtonSingleTimeStep.UseVisualStyleBackColor = true;
            this.radioButtonSingleTimeStep.CheckedChanged += new System.EventHandler(this.RadioButtonSingleTimeStep_CheckedChanged);
            // 
            // radioButtonAverage
            // 
            this.radioButtonAverage.AutoSize = true;
            this.radioButtonAverage.Location = new System.Drawing.Point(6, 19);
            this.radioButtonAverage.Name = "radioButtonAverage";
            this.radioButtonAverage.Size = new System.Drawing.Size(65, 17);
            this.radioButtonAverage.TabIndex = 3;
            this.radioButtonAverage.Text = "Average";
            this.radioButtonAverage.UseVisualStyleBackColor = true;
            this.radioButtonAverage.CheckedChanged += new System.EventHandler(this.RadioButtonAverage_CheckedChanged);
            // 
            // radioButtonMinimum
            // 
            this.radioButtonMinimum.AutoSize = true;
            this.radioButtonMinimum.Location = new System.Drawing.Point(6, 65);
            this.radioButtonMinimum.Name = "radioButtonMinimum";
            this.radioButtonMinimum.Size = new System.Drawing.Size(66, 17);
            this.radioButtonMinimum.TabIndex = 2;
            this.radioButtonMinimum.Text = "Minimum";
            this.radioButtonMinimum.UseVisualStyleBackColor = true;
            this.radioButtonMinimum.CheckedChanged += new System.EventHandler(this.RadioButtonMinimum_CheckedChanged);
            // 
            // radioButtonMaximum
            // 
            this.radioButtonMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonMaximum.AutoSize = true;
            this.radioButtonMaximum.Location = new System.Drawing.Point(6, 42);
            this.radioButtonMaximum.Name = "radioButtonMaximum";
            this.radioButtonMaximum.Size = new System.Drawing.Size(69, 17);
            this.radioButtonMaximum.TabIndex = 1;
            this.radioButtonMaximum.Text = "Maximum";
            this.radioButtonMaximum.UseVisualStyleBackColor = true;
            this.radioButtonMaximum.CheckedChanged += new System.EventHandler(this.RadioButtonMaximum_CheckedChanged);
            // 
            // radioButtonAnimation
            // 
            this.radioButtonAnimation.AutoSize = true;
            this.radioButtonAnimation.Location = new System.Drawing.Point(6, 88);
            this.radioButtonAnimation.Name = "radioButtonAnimation";
            this.radioButtonAnimation.Size = new System.Drawing.Size(71, 17);
            this.radioButtonAnimation.TabIndex = 0;
            this.radioButtonAnimation.Text = "Animation";
            this.radioButtonAnimation.UseVisualStyleBackColor = true;
            this.radioButtonAnimation.CheckedChanged += new System.EventHandler(this.RadioButtonAnimation_CheckedChanged);
            // 
            // comboBoxEditFiles
            // 
            this.comboBoxEditFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditFiles.Location = new System.Drawing.Point(3, 16);
            this.comboBoxEditFiles.Name = "comboBoxEditFiles";
            this.comboBoxEditFiles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFiles.Properties.Sorted = true;
            this.comboBoxEditFiles.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFiles.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ComboBoxEditFiles_Properties_ButtonClick);
            this.comboBoxEditFiles.Size = new System.Drawing.Size(285, 20);
            this.comboBoxEditFiles.TabIndex = 0;
            this.comboBoxEditFiles.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditFiles_SelectedValueChanged);
            // 
            // textEditTitle
            // 
            this.textEditTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.textEditTitle.Location = new System.Drawing.Point(3, 271);
            this.textEditTitle.Name = "textEditTitle";
            this.textEditTitle.Size = new System.Drawing.Size(285, 20);
            this.textEditTitle.TabIndex = 10;
            this.textEditTitle.EditValueChanged += new System.EventHandler(this.TextEditTitle_EditValueChanged);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(3, 255);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(27, 13);
            this.labelTitle.TabIndex = 9;
            this.labelTitle.Text = "Title";
            // 
            // lookUpEditItem
            // 
            this.lookUpEditItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lookUpEditItem.Location = new System.Drawing.Point(3, 65);
            this.lookUpEditItem.Name = "lookUpEditItem";
            this.lookUpEditItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditItem.Properties.NullText = "";
            this.lookUpEditItem.Size = new System.Drawing.Size(285, 20);
            this.lookUpEditItem.TabIndex = 11;
            this.lookUpEditItem.EditValueChanged += new System.EventHandler(this.LookUpEditItem_EditValueChanged);
            // 
            // EditResultItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lookUpEditItem);
            this.Controls.Add(this.textEditTitle);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textEditGroup);
            this.Controls.Add(this.labelGroup);
            this.Controls.Add(this.groupBoxPlotType);
            this.Controls.Add(this.labelItem);
            this.Controls.Add(this.comboBoxEditFiles);
            this.Controls.Add(this.label1);
            this.Name = "EditResultItemControl";
            this.Size = new System.Drawing.Size(291, 348);
            ((System.ComponentModel.ISupportInitialize)(this.textEditGroup.Properties)).EndInit();
            this.groupBoxPlotType.ResumeLayout(false);
            this.groupBoxPlotType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditItem.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelItem;
        private System.Windows.Forms.Label labelGroup;
        private DevExpress.XtraEditors.TextEdit textEditGroup;
        private System.Windows.Forms.GroupBox groupBoxPlotType;
        private System.Windows.Forms.RadioButton radioButtonSingleTimeStep;
        private System.Windows.Forms.RadioButton radioButtonAverage;
        private System.Windows.Forms.RadioButton radioButtonMinimum;
        private System.Windows.Forms.RadioButton radioButtonMaximum;
        private System.Windows.Forms.RadioButton radioButtonAnimation;
        /// <summary>
        /// Sorted in InitializeComponent, so the item order does not follow ResultFiles.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFiles;
        private DevExpress.XtraEditors.TextEdit textEditTitle;
        private System.Windows.Forms.Label labelTitle;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditItem;
        #endregion
    }
}
