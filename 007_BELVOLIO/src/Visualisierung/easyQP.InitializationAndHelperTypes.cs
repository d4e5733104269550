/*
 * Sets up the main easyQP form and defines the helper types it works with. The setup runs in a
 * fixed order: it checks the license and starts or stops session monitoring, creates the log
 * folder and log file, and loads config.xml into dsCfg. It then restores the splitter width and
 * the recently used files, groups toolbar, menu and editor controls into arrays, and finally opens
 * a startup or externally requested project. The helper types are a native TVITEM layout, a
 * property-grid object for macro segment data, and a graphic callback that shows cursor
 * coordinates in the status bar. There is also a right-click callback that turns hit objects into
 * a '|'-separated id and opens the horizon context menu, plus a read-only row of point export
 * strings.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Drawing; 
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;


using lorlaZa;
using solvino;
using solvino.garvotor_easyLicenceCheck;
using easyLC;
using telneDor.Client;
using AsyncBridge;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Zusammenfassung für easyQP.
	/// </summary>
	public partial class easyQP : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs every startup step in sequence, and later steps depend on earlier ones. tabV must
        /// exist before fillDataSet, dsCfg must be loaded before the splitter and recent-file rows
        /// are read, and all control arrays are filled before a project is loaded at the end.
        /// </summary>
        private async void initializeMainForm()
        {
            // The XML and table managers receive this form, and tabV is needed further down to
            // load config.xml.
            verV = new BELVOLIO.Datenhaltung.Versionsverwaltung();
            xmlV = new BELVOLIO.Datenhaltung.XMLVerwaltung(this);
            tabV = new BELVOLIO.Datenhaltung.Tabellenverwaltung(this);

            //hide tab page DGM
            tabControlProjektSettings.TabPages.Remove(tabPageDGM);

            #region Banner

            // ApiClient must be initialized before ApiClient.Instance is read on the next line.
            ApiClient.Initialize();
            var licenceServie = new solvino.garvotor_easyLicenceCheck.LicenseCheckService(ApiClient.Instance);      
            var availableLicenses = LicenceManager.Instance.LoadAllAvailableLicenses();
            var aktiveLicenz = LicenceManager.Instance.LoadLastUsedLicense();


            // Online license initialization runs only when this is not an external call and the
            // connectivity check passes. The AsyncHelper blocks until InitializeAsync has
            // finished, so the active license is queried afterwards, not while it is still
            // loading.
            if (!isExternalCall && NetworkHelper.CheckForInternetConnectivity())
            {
                using (var asyncHelper = AsyncHelper.Wait)
                {
                    asyncHelper.Run(LicenceManager.Instance.InitializeAsync());
                }
            }

            //If the active license is a DongleLicense start SessionMonitoring of the active License

            if (DongleHelper.IsThalesLicense(LicenceManager.Instance.GetActiveLicense().Type))
            {
                // Session monitoring runs only for a Thales-type active license; in every other
                // case it is stopped explicitly.
                LicenceManager.Instance.StartSessionMonitoring();
            }
            else
            {
              LicenceManager.Instance.StopSessionMonitoring();
            }
           
            // The easyQP module license decides whether multi-construction is enabled. On failure
            // an error box is shown and Application.Exit is called; on success the form also
            // subscribes to ModulesDeactivated.
            var activationResult = LicenceManager.Instance.ValidateAndEnsureModuleLicense(ModuleRegistry.easyQP);
            if (!activationResult.Success)
            {
              
                DialogResult dr = MessageBox.Show(Localization.Localization.GetText("LICENSE_VALIDATION_MODUL_EASYQP_FAILED"),
                    easyQP.programNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();

            }
            else
            {
                // Register for module deactivation events
                LicenceManager.Instance.ModulesDeactivated += OnModulesDeactivated;
                isMultiConstructionEnabled = true;

            }
            // Without multi-construction the profile tree shows no checkboxes and the KM point
            // position menu entry is hidden.
            if (!isMultiConstructionEnabled)
            {
                tvQuerprofil.CheckBoxes = false;
                miKMPointPosition.Visible = false;
            }

            // Timer Interval is in milliseconds, so the license timer ticks every 30 seconds.
            timerLicence.Interval = 30000;
            timerLicence.Enabled = true;

            #endregion
            
            //Prüfung, ob da log-Ordner vorhanden ist, ansonsten anlegen!!!
            if (!Directory.Exists(logDir))
            {
                // Directory.CreateDirectory also creates any missing parent folders of logDir.
                DirectoryInfo di = Directory.CreateDirectory(logDir);
            }
            //Prüfung, ob die Startup-Log-Datei vorhanden ist, ansonsten anlegen!!!
            if (!File.Exists(logDir + "\\easyQP.log"))
            {
                // The file is created, not appended to (append is false), with three localized
                // lines. This branch runs only when easyQP.log is absent, so an existing log is
                // never rewritten here.
                StreamWriter sw = new StreamWriter(logDir + "\\easyQP.log", false);
                sw.WriteLine(Localization.Localization.GetText("easyQP_logfile_open_message"));
                sw.WriteLine(Localization.Localization.GetText("easyQP_logfile_normal_end_message"));
                sw.WriteLine(Localization.Localization.GetText("easyQP_logfile_abnormal_end_message"));
                sw.Close();
            }

            //DataSet-Inhalt laden
            dsCfg = tabV.fillDataSet(configDir + "\\config.xml", true, hasInvalidProjectFile, isProjLoaded, false);
            if (dsCfg == null)
            {
                Environment.Exit(0);
            }
            //Config-Daten zur Tabelle hinzufügen
            if (dsCfg.Tables["cfg_strings"].Rows.Count == 0)//Datensatz anlegen, falls nicht vorhanden
            {
                // An empty cfg_strings table gets one default row, with split position 172 and an
                // empty grid width string, and the row is written back to config.xml. This
                // guarantees that Rows[0] exists for the reads below.
                MessageBox.Show(Localization.Localization.GetText("Config_file_partitially_lost_message"));
                DataRow dr2 = dsCfg.Tables["cfg_strings"].NewRow();
                dr2["position_of_split"] = 172;
                dr2["datagridwidthpercent"] = "";
                dsCfg.Tables["cfg_strings"].Rows.Add(dr2);
                dsCfg.WriteXml(configDir + "\\config.xml");
            }
            // The splitter width is applied only when the stored text is non-empty and parses to a
            // value above zero. For example, "172" sets panel2.Width to 172, while "0" leaves the
            // designer width. Non-numeric text makes int.Parse throw.
            if (dsCfg.Tables["cfg_strings"].Rows[0]["position_of_split"].ToString() != "")
            {
                if (int.Parse(dsCfg.Tables["cfg_strings"].Rows[0]["position_of_split"].ToString()) > 0)
                {
                    panel2.Width = int.Parse(dsCfg.Tables["cfg_strings"].Rows[0]["position_of_split"].ToString());
                }
            }

            //Initialisieren der Dateipfade im Menü "Zuletzt genutzte Dateien"
            menuItemArrayRUF = new ToolStripMenuItem[5];
            menuItemArrayRUF[0] = miRUF1;
            menuItemArrayRUF[1] = miRUF2;
            menuItemArrayRUF[2] = miRUF3;
            menuItemArrayRUF[3] = miRUF4;
            menuItemArrayRUF[4] = miRUF5;

            // Each usable config row appends two flat entries, name then path, so names sit at
            // even and paths at odd indexes of recentlyUsedList. A row is skipped when its name or
            // path is blank or "-". For example, rows (A, C:\a.ddg) and (-, -) give ["A",
            // "C:\a.ddg"].
            for (int pp = 0; pp < dsCfg.Tables["recentlyusedfiles"].Rows.Count; pp++)
            {
                if (dsCfg.Tables["recentlyusedfiles"].Rows[pp]["name"].ToString().Trim() != "")
                {
                    if (dsCfg.Tables["recentlyusedfiles"].Rows[pp]["path"].ToString().Trim() != "")
                    {
                        if (dsCfg.Tables["recentlyusedfiles"].Rows[pp]["name"].ToString().Trim() != "-")
                        {
                            if (dsCfg.Tables["recentlyusedfiles"].Rows[pp]["path"].ToString().Trim() != "-")
                            {
                                recentlyUsedList.Add(dsCfg.Tables["recentlyusedfiles"].Rows[pp]["name"].ToString().Trim());
                                recentlyUsedList.Add(dsCfg.Tables["recentlyusedfiles"].Rows[pp]["path"].ToString().Trim());
                            }
                        }
                    }
                }
            }
            //ZU&-Datei-Menü-Einträge deaktivieren, da noch keine Version geöffnet ist
            enableRecentlyUsedMenuItems("", "", false);

            graphicControlMain.InitConstructionButtons();

            // define button group
            buttonArray = new ToolStripItem[29];
            buttonArray[0]  = tbBNew;
            buttonArray[1]  = tbBOpen;
            buttonArray[2]  = tbBSave;
            buttonArray[3]  = tbBLDrucken;
            buttonArray[4]  = tbBHLDrucken;
            buttonArray[5]  = tbBPDrucken;
            buttonArray[6]  = tbBCAbs;
            buttonArray[7]  = tbBCRel;
            buttonArray[8]  = tbBCPol;
            buttonArray[9]  = tbBCNA;
            buttonArray[10] = tbBCNH;
            buttonArray[11] = tbBCNL;
            buttonArray[12] = tbBCNHZ;
            buttonArray[13] = tbBCHL;
            buttonArray[14] = tbBCNN;
            buttonArray[15] = tbBCParallel;
            buttonArray[16] = tbBCOffset;
            buttonArray[17] = tbBCCopy;
            buttonArray[18] = tbBVerticalMM;
            buttonArray[19] = tbBCConnectHorizons;
            buttonArray[20] = tbBCMessung;
            buttonArray[21] = tbBUndo;
            buttonArray[22] = tbBRedo;
            buttonArray[23] = tbBZoomFull;
            buttonArray[24] = toolStripButtonClipRegion;
            buttonArray[25] = tbBStationFirst;
            buttonArray[26] = tbBStationPrev;
            buttonArray[27] = tbBStationNext;
            buttonArray[28] = tbBStationLast;

            // define menu group
            menuItemArray = new ToolStripMenuItem[53];
            menuItemArray[0]  = miNeu;
            menuItemArray[1]  = miOpen;
            menuItemArray[2]  = miSave;
            menuItemArray[3]  = miSaveAs;
            menuItemArray[4]  = miPrintL;
            menuItemArray[5]  = miPrintHL;
            menuItemArray[6]  = miPrintSurface;
            menuItemArray[7]  = miPrintSurfaceElling;
            menuItemArray[8]  = höhendifferenzRechnenToolStripMenuItem;
            menuItemArray[9]  = miPrintP;
            menuItemArray[10] = miREBImport;
            menuItemArray[11] = miREBExport;
            menuItemArray[12] = mi3DPunktExport;
            menuItemArray[13] = miExcelImport;
            menuItemArray[14] = miRUF;
            menuItemArray[15] = miRestoreBackup;
            menuItemArray[16] = miClose;
            menuItemArray[17] = miCPabs;
            menuItemArray[18] = miCPrel;
            menuItemArray[19] = miCPpol;
            menuItemArray[20] = miCNA;
            menuItemArray[21] = miCNH;
            menuItemArray[22] = miCNL;
            menuItemArray[23] = miCNHZ;
            menuItemArray[24] = miCPHZL;
            menuItemArray[25] = miCPHA;
            menuItemArray[26] = miCPNNP;
            menuItemArray[27] = miCNN;
            menuItemArray[28] = miCPar;
            menuItemArray[29] = miCOff;
            menuItemArray[30] = miVerticalMM;
            menuItemArray[31] = miCConnectHorizons;
            menuItemArray[32] = miCPCCopy;
            menuItemArray[33] = miCMeasure;
            menuItemArray[34] = miCMeasureVertical;
            menuItemArray[35] = miCDelPoint;
            menuItemArray[36] = miCDelHor;
            menuItemArray[37] = miCInterpol;
            menuItemArray[38] = horizonteSchliessenToolStripMenuItem;
            menuItemArray[39] = miSFirst;
            menuItemArray[40] = miSPrev;
            menuItemArray[41] = miSNext;
            menuItemArray[42] = miSLast;
            menuItemArray[43] = miSNew;
            menuItemArray[44] = miSCopy;
            menuItemArray[45] = miSDel;
            menuItemArray[46] = miSCurveStat;
            menuItemArray[47] = miRStart;
            menuItemArray[48] = miRStop;
            menuItemArray[49] = miRPlayer;
            menuItemArray[50] = miEOptions;
            menuItemArray[51] = miHAbout;
            menuItemArray[52] = miHPDF;

            // group controls in easyQP
            fdControlArrayToolStrip = new ToolStripItem[6];
            fdControlArrayToolStrip[0] = toolStripButtonFDAnfügen;
            fdControlArrayToolStrip[1] = toolStripButtonFDEinfügen;
            fdControlArrayToolStrip[2] = toolStripButtonFDEditieren;
            fdControlArrayToolStrip[3] = toolStripButtonFDLöschen;
            fdControlArrayToolStrip[4] = toolStripButtonFDSave;
            fdControlArrayToolStrip[5] = toolStripButtonFDDiscard;
            
            posControlArrayToolStrip = new ToolStripItem[6];
            posControlArrayToolStrip[0] = toolStripButtonPosAnfügen;
            posControlArrayToolStrip[1] = toolStripButtonPosEditieren;
            posControlArrayToolStrip[2] = toolStripButtonPosLöschen;
            posControlArrayToolStrip[3] = toolStripButtonPosSave;
            posControlArrayToolStrip[4] = toolStripButtonPosDiscard;
            posControlArrayToolStrip[5] = toolStripButtonPosLV;

            // Controls of the advanced surface editor. comboBoxFDVonStation, comboBoxFDBisStation
            // and dgSurface also appear in fdControlArraySimple, so code acting on either group
            // reaches these shared controls.
            fdControlArrayAdvanced = new Control[21];
            fdControlArrayAdvanced[0] = comboBoxFDVonStation;
            fdControlArrayAdvanced[1] = comboBoxFDBisStation;
            fdControlArrayAdvanced[2] = comboBoxFDHO1Advanced;
            fdControlArrayAdvanced[3] = buttonFDHO1Advanced;
            fdControlArrayAdvanced[4] = comboBoxFDHO2Advanced;
            fdControlArrayAdvanced[5] = buttonFDHO2Advanced;
            fdControlArrayAdvanced[6] = comboBoxFDKFOAdvanced;
            fdControlArrayAdvanced[7] = maskedTextBoxDeltaZFDHO;
            fdControlArrayAdvanced[8] = comboBoxFDHU1Advanced;
            fdControlArrayAdvanced[9] = buttonFDHU1Advanced;
            fdControlArrayAdvanced[10] = comboBoxFDHU2Advanced;
            fdControlArrayAdvanced[11] = buttonFDHU2Advanced;
            fdControlArrayAdvanced[12] = comboBoxKFUAdvanced;
            fdControlArrayAdvanced[13] = maskedTextBoxDeltaZFDHU;
            fdControlArrayAdvanced[14] = comboBoxFDHLAdvanced;
            fdControlArrayAdvanced[15] = buttonFDHLAdvanced;
            fdControlArrayAdvanced[16] = textBoxFDHLmAdvanced;
            fdControlArrayAdvanced[17] = comboBoxFDHRAdvanced;
            fdControlArrayAdvanced[18] = buttonFDHRAdvanced;
            fdControlArrayAdvanced[19] = textBoxFDHRmAdvanced;
            fdControlArrayAdvanced[20] = dgSurface;

            // Controls of the simple surface editor: one combo box and button per horizon side
            // instead of the paired advanced ones.
            fdControlArraySimple = new Control[11];
            fdControlArraySimple[0] = comboBoxFDVonStation;
            fdControlArraySimple[1] = comboBoxFDBisStation;
            fdControlArraySimple[2] = comboBoxFDHOSimple;
            fdControlArraySimple[3] = buttonFDHOSimple;
            fdControlArraySimple[4] = comboBoxFDHUSimple;
            fdControlArraySimple[5] = buttonFDHUSimple;
            fdControlArraySimple[6] = comboBoxFDHLSimple;
            fdControlArraySimple[7] = buttonFDHLSimple;
            fdControlArraySimple[8] = comboBoxFDHRSimple;
            fdControlArraySimple[9] = buttonFDHRSimple;
            fdControlArraySimple[10] = dgSurface;

            // Position editing controls, including the grid dgPositionen.
            posControlArray = new Control[6];
            posControlArray[0] = maskedTextBoxPosOZ;
            posControlArray[1] = maskedTextBoxPosREBOZ;
            posControlArray[2] = maskedTextBoxPosComment;
            posControlArray[3] = comboBoxPosMeaning;
            posControlArray[4] = dgPositionen;
            posControlArray[5] = maskedTextBoxBerechnungsnummer;

            // The six horizon combo boxes of the advanced editor, a subset of
            // fdControlArrayAdvanced without the buttons and text boxes.
            fdHorizonComboBoxesAdvanced = new ComboBox[6];
            fdHorizonComboBoxesAdvanced[0] = comboBoxFDHO1Advanced;
            fdHorizonComboBoxesAdvanced[1] = comboBoxFDHO2Advanced;
            fdHorizonComboBoxesAdvanced[2] = comboBoxFDHU1Advanced;
            fdHorizonComboBoxesAdvanced[3] = comboBoxFDHU2Advanced;
            fdHorizonComboBoxesAdvanced[4] = comboBoxFDHLAdvanced;
            fdHorizonComboBoxesAdvanced[5] = comboBoxFDHRAdvanced;

            //Hier vor der Initialisierung angeben, dass die Höhenaufmaße in den Maskierten Textboxen Zhoehenaufmaß double-Typen sind, OK!!! Dann werden die " " unterdrückt!
            maskedTextBoxDeltaZFDHO.ValidatingType = typeof(double);
            // With ValidatingType set to double, MaskedTextBox parses its text as a double when
            // validating. Both height boxes get this before a project is loaded below.
            maskedTextBoxDeltaZFDHU.ValidatingType = typeof(double);

            // Project choice follows a fixed priority. A startup parameter comes first. An
            // external call then either creates a new project or opens path\name.ddg; for example,
            // path C:\P and name X give C:\P\X.ddg. If that file does not exist, an empty new
            // project is created with blank path and name.
            if (isStartupProjekt)//von Startparameter geöffnen
            {
                loadProjektClick(startupProjektName);
            }
            else if (isExternalCall)
            {
                if (isNewProjektCall)//neu anlegen
                {
                    newProjektClick(externalCallProjektPath, externalCallProjektName);
                }
                else//von Dateien geöffnen
                {
                    if (File.Exists(externalCallProjektPath + @"\" + externalCallProjektName + @".ddg"))
                    {
                        loadProjektClick(externalCallProjektPath + @"\" + externalCallProjektName + @".ddg");
                    }
                    else
                    {
                        newProjektClick("", "");
                    }
                }
            }

            // Reading BackColor returns the effective color, including an inherited one. Assigning
            // it back stores that color as an explicitly set value on the combo box.
            comboBoxFDVonStation.BackColor = comboBoxFDVonStation.BackColor;
            // The graphic data source is flagged ready only after every setup step and any project
            // load above have run.
            lorlaZa.graphicDataSource.ApplicationContextReady = true;
        }

        /// <summary>
        /// Delegate signature for calls that target one cell (row index, column index) of a given
        /// DataGridView.
        /// </summary>
        private delegate void ChangeRow(int rowIndex, int columnIndex, DataGridView dgTmp);
		
		/// <summary>
		/// TVITEM structure.
		/// typedef struct _TVITEM {
		///	UINT mask;
		/// HTREEITEM hItem;
		/// UINT state;
		/// UINT stateMask;
		/// LPTSTR pszText;
		/// int cchTextMax;
		/// int iImage;
		/// int iSelectedImage;
		/// int cChildren;
		/// LPARAM lParam;
		/// } TVITEM, *LPTVITEM;
		/// </summary>
		public struct TVITEM
		{
			/// <summary>
			/// Fields follow the native TVITEM order listed in the summary. A C# struct is laid out
			/// sequentially by default, so reordering or inserting fields would break marshaling to
			/// the tree view.
			/// </summary>
			public int mask;
			public IntPtr hItem;
			public int state;
			public int stateMask;
			/// <summary>
			/// LPTStr marshals the string as a pointer to a platform-default string, which is
			/// Unicode on Windows NT based systems.
			/// </summary>
			[ MarshalAs( UnmanagedType.LPTStr ) ]
			public string lpszText;
			/// <summary>
			/// Size of the text buffer in characters, as the native structure expects.
			/// </summary>
			public int cchTextMax;
			public int iImage;
			public int iSelectedImage;
			public int cChildren;
			public IntPtr lParam;
		}
	}

    /// <summary>
    /// This class represent the properties of the makro
    /// </summary>
    [DefaultProperty("SegmentNummer")]
    public class PropertySettings 
    {


        Color toolbarColor = Color.FromArgb(101, 179, 58);
        /// <summary>
        /// These defaults give a fresh instance 4 segments with segment 1 current and empty strings
        /// for length, construction and slope.
        /// </summary>
        private int segmentCount = 4;
        private int segmentNumber = 1;
        private string längeString = "";
        private string konstruktionString = "";
        /// <summary>
        /// The initial name matches the DefaultValue attribute on Name. The PropertyGrid therefore
        /// shows it in non-bold type and can reset the property to it.
        /// </summary>
        private string makroNameString = "Testmakro";
        private string neigungString = "";


        public PropertySettings()
        {

        }//end of constructor


        /// <summary>
        /// Name des Makros
        /// </summary>
        [DefaultValue("Testmakro")]
        [ReadOnly(false)]
        [Category("Makrodaten")]
        [Description("der Name des Makros")]
        public string Name
        {
            get
            {
                return makroNameString;
            }

            set
            {
                makroNameString = value;
            }
        }

        /// <summary>
        /// Anzahl der enthaltenen Segmente
        /// </summary>
        [ReadOnly(true)]
        [Category("Makrodaten")]
        [Description("Anzahl der enthaltenen Segmente")]
        public int AnzahlSegmente
        {
            // ReadOnly(true) only stops editing in a PropertyGrid; code can still set the value
            // through this setter.
            get
            {
                return segmentCount;
            }

            set
            {
                segmentCount = value;
            }
        }



        /// <summary>
        /// SegmentNummer
        /// </summary>
        [Description("die Nummer des aktuellen Segments")]
        [ReadOnly(true)]
        [Category("Segmentdaten")]
        public int SegmentNummer
        {
            // SegmentNummer is also the DefaultProperty, so a PropertyGrid selects it first.
            // Nothing here checks it against AnzahlSegmente.
            get
            {
                return segmentNumber;
            }

            set
            {
                segmentNumber = value;
            }
        }


        /// <summary>
        /// Neigung
        /// </summary>
        [Category("Segmentdaten")]
        [Description("die Neigung des aktuellen Segments")]
        [ReadOnly(false)]
        public string Neigung
        {
            // Slope is kept as free text; no parsing or range check is done here.
            get
            {
                return neigungString;
            }
            set
            {
                neigungString = value;
            }
        }


        /// <summary>
        /// Länge
        /// </summary>
        [ReadOnly(false)]
        [Category("Segmentdaten")]
        [Description("die Neigung des aktuellen Segments")]
        public string Länge
        {
            // Length is also free text and editable in the grid, like Neigung.
            get
            {
                return längeString;
            }

            set
            {
                längeString = value;
            }
        }

        /// <summary>
        /// Konstruktion
        /// </summary>
        [Description("die Konstruktionsart des aktuellen Segments")]
        [ReadOnly(true)]
        [Category("Segmentdaten")]
        public string Konstruktion
        {
            // Construction type is read-only in the grid and set only through code.
            get
            {
                return konstruktionString;
            }

            set
            {
                konstruktionString = value;
            }
        }
    }//end of class


    // implementation of the user interface for isl_graphic.dll
    public class LocalGraphicWindowInterface2D : GraphicToUserInterfaceBaseClass
    {
        /// <summary>
        /// The form is looked up once, when this object is constructed, so the form returned by
        /// easyQP.Get at that moment is the one that receives every later call.
        /// </summary>
        public easyQP mainForm = easyQP.Get();

        public
            LocalGraphicWindowInterface2D()
        {
        }//end of constructor


        #region virtuelle Funktionen

        /// <summary>
        /// Mit dieser Funktion wird beim Zoomen, Verschieben und bewegen der Maus die Anzeige der x und y Koordinaten an die aktuelle Position angepasst.
        /// Der x- und y-Wert werden mit der Funktion setCoordText in der Statusleiste angezeigt.
        /// </summary>
        /// <param name="xc">aktuelle x-Wert</param>
        /// <param name="yc">aktuelle y-Wert</param>
        /// <param name="sxc">aktuelle Teilstrecken-Länge</param>
        /// <param name="syc">aktuelle Aufmaß-Wert</param>
        public override void DrawCoordText(double xc, double yc, double sxc, double syc)
        {                                                 
            // Only xc and yc reach the status bar, rounded to two decimals using the current
            // culture. For example, 3.14159 becomes "3.14", or "3,14" under a German culture.
            mainForm.setCoordText(String.Format("{0:0.00}", xc), String.Format("{0:0.00}", yc));
        }

        #endregion
    }//end of class

    public class InputCallback : GraphicInputInterfaceBase

    {
        public
            InputCallback()
        {
        }//end of constructor


        /// <summary>
        /// Resolves the objects near the right-clicked world point into one '|'-separated id.
        /// Depending on what is hit, it either selects a point in the data grid or opens the
        /// horizon context menu.
        /// </summary>
        public override void MouseDownRight(double mousex, double mousey, double worldx, double worldy)
        {
            try
            {
                string objectId = "";

                List<Object> mousePointObjects = new List<Object>();
                // The hit objects are collected into mousePointObjects. If this call returns
                // false, objectId stays empty, and the empty string splits to [""], which does not
                // match the horizon prefix below, so no menu opens.
                if (SelectMultipleObjects(worldx, worldy, 0.2, mousePointObjects) == true)
                {
                    if (mousePointObjects.Count > 1)
                    {
                        PointSelectDialog dlg;
                        // suche in Segmentpunkten, ob Ergebnis vorhanden 
                        for (int index = 0; index < mousePointObjects.Count; index++)
                        {
                            // With several hits, the first 3D point wins. Its id fields at index 1
                            // and 3 select the matching grid row, and the method returns without a
                            // context menu; an id with fewer than four parts throws and ends in
                            // the catch below.
                            if (mousePointObjects[index] is displayObjectPoint3D)
                            {

                                // ConnectedObject must be a string; any other type causes an
                                // InvalidCastException, which the catch below absorbs.
                                objectId = (string) ((displayObjectPoint3D) mousePointObjects[index]).ConnectedObject;
                                string[] horİzontLİneValues = objectId.Split('|');

                                easyQP.Get().selectPointInDataGridView(horİzontLİneValues[1].ToString(),horİzontLİneValues[3].ToString());

                                return;
                            }
                        }
                        dlg = new PointSelectDialog();
                        // Without a 3D point, the dialog receives every hit with the
                        // EasyQP-PointHorizonLine type. A false result from initializeListValues
                        // aborts the click.
                        if (dlg.initializeListValues(mousePointObjects, "EasyQP-PointHorizonLine") == false) return;

                        // The dialog is shown at the last clicked mouse position only when no
                        // object string is preselected; otherwise the preselected string is used
                        // directly.
                        if (dlg.ActSelectedObjectString == "")
                        {
                            dlg.Location = easyQP.Get().actualClickedMousePositionPoint;
                        
                            DialogResult dlgResult = dlg.ShowDialog();
                        }

                        objectId = dlg.ActSelectedObjectString;
                    }
                    else if (mousePointObjects.Count == 1)
                    {
                        // A single hit is used only when it is a connected visible display object;
                        // otherwise objectId stays empty and no menu opens.
                        if (mousePointObjects[0] is displayListConnectedVisibleObject)
                        {
                            objectId = (string) ((displayListConnectedVisibleObject) mousePointObjects[0]).ConnectedObject;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // Object-String trennen
                easyQP.GlobalInstance.rightClickHorizonValues = objectId.Split('|');
                // Only ids whose first field is EasyQP-PointHorizonLine open the horizon menu. The
                // mouse position is stored for the menu handlers, and the menu appears at the
                // client point offset by (+5, +60) and converted to screen coordinates. For
                // example, a click at (100, 200) uses client point (105, 260).
                if (easyQP.GlobalInstance.rightClickHorizonValues[0].ToString() == "EasyQP-PointHorizonLine")
                {
                    easyQP.GlobalInstance.rightClickedHorizonXPosition = mousex;
                    easyQP.GlobalInstance.rightClickedHorizonYPosition = mousey;
                    easyQP.GlobalInstance.contextMenuHorizon.Show(
                        easyQP.GlobalInstance.PointToScreen(new Point((int) mousex + 5, (int) mousey + 60)));
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Holds one exported point as eight strings that are fixed at construction and exposed only
    /// through getters, so an instance never changes afterwards.
    /// </summary>
    public class PointExportObject
    {
        private string stringnummer = "";

        private string stringstation = "";

        private string stringpunktname = "";

        private string stringabstand = "";

        private string stringrechts = "";

        private string stringhoch = "";

        private string stringhöhe = "";

        private string stringhorizont = "";

        /// <summary>
        /// All parameters are strings, so arguments passed in the wrong order compile without
        /// error. Callers must follow the order nummer, station, punktname, abstand, rechts, hoch,
        /// höhe, horizont.
        /// </summary>
        public PointExportObject(string nummer, string station, string punktname, string abstand, string rechts, string hoch, string höhe, string horizont)
        {
            stringnummer = nummer;
            stringstation = station;
            stringpunktname = punktname;
            stringabstand = abstand;
            stringrechts = rechts;
            stringhoch = hoch;
            stringhöhe = höhe;
            stringhorizont = horizont;
        }

        /// <summary>
        /// Each property returns its value exactly as passed in, with no formatting or parsing.
        /// </summary>
        public string Nummer
        {
            get { return stringnummer; }
        }
        public string Station
        {
            get { return stringstation; }
        }
        public string Punktname
        {
            get { return stringpunktname; }
        }
        public string Abstand
        {
            get { return stringabstand; }
        }
        public string Rechts
        {
            get { return stringrechts; }
        }
        public string Hoch
        {
            get { return stringhoch; }
        }
        public string Höhe
        {
            get { return stringhöhe; }
        }
        public string Horizont
        {
            get { return stringhorizont; }
        }
    }
} // end namespace
