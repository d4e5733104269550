using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCtrlSegmentedCircle : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlSegmentedCircle()
        {
            Name = "xCtrlSegmentedCircle";
        }
    }
}
