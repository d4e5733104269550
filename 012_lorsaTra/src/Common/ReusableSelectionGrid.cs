/*
 * Shows a modal dialog with a DevExpress grid and returns the items the user picks. Every public
 * method ends in TrySelect, which builds the grid and wraps plain values in ValueRow. It then
 * marks preselected rows, runs the dialog and maps the chosen row handles back to items. In single
 * mode the focused row is read; in multiple mode the checkbox-selected rows are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace gardeZo.Interactive
{
    /// <summary>
    /// Lets the user pick one or several items from a grid in a small dialog. The grid shows the
    /// items' properties (enum values and texts in one column); columnSetup adjusts the columns.
    /// </summary>
    public static class ReusableSelectionGrid
    {
        /// <summary>Row of a value without own properties (enum value, text, number).</summary>
        private sealed class ValueRow
        {
            /// <summary>
            /// Wert is the only public property, so PopulateColumns creates exactly one column for
            /// a wrapped value.
            /// </summary>
            public ValueRow(object value) { Wert = value; }
            public object Wert { get; }
        }

        public static bool TrySelectSingle<T>(IEnumerable<T> items, string caption, out T result, IWin32Window owner = null, Action<GridColumn> columnSetup = null)
        {
            // The items are copied into a list once, so a lazy sequence is enumerated only a
            // single time.
            bool ok = TrySelect(items.ToList(), caption, false, owner, columnSetup, null, out List<T> selected);
            // In single mode TrySelect returns true only with exactly one selected item, so First
            // always finds one; on false, result is default(T).
            result = ok ? selected.First() : default;
            return ok;
        }

        public static bool TrySelectMultiple<T>(IEnumerable<T> items, string caption, out IReadOnlyList<T> result, IWin32Window owner = null, Action<GridColumn> columnSetup = null, IEnumerable<T> preselected = null, bool SelectAll = false)
        {
            List<T> list = items.ToList();
            // SelectAll passes the whole list as the preselection and overrides any preselected
            // argument.
            bool ok = TrySelect(list, caption, true, owner, columnSetup, SelectAll ? list : preselected, out List<T> selected);
            // Cancel gives null, while an accepted empty choice gives an empty list.
            result = ok ? selected.AsReadOnly() : null;
            return ok;
        }

        public static bool TrySelectEnumValues<T>(IEnumerable<T> values, string caption, out IReadOnlyList<T> result, IWin32Window owner = null, bool SelectAll = false) where T : Enum
        {
            return TrySelectMultiple(values, caption, out result, owner, null, null, SelectAll);
        }

        /// <summary>The chosen value replaces value only when the user confirms.</summary>
        public static bool TrySelectEnumValue<T>(IEnumerable<T> values, string caption, ref T value, IWin32Window owner = null) where T : Enum
        {
            if (!TrySelectSingle(values, caption, out T selected, owner))
            {
                return false;
            }
            value = selected;
            return true;
        }

        /// <summary>
        /// Cancel or closing the dialog returns false; a single choice also needs a chosen row.
        /// </summary>
        private static bool TrySelect<T>(List<T> items, string caption, bool multiple, IWin32Window owner, Action<GridColumn> columnSetup, IEnumerable<T> preselected, out List<T> selected)
        {
            // Enums, strings and primitives have no properties worth showing, so they are wrapped.
            // The Any check also catches enum or string values in a list typed as object.
            bool plainValues = typeof(T).IsEnum || typeof(T) == typeof(string) || typeof(T).IsPrimitive || items.Any(i => i is Enum || i is string);
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            GridView view = new GridView(grid);
            grid.MainView = view;
            view.OptionsBehavior.Editable = false;
            view.OptionsSelection.MultiSelect = multiple;
            view.OptionsSelection.MultiSelectMode = multiple ? GridMultiSelectMode.CheckBoxRowSelect : GridMultiSelectMode.RowSelect;
            // The cast to object lets both branches of the conditional share one type.
            grid.DataSource = plainValues ? items.Select(i => new ValueRow(i)).ToList() : (object)items;
            view.PopulateColumns();
            if (columnSetup != null)
            {
                // Iterates a copy, so a columnSetup that removes or adds columns does not disturb
                // the loop.
                foreach (GridColumn column in view.Columns.ToList())
                {
                    columnSetup(column);
                }
            }
            if (preselected != null)
            {
                // Matching uses T's equality. With no sorting applied yet, row handle i is list
                // index i; duplicates of a marked item are all selected.
                HashSet<T> marked = new HashSet<T>(preselected);
                for (int i = 0; i < items.Count; i++)
                {
                    if (marked.Contains(items[i]))
                    {
                        view.SelectRow(i);
                    }
                }
            }

            using (XtraForm form = new XtraForm { Text = caption, StartPosition = FormStartPosition.CenterParent, Size = new System.Drawing.Size(420, 480), ShowInTaskbar = false })
            {
                // The buttons are added after the grid, so they dock to the bottom first and the
                // grid fills the rest. Cancel, added last, sits lowest.
                SimpleButton ok = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                SimpleButton cancel = new SimpleButton { Text = "Abbrechen", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
                form.Controls.Add(grid);
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // In single mode a double-click confirms like OK; in multiple mode it changes
                // nothing.
                view.DoubleClick += (s, e) => { if (!multiple) { form.DialogResult = DialogResult.OK; } };
                DialogResult answer = form.ShowDialog(owner);
                // The selection is read even after Cancel; only the return value tells the cases
                // apart.
                IEnumerable<int> rows = multiple ? view.GetSelectedRows() : new[] { view.FocusedRowHandle };
                // Handles that yield no row are dropped, so with no focused row the list ends
                // empty and a single choice fails.
                selected = rows.Select(r => view.GetRow(r)).Where(row => row != null).Select(row => (T)(row is ValueRow valueRow ? valueRow.Wert : row)).ToList();
                // Multiple mode accepts an empty selection as success.
                return answer == DialogResult.OK && (multiple || selected.Count == 1);
            }
        }
    }
}
