using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyAMDynamischeAchseingabe : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyAMDynamischeAchseingabe()
        {
            Name = "xctrlEasyAMDynamischeAchseingabe";
        }

        private static xctrlEasyAMDynamischeAchseingabe _instance;
        public static xctrlEasyAMDynamischeAchseingabe _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyAMDynamischeAchseingabe(); return _instance; } }

        public void setValuesWhileDragging(string buttonName, string value, bool isStart)
        {
        }
    }
}
