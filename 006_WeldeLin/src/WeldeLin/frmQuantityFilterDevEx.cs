/*
 * Builds a modal check list of the quantity types from clsQuantityFilterTool.getQuantityTypeList,
 * with each item pre-checked from its own isExport flag. On OK the check states are copied back
 * onto the same quantityType objects. Cancel leaves every flag unchanged, because only the OK
 * click handler writes them.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Chooses which quantity types are exported: one check per entry of
    /// clsQuantityFilterTool.getQuantityTypeList, written back to isExport on OK.
    /// </summary>
    public class frmQuantityFilterDevEx : XtraForm
    {
        private readonly CheckedListBoxControl listTypes = new CheckedListBoxControl();

        public frmQuantityFilterDevEx()
        {
            Text = "Mengenfilter";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 420);
            listTypes.SetBounds(12, 12, 336, 360);
            foreach (quantityType qt in clsQuantityFilterTool.getQuantityTypeList())
                listTypes.Items.Add(qt, qt.isExport);
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(156, 384, 92, 26);
            ok.Click += (s, e) =>
            {
                // Item i and check state i describe the same entry because the items keep the
                // order in which they were added.
                for (int i = 0; i < listTypes.Items.Count; i++)
                    ((quantityType)listTypes.Items[i].Value).isExport = listTypes.GetItemChecked(i);
            };
            SimpleButton cancel = new SimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(256, 384, 92, 26);
            Controls.AddRange(new Control[] { listTypes, ok, cancel });
        }
    }
}
