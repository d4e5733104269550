using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Selection list of a dialog: the items are shown in a grid with the columns of
    /// GridFieldNames (field name, caption); the caller reads GetSelectedItems after the dialog
    /// closed. Items the Predicate refuses are not listed.
    /// </summary>
    public class xctrlEasyVKUAuswahlBase<T> : DevExpress.XtraEditors.XtraUserControl
    {
        protected readonly GridControl gridControlLocalEntry = new GridControl();
        protected readonly GridView gridViewLocalEntry = new GridView();
        private readonly BindingList<T> items = new BindingList<T>();

        public xctrlEasyVKUAuswahlBase()
        {
            Name = "xctrlEasyVKUAuswahlBase";
            gridControlLocalEntry.Dock = DockStyle.Fill;
            gridControlLocalEntry.MainView = gridViewLocalEntry;
            gridViewLocalEntry.GridControl = gridControlLocalEntry;
            gridViewLocalEntry.OptionsBehavior.Editable = false;
            Controls.Add(gridControlLocalEntry);
            Load += xctrlEasyAuswahl_Load;
        }

        /// <summary>
        /// Columns of the list: field name of the item and its caption.
        /// </summary>
        protected Dictionary<string, string> GridFieldNames { get; set; } = new Dictionary<string, string>();

        public string ListHeader { get; set; }

        /// <summary>
        /// More than one selectable item allows a multiple selection.
        /// </summary>
        public int MaxSelectableCount { get; set; } = 1;

        public Func<T, bool> Predicate { get; set; }

        /// <summary>
        /// Set when there was nothing to choose from, so the dialog closed without a selection.
        /// </summary>
        public bool NoSelectableElements { get; set; }

        protected virtual void xctrlEasyAuswahl_Load(object sender, EventArgs e)
        {
            gridViewLocalEntry.Columns.Clear();
            foreach (KeyValuePair<string, string> field in GridFieldNames)
            {
                gridViewLocalEntry.Columns.AddVisible(field.Key, field.Value);
            }
            gridViewLocalEntry.ViewCaption = ListHeader;
            gridViewLocalEntry.OptionsSelection.MultiSelect = MaxSelectableCount > 1;
            gridControlLocalEntry.DataSource = items;
        }

        protected void AddItemRange(IEnumerable<T> newItems)
        {
            foreach (T item in newItems)
            {
                if (Predicate == null || Predicate(item))
                {
                    items.Add(item);
                }
            }
        }

        /// <summary>
        /// Groups the list by the column of the field, when the list has it.
        /// </summary>
        protected void TryGroupColumn(string fieldName)
        {
            GridColumn column = gridViewLocalEntry.Columns.ColumnByFieldName(fieldName);
            if (column != null)
            {
                column.Group();
            }
        }

        /// <summary>
        /// The selected items, at most MaxSelectableCount of them.
        /// </summary>
        public List<T> GetSelectedItems()
        {
            return gridViewLocalEntry.GetSelectedRows()
                .Where(r => gridViewLocalEntry.IsDataRow(r))
                .Select(r => gridViewLocalEntry.GetRow(r))
                .OfType<T>()
                .Take(Math.Max(MaxSelectableCount, 1))
                .ToList();
        }
    }
}
