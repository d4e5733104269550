using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCtrlCleanAndSmooth : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlCleanAndSmooth(torvaRel.CommonDataNamedLine commonDataNamedLine1)
        {
            Name = "xCtrlCleanAndSmooth";
        }
    }
}
