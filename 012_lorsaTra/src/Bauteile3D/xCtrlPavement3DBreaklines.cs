using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public class xCtrlPavement3DBreaklines : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlPavement3DBreaklines()
        {
            Name = "xCtrlPavement3DBreaklines";
        }

        public priteRia.Pavement3D LocalPavement { get; set; }
    }
}
