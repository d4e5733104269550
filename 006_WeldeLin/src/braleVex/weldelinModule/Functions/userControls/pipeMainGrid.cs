using DevExpress.Utils.Extensions;
using solvino;
using fenreNo;
using talneRa;
using WeldeLin;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using braleVex;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;

namespace braleVex.weldelinModule.Functions.userControls
{
    /// <summary>
    /// Grid panel listing the pipes in WeldeLin.Get().PipeListe, with one shared instance
    /// reached through _Instance.
    /// </summary>
    public class pipeMainGrid : xctrlGridControl
    {
        #region Singelton
        static pipeMainGrid instance;
        gridControlHelper<GarvotorHaltung> gridHelper = new gridControlHelper<GarvotorHaltung>();
        List<string> visiblePorperties = new List<string>();

        private pipeMainGrid()
        {

        }

        /// <summary>
        /// The instance is created on first access and reused afterwards.
        /// </summary>
        public static pipeMainGrid _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new pipeMainGrid();
                }
                return instance;
            }
        }

        #endregion

        /// <summary>
        /// Also makes the pipe for the selected row the current pipe. The data source index is used
        /// directly on PipeListe.
        /// </summary>
        public override void SelectRow(int rowHandle)
        {        
            base.SelectRow(rowHandle);
            // With an empty PipeListe the current pipe is left unchanged.
            if (WeldeLin.WeldeLin.Get().PipeListe.Count > 0)
                kanalUserInterface._Instance.LocPipe = WeldeLin.WeldeLin.Get().PipeListe[gridView1.GetDataSourceRowIndex(rowHandle)];
        }


        #region xctrlGridControl ÜBERGABEELEMENTE

        /// <summary>
        /// Appends to the list, so repeated calls add the same column names again.
        /// </summary>
        public override void initPropertyLists()
        {
            visiblePorperties.Add("IDHaltung");
            visiblePorperties.Add("KanalNutzungsart");
            visiblePorperties.Add("KanalArt");
            visiblePorperties.Add("KanalProfilart");
        }

        public override void refreshDataSource()
        {
            gridHelper.setDataSourceList(WeldeLin.WeldeLin.Get().PipeListe);
            gridHelper.setVisibleProperties(visiblePorperties);

            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);

            base.refreshDataSource();
        }

        /// <summary>
        /// The list index from PipeListe.IndexOf is converted to the grid's row handle, so it
        /// stays correct while the grid is sorted or filtered.
        /// </summary>
        public void SetCurrentPipe(GarvotorHaltung p)
        {
            refreshDataSource();
            // Every exception thrown while focusing or selecting is discarded, so a failed
            // selection goes unnoticed.
            try
            {
                if (p != null)
                {
                    // IndexOf returns -1 for a pipe that is not in PipeListe, and -1 is then
                    // passed on to the row handle lookup.
                    int index = WeldeLin.WeldeLin.Get().PipeListe.IndexOf(p);
                    int rowHandle = this.gridView1.GetRowHandle(index);
                    this.gridView1.FocusedRowHandle = rowHandle;
                    this.gridView1.SelectRow(rowHandle);
                    this.gridView1.Focus();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Makes the first selected row the current pipe and draws it as a temporary highlight.
        /// Does nothing when nothing is selected.
        /// </summary>
        public override void handleRowClick()
        {
            if (gridView1.GetSelectedRows().Length == 0)
                return;
            kanalUserInterface._Instance.LocPipe = WeldeLin.WeldeLin.Get().PipeListe[gridView1.GetDataSourceRowIndex(gridView1.GetSelectedRows()[0])];
            WeldeLin.WeldeLin.Get().drawTempStandardPipe(kanalUserInterface._Instance.LocPipe);
        }

        /// <summary>
        /// Opens the editor for the current pipe held by kanalUserInterface.
        /// </summary>
        public override void editObject()
        {
            kanalUserInterface._Instance.editPipe();
        }
        #endregion
    }
}
