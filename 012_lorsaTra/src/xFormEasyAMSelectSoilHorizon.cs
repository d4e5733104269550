using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xFormEasyAMSelectSoilHorizon : DevExpress.XtraEditors.XtraForm
    {
        public xFormEasyAMSelectSoilHorizon(System.Collections.Generic.List<string> list1)
        {
            Name = "xFormEasyAMSelectSoilHorizon";
        }

        public string HorizonNumberString { get; set; }

        public bool IsCancelled { get; set; }
    }
}
