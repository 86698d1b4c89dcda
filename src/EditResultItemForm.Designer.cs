using LANNOLOR.Chart.ProfilePlot.Res1D;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    partial class EditResultItemForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditResultItemForm));
            LANNOLOR.Chart.ProfilePlot.UI.ProfilePlotPresenter profilePlotPresenter1 = new LANNOLOR.Chart.ProfilePlot.UI.ProfilePlotPresenter();
            LANNOLOR.Chart.ProfilePlot.ProfilePlotAppearance profilePlotAppearance1 = new LANNOLOR.Chart.ProfilePlot.ProfilePlotAppearance();
            LANNOLOR.Chart.ProfilePlot.TextBase textBase29 = new LANNOLOR.Chart.ProfilePlot.TextBase();
            LANNOLOR.Chart.ProfilePlot.PlotText plotText6 = new LANNOLOR.Chart.ProfilePlot.PlotText();
            LANNOLOR.Chart.ProfilePlot.AxisAppearance axisAppearance3 = new LANNOLOR.Chart.ProfilePlot.AxisAppearance();
            LANNOLOR.Chart.ProfilePlot.TextBase textBase30 = new LANNOLOR.Chart.ProfilePlot.TextBase();
            LANNOLOR.Chart.ProfilePlot.TextBase textBase31 = new LANNOLOR.Chart.ProfilePlot.TextBase();
            LANNOLOR.Chart.ProfilePlot.TextBase textBase32 = new LANNOLOR.Chart.ProfilePlot.TextBase();
            LANNOLOR.Chart.ProfilePlot.VisualRange visualRange5 = new LANNOLOR.Chart.ProfilePlot.VisualRange();
            LANNOLOR.Chart.ProfilePlot.AxisAppearance axisAppearance4 = new LANNOLOR.Chart.ProfilePlot.AxisAppearance();
            LANNOLOR.Chart.ProfilePlot.TextBase textBase33 = new LANNOLOR.Chart.ProfilePlot.TextBase();
            LANNOLOR.Chart.ProfilePlot.TextBase textBase34 = new LANNOLOR.Chart.ProfilePlot.TextBase();
            LANNOLOR.Chart.ProfilePlot.TextBase textBase35 = new LANNOLOR.Chart.ProfilePlot.TextBase();
            LANNOLOR.Chart.ProfilePlot.VisualRange visualRange2 = new LANNOLOR.Chart.ProfilePlot.VisualRange();
            Result result1 = new Result();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.editItemControl1 = new LANNOLOR.Chart.ProfilePlot.UI.EditResultItemControl();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.Location = new System.Drawing.Point(301, 380);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 11;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // simpleButtonAdd
            // 
            this.simpleButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonAdd.Location = new System.Drawing.Point(220, 380);
            this.simpleButtonAdd.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonAdd.TabIndex = 10;
            this.simpleButtonAdd.Text = "Add";
            this.simpleButtonAdd.Click += new System.EventHandler(this.SimpleButtonAdd_Click);
            // 
            // editItemControl1
            // 
            this.editItemControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editItemControl1.AutoScroll = true;
            this.editItemControl1.AutoScrollMinSize = new System.Drawing.Size(210, 350);
            this.editItemControl1.Location = new System.Drawing.Point(12, 12);
            this.editItemControl1.Name = "editItemControl1";
            profilePlotPresenter1.DataSeries = null;
            profilePlotAppearance1.AllowRemoveFromToc = true;
            textBase29.Color = System.Drawing.Color.Black;
            textBase29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase29.Size = 7F;
            textBase29.Style = System.Drawing.FontStyle.Regular;
            textBase29.Text = "";
            textBase29.Visible = true;
            profilePlotAppearance1.ChartSubTitle = textBase29;
            plotText6.Color = System.Drawing.Color.Black;
            plotText6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotText6.Size = 14F;
            plotText6.Style = System.Drawing.FontStyle.Regular;
            plotText6.Text = "Profile plot";
            plotText6.Visible = true;
            profilePlotAppearance1.ChartTitle = plotText6;
            profilePlotAppearance1.Color = System.Drawing.Color.CornflowerBlue;
            profilePlotAppearance1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            profilePlotAppearance1.DashStyleSupport = true;
            profilePlotAppearance1.DrawingIndex = 0;
            profilePlotAppearance1.LineColor = System.Drawing.Color.RoyalBlue;
            profilePlotAppearance1.MapSuiteSymbology = null;
            profilePlotAppearance1.MapSuiteSymbologyDetailList = ((System.Collections.Generic.List<LANNOLOR.Chart.TOC.Interface.IMapSuiteSymbologyDetail>)(resources.GetObject("profilePlotAppearance3.MapSuiteSymbologyDetailList")));
            profilePlotAppearance1.MarkerColor = System.Drawing.Color.RoyalBlue;
            profilePlotAppearance1.MarkerFillStyle = LANNOLOR.Chart.TOC.Interface.PointFillStyle.Transparent;
            profilePlotAppearance1.MarkerSize = 5;
            profilePlotAppearance1.MarkerStyle = LANNOLOR.Chart.TOC.Interface.PointStyle.Circle;
            profilePlotAppearance1.MarkerSupport = false;
            profilePlotAppearance1.Mode = LANNOLOR.Chart.ProfilePlot.Interface.PlotMode.Distance;
            profilePlotAppearance1.Name = null;
            profilePlotAppearance1.NodeLabel = "Id";
            profilePlotAppearance1.PointStyle = LANNOLOR.Chart.TOC.Interface.PointStyle.Circle;
            profilePlotAppearance1.SeriesXAxisExtra = ((System.Collections.Generic.IList<LANNOLOR.Chart.ProfilePlot.Interface.ISeriesAppearance>)(resources.GetObject("profilePlotAppearance3.SeriesXAxisExtra")));
            profilePlotAppearance1.ShapeType = LANNOLOR.Chart.TOC.Interface.ShapeType.Circle;
            profilePlotAppearance1.ShowCriticalLevel = true;
            profilePlotAppearance1.ShowLegend = true;
            profilePlotAppearance1.ShowMarker = false;
            profilePlotAppearance1.ShowNodeAxis = true;
            profilePlotAppearance1.ShowNodeLabel = true;
            profilePlotAppearance1.ShowXAxisText = true;
            profilePlotAppearance1.ShowXAxisTitles = false;
            profilePlotAppearance1.Size = 5;
            profilePlotAppearance1.SourceIndex = -2147483648;
            profilePlotAppearance1.SubTitleAlignment = System.Drawing.StringAlignment.Near;
            profilePlotAppearance1.SubTitleData = LANNOLOR.Chart.ProfilePlot.Interface.MetaData.DateTime;
            profilePlotAppearance1.Target = "Default";
            profilePlotAppearance1.TargetIndex = -1;
            profilePlotAppearance1.Title = null;
            profilePlotAppearance1.TitleAlignment = System.Drawing.StringAlignment.Center;
            profilePlotAppearance1.TocGroupName = null;
            profilePlotAppearance1.TocSource = null;
            profilePlotAppearance1.Visible = false;
            profilePlotAppearance1.Width = 0;
            axisAppearance3.AutoSpace = true;
            axisAppearance3.Color = System.Drawing.Color.Black;
            axisAppearance3.DecimalPlaces = 1;
            axisAppearance3.GridColor = System.Drawing.Color.LightGray;
            axisAppearance3.GridStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            axisAppearance3.GridVisible = true;
            axisAppearance3.GridWidth = 1;
            textBase30.Color = System.Drawing.Color.Black;
            textBase30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase30.Size = 8F;
            textBase30.Style = System.Drawing.FontStyle.Regular;
            textBase30.Text = "";
            textBase30.Visible = true;
            axisAppearance3.Label = textBase30;
            axisAppearance3.NumericFormat = LANNOLOR.Chart.ProfilePlot.Interface.NumericFormat.Auto;
            axisAppearance3.SpaceDistance = 1D;
            axisAppearance3.TickmarkLength = 5;
            axisAppearance3.TickmarkVisible = true;
            textBase31.Color = System.Drawing.Color.Black;
            textBase31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase31.Size = 8F;
            textBase31.Style = System.Drawing.FontStyle.Regular;
            textBase31.Text = "";
            textBase31.Visible = false;
            axisAppearance3.Title = textBase31;
            axisAppearance3.TitleAlignment = System.Drawing.StringAlignment.Far;
            textBase32.Color = System.Drawing.Color.Black;
            textBase32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase32.Size = 8F;
            textBase32.Style = System.Drawing.FontStyle.Regular;
            textBase32.Text = "m";
            textBase32.Visible = true;
            axisAppearance3.Unit = textBase32;
            visualRange5.Auto = true;
            visualRange5.Max = double.NaN;
            visualRange5.Min = double.NaN;
            visualRange5.PanOutsideRange = true;
            visualRange5.PanOutsideRangeEditable = false;
            visualRange5.Ratio = 1;
            visualRange5.RatioEditable = false;
            visualRange5.RatioEnabled = false;
            axisAppearance3.VisualRange = visualRange5;
            axisAppearance3.Width = 1;
            profilePlotAppearance1.XAxisAppearance = axisAppearance3;
            axisAppearance4.AutoSpace = true;
            axisAppearance4.Color = System.Drawing.Color.Black;
            axisAppearance4.DecimalPlaces = 1;
            axisAppearance4.GridColor = System.Drawing.Color.LightGray;
            axisAppearance4.GridStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            axisAppearance4.GridVisible = true;
            axisAppearance4.GridWidth = 1;
            textBase33.Color = System.Drawing.Color.Black;
            textBase33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase33.Size = 8F;
            textBase33.Style = System.Drawing.FontStyle.Regular;
            textBase33.Text = "";
            textBase33.Visible = true;
            axisAppearance4.Label = textBase33;
            axisAppearance4.NumericFormat = LANNOLOR.Chart.ProfilePlot.Interface.NumericFormat.Auto;
            axisAppearance4.SpaceDistance = 1D;
            axisAppearance4.TickmarkLength = 5;
            axisAppearance4.TickmarkVisible = true;
            textBase34.Color = System.Drawing.Color.Black;
            textBase34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase34.Size = 8F;
            textBase34.Style = System.Drawing.FontStyle.Regular;
            textBase34.Text = "";
            textBase34.Visible = false;
            axisAppearance4.Title = textBase34;
            axisAppearance4.TitleAlignment = System.Drawing.StringAlignment.Far;
            textBase35.Color = System.Drawing.Color.Black;
            textBase35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBase35.Size = 8F;
            textBase35.Style = System.Drawing.FontStyle.Regular;
            textBase35.Text = "m";
            textBase35.Visible = true;
            axisAppearance4.Unit = textBase35;
            visualRange2.Auto = true;
            visualRange2.Max = double.NaN;
            visualRange2.Min = double.NaN;
            visualRange2.PanOutsideRange = true;
            visualRange2.PanOutsideRangeEditable = true;
            visualRange2.Ratio = 1;
            visualRange2.RatioEditable = true;
            visualRange2.RatioEnabled = false;
            axisAppearance4.VisualRange = visualRange2;
            axisAppearance4.Width = 1;
            profilePlotAppearance1.YAxisAppearance = axisAppearance4;
            profilePlotPresenter1.ProfilePlotAppearance = profilePlotAppearance1;
            profilePlotPresenter1.ProfilePlotDataSource = null;
            result1.CurrentResultDataType = null;
            result1.CurrentResultDateTime = new System.DateTime(((long)(0)));
            result1.CurrentResultFile = null;
            result1.CurrentResultPlotType = Res1DPlotType.Statistics;
            result1.PlotGroup = "Statistics";
            result1.PlotTitle = "";
            result1.ResultFiles = null;
            profilePlotPresenter1.ResultItems = result1;
            profilePlotPresenter1.SelectionColor = System.Drawing.Color.Empty;
            profilePlotPresenter1.TimeStep = new System.DateTime(((long)(0)));
            this.editItemControl1.Presenter = profilePlotPresenter1;
            this.editItemControl1.Size = new System.Drawing.Size(364, 350);
            this.editItemControl1.TabIndex = 0;
            // 
            // EditResultItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 415);
            this.Controls.Add(this.editItemControl1);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonAdd);
            this.MinimumSize = new System.Drawing.Size(400, 455);
            this.Name = "EditResultItemForm";
            this.Text = "Add result item";
            this.ResumeLayout(false);

        }

        #endregion

        private LANNOLOR.Chart.ProfilePlot.UI.EditResultItemControl editItemControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
    }
}
