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

        public static bool CallDialog(out System.Collections.Generic.List<welteRa.GARVOTOR_RK> object1)
        {
            object1 = default;
            return default;
        }
    }
}
