using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyAMCreateAchsParallele : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyAMCreateAchsParallele()
        {
            Name = "xctrlEasyAMCreateAchsParallele";
        }

        private static xctrlEasyAMCreateAchsParallele _instance;
        public static xctrlEasyAMCreateAchsParallele _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyAMCreateAchsParallele(); return _instance; } }

        public void setWorkObjects()
        {
        }
    }
}
