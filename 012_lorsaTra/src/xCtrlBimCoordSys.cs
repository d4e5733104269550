using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlBimCoordSys : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlBimCoordSys()
        {
            Name = "xCtrlBimCoordSys";
        }
    }
}
