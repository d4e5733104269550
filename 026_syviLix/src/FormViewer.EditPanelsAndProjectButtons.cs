/*
 * Connects the viewer's ribbon buttons to PointCloudApplication.Instance and manages the single
 * cloud-data dock panel, which hosts one editor at a time: point, line, cloud, list or any other
 * user control. The point and line editors are held in static fields on their own control types,
 * and CloseEditData and OnRaiseEditClosingEvent clear those fields, so the fields and the panel's
 * contents must be kept in step. During load, license checks and online license initialization run
 * before the point cloud and UI services are set up, and a failed module license exits early. On
 * show, a project can be loaded from _option, after which open/new are hidden. Project buttons
 * then call changeButtons and SetGraficAcessability to enable the ribbon groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AsyncBridge;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using solvino;
using solvino.garvotor_easyLicenceCheck;
using lorlaZa;
using renreTra.DataStructures;
using renreTra.UserInterface;
using fennoNor.fenreNo;
using fenreNo;
using easyLC;


namespace syviLix
{
    public partial class FormViewer : DevExpress.XtraBars.Ribbon.RibbonForm, IGraphicWindow
    {
        /*
         * barButtonItem_MeasureDistance
         */
        private void barButtonItem_MeasureDistance_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The measurement, including any point picking, is left entirely to the application
            // object; the form only forwards the click.
            PointCloudApplication.Instance.CalculateDistanceBetweenTwoPoints();
        }


        /*
         * AddToDockPanel
         * Add a Control to a Dockpanel
         */
        private void AddToDockPanel(Control control, DevExpress.XtraBars.Docking.DockPanel dock_panel)
        {
            // Suspending layout makes the clear and add cause one relayout instead of two. The
            // panel hosts exactly one control afterwards. Controls removed by Clear are not
            // disposed here; only CloseEditData disposes a hosted control.
            dock_panel.SuspendLayout();

            var dockPanelC = dock_panel.ControlContainer;

            dockPanelC.Controls.Clear();

            dockPanelC.Controls.Add(control);
            dock_panel.ResumeLayout();
        }

        private void barButtonItem_Test_DeactivateGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Hides the entire start ribbon page, not a single group, so every button on that page
            // becomes unreachable until it is made visible again.
            this.ribbonPageStart.Visible = false;
        }

        /*
         * SetDockPanelDescription
         * Sets the DockPanel caption
         */
        private void SetDockPanelDescription(DevExpress.XtraBars.Docking.DockPanel dock_panel, string pointData)
        {
            // The caption is the panel's Text, so each Show* call overwrites whatever caption the
            // previous editor set.
            dock_panel.Text = pointData;
        }

        /*
         * editCurrentPoint()
         * Shows the Edit Control for Point-Editing
         */
        internal void ShowPointDataEdit(ICloudPointNamed currentPoint, ICloudPointNamed previousPoint = null)
        {
            // The point editor is created only once. Later calls reuse it, dock it again if another
            // control replaced it, and switch the current point until CloseEditData or the closing
            // event clears the reference.
            if (DataEdit_Point.PointEditControl == null)
            {
                // The editor is built with the first point it is asked to show; later calls only
                // switch its point through SetCurrentPoint below.
                DataEdit_Point.PointEditControl = CreateDataEdit(currentPoint);
            }
            // Other Show* methods can put a different control into the shared panel while this
            // editor still exists. Re-docking only when the editor is missing avoids resetting
            // caption and docking on every point change.
            if (!this.dockPanel_CloudData.ControlContainer.Controls.Contains(DataEdit_Point.PointEditControl))
            {
                this.ShowDockPanelWithControl(DataEdit_Point.PointEditControl, this.dockPanel_CloudData, "Punktdaten");
            }

            // The flag is derived only from whether a previous point was passed, so
            // SetCurrentPoint receives both the flag and the possibly null point.
            bool previousPointUsed = previousPoint != null;
            DataEdit_Point.PointEditControl.SetCurrentPoint(currentPoint, previousPointUsed, previousPoint);
        }
        /*
         * ShowLineDataEdit()
         * Shows the Edit Control for Line-Editing
         */
        internal void ShowLineDataEdit(ICloudLine currentLine, ICloudLine previousLine = null)
        {            
            // Clearing the reference first makes the null check below always pass, so unlike the
            // point editor the line editor is rebuilt and re-docked on every call, replacing
            // whatever the panel showed.
            DataEdit_Line.LineEditControl = null;

            if (DataEdit_Line.LineEditControl == null)
            {
                DataEdit_Line.LineEditControl = CreateDataEdit(currentLine);
                this.ShowDockPanelWithControl(DataEdit_Line.LineEditControl, this.dockPanel_CloudData, "Liniendaten");
            }

            // As with points, the previous-line flag is true exactly when previousLine is not
            // null.
            bool previousLineUsed = previousLine != null;
            DataEdit_Line.LineEditControl.SetCurrentLine(currentLine, previousLineUsed, previousLine);
        }

        /*
         * ShowUserControlEdit()
         * Shows a UserControl in the DockPanel
         */
        internal void ShowUserControlEdit(System.Windows.Forms.UserControl control, string headertext)
        {
            // Fill docking lets the control occupy the whole panel; the caller's header text
            // becomes the panel caption.
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowDockPanelWithControl(control, this.dockPanel_CloudData, headertext);
        }

        /*
         * editCurrentClouds()
         * Shows the Edit Control for Clouds-Editing
         */
        internal void ShowCloudDataEdit(bool createNew = true, bool addToDockPanel = true)
        {
            // build becomes false only when createNew is false and no cloud editor exists.
            // Example: createNew false with an existing editor still rebuilds it; createNew true
            // always builds one.
            bool build = true;
            if (!createNew && DataEdit_Clouds.CloudEditControl == null)
            {//kein neu anlegen und kann abgeschaltet sein durch Anwender
                build = false;
            }
            if (build == true)
            {
                // Dropping the old reference makes the following null check always true, so a
                // fresh cloud editor always replaces the existing one whenever building is
                // allowed.
                DataEdit_Clouds.CloudEditControl = null;
                if (DataEdit_Clouds.CloudEditControl == null)
                {
                    DataEdit_Clouds.CloudEditControl = CreateDataEdit_Clouds();
                    // addToDockPanel is passed through: with false the panel is still shown and
                    // filled, but its docking position is left as it is.
                    this.ShowDockPanelWithControl(DataEdit_Clouds.CloudEditControl, this.dockPanel_CloudData, "Punktwolken", addToDockPanel);
                }
            }
        }





        /*
         * ShowDockPanelWithControl()
         * Shows a DockPanel and assigns a control to it.
         * Control is usually a DataEdit_Point() or DataEdit_Clouds()
         */
        public void ShowDockPanelWithControl(Control control, DevExpress.XtraBars.Docking.DockPanel dock_panel, string dockPanelCaption, bool addToDockPanel = true)
        {
            // Order: make the panel visible, set the caption, replace its content, then optionally
            // dock it to the right side of dockManagerMain at index 0.
            dock_panel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            this.SetDockPanelDescription(dock_panel, dockPanelCaption);
            AddToDockPanel(control, dock_panel);
            if (addToDockPanel)
            { dock_panel.DockTo(dockManagerMain, DevExpress.XtraBars.Docking.DockingStyle.Right, 0); }//auf rechte Seite einrasten
        }

        /// <summary>
        /// Overloads on the data type select the point or line factory, so callers can write
        /// CreateDataEdit for either kind.
        /// </summary>
        private DataEdit_Point CreateDataEdit(ICloudPointNamed point)
        {
            return CreateDataEdit_Point(point);
        }

        private DataEdit_Line CreateDataEdit(ICloudLine line)
        {
            return CreateDataEdit_Line(line);
        }

        private DataEdit_Point CreateDataEdit_Point(ICloudPointNamed point)
        {
            // Each factory below follows one pattern: create the control with Fill docking, call
            // AddEvents with this form, and return it. Placing it in a dock panel is left to the
            // caller.
            DataEdit_Point localPointEditControl = new DataEdit_Point(point, true)
            {
                Dock = System.Windows.Forms.DockStyle.Fill
            };

            localPointEditControl.AddEvents(this);

            return localPointEditControl;
        }

        private DataEdit_Line CreateDataEdit_Line(ICloudLine line)
        {
            DataEdit_Line localLineEditControl = new DataEdit_Line(line)
            {
                Dock = System.Windows.Forms.DockStyle.Fill
            };

            localLineEditControl.AddEvents(this);

            return localLineEditControl;
        }

        private DataEdit_Clouds CreateDataEdit_Clouds()
        {
            DataEdit_Clouds localCloudEditControl = new DataEdit_Clouds()
            {
                Dock = System.Windows.Forms.DockStyle.Fill
            };

            localCloudEditControl.AddEvents(this);

            return localCloudEditControl;
        }

        /// <summary>
        /// The static editor references are cleared before subscribers run, so handlers already see
        /// no point or line editor open.
        /// </summary>
        protected virtual void OnRaiseEditClosingEvent(EventArgs e)
        {
            DataEdit_Point.PointEditControl = null;
            DataEdit_Line.LineEditControl = null;

            if (EditClosing != null) //in case anyone has subscribed to this event
                EditClosing(this, e);
        }

        /// <summary>
        /// EditSaving carries no data; subscribers must read the current edit state themselves.
        /// </summary>
        protected virtual void OnRaiseEditSavingEvent(EventArgs e)
        {
            if (EditSaving != null) //in case anyone has subscribed to this event
                EditSaving(this, e);
        }

        /*
		 * Schließe die Bearbeitung im DockPanel
         */
        internal void CloseEditData(bool abort)
        {
            // Only acts when a point or line editor is open; a cloud editor or another user
            // control alone leaves the panel untouched. Order: clear references, hide the panel,
            // raise EditClosing, then dispose the first hosted control and empty the collection.
            // Only index 0 is disposed because AddToDockPanel leaves at most one control in the
            // panel.
            if (DataEdit_Point.PointEditControl != null || DataEdit_Line.LineEditControl != null)
            {
                DataEdit_Point.PointEditControl = null;
                DataEdit_Line.LineEditControl = null;
                this.dockPanel_CloudData.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                this.OnRaiseEditClosingEvent(new EventArgs());
                if (this.dockPanel_CloudData.ControlContainer.Controls.Count > 0)
                {
                    this.dockPanel_CloudData.ControlContainer.Controls[0].Dispose();
                }
                this.dockPanel_CloudData.ControlContainer.Controls.Clear();
            }
        }

        internal void SaveLineEditData(ICloudLine currentLine)
        {
            // EditSaving is raised only while a line editor exists; with no editor open the call
            // does nothing.
            if (DataEdit_Line.LineEditControl != null)
            {
                this.OnRaiseEditSavingEvent(new EventArgs());
            }
        }


        internal void SavePointEditData(ICloudPointNamed currentPoint)
        {
            // Same rule for points: nothing is raised unless the point editor reference is set.
            if (DataEdit_Point.PointEditControl != null)
            {
                this.OnRaiseEditSavingEvent(new EventArgs());
            }
        }
        

        private void FormViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Save button's enabled state is taken as the sign that a project is open, because
            // changeButtons enables it only for an available project. Without an open project the
            // form closes without asking.
            if (this.barButtonItem_Save.Enabled)
            {
                DialogResult result = showClosingMessage();
                // Yes saves and then closes, No closes without saving, Abort cancels the close.
                // Any other result leaves e.Cancel untouched, so closing goes on.
                if (result == DialogResult.Yes)
                { //Daten speichern
                    PointCloudApplication.Instance.SaveProjectFile();
                }
                else if (result == DialogResult.No)
                { //nichts speichern und immer noch offene Dialoge schließen
                }
                else if (result == DialogResult.Abort)
                {// Fenster offen lassen                  
                    e.Cancel = true;
                }
            }
            // Once closing is not cancelled, application shutdown runs first and the current
            // process is then killed. Any exception from the kill is swallowed so the close
            // handler always returns.
            if (!e.Cancel)
            {
                PointCloudApplication.Instance.CloseApplication();
                try
                {
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                catch { }
            }
        }

        private static DialogResult showClosingMessage()
        {
            StringBuilder msg = new StringBuilder();
            // Button labels come from the active DevExpress localizer so the message names the
            // same buttons the dialog shows; TrimStart removes only leading '&' mnemonic markers.
            string strYes = DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.MessageBoxYesButtonText).TrimStart('&');
            string strNo = DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.MessageBoxNoButtonText).TrimStart('&');
            string strAbort = DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.MessageBoxAbortButtonText).TrimStart('&');
            msg.Append("Projekt speichern?");
            msg.Append(Environment.NewLine);
            msg.Append("<" + strYes + ">, speichern und schließen.");
            msg.Append(Environment.NewLine);
            msg.Append("<" + strNo + ">, die Änderungen werden verworfen und das Programm geschlossen.");
            msg.Append(Environment.NewLine);
            msg.Append("<" + strAbort + ">, Schließen abbrechen.");
            // The dialog offers exactly Yes, No and Abort, and the caller handles each of these
            // three results.
            return garvotorMessageBox.ShowMessage(msg.ToString(), "Speichern/Verwerfen/Abbrechen", new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Abort }, IconTypes.Frage);
        }

        private void barButtonItem_AllPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A new list control is created on every click and replaces whatever the shared panel
            // held; the earlier control is not disposed here.
            Control control = new syviLix.PointCloudNamedPointsEdit();
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowDockPanelWithControl(control, this.dockPanel_CloudData, "Punktdaten");
        }

        private void barButtonItem_AddAxis_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void dockPanel_AxisData_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)//Achse schließen
        {
            // Only the first control in the closed panel is examined; if it is an AxisLineCut, its
            // temporary graphic is removed from the main view, and other control types are
            // ignored.
            System.Windows.Forms.Control.ControlCollection co = e.Panel.ControlContainer.Controls;
            if (co.Count > 0)
            {
                AxisLineCut lineCut = co[0] as AxisLineCut;
                if (lineCut != null)
                {
                    lineCut.ClearTempMainGraphicPointCloud();
                }
            }
        }

        private void barButtonItem_AllLines_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Like the all-points button, this builds a new list control per click and places it
            // in the same shared panel under the line caption.
            Control control = new syviLix.PointCloudLineEdit();
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShowDockPanelWithControl(control, this.dockPanel_CloudData, "Liniendaten");
        }

        private void FormViewer_Load(object sender, EventArgs e)
        {
            // In the designer none of the license or application startup below may run.
            if (this.DesignMode)
            {
                return;
            }

            // ApiClient must be initialized before its instance is handed to LicenseCheckService;
            // the service object is not kept in a variable here.
            ApiClient.Initialize();

            new LicenseCheckService(ApiClient.Instance);

            // Locally stored licenses and the last used one are loaded before any online step, so
            // an active license can exist even when the online initialization is skipped.
            LicenceManager.Instance.LoadAllAvailableLicenses();
            LicenceManager.Instance.LoadLastUsedLicense();

            //online-kontakt, ggf. offline schalten
            if (_option == null || !_option.IsBondToBaustellenmanager) //keine Mini-Pointcloud
            {
                // Online initialization runs only outside bond mode and only with connectivity;
                // AsyncBridge runs the async call synchronously, blocking the form load until it
                // finishes.
                if (NetworkHelper.CheckForInternetConnectivity())
                {
                    using (AsyncHelper.AsyncBridge br = AsyncHelper.Wait)
                    {
                        br.Run(LicenceManager.Instance.InitializeAsync());
                    }
                }
            }

            // Session monitoring starts only for an active license whose type DongleHelper
            // accepts; a null license or any other type stops it.
            var lic = LicenceManager.Instance.GetActiveLicense();
            if (lic != null && DongleHelper.IsThalesLicense(lic.Type))
                LicenceManager.Instance.StartSessionMonitoring();
            else
                LicenceManager.Instance.StopSessionMonitoring();


            var licensingCheck = easyLC.LicenceManager.Instance.ValidateAndEnsureModuleLicense(easyLC.ModuleRegistry.easyPW);

            
            // Without the ModuleRegistry.easyPW module license the user is told, Application.Exit
            // is requested and return skips all remaining initialization, including the event
            // subscription below.
            if (!licensingCheck.Success)
            {//kein Zugriff

                garvotorMessageBox.ShowMessage($"Es konnte keine Lizenz für das Modul 'easyPW-Punktwolke' bezogen werden, Anwendung wird beendet!", "GARVOTOR Fehlermeldung", new DialogResult[] { DialogResult.OK }, IconTypes.Warnung);
                System.Windows.Forms.Application.Exit();
                return;
            }


            // Order: point cloud first, then window registration, then the UI implementations of
            // the message and input interfaces.
            InitializePointCloud();
            RegisterWindow();
            ImplementationContainer<MessageInterface>.Instance.SetImplementationInstance(new CommonMessageFunctionsUI());

            ImplementationContainer<InputInterface>.Instance.SetImplementationInstance(new lorsaTra.Common.CommonInputFunctionsUI());

            // The two extra import buttons are shown only when BetaINI.FileExists() returns true;
            // otherwise they keep their designer visibility.
            if (fennoNor.fenreNo.BetaINI.FileExists())
            {
                this.barButtonItem_ImportFile_Einpassen_Baustellenmanager.Visibility = BarItemVisibility.Always;
                this.barButtonItem_ImportFile_Einpassen_Punktwolke.Visibility = BarItemVisibility.Always;
            }

            // The handler is attached only after the module license passed, so later license
            // losses reach OnModulesDeactivated.
            LicenceManager.Instance.ModulesDeactivated += OnModulesDeactivated;

            //ComboBox sinnvoll initialisieren
            barEditItem_POINTDISPLAY.EditValue = repositoryItemComboBox_POINTDISPLAY.Items[0];
            // As with the display combo above, the first entry becomes the default; each combo
            // must contain at least one item at this point.
            barEditItem_POINTSELECTION.EditValue = repositoryItemComboBox_POINTSELECTION.Items[0];
            barEditItem_FILTEREDCOLOR.EditValue = repositoryItemComboBox_FILTEREDCOLOR.Items[0];
        }
        

        private void OnModulesDeactivated(object sender, IReadOnlyList<ModuleInfo> deactivatedModules)
        {
            // Matching is by ModuleName against ModuleRegistry.easyPW.ModuleName, so other
            // deactivated modules only produce the information message below.
            bool easyRMdeactivated = deactivatedModules.Any(m => m.ModuleName == ModuleRegistry.easyPW.ModuleName);
            if (easyRMdeactivated)
            {
                // FirstOrDefault finds the same module that Any matched, so it is not null here.
                // Only Yes and No are offered: Yes saves the project and then closes the form, No
                // closes it without saving.
                DialogResult result = garvotorMessageBox.ShowMessage($"Es konnte keine neue Lizenz für das Modul {deactivatedModules.FirstOrDefault(m => m.ModuleName == ModuleRegistry.easyPW.ModuleName).ModuleName} bezogen werden. Das Programm wird nun beendet. Soll das aktuelle Projekt gespeichert werden?" + Environment.NewLine + "Bei 'Nein' verlieren Sie alle Änderungen seit dem letzten automatischen Speichern!", "Lizenz nicht verfügbar", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Warnung);
                if (result == DialogResult.Yes)//Daten speichern
                {
                    PointCloudApplication.Instance.SaveProjectFile();
                    Close();
                }
                else if (result == DialogResult.No)
                { //nichts speichern und immer noch offene Dialoge schließen
                    Close();
                }
            }
            else
            {
                // For other modules the names are joined, for example "A, B", shown once, and the
                // program keeps running.
                string deactivatedModuleString = string.Join(", ", deactivatedModules.Select(m => m.ModuleName));
                garvotorMessageBox.ShowMessage($"Folgende Module wurden deaktiviert, da ihre Lizenz ungültig ist:\n\n{deactivatedModuleString}", "Lizenzen verloren", new DialogResult[] { DialogResult.OK }, IconTypes.Warnung);
            }
        }

        private void FormViewer_Shown(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            // noConnection becomes true only when a requested bond fails, and it only decides the
            // warning at the end.
            bool noConnection = false;
            PointCloudApplication.Instance.StopAllDrawingActions();

            // With _option set, the project is loaded from _option.Filename. On success editing is
            // enabled, while open and new are both disabled and hidden so the project cannot be
            // swapped. The bond attempt below runs whether or not loading succeeded.
            if (_option != null)//BaustellenmanagerModus
            {
                // Minipointcloud BaustellenManager-Aufruf
                // Laden des Projektes
                if (PointCloudApplication.Instance.LoadProjectFile(_option.Filename))
                { // bearbeiten erlauben
                    this.changeButtons(ProjectStatus.available);
                    this.SetGraficAcessability(ProjectStatus.available);
                    this.disableProjectButtons();
                    this.hideProjectButtons();
                }
                // Punktwolke soll per Bond arbeiten
                if (_option.IsBondToBaustellenmanager)
                {
                    // SetBond receives the bond flag, the process ID and both server names from
                    // _option; a false result only records noConnection.
                    if (!PointCloudApplication.Instance.SetBond(_option.IsBondToBaustellenmanager, _option.BaustellenmanagerProcessID, _option.BaustellenmanagerServerName, _option.PunktwolkenServerName))
                    {
                        noConnection = true;
                    }
                }
            }

            // The main control is redrawn, the splash screen stopped and the context marked ready
            // before the connection warning, so the warning appears only after the splash has
            // gone.
            PointCloudApplication.Instance.RedrawAllMainControl();

            lorsaTra.SplashScreenBaustellenManager.Stop(null);

            //durch Form-Ladevorgang kann der späte Start der Notiz-App erfolgen
            graphicDataSource.ApplicationContextReady = true;

            if (noConnection)
            {
                garvotorMessageBox.ShowMessage("Punktwolke wurde bereits gestartet, in dieser Sitzung keine Verbindung zum Baustellenmanager!", "GARVOTOR Warnung", new DialogResult[] { DialogResult.OK }, IconTypes.Warnung);
            }
        }

        private void barButtonItem1_AllVisible_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every view button in this group forwards to one PointCloudApplication call and keeps
            // no state in the form.
            PointCloudApplication.Instance.DisplayAllBoxes();
        }

        private void barButtonItem_CropView_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.DisplayOnlyCurrentVisibleBoxes();
        }

        private void barButtonItem_FillupPixel_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.FillEmptyPixels();
        }

        private void barButtonItem_zoomAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.ZoomAll();
        }

        private void barButtonItem_ColorByheight_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetColorToHeightMode();
        }

        private void barButtonItem_ColorByIntensity_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetColorToIntensityMode();
        }

        private void barButtonItem_ClearHeightColor_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.ResetColorToOriginal();
        }

        private void barButtonItem_vonOben_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each direction button selects one fixed camera preset; the four buttons further down
            // use the combined corner-and-top presets.
            PointCloudApplication.Instance.SetViewOnTOP();
        }

        private void barButtonItem__vonLinks_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetViewOnLEFT();
        }

        private void barButtonItem_vonRechts_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetViewOnRIGHT();
        }

        private void barButtonItem_vonVorne_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetViewOnFRONT();
        }

        private void barButtonItem_vonHinten_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetViewOnBACK();
        }

        private void barButtonItemSW_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetViewOnSW_TOP();
        }

        private void barButtonItemSO_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetViewOnSO_TOP();
        }

        private void barButtonItemNW_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetViewOnNW_TOP();
        }

        private void barButtonItemNO_ItemClick(object sender, ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.SetViewOnNO_TOP();
        }

        private void changeButtons(ProjectStatus status)
        {
            // notAvailable and any unknown status both disable editing and saving; available
            // enables both. Open and new buttons are not touched here.
            switch (status)
            {
                case ProjectStatus.notAvailable:
                default:
                    this.disableProjectEdit();
                    this.disableSaveButton();
                    break;
                case ProjectStatus.available:
                    this.enableProjectEdit();
                    this.enableSaveButton();
                    break;
            }
        }

        private void hideProjectButtons()//z.Z. BaustellenmanagerModus
        {
            // Hiding and disabling are separate steps; the show handler calls both in bond mode.
            setProjectButtonsVisibility(BarItemVisibility.Never);
        }

        private void setProjectButtonsVisibility(BarItemVisibility visibility)
        {
            this.barButtonItem_OpenProject.Visibility = visibility;
            this.barButtonItem_NewProject.Visibility = visibility;
        }

        private void disableProjectButtons()//z.Z. BaustellenmanagerModus
        {
            setProjectButtonsEnabledStatus(false);
        }

        private void setProjectButtonsEnabledStatus(bool enabled)
        {
            this.barButtonItem_OpenProject.Enabled = enabled;
            this.barButtonItem_NewProject.Enabled = enabled;
        }

        private void disableSaveButton()
        {
            setSaveButtonEnabledStatus(false);
        }

        private void enableSaveButton()
        {
            setSaveButtonEnabledStatus(true);
        }

        private void setSaveButtonEnabledStatus(bool enabled)
        {
            this.barButtonItem_Save.Enabled = enabled;
        }

        private void disableProjectEdit()
        {
            setEditGroupsEnabledStatus(false);
        }

        private void enableProjectEdit()
        {
            setEditGroupsEnabledStatus(true);
        }

        private void setEditGroupsEnabledStatus(bool enabled)
        {
            // For every group, the group's Enabled flag and each item in it are set, because items
            // keep their own enabled state apart from the group.
            this.ribbonPageGroupStart_Import_Baustellenmanager.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroupStart_Import_Baustellenmanager, enabled);
           
            this.ribbonPageGroupStart_Point.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroupStart_Point, enabled);

            this.ribbonPageGroupStart_Line.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroupStart_Line, enabled);

            this.ribbonPageGroup_View.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroup_View, enabled);

            this.ribbonPageGroup_AusduennenBereich.Enabled = enabled;
            // When enabling, these six reduce-area buttons keep their current state, which
            // barEditItem_AreaSelect_EditValueChanged sets from whether an area is selected. When
            // disabling, the empty set lets all of them be disabled too. Example: enabled true
            // leaves the six untouched; enabled false turns them off with the rest.
            var ignoreButtons = new HashSet<BarItem>() { barButtonItem_AusduennenBearbeiten, barButtonItem_AusduennenMovePoints, barButtonItem_AusduennenBereichLoeschen, barButtonItem_AusduennenRemovePoints, barButtonItem_Triangulieren, barButtonItem_AusduennenBereichUmbenennen };  // final application code should not permit editing of certain points within a triangulated area, as described in ISLPWOLKE-84
            SetAllButtonsEnabledStatus(this.ribbonPageGroup_AusduennenBereich, enabled, enabled ? ignoreButtons : new HashSet<BarItem>());           
            
            this.ribbonPageGroup_AXIS.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroup_AXIS, enabled);

            this.ribbonPageGroupAbgleich.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroupAbgleich, enabled);

            this.ribbonPageGroupControlCut2D.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroupControlCut2D, enabled);

            this.ribbonPageGroup_ImportPoints.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroup_ImportPoints, enabled);

            this.ribbonPageGroup_ImportTriangles.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroup_ImportTriangles, enabled);

            this.ribbonPageGroup_ANWENDEN.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroup_ANWENDEN, enabled);

            this.ribbonPageGroup_COLORTABLE.Enabled = enabled;
            SetAllButtonsEnabledStatus(this.ribbonPageGroup_COLORTABLE, enabled);
        }
        //ignore-liste nutzen, um bei anderen Flag-Status andere Sachen auszuschließen von enabled-Änderungen
        private void SetAllButtonsEnabledStatus(DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup, bool enabled, HashSet<BarItem> excludeButtons = null)
        {
            if (excludeButtons==null)
            {
                // A null exclusion set is replaced by an empty one, so every item in the group is
                // changed.
                excludeButtons = new HashSet<BarItem>();
            }
            // Null links are skipped, and exclusion is checked against each link's Item, so one
            // item linked several times is treated the same way each time.
            foreach (BarItemLink bl in ribbonPageGroup.ItemLinks.Where(b => b!=null))//innerhalb einer Gruppe
            {
                if (!excludeButtons.Contains(bl.Item))
                {
                    bl.Item.Enabled = enabled;
                }
            }            
        }

        private void barButtonItem_NewProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Button state and form title change only when project creation reports success; a
            // failed or cancelled creation leaves the ribbon as it was.
            if (PointCloudApplication.Instance.CreateNewProjectFile())
            {
                this.changeButtons(ProjectStatus.available);
                this.SetGraficAcessability(ProjectStatus.available);
                this.SetFormText();
            }
        }

        private void barButtonItem_OpenProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (PointCloudApplication.Instance.OpenOrCreateProject())
            {
                // Besides the shared status updates, opening refreshes the cloud editor without
                // creating one if the user closed it (createNew false) and refills the reduce-area
                // and axis combos for the new project.
                this.changeButtons(ProjectStatus.available);
                this.SetGraficAcessability(ProjectStatus.available);
                this.SetFormText();
                //CloudEditData sichtbar und Daten neu aufbauen
                ShowCloudDataEdit(false, true);
                ReduceAreaFillCombobox();
                AxisFillCombobox();
            }
        }

        private void barButtonItem_Save_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saving is followed by a wait on the bound process, so the click returns only after
            // that wait ends.
            PointCloudApplication.Instance.SaveProjectFile();
            PointCloudApplication.Instance.WaitForBoundProcess();
        }

        private void barButtonItem_AusduennenBereichPolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both reduce buttons ignore clicks without a project; the argument chooses between a
            // drawn polygon (true) and the whole cloud (false).
            if (NoProjectLoaded())
            {
                return;
            }
            PointCloudApplication.Instance.ReducePointsCreateArea(true);
        }

        private void barButtonItem_AusduennenBereichAlles_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (NoProjectLoaded())
            {
                return;
            }
            PointCloudApplication.Instance.ReducePointsCreateArea(false);
        }


        private void barEditItem_AreaSelect_EditValueChanged(object sender, EventArgs e)
        {
            if (NoProjectLoaded())
            {
                return;
            }
            // The combo value is cast to CloudReduceBase, so its items must be that type or null;
            // null means no area is selected.
            PointCloudApplication.Instance.Project.CurrentReduceData = (CloudReduceBase)this.barEditItem_AreaSelect.EditValue;
            if (PointCloudApplication.Instance.Project.CurrentReduceData == null)
            {
                // Without a selected area the six area-specific buttons are disabled;
                // setEditGroupsEnabledStatus leaves them like this when it enables the group.
                this.barButtonItem_AusduennenBearbeiten.Enabled = false;
                this.barButtonItem_AusduennenMovePoints.Enabled = false;
                this.barButtonItem_AusduennenBereichLoeschen.Enabled = false;
                this.barButtonItem_AusduennenRemovePoints.Enabled = false;
                this.barButtonItem_Triangulieren.Enabled = false;
                this.barButtonItem_AusduennenBereichUmbenennen.Enabled = false;
            }
            else
            {
                this.barButtonItem_AusduennenBearbeiten.Enabled = true;
                this.barButtonItem_AusduennenMovePoints.Enabled = true;
                this.barButtonItem_AusduennenBereichLoeschen.Enabled = true;
                this.barButtonItem_AusduennenRemovePoints.Enabled = true;
                this.barButtonItem_Triangulieren.Enabled = true;
                this.barButtonItem_AusduennenBereichUmbenennen.Enabled = true;
                // The selected data is cast to CloudReduceArea here. The extents object is filled
                // by SetViewExtents, and the view zooms only when that call returns true.
                var eZto = PointCloudApplication.Instance.CreateZoomToObjectExtentsData();//hier wird ZTO.text gefüllt
                if (((CloudReduceArea)PointCloudApplication.Instance.Project.CurrentReduceData).SetViewExtents(eZto))
                {
                    PointCloudApplication.Instance.ZoomToExtents(eZto);
                }
            }
        }
    }
}
