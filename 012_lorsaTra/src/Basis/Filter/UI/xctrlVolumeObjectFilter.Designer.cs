using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using lorsaTra.Basis.Filter.Util;
using lorsaTra.Basis.Filter.UI.PopUps;
using zendaZa;
using bridaVik.DataStructures;
using static solvino.zalroRia.MeshMedic;
using lorlaZa;
using static lorlaZa.graphicDataSource;
using gardeZo.Interactive;
using selneVo;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing.Configuration;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObjectFilter
    {
        private CurrentSelectionStatus UpdateSelectionStatus()
        {
            int filterSingleRows = this.volumeObject3DFilterGrid.VolumeGridView.GetSelectedRows().Where(x => x != GridControl.AutoFilterRowHandle)
                                                                                                  .Count();
            int filterSingleCells = this.volumeObject3DFilterGrid.VolumeGridView.GetSelectedCells().Where(x => x.RowHandle != GridControl.AutoFilterRowHandle)
                                                                                                   .Count();
            int filteredOutCount = this.volumeObject3DFilterGrid.CurrentItems.Count - this.volumeObject3DFilterGrid.VolumeGridView.DataRowCount;
            
            bool singleCell = filterSingleCells == 1;
            bool manyCell = filterSingleCells >= 1;
            bool singleRow = filterSingleRows == 1;
            bool manyRow = filterSingleRows >= 1;
            bool filter = filteredOutCount > 0;

            GridMultiSelectMode mode = this.volumeObject3DFilterGrid.VolumeGridView.OptionsSelection.MultiSelectMode;
            (HashSet<DevExpress.XtraBars.BarButtonItem>, bool)[] dependencies = new (HashSet<DevExpress.XtraBars.BarButtonItem>, bool)[]
            {
                (this._singleCellDependant, singleCell), (this._singleRowDependant, singleRow), (this._selectionCellDependant, manyCell), (this._selectionRowDependant, manyRow), (this._filterDependant, filter)
            };
            foreach (var item in dependencies.SelectMany((d) => d.Item1).Distinct())
            {
                item.Enabled = dependencies.Any((t) => t.Item1.Contains(item) && t.Item2);
            }
            CurrentSelectionStatus status = CurrentSelectionStatus.Undefined;

            if (singleCell) { status |= CurrentSelectionStatus.SingleCell; }
            if (singleRow) { status |= CurrentSelectionStatus.SingleRow; }
            if (manyCell) { status |= CurrentSelectionStatus.SelectionCell; }
            if (manyRow) { status |= CurrentSelectionStatus.SelectionRow; }
            if (filter) { status |= CurrentSelectionStatus.Filtered; }

            this._currentSelectionStatus = status;
            return status;
        }

        public void WrapBatch(System.Action a)
        {
            this.volumeObject3DFilterGrid.WrapBatch(a);
        }

        private void RefreshHighlights()
        {
            
            UpdateSelectionStatus();
            if (this.barToggleSwitchVisualUpdates.Checked)
            {
                StandardDataSourceModule.HighlightObjects(this.GetCurrentlySelected().Where((item) => item.IsVisible).Cast<object>().ToList(), true, false, true); 
            }
        }

        private void GridSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (this.volumeObject3DFilterGrid.InBatchSelection) { return; }
            this.RefreshHighlights();
        }
        
        private void GridRowCountChanged(object sender, System.EventArgs e)
        {
            var status = this.UpdateSelectionStatus();
        }

        public void OnParentClosing(object sender, System.EventArgs e)
        {
            if (!System.IO.Directory.Exists(VolumeObject3DFilterGridState.DefaultDir))
            {
                var dirInfo = System.IO.Directory.CreateDirectory(VolumeObject3DFilterGridState.DefaultDir);
            }
            
            try
            {
                this.volumeObject3DFilterGrid.VolumeGridView.SaveLayoutToXml(xctrlVolumeObjectFilter.Default_DxLayout_Path);
                this.dockManager.SaveLayoutToXml(xctrlVolumeObjectFilter.Default_DxGroupDock_Path);
                this.VolumeDirTree.SaveLayoutToXml(xctrlVolumeObjectFilter.Default_DxVolumeDirTree_Path);
            }
            catch
            {
                var result = garvotorMessageBox.ShowMessage("Unable to save Layout for the Grid and DockManager", "Error!");
            }

            try
            {
                if (!this.CaptureCurrentState().TrySaveToFile())
                {
                    garvotorMessageBox.ShowMessage("Unable to save Grid-State.", "Error!");
                }
            }
            catch
            {
                var result = garvotorMessageBox.ShowMessage("Unable to serialize state of Grid. Some modifications may have been lost.", "Error!");
            }

            if ( _instance != null)
            {
                _instance = null;
            }
        }

        public List<VolumeObject3DStorageItem> GetCurrentlySelected()
        {
            return this.volumeObject3DFilterGrid.GetCurrentlySelectedItems();
        }

        public List<VolumeObject3DStorageItem> GetCurrentlyDisplayed()
        {
            return this.volumeObject3DFilterGrid.GetCurrentlyDisplayedItems();
        }
        

        private void ObjDelSelectionClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selection = this.GetCurrentlySelected();
            this.DeleteVolumeObjects(selection);
            
        }
        private void ObjDelFilterClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selection = this.GetCurrentlyDisplayed();
            this.DeleteVolumeObjects(selection);
        }

        private void PropertyDelCellClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var cells = this.volumeObject3DFilterGrid.VolumeGridView.GetSelectedCells();
            var deltable = cells.Where(c => !c.Column.ReadOnly).ToList();
            if (deltable.Count == 0)
            {
                var result = garvotorMessageBox.ShowMessage("Valid cell selection contains only read-only columns.", "Error!");
            }
            else
            {
                foreach(var del in deltable)
                {
                    this.volumeObject3DFilterGrid.VolumeGridView.SetRowCellValue(del.RowHandle, del.Column, null);
                }
            }
        }


        private void MoveDeltaZClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selection = volumeObject3DFilterGrid.GetCurrentlySelectedItems();
            if (selection.Count < 1)
            {
                return;
            }
            this.TransformDeltaZ(selection);
        }

        

        private void AddColClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.volumeObject3DFilterGrid.AddNewPropertyInteractive();
        }

        private void RemoveColsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.volumeObject3DFilterGrid.RemovePropertyInteractive();
        }


        private void InvertVisibilityClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selection = this.volumeObject3DFilterGrid.GetCurrentlyDisplayedItems();
            selection.ForEach((i) => i.IsVisible = !i.IsVisible);
        }

        private void SaveToCatalogueClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var successfull = this.volumeObject3DFilterGrid.GetCurrentlySelectedItems()
                                                                     .Select(i => i.VolumeObject3D)
                                                                     .Where(v => VolumeObjectFilterUIUtilities.TrySaveVolumeInCatalog(v))
                                                                     .Count();
        }

        private void CheckVolumeObjectClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selection = this.FilterVulnerableVolumesInteractive(this.GetCurrentlySelected());
            if (selection.Count == 0)
            {
                var result = garvotorMessageBox.ShowMessage("Not a single valid volume in selection!", "Error!");
            }
            else
            {
                bool isSilent = selection.Count > 1;
                IUserPromter userPrompter;
                if (isSilent)
                {
                    userPrompter = new SilentUserPrompter();
                }
                else
                {
                    userPrompter = new DynamicUserPrompter(acquirePermission: (query) =>
                    {
                        var result = garvotorMessageBox.ShowMessage($"Problem occured while analysing the volumes Triangulation with the name :{query.caption}\nError was {query.text}. Apply fix?", "Error!", new[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Error);
                        return result == DialogResult.Yes;
                    }, 
                    notify: (info) =>
                    {
                        garvotorMessageBox.ShowMessage($"The volume has been successfully fixed by the routine: {info.caption}\nwith the description: {info.text}", "Fix Applied!", new[] { DialogResult.OK }, fenreNo.IconTypes.Information);
                    }
                    );
                }
                this.volumeObject3DFilterGrid.WrapBatch(() =>
                { 
                    foreach(var item in selection) 
                    { 
                        solvino.zalroRia.MeshMedic.RepairVolumeObject3D(item.VolumeObject3D, new solvino.zalroRia.MeshMedic.Options(userPrompter, 2e-3, valtenia.VectorGeometry.Global.AbsoluteEpsilon));
                    }
                });
            }

        }

        private void EdgeViewClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selection = volumeObject3DFilterGrid.GetCurrentlySelectedItems(); 
            if (selection.Count != 1){ throw new ArgumentException("Edge Visualization only supports volumes one at a time."); }
            if (!clsTestTriangulation.GlobalTest(selection[0].VolumeObject3D))
                return;
            VolumeObjectFilterUIUtilities.CreateEdgeView(selection[0].VolumeObject3D);
        }

        private void ExtractDGMHorizonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var ctrlExtractHorizon = new xCtrlExtractHorizon();
            var frm = new garvotorForm("DGM Horizon Extraction", false, true, true);
            frm.AddControl(ctrlExtractHorizon);
            var result = frm.ShowDialog();
            if (frm.DialogResult == DialogResult.Cancel){ return; }
            
            List<VolumeObject3DStorageItem> selection = volumeObject3DFilterGrid.GetCurrentlySelectedItems();
            int count = 0;
            foreach (var item in selection)
            {
                count++;
                
                dgmHorizon dgmHorizon = dgmHorizon.ExtractDGMHorizon(item, count, ctrlExtractHorizon.ExtractTop, ctrlExtractHorizon.ExtractBase, true);
            }
            if (ctrlExtractHorizon.DelVolumes)
            {
                selection.ForEach((v) => VolumeObjectStorage.Default.DeleteVolumeObject(v, false, false));
            }
            bridaVik.dgmModuleInterface._Instance.PerformCompleteRefresh();
        }

        private void ViewOptionsSelectionModeClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridMultiSelectMode[] options = { GridMultiSelectMode.CheckBoxRowSelect, GridMultiSelectMode.CellSelect, GridMultiSelectMode.RowSelect };
            var mode = this.volumeObject3DFilterGrid.VolumeGridView.OptionsSelection.MultiSelectMode;
            var index = Array.IndexOf(options, mode);
            var nextMode = options[(index + 1) % options.Length];
        
            this.volumeObject3DFilterGrid.VolumeGridView.OptionsSelection.MultiSelectMode = nextMode;
            var state = UpdateSelectionStatus();
            if (e.Item is DevExpress.XtraBars.BarButtonItem toCaptionChange)
            {
                toCaptionChange.Caption = "Mode: " + _selectionModeCaptions[nextMode];    
            }
            

        }

        private void FilterSelectionClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var currentFilter = this.volumeObject3DFilterGrid.VolumeGridView.ActiveFilterString;
            var ctrlFilterSelection = new xctrlGridFilterSelection(this._gridFilterMap, currentFilter, this.volumeObject3DFilterGrid.VolumeGridView.Columns.Select(c => c.FieldName));
            using (var frm = new garvotorForm("Filter Selection", false, true, true))
            {
                frm.AddControl(ctrlFilterSelection);
                ctrlFilterSelection.OnUserAccept += (xctrlGridFilterSelection selection) => { frm.Close(); };
                frm.ShowDialog();
                if (!ctrlFilterSelection.Valid) { return; }

                this.volumeObject3DFilterGrid.VolumeGridView.BeginUpdate();
                this.volumeObject3DFilterGrid.VolumeGridView.ActiveFilterString = ctrlFilterSelection.Value;
                this.volumeObject3DFilterGrid.VolumeGridView.EndUpdate();
            }
        }

        
        private void ColumnBestFitClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.volumeObject3DFilterGrid.VolumeGridView.BestFitColumns();
        }

        private void PolySelectClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!VolumeObjectFilterUIUtilities.TryGetVolumeObjectInsideTest(out var filter))
            {
                return;
            }
            this.volumeObject3DFilterGrid.SetSelection(filter);
        }
        private void PolyDeselectClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!VolumeObjectFilterUIUtilities.TryGetVolumeObjectInsideTest(out var filter))
            {
                return;
            }
            this.volumeObject3DFilterGrid.SetSelection( v => !filter(v) );
        }

        private void InvertSelectionClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var columns = this.volumeObject3DFilterGrid.VolumeGridView.Columns.Where(c => c.Visible).ToList();
            var gridView = this.volumeObject3DFilterGrid.VolumeGridView;
            switch (gridView.OptionsSelection.MultiSelectMode)
            {
                case GridMultiSelectMode.CellSelect:
                    for (int i = 0; i < gridView.RowCount; i++)
                        for (int j = 0; j < columns.Count; j++)
                        {
                            if (gridView.IsCellSelected(i, columns[j]))
                            {
                                gridView.UnselectCell(i, columns[j]);
                            }
                            else
                                gridView.SelectCell(i, columns[j]);
                        }
                    break;
                case GridMultiSelectMode.CheckBoxRowSelect:
                case GridMultiSelectMode.RowSelect:
                    for (int i = 0; i < gridView.RowCount; i++)
                    {
                        if (gridView.IsRowSelected(i))
                        {
                            gridView.UnselectRow(i);
                        }
                        else
                            gridView.SelectRow(i);
                    }
                    break;
                default:
                    throw new ArgumentException("Grid has no valid selection mode");
            }
        }
        
        private void AddPropCategoryClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.volumeObject3DFilterGrid.AddCataloguePropertyInteractive();
        }

        private void UnifyCellValuesClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var gridView = this.volumeObject3DFilterGrid.VolumeGridView;
            var filteredColumns = gridView.Columns.Where(c => !c.ReadOnly).ToDictionary(c => c, c => Enumerable.Range(0, gridView.DataRowCount).Select(r => gridView.GetRowCellValue(r, c)).Distinct());
            var ctrl = new xctrlUnifyValues(filteredColumns, this.volumeObject3DFilterGrid.RegisteredProperties.OfType<PropertyBase>().Select(p => p.CloneBase()));
            
            using (var frm = new garvotorForm("Unify Column Values", false, true, ctrl) { TopMost = true })
            {
                ctrl.OnUserAccept += (uCtrl) => { frm.Close(); };
                var overlayResult = frm.ShowDialog();

        
                if (ctrl.Accepted)
                {
                    // Unify picks the cells of the chosen mode and writes the picked value in one batch.
                    this.volumeObject3DFilterGrid.Unify(ctrl.Selection, ctrl.Column, ctrl.Result, System.Convert.ToString(ctrl.Result));
                }
            }

        }
    }
}
