using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlParametricLine : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlParametricLine()
        {
            Name = "xCtrlParametricLine";
        }
    }
}
