using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlNewRange : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlNewRange()
        {
            Name = "xCtrlNewRange";
        }

        public int end { get; set; }

        public bool isCanceled { get; set; }

        public int start { get; set; }
    }
}
