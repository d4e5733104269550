/*
 * Edits a project's descriptive fields, site coordinate settings, map-service layers, and its
 * linked BRZ, easyGIS and Anouri entries inside a DevExpress user control. The constructor copies
 * values from the passed WelvaNix.Projekt into the editors. Load then binds the lookups and sets
 * which parts are enabled, and the isLoaded flag keeps several change handlers idle until Load has
 * finished. As the user works, the editors update each other: choosing a coordinate system
 * rebuilds the zone list, the pre-decimal limits, the EPSG text and the offset previews. OK writes
 * the editor values back through TryGetProjectInformationFromControls and then runs the delegate
 * set with SetUserClickOKFunction, while some handlers write into the project model at once.
 */
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using easyLC;
using zendaZa;
using zendaZa.easyGIS;
using zendaZa.garvotor_wms;
using static zendaZa.RestAPIs.OAuth2.Anouri.Gaeb365Api;
using talneRa;
using callator;
using garvotor_Imagemanagement;
using gardeZo;
using veltaNia.WebApi.GAEB365;
using evsaRia.Properties;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace evsaRia
{
	public partial class XctrlProjectinformation : DevExpress.XtraEditors.XtraUserControl
	{
        #region PROJEKT
        /// <summary>
        /// BRZ projects of the current company, reloaded each time lookUpEditBRZProject gains focus
        /// and used as that lookup's data source.
        /// </summary>
        private List<projectBRZ> companyProjectList = new List<projectBRZ>();

        // Private Variablen
        private OwnEnumValues enumList = null;

        /// <summary>
        /// User projectshown in usercontrol
        /// </summary>
        public WelvaNix.Projekt _Projekt = null;
        /// <summary>
        /// Stays false through the constructor and Load so that handlers fired by the initial
        /// filling of editors return early. It becomes true only as Load's last step.
        /// </summary>
        private bool isLoaded = false;

        /// <summary>
        /// Parameterless callback signature for the action the host runs after OK has stored the
        /// editor values.
        /// </summary>
        public delegate void UserClickFunction();
        /// <summary>
        /// Funktion die nach Klick auf OK ausgeführt wird
        /// </summary>
        public UserClickFunction CurrentUserClickOKFunction = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Projekt">Projekt</param>
        public XctrlProjectinformation( WelvaNix.Projekt Projekt, string okButtonText )
        {
            // Must run first, because every following call touches designer-created editors.
            InitializeComponent();

            _Projekt = Projekt;
            // Set before setIcons, which picks the OK icon by comparing this text with "OK".
            butOK.Text = okButtonText;

            // Has to precede setProjectInformation, which looks up the stored coordinate system
            // through enumList; enumList is still null until this call.
            FillComboCoordinateSys();

            setProjectInformation();
            setIcons();
            EnableBetaFunctions();
        }

        /// <summary>
        /// Blendet das Feld Anouri LV wenn beta.ini vorahnden
        /// </summary>
        private void EnableBetaFunctions()
        {
            // The Anouri link fields are hidden by the designer and become visible only when the
            // beta ini file exists.
            if ( fennoNor.fenreNo.BetaINI.FileExists() )
            {
                layoutControlItenAnouri.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemAnouriLV.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Füllt combobox für Koordinatensystem
        /// </summary>
        private void FillComboCoordinateSys()
        {
            // Wraps the WelvaNix.coordSystem enum so the combo holds OwnEnumValue items. Later
            // code casts SelectedItem back to OwnEnumValue to read EnumerationValue.
            enumList = new OwnEnumValues( typeof( WelvaNix.coordSystem ) );
            comboBoxEditCoordinateSystem.Properties.Items.Clear();
            comboBoxEditCoordinateSystem.Properties.Items.AddRange( enumList.EnumValues );
        }

        /// <summary>
        /// Aktiviert/Deaktiviert die Controls zur eingabe von Koordinatensystem etc.
        /// </summary>
        private void SetControlsEnabled( bool isEnabled )
        {
            // Locks or unlocks the coordinate-system editors as one block. butReset always takes
            // the opposite state, so it is usable only while the block is locked.
            comboBoxEditCoordinateSystem.Enabled = isEnabled;
            comboCoordinateStripe.Enabled = isEnabled;
            textEPSG.Enabled = isEnabled;
            spinEditPreDecimalEast.Enabled = isEnabled;
            spinEditPreDecimalNorth.Enabled = isEnabled;
            butShowMap.Enabled = isEnabled;

            butReset.Enabled = !isEnabled;
        }

        /// <summary>
        /// Version 12.2.18              Anpassungen für EasyGIS
        /// </summary>
        private void XctrlProjectinformation_Load( object sender, EventArgs e )
        {
            // Runs the name validation once for the loaded name, so butOK.Enabled and the error
            // icon match the initial text before the user types.
            textEditProjektbezeichnung_TextChanged( sender, e );
            layoutControlProjectinformation.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControlProjectinformation.Select();
            var focused = textEditProjektbezeichnung.Focus();


            // The BRZ project lookup and its number field are shown only when a BRZ address is
            // selected in the main form and the easyBRZ module is licensed.
            if ( MainForm._Instance.CurrentSelectedBRZAddress != null && LicenceManager.Instance.IsModuleLicenced( ModuleRegistry.easyBRZ.FeatureId ) )
			{
                layoutControlItemBRZProject.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemBRZProjektNummer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            // Clearing the data source before assigning the service list forces the lookup to
            // rebind even when the same list instance comes back.
            lookUpEditKartendienst.Properties.DataSource = null;
            lookUpEditKartendienst.Properties.DataSource = WebMapService.Instance.getServices();
            lookUpEditKartendienst.Properties.ForceInitialize();
            lookUpEditKartendienst.Properties.DisplayMember = "URL";
            lookUpEditKartendienst.Properties.ValueMember = "URL";
            lookUpEditKartendienst.Properties.PopulateColumns();
            // Hides the Layer, URL and Type columns, which leaves the remaining columns in the
            // dropdown. PopulateColumns may create none, for example when the list is empty, so
            // the indexers are used only when columns exist.
            if ( lookUpEditKartendienst.Properties.Columns.Count > 0 )
            {
                lookUpEditKartendienst.Properties.Columns["Layer"].Visible = false;
                lookUpEditKartendienst.Properties.Columns["URL"].Visible = false;
                lookUpEditKartendienst.Properties.Columns["Type"].Visible = false;
            }



            // An existing project that already has a coordinate system starts with the coordinate
            // editors locked, so the user must press butReset to change them. A new project always
            // starts unlocked.
            if ( !WelvaNix.Projektverwaltung._Instance._IsNewProject )
            {
                if ( _Projekt._Projektinformationen._ProjektBaustelleInformationen.HasCoordinateSystem() )
                {
                    SetControlsEnabled( false );
                }
                else
                {
                    SetControlsEnabled( true );
                }


                // The easyGIS group is enabled only when a coordinate system other than the first
                // combo entry is selected.
                if ( comboBoxEditCoordinateSystem.SelectedIndex > 0 )
                {
                    layoutControlGroupEasyGis.Enabled = true;
                }
                else
                {
                    layoutControlGroupEasyGis.Enabled = false;
                }


            }
            else
            {
                SetControlsEnabled( true );
            }

            // The easyGIS section appears only when an access token is present. The project list
            // is fetched from the service while the control loads.
            if ( zendaZa.garvotor_easyGis.Data.Instance.AccessToken != string.Empty )
            {
                layoutControlGroupEasyGis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;


                // Fill Picture - Lookup with Projects of Edit User
                var state = easyGIS.Instance.holeProjekte();
                var list = easyGIS.Instance.ProjektListe;
                lookUpEditEasyGis.Properties.DataSource = null;
                lookUpEditEasyGis.Properties.DataSource = list;
                lookUpEditEasyGis.Properties.ForceInitialize();
                // Only egp_projekt is shown; the other listed columns are hidden after
                // PopulateColumns has created them.
                lookUpEditEasyGis.Properties.DisplayMember = "egp_projekt";
                lookUpEditEasyGis.Properties.PopulateColumns();
                if ( lookUpEditEasyGis.Properties.Columns.Count > 0 )
                {
                    lookUpEditEasyGis.Properties.Columns["egp_projekt"].Caption = "Projekt Datei";
                    lookUpEditEasyGis.Properties.Columns["egp_id"].Visible = false;
                    lookUpEditEasyGis.Properties.Columns["egp_pname"].Visible = false;
                    lookUpEditEasyGis.Properties.Columns["egp_kname"].Visible = false;
                    lookUpEditEasyGis.Properties.Columns["username"].Visible = false;
                    lookUpEditEasyGis.Properties.Columns["Kum_as_WKT_description"].Visible = false;
                    lookUpEditEasyGis.Properties.Columns["WKT"].Visible = false;
                    lookUpEditEasyGis.Properties.Columns["Kum_as_WKT"].Visible = false;
                    lookUpEditEasyGis.Properties.Columns["Stadt"].Visible = false;
                }
                // The stored EasyGisProjekt list is read by position. Index 0 is the project id,
                // the second-to-last entry is the picture folder and the last entry is the
                // download flag. These are the three entries TryGetProjectInformationFromControls
                // writes, so for {id, "pics", "True"} the path is index 1 and the flag is index 2.
                if ( _Projekt != null && _Projekt._Projektinformationen.EasyGisProjekt != null && _Projekt._Projektinformationen.EasyGisProjekt.Count > 0 )
                {
                    // Matches the stored id against the freshly loaded list. When no project
                    // matches, FirstOrDefault yields null, which also becomes CurrentProjekt and
                    // the lookup value.
                    var SelectedProjekt = easyGIS.Instance.ProjektListe.FirstOrDefault( p => p.egp_id == _Projekt._Projektinformationen.EasyGisProjekt[0] );
                    easyGIS.Instance.CurrentProjekt = SelectedProjekt;
                    lookUpEditEasyGis.EditValue = SelectedProjekt;
                    textEditEasyGisPicturePath.Text = _Projekt._Projektinformationen.EasyGisProjekt[_Projekt._Projektinformationen.EasyGisProjekt.Count - 2];
                    try
                    {
                        // If the stored flag is not "True" or "False", a message is shown and the
                        // checkbox keeps its designer default of checked.
                        checkEditEasyGisPictureDownload.Checked = Boolean.Parse( _Projekt._Projektinformationen.EasyGisProjekt[_Projekt._Projektinformationen.EasyGisProjekt.Count - 1] );
                    }
                    catch ( Exception ex )
                    {
                        garvotorMessageBox.ShowMessage( ex.Message, "Value from Projekt Config to String failed.", null );
                    }
                }

            }
            // Shows the Anouri name and LV name stored in the project, even when those fields are
            // hidden.
            UpdateAnouriUI();
            isLoaded = true;
        }

        /// <summary>
        /// Setzt Icons
        /// </summary>
        private void setIcons()
        {
            simpleButtonReset.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage( "Delete_16x16.png", true, 24, 24 );
            simpleButtonFolderBrwoserEasyGis.Image = garvotor_Imagemanagement.Management._Instance.GetImage( "open.png", true, 24, 24 );
            // The OK icon follows the caption passed to the constructor: a check mark for "OK" and
            // a save icon for any other text.
            if ( butOK.Text == "OK" )
            {
                butOK.Image = garvotor_Imagemanagement.Management._Instance.GetImage( "check.png", true, 24, 24 );
            }
            else
            {
                butOK.Image = garvotor_Imagemanagement.Management._Instance.GetImage( "save_16x16.png", true, 24, 24 );
            }
            butCancel.Image = garvotor_Imagemanagement.Management._Instance.GetImage( "cancel.png", true, 24, 24 );
        }

        /// <summary>
        /// Set project information
        /// </summary>
        private void setProjectInformation()
        {
            // Nothing is filled when the project or its information block is null, so the editors
            // keep their designer defaults.
            if ( _Projekt != null )
            {
                if ( _Projekt._Projektinformationen != null )
                {
					textEditBearbeiter.Text            = _Projekt._Projektinformationen._ProjektBearbeiter;
					textEditProjektbezeichnung.Text    = _Projekt._Projektinformationen._Projektbezeichnung;
					textEditBRZNummer.Text             = _Projekt._Projektinformationen._ProjectBRZNr.ToString();
					textEditBaustelle.Text             = _Projekt._Projektinformationen._Baustelle;
					textEditAuftraggeber.Text          = _Projekt._Projektinformationen._Auftraggeber;
					textEditNamenszusatz.Text          = _Projekt._Projektinformationen._Namenszusatz;
					textEditStrasse.Text               = _Projekt._Projektinformationen._Strasse;
					textEditPLZ.Text                   = _Projekt._Projektinformationen._PLZ;
					textEditOrt.Text                   = _Projekt._Projektinformationen._Ort;
                    WelvaNix.ProjectSiteData bau = _Projekt._Projektinformationen._ProjektBaustelleInformationen;
					// Setting SelectedItem fires the combo's change handlers here, but those
					// return early because isLoaded is still false. This leaves the stored stripe
					// and pre-decimal values intact.
					comboBoxEditCoordinateSystem.SelectedItem = enumList.getOwnEnumValue(bau._CoordinateSystemEnum);

					// With no stored map service, the null-conditional yields null and the lookup
					// stays empty.
					lookUpEditKartendienst.EditValue           = _Projekt._Projektinformationen._MapServiceWMS?.URL;
					spinEditPreDecimalEast.Value               = _Projekt._Projektinformationen._ProjektBaustelleInformationen.PredecimalEast;
					spinEditPreDecimalNorth.Value              = _Projekt._Projektinformationen._ProjektBaustelleInformationen.PredecimalNorth;
					textOffsetRechts.Text                      = _Projekt._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts.ToString();
					textOffsetHoch.Text                        = _Projekt._Projektinformationen._ProjektBaustelleInformationen.OffsetHoch.ToString();
					// Only an existing project with a stripe set shows its stripe number. A new
					// project gets an empty stripe and the first coordinate-system entry.
					if ( !WelvaNix.Projektverwaltung._Instance._IsNewProject )
					{
						if ( _Projekt._Projektinformationen._ProjektBaustelleInformationen.IsSetCoordinateStripe() )
						{
							comboCoordinateStripe.Text = _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe.ToString();
						}
						else
						{
							comboCoordinateStripe.Text = String.Empty;
						}
					}
					else
					{
						comboCoordinateStripe.Text = String.Empty;
						comboBoxEditCoordinateSystem.SelectedIndex = 0;
					}
					// Fills the EPSG field from the loaded system, stripe and pre-decimals without
					// any warning dialog. It leaves the field untouched if the system is
					// NotAssigned or no stripe number is present.
					Test_EPSG( false );
				}
            }
        }

        /// <summary>
        /// Copies every editor into _Projekt and returns false when nothing may be stored. It
        /// returns false when there is no project, or when a geo coordinate system lacks a numeric
        /// stripe; in that case the stripe error text is set, and fields copied before that point
        /// are already written.
        /// </summary>
        private bool TryGetProjectInformationFromControls()
        {
            if ( _Projekt == null )
                return false;

            // The BRZ number is overwritten only when its field is visible and non-empty, so a
            // hidden or blank field keeps the stored number.
            if ( textEditBRZNummer.Visible && textEditBRZNummer.Text != "" )
            {
                _Projekt._Projektinformationen._ProjectBRZNr = textEditBRZNummer.Text;
            }

            _Projekt._Projektinformationen._ProjektBearbeiter = textEditBearbeiter.Text;
            _Projekt._Projektinformationen._Projektbezeichnung = textEditProjektbezeichnung.Text.Trim();
            _Projekt._Projektinformationen._Baustelle = textEditBaustelle.Text;
            _Projekt._Projektinformationen._Auftraggeber = textEditAuftraggeber.Text;
            _Projekt._Projektinformationen._Namenszusatz = textEditNamenszusatz.Text;
            _Projekt._Projektinformationen._Strasse = textEditStrasse.Text;
            _Projekt._Projektinformationen._PLZ = textEditPLZ.Text;
            _Projekt._Projektinformationen._Ort = textEditOrt.Text;

            // A selected map-service row replaces the stored service and is marked as type Bayern.
            // With no row selected, the previously stored service and its type remain.
            if ( lookUpEditKartendienst.GetSelectedDataRow() != null )
            {
                _Projekt._Projektinformationen._MapServiceWMS = lookUpEditKartendienst.GetSelectedDataRow() as MapService;
                _Projekt._Projektinformationen._MapServiceWMS.Type = ServiceType.Bayern;
            }

            // Validierung des Projektnamens, wenn Name schon vorhanden wird ein neuer erstellt; Name.1; Name.2 .... 
            var test = _Projekt._Projektinformationen.TestAndSetProjektID();

            // Collects the value of the "Name" column of every checked layer node. For two checked
            // nodes with values a and b, the stored Layer string becomes "a, b".
            List<TreeListNode> selnodes = treeListLayer.GetAllCheckedNodes();
            List<string> LayerList = new List<string>();

            foreach ( TreeListNode nodel in selnodes )
            {
                LayerList.Add( ( nodel["Name"] ).ToString() );
            }
            if ( _Projekt._Projektinformationen._MapServiceWMS != null )
            {
                if ( _Projekt._Projektinformationen._MapServiceWMS.Type == ServiceType.Bayern )
                {
                    _Projekt._Projektinformationen._MapServiceWMS.Layer = string.Join( ", ", LayerList );
                }
            }




            // "<empty>" is both the lookup's NullText and the string set when the user rejects a
            // mismatched easyGIS project; either of those values leaves the stored entries
            // untouched. Otherwise the list is rebuilt as id, trimmed picture folder and checkbox
            // value as text.
            if ( lookUpEditEasyGis.EditValue != null && lookUpEditEasyGis.EditValue.ToString() != "<empty>")
            {
                _Projekt._Projektinformationen.EasyGisProjekt.Clear();
                _Projekt._Projektinformationen.EasyGisProjekt.Add( ( lookUpEditEasyGis.EditValue as easyGISProjekt ).egp_id );
                easyGIS.Instance.CurrentProjekt = ( lookUpEditEasyGis.EditValue as easyGISProjekt );
                _Projekt._Projektinformationen.EasyGisProjekt.Add( textEditEasyGisPicturePath.Text.Trim() );
                _Projekt._Projektinformationen.EasyGisProjekt.Add( checkEditEasyGisPictureDownload.EditValue.ToString() );
            }


            // Stores the system chosen in the combo. The branches below decide whether stripe,
            // EPSG and pre-decimals are kept or cleared.
            WelvaNix.coordSystem selectedEntry = (WelvaNix.coordSystem)( (OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem ).EnumerationValue;
            _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum = selectedEntry;


            if ( _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum != WelvaNix.coordSystem.NotAssigned )
            {
                if ( _Projekt._Projektinformationen._ProjektBaustelleInformationen.HasGeoCoordinateSystem() )
                {
                    // The stripe must parse as an integer. For example "32" stores stripe 32
                    // together with the shown EPSG text, while an empty stripe stores -1, clears
                    // EPSG and aborts the OK click.
                    if ( int.TryParse( comboCoordinateStripe.Text, out var stripe ) )
                    {
                        _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe = stripe;
                        _Projekt._Projektinformationen._ProjektBaustelleInformationen.EPSG = textEPSG.Text;
                    }
                    else
                    {
                        _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe = -1;
                        _Projekt._Projektinformationen._ProjektBaustelleInformationen.EPSG = "";
                        comboCoordinateStripe.ErrorText = "Eingabe enthält keine Zahl";
                        return false;
                    }
                }

                // The pre-decimal digit counts are stored for every assigned system, whether or
                // not HasGeoCoordinateSystem returned true.
                _Projekt._Projektinformationen._ProjektBaustelleInformationen.PredecimalEast = (long)spinEditPreDecimalEast.Value;
                _Projekt._Projektinformationen._ProjektBaustelleInformationen.PredecimalNorth = (long)spinEditPreDecimalNorth.Value;
            }
            else
            {
                _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe = -1;
                _Projekt._Projektinformationen._ProjektBaustelleInformationen.EPSG = "";
            }

            // The project folder is the main project folder combined with the trimmed name, for
            // example main folder plus "Hall A" when the name field contains "  Hall A ". It is
            // set on the static WelvaNix.Projekt._Instance.
            WelvaNix.Projekt._Instance._Projektpfad = Path.Combine( WelvaNix.Pfade._Instance._HauptProjektordner, textEditProjektbezeichnung.Text.Trim() );


            return true;
        }

        /// <summary>
        /// OK clicked. Collect information
        /// </summary>
        private void butOK_Click( object sender, EventArgs e )
        {
            // When values cannot be stored, the click stops here and the stripe error text stays
            // visible.
            if ( !TryGetProjectInformationFromControls() )
                return;

            // The host must register this callback through SetUserClickOKFunction before the user
            // can press OK.
            CurrentUserClickOKFunction();
        }


        /// <summary>
        /// User click cancel
        /// </summary>
        private void butCancel_Click( object sender, EventArgs e )
        {
            // Clears the new-project flag and hands the main form back to the project explorer
            // without writing any editor values.
            WelvaNix.Projektverwaltung._Instance._IsNewProject = false;
            MainForm._Instance.setControls( XctrlProjectExplorer._Instance, null );
        }

        /// <summary>
        /// Set User/Caller function to invoke on OK Button click
        /// </summary>
        /// <param name="function"></param>
        public void SetUserClickOKFunction( UserClickFunction function )
        {
            this.CurrentUserClickOKFunction = function;
        }

        private void textEditProjektbezeichnung_TextChanged( object sender, EventArgs e )
        {
            // Validation works on the trimmed name. It rejects invalid directory names and any
            // name containing ".." or "~", and it disables OK while the name is empty or invalid.
            var projectDescription = textEditProjektbezeichnung.Text.Trim();


            // Check auf é í ñ etc.
            if ( IF.IsValidDirectoryPath( projectDescription ) && !projectDescription.Contains( ".." ) && !projectDescription.Contains( "~" ) )
            {
                dxErrorProvider1.ClearErrors();

                if ( string.IsNullOrEmpty(projectDescription.Trim()))
                {
                    butOK.Enabled = false;
                    return;
                }

                // A name that matches an existing folder blocks OK only when _IsNewFile is set.
                // When editing, the project's own folder matches, so OK stays enabled and no error
                // is shown.
                if ( ChecknameAlreadyExists( WelvaNix.Projektverwaltung._Instance._IsNewFile, projectDescription ) )
                {
                    butOK.Enabled = !WelvaNix.Projektverwaltung._Instance._IsNewFile;
                }
                else
                {
                    butOK.Enabled = true;
                }
            }
            else
            {
                butOK.Enabled = false;
                dxErrorProvider1.SetError( this.textEditProjektbezeichnung, "Unzulässiges Projektverzeichnis" );
            }
        }

        private bool ChecknameAlreadyExists( bool newFile, string projectDescription )
        {
            // Compares the name case-insensitively with the direct subfolders of the main project
            // folder. "bau1" matches a folder "Bau1", and the error text is set only for a new
            // file.
            DirectoryInfo mainFolder = new DirectoryInfo( WelvaNix.Pfade._Instance._HauptProjektordner );
            foreach ( DirectoryInfo folder in mainFolder.GetDirectories() )
            {
                if ( folder.Name.ToUpper() == projectDescription.ToUpper() )
                {
                    if ( newFile )
                    {
                        dxErrorProvider1.SetError( this.textEditProjektbezeichnung, "Ein Projekt mit diesem Namen existiert bereits" );
                    }
                    return true;
                }
            }
            return false;
        }
        #endregion


        private void textEdit_KeyDown( object sender, KeyEventArgs e )
        {
            // Enter in any of the bound text editors triggers OK, but only while the OK button is
            // enabled.
            if ( e.KeyData == Keys.Return && butOK.Enabled )
            {
                butOK.PerformClick();
            }
        }





        private callator.projectBRZ getCompanyProject( string Kurzname )
        {
            foreach ( projectBRZ cproj in companyProjectList )
            {
                if ( cproj.Kurzname == Kurzname )
                {
                    return cproj;
                }
            }
            return null;
        }


        private void lookUpEditBRZProject_Enter( object sender, EventArgs e )
        {
            // Ignores focus events raised while the control is still loading.
            if ( !isLoaded )
                return;
            try
            {
                // The project list is requested for the company number of the selected BRZ
                // address. If the interface call fails, its hint is shown and the list it returned
                // is still bound below.
                if ( MainForm._Instance.CurrentSelectedBRZAddress.BetrNr.Trim() != "" )
                {
                    string hinweis = "";
                    if ( !callator.clsBRZ._Instance.getProjectListByCompany( MainForm._Instance.CurrentSelectedBRZAddress.BetrNr, out companyProjectList, out hinweis ) )
                    {
                        MessageBox.Show( "BRZ Schnittstellenfehler: " + hinweis );
                    }
                }
                else
                {
                    DialogResult results = MessageBox.Show( "Fehlende Dienstleister-Adressnummer der BRZ" );
                }

                // The columns are rebuilt on every entry so repeated focusing does not duplicate
                // them. Kurzname is used as the display member, and CustomDisplayText overrides
                // that display text.
                lookUpEditBRZProject.Properties.Columns.Clear();

                lookUpEditBRZProject.Properties.DataSource = companyProjectList;

                int index = lookUpEditBRZProject.Properties.Columns.Add( new DevExpress.XtraEditors.Controls.LookUpColumnInfo( "ProjNr", 20, "Projekt-Nr" ) );

                int index1 = lookUpEditBRZProject.Properties.Columns.Add( new DevExpress.XtraEditors.Controls.LookUpColumnInfo( "Kurzname", 100, "Projekt-Langname" ) );

                lookUpEditBRZProject.Properties.Columns.Add( new DevExpress.XtraEditors.Controls.LookUpColumnInfo( "Bauvorhaben", 100, "Bauvorhaben" ) );

                lookUpEditBRZProject.Properties.DisplayMember = "Kurzname";
            }
            catch ( Exception ex )
            {
                // Any exception while loading or binding, including one from accessing the BRZ
                // address, is caught here and reported in a message instead of propagating.
                DialogResult results = garvotorMessageBox.ShowMessage( ex.Message, "Error lookUpEditBRZProject_Enter", null );
            }
        }

        private void lookUpEditBRZProject_CustomDisplayText( object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e )
        {
            LookUpEdit lookup = (LookUpEdit)sender;

            if ( lookup.EditValue != null )
            {
                // Shows number and short name together, so ProjNr 4711 with Kurzname Halle
                // displays as "4711 - Halle".
                e.DisplayText = ( (projectBRZ)lookup.EditValue ).ProjNr + " - " + ( (projectBRZ)lookup.EditValue ).Kurzname;
            }
        }

        private void lookUpEditBRZProject_EditValueChanged( object sender, EventArgs e )
        {
            if ( lookUpEditBRZProject.EditValue != null )
            {
                projectBRZ SelectedBRZProject = (projectBRZ)lookUpEditBRZProject.EditValue;
                if ( SelectedBRZProject != null )
                {
                    // The BRZ short name becomes the project name only when the name is still
                    // empty. Number and Baustelle are always overwritten.
                    if ( textEditProjektbezeichnung.Text == string.Empty )
                    {
                        textEditProjektbezeichnung.Text = SelectedBRZProject.Kurzname;
                    }

                    textEditBRZNummer.Text = SelectedBRZProject.ProjNr.ToString();
                    textEditBaustelle.Text = SelectedBRZProject.Bauvorhaben;

                    // Get Projekt-Address
                    projectBRZAdress SelectedProjektAdress = callator.clsBRZ._Instance.getProjectAdressByID( SelectedBRZProject.ProjNr );

                    // The address loaded by project number overwrites the client, name addition,
                    // street, postcode and town fields.
                    textEditAuftraggeber.Text = SelectedProjektAdress.AG;
                    textEditNamenszusatz.Text = SelectedProjektAdress.Zusatz;
                    textEditStrasse.Text      = SelectedProjektAdress.Strasse;
                    textEditPLZ.Text          = SelectedProjektAdress.PLZ;
                    textEditOrt.Text          = SelectedProjektAdress.Ort;
                }
            }
        }

        private void simpleButtonReset_Click( object sender, EventArgs e )
        {
            // Clears the BRZ link in the editors and also removes the BRZ number from the project
            // model at once, without waiting for OK.
            lookUpEditBRZProject.EditValue = null;
            textEditBRZNummer.Text = "";
            textEditBaustelle.Text = "";
            _Projekt._Projektinformationen._ProjectBRZNr = "";
        }

        private void XctrlProjectinformation_KeyDown( object sender, KeyEventArgs e )
        {
            // Control-level Enter triggers OK whenever a project name has been typed.
            if ( textEditProjektbezeichnung.Text != "" && e.KeyCode == Keys.Return )
            {
                butOK.PerformClick();
            }
        }

        private void simpleButtonFolderBrwoserEasyGis_Click( object sender, EventArgs e )
        {
            // The dialog is disposed by the using block, and the folder field changes only when
            // the user confirms with OK.
            using ( FolderBrowserDialog Btn_Picture_Folder = new FolderBrowserDialog() )
            {
                if ( Btn_Picture_Folder.ShowDialog() == DialogResult.OK )
                {
                    textEditEasyGisPicturePath.Text = Btn_Picture_Folder.SelectedPath;
                }
            }
        }

        private void textEditAddkonstanteRechts_Validating( object sender, CancelEventArgs e )
        {
            // Cancelling validation of an empty offset keeps focus in that editor until a value is
            // entered.
            if ( ( sender as TextEdit ).Text == "" )
                e.Cancel = true;
        }

        private void comboBoxEditCoordinateSystem_SelectedIndexChanged( object sender, EventArgs e )
        {


            if ( comboBoxEditCoordinateSystem.SelectedIndex > 0 )
            {
                layoutControlGroupEasyGis.Enabled = true;
            }
            else
            {
                if ( WelvaNix.Projekt._Instance._Projektinformationen.easyGisProjekt.Count > 0 )
                {
                    DialogResult results = garvotorMessageBox.ShowMessage( "Ein Projekt in EasyGIS ist schon hinterlegt. Möchten noch ein neues Projekt, ohne Baustelleninformationen erstellt werden?", "Warnung", null );
                }
            }
        }

        private void comboBoxEditCoordinateSystem_EditValueChanging( object sender, ChangingEventArgs e )
        {
            // Runs before the combo value changes, so SelectedItem still holds the previous
            // system. Leaving NotAssigned enables the easyGIS group.
            if ( !isLoaded )
                return;
            if ( ( WelvaNix.coordSystem ) ( (OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem ).EnumerationValue == WelvaNix.coordSystem.NotAssigned )
            {
                layoutControlGroupEasyGis.Enabled = true;
            }
            else
            {
                // Switching away from an assigned system is cancelled while the project already
                // holds easyGIS entries. Without such entries, the change goes ahead and the
                // easyGIS group is disabled.
                if ( WelvaNix.Projekt._Instance._Projektinformationen.easyGisProjekt.Count > 0 )
                {
                    DialogResult results = garvotorMessageBox.ShowMessage( "Das Koordinatensystem kann nicht zurückgesetzt werden, da ein Projekt in EasyGIS schon hinterlegt ist.", "Warnung", null );
                    e.Cancel = true;
                }
                else
                {
                    layoutControlGroupEasyGis.Enabled = false;
                }
            }
        }

        private void butReset_Click( object sender, EventArgs e )
        {
            // Only an explicit No aborts. Otherwise the stripe list and EPSG are rebuilt empty for
            // the current system and the coordinate editors are unlocked.
            var result = garvotorMessageBox.ShowMessage( "Sind Sie sicher, dass Sie die bestehende Baustelleninformationen löschen wollen?" + Environment.NewLine +
                                                      "WARNUNG! Alle Vermessungspunkte werden auf 0,0,0 im neuen Projekt gesetzt." + Environment.NewLine +
                                                      "Wollen Sie das wirklich tun?", null );
            if ( result == DialogResult.No )
                return;


            WelvaNix.coordSystem selectedEntry = (WelvaNix.coordSystem)( (OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem ).EnumerationValue;

            SetComboStripeAndEPSG( selectedEntry );

            SetControlsEnabled( true );

            butOK.Enabled = true;
        }

        private void lookUpEditEasyGis_EditValueChanged( object sender, EventArgs e )
        {

            // A project without an assigned system takes the combo's system immediately, so the
            // fit check below compares against the choice on screen.
            if ( _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == WelvaNix.coordSystem.NotAssigned )
            {
                _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum = (WelvaNix.coordSystem)( (OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem ).EnumerationValue;
            }

            if ( !EasyGisCoordFitsToProject( _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum, out var mssg ) )
            {
                if ( garvotorMessageBox.ShowMessage( mssg + "\nTrotzdem zuweisen?", null ) == DialogResult.No )
                {
                    // The handler is detached while the lookup is set back to "<empty>", so this
                    // reset does not trigger the fit check and its question again.
                    this.lookUpEditEasyGis.EditValueChanged -= this.lookUpEditEasyGis_EditValueChanged;
                    this.lookUpEditEasyGis.EditValue = "<empty>";
                    this.lookUpEditEasyGis.EditValueChanged += this.lookUpEditEasyGis_EditValueChanged;
                }
            }
        }

        /// <summary>
        /// Testet ob das ausgwählte EasyGis passt, bzw. warnt
        /// </summary>
        /// <returns></returns>
        private bool EasyGisCoordFitsToProject( WelvaNix.coordSystem systemToTest, out string mssg )
        {
            // Returns true when the system is NotAssigned or the lookup holds no easyGISProjekt.
            // It returns false with a message when Gauss_Kruger_System meets a project that
            // IsUTMSystem reports as non-UTM, or any other assigned system meets a UTM project.
            mssg = "";
            if ( systemToTest != WelvaNix.coordSystem.NotAssigned )
            {
                var EasygisphotoProj = lookUpEditEasyGis.Text.ToString();
                if ( !( lookUpEditEasyGis.EditValue is easyGISProjekt selectedProjekt ) )
                    return true;
                var is_utm = easyGIS.Instance.IsUTMSystem( selectedProjekt.egp_id );

                if( systemToTest == WelvaNix.coordSystem.Gauss_Kruger_System  && !is_utm )
                {
                    mssg = "Das ausgwählte EasyGis ist kein UTM-Foto! \n" +
                        "Für Foto's im Gauss-Krüger Format, gehen Sie bitte auf www.easygis.bayern.de und erzeugen Sie ein entsprechendes Projekt.";
                    return false;
                }

                if ( systemToTest != WelvaNix.coordSystem.Gauss_Kruger_System && is_utm )
                {
                    mssg = "Das ausgwählte EasyGis ist ein UTM-Foto! \n" +
                        "Für Foto's im UTM-Format, gehen Sie bitte auf www.easygis.bayern.de und erzeugen Sie ein entsprechendes Projekt.";
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Wenn ein Koordinatensystem neu ausgewählt wird, muss die gewünschte Zone die Zone 1 angepasst werden
        /// </summary>
        private void comboBoxEditCoordinateSystem_SelectedIndexChanged_1( object sender, EventArgs e )
        {
            // Ignores selections made while the control is loading and clears any stripe error
            // left by an earlier OK attempt.
            if ( !isLoaded )
                return;

            comboCoordinateStripe.ErrorText = "";
            WelvaNix.coordSystem selectedEntry = (WelvaNix.coordSystem)( (OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem ).EnumerationValue;

            //testen ob noch nach dem easygis angepasst werden muss
            if ( lookUpEditEasyGis.EditValue != null && lookUpEditEasyGis.EditValue.ToString() != "<empty>" )
            {
                if ( !EasyGisCoordFitsToProject( selectedEntry, out var mssg ) )
                {
                    string message = "Ein EasyGIS Projekt ist ausgewählt, dass nicht zum gewählten Koordinatensystem passt! \n" +
                        "Soll das EasyGis zurückgesetzt werden?";
                    // When the user answers No, the combo is set back to the system stored in the
                    // project and the stripe and pre-decimal editors stay unchanged.
                    DialogResult results = garvotorMessageBox.ShowMessage( message, "Warnung", new DialogResult[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Information, new DynamicLocalizer( DevExpress.XtraEditors.Controls.Localizer.Active ) { [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Ja", [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = "Nein" }, null );
                    if ( results == DialogResult.No )
                    {
                        comboBoxEditCoordinateSystem.SelectedItem = enumList.getOwnEnumValue( _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum );
                        return;
                    }
                }
            }

            // Every accepted change of system empties the stripe and EPSG fields, so the user must
            // pick a zone again.
            SetComboStripeAndEPSG( selectedEntry );

            if ( selectedEntry == WelvaNix.coordSystem.Gauss_Kruger_System )
            {
                // MaxValue is changed before Value in both branches. Otherwise setting 8 under the
                // UTM limit of 7, or moving down from 8, would be clamped by the old limit.
                spinEditPreDecimalEast.Properties.MaxValue = 8;
                spinEditPreDecimalEast.Value = 8;
                spinEditPreDecimalNorth.Value = 7;
                SetOffsetCtrls(true);
            }
            else if ( selectedEntry == WelvaNix.coordSystem.UTM_System )
            {
                spinEditPreDecimalEast.Properties.MaxValue = 7;
                spinEditPreDecimalEast.Value = 7;
                spinEditPreDecimalNorth.Value = 7;
                SetOffsetCtrls(true);
            }
            else
            {
                // Systems other than Gauss_Kruger_System and UTM_System lock the pre-decimal
                // editors and store stripe -1 in the model immediately.
                SetOffsetCtrls(false);
                _Projekt._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe = -1;
            }
        }

        private void SetComboStripeAndEPSG( WelvaNix.coordSystem coord )
        {
            // The zone list is always cleared. Only Gauss_Kruger_System and UTM_System refill it
            // from GetValidZones and enable the combo.
            comboCoordinateStripe.Properties.Items.Clear();
            if ( coord == WelvaNix.coordSystem.Gauss_Kruger_System || coord == WelvaNix.coordSystem.UTM_System )
            {
                comboCoordinateStripe.Enabled = true;
                comboCoordinateStripe.Properties.Items.AddRange( _Projekt._Projektinformationen._ProjektBaustelleInformationen.GetValidZones( coord ) );
            }
            else
            {
                comboCoordinateStripe.Enabled = false;
            }
            comboCoordinateStripe.ResetText();
            textEPSG.ResetText();
        }

        private void SetOffsetCtrls( bool isEnabeled )
        {
            // Disabling moves both pre-decimal spins to their current MaxValue and zeroes the
            // north offset.
            if ( !isEnabeled )
            {
                spinEditPreDecimalEast.Value = spinEditPreDecimalEast.Properties.MaxValue;
                spinEditPreDecimalNorth.Value = spinEditPreDecimalNorth.Properties.MaxValue;
                textOffsetHoch.EditValue = 0;
            }
            spinEditPreDecimalEast.Enabled = isEnabeled;
            spinEditPreDecimalNorth.Enabled = isEnabeled;
            butShowMap.Enabled = isEnabeled;
        }

        private void butTest_Click( object sender, EventArgs e )
        {
            Test_EPSG( true );
        }

        private int GetCurrentStripe()
        {
            // Returns 0 for any non-integer text, including empty, and callers treat 0 as "no
            // stripe chosen".
            if ( int.TryParse( comboCoordinateStripe.Text, out var stripe ) )
                return stripe;
            return 0;
        }

        private void Test_EPSG( bool showError )
        {
            WelvaNix.coordSystem selectedEntry = (WelvaNix.coordSystem)( (OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem ).EnumerationValue;

            // Without an assigned system or a stripe number, the EPSG field keeps whatever text it
            // had.
            if ( selectedEntry == WelvaNix.coordSystem.NotAssigned )
                return;

            var stripe = GetCurrentStripe();

            if ( stripe == 0 )
                return;

            // The EPSG code is derived from system, stripe and both pre-decimal counts. When no
            // code exists, the field shows "Unbekanntes Koordinatensystem", and a warning appears
            // only if showError is true.
            if ( Garvotor_coordSysAssistent.TryGetEPSG_Code( selectedEntry, stripe, (int)spinEditPreDecimalEast.Value, (int)spinEditPreDecimalNorth.Value, out var epsg ) )
            {
                textEPSG.Text = epsg.GetDescriptionFromEnumVal();
            }
            else
            {
                if ( showError )
                {
                    DialogResult results = garvotorMessageBox.ShowMessage( "Zone / Zonen liegen ausserhalb des Plangebiets. \n Bitte zurück gehen und Zone / Zonen oder East / North anpassen.", "Warnung", null );
                }
                textEPSG.Text = "Unbekanntes Koordinatensystem";
            }
        }

        private void butShowMap_Click( object sender, EventArgs e )
        {
            WelvaNix.coordSystem selectedEntry = (WelvaNix.coordSystem)( (OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem ).EnumerationValue;
            // The map picker is offered only for Gauss_Kruger_System and UTM_System; any other
            // system stops with a warning.
            switch ( selectedEntry )
            {
                case WelvaNix.coordSystem.Gauss_Kruger_System:
                case WelvaNix.coordSystem.UTM_System:
                    break;

                default:
                    DialogResult results = garvotorMessageBox.ShowMessage( "Zuerst Koordinatensystem auswählen.", "Warnung", null );
                    return;
            }

            gardeZo.frmShowMap f = new gardeZo.frmShowMap( selectedEntry, new List<zendaZa.PickedNeedle>(), new List<zendaZa.PickedNeedle>(), true );

            DialogResult results1 = f.ShowDialog();

            // Only a returned zone number above 1 is copied into the stripe field. For UTM, the
            // east offset preview and EPSG are recomputed with the current east pre-decimal count.
            if ( f.ZoneNumber > 1 )
            {
                comboCoordinateStripe.Text = f.ZoneNumber.ToString();
                if ( f.IsUTM )
                {
                    SetOffsetEastPreview( f.ZoneNumber, (int)spinEditPreDecimalEast.Value );
                    Test_EPSG( true );
                }
            }
        }

        private void SetOffsetEastPreview( int coorsdStripe, int preDecimal )
        {
            WelvaNix.coordSystem selectedEntry = (WelvaNix.coordSystem)( (OwnEnumValue)comboBoxEditCoordinateSystem.SelectedItem ).EnumerationValue;
            // The east offset shown in the read-only field is computed from the system, the stripe
            // and the east pre-decimal count.
            textOffsetRechts.Text = WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.GetEastOffsetByLength( selectedEntry, coorsdStripe, preDecimal ).ToString();
        }

        private void SetOffsetNorthPreview( int preDecimal )
        {
            // The north offset preview depends only on the north pre-decimal count.
            textOffsetHoch.Text = WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.GetNorthOffsetByLength( preDecimal ).ToString();
        }

        /// <summary>
        /// In gewählten Kartendienst für Schichten (Navi wird immer angezeigt!) wählen
        /// </summary>
        private void lookUpEditKartendienst_EditValueChanged( object sender, EventArgs e )
        {
            string kd = "";
            string lay = "";

            // Rows that are not a MapService leave the layer tree unchanged. The service type is
            // set from whether its Land text contains "Bayern".
            if ( !( lookUpEditKartendienst.GetSelectedDataRow() is MapService mapServiceWMS ) )
            {
                return;
            }

            if ( mapServiceWMS.Land.Contains( "Bayern" ) )
            {
                mapServiceWMS.Type = ServiceType.Bayern;
            }
            else
            {
                mapServiceWMS.Type = ServiceType.Other;
            }

            // Der Webservice von Bayern liefert JSON und XML (getCapabilities)
            if ( mapServiceWMS.URL.Contains( "hoehlen" ) )
            {
                // JSON Array auslesen
                kd = requestDataFromUrl( mapServiceWMS.URL + "&f=pjson" );
                // XML Schichten auslesen
                lay = requestDataFromUrl( mapServiceWMS.URL + "?request=getCapabilities" );
                // Schichten in TreeList
                XElement rootf = XElement.Parse( lay );
                // For URLs containing "hoehlen", each descendant element in the capabilities XML
                // that has queryable, name and title attributes becomes a top-level node tagged
                // "Layer". Elements missing any of these are skipped.
                TreeListNode parentForEach = null;
                TreeListNode nodef = null;
                treeListLayer.Nodes.Clear();
                string nameAttribute = "";
                string titleAttribute = "";
                foreach ( XElement layer in rootf.Descendants() )
                {
                    if ( layer.Attribute( "queryable" ) == null )
                    {
                        continue;
                    }
                    else
                    {
                        if ( layer.Attribute( "name" ) != null )
                        {
                            nameAttribute = layer.Attribute( "name" ).Value.ToString();
                            if ( layer.Attribute( "title" ) != null )
                            {
                                titleAttribute = layer.Attribute( "title" ).Value.ToString();
                            }
                            else
                            {
                                continue;
                            }
                            nodef = treeListLayer.AppendNode( new object[] { nameAttribute, titleAttribute }, parentForEach );
                            nodef.Tag = "Layer";
                        }
                    }
                }
            }
            else
            {
                // XML auslesen
                kd = requestDataFromUrl( mapServiceWMS.URL + "?request=GetMap&bbox=187798,5401109,199823,5409694&crs=EPSG:25833&width=420&height=300&layers=Schichtenverzeichniss&format=image/png" );
                // Schichten in TreeList
                XElement rootf = XElement.Parse( kd );
                // For other services, the GetMap response is parsed as XML and each Layer element
                // appends a node tagged "Layer". Any parse or request failure propagates out of
                // this handler.
                TreeListNode parentForEach = null;
                TreeListNode nodef = null;
                TreeListNode nodef1 = null;
                treeListLayer.Nodes.Clear();

                XNamespace ns = "";
                foreach ( XElement layer in rootf.Descendants( ns + "Layer" ) )
                {
                    string leg = layer.Element( ns + "Name" ).Value.ToString();
                    string leg1 = layer.Element( ns + "Title" )?.Value.ToString();
                    string leg2 = layer.Element( ns + "Name" )?.Value.ToString();
                    if ( leg2 == null )
                    {
                        nodef = treeListLayer.AppendNode( new object[] { leg, "" }, parentForEach );
                        nodef.Tag = "Unterschicht";
                    }
                    else
                    {
                        int countAncestors = 0;
                        var Ancestors = layer.Ancestors( ns + "Layer" );
                        foreach ( XElement anc in Ancestors )
                        {
                            countAncestors++;
                        }
                        if ( countAncestors > 0 )
                        {
                            nodef1 = treeListLayer.AppendNode( new object[] { leg, leg2 }, nodef );
                            nodef1.Tag = "Layer";
                        }
                        else
                        {
                            nodef1 = treeListLayer.AppendNode( new object[] { leg, leg2 }, parentForEach );
                            nodef1.Tag = "Layer";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get DataKatalog and Layer Structure
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string requestDataFromUrl( string url )
        {
            // These ServicePointManager settings are process-wide, so they also affect every other
            // request made in the application after this call.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Opens the URL and reads the whole response as text. Nothing is caught here, so
            // network errors reach the caller.
            WebClient wc = new WebClient();
            wc.Encoding = Encoding.UTF8;
            Stream stream = wc.OpenRead( url );
            StreamReader sr = new StreamReader( stream );
            string text = sr.ReadToEnd();

            stream.Close();
            sr.Close();
            return text;
        }

        private void treeListLayer_CustomDrawNodeCheckBox( object sender, CustomDrawNodeCheckBoxEventArgs e )
        {
            // Marking the draw as handled for "Unterschicht" nodes suppresses their checkbox,
            // while all other nodes are drawn with a checkbox as usual.
            if ( e.Node.Tag.ToString() == "Unterschicht" )
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void spinEditPreDecimalEast_EditValueChanged( object sender, EventArgs e )
        {
            // Each change of the east digit count re-checks EPSG with warnings and refreshes the
            // east offset preview for the current stripe.
            Test_EPSG( true );
            SetOffsetEastPreview(GetCurrentStripe(), ( int ) spinEditPreDecimalEast.Value );
        }

        private void spinEditPreDecimalNorth_EditValueChanged( object sender, EventArgs e )
        {
            // Each change of the north digit count re-checks EPSG with warnings and refreshes the
            // north offset preview.
            Test_EPSG( true );
            SetOffsetNorthPreview(( int ) spinEditPreDecimalNorth.Value );
        }

        private void comboCoordinateStripe_SelectedIndexChanged( object sender, EventArgs e )
        {
            // A new zone re-checks EPSG, refreshes both offset previews and clears the "no number"
            // error set by an earlier OK attempt.
            Test_EPSG( true );
            SetOffsetEastPreview( GetCurrentStripe(), ( int ) spinEditPreDecimalEast.Value );
            SetOffsetNorthPreview(( int ) spinEditPreDecimalNorth.Value );
            comboCoordinateStripe.ErrorText = "";
        }

        private void buttonEdit1_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e )
        {
            // Edits the project's Anouri link directly. The ellipsis button opens the picker and
            // clears the link when nothing is picked, the delete button clears it, and any other
            // button returns without refreshing the UI.
            var lv = _Projekt._Projektinformationen.AnouriProject;
            switch ( e.Button.Kind )
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis:

                    var prj = GAEB365ProjectPicker.PickProject( out var lvl );
                    if ( prj == null )
                    {
                        lv.Clear();
                        break;
                    }

                    lv.DisplayName = prj.Name;
                    lv.Guid = prj.UId;

                    // A project may be picked without an LV; the LV name then becomes empty and
                    // its id Guid.Empty.
                    lv.CurrentLVName = lvl?.ToString() ?? "";
                    lv.CurrentLVGuid = lvl?.UId ?? Guid.Empty;

                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
                    lv.Clear();
                    break;
                default:
                    return;
            }

            UpdateAnouriUI();
        }

        private void UpdateAnouriUI()
        {
            // Mirrors the stored Anouri project name into the button editor and the LV name into
            // the read-only text field.
            var lv = _Projekt._Projektinformationen.AnouriProject;

            buttonEditAnouriProjectName.Text = lv.DisplayName;
            textEdit1.Text = lv.CurrentLVName;
        }
	}
}
