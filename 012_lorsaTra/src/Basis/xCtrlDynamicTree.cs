using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCtrlDynamicTree : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlDynamicTree()
        {
            Name = "xCtrlDynamicTree";
        }
    }
}
