using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public class xCtrlPAvement3DHoles : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlPAvement3DHoles()
        {
            Name = "xCtrlPAvement3DHoles";
        }

        public priteRia.Pavement3D LocalPavement { get; set; }

        public void RefreshList()
        {
        }
    }
}
