using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelvaNix;
using caltaBex;
using zendaZa.garvotor_wms;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Window of the WMS background map configured in the project settings: the map of the
    /// visible area (widened by one screen width) is loaded from the service into the project
    /// folder and becomes a bitmap layer (the project's map connection); the window closes when
    /// the download has ended.
    /// </summary>
    public class WMSForm : XtraForm
    {
        private readonly ServiceType serviceType;
        protected readonly TextEdit textEditName = new TextEdit { Name = "textEditName" };
        private readonly ProgressBarControl progressBar = new ProgressBarControl { Name = "progressBar" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK" };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel" };

        public WMSForm(string caption) : this(caption, ServiceType.WMS)
        {
            textEditName.Text = Projekt._Instance._Projektinformationen._MapServiceWMS.BackgroundLayerName;
        }

        protected WMSForm(string caption, ServiceType type)
        {
            Name = "WMSForm";
            Text = caption;
            serviceType = type;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(400, 110);
            textEditName.SetBounds(8, 36, 384, 20);
            progressBar.SetBounds(8, 62, 384, 12);
            butOK.SetBounds(232, 80, 75, 26);
            butCancel.SetBounds(317, 80, 75, 26);
            butOK.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icons_New/Ok3-24.png", true, 24, 24);
            butCancel.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icons_New/X-24.png", true, 24, 24);
            Controls.AddRange(new Control[] { textEditName, progressBar, butOK, butCancel });
            butOK.Click += butOK_Click;
            butCancel.Click += (s, e) => Close();
            WebMapService.Instance.FileProgressDelegate += OnFileProgress;
            WebMapService.Instance.MapDownloaded += OnMapDownloaded;
            FormClosed += (s, e) =>
            {
                WebMapService.Instance.FileProgressDelegate -= OnFileProgress;
                WebMapService.Instance.MapDownloaded -= OnMapDownloaded;
            };
        }

        /// <summary>
        /// The service the map is loaded from; false keeps the window open.
        /// </summary>
        protected virtual bool SetService(string backgroundLayerName)
        {
            Projekt._Instance._Projektinformationen._MapServiceWMS.BackgroundLayerName = backgroundLayerName;
            return true;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (!SetService(textEditName.Text)) return;
            butOK.Enabled = false;
            projectManagermentInterface._Instance.CurrentMasterProject.MapConnection.CalculateCurrentData(serviceType);
        }

        private void OnFileProgress(int percent)
        {
            progressBar.Position = percent;
        }

        private void OnMapDownloaded()
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
