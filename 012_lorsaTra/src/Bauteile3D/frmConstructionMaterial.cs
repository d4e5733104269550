/*
 * Shows the materials held by ConstructionMaterials.Instance in six grids, one per tab (common,
 * soil, concrete, steel, pavement, mineral), and lets the user add, delete and export rows of the
 * tab on view. The tab index 0 to 5 is the shared key: butNew, RefreshBySelectedTab, SetCurrent
 * and butExport each switch on SelectedTabPageIndex in the order the tab pages are added in
 * InitializeComponent, so reordering tabs means changing every switch. Load binds all six grids
 * once. After that, only the grid on view is rebound, after an add or a delete.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using DevExpress.XtraGrid.Views.Grid;

using garvotor_Imagemanagement;
using solvino;

using System;
using System.Windows.Forms;

namespace lorsaTra.Bauteile3D
{
    public partial class FrmConstructionMaterial : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Material the delete action works on. The grid click handlers set it, but
        /// butDel_ItemClick calls SetCurrent first, which overwrites it from the visible tab. It is
        /// cleared again after a delete.
        /// </summary>
        private ConstructionMaterialBase currentMat;

        public FrmConstructionMaterial()
        {
            // Must run before setIcons, which writes images into the button fields that
            // InitializeComponent creates.
            InitializeComponent();
            this.setIcons();
        }

        private void FrmConstructionMaterial_Load(object sender, EventArgs e)
        {
            // Binds every tab up front, so switching tabs needs no further loading.
            this.RefreshCommonSource();
            this.RefreshSoilSource();
            this.RefreshConcreteSource();
            this.RefreshSteelSource();
            this.RefreshPavementSource();
            this.RefreshMineralSource();
        }

        private bool TestCurrent()
        {
            // Null here means SetCurrent found no focused row, or the row was not a
            // ConstructionMaterialBase; callers stop when this returns false.
            if (currentMat == null)
            {
                garvotorMessageBox.ShowMessage("Wählen Sie erst ein Material aus!", "Hinweis");
                return false;
            }
            return true;
        }

        private void RefreshCommonSource()
        {
            // The grid is set to null before it is assigned again, so the grid drops its old
            // binding before taking the freshly fetched list.
            this.gridCommon.DataSource = null;
            this.gridCommon.DataSource = ConstructionMaterials.Instance.GetCommonMaterials();
            // Columns["Status"] is looked up after each rebind, so every list bound here must
            // expose a Status member; VisibleIndex 0 moves that column to the far left.
            this.gridViewCommon.Columns["Status"].VisibleIndex = 0;
        }

        /// <summary>
        /// Same rebind pattern as RefreshCommonSource, applied to the soil grid.
        /// </summary>
        private void RefreshSoilSource()
        {
            this.gridSoil.DataSource = null;
            this.gridSoil.DataSource = ConstructionMaterials.Instance.GetSoilMaterials();
            this.gridViewSoil.Columns["Status"].VisibleIndex = 0;
        }

        private void RefreshConcreteSource()
        {
            this.gridConcrete.DataSource = null;
            this.gridConcrete.DataSource = ConstructionMaterials.Instance.GetConceteMaterials();
            this.gridViewConcrete.Columns["Status"].VisibleIndex = 0;
        }

        private void RefreshSteelSource()
        {
            this.gridSteel.DataSource = null;
            this.gridSteel.DataSource = ConstructionMaterials.Instance.GetSteelMaterials();
            this.gridViewSteel.Columns["Status"].VisibleIndex = 0;
        }

        private void RefreshPavementSource()
        {
            this.gridPavement.DataSource = null;
            this.gridPavement.DataSource = ConstructionMaterials.Instance.GetPavementMaterials();
            this.gridViewPavement.Columns["Status"].VisibleIndex = 0;
        }

        private void RefreshMineralSource()
        {
            this.gridMineral.DataSource = null;
            // The mineral tab is bound to GetPavementMinerals.
            this.gridMineral.DataSource = ConstructionMaterials.Instance.GetPavementMinerals();
            this.gridViewMin.Columns["Status"].VisibleIndex = 0;
        }

        private void butNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The index follows the tab order, for example index 2 is the concrete tab. An index
            // outside 0 to 5 adds nothing, but the refresh below still runs.
            switch (this.xtraTabControl1.SelectedTabPageIndex)
            {
                case 0:
                    ConstructionMaterials.Instance.AddCommonMaterial();
                    break;
                case 1:
                    ConstructionMaterials.Instance.AddSoilMaterial();
                    break;
                case 2:
                    ConstructionMaterials.Instance.AddConcreteMaterial();
                    break;
                case 3:
                    ConstructionMaterials.Instance.AddSteelMaterial();
                    break;
                case 4:
                    ConstructionMaterials.Instance.AddPavementMaterial();
                    break;
                case 5:
                    ConstructionMaterials.Instance.AddMineralMaterial();
                    break;
            }
            // Only the current tab's list got a new entry, so only its grid is rebound.
            RefreshBySelectedTab();
        }

        private void RefreshBySelectedTab()
        {
            // Used after add and delete; the default case leaves every grid as it is.
            switch (this.xtraTabControl1.SelectedTabPageIndex)
            {
                case 0:
                    RefreshCommonSource();
                    break;
                case 1:
                    RefreshSoilSource();
                    break;
                case 2:
                    RefreshConcreteSource();
                    break;
                case 3:
                    RefreshSteelSource();
                    break;
                case 4:
                    RefreshPavementSource();
                    break;
                case 5:
                    RefreshMineralSource();
                    break;
                default:
                    break;
            }
        }

        private void butSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void butLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void setIcons()
        {
            // Each button image is fetched by key from Management._Instance at 24 by 24 pixels.
            this.butNew.ImageOptions.Image = Management._Instance.GetImage("add_24x24", true, 24, 24);
            this.butDel.ImageOptions.Image = Management._Instance.GetImage("delete_24x24", true, 24, 24);
            this.butExport.ImageOptions.Image = Management._Instance.GetImage("excel_24x24", true, 24, 24);
            this.butImport.ImageOptions.Image = Management._Instance.GetImage("ImportExcel_24x24", true, 24, 24);
        }

        /// <summary>
        /// Takes the focused row of the visible tab's grid as currentMat. When that grid has no
        /// focused row (handle -1), currentMat is null.
        /// </summary>
        private void SetCurrent()
        {
            // Reset first, so that a tab with no focused row, or an index outside 0 to 5, leaves
            // null and TestCurrent then blocks the delete.
            currentMat = null;
            switch (this.xtraTabControl1.SelectedTabPageIndex)
            {
                case 0:
                    if (this.gridViewCommon.FocusedRowHandle > -1)
                    {
                        // The as cast gives null when the row object is not a
                        // ConstructionMaterialBase, and TestCurrent treats that the same as no
                        // selection.
                        currentMat = this.gridViewCommon.GetRow(this.gridViewCommon.FocusedRowHandle) as ConstructionMaterialBase;
                    }
                    break;
                case 1:
                    if (this.gridViewSoil.FocusedRowHandle > -1)
                    {
                        currentMat = this.gridViewSoil.GetRow(this.gridViewSoil.FocusedRowHandle) as ConstructionMaterialBase;
                    }
                    break;
                case 2:
                    if (this.gridViewConcrete.FocusedRowHandle > -1)
                    {
                        currentMat = this.gridViewConcrete.GetRow(this.gridViewConcrete.FocusedRowHandle) as ConstructionMaterialBase;
                    }
                    break;
                case 3:
                    if (this.gridViewSteel.FocusedRowHandle > -1)
                    {
                        currentMat = this.gridViewSteel.GetRow(this.gridViewSteel.FocusedRowHandle) as ConstructionMaterialBase;
                    }
                    break;
                case 4:
                    if (this.gridViewPavement.FocusedRowHandle > -1)
                    {
                        currentMat = this.gridViewPavement.GetRow(this.gridViewPavement.FocusedRowHandle) as ConstructionMaterialBase;
                    }
                    break;
                case 5:
                    if (this.gridViewMin.FocusedRowHandle > -1)
                    {
                        currentMat = this.gridViewMin.GetRow(this.gridViewMin.FocusedRowHandle) as ConstructionMaterialBase;
                    }
                    break;
                default:
                    break;
            }
        }

        private void butDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The selection is taken fresh from the visible tab, so a click on another tab earlier
            // cannot pick the row to delete.
            this.SetCurrent();
            if (!this.TestCurrent()) return;

            // Only an explicit No cancels; any other dialog result goes on to delete.
            if (garvotorMessageBox.ShowMessage("Soll das Material "+this.currentMat.ToString()+" gelöscht werden?") == DialogResult.No)
            {
                return;
            }

            bool deleted = ConstructionMaterials.Instance.DeleteItem(currentMat);

            // Cleared so the field no longer points at the removed material.
            currentMat = null;

            // Rebinds the visible grid so the removed row disappears.
            RefreshBySelectedTab();
        }

        private void gridCommon_Click(object sender, EventArgs e)
        {
        }

        private void gridSoil_Click(object sender, EventArgs e)
        {
            // This handler is attached to the soil GridControl itself. The concrete, steel and
            // pavement handlers below are attached to their GridViews.
            if (this.gridViewSoil.FocusedRowHandle > -1)
            {
                currentMat = this.gridViewSoil.GetRow(this.gridViewSoil.FocusedRowHandle) as ConstructionMaterialBase;
            }
        }

        private void gridViewConcrete_Click(object sender, EventArgs e)
        {
            if (this.gridViewConcrete.FocusedRowHandle > -1)
            {
                // Same focused-row read as in SetCurrent, for the concrete view.
                currentMat = this.gridViewConcrete.GetRow(this.gridViewConcrete.FocusedRowHandle) as ConstructionMaterialBase;
            }
        }

        private void gridViewSteel_Click(object sender, EventArgs e)
        {
            if (this.gridViewSteel.FocusedRowHandle > -1)
            {
                // Same focused-row read as in SetCurrent, for the steel view.
                currentMat = this.gridViewSteel.GetRow(this.gridViewSteel.FocusedRowHandle) as ConstructionMaterialBase;
            }
        }

        private void gridViewPavement_Click(object sender, EventArgs e)
        {
            if (this.gridViewPavement.FocusedRowHandle > -1)
            {
                // Same focused-row read as in SetCurrent, for the pavement view.
                currentMat = this.gridViewPavement.GetRow(this.gridViewPavement.FocusedRowHandle) as ConstructionMaterialBase;
            }
        }

        private void butExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The filter limits the dialog to .xlsx files.
            saveFileDialog.Filter = "Excel Spreadchart (.xlsx)|*.xlsx";
            DialogResult dialogResult = saveFileDialog.ShowDialog();
            // An empty FileName, as after cancelling the dialog, ends the export without writing
            // anything.
            if (saveFileDialog.FileName == "")
            {
                return;
            }
            // Writes only the grid of the tab on view to the chosen path. An index outside 0 to 5
            // writes nothing.
            switch (this.xtraTabControl1.SelectedTabPageIndex)
            {
                case 0:
                    this.gridCommon.ExportToXlsx(saveFileDialog.FileName);
                    break;
                case 1:
                    this.gridSoil.ExportToXlsx(saveFileDialog.FileName);
                    break;
                case 2:
                    this.gridConcrete.ExportToXlsx(saveFileDialog.FileName);
                    break;
                case 3:
                    this.gridSteel.ExportToXlsx(saveFileDialog.FileName);
                    break;
                case 4:
                    this.gridPavement.ExportToXlsx(saveFileDialog.FileName);
                    break;
                case 5:
                    this.gridMineral.ExportToXlsx(saveFileDialog.FileName);
                    break;
                default:
                    break;
            }
            
        }

        private void butImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }
    }
}
