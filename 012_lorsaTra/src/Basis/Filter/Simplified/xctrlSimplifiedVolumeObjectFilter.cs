/*
 * Shows the volume objects that storage returns as a grid with an Oid column and an IsVisible
 * column, and lets the user change visibility or delete rows. The grid is bound to one list, which
 * is loaded from storage once when the control is built. The ribbon handlers change IsVisible on
 * every item in that list, or delete the selected rows. Visibility changes call UpdateUI, which
 * refreshes the module's buffered nodes. The bulk handlers hold back those refreshes with the
 * _updatesDisabled flag, then refresh once at the end. The static Show method allows only one open
 * window at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using ixderen;
using veltaNia;
using zalroRia;
using fenreNo;

namespace lorsaTra.Basis.Filter.Simplified
{
    public partial class xctrlSimplifiedVolumeObjectFilter : XtraUserControl
    {
        /// <summary>
        /// Set by Show. HasActiveInstance treats a disposed control as absent, so once this control
        /// is disposed, Show can open a new window.
        /// </summary>
        private static xctrlSimplifiedVolumeObjectFilter _activeInstance;
        private readonly IVolumeObjectStorage _storage;
        /// <summary>
        /// A copy taken with ToList when the control is built. The grid binds to this list, so a
        /// data source index from the grid is an index into it. Items added to storage later do not
        /// appear here.
        /// </summary>
        private readonly List<VolumeObject3DStorageItem> _dataSource;
        /// <summary>
        /// While this is true, UpdateUI returns without refreshing. The bulk handlers set it around
        /// their loops, and EnableUpdates clears it and refreshes once.
        /// </summary>
        private bool _updatesDisabled;

        public xctrlSimplifiedVolumeObjectFilter(IVolumeObjectStorage storage)
        {
            InitializeComponent();
            setIcons();
            _storage = storage ?? throw new ArgumentNullException(nameof(storage));
            _dataSource = _storage.FetchItemsOfAllTypes().ToList();
            // The field names must match the item's property names. CellValueChanged compares
            // against "IsVisible".
            gridViewVolumes.Columns.AddVisible("Oid", "Oid");
            gridViewVolumes.Columns.AddVisible("IsVisible", "Sichtbar");
            gridControlVolumes.DataSource = _dataSource;
            _updatesDisabled = false;
        }

        private static bool HasActiveInstance => _activeInstance != null && !_activeInstance.IsDisposed;

        private void UpdateUI()
        {
            if (_updatesDisabled)
                return;
            baseModuleInterface._Instance.RefreshBufferedNodes();
        }

        private void DisableUpdates()
        {
            _updatesDisabled = true;
        }

        private void EnableUpdates()
        {
            _updatesDisabled = false;
            UpdateUI();
        }

        /// <summary>
        /// Refreshes the datasource of the grid, but keeps the top visible row.
        /// </summary>
        private void RefreshKeepTop()
        {
            // The top row index is read before the refresh and written back after it.
            var topRowIndex = gridViewVolumes.TopRowIndex;
            gridControlVolumes.RefreshDataSource();
            gridViewVolumes.TopRowIndex = topRowIndex;
        }

        /// <summary>
        /// Gets the items used as the data source for the grid view, which are currently selected in the grid view.
        /// </summary>
        public List<VolumeObject3DStorageItem> GetCurrentlySelectedItems()
        {
            // return the storage item for each selected row view handle
            return gridViewVolumes.GetSelectedRows()
                .Where(r => r >= 0)
                .Select(r => gridViewVolumes.ViewRowHandleToDataSourceIndex(r))
                .Select(i => _dataSource[i])
                .ToList();
        }

        public static void Show(IVolumeObjectStorage storage, IWin32Window owner)
        {
            // Returns silently if a window is already open. The null check comes after this, so a
            // null storage does not throw while a window is open.
            if (HasActiveInstance)
                return;
            if (storage == null)
                throw new ArgumentNullException(nameof(storage));
            var control = new xctrlSimplifiedVolumeObjectFilter(storage);
            var form = new garvotorForm("Volumenkörperfilter", true, true, control)
            {
                FormBorderStyle = FormBorderStyle.Sizable,
                TopMost = false,
                StartPosition = FormStartPosition.CenterScreen
            };
            // The instance is recorded before the form is shown, so a second call made during
            // form.Show already sees it.
            _activeInstance = control;
            form.Show(owner);
        }

        private void setIcons()
        {
            // If an image fails to load, the error is ignored and the remaining buttons in the
            // block get no glyph.
            try
            {
                barButtonItemEnableAll.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("_16_16_notes_Color", true, 48, 48);
                barButtonItemInvertAll.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("_16_16_transform", true, 48, 48);
                barButtonItemDisableAll.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("_16_16_notes_Sperre", true, 48, 48);
                barButtonItemDeleteSelection.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("delete_Vivid", true, 48, 48);
            }
            catch
            {
                // ignored
            }
        }

        private void barButtonItemEnableAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Changes every item with refreshes held back, then EnableUpdates triggers a single
            // refresh.
            DisableUpdates();
            _dataSource.ForEach(d => d.IsVisible = true);
            EnableUpdates();
        }

        private void barButtonItemDisableAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            DisableUpdates();
            _dataSource.ForEach(d => d.IsVisible = false);
            EnableUpdates();
        }

        private void barButtonItemInvertAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            DisableUpdates();
            _dataSource.ForEach(d => d.IsVisible = !d.IsVisible);
            EnableUpdates();
        }

        private void barButtonItemDeleteSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            var items = GetCurrentlySelectedItems();
            if (items.Count == 0)
                return;
            var result = garvotorMessageBox.ShowMessage($"{items.Count} ausgewählte Teilkörper löschen?", "Löschen abbrechen?",
                new[] { DialogResult.Yes, DialogResult.Cancel }, IconTypes.Warnung,
                new DynamicLocalizer(Localizer.Active)
                    { [StringId.XtraMessageBoxCancelButtonText] = "Abbrechen" }, this);
            // Only Cancel stops the deletion; any other result of the message box goes ahead and
            // deletes.
            if (result == DialogResult.Cancel)
                return;
            DisableUpdates();
            // Rows are removed from the list by Guid, not by reference. Any entry whose Guid
            // matches a deleted item is removed too.
            var guidSet = new HashSet<Guid>();
            foreach (var i in items)
            {
                _storage.DeleteVolumeObject(i, false, true);
                guidSet.Add(i.Guid);
            }
            var removed = _dataSource.RemoveAll(i => guidSet.Contains(i.Guid));
            EnableUpdates();
            // Called after the list has shrunk, so the grid drops the deleted rows without jumping
            // back to the top.
            RefreshKeepTop();
        }

        /// <summary>
        /// Makes a check box cell toggle on a single click. The handler focuses the cell, opens its
        /// editor, toggles it and closes the editor to commit the value, which raises
        /// CellValueChanged. It then marks the mouse event handled so the grid does not process the
        /// same click itself.
        /// </summary>
        private void gridViewVolumes_MouseDown(object sender, MouseEventArgs e)
        {
            var view = sender as GridView;
            var hitInfo = view.CalcHitInfo(e.Location);
            if (hitInfo.InRowCell && hitInfo.Column.RealColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)
            {
                view.FocusedColumn = hitInfo.Column;
                view.FocusedRowHandle = hitInfo.RowHandle;
                view.ShowEditor();
                if (view.ActiveEditor is CheckEdit checkEditor)
                {
                    checkEditor.Toggle();
                    view.CloseEditor();
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        private void gridViewVolumes_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only edits to the visibility column refresh the nodes.
            if (e.Column.FieldName == "IsVisible")
                UpdateUI();
        }
    }
}
