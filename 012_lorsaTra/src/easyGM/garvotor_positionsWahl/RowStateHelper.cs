/*
 * The helper hooks a grid view's RowStyle and ShowingEditor events through the GridView setter.
 * Both handlers ask IsRowDisabled, which checks first the handles collected by DisableRow and then
 * whether any cell of the row matches an Expression entry. Setting GridView to null or to another
 * view moves the hooks, so only one view is served at a time.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    /// <summary>
    /// Disables grid rows: a row is disabled when one of its cell values equals an entry of
    /// Expression, or when DisableRow was called for it. Disabled rows are drawn with
    /// AppearanceDisabledRow and open no editor.
    /// </summary>
    public class RowStateHelper : Component
    {
        /// <summary>
        /// This holds the row handles passed to DisableRow. Nothing in this class removes them, so
        /// a handle stays disabled for the helper's lifetime.
        /// </summary>
        private readonly HashSet<int> disabledRows = new HashSet<int>();
        private GridView gridView;

        public AppearanceObject AppearanceDisabledRow { get; } = new AppearanceObject();

        public string[] Expression { get; set; }

        public GridView GridView
        {
            get { return gridView; }
            set
            {
                // The handlers are detached from the previous view before the new one is hooked.
                // Assigning the same view twice therefore does not attach them twice.
                if (gridView != null)
                {
                    gridView.RowStyle -= GridView_RowStyle;
                    gridView.ShowingEditor -= GridView_ShowingEditor;
                }
                gridView = value;
                if (gridView != null)
                {
                    gridView.RowStyle += GridView_RowStyle;
                    gridView.ShowingEditor += GridView_ShowingEditor;
                }
            }
        }

        public void DisableRow(int rowHandle)
        {
            disabledRows.Add(rowHandle);
        }

        private bool IsRowDisabled(int rowHandle)
        {
            if (disabledRows.Contains(rowHandle)) return true;
            if (Expression == null || gridView == null) return false;
            // Every column's value is turned into a string, with null becoming an empty string,
            // and compared exactly and case-sensitively. For example, with Expression {"X"}, a row
            // whose cell holds "X" is disabled, but a row holding "x" is not.
            return gridView.Columns.Any(c => Expression.Contains(System.Convert.ToString(gridView.GetRowCellValue(rowHandle, c))));
        }

        private void GridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (!IsRowDisabled(e.RowHandle)) return;
            // Only the font and fore colour are copied, and each only when its Use option is set
            // on AppearanceDisabledRow.
            if (AppearanceDisabledRow.Options.UseFont) e.Appearance.Font = AppearanceDisabledRow.Font;
            if (AppearanceDisabledRow.Options.UseForeColor) e.Appearance.ForeColor = AppearanceDisabledRow.ForeColor;
        }

        private void GridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Editors open in the focused row, so that row is the one checked.
            if (IsRowDisabled(gridView.FocusedRowHandle)) e.Cancel = true;
        }
    }
}
