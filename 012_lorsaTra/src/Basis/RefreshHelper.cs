/*
 * Call SaveViewInfo before the grid's data is reloaded and LoadViewInfo afterwards. The first
 * records the key-column values of the focused and selected rows plus the top visible row index.
 * The second looks those keys up again among the new rows, so rows whose key disappeared are
 * simply not reselected.
 */
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Keeps the focused row, the selection and the scroll position of a grid view across a
    /// reload of its data, by the values of a key column.
    /// </summary>
    public class RefreshHelper
    {
        private readonly GridView view;
        private readonly string keyFieldName;
        private object focusedKey;
        private readonly List<object> selectedKeys = new List<object>();
        private int topRowIndex;

        public RefreshHelper(GridView view, string keyFieldName)
        {
            this.view = view;
            this.keyFieldName = keyFieldName;
        }

        public void SaveViewInfo()
        {
            focusedKey = view.GetRowCellValue(view.FocusedRowHandle, keyFieldName);
            selectedKeys.Clear();
            foreach (int rowHandle in view.GetSelectedRows())
            {
                selectedKeys.Add(view.GetRowCellValue(rowHandle, keyFieldName));
            }
            topRowIndex = view.TopRowIndex;
        }

        public void LoadViewInfo()
        {
            // BeginSelection and EndSelection wrap the selection changes so they are applied as
            // one batch, and the finally makes sure the view always leaves that mode even if a
            // lookup throws.
            view.BeginSelection();
            try
            {
                view.ClearSelection();
                foreach (object key in selectedKeys)
                {
                    int rowHandle = view.LocateByValue(keyFieldName, key);
                    // LocateByValue returns a negative handle when the key is not found, and such
                    // keys are skipped.
                    if (rowHandle >= 0)
                    {
                        view.SelectRow(rowHandle);
                    }
                }
                if (focusedKey != null)
                {
                    int focused = view.LocateByValue(keyFieldName, focusedKey);
                    if (focused >= 0)
                    {
                        view.FocusedRowHandle = focused;
                    }
                }
            }
            finally
            {
                view.EndSelection();
            }
            // The scroll position is set last, after focusing, because moving the focus can scroll
            // the view.
            view.TopRowIndex = topRowIndex;
        }
    }
}
