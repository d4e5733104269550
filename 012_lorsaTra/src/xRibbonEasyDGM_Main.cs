using System;
using System.Windows.Forms;

namespace lorsaTra
{
    /// <summary>
    /// Holder of the main ribbon of easyDGM, named in the toolbar assignment next to the other
    /// easyDGM ribbons.
    /// </summary>
    public class xRibbonEasyDGM_Main : DevExpress.XtraEditors.XtraForm
    {
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();

        public xRibbonEasyDGM_Main()
        {
            Name = "xRibbonEasyDGM_Main";
            Controls.Add(ribbonControl);
        }

        private static xRibbonEasyDGM_Main _instance;
        public static xRibbonEasyDGM_Main _Instance { get { if (_instance == null || _instance.IsDisposed) _instance = new xRibbonEasyDGM_Main(); return _instance; } }
    }
}
