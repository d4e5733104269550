using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlQTO_Qick : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlQTO_Qick(bool bool1)
        {
            Name = "xCtrlQTO_Qick";
        }

        public zendaZa.isl_QTO_quickParam QTO_Parameter { get; set; }
    }
}
