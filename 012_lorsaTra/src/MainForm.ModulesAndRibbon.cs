/*
 * Handles what happens when the user switches ribbon pages, along with ribbon setup by licence,
 * file drag and drop, fading the window in and out, and a set of ribbon button handlers. When the
 * selected page changes, ribbonControl_SelectedPageChanged first stops a local line edit unless
 * the new page is PUNKTE, then calls setNavigation. setNavigation resets the module state, clears
 * the right panel if the plan-section page had filled it, and docks a panel chosen by the page
 * caption or category. Three fields carry state between calls: isRibbonControlPlanausschnittActive
 * links one setNavigation call to the next, IsLastClosing links the closing fade timer to the
 * second Close call, and CurrentViewerDataContainer carries the viewer data into the UI-thread
 * call. setRibbon applies the licensed modules before hiding items and selecting a page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using WelvaNix;
using fennoNor;
using solvino;
using caltaBex;
using solvino.garvotor_common;
using ixderen;
using ixderen.LineDataFunctions;
using lorsaTra.Basis;
using veltaNia;
using System.IO;
using ralvelin;
using Serilog;
using System.Threading;
using System.Threading.Tasks;
using braleMex;
using lanvaRel;
using lorsaTra.Common;
using braleVex;
using zendaZa;
using lorlaZa;
using static lorlaZa.graphicDataSource;
using fenreNo;
using briraVik;
using torvaRel;
using solsaBex;
using zalroRia;
using zalvovex;
using GeometrieManager;
using HelixToolkit.Wpf.SharpDX;
using easyLC;
using lorsaTra.easyVL;
using fennoNor.fenreNo;
using Timer = System.Windows.Forms.Timer;
using telneDor.Client;
using Exception = System.Exception;

namespace lorsaTra
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : garvotorRibbonBase, solvino.garvotor_common.IMainForm, fennoNor.garvotor_common.IFormRoot
    {
        /// <summary>
        /// Each of the four AddSelectionModule methods passes the Name of one ModuleRegistry entry
        /// to ActivateModuleInGallery; they differ only in which entry they pass.
        /// </summary>
        public void AddSelectionModuleGM()
        {
            ActivateModuleInGallery(ModuleRegistry.easyGR.Name);
        }

        public void AddSelectionModuleDGM()
        {
            ActivateModuleInGallery(ModuleRegistry.easyDGM.Name);
        }

        public void AddSelectionModuleAM()
        {
            ActivateModuleInGallery(ModuleRegistry.easyAM.Name);
        }

        public void AddSelectionModuleKM()
        {
            ActivateModuleInGallery(ModuleRegistry.easyKM.Name);
        }



        /// <summary>
        /// A new FormSonstiges is created and shown modeless on every click, and no field keeps it,
        /// so repeated clicks open separate windows.
        /// </summary>
        private void barButtonItem_OTHER_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm = new FormSonstiges();
            frm.Show();
        }

        /// <summary>
        /// Sets the dockpanels and updates the navigation after switching between the module views.
        /// </summary>
        private void setNavigation() // wird bei Seitenauswahl aufgerufen
        {
            // updateGrafic records whether the profile-cut module was active on the page being
            // left. The module is switched off here, and only in that case is the graphic
            // unhighlighted and refreshed at the end of the try block. If the new page is
            // QUERPROFILE, the DGM branch sets the module active again before that refresh runs.
            var updateGrafic = false;
            if (bridaVik.DataStructures.dgmProfileCutDefinition.IsModuleActive)
            {
                bridaVik.DataStructures.dgmProfileCutDefinition.IsModuleActive = false;
                updateGrafic = true;
            }

            // The state is reset to normal first. The SACHDATEN branch then sets the zoom state,
            // and the PUNKTE, P-DATEN, Bauwerk-Kanäle, Bauabschnitt, BASIS and
            // PLANRAHMENERSTELLUNG branches set the GRPKT state. The DGM, GIS, product, Baugruben,
            // Kanal, Oberfläche, Entwässerung and Hochbau branches keep the normal state.
            projectManagermentInterface._Instance.CurrentModuleState = projectManagermentInterface.CurrentModuleStateDefinition.STATE_MOD_NORMAL;
            // The right dock panel is cleared only when the previous page was the plan-section
            // page, because only that page fills it. The flag is reset right after, and the
            // PLANRAHMENERSTELLUNG branch sets it again.
            if (isRibbonControlPlanausschnittActive)
            {
                projectManagermentUI._Instance.ClearRightDockpanel();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }

            isRibbonControlPlanausschnittActive = false;

            // An exception raised while choosing or filling a panel is caught at the end of this
            // block and nothing more happens. The closing graphic refresh is then skipped as well.
            // If SelectedPage is null, the first caption test throws here, but the flag handling
            // above has already run.
            try
            {

                // Pages are matched by their upper-cased caption, or, for the 3D bodies, the
                // construction stages and the modules, by their category caption with Contains;
                // the order of the branches decides which panel wins when both could match.
                if (ribbonControl.SelectedPage.Text.ToUpper() == "SACHDATEN")
                { 
                    // Caption tests upper-case the caption first, so a page titled "Sachdaten" or
                    // "SachDaten" matches "SACHDATEN". The category tests below use Contains
                    // without changing case, so they are case-sensitive.
                    projectManagermentInterface._Instance.CurrentModuleState = projectManagermentInterface.CurrentModuleStateDefinition.STATE_MOD_BAUGRUBEN_ZOOM;
                    addControlToDockPanel("Layer-Objekte", true, lorsaTra.xctrlBasisEbenenverwaltung.Instance);
                }
				
				else if (ribbonControl.SelectedPage.Text.ToUpper() == "PUNKTE")
				{
                    projectManagermentInterface._Instance.CurrentModuleState = projectManagermentInterface.CurrentModuleStateDefinition.STATE_MOD_EASY_GRPKT;
                    addControlToDockPanel("Punktspeicher", true, this.xctrlPunktspeicher1);
                    // The point-group selection of the point store is reloaded every time the
                    // PUNKTE page is opened, after the store has been docked.
                    xctrlPunktspeicher._Instance.comboBoxEdit_PUNKTGRUPPE_RELOAD();
				}
				else if (ribbonControl.SelectedPage.Text.ToUpper() == "P-DATEN")
                {                    
                    projectManagermentInterface._Instance.CurrentModuleState = projectManagermentInterface.CurrentModuleStateDefinition.STATE_MOD_EASY_GRPKT;
                    addControlToDockPanel("Linienspeicher", true, this.xctrlLinienspeicher1);                
                    //keine Funktionen, nur Liste    
                }
                else if (ribbonControl.SelectedPage.Category.Text.Contains("Bauwerk-Kanäle"))
                {                    
                    projectManagermentInterface._Instance.CurrentModuleState = projectManagermentInterface.CurrentModuleStateDefinition.STATE_MOD_EASY_GRPKT;
                    addControlToDockPanel("3D-Speicher", true, this.xctrl3DKoerperSpeicher1);
                    //keine Funktionen, nur Liste    
                }
                else if (ribbonControl.SelectedPage.Category.Text.Contains("Bauabschnitt"))
                {                    
                    projectManagermentInterface._Instance.CurrentModuleState = projectManagermentInterface.CurrentModuleStateDefinition.STATE_MOD_EASY_GRPKT;
                    addControlToDockPanel("Bauabschnittsspeicher", true, this.xctrl3Bauabschnitt1);
                    //keine Funktionen, nur Liste    
                }
                
                else if (ribbonControl.SelectedPage.Text.ToUpper() == "BASIS")
                {                        
                    projectManagermentInterface._Instance.CurrentModuleState = projectManagermentInterface.CurrentModuleStateDefinition.STATE_MOD_EASY_GRPKT;
                    addControlToDockPanel("Referenzkoordinaten", true, this.xctrlRK1);
                    //keine Funktionen, nur Liste    
                }

                else if(ribbonControl.SelectedPage.Text.ToUpper() == "PLANRAHMENERSTELLUNG")
                {
                    projectManagermentInterface._Instance.CurrentModuleState = projectManagermentInterface.CurrentModuleStateDefinition.STATE_MOD_EASY_GRPKT;
                    // This is the only branch that fills the right dock panel as well as the left
                    // one. setTreelist runs after the control is added, on every visit to this
                    // page. Setting the flag means the next page switch clears the right panel and
                    // refreshes the graphic.
                    addControlToDockPanel("Basis-Ebenenverwaltung", true, lorsaTra.xctrlBasisEbenenverwaltung.Instance);

                    projectManagermentUI._Instance.AddControlToRightDockpanel(__ctrlPlanausschnitte, "Planausschnitte");
                    __ctrlPlanausschnitte.setTreelist();                    
                    isRibbonControlPlanausschnittActive = true;                    
                }

                else if (ribbonControl.SelectedPage.Category.Text.Contains("DGM"))
                {
                    // Inside a DGM category, the sub-page caption picks the panel: SETUP gives the
                    // intersection panel, QUERPROFILE gives the cross-section panel, and any other
                    // caption falls back to the horizons panel titled "Basis".
                    if (ribbonControl.SelectedPage.Text.ToUpper() == "SETUP")
                    {
                        addControlToDockPanel("Verschneidung", true, xctrlEasyDGMVerschneidungen._Instance);
                    }
                    else if(ribbonControl.SelectedPage.Text.ToUpper() == "QUERPROFILE")
                    {                       
                        // Marking the profile-cut module active here means the next page switch
                        // finds it true. That switch turns it off and triggers the unhighlight and
                        // refresh.
                        bridaVik.DataStructures.dgmProfileCutDefinition.IsModuleActive = true;
                        addControlToDockPanel("Querprofile", true, xctrleasyDGMQuerprofile._Instance);
                    }
                    else
                    {                        
                        addControlToDockPanel("Basis", true, xctrlEasyDGMHorizonte._Instance);
                    }                                        
                }
                else if (ribbonControl.SelectedPage.Category.Text.Contains("GIS"))
                {
                    // From here on, each category branch uses the category caption itself as the
                    // panel title instead of a fixed text.
                    addControlToDockPanel(ribbonControl.SelectedPage.Category.Text, true, XctrlEasyGMObjektdaten._Instance);
                }
                else if (ribbonControl.SelectedPage.Category.Text.Contains(ProdName.ProductName))
                {
                    // The product-name category is tested only after the DGM and GIS categories,
                    // so a category caption containing both "DGM" and the product name gets the
                    // DGM panels.
                    addControlToDockPanel(ribbonControl.SelectedPage.Category.Text, true, xctrlEasyAMAchsen._Instance);
                }
                else if (ribbonControl.SelectedPage.Category.Text.Contains("Baugruben"))
                {
                    addControlToDockPanel(ribbonControl.SelectedPage.Category.Text, true, __ctrleasyBG);
                }
                else if (ribbonControl.SelectedPage.Category.Text.Contains("Kanal"))
                {
                    addControlToDockPanel(ribbonControl.SelectedPage.Category.Text, true, __ctrleasyKM);
                }
                else if (ribbonControl.SelectedPage.Category.Text.Contains("Oberfläche"))
                {
                    addControlToDockPanel(ribbonControl.SelectedPage.Category.Text, true, WelveTia.xctrlSurfaceManager._Instance);
                }                        
                else if (ribbonControl.SelectedPage.Category.Text.Contains("Entwässerung"))
                {
                    addControlToDockPanel(ribbonControl.SelectedPage.Category.Text, true, lorsaTra.easyVL.xctrlEasyVLObjektdaten._Instance);
                }
                else if (ribbonControl.SelectedPage.Category.Text.Contains("Hochbau"))
                {                    
                    addControlToDockPanel(ribbonControl.SelectedPage.Category.Text, true, evmeVia.xctrlEasyHBObjektdaten._Instance);
                    // The Hochbau branch is the only category branch that does more than dock a
                    // panel: it also refreshes the buttons after docking.
                    evneVio.Fachkonzept._Instance.RefreshButtons();                    
                }
                // This check runs after the branch chain whichever branch matched, including when
                // no branch matched at all.
                if (updateGrafic)
                {
                    StandardDataSourceModule.UnhightlightAllModules(false);
                    projectManagermentInterface.PerformGraphicRefresh();
                }
            }
            catch (Exception ex)
            {
                
            }
        }


        private void ribbonControl_SelectedPageChanged(object sender, EventArgs e)
        {
            try
            {

                // The line edit is stopped on every page change except a switch to PUNKTE, so an
                // edit survives only while PUNKTE stays selected. This block has its own try, so
                // an error while stopping the edit does not prevent navigation.
                if (ribbonControl.SelectedPage != null)
                {
                    if (ribbonControl.SelectedPage.Text.ToUpper() != "PUNKTE")
                        baseModuleLineEdit._Instance.StopEditLineLocal();

                }
            }
            catch { }
            try
            {

                // setNavigation is called even when SelectedPage is null; it handles that case
                // inside its own try, so setPanelWidth still runs.
                setNavigation();

                this.setPanelWidth();
            }
            catch { }
        }

        /// <summary>
        /// When enabled, page headers are shown on multiple pages and the application button is
        /// visible. When disabled, the plain Show header mode is used and the button is hidden. The
        /// early return keeps the two settings from mixing.
        /// </summary>
        public override void SetAdditionalComponentsEnabled(bool enabled)
        {
            if (enabled)
            {
                this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
                this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
                return;
            }

            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// If true, the Baustellencontroller ribbon is activated.
        /// </summary>
        public void setRibbon(bool isBaustellenControllerLicence = false)
        {
            // The ribbon is first updated for the licensed modules, so the visibility changes
            // below are applied on top of that module layout.
            var activeAPRMParts = LicenceManager.Instance.GetActiveModules();
            RibbonManagement.Instance.UpdateRibbonForModules(activeAPRMParts);

            // Without the controller licence, only the GRpkt page and the plan-section group are
            // hidden. With it, the point-store loader, the point, object-data, import/export,
            // line, 3D-body, construction-stage and reference-coordinate groups, and the add,
            // delete, next and previous module buttons are hidden instead.
            if (!isBaustellenControllerLicence)
            {
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPage>(RibbonVisibilityItems.PageEasyGRpktGroup, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.GroupPlanausschnitte, false);
            }
            else
            {
                RibbonManagement.Instance.SetVisibility<BarItem>(RibbonVisibilityItems.LoadPunktspeicher, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.GroupEasyGRpkt, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.GroupEasyGRpktImport, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.GroupEasyGRpktExport, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.GroupEasyGRpktEdit, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.GroupEasyGRpktView, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.PageObjektdatenGroup, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.PageImportExportGroup, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.PageLinienspeicherGroup, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.Page3DKoerperpeicherGroup, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.PageBauabschnittspeicherGroup, false);
                RibbonManagement.Instance.SetVisibility<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(RibbonVisibilityItems.PageRefkoordsGroup, false);
                RibbonManagement.Instance.SetVisibility<BarItem>(RibbonVisibilityItems.AddModule, false);
                RibbonManagement.Instance.SetVisibility<BarItem>(RibbonVisibilityItems.ButtonDelModule, false);
                RibbonManagement.Instance.SetVisibility<BarItem>(RibbonVisibilityItems.ButtonNextModule, false);
                RibbonManagement.Instance.SetVisibility<BarItem>(RibbonVisibilityItems.ButtonPreviousModule, false);
            }

            // The active modules are read again here, and the last entry in that list decides
            // which page is selected. With no active modules, the fallback below applies.
            var lastModule = LicenceManager.Instance.GetActiveModules().LastOrDefault();
            if ( lastModule != null)
            {
                RibbonManagement.Instance.SelectPage(lastModule);
            }

            // If no page is selected after that, the first page is selected, provided the ribbon
            // has any pages.
            if (ribbonControl.SelectedPage == null)
            {
                if (ribbonControl.Pages.Count > 0)
                {
                    ribbonControl.SelectedPage = ribbonControl.Pages[0];
                }
            }
            // Beta pages are toggled last, according to whether the beta INI file exists, so they
            // override the visibility set above.
            RibbonManagement.Instance.ToggleBetaPages(fennoNor.fenreNo.BetaINI.FileExists());
        }

        /// <summary>
        /// Returns the modulename from specific string
        /// </summary>
        /// <Param Name="modulename"></Param>
        /// <returns></returns>
        public string GetModuleNameFromString(string modulename)
        {
            // The name is cut at the first space and then upper-cased. For example, "easyDGM Pro"
            // gives "EASYDGM" and "abc" gives "ABC". A name with a leading space gives an empty
            // string, because the index is 0. A null argument throws at IndexOf.
            int index = modulename.IndexOf(' ');
            if (index >= 0)
            {
                modulename = modulename.Substring(0, index);
            }
            return modulename.ToUpper();
        }

        /// <summary>
        /// Register File Drop
        /// </summary>
        /// <Param Name="sender"></Param>
        /// <Param Name="e"></Param>
        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are offered the Copy effect. Any other data gets None, and Windows
            // Forms then does not raise DragDrop for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            string filename = "";
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Each dropped path that exists is handled by its extension, compared in lower
                // case so ".TXT" and ".KAP" also match. Other extensions and missing files are
                // skipped, and several .kap files each repeat the full sequence.
                foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    if (File.Exists(file))
                    {
                        filename = Path.GetExtension(file);
                        if (filename.ToLower() == ".txt")
                        {
                            using (TextReader tr = new StreamReader(file))
                            {
                                // The whole text file is shown in a message box, and the reader is
                                // disposed when the using block ends.
                                DialogResult dr = MessageBox.Show(tr.ReadToEnd());
                            }
                        }
                        else if (filename.ToLower() == ".kap")
                        {
                            // For a .kap file, the points are imported first, then the GR and DGM
                            // modules are activated, then PerformCreateDGM is called with null.
                            // This sequence runs in that order for each file.
                            projectManagermentUI._Instance.PerformPointImport(file);
                            veltaNia.ModuleController.AppController.Instance.ActivateModules(new List<ModuleInfo>{ ModuleRegistry.easyGR, ModuleRegistry.easyDGM });
                            bridaVik.dgmModuleUI._Instance.PerformCreateDGM(null);

                        }
                    }
                }
            }
        }

        public void InvokePerformDisplayExternal3D(ViewerDataContainer data, bool modal)
        {
            // The data goes through a field because only the modal flag is passed to the delegate.
            // Invoke runs PerformDisplayExternal3D on the UI thread and blocks the caller until it
            // returns.
            CurrentViewerDataContainer = data;
            Invoke(new DelegatePerformDisplayExternal3D(PerformDisplayExternal3D), new object[] { modal });
        }
        public void PerformDisplayExternal3D(bool modal)
        {
            lorsaTra.Common.xfrmViewer3D.CallDialogOnce(CurrentViewerDataContainer, modal);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On the first close attempt, IsLastClosing is false: the user is asked whether to
            // save, and the close is always cancelled here. The actual close happens later through
            // the timer, which sets IsLastClosing so the next pass goes to the else branch.
            if (!IsLastClosing)
            {
                var backToOldIfCanceled = true;
                var msg = "Projekt in einem Schritt vor dem Speichern sichern, um Vervielfältigungen zu vermeiden [Strg + Z]" + Environment.NewLine + "Soll das aktuelle Projekt gesichert werden?";

                var res = garvotorMessageBox.ShowMessage(msg, "Bestätigung", new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, IconTypes.Frage, null);
                // Yes cancels the running function before saving all projects. No skips saving.
                // Cancel clears backToOldIfCanceled, so no fade timer starts and the window stays
                // open.
                if (res == DialogResult.Yes)
                {
                    StandardDataSourceModule.CancelCurrentFunction();
                    projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
                    SaveCurrentProjektBitmap();                    
                }
                else if (res == DialogResult.Cancel)
                {
                    backToOldIfCanceled = false;
                }

                e.Cancel = true;

                // Stop session monitoring for license manager, so that the session is closed.
                LicenceManager.Instance.StopSessionMonitoring();

                // The fade-out interval is 100 / 30 = 3 ms by integer division. The counter starts
                // at 30 and each tick lowers Opacity by one thirtieth (29/30, 28/30, and so on).
                // On the tick that finds the counter at 0, IsLastClosing is set and Close is
                // called again, and this time the close is allowed.
                if (backToOldIfCanceled)
                {
                    int ms = 100;
                    int steps = 30;

                    var timer = new Timer();
                    timer.Interval = ms / steps;
                    int currentStep = steps;
                    timer.Tick += (_sender, _e) =>
                    {
                        if (currentStep == 0)
                        {
                            IsLastClosing = true;
                            timer.Stop();
                            Close();
                        }

                        currentStep--;
                        Opacity = (double)currentStep / (double)steps;

                    };

                    timer.Start();

                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Environment.Exit ends the whole process with exit code 0. It first runs on a task
            // that this handler waits on, and then directly; whichever call runs first ends the
            // process.
            void localFunctionExitForm()
            {
                System.Environment.Exit(0);
            }

            try
            {
                Task.Factory.StartNew(localFunctionExitForm).Wait();
            }
            catch (Exception exc)
            {

            }

            // DEN GESAMTEN PROZESS ABSCHIESSEN (Hilfsfenster sonst geladen)
            System.Environment.Exit(0);

        }


        public void SaveCurrentProjektBitmap()
        {
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Achsmanagement Initialisieren
            AchsManager.amModuleInterface._Instance.StartNewProject();
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }


        private void dockManagerMain_Sizing(object sender, DevExpress.XtraBars.Docking.SizingEventArgs e)
        {
                

            // Only the right dock panel is checked. A resize is cancelled when the new width would
            // be under 333 pixels while the panel holds one of seven axis-management controls.
            // Because && binds tighter than ||, each Contains test is paired with its own width
            // test. For example, width 320 with the curve-band control is cancelled, while width
            // 340 is allowed.
            if (e.Panel.Name == dockPanelRight.Name)
            {                               
                if (e.Panel.Contains(xctrlEasyAMBerechnungsStationen._Instance) && e.NewSize.Width < 333 || e.Panel.Contains(xctrlEasyAMAbsteckpunkte._Instance) && e.NewSize.Width < 333 || e.Panel.Contains(xctrlEasyAMAchsschnitt._Instance) && e.NewSize.Width < 333 || e.Panel.Contains(xctrlEasyAMCreateAchsParallele._Instance) && e.NewSize.Width < 333 || e.Panel.Contains(xctrlEasyAMDynamischeAchseingabe._Instance) && e.NewSize.Width < 333 || e.Panel.Contains(xctrlEasyAMAchseAus3DLinie._Instance) && e.NewSize.Width < 333 || e.Panel.Contains(xctrlEasyAMKurvenband._Instance) && e.NewSize.Width < 333)
                {                    
                    e.Cancel = true;
                }
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The WeldeLin data is initialised before a project named "Import" is created on the
            // same instance.
            WeldeLin.WeldeLin.Get().iniData(true);
            WeldeLin.WeldeLin.Get().createNewProject("Import");
            
            DialogResult a = MessageBox.Show("kek");
        }

        private void iExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void but_DruckenGrundrissplan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Printing goes straight to the standard print routine of the project interface, with
            // no options set here.
            caltaBex.projectManagermentInterface._Instance.PerformPrintingStandard();

        }

        private void barButtonItem_TEXTTEST_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An interactive context is opened, the text is displayed, and SelectText reports
            // through its return value whether a text was picked. The result is shown only in that
            // case, and the context is closed afterwards whether or not a text was picked.
            graphicInteractiveContext context = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();


            context.DisplayText("island");
            string result;
            if (context.SelectText(out result))
            {
                DialogResult test = MessageBox.Show(result);
            }
            context.CloseContext();
        }

        public void PerformEnableModuleChange(bool mode)
        {
        }


        private void barButtonItem_MODULE_EDIT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlActiveModulesEdit.CallDialog();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The fade-in uses the same 3 ms interval. The counter rises from 0, and Opacity goes
            // 1/30, 2/30, and so on up to 30/30. The tick that finds the counter at 30 stops the
            // timer.
            int ms = 100;
            int steps = 30;
            int currentStep = 0;
            var timer = new Timer();
            timer.Interval = ms / steps;
            timer.Tick += (t_sender, t_e) =>
            {
                if (currentStep == steps)
                {
                    timer.Stop();
                    Opacity = 100;
                }
                else
                {
                    currentStep++;
                    Opacity = (double)currentStep / (double)steps;
                }
            };
            timer.Start();
            // The assistant is started right after the timer starts, not after the fade ends. Its
            // modal dialog keeps pumping messages, so the fade ticks keep running behind it.
            startUserGuidanceForNewProjects();

        }

        private void startUserGuidanceForNewProjects()
        {
            // The assistant opens only for a new project. If ShowStyleSelect returns false,
            // SkipPagePressed is called on the control before the dialog is shown.
            if (Projektverwaltung._Instance._IsNewProject)
            {
                pelveNo.xctrlNewProjectAssistant ctrl = pelveNo.xctrlNewProjectAssistant.Instance;
                frmDialog dialog = new frmDialog("AVA3-Create:Assistent", false, false);
                dialog.TopMost = false;
                dialog.AddControl(ctrl);
                if (ctrl.ShowStyleSelect())
                {
                    dialog.ShowDialog();
                }
                else
                {
                    ctrl.SkipPagePressed();
                    dialog.ShowDialog();
                }
            }
        }

        private void iProjektSpeichernUnter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlProjektSpeichernUnter frm = new xctrlProjektSpeichernUnter();
            frmDialog dialog = new frmDialog("Objektdaten:Speichern unter..", false, false);
            dialog.AddControl(frm);
            // The dialog is modal, so _IsCancel is read only after the user has closed it.
            dialog.ShowDialog();

            if (!frm._IsCancel)
            {
                // The new path is built from the current project folder, the entered name and the
                // ".kls" extension. For example, the folder "C:\P" and the name "Neu" give
                // "C:\P\Neu.kls" (joined for the running system). The path is set before saving,
                // so the save writes to the new file, and the window title then shows that path.
                String newPath = Path.Combine(projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, frm._ProjectName + ".kls");
                projectManagermentInterface._Instance.CurrentMasterProject.CompleteProjectPath = newPath;
                projectManagermentInterface._Instance.CallSaveCompleteProjects(true);

                // After saving, the graphic is refreshed with recalculation, and then the window
                // title is set to the new path.
                projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
                Text = newPath;
            }

        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The context is created through GC and closed again straight away, with nothing done
            // in between.
            graphicInteractiveContext context = baseModuleInterface._Instance.GC.CreateInteractiveContext();
            context.CloseContext();
        }
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            graphicInteractiveContext context = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

            context.DisplayText("island.TGL");

            CommonDataNamedLine line = new CommonDataNamedLine();

            // The user draws a new line locally, and only a closed line continues. The line is
            // turned into a connected curve, then into a polyline with arcs, which is added to a
            // 3D polyline.
            if (baseModuleLineEdit._Instance.CreateNewLineLocal(false, false, false, false, false, false, line))
            {
                if (line.IsClosed())
                {
                    GeoObjectPolyline3D pline = new GeoObjectPolyline3D();
                    line.CreateGeoConnectedCurve().CreatePolylineWithArc(3).AddToPolyline3D(pline);

                    // The volume tool is first given a sample station and draws it into the
                    // context's TGL, then starts a new line. It receives every point of the 3D
                    // polyline, in order, as an InterfacePointBase.
                    VolumeLayerTool tool = new VolumeLayerTool();

                    tool.CalculateSampleStation(100);
                    tool.DrawSampleStation(context.TGL, 0.001, 1);
                    tool.StartNewLine();

                    foreach (GeoPoint3D gp in pline.PL)
                    {
                        InterfacePointBase p = gp;
                        tool.AddLinePoint(p);
                    }

                    // Creation data is drawn only when CreateVolume succeeds. The temporary
                    // graphic is redrawn in either case for a closed line.
                    if (tool.CreateVolume(true))
                    {
                        tool.DrawCreationData(context.TGL);
                    }

                    context.RedrawTemp();
                }
            }

            // The context is closed here whether or not a line was created or closed.
            context.CloseContextOnly();
        }
    }
}
