using DevExpress.XtraWaitForm;

namespace LANNOLOR.Chart.ProfilePlot.UI
{
    /// <summary>
    /// The wait form that the splash screen manager shows while the chart updates.
    /// </summary>
    public class ProfilePlotWaitForm : WaitForm
    {
        public ProfilePlotWaitForm()
        {
            Text = "Please wait";
            ShowInTaskbar = false;
        }
    }
}
