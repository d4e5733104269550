/*
 * Query helpers for a DevExpress checked combo box item: one tests whether an item whose value
 * equals the given one by object.Equals is Checked, the other returns the checked values that are
 * of type T.
 */
using DevExpress.XtraEditors.Repository;
using System.Linq;

namespace gardeZo.Extensions.DevEx
{
    public static class RepositoryItemExtensions
    {
        public static bool IsValueChecked(this RepositoryItemCheckedComboBoxEdit edit, object value)
        {
            return edit.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                .Any(i => object.Equals(i.Value, value) && i.CheckState == System.Windows.Forms.CheckState.Checked);
        }

        public static System.Collections.Generic.IEnumerable<T> GetCheckedValues<T>(this RepositoryItemCheckedComboBoxEdit edit)
        {
            return edit.Items.GetCheckedValues().OfType<T>();
        }
    }
}
