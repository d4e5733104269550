using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCtrlDivideRange : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlDivideRange(string string1, int int2, int int3)
        {
            Name = "xCtrlDivideRange";
        }

        public int DivideNumber { get; set; }

        public bool IsCanceled { get; set; }

        public string selectedPos { get; set; }
    }
}
