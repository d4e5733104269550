using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xCtrlColorGradientHorizon : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlColorGradientHorizon(bridaVik.DataStructures.dgmHorizon dgmHorizon1)
        {
            Name = "xCtrlColorGradientHorizon";
        }
    }
}
