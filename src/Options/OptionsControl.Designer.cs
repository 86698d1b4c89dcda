namespace LANNOLOR.Chart.ProfilePlot.UI.Options
{
    using TOC.GUI;

    partial class OptionsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGeneral;
        private DevExpress.XtraEditors.CheckEdit checkEditShowXAxisTitles;
        private DevExpress.XtraEditors.CheckEdit checkEditShowTitle;
        private DevExpress.XtraEditors.CheckEdit checkEditShowXAxisText;
        private DevExpress.XtraEditors.CheckEdit checkEditShowLegend;
        private System.Windows.Forms.TextBox textBoxTitle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGraphicalData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.GroupBox groupBoxShowSeriesData;
        private DevExpress.XtraEditors.CheckEdit checkEditShowNodeAxis;
        private DevExpress.XtraEditors.CheckEdit checkEditShowNodeLabel;
        private DevExpress.XtraEditors.CheckEdit checkEditShowCriticalLevel;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditMode;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGraphicalStyles;
        private StyleSettingsControl styleSettingsControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTabularData;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControlXAxisDataCommon;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewXAxisDataCommon;
        private DevExpress.XtraGrid.GridControl gridControlXAxisDataExtra;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewXAxisDataExtra;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLabels;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.GridControl gridControlLabels;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLabels;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddLabel;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveLabelsToFile;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoadLabelsFromFile;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStorage;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLoad;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveFile;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAxes;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAxesCommon;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageXAxis;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageYAxis;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ColorEdit colorEditAxisTitle;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.FontEdit fontEditAxisTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numericUpDownAxisWidth;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.ColorEdit colorEditAxis;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDownAxisLabelSize;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.ColorEdit colorEditAxisLabel;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.FontEdit fontEditAxisLabel;
        private System.Windows.Forms.NumericUpDown numericUpDownAxisTitleSize;
        private AxisControl axisControl1;
        private AxisControl axisControl2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDownTitleSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.ColorEdit colorEditTitle;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.FontEdit fontEditTitle;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTitleAlignment;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNodeLabel;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBoxSubtitleText;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSubtitleAlignment;
        private System.Windows.Forms.NumericUpDown numericUpDownSubtitleSize;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.ColorEdit colorEditSubtitle;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraEditors.FontEdit fontEditSubtitle;
        private DevExpress.XtraEditors.CheckEdit checkEditShowSubtitle;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditSubtitleType;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckedComboBoxEdit comboBoxEditSubtitleStyle;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.CheckedComboBoxEdit comboBoxEditTitleStyle;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.CheckedComboBoxEdit comboBoxEditAxisLabelStyle;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.CheckedComboBoxEdit comboBoxEditAxisTitleStyle;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageYAxisRight;
        private AxisControl axisControl3;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            AxisAppearance axisAppearance1 = new AxisAppearance();
            TextBase textBase1 = new TextBase();
            TextBase textBase2 = new TextBase();
            TextBase textBase3 = new TextBase();
            VisualRange visualRange1 = new VisualRange();
            AxisAppearance axisAppearance2 = new AxisAppearance();
            TextBase textBase4 = new TextBase();
            TextBase textBase5 = new TextBase();
            TextBase textBase6 = new TextBase();
            VisualRange visualRange2 = new VisualRange();
            AxisAppearance axisAppearance3 = new AxisAppearance();
            TextBase textBase7 = new TextBase();
            TextBase textBase8 = new TextBase();
            TextBase textBase9 = new TextBase();
            VisualRange visualRange3 = new VisualRange();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboBoxEditSubtitleStyle = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.checkedComboBoxEditSubtitleType = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.textBoxSubtitleText = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxEditSubtitleAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.numericUpDownSubtitleSize = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.colorEditSubtitle = new DevExpress.XtraEditors.ColorEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.fontEditSubtitle = new DevExpress.XtraEditors.FontEdit();
            this.checkEditShowSubtitle = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkEditShowLegend = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowXAxisTitles = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowXAxisText = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxEditTitleStyle = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxEditTitleAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.numericUpDownTitleSize = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.colorEditTitle = new DevExpress.XtraEditors.ColorEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.fontEditTitle = new DevExpress.XtraEditors.FontEdit();
            this.checkEditShowTitle = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.xtraTabPageGraphicalData = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelMode = new System.Windows.Forms.Label();
            this.groupBoxShowSeriesData = new System.Windows.Forms.GroupBox();
            this.comboBoxEditNodeLabel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditShowNodeAxis = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowNodeLabel = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowCriticalLevel = new DevExpress.XtraEditors.CheckEdit();
            this.checkedComboBoxEditMode = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.xtraTabPageGraphicalStyles = new DevExpress.XtraTab.XtraTabPage();
            this.styleSettingsControl1 = new LANNOLOR.Chart.TOC.GUI.StyleSettingsControl();
            this.xtraTabPageAxes = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageAxesCommon = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDownAxisWidth = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.colorEditAxis = new DevExpress.XtraEditors.ColorEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxEditAxisLabelStyle = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.numericUpDownAxisLabelSize = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.colorEditAxisLabel = new DevExpress.XtraEditors.ColorEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.fontEditAxisLabel = new DevExpress.XtraEditors.FontEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxEditAxisTitleStyle = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownAxisTitleSize = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.colorEditAxisTitle = new DevExpress.XtraEditors.ColorEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.fontEditAxisTitle = new DevExpress.XtraEditors.FontEdit();
            this.xtraTabPageXAxis = new DevExpress.XtraTab.XtraTabPage();
            this.axisControl1 = new LANNOLOR.Chart.ProfilePlot.UI.Options.AxisControl();
            this.xtraTabPageYAxis = new DevExpress.XtraTab.XtraTabPage();
            this.axisControl2 = new LANNOLOR.Chart.ProfilePlot.UI.Options.AxisControl();
            this.xtraTabPageYAxisRight = new DevExpress.XtraTab.XtraTabPage();
            this.axisControl3 = new LANNOLOR.Chart.ProfilePlot.UI.Options.AxisControl();
            this.xtraTabPageTabularData = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridControlXAxisDataCommon = new DevExpress.XtraGrid.GridControl();
            this.gridViewXAxisDataCommon = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gridControlXAxisDataExtra = new DevExpress.XtraGrid.GridControl();
            this.gridViewXAxisDataExtra = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPageLabels = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridControlLabels = new DevExpress.XtraGrid.GridControl();
            this.gridViewLabels = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddLabel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteLabel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSaveLabelsToFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLoadLabelsFromFile = new System.Windows.Forms.ToolStripButton();
            this.xtraTabPageStorage = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLoad = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSaveFile = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageGeneral.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSubtitleStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditSubtitleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSubtitleAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubtitleSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditSubtitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditSubtitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSubtitle.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowLegend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowXAxisTitles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowXAxisText.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTitleStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTitleAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTitleSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowTitle.Properties)).BeginInit();
            this.xtraTabPageGraphicalData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxShowSeriesData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNodeLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowNodeAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowNodeLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowCriticalLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditMode.Properties)).BeginInit();
            this.xtraTabPageGraphicalStyles.SuspendLayout();
            this.xtraTabPageAxes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPageAxesCommon.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditAxis.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAxisLabelStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisLabelSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditAxisLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditAxisLabel.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAxisTitleStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisTitleSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditAxisTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditAxisTitle.Properties)).BeginInit();
            this.xtraTabPageXAxis.SuspendLayout();
            this.xtraTabPageYAxis.SuspendLayout();
            this.xtraTabPageYAxisRight.SuspendLayout();
            this.xtraTabPageTabularData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlXAxisDataCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewXAxisDataCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlXAxisDataExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewXAxisDataExtra)).BeginInit();
            this.xtraTabPageLabels.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLabels)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.xtraTabPageStorage.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(10);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageGeneral;
            this.xtraTabControl1.Size = new System.Drawing.Size(612, 563);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageGeneral,
            this.xtraTabPageGraphicalData,
            this.xtraTabPageGraphicalStyles,
            this.xtraTabPageAxes,
            this.xtraTabPageTabularData,
            this.xtraTabPageLabels,
            this.xtraTabPageStorage});
            // 
            // xtraTabPageGeneral
            // 
            this.xtraTabPageGeneral.AutoScroll = true;
            this.xtraTabPageGeneral.AutoScrollMinSize = new System.Drawing.Size(570, 300);
            this.xtraTabPageGeneral.Controls.Add(this.groupBox6);
            this.xtraTabPageGeneral.Controls.Add(this.groupBox5);
            this.xtraTabPageGeneral.Controls.Add(this.groupBox4);
            this.xtraTabPageGeneral.Name = "xtraTabPageGeneral";
            this.xtraTabPageGeneral.Padding = new System.Windows.Forms.Padding(20);
            this.xtraTabPageGeneral.Size = new System.Drawing.Size(606, 535);
            this.xtraTabPageGeneral.Text = "General";
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.comboBoxEditSubtitleStyle);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.checkedComboBoxEditSubtitleType);
            this.groupBox6.Controls.Add(this.textBoxSubtitleText);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.comboBoxEditSubtitleAlignment);
            this.groupBox6.Controls.Add(this.numericUpDownSubtitleSize);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.colorEditSubtitle);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.fontEditSubtitle);
            this.groupBox6.Controls.Add(this.checkEditShowSubtitle);
            this.groupBox6.Location = new System.Drawing.Point(23, 159);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(560, 130);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Subtitle";
            // 
            // comboBoxEditSubtitleStyle
            // 
            this.comboBoxEditSubtitleStyle.Location = new System.Drawing.Point(355, 73);
            this.comboBoxEditSubtitleStyle.Name = "comboBoxEditSubtitleStyle";
            this.comboBoxEditSubtitleStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSubtitleStyle.Size = new System.Drawing.Size(160, 20);
            this.comboBoxEditSubtitleStyle.TabIndex = 19;
            this.comboBoxEditSubtitleStyle.EditValueChanged += new System.EventHandler(this.ComboBoxEditSubtitleStyle_EditValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(303, 76);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 13);
            this.label19.TabIndex = 18;
            this.label19.Text = "Style:";
            // 
            // checkedComboBoxEditSubtitleType
            // 
            this.checkedComboBoxEditSubtitleType.Location = new System.Drawing.Point(96, 17);
            this.checkedComboBoxEditSubtitleType.Name = "checkedComboBoxEditSubtitleType";
            this.checkedComboBoxEditSubtitleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditSubtitleType.Properties.SelectAllItemVisible = false;
            this.checkedComboBoxEditSubtitleType.Size = new System.Drawing.Size(160, 20);
            this.checkedComboBoxEditSubtitleType.TabIndex = 18;
            this.checkedComboBoxEditSubtitleType.EditValueChanged += new System.EventHandler(this.CheckedComboBoxEditSubtitleType_EditValueChanged);
            // 
            // textBoxSubtitleText
            // 
            this.textBoxSubtitleText.Location = new System.Drawing.Point(355, 16);
            this.textBoxSubtitleText.Name = "textBoxSubtitleText";
            this.textBoxSubtitleText.Size = new System.Drawing.Size(160, 21);
            this.textBoxSubtitleText.TabIndex = 1;
            this.textBoxSubtitleText.TextChanged += new System.EventHandler(this.TextBoxSubtitleText_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(303, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(33, 13);
            this.label17.TabIndex = 17;
            this.label17.Text = "Text:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 15;
            this.label13.Text = "Alignment:";
            // 
            // comboBoxEditSubtitleAlignment
            // 
            this.comboBoxEditSubtitleAlignment.Location = new System.Drawing.Point(96, 99);
            this.comboBoxEditSubtitleAlignment.Name = "comboBoxEditSubtitleAlignment";
            this.comboBoxEditSubtitleAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSubtitleAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSubtitleAlignment.Size = new System.Drawing.Size(160, 20);
            this.comboBoxEditSubtitleAlignment.TabIndex = 14;
            this.comboBoxEditSubtitleAlignment.EditValueChanged += new System.EventHandler(this.ComboBoxEditSubtitleAlignment_EditValueChanged);
            // 
            // numericUpDownSubtitleSize
            // 
            this.numericUpDownSubtitleSize.Location = new System.Drawing.Point(355, 48);
            this.numericUpDownSubtitleSize.Name = "numericUpDownSubtitleSize";
            this.numericUpDownSubtitleSize.Size = new System.Drawing.Size(160, 21);
            this.numericUpDownSubtitleSize.TabIndex = 13;
            this.numericUpDownSubtitleSize.ValueChanged += new System.EventHandler(this.NumericUpDownSubtitleSize_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(303, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "Size:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 76);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 13);
            this.label15.TabIndex = 11;
            this.label15.Text = "Color:";
            // 
            // colorEditSubtitle
            // 
            this.colorEditSubtitle.EditValue = System.Drawing.Color.Empty;
            this.colorEditSubtitle.Location = new System.Drawing.Point(96, 73);
            this.colorEditSubtitle.Name = "colorEditSubtitle";
            this.colorEditSubtitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditSubtitle.Size = new System.Drawing.Size(160, 20);
            this.colorEditSubtitle.TabIndex = 10;
            this.colorEditSubtitle.EditValueChanged += new System.EventHandler(this.ColorEditSubtitle_EditValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "Font:";
            // 
            // fontEditSubtitle
            // 
            this.fontEditSubtitle.Location = new System.Drawing.Point(96, 47);
            this.fontEditSubtitle.Name = "fontEditSubtitle";
            this.fontEditSubtitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEditSubtitle.Size = new System.Drawing.Size(160, 20);
            this.fontEditSubtitle.TabIndex = 8;
            this.fontEditSubtitle.SelectedValueChanged += new System.EventHandler(this.FontEditSubtitle_SelectedValueChanged);
            // 
            // checkEditShowSubtitle
            // 
            this.checkEditShowSubtitle.Location = new System.Drawing.Point(6, 20);
            this.checkEditShowSubtitle.Name = "checkEditShowSubtitle";
            this.checkEditShowSubtitle.Properties.AutoWidth = true;
            this.checkEditShowSubtitle.Properties.Caption = "Show:";
            this.checkEditShowSubtitle.Size = new System.Drawing.Size(52, 19);
            this.checkEditShowSubtitle.TabIndex = 4;
            this.checkEditShowSubtitle.CheckedChanged += new System.EventHandler(this.CheckEditShowSubtitle_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.checkEditShowLegend);
            this.groupBox5.Controls.Add(this.checkEditShowXAxisTitles);
            this.groupBox5.Controls.Add(this.checkEditShowXAxisText);
            this.groupBox5.Location = new System.Drawing.Point(23, 295);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(560, 97);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            // 
            // checkEditShowLegend
            // 
            this.checkEditShowLegend.Location = new System.Drawing.Point(6, 20);
            this.checkEditShowLegend.Name = "checkEditShowLegend";
            this.checkEditShowLegend.Properties.AutoWidth = true;
            this.checkEditShowLegend.Properties.Caption = "Show legend";
            this.checkEditShowLegend.Size = new System.Drawing.Size(83, 19);
            this.checkEditShowLegend.TabIndex = 2;
            this.checkEditShowLegend.CheckedChanged += new System.EventHandler(this.CheckEditShowLegend_CheckedChanged);
            // 
            // checkEditShowXAxisTitles
            // 
            this.checkEditShowXAxisTitles.Location = new System.Drawing.Point(6, 45);
            this.checkEditShowXAxisTitles.Name = "checkEditShowXAxisTitles";
            this.checkEditShowXAxisTitles.Properties.AutoWidth = true;
            this.checkEditShowXAxisTitles.Properties.Caption = "Show X-Axis titles";
            this.checkEditShowXAxisTitles.Size = new System.Drawing.Size(107, 19);
            this.checkEditShowXAxisTitles.TabIndex = 5;
            this.checkEditShowXAxisTitles.CheckedChanged += new System.EventHandler(this.CheckEditShowXAxisTitles_CheckedChanged);
            // 
            // checkEditShowXAxisText
            // 
            this.checkEditShowXAxisText.Location = new System.Drawing.Point(6, 70);
            this.checkEditShowXAxisText.Name = "checkEditShowXAxisText";
            this.checkEditShowXAxisText.Properties.AutoWidth = true;
            this.checkEditShowXAxisText.Properties.Caption = "Show X-Axis description";
            this.checkEditShowXAxisText.Size = new System.Drawing.Size(136, 19);
            this.checkEditShowXAxisText.TabIndex = 3;
            this.checkEditShowXAxisText.CheckedChanged += new System.EventHandler(this.CheckEditShowXAxisText_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.comboBoxEditTitleStyle);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.comboBoxEditTitleAlignment);
            this.groupBox4.Controls.Add(this.numericUpDownTitleSize);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.colorEditTitle);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.fontEditTitle);
            this.groupBox4.Controls.Add(this.checkEditShowTitle);
            this.groupBox4.Controls.Add(this.textBoxTitle);
            this.groupBox4.Location = new System.Drawing.Point(23, 23);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(560, 130);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Title";
            // 
            // comboBoxEditTitleStyle
            // 
            this.comboBoxEditTitleStyle.Location = new System.Drawing.Point(355, 73);
            this.comboBoxEditTitleStyle.Name = "comboBoxEditTitleStyle";
            this.comboBoxEditTitleStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTitleStyle.Size = new System.Drawing.Size(160, 20);
            this.comboBoxEditTitleStyle.TabIndex = 17;
            this.comboBoxEditTitleStyle.EditValueChanged += new System.EventHandler(this.ComboBoxEditTitleStyle_EditValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(303, 76);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "Style:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 102);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Alignment:";
            // 
            // comboBoxEditTitleAlignment
            // 
            this.comboBoxEditTitleAlignment.Location = new System.Drawing.Point(96, 99);
            this.comboBoxEditTitleAlignment.Name = "comboBoxEditTitleAlignment";
            this.comboBoxEditTitleAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTitleAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditTitleAlignment.Size = new System.Drawing.Size(160, 20);
            this.comboBoxEditTitleAlignment.TabIndex = 14;
            this.comboBoxEditTitleAlignment.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditTitleAlignment_SelectedValueChanged);
            // 
            // numericUpDownTitleSize
            // 
            this.numericUpDownTitleSize.Location = new System.Drawing.Point(355, 48);
            this.numericUpDownTitleSize.Name = "numericUpDownTitleSize";
            this.numericUpDownTitleSize.Size = new System.Drawing.Size(160, 21);
            this.numericUpDownTitleSize.TabIndex = 13;
            this.numericUpDownTitleSize.ValueChanged += new System.EventHandler(this.NumericUpDownTitleSize_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(303, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Size:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Color:";
            // 
            // colorEditTitle
            // 
            this.colorEditTitle.EditValue = System.Drawing.Color.Empty;
            this.colorEditTitle.Location = new System.Drawing.Point(96, 73);
            this.colorEditTitle.Name = "colorEditTitle";
            this.colorEditTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditTitle.Size = new System.Drawing.Size(160, 20);
            this.colorEditTitle.TabIndex = 10;
            this.colorEditTitle.EditValueChanged += new System.EventHandler(this.ColorEditTitle_EditValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Font:";
            // 
            // fontEditTitle
            // 
            this.fontEditTitle.Location = new System.Drawing.Point(96, 47);
            this.fontEditTitle.Name = "fontEditTitle";
            this.fontEditTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEditTitle.Size = new System.Drawing.Size(160, 20);
            this.fontEditTitle.TabIndex = 8;
            this.fontEditTitle.SelectedValueChanged += new System.EventHandler(this.FontEditTitle_SelectedValueChanged);
            // 
            // checkEditShowTitle
            // 
            this.checkEditShowTitle.Location = new System.Drawing.Point(6, 20);
            this.checkEditShowTitle.Name = "checkEditShowTitle";
            this.checkEditShowTitle.Properties.AutoWidth = true;
            this.checkEditShowTitle.Properties.Caption = "Show:";
            this.checkEditShowTitle.Size = new System.Drawing.Size(52, 19);
            this.checkEditShowTitle.TabIndex = 4;
            this.checkEditShowTitle.CheckedChanged += new System.EventHandler(this.CheckEditShowTitle_CheckedChanged);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(96, 20);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(419, 21);
            this.textBoxTitle.TabIndex = 1;
            this.textBoxTitle.TextChanged += new System.EventHandler(this.TextBoxTitle_TextChanged);
            // 
            // xtraTabPageGraphicalData
            // 
            this.xtraTabPageGraphicalData.Controls.Add(this.panel1);
            this.xtraTabPageGraphicalData.Name = "xtraTabPageGraphicalData";
            this.xtraTabPageGraphicalData.Size = new System.Drawing.Size(606, 535);
            this.xtraTabPageGraphicalData.Text = "Graphical data";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelMode);
            this.panel1.Controls.Add(this.groupBoxShowSeriesData);
            this.panel1.Controls.Add(this.checkedComboBoxEditMode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20);
            this.panel1.Size = new System.Drawing.Size(606, 535);
            this.panel1.TabIndex = 11;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(23, 26);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(37, 13);
            this.labelMode.TabIndex = 4;
            this.labelMode.Text = "Mode:";
            // 
            // groupBoxShowSeriesData
            // 
            this.groupBoxShowSeriesData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxShowSeriesData.Controls.Add(this.comboBoxEditNodeLabel);
            this.groupBoxShowSeriesData.Controls.Add(this.checkEditShowNodeAxis);
            this.groupBoxShowSeriesData.Controls.Add(this.checkEditShowNodeLabel);
            this.groupBoxShowSeriesData.Controls.Add(this.checkEditShowCriticalLevel);
            this.groupBoxShowSeriesData.Location = new System.Drawing.Point(26, 49);
            this.groupBoxShowSeriesData.Name = "groupBoxShowSeriesData";
            this.groupBoxShowSeriesData.Size = new System.Drawing.Size(557, 463);
            this.groupBoxShowSeriesData.TabIndex = 10;
            this.groupBoxShowSeriesData.TabStop = false;
            this.groupBoxShowSeriesData.Text = "Show node properties";
            // 
            // comboBoxEditNodeLabel
            // 
            this.comboBoxEditNodeLabel.Location = new System.Drawing.Point(115, 45);
            this.comboBoxEditNodeLabel.Name = "comboBoxEditNodeLabel";
            this.comboBoxEditNodeLabel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNodeLabel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditNodeLabel.Size = new System.Drawing.Size(160, 20);
            this.comboBoxEditNodeLabel.TabIndex = 15;
            this.comboBoxEditNodeLabel.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditNodeLabel_SelectedValueChanged);
            // 
            // checkEditShowNodeAxis
            // 
            this.checkEditShowNodeAxis.Location = new System.Drawing.Point(6, 20);
            this.checkEditShowNodeAxis.Name = "checkEditShowNodeAxis";
            this.checkEditShowNodeAxis.Properties.AutoWidth = true;
            this.checkEditShowNodeAxis.Properties.Caption = "Middle axis";
            this.checkEditShowNodeAxis.Size = new System.Drawing.Size(74, 19);
            this.checkEditShowNodeAxis.TabIndex = 8;
            this.checkEditShowNodeAxis.CheckedChanged += new System.EventHandler(this.CheckEditShowNodeAxis_CheckedChanged);
            // 
            // checkEditShowNodeLabel
            // 
            this.checkEditShowNodeLabel.Location = new System.Drawing.Point(6, 45);
            this.checkEditShowNodeLabel.Name = "checkEditShowNodeLabel";
            this.checkEditShowNodeLabel.Properties.AutoWidth = true;
            this.checkEditShowNodeLabel.Properties.Caption = "Label";
            this.checkEditShowNodeLabel.Size = new System.Drawing.Size(47, 19);
            this.checkEditShowNodeLabel.TabIndex = 7;
            this.checkEditShowNodeLabel.CheckedChanged += new System.EventHandler(this.CheckEditShowNodeLabel_CheckedChanged);
            // 
            // checkEditShowCriticalLevel
            // 
            this.checkEditShowCriticalLevel.Location = new System.Drawing.Point(6, 70);
            this.checkEditShowCriticalLevel.Name = "checkEditShowCriticalLevel";
            this.checkEditShowCriticalLevel.Properties.AutoWidth = true;
            this.checkEditShowCriticalLevel.Properties.Caption = "Critical level";
            this.checkEditShowCriticalLevel.Size = new System.Drawing.Size(79, 19);
            this.checkEditShowCriticalLevel.TabIndex = 9;
            this.checkEditShowCriticalLevel.CheckedChanged += new System.EventHandler(this.CheckEditShowCriticalLevel_CheckedChanged);
            // 
            // checkedComboBoxEditMode
            // 
            this.checkedComboBoxEditMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedComboBoxEditMode.Location = new System.Drawing.Point(88, 23);
            this.checkedComboBoxEditMode.Name = "checkedComboBoxEditMode";
            this.checkedComboBoxEditMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditMode.Properties.SelectAllItemVisible = false;
            this.checkedComboBoxEditMode.Size = new System.Drawing.Size(495, 20);
            this.checkedComboBoxEditMode.TabIndex = 5;
            this.checkedComboBoxEditMode.EditValueChanged += new System.EventHandler(this.CheckedComboBoxEditMode_EditValueChanged);
            // 
            // xtraTabPageGraphicalStyles
            // 
            this.xtraTabPageGraphicalStyles.Controls.Add(this.styleSettingsControl1);
            this.xtraTabPageGraphicalStyles.Name = "xtraTabPageGraphicalStyles";
            this.xtraTabPageGraphicalStyles.Size = new System.Drawing.Size(606, 535);
            this.xtraTabPageGraphicalStyles.Text = "Graphical styles";
            // 
            // styleSettingsControl1
            // 
            this.styleSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styleSettingsControl1.Location = new System.Drawing.Point(0, 0);
            this.styleSettingsControl1.Name = "styleSettingsControl1";
            this.styleSettingsControl1.Padding = new System.Windows.Forms.Padding(20);
            this.styleSettingsControl1.Size = new System.Drawing.Size(606, 535);
            this.styleSettingsControl1.TabIndex = 0;
            this.styleSettingsControl1.TargetItemTitle = "Target";
            // 
            // xtraTabPageAxes
            // 
            this.xtraTabPageAxes.Controls.Add(this.xtraTabControl2);
            this.xtraTabPageAxes.Name = "xtraTabPageAxes";
            this.xtraTabPageAxes.Padding = new System.Windows.Forms.Padding(20);
            this.xtraTabPageAxes.Size = new System.Drawing.Size(606, 535);
            this.xtraTabPageAxes.Text = "Axes";
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(20, 20);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPageAxesCommon;
            this.xtraTabControl2.Size = new System.Drawing.Size(566, 495);
            this.xtraTabControl2.TabIndex = 0;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageAxesCommon,
            this.xtraTabPageXAxis,
            this.xtraTabPageYAxis,
            this.xtraTabPageYAxisRight});
            // 
            // xtraTabPageAxesCommon
            // 
            this.xtraTabPageAxesCommon.AutoScroll = true;
            this.xtraTabPageAxesCommon.AutoScrollMinSize = new System.Drawing.Size(560, 320);
            this.xtraTabPageAxesCommon.Controls.Add(this.groupBox3);
            this.xtraTabPageAxesCommon.Controls.Add(this.groupBox2);
            this.xtraTabPageAxesCommon.Controls.Add(this.groupBox1);
            this.xtraTabPageAxesCommon.Name = "xtraTabPageAxesCommon";
            this.xtraTabPageAxesCommon.Size = new System.Drawing.Size(560, 467);
            this.xtraTabPageAxesCommon.Text = "Common";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.numericUpDownAxisWidth);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.colorEditAxis);
            this.groupBox3.Location = new System.Drawing.Point(3, 141);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(554, 78);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Line";
            // 
            // numericUpDownAxisWidth
            // 
            this.numericUpDownAxisWidth.Location = new System.Drawing.Point(89, 46);
            this.numericUpDownAxisWidth.Name = "numericUpDownAxisWidth";
            this.numericUpDownAxisWidth.Size = new System.Drawing.Size(160, 21);
            this.numericUpDownAxisWidth.TabIndex = 9;
            this.numericUpDownAxisWidth.ValueChanged += new System.EventHandler(this.NumericUpDownAxisWidth_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Width:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Color:";
            // 
            // colorEditAxis
            // 
            this.colorEditAxis.EditValue = System.Drawing.Color.Empty;
            this.colorEditAxis.Location = new System.Drawing.Point(89, 20);
            this.colorEditAxis.Name = "colorEditAxis";
            this.colorEditAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditAxis.Size = new System.Drawing.Size(160, 20);
            this.colorEditAxis.TabIndex = 8;
            this.colorEditAxis.EditValueChanged += new System.EventHandler(this.ColorEditAxis_EditValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.comboBoxEditAxisLabelStyle);
            this.groupBox2.Controls.Add(this.numericUpDownAxisLabelSize);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.colorEditAxisLabel);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.fontEditAxisLabel);
            this.groupBox2.Location = new System.Drawing.Point(279, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(278, 132);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Label";
            // 
            // comboBoxEditAxisLabelStyle
            // 
            this.comboBoxEditAxisLabelStyle.Location = new System.Drawing.Point(89, 102);
            this.comboBoxEditAxisLabelStyle.Name = "comboBoxEditAxisLabelStyle";
            this.comboBoxEditAxisLabelStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAxisLabelStyle.Size = new System.Drawing.Size(160, 20);
            this.comboBoxEditAxisLabelStyle.TabIndex = 21;
            this.comboBoxEditAxisLabelStyle.EditValueChanged += new System.EventHandler(this.ComboBoxEditAxisLabelStyle_EditValueChanged);
            // 
            // numericUpDownAxisLabelSize
            // 
            this.numericUpDownAxisLabelSize.Location = new System.Drawing.Point(89, 75);
            this.numericUpDownAxisLabelSize.Name = "numericUpDownAxisLabelSize";
            this.numericUpDownAxisLabelSize.Size = new System.Drawing.Size(160, 21);
            this.numericUpDownAxisLabelSize.TabIndex = 7;
            this.numericUpDownAxisLabelSize.ValueChanged += new System.EventHandler(this.NumericUpDownAxisLabelSize_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 105);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 13);
            this.label21.TabIndex = 20;
            this.label21.Text = "Style:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Size:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Color:";
            // 
            // colorEditAxisLabel
            // 
            this.colorEditAxisLabel.EditValue = System.Drawing.Color.Empty;
            this.colorEditAxisLabel.Location = new System.Drawing.Point(89, 46);
            this.colorEditAxisLabel.Name = "colorEditAxisLabel";
            this.colorEditAxisLabel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditAxisLabel.Size = new System.Drawing.Size(160, 20);
            this.colorEditAxisLabel.TabIndex = 2;
            this.colorEditAxisLabel.EditValueChanged += new System.EventHandler(this.ColorEditAxisLabel_EditValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Font:";
            // 
            // fontEditAxisLabel
            // 
            this.fontEditAxisLabel.Location = new System.Drawing.Point(89, 20);
            this.fontEditAxisLabel.Name = "fontEditAxisLabel";
            this.fontEditAxisLabel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEditAxisLabel.Size = new System.Drawing.Size(160, 20);
            this.fontEditAxisLabel.TabIndex = 0;
            this.fontEditAxisLabel.SelectedValueChanged += new System.EventHandler(this.FontEditAxisLabel_SelectedValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxEditAxisTitleStyle);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.numericUpDownAxisTitleSize);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.colorEditAxisTitle);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.fontEditAxisTitle);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 132);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Title";
            // 
            // comboBoxEditAxisTitleStyle
            // 
            this.comboBoxEditAxisTitleStyle.Location = new System.Drawing.Point(89, 102);
            this.comboBoxEditAxisTitleStyle.Name = "comboBoxEditAxisTitleStyle";
            this.comboBoxEditAxisTitleStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAxisTitleStyle.Size = new System.Drawing.Size(160, 20);
            this.comboBoxEditAxisTitleStyle.TabIndex = 19;
            this.comboBoxEditAxisTitleStyle.EditValueChanged += new System.EventHandler(this.ComboBoxEditAxisTitleStyle_EditValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 105);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 13);
            this.label20.TabIndex = 18;
            this.label20.Text = "Style:";
            // 
            // numericUpDownAxisTitleSize
            // 
            this.numericUpDownAxisTitleSize.Location = new System.Drawing.Point(89, 75);
            this.numericUpDownAxisTitleSize.Name = "numericUpDownAxisTitleSize";
            this.numericUpDownAxisTitleSize.Size = new System.Drawing.Size(160, 21);
            this.numericUpDownAxisTitleSize.TabIndex = 7;
            this.numericUpDownAxisTitleSize.ValueChanged += new System.EventHandler(this.NumericUpDownAxisTitleSize_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Size:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Color:";
            // 
            // colorEditAxisTitle
            // 
            this.colorEditAxisTitle.EditValue = System.Drawing.Color.Empty;
            this.colorEditAxisTitle.Location = new System.Drawing.Point(89, 46);
            this.colorEditAxisTitle.Name = "colorEditAxisTitle";
            this.colorEditAxisTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditAxisTitle.Size = new System.Drawing.Size(160, 20);
            this.colorEditAxisTitle.TabIndex = 2;
            this.colorEditAxisTitle.EditValueChanged += new System.EventHandler(this.ColorEditAxisTitle_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Font:";
            // 
            // fontEditAxisTitle
            // 
            this.fontEditAxisTitle.Location = new System.Drawing.Point(89, 20);
            this.fontEditAxisTitle.Name = "fontEditAxisTitle";
            this.fontEditAxisTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEditAxisTitle.Size = new System.Drawing.Size(160, 20);
            this.fontEditAxisTitle.TabIndex = 0;
            this.fontEditAxisTitle.SelectedValueChanged += new System.EventHandler(this.FontEditAxisTitle_SelectedValueChanged);
            // 
            // xtraTabPageXAxis
            // 
            this.xtraTabPageXAxis.AutoScroll = true;
            this.xtraTabPageXAxis.Controls.Add(this.axisControl1);
            this.xtraTabPageXAxis.Name = "xtraTabPageXAxis";
            this.xtraTabPageXAxis.Size = new System.Drawing.Size(560, 467);
            this.xtraTabPageXAxis.Text = "X-axis";
            // 
            // axisControl1
            // 
            this.axisControl1.AutoScroll = true;
            this.axisControl1.AutoScrollMinSize = new System.Drawing.Size(520, 450);
            axisAppearance1.AutoSpace = true;
            axisAppearance1.Color = System.Drawing.Color.Black;
            axisAppearance1.DecimalPlaces = 1;
            axisAppearance1.GridColor = System.Drawing.Color.LightGray;
            axisAppearance1.GridStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            axisAppearance1.GridVisible = true;
            axisAppearance1.GridWidth = 1;
            textBase1.Color = System.Drawing.Color.Black;
            textBase1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase1.Size = 8F;
            textBase1.Style = System.Drawing.FontStyle.Regular;
            textBase1.Text = "";
            textBase1.Visible = true;
            axisAppearance1.Label = textBase1;
            axisAppearance1.NumericFormat = LANNOLOR.Chart.ProfilePlot.Interface.NumericFormat.General;
            axisAppearance1.SpaceDistance = 1D;
            axisAppearance1.TickmarkLength = 5;
            axisAppearance1.TickmarkVisible = true;
            textBase2.Color = System.Drawing.Color.Black;
            textBase2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase2.Size = 8F;
            textBase2.Style = System.Drawing.FontStyle.Regular;
            textBase2.Text = "";
            textBase2.Visible = true;
            axisAppearance1.Title = textBase2;
            axisAppearance1.TitleAlignment = System.Drawing.StringAlignment.Far;
            textBase3.Color = System.Drawing.Color.Black;
            textBase3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase3.Size = 8F;
            textBase3.Style = System.Drawing.FontStyle.Regular;
            textBase3.Text = "";
            textBase3.Visible = true;
            axisAppearance1.Unit = textBase3;
            visualRange1.Auto = true;
            visualRange1.Max = double.NaN;
            visualRange1.Min = double.NaN;
            visualRange1.PanOutsideRange = true;
            visualRange1.PanOutsideRangeEditable = true;
            visualRange1.Ratio = new decimal(new int[] {
            1,
            0,
            0,
            0});
            visualRange1.RatioEditable = true;
            visualRange1.RatioEnabled = false;
            axisAppearance1.VisualRange = visualRange1;
            axisAppearance1.Width = 1;
            this.axisControl1.AxisAppearance = axisAppearance1;
            this.axisControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisControl1.Location = new System.Drawing.Point(0, 0);
            this.axisControl1.Name = "axisControl1";
            this.axisControl1.Size = new System.Drawing.Size(560, 467);
            this.axisControl1.TabIndex = 0;
            // 
            // xtraTabPageYAxis
            // 
            this.xtraTabPageYAxis.AutoScroll = true;
            this.xtraTabPageYAxis.Controls.Add(this.axisControl2);
            this.xtraTabPageYAxis.Name = "xtraTabPageYAxis";
            this.xtraTabPageYAxis.Size = new System.Drawing.Size(560, 467);
            this.xtraTabPageYAxis.Text = "Left Y-axis";
            // 
            // axisControl2
            // 
            this.axisControl2.AutoScroll = true;
            this.axisControl2.AutoScrollMinSize = new System.Drawing.Size(520, 450);
            axisAppearance2.AutoSpace = true;
            axisAppearance2.Color = System.Drawing.Color.Black;
            axisAppearance2.DecimalPlaces = 1;
            axisAppearance2.GridColor = System.Drawing.Color.LightGray;
            axisAppearance2.GridStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            axisAppearance2.GridVisible = true;
            axisAppearance2.GridWidth = 1;
            textBase4.Color = System.Drawing.Color.Black;
            textBase4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase4.Size = 8F;
            textBase4.Style = System.Drawing.FontStyle.Regular;
            textBase4.Text = "";
            textBase4.Visible = true;
            axisAppearance2.Label = textBase4;
            axisAppearance2.NumericFormat = LANNOLOR.Chart.ProfilePlot.Interface.NumericFormat.General;
            axisAppearance2.SpaceDistance = 1D;
            axisAppearance2.TickmarkLength = 5;
            axisAppearance2.TickmarkVisible = true;
            textBase5.Color = System.Drawing.Color.Black;
            textBase5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase5.Size = 8F;
            textBase5.Style = System.Drawing.FontStyle.Regular;
            textBase5.Text = "";
            textBase5.Visible = true;
            axisAppearance2.Title = textBase5;
            axisAppearance2.TitleAlignment = System.Drawing.StringAlignment.Far;
            textBase6.Color = System.Drawing.Color.Black;
            textBase6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase6.Size = 8F;
            textBase6.Style = System.Drawing.FontStyle.Regular;
            textBase6.Text = "";
            textBase6.Visible = true;
            axisAppearance2.Unit = textBase6;
            visualRange2.Auto = true;
            visualRange2.Max = double.NaN;
            visualRange2.Min = double.NaN;
            visualRange2.PanOutsideRange = true;
            visualRange2.PanOutsideRangeEditable = true;
            visualRange2.Ratio = new decimal(new int[] {
            1,
            0,
            0,
            0});
            visualRange2.RatioEditable = true;
            visualRange2.RatioEnabled = false;
            axisAppearance2.VisualRange = visualRange2;
            axisAppearance2.Width = 1;
            this.axisControl2.AxisAppearance = axisAppearance2;
            this.axisControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisControl2.Location = new System.Drawing.Point(0, 0);
            this.axisControl2.Name = "axisControl2";
            this.axisControl2.Size = new System.Drawing.Size(560, 467);
            this.axisControl2.TabIndex = 0;
            // 
            // xtraTabPageYAxisRight
            // 
            this.xtraTabPageYAxisRight.Controls.Add(this.axisControl3);
            this.xtraTabPageYAxisRight.Name = "xtraTabPageYAxisRight";
            this.xtraTabPageYAxisRight.Size = new System.Drawing.Size(560, 467);
            this.xtraTabPageYAxisRight.Text = "Right Y-axis";
            // 
            // axisControl3
            // 
            this.axisControl3.AutoScroll = true;
            this.axisControl3.AutoScrollMinSize = new System.Drawing.Size(520, 450);
            axisAppearance3.AutoSpace = true;
            axisAppearance3.Color = System.Drawing.Color.Black;
            axisAppearance3.DecimalPlaces = 1;
            axisAppearance3.GridColor = System.Drawing.Color.LightGray;
            axisAppearance3.GridStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            axisAppearance3.GridVisible = true;
            axisAppearance3.GridWidth = 1;
            textBase7.Color = System.Drawing.Color.Black;
            textBase7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase7.Size = 8F;
            textBase7.Style = System.Drawing.FontStyle.Regular;
            textBase7.Text = "";
            textBase7.Visible = true;
            axisAppearance3.Label = textBase7;
            axisAppearance3.NumericFormat = LANNOLOR.Chart.ProfilePlot.Interface.NumericFormat.General;
            axisAppearance3.SpaceDistance = 1D;
            axisAppearance3.TickmarkLength = 5;
            axisAppearance3.TickmarkVisible = true;
            textBase8.Color = System.Drawing.Color.Black;
            textBase8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase8.Size = 8F;
            textBase8.Style = System.Drawing.FontStyle.Regular;
            textBase8.Text = "";
            textBase8.Visible = true;
            axisAppearance3.Title = textBase8;
            axisAppearance3.TitleAlignment = System.Drawing.StringAlignment.Far;
            textBase9.Color = System.Drawing.Color.Black;
            textBase9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase9.Size = 8F;
            textBase9.Style = System.Drawing.FontStyle.Regular;
            textBase9.Text = "";
            textBase9.Visible = true;
            axisAppearance3.Unit = textBase9;
            visualRange3.Auto = true;
            visualRange3.Max = double.NaN;
            visualRange3.Min = double.NaN;
            visualRange3.PanOutsideRange = true;
            visualRange3.PanOutsideRangeEditable = true;
            visualRange3.Ratio = new decimal(new int[] {
            1,
            0,
            0,
            0});
            visualRange3.RatioEditable = true;
            visualRange3.RatioEnabled = false;
            axisAppearance3.VisualRange = visualRange3;
            axisAppearance3.Width = 1;
            this.axisControl3.AxisAppearance = axisAppearance3;
            this.axisControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisControl3.Location = new System.Drawing.Point(0, 0);
            this.axisControl3.Name = "axisControl3";
            this.axisControl3.Size = new System.Drawing.Size(560, 467);
            this.axisControl3.TabIndex = 1;
            // 
            // xtraTabPageTabularData
            // 
            this.xtraTabPageTabularData.Controls.Add(this.splitContainerControl2);
            this.xtraTabPageTabularData.Name = "xtraTabPageTabularData";
            this.xtraTabPageTabularData.Size = new System.Drawing.Size(606, 535);
            this.xtraTabPageTabularData.Text = "X-Axes data";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Padding = new System.Windows.Forms.Padding(20);
            this.splitContainerControl2.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl2);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(606, 535);
            this.splitContainerControl2.SplitterPosition = 224;
            this.splitContainerControl2.TabIndex = 4;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridControlXAxisDataCommon);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(566, 224);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Common";
            // 
            // gridControlXAxisDataCommon
            // 
            this.gridControlXAxisDataCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlXAxisDataCommon.Location = new System.Drawing.Point(2, 21);
            this.gridControlXAxisDataCommon.MainView = this.gridViewXAxisDataCommon;
            this.gridControlXAxisDataCommon.Name = "gridControlXAxisDataCommon";
            this.gridControlXAxisDataCommon.Size = new System.Drawing.Size(562, 201);
            this.gridControlXAxisDataCommon.TabIndex = 3;
            this.gridControlXAxisDataCommon.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewXAxisDataCommon});
            // 
            // gridViewXAxisDataCommon
            // 
            this.gridViewXAxisDataCommon.GridControl = this.gridControlXAxisDataCommon;
            this.gridViewXAxisDataCommon.Name = "gridViewXAxisDataCommon";
            this.gridViewXAxisDataCommon.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gridControlXAxisDataExtra);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(566, 266);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "Additional information";
            // 
            // gridControlXAxisDataExtra
            // 
            this.gridControlXAxisDataExtra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlXAxisDataExtra.Location = new System.Drawing.Point(2, 21);
            this.gridControlXAxisDataExtra.MainView = this.gridViewXAxisDataExtra;
            this.gridControlXAxisDataExtra.Name = "gridControlXAxisDataExtra";
            this.gridControlXAxisDataExtra.Size = new System.Drawing.Size(562, 243);
            this.gridControlXAxisDataExtra.TabIndex = 2;
            this.gridControlXAxisDataExtra.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewXAxisDataExtra});
            // 
            // gridViewXAxisDataExtra
            // 
            this.gridViewXAxisDataExtra.GridControl = this.gridControlXAxisDataExtra;
            this.gridViewXAxisDataExtra.Name = "gridViewXAxisDataExtra";
            this.gridViewXAxisDataExtra.OptionsView.ShowGroupPanel = false;
            // 
            // xtraTabPageLabels
            // 
            this.xtraTabPageLabels.Controls.Add(this.panel2);
            this.xtraTabPageLabels.Name = "xtraTabPageLabels";
            this.xtraTabPageLabels.Size = new System.Drawing.Size(606, 535);
            this.xtraTabPageLabels.Text = "Labels";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControlLabels);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(20);
            this.panel2.Size = new System.Drawing.Size(606, 535);
            this.panel2.TabIndex = 2;
            // 
            // gridControlLabels
            // 
            this.gridControlLabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlLabels.Location = new System.Drawing.Point(20, 45);
            this.gridControlLabels.MainView = this.gridViewLabels;
            this.gridControlLabels.Name = "gridControlLabels";
            this.gridControlLabels.Size = new System.Drawing.Size(566, 470);
            this.gridControlLabels.TabIndex = 0;
            this.gridControlLabels.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLabels});
            // 
            // gridViewLabels
            // 
            this.gridViewLabels.GridControl = this.gridControlLabels;
            this.gridViewLabels.Name = "gridViewLabels";
            this.gridViewLabels.OptionsView.ShowGroupPanel = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddLabel,
            this.toolStripButtonDeleteLabel,
            this.toolStripSeparator1,
            this.toolStripButtonSaveLabelsToFile,
            this.toolStripButtonLoadLabelsFromFile});
            this.toolStrip1.Location = new System.Drawing.Point(20, 20);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(566, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonAddLabel
            // 
            this.toolStripButtonAddLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAddLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddLabel.Name = "toolStripButtonAddLabel";
            this.toolStripButtonAddLabel.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonAddLabel.Text = "Add";
            this.toolStripButtonAddLabel.Click += new System.EventHandler(this.ToolStripButtonAddLabel_Click);
            // 
            // toolStripButtonDeleteLabel
            // 
            this.toolStripButtonDeleteLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDeleteLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteLabel.Name = "toolStripButtonDeleteLabel";
            this.toolStripButtonDeleteLabel.Size = new System.Drawing.Size(44, 22);
            this.toolStripButtonDeleteLabel.Text = "Delete";
            this.toolStripButtonDeleteLabel.Click += new System.EventHandler(this.ToolStripButtonDeleteLabel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSaveLabelsToFile
            // 
            this.toolStripButtonSaveLabelsToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveLabelsToFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveLabelsToFile.Name = "toolStripButtonSaveLabelsToFile";
            this.toolStripButtonSaveLabelsToFile.Size = new System.Drawing.Size(68, 22);
            this.toolStripButtonSaveLabelsToFile.Text = "Save to file";
            this.toolStripButtonSaveLabelsToFile.Click += new System.EventHandler(this.ToolStripButtonSaveLabelsToFile_Click);
            // 
            // toolStripButtonLoadLabelsFromFile
            // 
            this.toolStripButtonLoadLabelsFromFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLoadLabelsFromFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoadLabelsFromFile.Name = "toolStripButtonLoadLabelsFromFile";
            this.toolStripButtonLoadLabelsFromFile.Size = new System.Drawing.Size(85, 22);
            this.toolStripButtonLoadLabelsFromFile.Text = "Load from file";
            this.toolStripButtonLoadLabelsFromFile.Click += new System.EventHandler(this.ToolStripButtonLoadLabelsFromFile_Click);
            // 
            // xtraTabPageStorage
            // 
            this.xtraTabPageStorage.Controls.Add(this.simpleButtonNew);
            this.xtraTabPageStorage.Controls.Add(this.simpleButtonLoad);
            this.xtraTabPageStorage.Controls.Add(this.simpleButtonSaveFile);
            this.xtraTabPageStorage.Name = "xtraTabPageStorage";
            this.xtraTabPageStorage.Padding = new System.Windows.Forms.Padding(20);
            this.xtraTabPageStorage.Size = new System.Drawing.Size(606, 535);
            this.xtraTabPageStorage.Text = "Storage";
            // 
            // simpleButtonNew
            // 
            this.simpleButtonNew.Location = new System.Drawing.Point(23, 23);
            this.simpleButtonNew.Name = "simpleButtonNew";
            this.simpleButtonNew.Size = new System.Drawing.Size(172, 23);
            this.simpleButtonNew.TabIndex = 2;
            this.simpleButtonNew.Text = "Create new using defaults";
            this.simpleButtonNew.Click += new System.EventHandler(this.SimpleButtonNew_Click);
            // 
            // simpleButtonLoad
            // 
            this.simpleButtonLoad.Location = new System.Drawing.Point(23, 75);
            this.simpleButtonLoad.Name = "simpleButtonLoad";
            this.simpleButtonLoad.Size = new System.Drawing.Size(172, 23);
            this.simpleButtonLoad.TabIndex = 1;
            this.simpleButtonLoad.Text = "Load from file";
            this.simpleButtonLoad.Click += new System.EventHandler(this.SimpleButtonLoad_Click);
            // 
            // simpleButtonSaveFile
            // 
            this.simpleButtonSaveFile.Location = new System.Drawing.Point(23, 104);
            this.simpleButtonSaveFile.Name = "simpleButtonSaveFile";
            this.simpleButtonSaveFile.Size = new System.Drawing.Size(172, 23);
            this.simpleButtonSaveFile.TabIndex = 0;
            this.simpleButtonSaveFile.Text = "Save to file";
            this.simpleButtonSaveFile.Click += new System.EventHandler(this.SimpleButtonSave_Click);
            // 
            // OptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "OptionsControl";
            this.Size = new System.Drawing.Size(612, 563);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageGeneral.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSubtitleStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditSubtitleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSubtitleAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubtitleSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditSubtitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditSubtitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSubtitle.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowLegend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowXAxisTitles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowXAxisText.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTitleStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTitleAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTitleSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowTitle.Properties)).EndInit();
            this.xtraTabPageGraphicalData.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxShowSeriesData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNodeLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowNodeAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowNodeLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowCriticalLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditMode.Properties)).EndInit();
            this.xtraTabPageGraphicalStyles.ResumeLayout(false);
            this.xtraTabPageAxes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPageAxesCommon.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditAxis.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAxisLabelStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisLabelSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditAxisLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditAxisLabel.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAxisTitleStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisTitleSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditAxisTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditAxisTitle.Properties)).EndInit();
            this.xtraTabPageXAxis.ResumeLayout(false);
            this.xtraTabPageYAxis.ResumeLayout(false);
            this.xtraTabPageYAxisRight.ResumeLayout(false);
            this.xtraTabPageTabularData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlXAxisDataCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewXAxisDataCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlXAxisDataExtra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewXAxisDataExtra)).EndInit();
            this.xtraTabPageLabels.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLabels)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.xtraTabPageStorage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
