using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlCutFillOptimizing : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlCutFillOptimizing()
        {
            Name = "xCtrlCutFillOptimizing";
        }
    }
}
