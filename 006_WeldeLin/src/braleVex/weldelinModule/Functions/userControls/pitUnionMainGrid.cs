/*
 * Lists the pit groups from pitUnionListContainer.PitUnionList in a grid and makes the chosen row
 * kanalUserInterface._Instance.ActPit. SelectRow does this for a given row handle, and a click
 * does it for the first selected row. A click draws nothing on the map.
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
    public class pitUnionMainGrid : xctrlGridControl
    {
        #region Singelton
        /// <summary>
        /// Created lazily on the first access of _Instance and reused after that.
        /// </summary>
        static pitUnionMainGrid instance;
        gridControlHelper<clsPitUnion> gridHelper = new gridControlHelper<clsPitUnion>();
        List<string> visiblePorperties = new List<string>();

        private pitUnionMainGrid()
        {

        }

        public static pitUnionMainGrid _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new pitUnionMainGrid();
                }
                return instance;
            }
        }

        #endregion


        public override void SelectRow(int rowHandle)
        {
            base.SelectRow(rowHandle);
            // The count check covers only an empty list. The row handle is turned into a data
            // source index before PitUnionList is indexed, so a sorted grid still maps to the
            // right group.
            if (pitUnionListContainer.PitUnionList.Count > 0)
                kanalUserInterface._Instance.ActPit = WeldeLin.pitUnionListContainer.PitUnionList[gridView1.GetDataSourceRowIndex(rowHandle)];
        }

        public override void initPropertyLists()
        {
            // These three names are the only columns shown; refreshDataSource passes them on, so
            // this must run before the first refresh.
            visiblePorperties.Add("IDTeilbauwerk");
            visiblePorperties.Add("IDBauwerkHaltung");
            visiblePorperties.Add("IDBauwerkSchacht");
        }

        public override void refreshDataSource()
        {
            // The list is handed over as it is; clicks later index the same list, so its order
            // must match the grid's data source.
            gridHelper.setDataSourceList(pitUnionListContainer.PitUnionList);
            gridHelper.setVisibleProperties(visiblePorperties);

            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);

            base.refreshDataSource();
        }

        /// <summary>
        /// Makes the first selected row the current group, with no map drawing. Does nothing when
        /// nothing is selected.
        /// </summary>
        public override void handleRowClick()
        {
            if (gridView1.GetSelectedRows().Length == 0)
                return;
            kanalUserInterface._Instance.ActPit = WeldeLin.pitUnionListContainer.PitUnionList[gridView1.GetDataSourceRowIndex(gridView1.GetSelectedRows()[0])];
        }

        public override void editObject()
        {
        }
    }
}
