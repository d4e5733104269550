using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public class xCtrlPanels : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlPanels(zendaZa.WallElement wallElement1)
        {
            Name = "xCtrlPanels";
        }
    }
}
