using System;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public class xctrlAbrechnungsflaechenReports : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlAbrechnungsflaechenReports()
        {
            Name = "xctrlAbrechnungsflaechenReports";
        }
    }
}
