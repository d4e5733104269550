using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlDiffheights : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlDiffheights(double double1, double double2)
        {
            Name = "xCtrlDiffheights";
        }

        public double ZCalc { get; set; }
    }
}
