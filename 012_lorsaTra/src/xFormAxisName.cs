using System;
using System.Windows.Forms;

namespace lorsaTra.easyAM
{
    public class xFormAxisName : DevExpress.XtraEditors.XtraForm
    {
        public xFormAxisName()
        {
            Name = "xFormAxisName";
        }

        public string AxisID { get; set; }

        public string AxisName { get; set; }

        public bool IsCancelled { get; set; }
    }
}
