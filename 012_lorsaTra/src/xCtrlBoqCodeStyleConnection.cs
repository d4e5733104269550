using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlBoqCodeStyleConnection : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlBoqCodeStyleConnection(object object1)
        {
            Name = "xCtrlBoqCodeStyleConnection";
        }

        public bool IsSaved { get; set; }
    }
}
