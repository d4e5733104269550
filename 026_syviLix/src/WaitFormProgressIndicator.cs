using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace syviLix
{
    /// <summary>
    /// Wait form of the viewer's SplashScreenManager: a progress panel whose caption and
    /// description the long-running point-cloud actions set.
    /// </summary>
    public class WaitFormProgressIndicator : DevExpress.XtraWaitForm.WaitForm
    {
        private ProgressPanel progressPanel1;

        public WaitFormProgressIndicator()
        {
            this.progressPanel1 = new ProgressPanel();
            this.progressPanel1.Dock = DockStyle.Fill;
            this.progressPanel1.Name = "progressPanel1";
            this.Controls.Add(this.progressPanel1);
            this.Name = "WaitFormProgressIndicator";
        }
    }
}
