/*
 * Shows the volume objects of a given storage in a filter grid, with a directory tree docked on
 * the left that narrows which volumes the grid lists. The constructor binds the grid to the
 * storage, locks columns that are not property columns and hides the count and GUID columns. On
 * Load the tree is initialized with this control. Each later restriction change in the tree is
 * turned into a set of matching volumes and passed to the grid. Ribbon buttons hand column work to
 * the grid, copy the selected items into the default storage, or open the selection in a
 * triangulation editor.
 */
using DevExpress.XtraLayout;
using lorsaTra.Basis.Filter.UI;
using lorsaTra.Common.TriangulationEditor;
using zendaZa;
using solvino;
using solvino.drareTra;
using garvotor_Imagemanagement;
using selneVo;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace lorsaTra.Basis.Filter.Virtual
{
    public partial class xctrlVirtualVolumeObjectFilter : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The storage is set once in the constructor and shared by the grid, by the tree
        /// restriction handler and by the public Storage property.
        /// </summary>
        private readonly IGeneralVolumeObjectStorage _storage;

        public xctrlVirtualVolumeObjectFilter(IGeneralVolumeObjectStorage storage)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the ribbon buttons it sets images on are
            // created there.
            setIcons();
            // A null storage throws here, before the grid is bound, so the control is never built
            // without a storage.
            _storage = storage ?? throw new ArgumentNullException(nameof(storage));


            // Binding the grid to the storage creates its columns, so both loops below must come
            // after this call.
            xctrlVolumeObject3DFilterGrid grid = volumeObject3DFilterGrid.Initialize(_storage);

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in volumeObject3DFilterGrid.VolumeGridView.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>())
            {
                // A column counts as editable only if its Tag holds a PropertyBase. All other
                // columns are made read-only.
                if (!(col.Tag is PropertyBase))
                {
                    col.OptionsColumn.AllowEdit = false;
                    col.OptionsColumn.ReadOnly = true;
                }
            }

            // These columns are hidden and also removed from the customization form, so the user
            // cannot show them again. A name with no matching column is skipped by the null check.
            foreach (string colName in new string[]
            {
                xctrlVolumeObject3DFilterGrid.nameGUIDColumn,
                xctrlVolumeObject3DFilterGrid.nameNumEdgeColorsOnFaces,
                xctrlVolumeObject3DFilterGrid.nameNumEdgeColorsOnRegions,
                xctrlVolumeObject3DFilterGrid.nameNumFaceColors,
                xctrlVolumeObject3DFilterGrid.nameNumFaces,
                xctrlVolumeObject3DFilterGrid.nameNumPoints,
                xctrlVolumeObject3DFilterGrid.nameNumRegions,
                xctrlVolumeObject3DFilterGrid.nameNumUVLinesOnFaces,
                xctrlVolumeObject3DFilterGrid.nameNumUVLinesOnRegions,
                xctrlVolumeObject3DFilterGrid.nameUVLineColorsOnFaces,
                xctrlVolumeObject3DFilterGrid.nameUVLineColorsOnRegions
            })
            {
                var col = volumeObject3DFilterGrid.VolumeGridView.Columns[colName];
                if (col != null)
                {
                    col.Visible = false;
                    col.OptionsColumn.ShowInCustomizationForm = false;
                }
            }
        }

        public IGeneralVolumeObjectStorage Storage => _storage;

        public List<VolumeObject3DStorageItem> GetCurrentlySelected()
        {
            return volumeObject3DFilterGrid.GetCurrentlySelectedItems();
        }

        public void DisableActiveFilter()
        {
            volumeObject3DFilterGrid.VolumeGridView.ActiveFilterEnabled = false;
        }

        public void setIcons()
        {
            try
            {
                // Each image is requested at 48 by 48. If any request throws, the exception is
                // swallowed, and the control is still built with whatever icons were already set.
                barButtonItemExportToDefault.ImageOptions.Image = Management._Instance.GetImage("_icons_Modul_3DVolumeObjectFilter_icon_33_0_1648542778", true, 48, 48);
                barButtonItemAddCol.ImageOptions.Image = Management._Instance.GetImage("_icons_Modul_3DVolumeObjectFilter_property-add-2_1662021563", true, 48, 48);
                barButtonItemRemoveCol.ImageOptions.Image = Management._Instance.GetImage("_icons_Modul_3DVolumeObjectFilter_property-remove-3_1662021591", true, 48, 48);
                barButtonItemAddColFromPreset.ImageOptions.Image = Management._Instance.GetImage("_icons_Modul_3DVolumeObjectFilter_property-catalog-2_1662021775", true, 48, 48);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Selects the volume elements with their corresponding guid in the table.
        /// </summary>
        /// <param name="guids">Enumerable of guids of volume elemnts that should be selected in the table.</param>
        /// <param name="throwOnNotFound">true, if an exception should be thrown, if there is a guid in the table, that can not be found in the list (grid).</param>
        /// <param name="clearSelection">Flag that determines whether the current selection should be cleared</param>
        public void SelectElementsByGuid(IEnumerable<Guid> guids, bool throwOnNotFound = false, bool clearSelection = true)
        {
            // Null is rejected here, before the grid is called. The other flags are passed to the
            // grid unchanged.
            if (guids == null)
            {
                throw new ArgumentNullException(nameof(guids));
            }
            volumeObject3DFilterGrid.SelectVolumeObjectsByGuid(guids, throwOnNotFound, clearSelection);
        }

        public static void ShowDialog(IGeneralVolumeObjectStorage storage, IWin32Window parent)
        {
            // The control is built inside a form and shown modally. The dialog result is not used,
            // and the using block disposes the form when the dialog closes.
            xctrlVirtualVolumeObjectFilter f = new xctrlVirtualVolumeObjectFilter(storage);
            garvotorForm frm = new garvotorForm(lorsaTra.Constants.Constants.Strings.AssistenterVolumen, true, true, f)
            {
                TopMost = false,
                FormBorderStyle = FormBorderStyle.Sizable,
            };
            using (frm)
            {
                var res = frm.ShowDialog(parent);
            }
        }

        private void xctrlVirtualVolumeObjectFilter_Load(object sender, EventArgs e)
        {
            // The tree is initialized on Load, after the constructor has set the storage and bound
            // the grid.
            virtualVolumeDirTree.Initialize(this);
        }

        private void virtualVolumeDirTree_ItemRestrictionChanged(object sender, ItemRestrictionChangedEventArgs e)
        {
            // The GUIDs of all enabled groups are combined into one query. For example, with two
            // groups enabled the grid is limited to the volumes matching either group's GUID, as
            // the groupings define it.
            IEnumerable<VolumeObject3DStorageItem> elems = _storage.Groupings.GetAllMatchingVolumes(e.AllEnabledGroups.Select(g => g.Guid));
            volumeObject3DFilterGrid.RestrictVolumes(elems);
        }

        private void barButtonItemAddCol_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            volumeObject3DFilterGrid.AddNewPropertyInteractive();
        }

        private void barButtonItemRemoveCol_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            volumeObject3DFilterGrid.RemovePropertyInteractive();
        }

        private void barButtonItemAddColFromPreset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            volumeObject3DFilterGrid.AddCataloguePropertyInteractive();
        }

        private void barButtonItemExportToDefault_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selection = volumeObject3DFilterGrid.GetCurrentlySelectedItems();
            // With an empty selection the method returns before any node is created in the default
            // storage.
            if (selection.Count == 0)
            {
                return;
            }
            VolumeObjectStorage targetStorage = VolumeObjectStorage.Default;
            VolumeObjectDirectoryStorage targetGroupings = targetStorage.Groupings;
            // The node name carries the current time, so each export lands under its own node
            // below the import root.
            var targetRoot = targetGroupings.GetNewNode(
                targetGroupings.InternalImportRoot,
                $"Übertragung {DateTime.Now}");
            targetGroupings.WrapDisable(() =>
            {
                foreach (var selectItem in selection)
                {
                    var sourceGroup = selectItem.Group;
                    // A clone is added, not the original item, so the source storage keeps its
                    // item and group.
                    var targetItem = selectItem.Clone();
                    // The path is the reversed ancestor names followed by the group's own name.
                    // For a group C whose ancestors come back as B, A, the path is A, B, C, and
                    // GetOrAddDescendant rebuilds that chain under the new node.
                    var path = sourceGroup.GetAncestors().Reverse().Append(sourceGroup).Select(g => g.Name).ToList();
                    IVolumeObjectItemGroup targetGroup = targetRoot.GetOrAddDescendant(path, targetGroupings);
                    targetItem.Group = targetGroup;
                    targetStorage.AddVolumeObjectStorageItem(targetItem, targetGroup);
                }
            });
        }

        private void barButtonItemInspect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selection = GetCurrentlySelected();
            var volumes = selection.Select(item => item.VolumeObject3D).ToList();
            // If no volume is selected, no editor is created.
            if (volumes.Count == 0)
            {
                return;
            }
            // The editor is set to measure mode and loaded with all selected volumes before it is
            // shown with this control as owner.
            TriangulationEditor triangulationEditor = new TriangulationEditor()
                .WithMeasureMode()
                .AddEditables(volumes)
                .UpdateEditor();

            triangulationEditor.ShowForm("Triangulation inspizieren", this, true);
        }
    }
}
