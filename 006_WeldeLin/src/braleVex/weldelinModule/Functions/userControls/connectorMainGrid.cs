/*
 * Shows the house connections from WeldeLin.Get().connList in a grid and turns grid selections
 * into the current connection on kanalUserInterface._Instance.LocConn. refreshDataSource hands the
 * list and the column names in visiblePorperties to gridHelper and then to prepareDataSource, so
 * initPropertyLists must have filled that list before the first refresh. Each selection path maps
 * a row handle back to connList through GetDataSourceRowIndex, which keeps the choice right when
 * the grid is sorted. Row clicks also draw the chosen connection as a temporary map object.
 */
using DevExpress.Utils.Extensions;
using solvino;
using fenreNo;
using talneRa;
using WeldeLin;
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
    /// Grid panel listing the house connections held in WeldeLin.Get().connList, with one
    /// shared instance reached through _Instance.
    /// </summary>
    public class connectorMainGrid : xctrlGridControl
    {
        #region Singelton
        /// <summary>
        /// Created on the first read of _Instance and reused after that; the constructor is
        /// private, so no other instance can be made.
        /// </summary>
        static connectorMainGrid instance;
        gridControlHelper<GarvotorHausanschluss> gridHelper = new gridControlHelper<GarvotorHausanschluss>();
        List<string> visiblePorperties = new List<string>();

        private connectorMainGrid()
        {

        }

        public static connectorMainGrid _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new connectorMainGrid();
                }
                return instance;
            }
        }

        #endregion


        public override void SelectRow(int rowHandle)
        {
   
            base.SelectRow(rowHandle);
            // Only the empty list is guarded. For example, with the grid sorted so that row handle
            // 0 shows list entry 3, GetDataSourceRowIndex(0) returns 3 and connList[3] becomes
            // LocConn.
            if (WeldeLin.WeldeLin.Get().connList.Count > 0)
                kanalUserInterface._Instance.LocConn = WeldeLin.WeldeLin.Get().connList[gridView1.GetDataSourceRowIndex(rowHandle)];
        }

        public override void initPropertyLists()
        {
            visiblePorperties.Add("IDHausanschluss");
            visiblePorperties.Add("Einleitstelle");
            visiblePorperties.Add("Grundstück");
            visiblePorperties.Add("Straße");
            visiblePorperties.Add("Einzugsgebiet");
        }

        public override void refreshDataSource()
        {
            gridHelper.setDataSourceList(WeldeLin.WeldeLin.Get().connList);           
            gridHelper.setVisibleProperties(visiblePorperties);

            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);

            base.refreshDataSource();
            // Runs after the base refresh so that the columns exist, and it needs at least one
            // visible column.
            this.gridView1.VisibleColumns[0].BestFit();
        }

        public void setActConn(GarvotorHausanschluss hA)
        {
            // Refreshing first lets FindRow look for hA among the current rows; when hA is null,
            // only the refresh happens.
            refreshDataSource();
            if(hA != null)
            {
                kanalUserInterface._Instance.LocConn = hA;
                int index = this.gridView1.FindRow(hA);
                this.gridView1.FocusedRowHandle = index;
                this.gridView1.SelectRow(index);
                this.gridView1.Focus();
            }
        }


        private void showSelectedConnector()
        {
            if (gridView1.GetSelectedRows().Length == 0)
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Bitte wählen Sie einen Anschluss aus.", "Anschluss auswählen...");
                return;
            }

            kanalUserInterface._Instance.LocConn = WeldeLin.WeldeLin.Get().connList[gridView1.GetDataSourceRowIndex(gridView1.GetSelectedRows()[0])];
            WeldeLin.WeldeLin.Get().drawTempConnector(kanalUserInterface._Instance.LocConn);
        }

        public override void handleRowClick()
        {
            showSelectedConnector();
        }

        public override void editObject()
        {          
            kanalUserInterface._Instance.EditConnector();
        }       
    }
}
