using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCtrlTunnel : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlTunnel()
        {
            Name = "xCtrlTunnel";
        }
    }
}
