using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xCtrlWorkFlow : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlWorkFlow()
        {
            Name = "xCtrlWorkFlow";
        }
    }
}
