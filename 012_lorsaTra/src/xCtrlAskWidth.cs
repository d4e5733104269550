using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrlAskWidth : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlAskWidth(System.Collections.Generic.List<fennoNor.propertyDefinitionDisplay> list1)
        {
            Name = "xCtrlAskWidth";
        }

        public System.Collections.Generic.List<fennoNor.propertyFilter> filterList { get; set; }

        public string groupName { get; set; }

        public double linewidth { get; set; }
    }
}
