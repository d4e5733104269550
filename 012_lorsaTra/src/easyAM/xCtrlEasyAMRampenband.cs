using System;
using System.Windows.Forms;

namespace lorsaTra.easyAM
{
    public class xCtrlEasyAMRampenband : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlEasyAMRampenband()
        {
            Name = "xCtrlEasyAMRampenband";
        }

        private static xCtrlEasyAMRampenband _instance;
        public static xCtrlEasyAMRampenband _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xCtrlEasyAMRampenband(); return _instance; } }

        public AchsManager.Data.AxisTrackSlope ActSlope { get; set; }

        public void enableControls()
        {
        }
    }
}
