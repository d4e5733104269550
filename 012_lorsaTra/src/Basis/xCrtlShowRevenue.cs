using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xCrtlShowRevenue : DevExpress.XtraEditors.XtraUserControl
    {
        public xCrtlShowRevenue(System.Collections.Generic.List<zendaZa.garvotor_bauabschnitte.BillingPeriod.RevenueItem> list1)
        {
            Name = "xCrtlShowRevenue";
        }
    }
}
