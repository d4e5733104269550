using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlEasyGMRKAuswahl : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyGMRKAuswahl()
        {
            Name = "xctrlEasyGMRKAuswahl";
        }

        public bool CallDialog(out object object1)
        {
            object1 = default;
            return default;
        }
    }
}
