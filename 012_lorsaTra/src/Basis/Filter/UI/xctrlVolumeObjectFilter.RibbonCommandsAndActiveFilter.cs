/*
 * Handles the ribbon commands of the volume filter control and saves and restores the grid's view
 * state. Most handlers read the grid's selected or displayed rows and pass them on to a 3D
 * operation, a storage change or a dialog. Changes to the shared `_storage` run inside
 * `volumeObject3DFilterGrid.WrapBatch`. `CaptureCurrentState` and `SetState` are a pair: they save
 * and restore the filter map, the active filter, the order of visible columns, the grouping, the
 * multi-select mode and whether the directory panel is pinned. Picking in the 3D view or by a plan
 * polygon finds volumes and selects their matching grid rows.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ixderen;
using lorsaTra.Basis.Filter.UI.PopUps;
using lorsaTra.Basis.Filter.Util;
using lorlaZa;
using gardeZo.Interactive;
using veltaNia;
using caltaBex;
using selneVo;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using zalroRia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using Newtonsoft.Json;

namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObjectFilter : XtraUserControl
    {
        /// <summary>
        /// Runs a pick loop in the 3D view until `SelectObjects3D` returns false or the control is
        /// disposed. The selection is cleared only once, before the loop, so rows picked in later
        /// rounds add to the rows picked earlier.
        /// </summary>
        private void SelectIn3DViewClick(object sender, ItemClickEventArgs e)
        {
            var selectionContext = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext(false);
            selectionContext.DisplayText("Strg für Mehrfachauswahl | ESC für Abbruch");
            volumeObject3DFilterGrid.VolumeGridView.ClearSelection();
            
            // The active filter is switched off here and stays off when picking ends; only
            // `EnableActiveFilter` or `SetState` turns it back on.
            volumeObject3DFilterGrid.VolumeGridView.ActiveFilterEnabled = false;

            // The grid must contain a `PolygonRecognitionID` column, otherwise the handler throws
            // before any picking starts.
            if (volumeObject3DFilterGrid.VolumeGridView.Columns["PolygonRecognitionID"] == null)
                throw new InvalidOperationException("Das Feld 'PolygonRecognitionID' ist nicht in der Grid enthalten.");

            while (selectionContext.SelectObjects3D() && !IsDisposed)
            {
                // A multi-pick fills `SelectedObjects`; when that list is empty, the single
                // `SelectedObject` is handled in the else branch instead.
                if (selectionContext.SelectedObjects.Count > 0)
                {
                    foreach (var item in selectionContext.SelectedObjects)
                    {
                        if (item is VolumeObject3D obj)
                        {
                            int locatedRow = volumeObject3DFilterGrid.LocateVolumeByGuid(obj.GetID().GetGUID());

                            // The code treats `int.MinValue` from `LocateVolumeByGuid` as "no row
                            // for this GUID": the volume is reported as missing and skipped.
                            if (locatedRow == int.MinValue)
                            {
                                selectionContext.DisplayText("Das Volumen " + obj._Name + " fehlt im System");
                                continue;
                            }

                            selectionContext.DisplayText("Das Volumen " + obj._Name + " wurde ausgewählt");

                            // Each found row is added to the selection and focused, so after a
                            // multi-pick the last volume found holds the focus.
                            volumeObject3DFilterGrid.VolumeGridView.SelectRow(locatedRow);
                            volumeObject3DFilterGrid.VolumeGridView.FocusedRowHandle = locatedRow;
                        }
                    }
                }
                else
                {
                    if (selectionContext.SelectedObject is VolumeObject3D volumeObject)
                    {
                        int locatedRow = volumeObject3DFilterGrid.LocateVolumeByGuid(volumeObject.GetID().GetGUID());

                        if (locatedRow == int.MinValue)
                            selectionContext.DisplayText("Das Volumen " + volumeObject._Name + " fehlt im System");
                        else
                        {
                            selectionContext.DisplayText("Das Volumen " + volumeObject._Name + " wurde ausgewählt");

                            volumeObject3DFilterGrid.VolumeGridView.SelectRow(locatedRow);
                            volumeObject3DFilterGrid.VolumeGridView.FocusedRowHandle = locatedRow;
                        }
                    }
                    else 
                        selectionContext.DisplayText("Das ausgewählte Objekt stellt kein Zimmermanns-Volumen dar");
                }

                // The prompt is reset after every round, before the next `SelectObjects3D` call
                // waits for input.
                selectionContext.DisplayText("Nächsten Eintrag auswählen");
            }

            // The interactive context is closed only when the loop ends without an exception.
            selectionContext.CloseContext();
        }

        private void CutVolumesOnLineClick(object sender, ItemClickEventArgs e)
        {
            // The cut runs only when `TryGetSelectedItems` reports a selection.
            if (TryGetSelectedItems(out var selectedItems))
                IslComponent3D_UI.CutVolumesByLine(selectedItems);
        }

        private void MergeSelectionClick(object sender, ItemClickEventArgs e)
        {
            // Opens the union control in a dock panel; the grid selection is not passed to it.
            MainForm._Instance.addControlToDockPanel("Volumendifferenz", false, new lorsaTra.Bauteile3D.xCtrlVolumeUnion());
        }

        private void SetVisibilityToFilterClick(object sender, ItemClickEventArgs e)
        {
            // Limits the visible volumes to the rows that the grid currently displays after
            // filtering.
            volumeObject3DFilterGrid.ConstrainVisbilityToRange(GetCurrentlyDisplayed());
        }

        private void SetVisibilityToSelectionClick(object sender, ItemClickEventArgs e)
        {
            // Same as the filter variant, but limited to the selected rows.
            volumeObject3DFilterGrid.ConstrainVisbilityToRange(GetCurrentlySelected());
        }

        private void SetVisibilityToAllClick(object sender, ItemClickEventArgs e)
        {
            // Only hidden items get their flag written. All writes share one batch, so the grid is
            // refreshed once rather than once per item.
            volumeObject3DFilterGrid.WrapBatch(() =>
            {
                foreach (var item in _storage.VolumeObjects)
                    if (!item.IsVisible)
                        item.IsVisible = true;
            });
        }

        private void OpenTrashCanClick(object sender, ItemClickEventArgs e)
        {
            var content = new xctrlVolumeObjectTrashCanRecovery().Initialize(_storage.TrashCan);
            // After volumes are restored from the trash can, the grid's visuals are refreshed. The
            // form is shown non-modal, owned by this control.
            content.VolumesRestored += volumeObject3DFilterGrid.UpdateVisuals;

            var newForm = new garvotorForm("Wiederherstellbare Volumen", false, true, content);
            newForm.Show(this);
        }
        
        private void MoveSelectionToContainerClick(object sender, ItemClickEventArgs e)
        {
            // Items with dependencies are left out. `selection` is a deferred query, so it is
            // evaluated again by `Count()` and again inside the batch. At least two items must
            // remain.
            var selection = GetCurrentlySelected().Where(i => !i.HasDependencies);
            if (selection.Count() < 2)
            {
                // The dialog result is not used; the handler simply returns.
                DialogResult userInput = garvotorMessageBox.ShowMessage("Zu verschiebende Elemente müssen ausgewählt werden", garvotor_MessageboxCommonTexts.DeletionQuestion, null);
                return;
            }

            // Cancelling the name prompt ends the command before any container is created.
            if (!ReusablePopup.TryGetResult("Name der Volumen-Gruppe", "Container erstellen", out string newName))
                return;

            var transferContainer = new BasicVolumeObjectStorageItemContainer(newName, true);
            volumeObject3DFilterGrid.WrapBatch(() => 
            {
                // The items are moved into the new container before the container is added to
                // storage. Both steps run in one batch, and their return values are discarded.
                _ = _storage.MoveDefaultItemsToContainer(selection.Select(i => i.Guid).ToList(), transferContainer, out _);
                _ = _storage.AddContainer(transferContainer);
            });
        }

        private void ToggleVisualUpdatesCheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Turning the switch on also forces an immediate `UpdateVisuals`, so changes made
            // while updates were off are shown. Turning it off only stops further updates.
            var isChecked = barToggleSwitchVisualUpdates.Checked;

            volumeObject3DFilterGrid.UserControlledEnableVisualUpdates = isChecked;
            if (isChecked)
                volumeObject3DFilterGrid.UpdateVisuals();
        }

        private void ribbonControl_CustomizeSearchMenu(object sender, RibbonSearchMenuEventArgs e)
        {

        }

        public void SelectElementsByGuid(IEnumerable<Guid> guids, bool throwOnNotFound = false, bool clearSelection = true)
        {
            // A null sequence throws. Whether unknown GUIDs throw and whether the old selection is
            // kept both depend on the flags passed to the grid.
            if (guids == null)
                throw new ArgumentNullException(nameof(guids));

            volumeObject3DFilterGrid.SelectVolumeObjectsByGuid(guids, throwOnNotFound, clearSelection);
        }

        public void EnableActiveFilter()
        {
            volumeObject3DFilterGrid.VolumeGridView.ActiveFilterEnabled = true;
        }

        public void DisableActiveFilter()
        {
            volumeObject3DFilterGrid.VolumeGridView.ActiveFilterEnabled = false;
        }

        public VolumeObject3DFilterGridState CaptureCurrentState()
        {
            // Only visible columns are recorded below, keyed by `FieldName` with their
            // `VisibleIndex`. For example, {Name:0, Volume:1}. Grouped field names are stored in
            // the order of `GroupedColumns`.
            Dictionary<string, string> columnFilters = _gridFilterMap;
            string activeFilter = volumeObject3DFilterGrid.VolumeGridView.ActiveFilterString;
            bool active = volumeObject3DFilterGrid.VolumeGridView.ActiveFilterEnabled;
            var columns = volumeObject3DFilterGrid.VolumeGridView.Columns;
            var activeColumns = columns
                .Where(c => c.Visible)
                .ToDictionary(c => c.FieldName, c => c.VisibleIndex);
            var grouped = volumeObject3DFilterGrid.VolumeGridView.GroupedColumns.Select(c => c.FieldName).ToArray();
            var selectionMode = volumeObject3DFilterGrid.VolumeGridView.OptionsSelection.MultiSelectMode;

            // The panel counts as pinned only when it is fully visible; `AutoHide` is stored as
            // false.
            var pinned = dockPanelLeft.Visibility == DockVisibility.Visible;

            return new VolumeObject3DFilterGridState(columnFilters, activeFilter, active, activeColumns, grouped, selectionMode, pinned);
        }

        /// <summary>
        /// Applies every part of the saved state that it can. It returns false when any saved
        /// visible or grouped column is missing from the grid, and lists those field names in
        /// `columnsMissing`.
        /// </summary>
        public bool SetState(VolumeObject3DFilterGridState state, out List<string> columnsMissing)
        {
            if (state == null)
                throw new ArgumentNullException(nameof(state));

            // Null filters become an empty map, so later lookups never see null.
            _gridFilterMap = state.Filters ?? new Dictionary<string, string>();

            // An empty active filter clears the current one. A non-empty filter is applied only if
            // every field it uses exists as a column; otherwise the current filter string is kept.
            // Those missing fields do not appear in `columnsMissing`.
            if (string.IsNullOrEmpty(state.ActiveFilter))
                volumeObject3DFilterGrid.VolumeGridView.ActiveFilterString = string.Empty;
            else
                if (!xctrlVolumeObject3DFilterGrid.GetUsedFieldNamesFromFilter(state.ActiveFilter)
                    .Where(name => volumeObject3DFilterGrid.VolumeGridView.Columns[name] == null)
                    .Any())
                    volumeObject3DFilterGrid.VolumeGridView.ActiveFilterString = state.ActiveFilter ?? string.Empty;

            volumeObject3DFilterGrid.VolumeGridView.ActiveFilterEnabled = state.FilterEnabled;

            // All columns are hidden first, so any column not listed in the state stays hidden.
            volumeObject3DFilterGrid.VolumeGridView.Columns.ForEach(c => c.Visible = false);
            HashSet<string> columnsNotFound = new HashSet<string>();

            if (state.ActiveColumns != null)
            {
                // Names are sorted by their saved index, made visible, and given that index. For
                // example, {C:1, A:0} shows A at 0 and C at 1. Names without a matching column are
                // collected.
                var columns = RemoveAndGetUnknown(state.ActiveColumns.OrderBy(c => c.Value).Select(c => c.Key), out var disabled);
                columns.ForEach(c => c.Visible = true);
                columns.ForEach(c => c.VisibleIndex = state.ActiveColumns[c.FieldName]);
                columnsNotFound.UnionWith(disabled);
            }

            if (state.GroupedColumns != null)
            {
                var columns = RemoveAndGetUnknown(state.GroupedColumns, out var notFound);
                // The group index follows the saved order, so ["X","Y"] sets X to 0 and Y to 1.
                columns.ForEach((c, index) => c.GroupIndex = index);
                columnsNotFound.UnionWith(notFound);
            }

            // An undefined mode value is ignored. A defined one also sets the button caption from
            // `_selectionModeCaptions` and refreshes the selection status; that call's return
            // value is not used.
            if (Enum.IsDefined(typeof(DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode), state.MultiSelectionMode))
            {
                volumeObject3DFilterGrid.VolumeGridView.OptionsSelection.MultiSelectMode = state.MultiSelectionMode;
                barButtonViewOptionsSelectionMode.Caption = _selectionModeCaptions[state.MultiSelectionMode];
                var selectionUI = UpdateSelectionStatus();
            }



            dockPanelLeft.Visibility = state.DirectoryTreePinned ? DockVisibility.Visible : DockVisibility.AutoHide;


            columnsMissing = columnsNotFound.ToList();
            return columnsMissing.Count == 0;

            // Splits field names into the matching grid columns and the unknown names. Both lists
            // keep the input order.
            List<GridColumn> RemoveAndGetUnknown(IEnumerable<string> fieldNames, out List<string> unknown)
            {
                var found = new List<GridColumn>();
                unknown = new List<string>();
                foreach (var fieldName in fieldNames)
                {
                    var column = volumeObject3DFilterGrid.VolumeGridView.Columns[fieldName];
                    if (column == null)
                        unknown.Add(fieldName);
                    else
                        found.Add(column);
                }
                return found;
            }
        }

        /// <summary>
        /// Null throws, an empty list returns silently, and anything other than Yes in the
        /// confirmation cancels the deletion.
        /// </summary>
        private void DeleteVolumeObjects(IList<VolumeObject3DStorageItem> items)
        {
            if (items == null)
                throw new ArgumentNullException(nameof(items));

            if (items.Count == 0)
                return;

            if (garvotorMessageBox.ShowMessage($"Möchten Sie wirklich {items.Count} Volumen löschen?",
                garvotor_MessageboxCommonTexts.DeletionQuestion, new[] { DialogResult.Yes, DialogResult.No }) !=
                DialogResult.Yes)
                return;

            // The containers are looked up before the items are deleted, with duplicate dependency
            // values removed. Lookups that fail are dropped.
            var containersNotEmptyAfterDeletion = items
                .SelectMany(i => i.Dependencies).Distinct(kv => kv.Value)
                .Select(kv => _storage.TryGetContainer(kv.Key, kv.Value, out IVolumeObjectStorageItemContainer c) ? c : null)
                .Where(c => c != null).ToList();

            volumeObject3DFilterGrid.WrapBatch(() => 
            {
                foreach (var item in items)
                    _storage.DeleteVolumeObject(item);
            });

            if (containersNotEmptyAfterDeletion.Count == 0)
                return;



            // After deletion, only the containers whose `Count` is now 0 are offered for removal.
            // For example, two affected containers with one item each, both deleted, lead to two
            // being offered.
            var emptyContainers = containersNotEmptyAfterDeletion
                .Where(c => c.Count == 0).ToList();

            if (emptyContainers.Count == 0)
                return;

            var opt = garvotorMessageBox.ShowMessage(
                $"Es sind {emptyContainers.Count} Container durch die geänderte Selektion leer.\nMöchten Sie diese Container löschen?",
                "Leere Container löschen?", [DialogResult.Yes, DialogResult.No], owner: ParentForm);

            // Each empty container is removed by deleting its group.
            if (opt == DialogResult.Yes)
                foreach (var container in emptyContainers)
                    _storage.Groupings.DeleteContainerGroup(container.Group);
        }

        private void TransformDeltaZ(IEnumerable<VolumeObject3DStorageItem> volumeObjects)
        {
            double deltaZ;
            var content = new xctrlPointTransformDeltaZ();
            // The form is modal. Accepting closes it only when the entered value is valid. If the
            // form is closed while the value is still invalid, no volume is moved.
            using (var deltaZForm = new garvotorForm("Geben Sie einen Wert für Verschiebung in Z-Richtung ein", false, true, content))
            {
                content.OnUserAccept += a => { if (a.IsValid) deltaZForm.Close(); };
                deltaZForm.TopMost = true;
                _ = deltaZForm.ShowDialog();
                if (!content.IsValid)
                    return;

                deltaZ = content.Value;
            }

            var _ItemsToAdd = new List<VolumeObject3DStorageItem>();
            // The Z shift is applied through the dependency-aware helper with an empty list for
            // items to add.
            TransformDeltaZWithDependencies(volumeObjects, _ItemsToAdd, deltaZ);

            // Each moved volume's draw buffer is redrawn, then the whole graphics view.
            foreach (var vol in volumeObjects)
                vol.GetDrawDataBuffer().Redraw();

            ((ModuleBase)baseModuleInterface._Instance).GC.RedrawAll();
        }

        private void barButtonItemSplitVolume_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<VolumeObject3DStorageItem> items = GetCurrentlySelected();

            // With no selection, the user is told and nothing happens.
            if (!items.Any())
            {
                DialogResult mbResult = garvotorMessageBox.ShowMessage("Bitte Volumen auswählen - ggf. Tabellen");
                return;
            }

            // Points count as equal only when X, Y and Z match exactly, with no tolerance.
            var pointComparer = ProxyEqualityComparer.Create<valtenia.VectorGeometry.Point, (double x, double y, double z)>(p => (p.X, p.Y, p.Z));

            int countNewVolumes = 0;
            foreach (var item in items)
            {
                var trianglesContainerized = item.VolumeObject3D._Container
                    .GetCompleteTriangleList()
                    .GroupTriangles(pointComparer)
                    .ToList();

                // A triangle list that `GroupTriangles` returns as a single group is not split.
                if (trianglesContainerized.Count == 1)
                    continue;

                // Each group becomes a new volume named `<name>-Teilung-<i>`, where i starts at 0.
                // The original volume stays in storage. For example, a volume with three groups
                // adds three volumes and raises `countNewVolumes` by 3.
                for (int i = 0; i < trianglesContainerized.Count; i++)
                {
                    var container = new TriangulationContainer();
                    container.CopyData(trianglesContainerized[i]);

                    var properties = new PropertyContainer();
                    var propertyHashset = properties.Get().ListOfProperties;

                    // Each property of the source item is added to the new volume as a `CloneBase`
                    // copy.
                    foreach (var existingProperty in item.Properties)
                        _ = propertyHashset.Add(existingProperty.CloneBase());

                    var volumeObject = new VolumeObject3D
                    {
                        _Name = $"{item.Name}-Teilung-{i}",
                        _Container = container,
                        Properties = properties
                    };

                    // The volume is calculated from the new triangle container before the object
                    // is added to storage.
                    volumeObject.CalculateAndSetVolume();
                    _storage.AddVolumeObject(volumeObject);
                    countNewVolumes++;
                }
            }

            // The final message reports either that nothing was split or how many volumes were
            // created.
            if (countNewVolumes == 0)
            {
                DialogResult mbResult = garvotorMessageBox.ShowMessage("Keine Volumina aufgeteilt");
                return;
            }

            DialogResult mbResult2 = garvotorMessageBox.ShowMessage($"{countNewVolumes} neue Volumen erzeugt");
        }

        public IEnumerable<VolumeObject3DStorageItem> GetVolumesByPolygon2D(GeometrieManager.GeoObjectPolyline polygon)
        {
            // The test is made in plan: a point is inside when its X and Y lie inside the polygon
            // or on its border.
            var inside = new GeometrieManager.GeoToolInside();
            inside.AddLine(polygon);

            // Volumes without triangles are skipped. A volume matches as soon as one triangle
            // start point falls inside or on the polygon border.
            foreach (var volume in GetCurrentlyDisplayed()
                .Where(i => i.VolumeObject3D._Container.GetCompleteTriangleList().Count > 0)
                .Where(volume => volume.VolumeObject3D._Container.GetCompleteTriangleList().Any(t => inside.CheckPointInside(t.Vertex1))))
                yield return volume;

        }
        /// <summary>
        /// This is an iterator, so the polygon pick starts only when the sequence is enumerated. A
        /// failed pick yields nothing.
        /// </summary>
        public IEnumerable<VolumeObject3DStorageItem> PickAndFilterByPolygon()
        {
            ModuleBase @instance = (ModuleBase)baseModuleInterface._Instance;
            if (!VolumeObjectFilterUIUtilities.TryPickPolygon(@instance.CreateInteractiveContext(), out var polyline))
                yield break;
            foreach (var volume in GetVolumesByPolygon2D(polyline))
                yield return volume;
        }
        private void PickAndSelectByPolygon()
        {
            // The lazy sequence is handed over as is; picking happens when
            // `SelectVolumeObjectItems` enumerates it.
            volumeObject3DFilterGrid.SelectVolumeObjectItems(PickAndFilterByPolygon(), true, true);
        }
        private void butPrism_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exports the selected volumes as prisms with the flag false; the neighbouring handler
            // passes true.
            IslComponent3D_UI.exportPrism(getSelectedVol3D(), false);
        }

        private void butREB22013_ItemClick(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.exportPrism(getSelectedVol3D(), true);
        }

        private void barButtonQTO_OZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Prints the quantity report with the flag true; `QTOClick` passes false.
            this.printQTO(true);
        }

        private void QTOClick(object sender, ItemClickEventArgs e)
        {
            this.printQTO(false);
        }

        private List<VolumeObject3D> getSelectedVol3D()
        {
            // Projects the selected storage items to their `VolumeObject3D` objects in selection
            // order.
            return GetCurrentlySelected().Select(v => v.VolumeObject3D).ToList();
        }
    }
}
