/*
 * Hosts the volume object management view as a single live control. TryCreateOrGetCurrentInstance
 * hands back the existing undisposed control or builds a new one, and ShowVolumeManagement either
 * brings the existing window forward or wraps a new control in a form, optionally selecting given
 * items. The constructor binds the grid to the shared storage, adds a flood fill helper, and wires
 * grid edits, batch selection, the directory tree and trash can events together before publishing
 * itself through static events. On load it groups toolbar buttons by the selection they need,
 * restores saved layouts and applies saved settings, offering to delete the settings file if some
 * fail.
 */
using DevExpress.Utils;
using DevExpress.Utils.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPdfViewer.Native;
using DevExpress.XtraPrinting.Native;
using ixderen;
using lorsaTra.Basis.Filter.Util;
using lorsaTra.Common.Extensions;
using zendaZa;
using lorlaZa;
using static lorlaZa.graphicDataSourceModule;
using garvotor_Imagemanagement;
using caltaBex;
using fennoNor;
using fennoNor.fenreNo;
using zalroRia;
using Newtonsoft.Json;
using SharpDX.Direct3D11;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using CCC = lorsaTra.Constants.Constants;

namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObjectFilter : XtraUserControl
    {
        /// <summary>
        /// All three layout files share the grid state's default directory; the load handler
        /// restores each only if its file exists.
        /// </summary>
        public static readonly string Default_DxLayout_Path = Path.Combine(VolumeObject3DFilterGridState.DefaultDir, "Grid.dxl");
        public static readonly string Default_DxGroupDock_Path = Path.Combine(VolumeObject3DFilterGridState.DefaultDir, "GroupDock.dxl");
        public static readonly string Default_DxVolumeDirTree_Path = Path.Combine(VolumeObject3DFilterGridState.DefaultDir, "VolumeDirTreeLayout.xml");

        // CurrentInstanceDisposed event
        public static event Action CurrentInstanceDisposed;

        // NewCurrentInstance event
        public static event Action<xctrlVolumeObjectFilter> NewCurrentInstance;

        /// <summary>
        /// Holds the last constructed control and is never cleared here, so disposal is detected
        /// through IsDisposed rather than a null check.
        /// </summary>
        private static xctrlVolumeObjectFilter _instance;

        /// <summary>
        /// Yields null once the stored control is disposed, so callers never receive a dead
        /// control.
        /// </summary>
        public static xctrlVolumeObjectFilter Current => InstanceActive ? _instance : null;

        public static bool InstanceActive => _instance != null && !_instance.IsDisposed;

        public VolumeObjectStorage Storage => _storage;

        /// <summary>
        /// Assigned in the constructor from VolumeObjectStorage.Default; in design mode it stays
        /// null.
        /// </summary>
        private VolumeObjectStorage _storage;

        public CurrentSelectionStatus SelectionStatus => _currentSelectionStatus;
        CurrentSelectionStatus _currentSelectionStatus;

        /// <summary>
        /// Buttons that depend only on having exactly one row selected
        /// </summary>
        HashSet<BarButtonItem> _singleRowDependant;

        /// <summary>
        /// Buttons that depend on at least one row to be selected
        /// </summary>
        HashSet<BarButtonItem> _selectionRowDependant;

        /// <summary>
        /// Buttons that depend only on having exactly one cell selected
        /// </summary>
        HashSet<BarButtonItem> _singleCellDependant;

        /// <summary>
        /// Buttons that depend only on having at least one cell selected
        /// </summary>
        HashSet<BarButtonItem> _selectionCellDependant;

        /// <summary>
        /// Buttons that depend on the filter option being set to a specific value
        /// </summary>
        HashSet<BarButtonItem> _filterDependant;

        /// <summary>
        /// Buttons that depend on the grid selection mode being a specific value
        /// </summary>
        Dictionary<BarButtonItem, HashSet<GridMultiSelectMode>> _gridModeDependant;

        /// <summary>
        /// Map fieldnames to human readable captions for grid
        /// </summary>
        Dictionary<string, string> _gridFilterMap;

        /// <summary>
        /// Flood fill helper for manipulation mode that fills selected cells with the value in the first selected cell
        /// </summary>
        GridViewDragCellsValuesHelper _floodFillHelper;

        /// <summary>
        /// Readable texts for selection modes
        /// </summary>
        Dictionary<GridMultiSelectMode, string> _selectionModeCaptions = new Dictionary<GridMultiSelectMode, string>()
        {
            { GridMultiSelectMode.CellSelect, "Zellen" },
            { GridMultiSelectMode.CellMultiSelect, "Mehrfachzellen" },
            { GridMultiSelectMode.RowSelect, "Zeilen" }
        };

        // singleton pattern
        private xctrlVolumeObjectFilter()
        {
            // InitializeComponent must run first because SetIcons assigns glyphs to
            // designer-created bar items.
            InitializeComponent();
            SetIcons();

            // In the designer the constructor stops here, skipping storage, grid setup, handlers
            // and registration as the current instance.
            if (DesignMode) { return; }

            // The grid, the trash can handlers and the flood fill helper all work on this one
            // storage object.
            _storage = VolumeObjectStorage.Default;

            // init VolumeObject3DFilterGrid
            xctrlVolumeObject3DFilterGrid initializedGrid = this.volumeObject3DFilterGrid.Initialize(_storage);

            // { set grid helper 
            _floodFillHelper = new GridViewDragCellsValuesHelper(
                grid: new GridViewSelectedCellsBorderHelper(volumeObject3DFilterGrid.VolumeGridView),
                blacklist: volumeObject3DFilterGrid.FloodFillBlacklist, 
                copy: copy => volumeObject3DFilterGrid.WrapBatch(copy as Action));

            // } set grid helper

            InitializeAdditionalEventHandlers();
            // Starts the toggle switch in the same state as the grid's visual update setting.
            this.barToggleSwitchVisualUpdates.Checked = volumeObject3DFilterGrid.UserControlledEnableVisualUpdates;

            // Set only after all setup above, so InstanceActive cannot report a partly built
            // control.
            _instance = this;

            // Disposal raises CurrentInstanceDisposed; _instance keeps pointing at the disposed
            // control and InstanceActive turns false through IsDisposed.
            _instance.Disposed += (s, e) => CurrentInstanceDisposed?.Invoke();
            // Subscribers get the new control only after it is registered, so Current already
            // returns it inside their handlers.
            NewCurrentInstance?.Invoke(_instance);
        }

        /// <summary>
        /// Attempts to create an instance of this class, or to get the currently active instance if there is one already
        /// </summary>
        /// <param name="instance">Created or current instance</param>
        /// <returns>True if a new instance was created, false otherwise</returns>
        public static bool TryCreateOrGetCurrentInstance(out xctrlVolumeObjectFilter instance)
        {
            // Example: the first call builds a control and returns true; a second call while it is
            // alive returns that same control and false; after disposal the next call builds a
            // fresh one.
            if (InstanceActive)
            {
                instance = Current;
                return false;
            }

            instance = new xctrlVolumeObjectFilter();
            return true;
        }

        /// <summary>
        /// Opens or re-shows the management window between a progress bar start and stop, then
        /// selects itemsOfInterest in the grid when given.
        /// </summary>
        public static void ShowVolumeManagement(IEnumerable<VolumeObject3DStorageItem> itemsOfInterest = null)
        {
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StartProgressBar(CCC.Strings.OpeningFautrlVolumeObjectFilter, null, null, null);

            // A false result means a control already exists with a parent form, so that form is
            // surfaced instead of creating a second window.
            if (!TryCreateOrGetCurrentInstance(out xctrlVolumeObjectFilter instance))
            {
                instance.ParentForm.Activate();
                instance.ParentForm.BringToFront();

                if (instance.ParentForm.WindowState == FormWindowState.Minimized)
                {
                    // If restoring through the extension fails, the state is forced to Normal and
                    // the user is told.
                    if (!instance.ParentForm.TryRestoreFromMinimized())
                    {
                        instance.ParentForm.WindowState = FormWindowState.Normal;

                        garvotorMessageBox.ShowMessage("Der Assistent konnte nicht aus dem minimierten Zustand wiederhergestellt werden.", "Zustand wiederhergestellt", null);
                    }
                }

                // a selection was passed
                if (itemsOfInterest != null)
                {
                    // select these volumes
                    instance.volumeObject3DFilterGrid.SelectVolumeObjectItems(itemsOfInterest, true, true, true);
                }

                ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressBar();

                // The progress bar started at the top has been stopped before this early return,
                // just as at the end of the method.
                return;
            }

            // The new control is placed into a fresh form; only this path creates a window.
            Form parent = new garvotorForm(CCC.Strings.AssistenterVolumen, true, true, instance);

            parent.TopMost = false;
            parent.StartPosition = FormStartPosition.CenterParent;
            parent.FormBorderStyle = FormBorderStyle.Sizable;
            parent.ShowInTaskbar = true;

            // The closing handler belongs to the hosted control, so it runs before the form goes
            // away.
            parent.FormClosing += instance.OnParentClosing;

            // Shown modeless with the main form as owner, so the main window stays usable.
            parent.Show(MainForm._Instance);

            // a selection was passed
            if (itemsOfInterest != null)
            {
                // select these volumes
                instance.volumeObject3DFilterGrid.SelectVolumeObjectItems(itemsOfInterest, true, true, true);
            }

            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressBar();
        }

        /// <summary>
        /// when Name of Volume is changed, update treeview
        /// </summary>
        private void UpdateSpecialColumns(object sender, CellValueChangedEventArgs col)
        {
            // Grid edits made during a batch do not reset the tree one cell at a time.
            if (volumeObject3DFilterGrid.InBatch) { return; }

            // Only changes in the "GARVOTOR_NAME_XTRCTD" column trigger a full tree reset; other
            // columns are ignored.
            if (col.Column.FieldName == "GARVOTOR_NAME_XTRCTD")
            {
                VolumeDirTree.HardResetTree();
            }
        }

        /// <summary>
        /// Update the group column in the grid when groups are changed
        /// </summary>
        private void UpdateGroupColumnInGrid(object sender, EventArgs e)
        {
            // Refreshes the same field that UpdateSpecialColumns watches, so tree group edits flow
            // back into the grid.
            volumeObject3DFilterGrid.UpdateColumn("GARVOTOR_NAME_XTRCTD");
        }

        private void InitializeAdditionalEventHandlers()
        {
            // Selection and row count changes go to handlers that drive the dependent toolbar
            // buttons.
            volumeObject3DFilterGrid.VolumeGridView.SelectionChanged += GridSelectionChanged;
            volumeObject3DFilterGrid.VolumeGridView.RowCountChanged += GridRowCountChanged;

            volumeObject3DFilterGrid.VolumeGridView.CellValueChanged += UpdateSpecialColumns;

            // After a batch selection the tree is reset once as a whole.
            volumeObject3DFilterGrid.AfterBatchSelection += (sender, e) => 
            {
                VolumeDirTree.HardResetTree();
            };

            // Both a change of group members and a group rename refresh the grid's group column.
            VolumeDirTree.GroupItemsChanged += UpdateGroupColumnInGrid;
            VolumeDirTree.GroupNameChanged += UpdateGroupColumnInGrid;

            // set up trash can event handling for label display
            string text = barButtonTrashCan.Caption;

            // The original caption is captured once, so each update replaces the count rather than
            // appending; a caption "T" with 3 items reads "T (3)".
            _storage.TrashCan.ItemAdded += (sender, e) => barButtonTrashCan.Caption = $"{text} ({_storage.TrashCan.VolumeObjectCount})";
            _storage.TrashCan.Restored += (sender, e) => barButtonTrashCan.Caption = $"{text} ({_storage.TrashCan.VolumeObjectCount})";
            // Clearing writes zero directly instead of reading the count.
            _storage.TrashCan.Cleared += (sender, e) => barButtonTrashCan.Caption = $"{text} (0)";
        }

        /// <summary>
        /// Order matters: the button sets must exist before the tree is initialized and before
        /// later selection events use them.
        /// </summary>
        private void xfrmVolumeObjectFilter_Load(object sender, EventArgs e)
        {
            if (DesignMode) { return; }

            SetBarButtonDependancies();
            VolumeDirTree.Initialize(this);

            DisableBetaFunctions();

            SetIcons();

            // try to load default layout
            try
            { 
                // Each layout file is optional; a missing file leaves that part at its designer
                // layout.
                if (File.Exists(Default_DxLayout_Path))
                {
                    volumeObject3DFilterGrid.VolumeGridView.RestoreLayoutFromXml(Default_DxLayout_Path);
                }
                
                if (File.Exists(Default_DxGroupDock_Path))
                {
                    dockManager.RestoreLayoutFromXml(Default_DxGroupDock_Path);
                }

                if (File.Exists(Default_DxVolumeDirTree_Path))
                {
                    VolumeDirTree.RestoreLayoutFromXml(Default_DxVolumeDirTree_Path);
                }
            }
            catch { }

            // Without saved state the caption map is created empty in the else branch.
            if (VolumeObject3DFilterGridState.TryLoadInstance(out VolumeObject3DFilterGridState state))
            {
                // failLog collects one line per setting that could not be applied, joined into the
                // message below.
                if (!SetState(state, out List<string> failLog))
                {
                    DialogResult result = garvotorMessageBox.ShowMessageYesNo("Die Einstellungen konnten nicht alle gesetzt werden: \n\n" + string.Join("\n", failLog) + "\n\nDie Datei Settings.xml ist möglicherweise veraltet. Soll sie gelöscht werden?", "Unvollständig geladene Einstellungen", null);
                    if (result == DialogResult.Yes)
                    {
                        // A failed delete is ignored; the same file will be tried again on the
                        // next load.
                        try { File.Delete(VolumeObject3DFilterGridState.DefaultFilePath); } catch { }
                    }
                    return;
                }
            }
            else
            {
                _gridFilterMap = new Dictionary<string, string>();
            }
        }

        private void SetIcons()
        {
            // If any image fails to load, the rest of the assignments are skipped and the
            // remaining buttons keep their previous glyphs.
            try
            {
                barButtonVisibilityToFilter.Glyph = Management._Instance.GetImage("GDI_HandleIconRed.png", true, 48, 48);
                barButtonVisibilityToSelection.Glyph = Management._Instance.GetImage("GDI_HandleIconGreen.png", true, 48, 48);
                barButtonVisibilityToAll.Glyph = Management._Instance.GetImage("GDI_HandleIconBlue.png", true, 48, 48);
                barButtonTrashCan.Glyph = Management._Instance.GetImage("RemoveTag.png", true, 48, 48);

                barButtonREB_Export.Glyph = Management._Instance.GetImage("Bohrpfahl.png", true, 48, 48);
                barButtonBRZExport.Glyph = Management._Instance.GetImage("BaustellenreportAusheben_v2.png", true, 48, 48);
                barButtonQTO.Glyph = Management._Instance.GetImage("Aushub.png", true, 48, 48);
                barButtonQTO_OZ.Glyph = Management._Instance.GetImage("Aushub.png", true, 48, 48);
                butREB22013.Glyph = Management._Instance.GetImage("kr_3.png", true, 48, 48);
                butPrism.Glyph = Management._Instance.GetImage("Aushub.png", true, 48, 48);

                barButtonItemVolumenPunktwolke.Glyph = Management._Instance.GetImage("VolumetricMeasurementDismantling.png", true, 48, 48);
                barButtonItemEditQtyParams.Glyph = Management._Instance.GetImage("QtyParamsEdit.png", true, 48, 48);
            } catch { }
        }

        private void DisableBetaFunctions()
        {
            // if the beta ini is not set, disable some things
            if (!BetaINI.FileExists())
            {
                // Without the beta ini file the test ribbon page stays hidden.
                ribbonPageTestRange.Visible = false;
            }
        }

        private void SetBarButtonDependancies()
        {
            // Buttons are grouped by what selection they need; a button may appear in more than
            // one group.
            _singleRowDependant = new HashSet<BarButtonItem>()
            {
                barButtonEdgeView,
            };

            _selectionRowDependant = new HashSet<BarButtonItem>()
            {
                barButtonObjDelSelection,
                barButtonPropDelSelection,
                barButtonUnifySelection,
                barButtonMoveDeltaZ,
                barButtonCheckVolumeObject,
                barButtonSaveInCatalog,
                barButtonBRZExport,
                barButtonQTO,
                barButtonQTO_OZ,
                barButtonItemCut,
                barButtonTransform,
                barButtonCutVolumesOnLine,
                barButtonExtractDGM,
                barButtonItemSplitVolume,
                barButtonItemRemoveDuplicateTriangles,
                barButtonGrouppCreation,
                barButtonVisibilityToSelection,
                barButtonREB_Export,
                barButtonNormalDebug,
            };

            // No button currently needs exactly one cell, so this set is empty but still created.
            _singleCellDependant = new HashSet<BarButtonItem>();

            _selectionCellDependant = new HashSet<BarButtonItem>()
            {
                barButtonDelCells,
            };

            _filterDependant = new HashSet<BarButtonItem>()
            {
                barButtonObjDelFilter,
                barButtonPropDelFilter,
                barButtonUnifyFilter,
                barButtonVisibilityToFilter,
            };

            // barButtonDelCells is listed here and in the cell selection set, tying it both to a
            // cell selection and to CellSelect mode.
            _gridModeDependant = new Dictionary<BarButtonItem, HashSet<GridMultiSelectMode>>()
            {
                {
                    barButtonDelCells,
                    new HashSet<GridMultiSelectMode>()
                    {
                        GridMultiSelectMode.CellSelect
                    }
                },
                
            };

            // Computes the initial selection status once all sets exist; the returned value is not
            // used further here.
            CurrentSelectionStatus newState = UpdateSelectionStatus();
        }
    }
}
