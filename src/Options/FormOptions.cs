using System;
using LANNOLOR.Chart.ProfilePlot.Interface;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;

namespace LANNOLOR.Chart.ProfilePlot.UI.Options
{
    /// <summary>
    /// Formular for setting all option tabs.
    /// </summary>
    public class FormOptions : XtraForm
    {
        /// <summary>
        /// Event raised, when options valuse have changed
        /// </summary>
        public event EventHandler OptionsChanged;

        /// <summary>
        /// Gets or sets the set of profile plot appearance options.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IProfilePlotAppearance Options
        {
            // These properties forward to the embedded options control, which exists only once the
            // constructor has run InitializeComponent.
            get { return optionsControl1.Options; }
            set { optionsControl1.Options = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating which category the options 
        /// form should display first.
        /// </summary>
        public OptionScope InitialScope
        {
            get { return optionsControl1.InitialScope; }
            set { optionsControl1.InitialScope = value; }
        }

        /// <summary> 
        /// Gets or sets the chainage type of the loaded data, listed at the time the options dialog
        /// was created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDictionary<string, double> LoadedNodes
        {
            get { return optionsControl1.LoadedNodes; }
            set { optionsControl1.LoadedNodes = value; }
        }
        /// <summary>
        /// Gets or sets the edge type of the loaded data, listed at the time the options dialog
        /// was created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDictionary<string, double> LoadedEdges
        {
            get { return optionsControl1.LoadedEdges; }
            set { optionsControl1.LoadedEdges = value; }
        }

        /// <summary>
        /// Gets or set reference to the presenter.
        /// </summary>
        public ProfilePlotPresenter ProfilePlotPresenter { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FormOptions()
        {
            // This must run first, because every forwarding property depends on optionsControl1.
            InitializeComponent();
        }

        /// <summary>
        /// Handles options changed event from options control and raises form event OptionsChanged
        /// </summary>
        private void _OptionsChanged(object sender)
        {
            // Without subscribers, nothing is raised.
            if (OptionsChanged != null)
                OptionsChanged(sender, new EventArgs());
        }

        /// <summary>
        /// Raises the options changed event after Apply button is clicked.
        /// </summary>
        private void SimpleButtonApply_Click(object sender, EventArgs e)
        {
            // Handlers receive the presenter's appearance object as sender, not the button.
            // ProfilePlotPresenter must be set before Apply is clicked.
            _OptionsChanged(ProfilePlotPresenter.ProfilePlotAppearance);
        }

        /// <summary>
        /// Change dialog result and close form after OK button is clicked.
        /// </summary>
        private void SimpleButtonOK_Click(object sender, EventArgs e)
        {
            // OK does not raise OptionsChanged. The caller checks DialogResult to decide what to
            // do.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code
        private SimpleButton simpleButtonApply;
        /// <summary>
        /// Cancel has no click handler. Its DialogResult and the form's CancelButton setting close
        /// the dialog, and Escape does the same.
        /// </summary>
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private OptionsControl optionsControl1;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The child controls are disposed by
            // the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.optionsControl1 = new OptionsControl();
            this.SuspendLayout();
            // 
            // simpleButtonApply
            // 
            this.simpleButtonApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.simpleButtonApply.Location = new System.Drawing.Point(542, 437);
            this.simpleButtonApply.Name = "simpleButtonApply";
            this.simpleButtonApply.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonApply.TabIndex = 1;
            this.simpleButtonApply.Text = "Apply";
            this.simpleButtonApply.Click += new System.EventHandler(this.SimpleButtonApply_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(461, 437);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.simpleButtonOK.Location = new System.Drawing.Point(380, 437);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 3;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.SimpleButtonOK_Click);
            // 
            // optionsControl1
            // 
            this.optionsControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.optionsControl1.InitialScope = OptionScope.General;
            this.optionsControl1.Location = new System.Drawing.Point(12, 12);
            this.optionsControl1.Name = "optionsControl1";
            this.optionsControl1.Size = new System.Drawing.Size(605, 419);
            this.optionsControl1.TabIndex = 4;
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(629, 472);
            this.Controls.Add(this.optionsControl1);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonApply);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "FormOptions";
            this.Text = "Properties";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
