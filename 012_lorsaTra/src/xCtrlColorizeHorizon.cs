using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlColorizeHorizon : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlColorizeHorizon()
        {
            Name = "xCtrlColorizeHorizon";
        }
    }
}
