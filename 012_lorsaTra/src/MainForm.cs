/*
 * Part of the main ribbon form that opens a project and keeps the shell's panels, gallery and
 * toolbars in step with it. loadProjectData copies the form's ProjectPath and FileName into the
 * Projekt singleton, and handleData later reads them back from there when it starts the KM and AM
 * module projects. handleData derives the project's file paths, loads an existing project or
 * creates a new one, and then shows a module in galleryDropDown1 when the project and licence
 * allow it. serializeData writes the toolbar button layout to System.xml in the configuration
 * folder, and deserializeData reads that file back into the module ribbons. Other members react to
 * licence changes, point updates and dock-panel content, or start a repeating timer.
 */
using DevExpress.Utils.Internal;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.Layout;
using WelvaNix;
using WeldeLin;
using ObreDex;
using lorlaVex;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using solvino;
using zendaZa;
using static zendaZa.torvaRel.ContextControlManagement;
using fennoNor;
using DevExpress.Utils;
using lorsaTra.easyCAD;
using System.Timers;
using DevExpress.XtraBars.Ribbon.Gallery;
using caltaBex;
using torvaRel;
using easyLC;
using static lorlaZa.graphicDataSource;
using System.Xml;
using System.Xml.Serialization;
using garvotor_ = solvino.JsonSerialisationStartBar;
using fenreNo;

namespace lorsaTra
{
    public partial class MainForm : garvotorRibbonBase, solvino.garvotor_common.IMainForm, fennoNor.garvotor_common.IFormRoot
    {
        /// <summary>
        /// Each read builds a new MainFormRibbonStatus around this form, so no state carries over
        /// from one access to the next.
        /// </summary>
        private MainFormRibbonStatus ribbonStatus => new MainFormRibbonStatus(this);

        #region Methoden
        /// <summary>
        /// Entfernt überzählige Controls gleichen Typs aus dem rechten DockPanel
        /// </summary>
        public void RemoveMultipleDockPanelRightControls()
        {
            // Holds the controls that are kept, in reverse of their order in the panel.
            List<System.Windows.Forms.Control> uniqueControls = new List<System.Windows.Forms.Control>();
            int anzahl = 0;
            bool isOk = true;
            // Walks from the last control to the first, so the controls with the highest indices
            // win when a type has too many. For example, five controls of type A at indices 0–4
            // followed by a B keep B and A4 to A1, and drop A0.
            for (int i = dockPanelRight.ControlContainer.Controls.Count - 1; i >= 0; i--)
            {
                // anzahl counts this control plus each control of the same type already kept. It
                // reaches 5 only when four are already kept, so at most four controls of any one
                // type survive.
                anzahl = 1;
                isOk = true;
                foreach (System.Windows.Forms.Control con in uniqueControls)
                {
                    if (dockPanelRight.ControlContainer.Controls[i].GetType() == con.GetType())
                    {
                        anzahl++;

                    }
                    // The check runs inside the inner loop, so isOk stays false once the limit is
                    // passed, even if later list entries have a different type.
                    if (anzahl > 4) { isOk = false; }
                }
                if (isOk == true) { uniqueControls.Add(dockPanelRight.ControlContainer.Controls[i]); }


            }
            // Puts the kept controls back into their original relative order before the container
            // is refilled.
            uniqueControls.Reverse();
            dockPanelRight.ControlContainer.Controls.Clear();
            dockPanelRight.ControlContainer.Controls.AddRange(uniqueControls.ToArray());
        }



        /// <summary>
        /// Shows only easting and northing, with three decimals in the current culture. For
        /// example, xc = 1234.5 gives "E: 1234.500".
        /// </summary>
        public void DisplayCoordData(double xc, double yc, double sxc, double syc)
        {
            label_Koordinaten.Caption = "E: " + string.Format("{0:0.000}", xc) + "      N: " + string.Format("{0:0.000}", yc);
        }

