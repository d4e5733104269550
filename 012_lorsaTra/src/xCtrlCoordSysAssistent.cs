/*
 * Lets the user pick the project's coordinate system, its zone and the east and north predecimal
 * counts, shows the matching EPSG code, and writes the choice into the current project's site data
 * on OK. The constructor takes the caller's messages and extents and grabs the site data object.
 * Load fills the system list, copies the stored values into the editors, may derive the offsets
 * from project data and may open the zone map. Every change of system, zone or offset reruns
 * Test_EPSG. Changing the system clears and refills the zone list, so any code that sets the
 * system selector must set the zone text afterwards.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;
using WelvaNix;
using garvotor_Imagemanagement;
using zendaZa;
using gardeZo;
using caltaBex;
using fennoNor;

namespace lorsaTra
{
    /// <summary>
    /// control for the analyze dialog in the DTM-panel
    /// </summary>
    public partial class xCtrlCoordSysAssistent : DevExpress.XtraEditors.XtraUserControl
    {
        #region ctor

        /// <summary>
        /// coordsAreAssigned keeps the Site group disabled, as the designer leaves it.
        /// showMapWindow makes Load open the zone map right away.
        /// </summary>
        public xCtrlCoordSysAssistent(string mssg, string mssg2, GeoExtents extends, bool coordsAreAssigned,bool showMapWindow)
        {
            InitializeComponent();
            coordsAlreadyAssigned = coordsAreAssigned;
            showMap = showMapWindow;
            textAnalyze.Text = mssg;
            textAnalyzeReason.Text = mssg2;
            ext = extends;
            setIocons();
            // siteData is the object held by the project singleton, so setDataToProject assigns
            // straight onto the project's site information.
            siteData = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen;
        }
        #endregion ctor

        #region properties
        /// <summary>
        /// extends of the elements of the dtm-dialog
        /// </summary>
        private GeoExtents ext;
        /// <summary>
        /// is the coordinate system already assigned?
        /// </summary>
        private bool coordsAlreadyAssigned;
        /// <summary>
        /// When true, Load asks about an ambiguous zone and opens the map picker in place of its
        /// closing EPSG check.
        /// </summary>
        private bool showMap;

        /// <summary>
        /// Read by Load and written by setDataToProject; PickZone reads the same singleton path
        /// directly.
        /// </summary>
        ProjectSiteData siteData; 

        
        #endregion properties

        #region event-handler

        private void setIocons()
        {
            butOK.Image = Management._Instance.GetImage("Icons_New/Ok3-24.png",true,24,24);
            butCancel.Image = Management._Instance.GetImage("Icons_New/X-24.png",true,24,24);
        }

        /// <summary>
        /// The control must sit on a form, since ParentForm is used to close it. The project is
        /// saved only when setDataToProject returns true.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            if(!setDataToProject()) { return; }
            Projekt.SaveCurrentProject();
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        /// <summary>
        /// Needs a selected system item. Zone text that is not an integer, such as an empty box, is
        /// stored as 0, because TryParse yields 0 on failure. The spin values lose any fraction,
        /// and whatever the EPSG box shows is stored, including the not-found notice.
        /// </summary>
        private bool setDataToProject()
        {
            siteData._CoordinateSystemEnum = (coordSystem)((OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem).EnumerationValue;
            bool success = int.TryParse(comboCoordinateStripe.Text, out int stripe);
            siteData._CoordinateStripe = stripe;
            siteData.EPSG = textEditEPSG.Text;
            siteData.PredecimalEast = (long)spinEditEast.Value;
            siteData.PredecimalNorth = (long)spinEditNorth.Value;
            return true;
        }


        /// <summary>
        /// Leaves siteData untouched, since only setDataToProject writes to it.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.Cancel;
            ParentForm.Close();
        }

        /// <summary>
        /// Order matters: selecting the system fires SelectedIndexChanged, which refills and blanks
        /// the zone box, so the zone text has to be written second.
        /// </summary>
        private void setCoordCtrls()
        {
            comboBoxEditCoordinateSystem.SelectedItem = enumList.getOwnEnumValue(siteData._CoordinateSystemEnum);
            comboCoordinateStripe.Text = siteData._CoordinateStripe.ToString();
        }
        /// <summary>
        /// Built in Load. setCoordCtrls and PickZone look items up in it, so neither works before
        /// Load has run.
        /// </summary>
        OwnEnumValues enumList;

        private void xCtrlCoordSysAssistent_Load(object sender, EventArgs e)
        {
            // The Site group starts disabled in the designer and opens only when no system was
            // assigned yet.
            if (!coordsAlreadyAssigned)
            {
                layoutGroupSite.Enabled = true;
            }

            enumList = new OwnEnumValues(typeof(coordSystem));
            comboBoxEditCoordinateSystem.Properties.Items.Clear();
            comboBoxEditCoordinateSystem.Properties.Items.AddRange(enumList.EnumValues);
            FillComboStripe(siteData._CoordinateSystemEnum);
            setCoordCtrls();

          
            // With project data present, the offsets come from the caller's extents and the spins
            // are locked. Setting their values fires their change handlers, which run the EPSG
            // check and fill the previews.
            if (projectManagermentInterface._Instance.HasData())
            {
                spinEditEast.Enabled = false; spinEditNorth.Enabled = false;
                spinEditEast.Value = (decimal)Garvotor_coordSysAssistent.GetEastOffsetsProject(ext, out var nordOff);
                spinEditNorth.Value = (decimal)nordOff;
                Test_EPSG(false);

            }
            if (showMap)
            {


                // The answer is not used and the picker opens either way. Returning skips the
                // closing EPSG check, which PickZone runs itself once a zone is chosen.
                DialogResult r = garvotorMessageBox.ShowMessage($"Zone is ambiguous{Environment.NewLine}Do you want to pick the correct zone?", "...");
                PickZone();
                return;
            }
            Test_EPSG(false);
        }

        /// <summary>
        /// The EPSG check runs while the old zone text is still present. FillComboStripe then
        /// clears both the zone and the EPSG boxes.
        /// </summary>
        private void comboBoxEditCoordinateSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            coordSystem c = (coordSystem)((OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem).EnumerationValue;
            Test_EPSG(true);
            FillComboStripe(c);
        }

        private void butViewMap_Click(object sender, EventArgs e)
        {
            PickZone();
        }

        /// <summary>
        /// Only Gauss-Krüger and UTM have zones; for any other system the box is disabled and left
        /// empty. Both the zone and EPSG texts are blanked in every case, so a later Test_EPSG sees
        /// zone 0 and returns until a zone is set.
        /// </summary>
        private void FillComboStripe(coordSystem coord)
        {
            comboCoordinateStripe.Properties.Items.Clear();
            if (coord== coordSystem.Gauss_Kruger_System|| coord == coordSystem.UTM_System)
            {
                comboCoordinateStripe.Enabled = true;
                comboCoordinateStripe.Properties.Items.AddRange(
                        siteData.GetValidZones(coord));
            }
            else 
            {
                comboCoordinateStripe.Enabled = false;
            }
            comboCoordinateStripe.ResetText();
            textEditEPSG.ResetText();
        }

        private void PickZone()
        {
            coordSystem coord = (coordSystem)((OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem).EnumerationValue;
            
            

            // Uses the master project's extents, which here hide the ext field passed in by the
            // caller.
            if (projectManagermentInterface._Instance.CurrentMasterProject.TryGetExtends(out GeoExtents ext))
            {
                Garvotor_coordSysAssistent.GetAllExpectedCoords(coord, ext.CenterPoint, out var rightCoords, out var leftCoords);
                frmShowMap mapForm = new frmShowMap(coord, rightCoords, leftCoords, false);
                DialogResult r = mapForm.ShowDialog();
                // The map only closes through Close, so its result is always Cancel; a zone below
                // 1 is what tells that nothing was chosen.
                if (mapForm.ZoneNumber < 1)
                {
                    return;
                }
                // Setting the system selector refills the zone list and blanks the zone and EPSG
                // boxes, so the zone text is written after it.
                if (mapForm.IsUTM)
                {
                    coord = coordSystem.UTM_System;
                    comboBoxEditCoordinateSystem.SelectedItem = enumList.getOwnEnumValue(coordSystem.UTM_System);
                    textOffsetEast.Text = Garvotor_coordSysAssistent.GetEastOffsetUTM(ext.CenterPoint.X,mapForm.ZoneNumber);
                }
                else
                {
                    coord = coordSystem.Gauss_Kruger_System;
                    comboBoxEditCoordinateSystem.SelectedItem = enumList.getOwnEnumValue(coordSystem.Gauss_Kruger_System);
                    textOffsetEast.Text = Garvotor_coordSysAssistent.GetEastOffsetGK(ext.CenterPoint.X, mapForm.ZoneNumber);
                }
                // Only zone numbers above 1 are written back; for zone 1 the zone box stays empty
                // after the refill.
                if (mapForm.ZoneNumber>1)
                {
                    comboCoordinateStripe.Text = mapForm.ZoneNumber.ToString();
                }
                // If these values differ from the spins' current ones, the spin handlers run,
                // redoing the EPSG check and the offset previews.
                spinEditEast.Value = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.PredecimalEast;
                spinEditNorth.Value = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.PredecimalNorth;
                Test_EPSG(false);
                return;
            }
            garvotorMessageBox.ShowMessage("Sorry, the MasterProject does not have geometry!", "...");

        }

        /// <summary>
        /// The decimal spin value is truncated to int. The preview uses the currently selected
        /// system and zone.
        /// </summary>
        private void spinEditEast_EditValueChanged(object sender, EventArgs e)
        {
            Test_EPSG(true);
            SetOffsetEastPreview((int)spinEditEast.Value);
        }
        private void spinEditNoth_EditValueChanged(object sender, EventArgs e)
        {
            Test_EPSG(true);
            SetOffsetNorthPreview((int)spinEditNorth.Value);
        }

        private void SetOffsetEastPreview(int preDecimal)
        {
            coordSystem coord = (coordSystem)((OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem).EnumerationValue;
            textOffsetEast.Text = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.GetEastOffsetByLength(coord, GetCurrentStripe(), preDecimal).ToString();
        }
        private void SetOffsetNorthPreview(int preDecimal)
        {
            textOffsetNorth.Text = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.GetNorthOffsetByLength(preDecimal).ToString();
        }


        /// <summary>
        /// Returns without touching the EPSG box when no system is assigned or the zone text is not
        /// a number. showError only controls the message box; the not-found text is always written.
        /// </summary>
        private void Test_EPSG(bool showError)
        {
            coordSystem coordsys = (coordSystem)((OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem).EnumerationValue;
            if (coordsys == coordSystem.NotAssigned)
            {
                return;
            }
            int stripe = GetCurrentStripe();
            if (stripe == 0)
            {
                return;
            }

            if (Garvotor_coordSysAssistent.TryGetEPSG_Code(coordsys, stripe, (int)spinEditEast.Value, (int)spinEditNorth.Value, out EPSG_Codes code))
            {
                textEditEPSG.Text = code.GetDescriptionFromEnumVal();
            }

            else
            {
                if (showError)
                {
                    garvotorMessageBox.ShowMessage($"No EPSG-Code is expected for coordinatesystem {coordsys.GetDescriptionFromEnumVal()} Zone {stripe}, Planing Error of one of both.{Environment.NewLine}Please Take a look at \"Einstellungen\" and \"Vermessungspunkte\" dialog page", "...");
                }
                textEditEPSG.Text = "No EPSG-Code found. Please check the assigned values";
            }

        }

        /// <summary>
        /// Returns 0 for empty or non-numeric text, for example right after FillComboStripe's
        /// ResetText. Callers treat 0 as no zone.
        /// </summary>
        private int GetCurrentStripe()
        {
            if (Int32.TryParse(comboCoordinateStripe.Text, out int stripe))
            {
                return stripe;
            }
            else
            {
                return 0;
            }
        }

        private void comboCoordinateStripe_SelectedIndexChanged(object sender, EventArgs e)
        {
           Test_EPSG(true);
        }

        #endregion event-handler

    }
}
