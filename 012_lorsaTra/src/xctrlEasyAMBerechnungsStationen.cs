using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyAMBerechnungsStationen : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyAMBerechnungsStationen()
        {
            Name = "xctrlEasyAMBerechnungsStationen";
        }

        private static xctrlEasyAMBerechnungsStationen _instance;
        public static xctrlEasyAMBerechnungsStationen _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyAMBerechnungsStationen(); return _instance; } }
    }
}
