using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public class xCtrlObj3D_LV : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlObj3D_LV(zendaZa.Parameter_Base parameter_Base1)
        {
            Name = "xCtrlObj3D_LV";
        }

        public xCtrlObj3D_LV(zendaZa.ProxyVolume proxyVolume1)
        {
            Name = "xCtrlObj3D_LV";
        }
    }
}
