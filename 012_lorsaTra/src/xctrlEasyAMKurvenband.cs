/*
 * Panel that only names itself and offers one shared instance; setWorkObjects does nothing.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyAMKurvenband : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyAMKurvenband()
        {
            Name = "xctrlEasyAMKurvenband";
        }

        private static xctrlEasyAMKurvenband _instance;
        /// <summary>
        /// A new panel is built on first use and whenever the held one is disposed.
        /// </summary>
        public static xctrlEasyAMKurvenband _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyAMKurvenband(); return _instance; } }

        public void setWorkObjects()
        {
        }
    }
}
