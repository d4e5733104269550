using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public class xCtrlSideBulge : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlSideBulge(zendaZa.CeilingPanel ceilingPanel1)
        {
            Name = "xCtrlSideBulge";
        }

        public event System.EventHandler sideBulgeCreated;
    }
}
