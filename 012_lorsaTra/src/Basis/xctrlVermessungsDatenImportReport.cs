using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlVermessungsDatenImportReport : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlVermessungsDatenImportReport(System.Collections.Generic.List<DevExpress.XtraEditors.XtraUserControl> list1)
        {
            Name = "xctrlVermessungsDatenImportReport";
        }
    }
}
