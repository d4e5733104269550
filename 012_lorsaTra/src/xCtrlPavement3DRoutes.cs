using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlPavement3DRoutes : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlPavement3DRoutes()
        {
            Name = "xCtrlPavement3DRoutes";
        }

        public priteRia.Pavement3D LocalPavement { get; set; }

        public void RefreshList()
        {
        }
    }
}