        /// <summary>
        /// Gives each control that implements IControlFormCloseEvent its close call before the
        /// panel empties. Only the right panel is also hidden afterwards.
        /// </summary>
        public void clearControlsDockPanel(bool isLeft)
        {
            if (isLeft)
            {
                foreach (IControlFormCloseEvent iControl in this.dockPanelLeft.ControlContainer.Controls.OfType<IControlFormCloseEvent>())
                {
                    iControl.ICallControlEventFormClose();
                }

                this.dockPanelLeft.ControlContainer.Controls.Clear();
            }
            else
            {
                foreach (IControlFormCloseEvent iControl in this.dockPanelRight.ControlContainer.Controls.OfType<IControlFormCloseEvent>())
                {
                    iControl.ICallControlEventFormClose();
                }

                this.dockPanelRight.ControlContainer.Controls.Clear();
                this.dockPanelRight.HideImmediately();
            }
        }

        /// <summary>
        /// Loads the project information first, then overwrites path and plan name with the form's
        /// values, so these two fields always match ProjectPath and FileName.
        /// </summary>
        private void loadProjectData()
        {
            bool isOk = Projekt.LoadCurrentProjektInformations();

            Projekt._Instance._Projektpfad = ProjectPath;
            Projekt._Instance._Planname = FileName;

        }

