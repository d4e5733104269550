using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public class xCtrlQuantityPreView : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlQuantityPreView(System.Collections.Generic.List<string> list1)
        {
            Name = "xCtrlQuantityPreView";
        }
    }
}
