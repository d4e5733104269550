/*
 * Lists the double manholes held as values of WeldeLin.Get().DoublePits and, on a row click, makes
 * the first selected one kanalUserInterface._Instance.SelectedPit. The grid rows and the lookup on
 * click both come from _DoublePits, which copies the dictionary values into a new list on every
 * read.
 */
using DevExpress.Utils.Extensions;
using solvino;
using fenreNo;
using talneRa;
using WeldeLin;
using System.Collections.Generic;
using System.Linq;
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
    /// Grid panel listing the double manholes. They are taken from the values of the DoublePits
    /// dictionary in WeldeLin.
    /// </summary>
    public class doublePitMainGrid : xctrlGridControl
    {
        #region Singelton
        static doublePitMainGrid instance;
        gridControlHelper<GarvotorDoublePit> gridHelper = new gridControlHelper<GarvotorDoublePit>();
        List<string> visiblePorperties = new List<string>();

        private doublePitMainGrid()
        {

        }

        public static doublePitMainGrid _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new doublePitMainGrid();
                }
                return instance;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Each read builds a fresh list, so a row's data source index points to the same pit only
        /// while DoublePits is not changed between refresh and click.
        /// </summary>
        private List<GarvotorDoublePit> _DoublePits
        {
            get
            {
                return WeldeLin.WeldeLin.Get().DoublePits.Values.ToList();
            }
        }
        #endregion


        /// <summary>
        /// Only these three properties become grid columns; refreshDataSource reads this list, so
        /// it must be filled before the first refresh.
        /// </summary>
        public override void initPropertyLists()
        {
            visiblePorperties.Add("Beschreibung");
            visiblePorperties.Add("Schachtoberkante");
            visiblePorperties.Add("Schachtunterkante");
        }

        public override void refreshDataSource()
        {
            gridHelper.setDataSourceList(_DoublePits);
            gridHelper.setVisibleProperties(visiblePorperties);

            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);

            base.refreshDataSource();

        }

        public override void handleRowClick()
        {
            // With no selected row the click does nothing. Otherwise the row handle is turned into
            // a data source index, for example 2, and _DoublePits[2] becomes the selected pit.
            if (gridView1.GetSelectedRows().Length == 0)
                return;
            kanalUserInterface._Instance.SelectedPit = _DoublePits[gridView1.GetDataSourceRowIndex(gridView1.GetSelectedRows()[0])];
        }

        public override void editObject()
        {
            kanalUserInterface._Instance.editDoublePit();
        }        
    }
}
