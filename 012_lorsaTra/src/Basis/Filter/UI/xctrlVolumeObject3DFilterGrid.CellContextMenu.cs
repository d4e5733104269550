/*
 * Builds the context-menu entries shown for a single grid cell: optional "Selektion" and
 * "Filterung" submenus that unify, invert or freely set that column's value across the selected or
 * currently filtered items, plus an optional quick filter on the cell's content. The builder reads
 * the cell's display text, raw value and disabled state from volumeObjectGridView, and reads the
 * row's backing item from _dataSource. Each menu action captures the GridHitInfo and the cell
 * value at build time and passes them to Unify, OnNoDefinedValueUnification or OnQuickFilter when
 * clicked. The flags EnableUnifactionContextMenu and EnableQuickFilterViaCellValueContextMenu
 * decide which entries are produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraDataLayout;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using zalroRia;

namespace lorsaTra.Basis.Filter.UI {
    public partial class xctrlVolumeObject3DFilterGrid : DevExpress.XtraEditors.XtraUserControl {

        /// <summary>
        /// The values are powers of two, so several results can be combined into one value with
        /// bitwise OR.
        /// </summary>
        [Flags]
        private enum CorruptedStateHandlerResult {
            Undefined = 0,
            Ok = 1,
            Failure = 2,
            NonOperational = 4,
            Unhandled = 8
        }

        /// <summary>
        /// Defines which items an operation based on a cell value targets: the <see cref="Selected"/> items,
        /// the currently <see cref="Filtered"/> items or <see cref="All"/> items.
        /// </summary>
        public enum SelectionMode {
            /// <summary>
            /// The Description attributes carry the German display text for each mode.
            /// </summary>
            [Description("Ausgewählt")]
            Selected,
            [Description("Gefiltert")]
            Filtered,
            [Description("Alle")]
            All
        }

        /// <summary>
        /// This is an iterator, so none of its body runs until the caller enumerates the result; it
        /// yields up to three items, two submenus and then the quick filter item, depending on the
        /// two enable flags.
        /// </summary>
        private IEnumerable<DXMenuItem> CreateBasicColumnCellContextMenu(GridHitInfo hit) {
            var selectedItems = GetCurrentlySelectedItems();
            var filteredItems = GetCurrentlyDisplayedItems();
            string displayText = volumeObjectGridView.GetRowCellDisplayText(hit.RowHandle, hit.Column);
            bool disabled = GetCellDisabled(hit.RowHandle, hit.Column.FieldName);
            object hitObj = volumeObjectGridView.GetRowCellValue(hit.RowHandle, hit.Column);
            // The view row handle is converted to a data source index because sorting or filtering
            // in the view makes row handles differ from positions in _dataSource.
            VolumeObject3DStorageItem obj = _dataSource[volumeObjectGridView.ViewRowHandleToDataSourceIndex(hit.RowHandle)];

            if (EnableUnifactionContextMenu) {
                var selectionSubMenu = new DXSubMenuItem(@"Selektion");
                var filteredSubMenu = new DXSubMenuItem(@"Filterung");

                // The unify item is enabled only when the column is writable, more than one item
                // is selected, the field is not blacklisted and the cell is not disabled; with a
                // single selected item it stays greyed out.
                var selectionOptions = new List<DXMenuItem>() {
                    new DXMenuItem($@"Vereinheitliche '{displayText}' nach Auswahl ausrichten", 
                                    (sender, e) => Unify(SelectionMode.Selected, hit.Column, hitObj, displayText)) {BeginGroup = true,
                                                                                                                     Enabled = !hit.Column.ReadOnly && selectedItems.Count > 1 && 
                                                                                                                               !_unificationBlacklist.Contains(hit.Column.FieldName) && !disabled }
                };
                var filteredOptions = new List<DXMenuItem>() {
                    new DXMenuItem($@"Vereinheitliche '{displayText}' nach aktuell gefiltertem Inhalt ausrichten", 
                                    (sender, e) => Unify(SelectionMode.Filtered, hit.Column, hitObj, displayText)) {BeginGroup = false, 
                                                                                                                     Enabled = !hit.Column.ReadOnly && filteredItems.Count > 1 && 
                                                                                                                               !_unificationBlacklist.Contains(hit.Column.FieldName) && !disabled }
                };

                // success becomes true only for boolean cell values, and every invert and
                // free-input item requires it; for a non-boolean cell those items stay disabled,
                // even though boolValueFlip is still computed as true.
                bool success = false;
                bool boolValue = false;
                if (hitObj is bool) {
                    success = true;
                    boolValue = (bool)hitObj;
                }
                // flipped value for invert options
                bool boolValueFlip = !boolValue;

                // The localized text of the flipped value is computed once and used both in the
                // item captions and as the display text passed to Unify; for a cell holding true,
                // both invert items set every target item to false.
                var invertedBoolDisplay = GetLocalizedBool(boolValueFlip);

                selectionOptions.Add(new DXMenuItem($@"Invertiere alle Werte nach '{invertedBoolDisplay}' (ausgewählt)",
                                                          (sender, e) => Unify(SelectionMode.Selected, hit.Column, boolValueFlip, invertedBoolDisplay)) { BeginGroup = true,
                                                                                                                                               Enabled = success && !hit.Column.ReadOnly && selectedItems.Count > 1 && 
                                                                                                                                                         !_unificationBlacklist.Contains(hit.Column.FieldName) && !disabled });
                filteredOptions.Add(new DXMenuItem($@"Invertiere alle Werte nach '{invertedBoolDisplay}' (gefiltert)",
                                                          (sender, e) => Unify(SelectionMode.Filtered, hit.Column, boolValueFlip, invertedBoolDisplay)) { BeginGroup = true,
                                                                                                                                               Enabled = success && !hit.Column.ReadOnly && filteredItems.Count > 1 && 
                                                                                                                                                         !_unificationBlacklist.Contains(hit.Column.FieldName) && !disabled });
                // Unlike the unify and invert items, the two free-input items do not check the
                // cell's disabled state.
                selectionOptions.Add(new DXMenuItem($@"Setze alle Werte nach freier Eingabe (ausgewählt)",
                                                            (sender, e) => OnNoDefinedValueUnification(hit, SelectionMode.Selected)) { BeginGroup = true,
                                                                                                                                       Enabled = success && !hit.Column.ReadOnly && selectedItems.Count > 1 && 
                                                                                                                                                 !_unificationBlacklist.Contains(hit.Column.FieldName) });
                filteredOptions.Add(new DXMenuItem($@"Setze alle Werte nach freier Eingabe (gefiltert)",
                                                            (sender, e) => OnNoDefinedValueUnification(hit, SelectionMode.Filtered)) { BeginGroup = true,
                                                                                                                                       Enabled = success && !hit.Column.ReadOnly && filteredItems.Count > 1 && 
                                                                                                                                                 !_unificationBlacklist.Contains(hit.Column.FieldName) });

                selectionOptions.ForEach(item => selectionSubMenu.Items.Add(item));
                filteredOptions.ForEach(item => filteredSubMenu.Items.Add(item));

                // A submenu is greyed out when none of its entries is enabled, so a cell with no
                // applicable operation shows both submenus disabled.
                selectionSubMenu.Enabled = selectionOptions.Any(b => b.Enabled);
                filteredSubMenu.Enabled = filteredOptions.Any(b => b.Enabled);

                yield return selectionSubMenu;
                yield return filteredSubMenu;
            }

            // on top of this we provide a quick filter showing the functionality on how to filter for the column attribute directly
            if (EnableQuickFilterViaCellValueContextMenu) {
                // The reflector is obtained while the menu is built, for the clicked row's item,
                // and the click handler reuses that instance.
                var reflector = GetPropertyReflector(hit.Column, obj);

                yield return new DXMenuItem(
                    $@"Schnellfilter für die Spalte '{hit.Column.Caption}' auf den Inhalt '{displayText}'",
                    (sender, e) => {
                        OnQuickFilter(reflector, hit, hitObj);
                    }
                ) {
                    // The quick filter is offered for every column except the one registered under
                    // the name "Selected".
                    Enabled = hit.Column != volumeObjectGridView.Columns["Selected"]
                };
            }
        }
    }
}
