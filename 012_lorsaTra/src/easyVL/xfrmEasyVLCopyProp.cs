using System;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    public class xfrmEasyVLCopyProp : DevExpress.XtraEditors.XtraForm
    {
        public xfrmEasyVLCopyProp(object object1, solsaBex.garvotor_interface_oberbauten3D_sewerPavement garvotor_interface_oberbauten3D_sewerPavement2, bool bool3, brisaVia.SupplyPipe supplyPipe4)
        {
            Name = "xfrmEasyVLCopyProp";
        }
    }
}
