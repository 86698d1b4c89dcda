namespace LANNOLOR.Chart.ProfilePlot.UI
{
    partial class ProfilePlotControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            this.Chart = new DevExpress.XtraCharts.ChartControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiZoomFullExtent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReversePlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemZoomFullExtent = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOptions = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNewPlot = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNewPlotForm = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefreshPlot = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReversePlot = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAddResultItem = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonSelect = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStartAnimation = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemGotoTimeStep = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.tableOfContent1 = new LANNOLOR.Chart.TOC.TableOfContent();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.dockPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Chart
            // 
            this.Chart.ContextMenuStrip = this.contextMenuStrip1;
            this.Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chart.Name = "Chart";
            this.Chart.Titles.Add(chartTitle1);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZoomFullExtent,
            this.tsmiOptions,
            this.tsmiFont,
            this.tsmiCopy,
            this.tsmiReversePlot,
            this.tsmiClearSelection});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip1_Opening);
            // 
            // tsmiZoomFullExtent
            // 
            this.tsmiZoomFullExtent.Name = "tsmiZoomFullExtent";
            this.tsmiZoomFullExtent.Text = "Zoom to full extent";
            this.tsmiZoomFullExtent.Click += new System.EventHandler(this.TsmiZoomFullExtent_Click);
            // 
            // tsmiOptions
            // 
            this.tsmiOptions.Name = "tsmiOptions";
            this.tsmiOptions.Text = "Options...";
            this.tsmiOptions.Click += new System.EventHandler(this.TsmiOptions_Click);
            // 
            // tsmiFont
            // 
            this.tsmiFont.Name = "tsmiFont";
            this.tsmiFont.Text = "Font...";
            this.tsmiFont.Click += new System.EventHandler(this.TsmiFont_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Text = "Copy";
            this.tsmiCopy.Click += new System.EventHandler(this.TsmiCopy_Click);
            // 
            // tsmiReversePlot
            // 
            this.tsmiReversePlot.Name = "tsmiReversePlot";
            this.tsmiReversePlot.Text = "Reverse";
            this.tsmiReversePlot.Click += new System.EventHandler(this.TsmiReversePlot_Click);
            // 
            // tsmiClearSelection
            // 
            this.tsmiClearSelection.Name = "tsmiClearSelection";
            this.tsmiClearSelection.Text = "Clear selection";
            this.tsmiClearSelection.Click += new System.EventHandler(this.TsmiClearSelection_Click);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemZoomFullExtent,
            this.barButtonItemOptions,
            this.barButtonItemNewPlot,
            this.barButtonItemNewPlotForm,
            this.barButtonItemRefreshPlot,
            this.barButtonItemReversePlot,
            this.barButtonItemAddResultItem,
            this.BarButtonSelect,
            this.barButtonItemCopy,
            this.BarButtonPrintPreview,
            this.barButtonItemStartAnimation,
            this.barEditItemGotoTimeStep});
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTimeEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.AddItems(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemZoomFullExtent,
            this.barButtonItemOptions,
            this.barButtonItemNewPlot,
            this.barButtonItemNewPlotForm,
            this.barButtonItemRefreshPlot,
            this.barButtonItemReversePlot,
            this.barButtonItemAddResultItem,
            this.BarButtonSelect,
            this.barButtonItemCopy,
            this.BarButtonPrintPreview,
            this.barButtonItemStartAnimation,
            this.barEditItemGotoTimeStep});
            this.bar1.Text = "Tools";
            // 
            // barButtonItemZoomFullExtent
            // 
            this.barButtonItemZoomFullExtent.Caption = "Zoom to full extent";
            this.barButtonItemZoomFullExtent.Name = "barButtonItemZoomFullExtent";
            this.barButtonItemZoomFullExtent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomFullExtent_ItemClick);
            // 
            // barButtonItemOptions
            // 
            this.barButtonItemOptions.Caption = "Options";
            this.barButtonItemOptions.Name = "barButtonItemOptions";
            this.barButtonItemOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Options_ItemClick);
            // 
            // barButtonItemNewPlot
            // 
            this.barButtonItemNewPlot.Caption = "New plot";
            this.barButtonItemNewPlot.Name = "barButtonItemNewPlot";
            this.barButtonItemNewPlot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemNewPlot_ItemClick);
            // 
            // barButtonItemNewPlotForm
            // 
            this.barButtonItemNewPlotForm.Caption = "New plot window";
            this.barButtonItemNewPlotForm.Name = "barButtonItemNewPlotForm";
            this.barButtonItemNewPlotForm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemNewPlotForm_ItemClick);
            // 
            // barButtonItemRefreshPlot
            // 
            this.barButtonItemRefreshPlot.Caption = "Refresh";
            this.barButtonItemRefreshPlot.Name = "barButtonItemRefreshPlot";
            this.barButtonItemRefreshPlot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRefreshPlot_ItemClick);
            // 
            // barButtonItemReversePlot
            // 
            this.barButtonItemReversePlot.Caption = "Reverse";
            this.barButtonItemReversePlot.Name = "barButtonItemReversePlot";
            this.barButtonItemReversePlot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemReversePlot_ItemClick);
            // 
            // barButtonItemAddResultItem
            // 
            this.barButtonItemAddResultItem.Caption = "Add result item";
            this.barButtonItemAddResultItem.Name = "barButtonItemAddResultItem";
            this.barButtonItemAddResultItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemAddResultItem_ItemClick);
            // 
            // BarButtonSelect
            // 
            this.BarButtonSelect.Caption = "Select";
            this.BarButtonSelect.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.BarButtonSelect.Name = "BarButtonSelect";
            this.BarButtonSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonSelect_ItemClick);
            // 
            // barButtonItemCopy
            // 
            this.barButtonItemCopy.Caption = "Copy";
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCopy_ItemClick);
            // 
            // BarButtonPrintPreview
            // 
            this.BarButtonPrintPreview.Caption = "Print preview";
            this.BarButtonPrintPreview.Name = "BarButtonPrintPreview";
            this.BarButtonPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonPrintPreview_ItemClick);
            // 
            // barButtonItemStartAnimation
            // 
            this.barButtonItemStartAnimation.Caption = "Start animation";
            this.barButtonItemStartAnimation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemStartAnimation.Name = "barButtonItemStartAnimation";
            this.barButtonItemStartAnimation.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemStartAnimation_DownChanged);
            this.barButtonItemStartAnimation.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemStartAnimation_ItemPress);
            // 
            // barEditItemGotoTimeStep
            // 
            this.barEditItemGotoTimeStep.Caption = "Go to time step";
            this.barEditItemGotoTimeStep.Edit = this.repositoryItemTimeEdit1;
            this.barEditItemGotoTimeStep.EditWidth = 160;
            this.barEditItemGotoTimeStep.Name = "barEditItemGotoTimeStep";
            this.barEditItemGotoTimeStep.EditValueChanged += new System.EventHandler(this.BarEditItemGotoTimeStep_EditValueChanged);
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.tableOfContent1);
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(200, 400);
            this.dockPanel1.Text = "Table of contents";
            // 
            // tableOfContent1
            // 
            this.tableOfContent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableOfContent1.Name = "tableOfContent1";
            // 
            // imageCollection1
            // 
            this.imageCollection1.AddImage(new System.Drawing.Bitmap(16, 16), "next_16x16.png");
            this.imageCollection1.AddImage(new System.Drawing.Bitmap(16, 16), "alignverticalcenter_16x16.png");
            // 
            // ProfilePlotControl
            // 
            this.Controls.Add(this.Chart);
            this.Controls.Add(this.dockPanel1);
            this.barManager1.Form = this;
            this.Name = "ProfilePlotControl";
            this.Size = new System.Drawing.Size(800, 500);
            this.contextMenuStrip1.ResumeLayout(false);
            this.dockPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraCharts.ChartControl Chart;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiZoomFullExtent;
        private System.Windows.Forms.ToolStripMenuItem tsmiOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmiFont;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiReversePlot;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearSelection;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemZoomFullExtent;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOptions;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNewPlot;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNewPlotForm;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefreshPlot;
        private DevExpress.XtraBars.BarButtonItem barButtonItemReversePlot;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddResultItem;
        private DevExpress.XtraBars.BarButtonItem BarButtonSelect;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
        private DevExpress.XtraBars.BarButtonItem BarButtonPrintPreview;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStartAnimation;
        private DevExpress.XtraBars.BarEditItem barEditItemGotoTimeStep;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private LANNOLOR.Chart.TOC.TableOfContent tableOfContent1;
        private DevExpress.Utils.ImageCollection imageCollection1;
    }
}
