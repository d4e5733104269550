using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyAMAchseAus3DLinie : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyAMAchseAus3DLinie()
        {
            Name = "xctrlEasyAMAchseAus3DLinie";
        }

        private static xctrlEasyAMAchseAus3DLinie _instance;
        public static xctrlEasyAMAchseAus3DLinie _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyAMAchseAus3DLinie(); return _instance; } }
    }
}
