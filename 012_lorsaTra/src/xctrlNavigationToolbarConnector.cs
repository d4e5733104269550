/*
 * Panel that only names itself and offers one shared instance.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlNavigationToolbarConnector : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlNavigationToolbarConnector()
        {
            Name = "xctrlNavigationToolbarConnector";
        }

        private static xctrlNavigationToolbarConnector _instance;
        /// <summary>
        /// A new panel is built on first use and whenever the held one is disposed.
        /// </summary>
        public static xctrlNavigationToolbarConnector _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlNavigationToolbarConnector(); return _instance; } }
    }
}
