using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Bauteile3D
{
    /// <summary>
    /// Shows the quantities of a part as the slab panel lists them for the forms: per quantity its
    /// comment line and, where the formula gives a result, the formula with its result.
    /// </summary>
    public class xCtrlQuantityPreView : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly MemoEdit memoEditQuantities = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEditQuantities" };

        public xCtrlQuantityPreView(System.Collections.Generic.List<string> list1)
        {
            Name = "xCtrlQuantityPreView";
            Width = 500;
            Height = 400;
            memoEditQuantities.Properties.ReadOnly = true;
            memoEditQuantities.Text = string.Join(Environment.NewLine, list1);
            Controls.Add(memoEditQuantities);
        }
    }
}
