using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Bauteile3D
{
    /// <summary>
    /// The overview of the quantity rules: one line per bill-of-quantities link of a rule
    /// ("Name:Type:OZ", for formulas "Name:OZ").
    /// </summary>
    public class xCtrlQTO_RulesOverview : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ListBoxControl listBoxOverview = new ListBoxControl { Dock = DockStyle.Fill, Name = "listBoxOverview" };

        public xCtrlQTO_RulesOverview(System.Collections.Generic.List<string> list1)
        {
            Name = "xCtrlQTO_RulesOverview";
            Width = 400;
            Height = 400;
            listBoxOverview.Items.AddRange(list1.ToArray());
            Controls.Add(listBoxOverview);
        }
    }
}
