/*
 * Builds the grid's right-click menus and provides the bulk edits behind them: inverting bool
 * cells, constraining item visibility and reading column values from items. The three menu entry
 * points (the grid's own popup event, a right-click fallback and the text editor's menu) all share
 * GeneratePopupMenus, which yields items from FixedItems and column generators whose Condition
 * accepts the clicked cell. Each menu action and each bulk edit runs inside WrapBatch. The
 * remaining handlers decide whether a cell is disabled, clean up when an item is removed, and
 * choose the Style2D editor for a row.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using selneVo;
using fennoNor.Reflection;
using fennoNor.Extensions;
using fennoNor.Extensions.Generic;
using System.Linq.Expressions;
using fennoNor;
using DevExpress.XtraExport;
using zalroRia;
using System.ComponentModel.DataAnnotations;
using System.ServiceModel;
using lorsaTra.Basis.Filter.UI;

namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObject3DFilterGrid : XtraUserControl
    {
        /// <summary>
        /// Collects the cells chosen by mode in the column, asks for confirmation showing how many
        /// cells and which column, then flips each value.
        /// </summary>
        void InvertBoolColumn(SelectionMode mode, GridColumn col)
        {
            // Only cells whose value is a bool are kept, so the count shown in the confirmation
            // matches the cells actually inverted.
            List<GridCell> cells = GetCells(mode, col).Where(cell => volumeObjectGridView.GetRowCellValue(cell.RowHandle, cell.Column) is bool).ToList();
            // Only an explicit No answer cancels; any other result proceeds with the inversion.
            if ((int)garvotorMessageBox.ShowMessage(String.Format(xctrlVolumeObject3DFilter.auswahlUmdrehen, cells.Count, col), null) == (int)DialogResult.No)
                return;
            // The previous cursor is saved so the finally block restores it even if a
            // SetRowCellValue call throws.
            var oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Each cell's value is replaced by the negated value; the whole loop runs in one
                // WrapBatch.
                WrapBatch(() => cells.ForEach(cell => volumeObjectGridView.SetRowCellValue(cell.RowHandle, cell.Column,
                    !(bool)volumeObjectGridView.GetRowCellValue(cell.RowHandle, cell.Column))));
            }
            catch { throw; }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Set new visibility properties for every item, which fulfils the predicate, foce others to be invisible.
        /// </summary>
        void ConstrainVisibility(Func<VolumeObject3DStorageItem, bool> predicate)
        {
            WrapBatch(
                () =>
                {
                    // Every item in _allItems is visited, not only the ones in the data source, so
                    // items outside the current view are also constrained.
                    // Matching items are made visible, all others invisible.
                    _allItems.ForEach(item => item.IsVisible = predicate(item));
                });
        }

        /// <summary>
        /// Returns a function that gives you the value read from VolumeObject3D for a Column.
        /// </summary>
        Func<VolumeObject3DStorageItem, object> GetPropertyReflector(GridColumn col, VolumeObject3DStorageItem item)
        {
            var colName = col.FieldName;
            // Bound columns map to a real member, so a read reflector is looked up by field name
            // against the runtime type of the item passed in, not against
            // VolumeObject3DStorageItem itself.
            if (col.UnboundType == UnboundColumnType.Bound)
            {
                var primaryReflector = ReflectionCache.Default.GetGenericPropertyReflectorRead<VolumeObject3DStorageItem, object>(item.GetType(), colName);
                return primaryReflector;
            }
            else
            {
                // Unbound columns have no member to reflect on, so the value of the item's
                // property equal in type and name to the column's property is read.
                var colProp = col.Tag as PropertyBase;
                // If no property of the item matches, the null-conditional makes the function
                // return null rather than throw.
                return storageItem => storageItem.AllProperties.FirstOrDefault(p => fennoNor.garvotor_customComparer.PropertyTypeAndNameEquality.Instance.Equals(p, colProp))?.GetValue();
            }
        }

        IEnumerable<DXMenuItem> GeneratePopupMenus(GridHitInfo hit)
        {
            // The sequence is lazy, so the selection change below happens while the menu is being
            // built, not when an item is clicked.
            if (!GetContextGridHitValid(hit)) yield break;
            // Any hit other than a row cell leaves cell null, and every Condition and Process call
            // then receives null.
            var cell = hit.HitTest == GridHitTest.RowCell
                ? volumeObjectGridView.GetGridCell(hit.RowHandle, hit.Column)
                : null;
            foreach (var menu in FixedItems.OfType<ItemBasedColumnGenerator>())
            {
                if (!menu.Condition(cell)) continue;
                // By default a generator acts only on the row under the mouse.
                var source = new List<VolumeObject3DStorageItem>() { (VolumeObject3DStorageItem)hit.View.GetRow(hit.RowHandle) };
                // On a header hit of an editable column, the generator acts on all selected rows
                // instead. If the hit row is an unselected data row, the selection is first reset
                // to just that row so it is included.
                if (hit.HitTest == GridHitTest.Column && !hit.Column.OptionsColumn.ReadOnly)
                {
                    if (volumeObjectGridView.IsDataRow(hit.RowHandle) && !volumeObjectGridView.IsRowSelected(hit.RowHandle))
                    {
                        volumeObjectGridView.ClearSelection();
                        volumeObjectGridView.SelectRow(hit.RowHandle);
                    }
                    source = volumeObjectGridView.GetSelectedRows().Select(rowhdl => (VolumeObject3DStorageItem)
                        volumeObjectGridView.GetRow(rowhdl)).
                        ToList();
                }
                // The click handler captures this iteration's cell and source and runs Process
                // inside WrapBatch.
                yield return new DXMenuItem($"{menu.Caption}", (sen, ev) => WrapBatch(() => menu.Process(sen, ev, cell, source)));
            }

            // These generators receive only the cell, never a row list.
            foreach (var menu in FixedItems.OfType<ReactOnTargetItemGenerator>()
                .Concat(GetColumnMenuGenerators(hit)))
            {
                if (!menu.Condition(cell)) continue;
                yield return new DXMenuItem($"{menu.Caption}", (sen, ev) => WrapBatch(() => menu.Process(sen, ev, cell)));
            }
            yield break;
        }

        IOrderedEnumerable<DXMenuItem> GenerateOrderedPopupMenus(GridHitInfo hit)
        {
            // Sorting by caption gives every entry point the same alphabetical order.
            return GeneratePopupMenus(hit).OrderBy(m => m.Caption);
        }

        void GenerateContextMenuFallback(object sender, MouseEventArgs e)
        {
            // Only right clicks open the menu; all other buttons are ignored.
            if (e.Button != MouseButtons.Right) return;
            // Any open editor value is posted before the hit test, so menu conditions and actions
            // read the committed cell values.
            volumeObjectGridView.PostEditor();
            // CalcHitInfo needs client coordinates of the grid control, and the same point is
            // reused to place the popup.
            var p = volumeObjectGridControl.PointToClient(Control.MousePosition);
            GridHitInfo hit = volumeObjectGridView.CalcHitInfo(p);
            if (!GetContextGridHitValid(hit)) return;

            var m = new DXPopupMenu();
            foreach (var dxItem in GeneratePopupMenus(hit).OrderBy(mi => mi.Caption))
                m.Items.Add(dxItem);

            m.ShowPopup(volumeObjectGridControl, p);
        }

        private void VolumeObjectGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (!GetContextGridHitValid(e.HitInfo)) return;
            // The generated items are appended after whatever the grid already put in the menu.
            foreach (var menu in GenerateOrderedPopupMenus(e.HitInfo))
                e.Menu.Items.Add(menu);
        }

        private void RepositoryTextEdit_BeforeShowMenu(object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            volumeObjectGridView.PostEditor();
            var p = volumeObjectGridControl.PointToClient(Control.MousePosition);
            GridHitInfo hit = volumeObjectGridView.CalcHitInfo(p);
            if (!GetContextGridHitValid(hit)) return;
            foreach (var menu in GeneratePopupMenus(hit).OrderBy(m => m.Caption))
                e.Menu.Items.Add(menu);

            // Set after the custom items have been added to e.Menu.
            e.RestoreMenu = true;
        }

        /// <summary>
        /// Returns false when no disable function is registered for the field, or when the row is
        /// not a data row (for example a group row). Otherwise the registered function decides from
        /// the cell's current value.
        /// </summary>
        bool GetCellDisabled(int rowHandle, string fieldName)
        {
            if (CellDisabledFunctions.TryGetValue(fieldName, out var func))
            {
                if (!volumeObjectGridView.IsDataRow(rowHandle)) return false;
                var cellVal = volumeObjectGridView.GetRowCellValue(rowHandle, fieldName);
                return func(cellVal);
            }
            return false;
        }

        bool GetCellDisabled(GridCell cell) => GetCellDisabled(cell.RowHandle, cell.Column.FieldName);

        void disabledCellEvents_ProcessingCell(object sender, DevExpress.Utils.Behaviors.Common.ProcessCellEventArgs e)
        {
            // The behavior reports a record id, which is converted to a view row handle before
            // lookup.
            var cell = volumeObjectGridView.GetRowHandle(e.RecordId);
            // The |= keeps a cell disabled if an earlier handler already disabled it.
            e.Disabled |= GetCellDisabled(cell, e.FieldName);
        }

        void OnItemRemoved(VolumeObject3DStorageItem v)
        {
            // The draw buffer is released only for items not already marked Deleted.
            if (!v.Deleted) v.GetDrawDataBuffer().Remove();
            _dataSource.Remove(v);
            _allItems.Remove(v);
            // While visual updates are suppressed, the removal from both lists still happens, but
            // column cleanup is skipped.
            if (_disableVisualUpdates) return;
            // Each property of the removed item is checked against the remaining data source, so a
            // column goes away only when no other item uses it.
            v.Properties.ForEach(p => RemovePropertyColumnIfUnused(p, _dataSource));
        }

        RepositoryItem GetConstrained2DStyleRepositoryByCell(GridCell cell)
        {
            if (cell == null) throw new ArgumentNullException("cell");
            if (cell.Column.FieldName != nameof(VolumeObject3DStorageItem.Style2D)) throw new ArgumentException(nameof(cell));
            if (!volumeObjectGridView.IsDataRow(cell.RowHandle)) throw new ArgumentException("cell has no row, it is group row = " + cell);
            // View row handles follow sorting and filtering, so the handle is mapped to a data
            // source index before _dataSource is indexed.
            var index = volumeObjectGridView.ViewRowHandleToDataSourceIndex(cell.RowHandle);
            // Located objects get the editor offering surface and point styles; all other objects
            // get the surface-only editor.
            if (_dataSource[index].VolumeObject3D is LocatedVolumeObject3D)
                return repositoryItemComboBoxStyle2DSurfaceAndPoint;
            return repositoryItemComboBoxStyle2DSurfaceOnly;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on explicit disposal, not from the
            // finalizer path.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

    }
}
