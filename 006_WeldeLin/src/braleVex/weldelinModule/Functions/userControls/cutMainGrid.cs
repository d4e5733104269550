/*
 * Lists the road openings from WeldeLin.Get().listeAufbrueche in a grid. On a row click it makes
 * the first selected opening kanalUserInterface._Instance.ActCut and draws it as a temporary map
 * object. refreshDataSource passes the list and the column names collected by initPropertyLists
 * through gridHelper into prepareDataSource, so initPropertyLists has to run before the first
 * refresh.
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
    /// Grid panel listing the road openings from WeldeLin.Get().listeAufbrueche, with one
    /// shared instance reached through _Instance.
    /// </summary>
    public class cutMainGrid : xctrlGridControl
    {
        #region Singelton
        /// <summary>
        /// Created lazily by _Instance and then shared by every caller.
        /// </summary>
        static cutMainGrid instance;
        gridControlHelper<GARVOTOR_Aufbruch> gridHelper = new gridControlHelper<GARVOTOR_Aufbruch>();
        List<string> visiblePorperties = new List<string>();

        private cutMainGrid()
        {

        }

        public static cutMainGrid _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new cutMainGrid();
                }
                return instance;
            }
        }

        #endregion

        #region xctrlGridControl ÜBERGABEELEMENTE

        public override void initPropertyLists()
        {
            visiblePorperties.Add("IDAufbruch");
            visiblePorperties.Add("Aufbruchsart");
            visiblePorperties.Add("Beschreibung");
            visiblePorperties.Add("Oberflaechenfarbe");
        }

        public override void refreshDataSource()
        {
            // Row positions in the grid's data source are later used as indexes into
            // listeAufbrueche, so the rows must keep the list's order.
            gridHelper.setDataSourceList(WeldeLin.WeldeLin.Get().listeAufbrueche);
            gridHelper.setVisibleProperties(visiblePorperties);

            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);

            base.refreshDataSource(); 
        }

        /// <summary>
        /// Makes the first selected road opening the current one and highlights it. This reads
        /// element [0] of the selection and does nothing when nothing is selected.
        /// </summary>
        private void showSelectedConnector()
        {
            if (gridView1.GetSelectedRows().Length == 0)
                return;
            // GetDataSourceRowIndex turns the row handle into a position in the data source, so a
            // sorted grid still picks the matching listeAufbrueche entry.
            kanalUserInterface._Instance.ActCut = WeldeLin.WeldeLin.Get().listeAufbrueche[gridView1.GetDataSourceRowIndex(gridView1.GetSelectedRows()[0])];

            // A null entry in the list still becomes ActCut but is not drawn.
            if (kanalUserInterface._Instance.ActCut != null )
            {
                WeldeLin.WeldeLin.Get().drawTempCut(kanalUserInterface._Instance.ActCut, true);               
            }
        }

        public override void handleRowClick()
        {
            showSelectedConnector();
        }


        public override void editObject()
        {           
        }
        #endregion
    }
}
