/*
 * Shows compaction activities from a protocol storage in a DevExpress grid, with ribbon commands
 * that set each activity's Visible flag and one that exports the selected activities as 3D volume
 * objects. The static Show method opens at most one live instance at a time, inside a sizable
 * form. The visibility commands change every activity between DisableUpdates and EnableUpdates, so
 * the grid refresh and the buffered-node refresh run once, after the loop. The export creates a
 * new grouping node, one child node per activity and one volume object per compaction area, then
 * adds all of them to the default volume storage in a single call.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using ixderen;
using zendaZa;
using zendaZa.ixderen.Koerper3DFunctions;
using ObreDex;
using zalroRia;
using selneVo;

namespace lorsaTra.Basis.Filter.CompactionProtocol
{
    public class xctrlCompactionGrid : XtraUserControl
    {
       /// <summary>
       /// The instance last opened by Show. It is never reset, so HasActive turns false only once
       /// that control is disposed.
       /// </summary>
       private static xctrlCompactionGrid _active;

       private readonly CompactionProtocolStorage _storage;
       /// <summary>
       /// The same list that is bound to the grid. Row handles are turned into indexes into this
       /// list, so it must stay in the grid's data-source order.
       /// </summary>
       private readonly IReadOnlyList<CompactionActivityVolume> _dataSource;
       /// <summary>
       /// While true, UpdateGraphics returns without refreshing anything.
       /// </summary>
       private bool _updatesDisabled;

        private static bool HasActive => _active != null && !_active.IsDisposed;

        /// <summary>
        /// InitializeComponent must run first so that the grid exists before its DataSource is
        /// assigned.
        /// </summary>
        public xctrlCompactionGrid(CompactionProtocolStorage storage)
        {
            InitializeComponent();
            _dataSource = storage.Acitivities;
            gridControlCompaction.DataSource = _dataSource;
            _storage = storage;
            _updatesDisabled = false;
        }

        /// <summary>
        /// If an undisposed instance already exists, this returns without opening a form or
        /// bringing the existing one forward.
        /// </summary>
        public static void Show(IWin32Window parent, CompactionProtocolStorage storage)
        {
            if (HasActive)
                return;

            var ctrl = new xctrlCompactionGrid(storage);
            var form = new garvotorForm(garvotor.i18n(721152), true,
                   true, ctrl)
            {
                FormBorderStyle = FormBorderStyle.Sizable,
                TopMost = false
            };

            // Recorded before the form is shown, so a repeated call guarded by HasActive sees this
            // instance.
            _active = ctrl;
            form.Show(parent);
        }

        private void DisableUpdates()
        {
            _updatesDisabled = true;
        }

        /// <summary>
        /// Clearing the flag before calling UpdateGraphics is required, or that call would return
        /// without doing anything.
        /// </summary>
        private void EnableUpdates()
        {
            _updatesDisabled = false;
            UpdateGraphics();
        }

        /// <summary>
        /// Refreshes the grid while keeping its scroll position, then asks the module to refresh
        /// its buffered nodes so the display shows the changed Visible flags.
        /// </summary>
        private void UpdateGraphics()
        {
            if (_updatesDisabled)
                return;

            RefreshKeepTop();
            baseModuleInterface._Instance.RefreshBufferedNodes();
        }

        /// <summary>
        /// Saves the top row index and restores it after the refresh. For example, if row 40 is at
        /// the top, it is still at the top after RefreshDataSource.
        /// </summary>
        private void RefreshKeepTop()
        {
            int i = gridViewCompaction.TopRowIndex;
            gridControlCompaction.RefreshDataSource();
            gridViewCompaction.TopRowIndex = i;
        }

        /// <summary>
        /// Walks the view's row handles 0..RowCount-1 and keeps only data rows, so group rows are
        /// skipped. The result follows the current filter and sort order. For example, a filter
        /// that leaves 3 rows gives 3 items.
        /// </summary>
        public List<CompactionActivityVolume> GetCurrentlyDisplayedItems()
        {
            return (from r in Enumerable.Range(0, gridViewCompaction.RowCount)
                    where gridViewCompaction.IsDataRow(r)
                    select gridViewCompaction.ViewRowHandleToDataSourceIndex(r) into i
                    select _dataSource[i]).ToList();
        }

        /// <summary>
        /// Group rows have negative handles, so r &gt;= 0 keeps only data rows from the selection.
        /// </summary>
        public List<CompactionActivityVolume> GetCurrentlySelectedItems()
        {
            return (from r in gridViewCompaction.GetSelectedRows()
                    where r >= 0
                    select gridViewCompaction.ViewRowHandleToDataSourceIndex(r) into i
                    select _dataSource[i]).ToList();
        }

        private void barButtonItemDisableAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            DisableUpdates();
            foreach (var item in _storage.Acitivities)
                item.Visible = false;
            EnableUpdates();
        }

        private void barButtonItemEnableAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            DisableUpdates();
            foreach (var item in _storage.Acitivities)
                item.Visible = true;
            EnableUpdates();
        }

        /// <summary>
        /// Shows the selected activities and hides all others, matching them by Guid. If nothing is
        /// selected, no flags change and no refresh happens.
        /// </summary>
        private void barButtonItemEnableSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = GetCurrentlySelectedItems();
            var selectionKeys = selection.Select(i => i.Guid).ToHashSet();
            if (selectionKeys.Count == 0)
                return;

            DisableUpdates();
            foreach (var item in _storage.Acitivities)
                item.Visible = selectionKeys.Contains(item.Guid);
            EnableUpdates();
        }

        /// <summary>
        /// Same as the selected-rows command, but it uses the rows that pass the grid's current
        /// filter. When the filter shows no rows, nothing changes.
        /// </summary>
        private void barButtonItemEnableFiltered_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = GetCurrentlyDisplayedItems();
            var selectionKeys = selection.Select(i => i.Guid).ToHashSet();
            if (selectionKeys.Count == 0)
                return;

            DisableUpdates();
            foreach (var item in _storage.Acitivities)
                item.Visible = selectionKeys.Contains(item.Guid);
            EnableUpdates();
        }

        /// <summary>
        /// Only edits in the column whose field name matches this localized string trigger a
        /// refresh. Edits in other columns do not update the graphics.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == garvotor.i18n(538045))
                UpdateGraphics();
        }

        /// <summary>
        /// A single click on a check-box cell opens the editor and toggles it at once. The event is
        /// then marked handled so the grid does not process that click further.
        /// </summary>
        private void gridViewCompaction_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hit = gridViewCompaction.CalcHitInfo(e.Location);
            if (hit.InRowCell)
            {
                if (hit.Column.RealColumnEdit is RepositoryItemCheckEdit)
                {
                    gridViewCompaction.FocusedColumn = hit.Column;
                    gridViewCompaction.FocusedRowHandle = hit.RowHandle;
                    gridViewCompaction.ShowEditor();
                    if (!(gridViewCompaction.ActiveEditor is CheckEdit editor))
                        return;
                    editor.Toggle();
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// If no rows are selected, the method returns before any grouping node is created.
        /// </summary>
        private void barButtonItemExportSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = GetCurrentlySelectedItems();
            if (selection.Count == 0) return;

            var storage = VolumeObjectStorage.Default;
            var directory = storage.Groupings;
            var root = directory.InternalImportRoot;
            // Each export creates a new node under the import root, so exporting twice gives two
            // separate trees.
            var exportRoot = directory.GetNewNode(root, garvotor.i18n(628392));

            var newVolumeStorageItems = new List<VolumeObject3DStorageItem>();

            foreach (var activity in selection)
            {
                // A node is created for every selected activity, even one with no compaction
                // areas.
                var activityRoot = directory.GetNewNode(exportRoot, activity.ActivityKey);

                var activityProperties = new PropertyBase[]
                {
                    new PropertyString(garvotor.i18n(39413), activity.ActivityKey),
                    new PropertyString(garvotor.i18n(721195), activity.Compactor),
                    new PropertyString(garvotor.i18n(721216), activity.ConstructionTrade),
                    new PropertyString(garvotor.i18n(31554), activity.Machine),
                    new PropertyString(garvotor.i18n(7685), activity.StartDate.ToString()),
                    new PropertyDouble(garvotor.i18n(411124), activity.Length),
                    new PropertyDouble(garvotor.i18n(81496), activity.Width),
                    new PropertyDouble(garvotor.i18n(721229), activity.BallestPlaned),
                };

                // Numbers the areas within each activity starting at 1. For example, the second
                // area of an activity is formatted with that activity's key and 2.
                int areaCounter = 1;
                foreach (var area in activity.GetCompactionAreas())
                {
                    var areaProperties = new PropertyBase[]
                    {
                        new PropertyDouble(garvotor.i18n(721254), area.CenterPoint.AngleDegree),
                        new PropertyDouble(garvotor.i18n(721275), area.CenterPoint.BallastReal),
                        new PropertyDouble(garvotor.i18n(721298), area.CenterPoint.Frequency),
                        new PropertyDouble(garvotor.i18n(721315), area.CenterPoint.Valuation),
                        new PropertyBoolean(garvotor.i18n(478474), area.CenterPoint.IsOK),
                        new PropertyString(garvotor.i18n(611887), area.CenterPoint.MeasureDate.ToString()),
                        new PropertyString(garvotor.i18n(721334), area.CenterPoint.Mode),
                    };

                    // Activity properties are cloned for each area so that every volume object
                    // holds its own instances. The area properties are already created fresh on
                    // each pass.
                    var properties = activityProperties.Select(a => a.CloneBase())
                        .Concat(areaProperties);

                    var areaItemVolumeObject = new VolumeObject3D()
                    {
                        _Name = string.Format(garvotor.i18n(657125), activity.ActivityKey, areaCounter++),
                        _Material = StyleManagement._Instance.getOrCreateMaterial(area.Color),
                    };

                    // Copies the area's triangulation into the volume object's container as its
                    // geometry.
                    areaItemVolumeObject._Container.CopyData(area.Triangulation);

                    areaItemVolumeObject.Properties.Get().ListOfProperties.UnionWith(properties);

                    newVolumeStorageItems.Add(new VolumeObject3DStorageItem(areaItemVolumeObject,false)
                    {
                        Group = activityRoot
                    });
                }
            }

            // All volume objects are added together after the loops finish, under the activity
            // nodes assigned through Group.
            storage.AddVolumeObjectStorageItemRange(newVolumeStorageItems);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Multi-select in check-box row mode supplies the rows that GetSelectedRows returns. This
        /// method also connects the grid events and the ribbon click handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            gridControlCompaction = new GridControl();
            gridViewCompaction = new GridView();
            ribbonControl1 = new RibbonControl();
            barButtonItemDisableAll = new BarButtonItem();
            barButtonItemEnableAll = new BarButtonItem();
            barButtonItemEnableSelected = new BarButtonItem();
            barButtonItemEnableFiltered = new BarButtonItem();
            barButtonItemExportSelection = new BarButtonItem();
            ribbonPageMain = new RibbonPage();
            ribbonPageGroup1 = new RibbonPageGroup();
            ribbonPageGroupPersistence = new RibbonPageGroup();
            layoutControl1 = new LayoutControl();
            Root = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            ((ISupportInitialize)gridControlCompaction).BeginInit();
            ((ISupportInitialize)gridViewCompaction).BeginInit();
            ((ISupportInitialize)ribbonControl1).BeginInit();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // gridControlCompaction
            // 
            gridControlCompaction.EmbeddedNavigator.Margin = new Padding(4);
            gridControlCompaction.Location = new System.Drawing.Point(0, 0);
            gridControlCompaction.MainView = gridViewCompaction;
            gridControlCompaction.Name = garvotor.i18n(721343);
            gridControlCompaction.Size = new System.Drawing.Size(1370, 462);
            gridControlCompaction.TabIndex = 1;
            gridControlCompaction.ViewCollection.AddRange(new BaseView[] { gridViewCompaction });
            // 
            // gridViewCompaction
            // 
            gridViewCompaction.DetailHeight = 431;
            gridViewCompaction.GridControl = gridControlCompaction;
            gridViewCompaction.Name = garvotor.i18n(721386);
            gridViewCompaction.OptionsEditForm.PopupEditFormWidth = 933;
            gridViewCompaction.OptionsSelection.MultiSelect = true;
            gridViewCompaction.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            gridViewCompaction.CellValueChanged += gridView1_CellValueChanged;
            gridViewCompaction.MouseDown += gridViewCompaction_MouseDown;
            // 
            // ribbonControl1
            // 
            ribbonControl1.ColorScheme = RibbonControlColorScheme.Green;
            ribbonControl1.EmptyAreaImageOptions.ImagePadding = new Padding(35, 37, 35, 37);
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new BarItem[] { ribbonControl1.ExpandCollapseItem, barButtonItemDisableAll, barButtonItemEnableAll, barButtonItemEnableSelected, barButtonItemEnableFiltered, barButtonItemExportSelection });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 6;
            ribbonControl1.Name = garvotor.i18n(97535);
            ribbonControl1.OptionsMenuMinWidth = 385;
            ribbonControl1.Pages.AddRange(new RibbonPage[] { ribbonPageMain });
            ribbonControl1.Size = new System.Drawing.Size(1370, 183);
            // 
            // barButtonItemDisableAll
            // 
            barButtonItemDisableAll.Caption = garvotor.i18n(721423);
            barButtonItemDisableAll.Id = 1;
            barButtonItemDisableAll.Name = garvotor.i18n(720741);
            barButtonItemDisableAll.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemDisableAll.ItemClick += barButtonItemDisableAll_ItemClick;
            // 
            // barButtonItemEnableAll
            // 
            barButtonItemEnableAll.Caption = garvotor.i18n(720638);
            barButtonItemEnableAll.Id = 2;
            barButtonItemEnableAll.Name = garvotor.i18n(720665);
            barButtonItemEnableAll.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemEnableAll.ItemClick += barButtonItemEnableAll_ItemClick;
            // 
            // barButtonItemEnableSelected
            // 
            barButtonItemEnableSelected.Caption = garvotor.i18n(697429);
            barButtonItemEnableSelected.Id = 3;
            barButtonItemEnableSelected.Name = garvotor.i18n(721454);
            barButtonItemEnableSelected.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemEnableSelected.ItemClick += barButtonItemEnableSelected_ItemClick;
            // 
            // barButtonItemEnableFiltered
            // 
            barButtonItemEnableFiltered.Caption = garvotor.i18n(721509);
            barButtonItemEnableFiltered.Id = 4;
            barButtonItemEnableFiltered.Name = garvotor.i18n(721562);
            barButtonItemEnableFiltered.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemEnableFiltered.ItemClick += barButtonItemEnableFiltered_ItemClick;
            // 
            // barButtonItemExportSelection
            // 
            barButtonItemExportSelection.Caption = garvotor.i18n(721617);
            barButtonItemExportSelection.Id = 5;
            barButtonItemExportSelection.Name = garvotor.i18n(721652);
            barButtonItemExportSelection.RibbonStyle = RibbonItemStyles.Large;
            toolTipItem1.Text = garvotor.i18n(721709);
            superToolTip1.Items.Add(toolTipItem1);
            barButtonItemExportSelection.SuperTip = superToolTip1;
            barButtonItemExportSelection.ItemClick += barButtonItemExportSelection_ItemClick;
            // 
            // ribbonPageMain
            // 
            ribbonPageMain.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroupPersistence });
            ribbonPageMain.Name = garvotor.i18n(524571);
            ribbonPageMain.Text = garvotor.i18n(66016);
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItemDisableAll);
            ribbonPageGroup1.ItemLinks.Add(barButtonItemEnableAll);
            ribbonPageGroup1.ItemLinks.Add(barButtonItemEnableSelected);
            ribbonPageGroup1.ItemLinks.Add(barButtonItemEnableFiltered);
            ribbonPageGroup1.Name = garvotor.i18n(98179);
            ribbonPageGroup1.Text = garvotor.i18n(480349);
            // 
            // ribbonPageGroupPersistence
            // 
            ribbonPageGroupPersistence.ItemLinks.Add(barButtonItemExportSelection);
            ribbonPageGroupPersistence.Name = garvotor.i18n(721847);
            ribbonPageGroupPersistence.Text = garvotor.i18n(721900);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(gridControlCompaction);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 183);
            layoutControl1.Margin = new Padding(0);
            layoutControl1.Name = garvotor.i18n(356);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1370, 462);
            layoutControl1.TabIndex = 2;
            layoutControl1.Text = garvotor.i18n(356);
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = garvotor.i18n(977);
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1370, 462);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControlCompaction;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = garvotor.i18n(986);
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem1.Size = new System.Drawing.Size(1370, 462);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // xctrlCompactionGrid
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(ribbonControl1);
            Margin = new Padding(0);
            Name = garvotor.i18n(721921);
            Size = new System.Drawing.Size(1370, 645);
            ((ISupportInitialize)gridControlCompaction).EndInit();
            ((ISupportInitialize)gridViewCompaction).EndInit();
            ((ISupportInitialize)ribbonControl1).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        private IContainer components;
        private GridControl gridControlCompaction;
        private GridView gridViewCompaction;
        private RibbonControl ribbonControl1;
        private BarButtonItem barButtonItemDisableAll;
        private BarButtonItem barButtonItemEnableAll;
        private BarButtonItem barButtonItemEnableSelected;
        private BarButtonItem barButtonItemEnableFiltered;
        private RibbonPage ribbonPageMain;
        private RibbonPageGroup ribbonPageGroup1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private BarButtonItem barButtonItemExportSelection;
        private RibbonPageGroup ribbonPageGroupPersistence;
    }
}
