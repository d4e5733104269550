/*
 * An empty named user control, reached through a shared instance that is created on first use and
 * created again after the previous one was disposed.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlBasisTrimFunction : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlBasisTrimFunction()
        {
            Name = "xctrlBasisTrimFunction";
        }

        private static xctrlBasisTrimFunction _instance;
        public static xctrlBasisTrimFunction Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlBasisTrimFunction(); return _instance; } }
    }
}
