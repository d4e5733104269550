using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyBGBoeschung : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyBGBoeschung()
        {
            Name = "xctrlEasyBGBoeschung";
        }

        private static xctrlEasyBGBoeschung _instance;
        public static xctrlEasyBGBoeschung _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyBGBoeschung(); return _instance; } }

        public void resetControls()
        {
        }

        public void setWorkObjects()
        {
        }
    }
}
