/*
 * A dialog that lets the user choose a result item in an embedded edit control, then confirm or
 * cancel. Add starts disabled. It is re-enabled from change notifications raised by the
 * presenter's result items whenever a data type is set. Assigning Presenter moves that
 * subscription from the old result items to the new ones, and closing the form removes it. Each
 * button sets DialogResult and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    /// <summary>
    /// Form for add a result item
    /// </summary>
    public partial class EditResultItemForm : XtraForm
    {
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public EditResultItemForm()
        {
            // The designer puts its own presenter straight on the edit control, bypassing the
            // Presenter setter, so no change handler is attached until a caller assigns Presenter.
            InitializeComponent();
            ShowIcon = false;
            simpleButtonAdd.Enabled = false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the ProfilePlotPresenter.
        /// </summary>
        /// <value>The ProfilePlotPresenter.</value>
        public ProfilePlotPresenter Presenter
        {
            get { return editItemControl1.Presenter; }
            set
            {
                // The handler leaves the presenter assigned before, which may outlive this form.
                if (editItemControl1.Presenter != null && editItemControl1.Presenter.ResultItems != null)
                    editItemControl1.Presenter.ResultItems.PropertyChanged -= ResultItems_PropertyChanged;
                editItemControl1.Presenter = value;
                if (editItemControl1.Presenter != null && editItemControl1.Presenter.ResultItems != null)
                    editItemControl1.Presenter.ResultItems.PropertyChanged += ResultItems_PropertyChanged;
            }
        }
        #endregion

        #region Event handlers
        private void ResultItems_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change re-checks the data type, so clearing it back to null disables
            // Add again.
            simpleButtonAdd.Enabled = Presenter.ResultItems.CurrentResultDataType != null;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The presenter outlives the dialog, so the closed form stops listening to it.
            if (Presenter != null && Presenter.ResultItems != null)
                Presenter.ResultItems.PropertyChanged -= ResultItems_PropertyChanged;
            base.OnFormClosed(e);
        }
        #endregion

        #region Private methods
        private void SimpleButtonAdd_Click(object sender, EventArgs e)
        {
            // Checked again at click time: Abort rather than OK is returned if no data type is
            // set.
            DialogResult = Presenter.ResultItems.CurrentResultDataType != null ? DialogResult.OK : DialogResult.Abort;
            Close();
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}
