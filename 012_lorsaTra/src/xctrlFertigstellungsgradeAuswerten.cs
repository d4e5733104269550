using System;
using System.Windows.Forms;

namespace lorsaTra.easyKM
{
    public class xctrlFertigstellungsgradeAuswerten : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlFertigstellungsgradeAuswerten()
        {
            Name = "xctrlFertigstellungsgradeAuswerten";
        }
    }
}
