/*
 * Lists the cross-section profiles stored as values of
 * GARVOTOR_SectionList._Instance._ListOfSections and keeps
 * kanalUserInterface._Instance.CurrentProfile in line with the grid. Every refresh resets the
 * current profile to the first entry, SelectRow sets it from a row handle, and a row click sets it
 * from the first selected row and draws that profile. The profiles are read through
 * _SectionProfiles, which copies the dictionary values anew each time, so indexes from the grid
 * fit only while the dictionary is unchanged.
 */
using DevExpress.Utils.Extensions;
using solvino;
using fenreNo;
using talneRa;
using WeldeLin;
using System;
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
    /// Grid panel listing the cross-section profiles. They are taken from the values of the
    /// _ListOfSections dictionary in GARVOTOR_SectionList.
    /// </summary>
    public class sectionsMainGrid : xctrlGridControl
    {
        #region Singelton
        static sectionsMainGrid instance;
        gridControlHelper<ISL_SectionProfile> gridHelper = new gridControlHelper<ISL_SectionProfile>();
        List<string> visiblePorperties = new List<string>();
        /// <summary>
        /// These names are handed to gridHelper.setInvisibleProperties; unlike visiblePorperties,
        /// they are not passed to prepareDataSource.
        /// </summary>
        List<string> invisiblePorperties = new List<string>();

        private sectionsMainGrid()
        {

        }

        public static sectionsMainGrid _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new sectionsMainGrid();
                }
                return instance;
            }
        }

        #endregion

        #region Properties
        private List<ISL_SectionProfile> _SectionProfiles
        {
            get
            {
                // A new list is built on each read, and its order follows the dictionary's
                // enumeration order.
                return GARVOTOR_SectionList._Instance._ListOfSections.Values.ToList();
            }
        }
        #endregion


        public override void SelectRow(int rowHandle)
        {
            base.SelectRow(rowHandle);
            if (_SectionProfiles.Count > 0)
                kanalUserInterface._Instance.CurrentProfile = _SectionProfiles[gridView1.GetDataSourceRowIndex(rowHandle)];
        }

        public override void initPropertyLists()
        {
            visiblePorperties.Add("IDListeProfile");
            visiblePorperties.Add("Profilart");
            visiblePorperties.Add("Beschreibung");
            invisiblePorperties.Add("Breiteoben");
            invisiblePorperties.Add("Hoehe");
            invisiblePorperties.Add("Breiteunten");
            invisiblePorperties.Add("Breitemitte");
        }

        public override void refreshDataSource()
        {
            gridHelper.setDataSourceList(_SectionProfiles);
            gridHelper.setVisibleProperties(visiblePorperties);
            gridHelper.setInvisibleProperties(invisiblePorperties);

            prepareDataSource(gridHelper.dataSourceObject(), visiblePorperties);

            base.refreshDataSource();      
            // After each refresh the first profile becomes current, so an earlier selection is not
            // kept; with no profiles, CurrentProfile keeps its old value.
            if(_SectionProfiles.Count > 0)
            {
               SetCurrentProfile(_SectionProfiles[0]);
            }
        }

        private void SetCurrentProfile(ISL_SectionProfile section)
        {
            kanalUserInterface._Instance.CurrentProfile = section;
        }

        private void showSelectedConnector()
        {
            ISL_SectionProfile profile;
            try
            {
                // With no selected row, GetSelectedRows() is empty and [0] throws; the catch turns
                // this into an error box and an early return.
                profile = _SectionProfiles[gridView1.GetDataSourceRowIndex(gridView1.GetSelectedRows()[0])];
            }
            catch (Exception ex)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SetCurrentProfile(profile);
            // Draws the profile just stored as CurrentProfile, so SetCurrentProfile must run
            // first.
            WeldeLin.WeldeLin.Get().drawSection(kanalUserInterface._Instance.CurrentProfile);
        }

        public override void handleRowClick()
        {
            showSelectedConnector();
        }

        public override void editObject()
        {
            kanalUserInterface._Instance.editSection();
        }
    }
}
