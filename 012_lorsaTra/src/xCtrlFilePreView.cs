using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlFilePreView : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlFilePreView(string string1)
        {
            Name = "xCtrlFilePreView";
        }

        public System.Text.Encoding CurrentEncoding { get; set; }
    }
}