        private void handleData()
        {
            // The project file lies in the project folder and is named after the plan as the start bar
            // names it, e.g. folder "Baustelle" and plan "Plan" give "Baustelle\Plan.garvotor0.json"
            // (joined for the running system).
            string xmlPath = Path.Combine(ProjectPath, FileName + ".garvotor0.json");

            // The same path is assigned again in the existing-file branch, after the licence and
            // location paths are set.
            projectManagermentInterface._Instance.CurrentMasterProject.CompleteProjectPath = xmlPath;

            // übergebe XML Pfad ! 
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.ExternalFilePath.SetFileNameComplete(Path.Combine(ProjectPath, "Punkte.txt"));
           // The bill-of-quantities file is named after the plan. For example, plan "Plan" gives
           // "Leistungsverzeichnis_Plan.ldb.xml" in the project folder.
           projectManagermentInterface._Instance.CurrentMasterProject.GaebConnection.ExternalFilePath.SetFileNameComplete(Path.Combine(ProjectPath, "Leistungsverzeichnis_" + FileName + ".ldb.xml"));

           // The start-bar settings are read on every open, and two flags are copied into static
           // Projekt fields before the project itself loads.
           garvotor_.projectSettings projectSetting = garvotor_.DeserializeProjectSettings();
           Projekt._isCoordAssistant = projectSetting._startCoordAssistant;
           Projekt._isHardwareAcceleration = projectSetting._hardwareAcceleration;

            if (!Projektverwaltung._Instance._IsNewFile)
            {
                string message;

                // An incompatible file stops handleData here, so no modules load and the gallery
                // stays unchanged.
                if (!caldero.SerializationTool.CheckFileVersionValid(xmlPath, out message))
                {
                    message += Environment.NewLine + Environment.NewLine + "Das Programm wird jetzt beendet." ;

                    // Set before Close is called, so the flag is already true while the form
                    // closes.
                    this.IsLastClosing = true;

                    SplashScreenBaustellenManager.Stop();

                    DialogResult dialogResult = garvotorMessageBox.ShowMessage(message, "Hinweis: Die gewählte Datei ist nicht mit dem easyBSM kompatibel!");

                    this.Close();

                    return;
                }
                
                ///Zu öffnende Datei laden - gelesen von xml-Datei
                easyLC.LicenceManager lm = easyLC.LicenceManager.Instance;

                // The licence manager gets the project folder before the project is loaded.
                lm.SetCurrentProjectPath(ProjectPath); //PlanlizenzenProductkeys aus Datei lesen 

                zalsaRio.locationManager.LocationExternalFile.CorrectedPath = Path.GetDirectoryName(xmlPath);
                projectManagermentInterface._Instance.CurrentMasterProject.CompleteProjectPath = xmlPath;

                // A fresh StyleManagement instance is installed before loading, so styles from any
                // earlier project are not reused.
                StyleManagement.SetInstance(new StyleManagement());

                projectManagermentInterface._Instance.CallLoadCompleteProjects(); // ruft auf:  DataBase.LoadFileMasterXML();
                // Clearing after the load makes the loaded state the start of the undo history.
                ixderen.baseModuleInterface._Instance.ClearUndoStack();
            }
            else
            {
                projectManagermentInterface._Instance.CurrentMasterProject.PerformCreateNewProject();
                projectManagermentInterface._Instance.CurrentMasterProject.ModuleConnection.SetActiveModules();

                // A new project is saved right after creation, so its file exists in the project
                // folder.
                projectManagermentInterface._Instance.CallSaveCompleteProjects(false);
            }
            // For example, product "X" and plan "Plan" give "with X Module erstellt ...#Plan".
            projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.DisplayName = "with " + easyLC.LicenceManager.Instance.GetCurrentProductName() + " Module erstellt ...#" + FileName;

            projectManagermentInterface._Instance.PerformAdditionalInitialization();

            CommonDataSymbolCatalogSelectionTool._Instance.AddLocalRegistration();

            sytaTec.SerializationContainer._Instance._FilePath = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;

            // Uses the path and plan name that loadProjectData stored in Projekt, so that must run
            // first.
            if (projectManagermentInterface._Instance.CurrentMasterProject.ModuleConnection._Grundriss._isEasyKMActive)
            {
                kanalModuleInterface._Instance.CreateOrLoadProject(Projekt._Instance._Projektpfad, Projekt._Instance._Planname);
                xRibbonEasyKM_Kanal._Instance.setButtonPositionAtObject();
            }

            if (projectManagermentInterface._Instance.CurrentMasterProject.ModuleConnection._Grundriss._isEasyAMActive)
            {
                AchsManager.amModuleInterface._Instance.CreateOrLoadProject(Projekt._Instance._Projektpfad, Projekt._Instance._Planname);
            }

            // GM, DGM, AM and KM need both the project's active flag and a licence. BA needs the
            // DGM flag plus its own licence. The remaining modules need only a licence. Items are
            // only made visible here, never hidden.
            if (projectManagermentInterface._Instance.CurrentMasterProject.ModuleConnection._Grundriss._isEasyGMActive
                && easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyGM.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyGM").Visible = true;
            }
            if (projectManagermentInterface._Instance.CurrentMasterProject.ModuleConnection._Grundriss._isEasyDGMActive
                && easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyDGM.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyDGM").Visible = true;
            }
            if (projectManagermentInterface._Instance.CurrentMasterProject.ModuleConnection._Grundriss._isEasyAMActive
                && easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyAM.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyAM").Visible = true;
            }
            if (projectManagermentInterface._Instance.CurrentMasterProject.ModuleConnection._Grundriss._isEasyKMActive
                && easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyKM.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyKM").Visible = true;
            }
            if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyOD.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyOD").Visible = true;
            }
            if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyVL.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyVL").Visible = true;
            }
            if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyBAP.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyBAP").Visible = true;
            }
            if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyBM.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyBM").Visible = true;
            }
            if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyRB.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyRB").Visible = true;
            }
            if (projectManagermentInterface._Instance.CurrentMasterProject.ModuleConnection._Grundriss._isEasyDGMActive
                && easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyBA.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyBA").Visible = true;
            }
            if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyCAD.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyCAD").Visible = true;
                // A licensed CAD module also installs the local CAD UI as the shared cadModuleUI
                // instance.
                lorlaVex.cadModuleUI._Instance = new lorsaTra.easyCAD.localCadModuleUI();
            }

            if (easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyCB.FeatureId))
            {
                this.galleryDropDown1.Gallery.GetItemByCaption("easyCB").Visible = true;
            }

            // One row per visible item. For example, three licensed modules give RowCount 3.
            int anzahl = this.galleryDropDown1.Gallery.GetVisibleItems().Count;
            this.galleryDropDown1.Gallery.RowCount = anzahl; 

            // The application button is hidden when no module is visible or when
            // hasBaustellenControllerLicence is set.
            if(anzahl == 0 || hasBaustellenControllerLicence)
            {
                this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            }
            else
            {
                this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            }

            ribbonStatus.PunkteManuellGeändert();

            this.barStaticItemProjekt.Caption = "Projekt: " + xmlPath + " - Daten sind bereit für das Bearbeiten.";
            this.Text = "Baustellen-Manager - Planung & Steuerung";
        }

        private void OnModulesDeactivated(object sender, IReadOnlyList<ModuleInfo> e)
        {
            // Only the loss of easyGR ends the program. Any other deactivation just informs the
            // user and rebuilds the ribbon.
            if (e.Any(m => m.ModuleName == easyLC.ModuleRegistry.easyGR.ModuleName))
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Das Modul \"easyGR\" ist im Projekt zugeordnet und wird durch die Löschung der 3D-Transformation deaktiviert." + Environment.NewLine + "Wollen Sie das Projekt jetzt speichern und das Programm schließen?", "Hinweis: 3D-Transformation wurde gelöscht", new[] { DialogResult.Yes, DialogResult.No }, IconTypes.Information);

                // Projekt vor Schließen speichern
                if (res == DialogResult.Yes)
                {
                    // The running graphic function is cancelled before saving, then the project
                    // and its bitmap are saved, and only after that does the application exit.
                    lorlaZa.graphicDataSource.StandardDataSourceModule.CancelCurrentFunction();

                    projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
                    SaveCurrentProjektBitmap();

                    IsLastClosing = true;
                    Application.Exit();
                    return;
                }
                else if (res == DialogResult.No)
                {
                    IsLastClosing = true;
                    // Ends the process at once with exit code 1 and does not save.
                    System.Environment.Exit(1);
                    return;
                }
            }
            else
            {
                // For example, deactivated GM and KM give "easyGM,easyKM".
                string moduleNames = string.Join(",", e.Select(m => m.ModuleName));
                DialogResult res = garvotorMessageBox.ShowMessage("Lizenz für die Module: " + moduleNames, "Hinweis: Lizenzänderung",
                    new[] { DialogResult.OK}, IconTypes.Information);

                // The ribbon is rebuilt from the licence manager's current active modules, not
                // from the deactivated list in e.
                zalvovex.RibbonManagement.Instance.UpdateRibbonForModules(easyLC.LicenceManager.Instance.GetActiveModules());

            }
        
        }

        /// <summary>
        /// Wraps the text in a tooltip with a single item.
        /// </summary>
        private static DevExpress.Utils.SuperToolTip ToSuperTip(string text)
        {
            var tip = new SuperToolTip();
            var item = tip.Items.Add(text);
            return tip;
        }


        private void Initialize3DContextMenu()
        {
            ////// Kontextmenü Finishing

            var graphicControl3D = this.xctrlMainView.GetWindow3D();
            var control3d = graphicControl3D.localDataView.Viewer.ViewerControl;
            control3d.RightClick += (sender, e) =>
            {
            };

        }

        private void PointSource_PointSourceUIUpdate(CommonDataPointSource obj)
        {
            // Each step is skipped when its singleton or project is not yet created. The point
            // groups are reloaded before the node trees and the point store are refreshed.
            projectManagermentUI._Instance?.CallReloadPointgroup();
            projectManagermentInterface._Instance?.CurrentMasterProject?.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance?.CurrentMasterProject?.CallRefreshBufferedNodes();

            xctrlPunktspeicher._Instance?.SetDataSource();
        }

        private void initDockPanelProjectExplorer()
        {
            // The floating project explorer takes the current size of the left dock panel.
            this.dockPanelProjectExplorer.FloatSize = this.dockPanelLeft.Size;
        }

        private void switchRibbonForUiUpdate()
        {

        }


        public void initializeSaveTimer()
        {
            // The timer is created only when ShowSaveWarning is "nein". Otherwise saveTimer is
            // left as it is.
            if (ixderen.baseModuleInterface._Instance._InternalOptions.ShowSaveWarning == solsaBex.InterfaceOptionsGlobal.YesNoDef.nein)
            {
                // Minutes are converted to milliseconds, so 10 gives 600000. A delay of 0 makes
                // the Timer constructor throw ArgumentException, and a delay above 35791 minutes
                // overflows the int.
                int saveInterval = ixderen.baseModuleInterface._Instance._InternalOptions.ShowSaveWarningDelay * 60000;
                saveTimer = new System.Timers.Timer(saveInterval);

                // AutoReset makes Elapsed fire every interval, not once. It runs on a thread-pool
                // thread because no SynchronizingObject is set.
                saveTimer.AutoReset = true;

                // Hook up the Elapsed event for the timer.
                saveTimer.Elapsed += OnTimedEvent;

                // Start the timer
                saveTimer.Enabled = true;
            }

        }

        private void serializeData()
        {
            TextWriter _TextWriter = null;
            try
            {
                List<Common.ToolBarXMLAssignment> _buttonAssignment = new List<Common.ToolBarXMLAssignment>();

                // Records one bar-name/item-name pair for each link of every bar in the main
                // view's bar manager. The pairs go into System.xml, which deserializeData reads.
                foreach (DevExpress.XtraBars.Bar tmpBar in lorsaTra.Basis.xctrlMainView._Instance.barManager1.Bars)
                {
                    // The foreach casts each link to BarButtonItemLink. A failing cast or other
                    // exception happens before the writer exists, so System.xml is left unchanged.
                    foreach (DevExpress.XtraBars.BarButtonItemLink tmpLinks in tmpBar.ItemLinks)
                    {
                        _buttonAssignment.Add(new Common.ToolBarXMLAssignment(tmpBar.BarName, tmpLinks.Item.Name));
                    }
                }

                var serializer = new XmlSerializer(typeof(List<Common.ToolBarXMLAssignment>));
                // Overwrites System.xml in the configuration folder.
                _TextWriter = new StreamWriter(Pfade._Instance._Konfigurationspfad + @"\System.xml");
                serializer.Serialize(_TextWriter, _buttonAssignment);

                _TextWriter.Close();

            }
            catch (Exception eee) { _TextWriter?.Close(); }
        }

        private void deserializeData()
        {
            try
            {
                // Any failure, such as a missing System.xml, is swallowed, and the ribbons keep
                // their current items.
                XmlSerializer serializer = new XmlSerializer(typeof(List<Common.ToolBarXMLAssignment>));
                FileStream fs = new FileStream(Pfade._Instance._Konfigurationspfad + @"\System.xml", FileMode.Open);
                XmlReader reader = XmlReader.Create(fs);

                List<Common.ToolBarXMLAssignment> _buttonAssignment = (List<Common.ToolBarXMLAssignment>)serializer.Deserialize(reader);

                fs.Close();

                Dictionary<RibbonControl, string> _RibbonMapping = new Dictionary<RibbonControl, string>
                {
                { xRibbonEasyDGM_Main._Instance.ribbonControl,"EasyDGMName" },
                { xRibbonEasyDGM_Horizonte._Instance.ribbonControl,"EasyDGMName"},
                { xRibbonEasyDGM_Verschneidungen._Instance.ribbonControl,"EasyDGMName" },
                { xRibbonEasyDGM_Querprofile._Instance.ribbonControl,"EasyDGMName"},
                { xRibbonEasyGM._Instance.GetRibbonControl(),"EasyGMName" },
                { xRibbonEasyAM_Main._Instance.ribbonControl,"EasyAMName" },
                { xRibbonEasyAM_Achsen._Instance.ribbonControl,"EasyAMName" },
                { xRibbonEasyKM_Kanal._Instance.ribbonControl,"EasyKMName" },
                { xRibbonEasyBG_Baugrube._Instance.ribbonControl, "EasyBGName" }};

                RibbonPage _findRibbonPage = new RibbonPage();

                foreach (var ribbonListEle in _RibbonMapping)
                {
                    // Matching is by item Name, so an item name found in several module ribbons is
                    // added once for each ribbon that has it.
                    foreach (BarItem tmpBarItem in ribbonListEle.Key.Items)
                    {
                        foreach (Common.ToolBarXMLAssignment tmpAssignment in _buttonAssignment)
                        {
                            if (tmpAssignment.BarButton == tmpBarItem.Name)
                            {
                                BarItemLink tmpLinks;
                            
                                    Bar tmpBarCollection = getBarByName(tmpAssignment.Bar);
                                    if (tmpBarCollection != null)
                                    {
                                        // The break stops at the first assignment whose bar
                                        // exists, so an item is added at most once per ribbon.
                                        // Assignments naming an unknown bar are passed over.
                                        tmpLinks = tmpBarCollection.AddItem(tmpBarItem);
                                        break;
                                    }
                            }
                        }
                    }


                }


            }
            catch (Exception e) { }
        }

        private Bar getBarByName(string name)
        {
            // Returns the first bar whose BarName matches exactly, comparing case-sensitively. It
            // returns null when none matches.
            foreach (Bar tmpBar in lorsaTra.Basis.xctrlMainView._Instance.barManager1.Bars)
            {
                if (tmpBar.BarName == name)
                {
                    return tmpBar;
                }
            }
            return null;
        }

        /// <summary>
        /// Icons which are shown in the Gallery(Modulübersicht) are set to png
        /// </summary>
        public void initializeModuleGalleryIcons()
        {
            List<string> itemNames = new List<string> {
                "easyGM"
                ,"easyDGM"
                ,"easyAM"
                ,"easyKM"
                ,"easyOD"
                ,"easyRB"
                ,"easyVL"
                ,"easyBA"
                ,"easyCAD"
                ,"easyBAP"
                ,"easyBM"
            };

            try
            {
                // Each caption loads "SubModuleIcons\<name>.png" at 56×56. An exception ends the
                // loop, and the remaining items keep their current images.
                foreach (string itemName in itemNames)
                {
                    Image modIcon = garvotor_Imagemanagement.Management._Instance.GetImage(@"SubModuleIcons\" + itemName + ".png", 56, 56);
                    this.galleryDropDown1.Gallery.GetItemByCaption(itemName).Image = modIcon;
                }
            }
            catch (Exception e) { /* Löst Fehler in der DesignAnsicht aus*/
            }
            
        }

        public void ActivateModuleInGallery(string text)
        {
            try
            {
                // Takes the text before the first hyphen, so "easyKM - Kanal" gives "easyKM". Text
                // without a hyphen makes Substring throw, the exception is caught, and nothing
                // changes.
                string moduleName = text.Substring(0, text.IndexOf('-')).Trim();
                // Activated modules get a 72×72 icon, larger than the 56×56 set at startup.
                Image modIcon = garvotor_Imagemanagement.Management._Instance.GetImage(@"SubModuleIcons\" + moduleName + ".png", 72, 72);
                this.galleryDropDown1.Gallery.GetItemByCaption(moduleName).Visible = true;
                this.galleryDropDown1.Gallery.GetItemByCaption(moduleName).Image = modIcon;

                int anzahl = this.galleryDropDown1.Gallery.GetVisibleItems().Count;
                // RowCount again follows the number of visible items, as in handleData.
                this.galleryDropDown1.Gallery.RowCount = anzahl;
            }
            catch (Exception e) { }
        }

        #endregion
    }
}
