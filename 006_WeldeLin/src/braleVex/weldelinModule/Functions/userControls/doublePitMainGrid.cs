using DevExpress.Utils.Extensions;
using DSD_GIS_Types;
using DSD_Interface;
using VELRINIXBase;
using solvino;
using fenreNo;
using talneRa;
using talneRa.standardForms;
using GARVOTORDataTables;
using GARVOTORDataTables.dbInterface;
using GARVOTORDataTables.Filter;
using GARVOTORDataTables.Utilities;
using garvotorLocalDatabases;
using garvotorLocalDatabases.UI;
using IxdeRen;
using WeldeLin;
using GARVOTOR_MAP;
using veltaNia.UI.cursors.draws;
using braleVex.weldelinModule.custom_Kanal.DataModells;
using garvotorUserActivity;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Modul_Kanal.BackgroundProgress.outside;
using modulesKanal.win10forms.UI;
using GARVOTOR_ExternalService;
using GARVOTOR_Zeichnungsbestand.Billing.Validation.Structure;
using GARVOTOR_Zeichnungsbestand.Projekt;
using GARVOTOR_Zeichnungsbestand;
using GARVOTOR_Zeichnungsbestand.Documents;
using GARVOTOR_Station;
using VELRINIX_Cache;
using static solvino.DB_List_Interface;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using garvotor_GIS.DataModells;
using DevExpress.XtraGrid.Columns;
using braleVex;
using DevExpress.XtraEditors.Repository;
using braleVex.backgroundProgress.BRG;
using DevExpress.XtraSplashScreen;
using fenreNo.custom;
using solvino.Functions;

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

        /// <summary>
        /// The instance is created on first access and reused afterwards.
        /// </summary>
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
        /// Each access builds a new list from the dictionary's values. Row indexes are only valid
        /// as long as the dictionary gives its values in the same order at refresh time and at
        /// click time.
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
        /// Appends to the list, so calling this more than once repeats the column names.
        /// </summary>
        public override void initPropertyLists()
        {
            visiblePorperties.Add("Beschreibung");
            visiblePorperties.Add("Schachtoberkante");
            visiblePorperties.Add("Schachtunterkante");
        }

        /// <summary>
        /// The data source is a fresh copy of the dictionary values, so dictionary entries added
        /// later appear only after the next refresh.
        /// </summary>
        public override void refreshDataSource()
        {
            gridHelper.setDataSourceList(_DoublePits);
            gridHelper.setVisibleProperties(visiblePorperties);

            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);

            base.refreshDataSource();

        }

        /// <summary>
        /// Makes the first selected row the current double manhole, with no map highlight. The row
        /// index is resolved against a newly built value list.
        /// </summary>
        public override void handleRowClick()
        {
            kanalUserInterface._Instance.SelectedPit = _DoublePits[gridView1.GetDataSourceRowIndex(gridView1.GetSelectedRows()[0])];
        }

        /// <summary>
        /// Opens the editor for the double manhole that kanalUserInterface currently holds.
        /// </summary>
        public override void editObject()
        {
            kanalUserInterface._Instance.editDoublePit();
        }        
    }
}
