using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using gardeZo.Interactive;
using zalroRia;

namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObject3DFilterGrid : XtraUserControl
    {
        /// <summary>
        /// A context menu entry: shown where Condition holds for the cell under the mouse (null on a
        /// column header).
        /// </summary>
        public abstract class MenuItemGenerator
        {
            protected MenuItemGenerator(string caption, Func<GridCell, bool> condition)
            {
                Caption = caption;
                Condition = condition;
            }
            public string Caption { get; }
            public Func<GridCell, bool> Condition { get; }
        }

        /// <summary>
        /// Acts on the rows it is given: the row under the mouse, or the selection on a column header.
        /// </summary>
        public sealed class ItemBasedColumnGenerator : MenuItemGenerator
        {
            readonly Action<object, EventArgs, GridCell, List<VolumeObject3DStorageItem>> _process;
            public ItemBasedColumnGenerator(string caption, Func<GridCell, bool> condition, Action<object, EventArgs, GridCell, List<VolumeObject3DStorageItem>> process) : base(caption, condition)
            {
                _process = process;
            }
            public void Process(object sender, EventArgs e, GridCell cell, List<VolumeObject3DStorageItem> source) => _process(sender, e, cell, source);
        }

        /// <summary>
        /// Acts on the cell under the mouse only.
        /// </summary>
        public sealed class ReactOnTargetItemGenerator : MenuItemGenerator
        {
            readonly Action<object, EventArgs, GridCell> _process;
            public ReactOnTargetItemGenerator(string caption, Func<GridCell, bool> condition, Action<object, EventArgs, GridCell> process) : base(caption, condition)
            {
                _process = process;
            }
            public void Process(object sender, EventArgs e, GridCell cell) => _process(sender, e, cell);
        }

        List<MenuItemGenerator> _fixedItems;

        /// <summary>
        /// The menu entries offered on every grid cell and writable column header.
        /// </summary>
        List<MenuItemGenerator> FixedItems => _fixedItems ??= new List<MenuItemGenerator>
        {
            new ItemBasedColumnGenerator("Nur diese Volumen sichtbar", cell => true,
                (s, e, cell, source) => ConstrainVisibility(new HashSet<VolumeObject3DStorageItem>(source).Contains)),
            new ReactOnTargetItemGenerator("Wert auf Auswahl übertragen", cell => cell != null && !cell.Column.ReadOnly,
                (s, e, cell) => Unify(SelectionMode.Selected, cell.Column, cell.RowHandle)),
        };

        /// <summary>
        /// Entries that depend on the column's values: a boolean column can be inverted.
        /// </summary>
        IEnumerable<ReactOnTargetItemGenerator> GetColumnMenuGenerators(GridHitInfo hit)
        {
            if (hit.Column == null || hit.Column.ReadOnly) yield break;
            yield return new ReactOnTargetItemGenerator("Werte invertieren (ausgewählt)",
                cell => cell != null && volumeObjectGridView.GetRowCellValue(cell.RowHandle, cell.Column) is bool,
                (s, e, cell) => InvertBoolColumn(SelectionMode.Selected, cell.Column));
        }

        /// <summary>
        /// Re-reads the column's values, e.g. after values it depends on were changed.
        /// </summary>
        public void UpdateColumn(GridColumn col)
        {
            if (col == null)
            {
                throw new ArgumentNullException(nameof(col));
            }
            volumeObjectGridView.RefreshData();
        }

        /// <summary>
        /// A catalogue property was added to the volumes: its column is built with the others.
        /// </summary>
        void Xctrl_PropertyAdded(object sender, EventArgs e) => RefreshGrid();

        /// <summary>
        /// Asks for a value and writes it into the column's cells of the given rows. The text is
        /// read as the type of the clicked cell's value.
        /// </summary>
        void OnNoDefinedValueUnification(GridHitInfo hit, SelectionMode mode)
        {
            var type = volumeObjectGridView.GetRowCellValue(hit.RowHandle, hit.Column)?.GetType() ?? typeof(string);
            var converter = TypeDescriptor.GetConverter(type);
            if (!ReusablePopup.TryGetResult(hit.Column.Caption, hit.Column.Caption, t => converter.ConvertFromString(t), out object value,
                validateText: t => converter.IsValid(t)))
            {
                return;
            }
            Unify(mode, hit.Column, value, Convert.ToString(value));
        }

        /// <summary>
        /// Keeps only the shown rows whose column value equals the clicked one.
        /// </summary>
        void OnQuickFilter(Func<VolumeObject3DStorageItem, object> reflector, GridHitInfo hit, object hitObj)
        {
            RestrictVolumes(_dataSource.Where(i => Equals(reflector(i), hitObj)).ToList());
        }
    }
}
