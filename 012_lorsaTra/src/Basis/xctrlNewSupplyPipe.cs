using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlNewSupplyPipe : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly DevExpress.XtraEditors.SpinEdit spinEditDepth = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top };

        public xctrlNewSupplyPipe()
        {
            Name = "xctrlNewSupplyPipe";
            Controls.Add(spinEditDepth);
        }

        private static xctrlNewSupplyPipe _instance;
        public static xctrlNewSupplyPipe _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlNewSupplyPipe(); return _instance; } }

        public void SetControlValues()
        {
        }

        /// <summary>
        /// Depth of a new pipe below the terrain, as entered in the panel.
        /// </summary>
        public double getDefaultDepth()
        {
            return (double)spinEditDepth.Value;
        }

        public void CreateSupplyPipe(List<torvaRel.CommonDataNamedPoint> points)
        {
        }
    }
}
