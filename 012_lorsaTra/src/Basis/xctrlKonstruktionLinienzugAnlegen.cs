/*
 * An empty named user control with a shared instance created on first use and again after
 * disposal, plus a visibility setter that has no effect.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlKonstruktionLinienzugAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlKonstruktionLinienzugAnlegen()
        {
            Name = "xctrlKonstruktionLinienzugAnlegen";
        }

        private static xctrlKonstruktionLinienzugAnlegen _instance;
        public static xctrlKonstruktionLinienzugAnlegen _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlKonstruktionLinienzugAnlegen(); return _instance; } }

        /// <summary>
        /// Both flags are ignored; calling this changes nothing.
        /// </summary>
        public void SetControlVisibility(bool bool1, bool bool2)
        {
        }
    }
}
