/*
 * Manages row selection and property columns for a DevExpress grid of volume storage items, and
 * handles that grid's events. Selection requests come as a predicate, volume objects or GUIDs, and
 * resolve to row handles. Row handles are mapped back to items in `_dataSource`. Interactive
 * dialogs add or remove property columns. Unbound property columns read and write values on each
 * item through `UnboundGetSetProperty`. The event handlers draw on shared lookup tables keyed by
 * field name or column type for sorting, display formatting and per-cell editors.
 * `_disableVisualUpdates` pauses filtering and editor substitution while it is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using lorsaTra.Basis.Filter.UI.PopUps;
using solvino.zalroRia;
using gardeZo;
using selneVo;
using fennoNor;
using fennoNor.garvotor_customComparer;
using zalroRia;
using fenreNo;
using DevExpress.XtraTreeList;

namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObject3DFilterGrid : XtraUserControl
    {
        #region object model

        /// <summary>
        /// Sets the selection within <see cref="volumeObjectGridView"/> by a <see cref="Func{T,TResult}"/>. Every time, the predicate returns <see langword="true"/>, the row will be selected, other wise unselected.
        /// </summary>
        /// <param name="selectionPredicate"></param>
        public void SetSelection(Func<VolumeObject3DStorageItem, bool> selectionPredicate)
        {
            // The numbers 0 to RowCount-1 are used as row handles, and only those that `IsDataRow`
            // accepts are kept. The query is lazy, so it is evaluated inside the loop after
            // `BeginSelection`.
            IEnumerable<int> dataRows = Enumerable.Range(0, this.volumeObjectGridView.RowCount)
                                                  .Where(r => this.volumeObjectGridView.IsDataRow(r));
            // `BeginSelection`/`EndSelection` group the per-row changes so the grid reports one
            // selection change at the end instead of one per row.
            this.volumeObjectGridView.BeginSelection();
            foreach (int rowHandle in dataRows)
            {
                // The row handle is converted to a data source index, so the predicate sees the
                // underlying item whatever the current sort or filter order is.
                var item = _dataSource[this.volumeObjectGridView.ViewRowHandleToDataSourceIndex(rowHandle)];
                // A true result selects the row and false unselects it, so afterwards the
                // selection of every enumerated row matches the predicate exactly.
                switch (selectionPredicate(item))
                {
                    case true:
                        this.volumeObjectGridView.SelectRow(rowHandle);
                        break;
                    default:
                        this.volumeObjectGridView.UnselectRow(rowHandle);
                        break;
                }
            }
            this.volumeObjectGridView.EndSelection();
        }

        /// <inheritdoc/>
        /// <summary>
        /// Selects the passed <see cref="VolumeObject3D"/>s and moves the selection to the first element of <paramref name="volumes"/>.
        /// </summary>
        /// <param name="volumes"></param>
        /// <param name="throwOnNotFound"></param>
        public void SelectVolumeObjects(IEnumerable<VolumeObject3D> volumes, bool throwOnNotFound = true, bool clearSelection = true)
        {
            // A null argument is rejected up front. Unlike `SelectVolumeObjectsByGuid`,
            // `throwOnNotFound` defaults to true here, so a volume missing from the grid throws
            // unless the caller passes false.
            if (volumes is null)
            {
                throw new ArgumentNullException(nameof(volumes));
            }
            // Lookup goes by GUID with the caller's throwOnNotFound and clearSelection passed on.
            this.SelectVolumeObjectsByGuid(volumes.Select(v => v.GetID().GetGUID()), throwOnNotFound, clearSelection);
        }

        /// <summary>
        /// Sets the selection of rows of the grid to the specified collection of volume objects.
        /// </summary>
        /// <param name="throwOnNotFound"></param>
        /// <param name="guids">A collection of GUIDs identifying the volume objects to be selected.</param>
        /// <param name="moveTopToFirst"></param>
        /// <param name="clearSelection"></param>
        public void SelectVolumeObjectsByGuid(IEnumerable<Guid> guids, bool throwOnNotFound = false, bool clearSelection = true, bool moveTopToFirst = true)
        {
            if (guids is null)
            {
                throw new ArgumentNullException(nameof(guids));
            }

            // The selection batch is opened before the optional clear, so clearing and reselecting
            // end in a single selection change.
            this.VolumeGridView.BeginSelection();

            // With `clearSelection` false the found rows are added to the current selection
            // instead of replacing it.
            if (clearSelection)
            {
                this.volumeObjectGridView.ClearSelection();
            }

            // Tracks the smallest row handle among the found GUIDs and stays null if none is
            // found. For example, GUIDs located at handles 7, 3 and 12 leave 3, which is later
            // written to `TopRowIndex`.
            int? rowHandleSelectionMinIndex = default;
            foreach (Guid guid in guids)
            {
                // Any handle that `IsDataRow` rejects counts as not found, whatever value
                // `LocateVolumeByGuid` returns for a missing GUID.
                int rowHandle = LocateVolumeByGuid(guid);
                if (!this.volumeObjectGridView.IsDataRow(rowHandle))
                {
                    // With `throwOnNotFound` false, missing GUIDs are skipped. With true, the
                    // first missing GUID throws, and rows for earlier GUIDs have already been
                    // selected.
                    if (!throwOnNotFound)
                    {
                        continue;
                    }
                    throw new KeyNotFoundException($"Guid '{guid}' not found in grid!");
                }
                rowHandleSelectionMinIndex = rowHandleSelectionMinIndex.HasValue
                    ? Math.Min(rowHandleSelectionMinIndex.Value, rowHandle)
                    : rowHandle;
                this.volumeObjectGridView.SelectRow(rowHandle);
            }
            this.VolumeGridView.EndSelection();
            // Scrolls only when requested and when at least one GUID resolved to a data row.
            if (moveTopToFirst)
            {
                if (rowHandleSelectionMinIndex.HasValue)
                {
                    this.VolumeGridView.TopRowIndex = rowHandleSelectionMinIndex.Value;
                }
            }
        }

        /// <summary>
        /// Mirrors the select method without a selection batch or scrolling. With the default
        /// `clearSelection` true the whole selection is cleared first; pass false to remove only
        /// the listed rows from the current selection.
        /// </summary>
        public void UnselectVolumeObjectsByGuid(IEnumerable<Guid> guids, bool throwOnNotFound = false, bool clearSelection = true)
        {
            if (guids is null)
            {
                throw new ArgumentNullException(nameof(guids));
            }

            if (clearSelection)
            {
                this.volumeObjectGridView.ClearSelection();
            }

            foreach (Guid guid in guids)
            {
                int rowHandle = LocateVolumeByGuid(guid);
                if (!this.volumeObjectGridView.IsDataRow(rowHandle))
                {
                    if (!throwOnNotFound)
                    {
                        continue;
                    }
                    throw new KeyNotFoundException($"Guid '{guid}' not found in grid!");
                }
                this.volumeObjectGridView.UnselectRow(rowHandle);
            }
        }
        /// <summary>
        /// `Guid.Empty` is rejected regardless of `throwOnNotFound`. A GUID that is not found
        /// throws `ArgumentException` here, not the `KeyNotFoundException` used by the collection
        /// methods.
        /// </summary>
        public void SetSelection(Guid volumeGuid, bool selected, bool throwOnNotFound = true)
        {
            if (volumeGuid == Guid.Empty)
            {
                throw new ArgumentException(nameof(volumeGuid));
            }

            int rowHandle = LocateVolumeByGuid(volumeGuid);
            if (!this.volumeObjectGridView.IsDataRow(rowHandle))
            {
                if (!throwOnNotFound)
                {
                    return;
                }
                throw new ArgumentException($"Could not find guid '{volumeGuid}'!");
            }
            switch (selected)
            {
                case true:
                    this.volumeObjectGridView.SelectRow(rowHandle);
                    break;
                default:
                    this.volumeObjectGridView.UnselectRow(rowHandle);
                    break;
            }
        }

        #endregion
        #region gui

        /// <summary>
        /// Opens a dialog with a <see cref="PopUps.xctrlNewProperty"/> and waits for a valid user entry. If succesfull, adds a new <see cref="PropertyBase"/> to all <see cref="VolumeObject3D"/>.
        /// </summary>
        public void AddNewPropertyInteractive()
        {
            // Three templates, one integer, one double and one string, are offered to the popup
            // together with the already registered properties.
            Dictionary<string, PropertyBase> sample = new Dictionary<string, PropertyBase>()
            {
                { "test1", new PropertyInteger("newPropertyInt", 0, "", true) },
                { "test2", new PropertyDouble("newPropertyDouble", 0.0, "", true) },
                { "test3", new PropertyString("newPropertyString", "", "", true) }
            };

            var ctrl = new PopUps.xctrlNewProperty(sample, this.RegisteredProperties);
            // The using declaration disposes the form when the method returns. Its `AcceptButton`
            // is taken from the popup control, so pressing Enter triggers the control's accept
            // button.
            using var newPropFrm = new garvotorForm("Neue Eigenschaft hinzufügen...", false, false, true)
            {
                AcceptButton = ctrl.AcceptButton
            };
            newPropFrm.AddControl(ctrl);
            // The form closes when the control reports acceptance, which ends the blocking
            // `ShowDialog` call.
            ctrl.OnUserAccept += senderx => newPropFrm.Close();
            var res = newPropFrm.ShowDialog();
            // The outcome is read from the control's `Confirmed` flag; the dialog result `res` is
            // not used.
            if (!ctrl.Confirmed)
            {
                return;
            }
            // `TryAddPropertyToCols` returning false is treated as the property already being
            // present. Only a newly created column is made visible.
            if (this.TryAddPropertyToCols(ctrl.SelectedProperty, out GridColumn col))
            {
                col.Visible = true;
                garvotorMessageBox.ShowMessage($@"Die Eigenschaft {ctrl.SelectedProperty.Name} wurde von allen Volumen ergänzt.", $@"Eigenschaft {newPropFrm.Text}");
            }
            else
            {
                garvotorMessageBox.ShowMessage($@"Die Eigenschaft {ctrl.SelectedProperty.Name} wurde bereits nachgetragen und muss deshalb nicht mehr hinzugefügt werden!", $@"Eigenschaft {newPropFrm.Text}");
            }
        }
        /// <summary>
        /// Matches columns whose `Tag` is a `PropertyBase` equal to `prop` and returns the first in
        /// column order. `col` is null and the result false when none matches.
        /// </summary>
        public bool TryGetColumnByProperty(PropertyBase prop, out GridColumn col)
        {
            if (prop is null)
            {
                throw new ArgumentNullException(nameof(prop));
            }
            // Any column tagged with a property equal to the given one can match.
            col = this.volumeObjectGridView.Columns.Where(c => c.Tag is PropertyBase tagProp && tagProp.Equals(prop)).FirstOrDefault();
            return col is not null;
        }
        /// <summary>
        /// Shown non-modally, so this method returns immediately. Additions arrive later through
        /// `Xctrl_PropertyAdded`, and this method does not dispose the form.
        /// </summary>
        public void AddCataloguePropertyInteractive()
        {
            var xctrl = new xctrlAddPropertyCategory(this);
            xctrl.PropertyAdded += this.Xctrl_PropertyAdded;
            var frm = new garvotorForm("Katalog-Eigenschaft hinzufügen", false, true, true);
            frm.AddControl(xctrl);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.Show();
        }


        /// <summary>
        /// Tries to remove a user specified selection of <see cref="VolumeObject3D"/> properties. The original goal of this operation
        /// is to unset basis data related properties of the database corresponding to the <see cref="VolumeObject3D"/>s; However this operation generalized and does <b>not</b> guarantee those semantics.
        /// </summary>
        public void RemovePropertyInteractive()
        {
            // Only unbound columns tagged with a `PropertyBase` are offered, so bound fields never
            // appear in the picker. Each entry carries the column caption and the property's type
            // display name.
            var cols = this.volumeObjectGridView.Columns
                                                .Where(c => c.UnboundType != UnboundColumnType.Bound && c.Tag is PropertyBase)
                                                .Select(c => new PopUps.PropertySelection(c.Tag as PropertyBase, c.Caption, ((PropertyBase)c.Tag).TypeDisplayName))
                                                .ToList();

            // With nothing to remove, a message is shown and the picker dialog is never built.
            if (cols.Count == 0)
            {
                var res = garvotorMessageBox.ShowMessage("Es sind keinen zu entfernenden Eigenschaften in der aktuellen Ansicht enthalten!", $@"unify", (IWin32Window)null);
                return;
            }

            var ctrl = new PopUps.xctrlPropertyPicker(cols);
            List<PropertyBase> selectedProperties;
            using (var propPickForm = new garvotorForm("Eigenschaften auswählen", true, true, true) { FormBorderStyle = FormBorderStyle.Sizable })
            {
                propPickForm.AddControl(ctrl);
                ctrl.OnUserAccept += (senderx, ex) => propPickForm.Close();
                var res = propPickForm.ShowDialog();
                // If the picker reports no valid selection, a warning is shown and nothing is
                // deleted.
                if (!ctrl.IsValid)
                {
                    var res2 = garvotorMessageBox.ShowMessage("Bitte treffen Sie eine Auswahl für zu löschende Eigenschaften!", "", new[] { DialogResult.OK }, IconTypes.Warnung);
                    return;
                }

                // The selection is read inside the using block, before the form is disposed.
                selectedProperties = ctrl.GetSelected();
            }
            // Field names used by the active filter are compared by name with the selected
            // properties through a `HashSet`. On a conflict, Yes clears the whole filter and any
            // other answer cancels the removal.
            var dependendColumnNames = GetUsedFieldNamesFromFilter(this.volumeObjectGridView.ActiveFilterString);
            // If filter contains props to delete
            if (dependendColumnNames.Any())
            {
                var nameMap = new HashSet<string>(selectedProperties.Select(p => p.Name));
                var conflictProps = dependendColumnNames.Where(p => nameMap.Contains(p));
                if (conflictProps.Any())
                {
                    switch (garvotorMessageBox.ShowMessage("Der aktuellen Filterstring beinhaltet zu löschende Eigenschaften.\n" +
                                                      $"{string.Join(", ", conflictProps)}" +
                                                      "\nSoll dieser für die Operation zurueckgesetzt werden?", "Filtereigenschaft löschen", new[] { DialogResult.Yes, DialogResult.Cancel }, IconTypes.Warnung))
                    {
                        case DialogResult.Yes:
                            this.volumeObjectGridView.ActiveFilterString = string.Empty;
                            break;
                        default:
                            return;
                    }
                }
            }

            // The return value of `DeleteProperties` is discarded.
            _ = DeleteProperties(selectedProperties);
        }


        /// <summary>
        /// Constrains the visibility of all <see cref="VolumeObject3D"/>-<see cref="DevExpress.XtraGrid.Views.Grid.GridView"/>-rows to columns of the given <paramref name="range"/>s.
        /// </summary>
        /// <param name="range"></param>
        public void ConstrainVisbilityToRange(IEnumerable<VolumeObject3DStorageItem> range)
        {
            if (range is null)
            {
                throw new ArgumentNullException(nameof(range));
            }
            // The work runs inside the `WrapBatch` callback.
            this.WrapBatch(() =>
            {
                // enumerate and implant to pool
                var pool = new HashSet<VolumeObject3DStorageItem>(range);

                // The grid's list is walked from the end, so a `RemoveAt` at the current index
                // leaves the indices of the lower, not yet visited positions unchanged. For
                // example, keeping only B in [A, B, C] removes C at index 2, keeps B, then removes
                // A at index 0, leaving [B].
                using var revEnum = new ReverseListIndexer<VolumeObject3DStorageItem>(this.volumeObjectGridView.DataSource as IList);
                using var watcher = new FilterActiveWatcher(this.volumeObjectGridView.GridControl, FilterMode.Default);
                while (revEnum.MoveNext())
                {
                    var currentVol = revEnum.Current;

                    if (pool.Contains(currentVol))
                    {
                        continue;
                    }

                    // Items outside the range are removed from `_dataSource` itself, not just
                    // hidden by a filter.
                    this._dataSource.RemoveAt(revEnum.CurrentListIndex);
                }
            });
        }

        #endregion
        #region unbound properties

        /// <summary>
        /// The column's tag property is the key into `_colNameMap`. When the column's field name
        /// differs from the mapped name, the event is left unanswered.
        /// </summary>
        void UnboundGetSetProperty(object sender, CustomColumnDataEventArgs e)
        {
            PropertyBase colProp = e.Column.Tag as PropertyBase;
            if (e.Column.FieldName != _colNameMap[colProp])
            {
                return;
            }
            PropertyBase gridProp = null;
            // `ListSourceRowIndex` indexes `_dataSource` directly, with no row handle conversion.
            VolumeObject3DStorageItem theVolume = this._dataSource[e.ListSourceRowIndex];
            switch (colProp)
            {
                // Meta-information columns read only the item's `MetaProperties`, and a missing
                // entry leaves `gridProp` null. Other properties are looked up in the item's own
                // `Properties` first, then in its component type.
                case VolumeObject3DStorageItem.PropertyMetaInformation meta:
                    _ = theVolume.MetaProperties.TryGetValue(meta, out var innerMeta);
                    gridProp = innerMeta;
                    break;
                default:
                    if (!theVolume.Properties.TryGetValue(colProp, out gridProp))
                    {
                        // lookup in component type - if existend - last resort
                        _ = theVolume?.ComponentType?.TryGetProperty(colProp, out gridProp);
                    }
                    break;
            }

            // On a get with no property found, `e.Value` is left untouched, so the cell shows no
            // value.
            if (e.IsGetData)
            {
                if (gridProp is null)
                {
                    return;
                }
                e.Value = gridProp.GetValue();
            }
            else if (e.IsSetData)
            {
                //if prop is missing, look and compare with global node
                if (gridProp is null)
                {
                    //add our free explict user editing property - it doesnt matter from what type it is
                    if (e.Value is not null)
                    {
                        // A missing property is created by cloning the column's template, setting
                        // the edited value and adding the clone to the item's own properties. A
                        // null edit on a missing property is ignored.
                        PropertyBase propToSave = colProp.CloneBase();
                        propToSave.SetValue(e.Value);
                        var succ = this._dataSource[e.ListSourceRowIndex].Properties.Add(propToSave);
                    }
                    //else set is ignored
                }
                else if (e.Value is null)//check if valid
                {
                    //set to null equals remove
                    var succ = this._dataSource[e.ListSourceRowIndex].RemoveProperty(gridProp);
                }
                else
                {
                    // Setting null removes an existing property, while a non-null value overwrites
                    // the found property in place. The success flags of add and remove are not
                    // checked.
                    gridProp.SetValue(e.Value);
                }
            }
        }

        /// <summary>
        /// Dispatches on the column tag's type; columns with other tags get no value from this
        /// handler.
        /// </summary>
        private void UnboundGetSet(object sender, CustomColumnDataEventArgs e)
        {
            switch (e.Column.Tag)
            {
                case PropertyBase _:
                    this.UnboundGetSetProperty(sender, e);
                    return;
            }
        }

        #endregion
        #region gridview Event-Handling


        /// <summary>
        /// The return value of `UpdateVisualsIfNecessary` is unused. Changing an interconnected
        /// field refreshes that column.
        /// </summary>
        private void VolumeObjectGridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            bool comparer = this.UpdateVisualsIfNecessary(e.Column);
            if (InterconnectedFieldNames.Contains(e.Column.FieldName))
            {
                this.UpdateColumn(e.Column.FieldName);
            }

            if (e.Column.FieldName == nameof(VolumeObject3DStorageItem.ComponentType))
            {
                if (e.Value != null)
                {
                    // When a component type is assigned, each of its properties not yet registered
                    // gets a column; properties count as registered when type and name match.
                    // `ToList` snapshots the `Except` query before any column is added.
                    foreach (var prop in ((garvotor_ComponentType)e.Value).GetAllProperties().Except(_registeredProperties, PropertyTypeAndNameEquality.Instance).ToList())
                    {
                        this.TryAddPropertyToCols(prop, out var col);
                    }
                }
            }
        }

        /// <summary>
        /// Values are read by list source index. A meta-information tag with an `ObjectComparer`
        /// takes precedence. Otherwise a comparer is looked up by the column's value type, and
        /// without one the event stays unhandled so the grid sorts by default. Setting `Handled`
        /// makes the grid use `e.Result`.
        /// </summary>
        private void VolumeObjectGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (sender is GridView view)
            {
                var val1 = view.GetListSourceRowCellValue(e.ListSourceRowIndex1, e.Column);
                var val2 = view.GetListSourceRowCellValue(e.ListSourceRowIndex2, e.Column);
                // specific comparer
                if (e.Column.Tag is VolumeObject3DStorageItem.PropertyMetaInformation { ObjectComparer: {} comparer })
                {
                    e.Result = comparer.Compare(val1, val2);
                    e.Handled = true;
                    return;
                }
                if (!this._customSortComparer.TryGetValue(e.Column.ColumnType, out IComparer customSortLogic))
                {
                    return;
                }
                e.Result = customSortLogic.Compare(val1, val2);
                e.Handled = true;
            }
        }

        private void VolumeObjectGridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// Handles custom <see cref="DevExpress.XtraGrid.GridControl"/> display logic. Updates the cell's display values - as specified by <see cref="_customDisplayFormat"/> -.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VolumeObjectGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Columns without an entry in `_customDisplayFormat` keep the grid's default text. The
            // format receives the raw value as argument 0; a format "{0:N2}" turns 3.14159 into
            // "3.14".
            if (!this._customDisplayFormat.TryGetValue(e.Column.FieldName, out string displayFormat))
            {
                return;
            }

            // Prohibit updating display text during the column 'ListSourceRowIndex' initialization
            if (e.ListSourceRowIndex == int.MinValue)
            {
                return;
            }
            e.DisplayText = string.Format(displayFormat, e.Value);
        }

        private void VolumeObjectGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // While visual updates are disabled, each row is marked handled, so the grid's own
            // filter evaluation is bypassed. Otherwise normal filtering applies.
            if (this._disableVisualUpdates)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// No replacement editor is assigned while visual updates are disabled, for non-data rows,
        /// or for field names without a registered factory. Otherwise the factory receives the row
        /// handle and column, and the `RepositoryItem` it returns replaces the column editor for
        /// that one cell.
        /// </summary>
        private void VolumeObjectGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (this._disableVisualUpdates)
            {
                return;
            }
            if (!this.volumeObjectGridView.IsDataRow(e.RowHandle))
            {
                return;
            }
            if (!this._customInPlaceEditorsByCell.TryGetValue(e.Column.FieldName, out Func<GridCell, RepositoryItem> repoFactory))
            {
                return;
            }
            e.RepositoryItem = repoFactory(new GridCell(e.RowHandle, e.Column));
        }

        /// <summary>
        /// Rejects senders that are not a `BaseEdit` hosted directly in a `GridControl` whose main
        /// view is a `GridView`.
        /// </summary>
        private void repository_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.BaseEdit editor;
            if (!(sender is DevExpress.XtraEditors.BaseEdit))
            {
                throw new ArgumentException(nameof(sender));
            }
            editor = sender as DevExpress.XtraEditors.BaseEdit;
            if (!(editor.Parent is GridControl grid))
            {
                throw new ArgumentException($"{nameof(editor.Parent)} Should be a grid!");
            }
            if (!(grid.MainView is GridView view))
            {
                throw new ArgumentException($"{nameof(grid.MainView)} Should be a grid-view!");
            }
            // `PostEditor` writes the editor's value into the cell, and `UpdateCurrentRow` commits
            // the row, so each change takes effect without leaving the cell. The result of
            // `PostEditor` is ignored.
            var goOn = view.PostEditor();
            view.UpdateCurrentRow();
        }
        private void Unify(SelectionMode mode, GridColumn col, int rowHandle)
        {
            // The raw value is the value applied to other cells, and the display text is shown in
            // the confirmation message.
            var value = this.volumeObjectGridView.GetRowCellValue(rowHandle, col);
            var valueString = this.volumeObjectGridView.GetRowCellDisplayText(rowHandle, col);

            this.Unify(mode, col, value, valueString);
        }
        internal void Unify(SelectionMode mode, GridColumn col, object value, string valueString)
        {
            List<GridCell> cells;
            // A non-null value overwrites only cells that currently hold a value, and a null value
            // targets only cells that are already null. For example, unifying 5 over cells holding
            // 1, null and 3 changes the first and last cells only. Cells with an invalid row
            // handle are dropped in both cases.
            if (!(value is null))
            {
                cells = this.GetCells(mode, col)
                               .Where(c => c.RowHandle != GridControl.InvalidRowHandle)
                               .Where(c => this.volumeObjectGridView.GetRowCellValue(c.RowHandle, c.Column) is not null)
                               .ToList();
            }
            else
            {
                cells = this.GetCells(mode, col)
                               .Where(c => c.RowHandle != GridControl.InvalidRowHandle)
                               .Where(c => this.volumeObjectGridView.GetRowCellValue(c.RowHandle, c.Column) is null).ToList();
            }


            if (cells.Count == 0)
            {
                var res1 = garvotorMessageBox.ShowMessage("Es konnten keine passenden Volumen gefunden werden!", $@"unify", (IWin32Window)null);
                return;
            }
            // Confirmation is skipped only for bound columns listed in `_nonCriticalProperties`.
            // Any answer other than No proceeds.
            if (col.UnboundType != UnboundColumnType.Bound || !_nonCriticalProperties.Contains(col.FieldName))
            {
                switch (garvotorMessageBox.ShowMessage($"{cells.Count} Eigenschaftswerte der Spalte '{col}' werden auf den gewählten Wert '{valueString}' gesetzt.\nSollen diese Aenderungen vorgenommen werden?", (IWin32Window)null))
                {
                    case DialogResult.No:
                        return;
                    default:
                        break;
                }
            }

            // The previous cursor is restored in `finally`, even when setting values throws; the
            // `catch` rethrows unchanged.
            var stdCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.WrapBatch(() =>
                {
                    foreach (var c in cells)
                    {
                        this.volumeObjectGridView.SetRowCellValue(c.RowHandle, c.Column, value);
                    }
                });
                // Interconnected columns are refreshed once after the whole batch rather than once
                // per cell.
                if (this.InterconnectedFieldNames.Contains(col.FieldName))
                {
                    this.UpdateColumn(col.FieldName);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = stdCursor;
            }
        }

        /// <summary>
        /// The text comes from the active DevExpress editor localizer's checked and unchecked
        /// strings, so it follows that localization.
        /// </summary>
        private string GetLocalizedBool(bool b)
        {
            switch (b)
            {
                case true:
                    return DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.CheckChecked);
                default:
                    return DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.CheckUnchecked);
            }
        }
        #endregion

    }
}
