using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public class xCtrlQTO_RulesOverview : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlQTO_RulesOverview(System.Collections.Generic.List<string> list1)
        {
            Name = "xCtrlQTO_RulesOverview";
        }
    }
}
