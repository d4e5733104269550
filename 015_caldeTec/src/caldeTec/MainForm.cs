/*
 * Builds the main ribbon window as a single shared instance: it creates the navigation and list
 * controls, wires ribbon buttons to loading, saving and syncing macro files, and redraws the 2D or
 * 3D view after each change. On Load it prepares the project macros, sets up the module
 * connection, binds all lists and hands both graphic controls to the drawing singleton; only after
 * that can refreshGraphic draw anything. Dialog callbacks for points change the current profile
 * macro held by Data, then redraw and rebind the point list. Closing asks whether to save, and it
 * closes the window only for Yes or No.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.IO;

using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraLayout;

using zendeRa;
using lorlaZa;
using caldeTec;
using zendaZa;
using fenreNo;
using talneRa;
using System.Linq;
using caltaBex;
using ixderen;
using ixderen.Koerper3DFunctions;
using zalvovex;
using garvotor_Imagemanagement;

namespace caldeTec
{
    /// <summary>
    /// Eingabemaske des Manangers. (Abdruck der Ergebnisdatei)
    /// </summary>
    public sealed partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        #region EigeneElemente
        /// <summary>
        /// Backing field of the singleton; the private constructor sets it, and ResetInstance
        /// clears it.
        /// </summary>
        private static MainForm _instance;
        /// <summary>
        /// The four list controls are created with the form and placed inside the navigation
        /// control's containers by setControls.
        /// </summary>
        public xctrlPunkte _ctrlPunkte = new xctrlPunkte();
        public xctrlVariablen _ctrlVariablen = new xctrlVariablen();
        public xctrlFlaechen _ctrlFlaechen = new xctrlFlaechen();
        public xctrlSegmente _ctrlSegmente = new xctrlSegmente();
        public xctrlNavigation _ctrlNavigation = new xctrlNavigation();
        /// <summary>
        /// Wraps the ribbon control; created in the constructor once InitializeComponent has built
        /// the ribbon.
        /// </summary>
        public RibbonManagement _RibbonManagement;
        #endregion EigeneElemente


        #region MainForm
        private MainForm()
        {
            // Assigned before InitializeComponent, so code that reaches _Instance while the form
            // is still being built gets this object and does not create a second form.
            _instance = this;
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            _RibbonManagement = new RibbonManagement(ribbonControl);
            // Icons come after the designer setup, so the images set here override whatever the
            // designer assigned to the buttons.
            setControls();
            setIcons();
        }

        /// <summary>
        /// Makes each content control fill its container, puts the point, variable, area and
        /// segment controls into the navigation's matching containers, and then puts the navigation
        /// control into the left dock panel.
        /// </summary>
        void setControls()
        {
            _ctrlNavigation.Dock = DockStyle.Fill;
            _ctrlPunkte.Dock = DockStyle.Fill;
            _ctrlVariablen.Dock = DockStyle.Fill;
            _ctrlFlaechen.Dock = DockStyle.Fill;
            _ctrlSegmente.Dock = DockStyle.Fill;

            _ctrlNavigation.controlContainerPunkte.Controls.Add(_ctrlPunkte);
            _ctrlNavigation.controlContainerVariablen.Controls.Add(_ctrlVariablen);
            _ctrlNavigation.controlContainerFlaechen.Controls.Add(_ctrlFlaechen);
            _ctrlNavigation.controlContainerSegmente.Controls.Add(_ctrlSegmente);

            dockPanelLeft.Controls.Add(_ctrlNavigation);
        }

        /// <summary>
        /// Creates the form lazily on first access; later calls return the same object until
        /// ResetInstance is called.
        /// </summary>
        public static MainForm _Instance
        {
            get
            {
                if (_instance == null) { _instance = new MainForm(); }
                return _instance;
            }
        }

        /// <summary>
        /// After this, the next _Instance access builds a completely new form with fresh controls.
        /// </summary>
        public static void ResetInstance()
        {
            _instance = null;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Project macros are prepared first, before the module connection and the data
            // bindings that read them.
            bool setupDone = new ToolMacroGatherer().SetupProjectMacros();
            Fachkonzept._Instance = new ModuleConnection(this);

            // Akrivieren des Punktegruppe
            _ctrlNavigation.setActiveGroup(_ctrlNavigation.navBarGroupPunkte);

            // Aktualisieren der Datenbindings
            setAllDataSources();
            // Zeichenobjekte erzeugen (wird für Interaktion benötigt)
            Graphic._Instance.setGraphic(graphicControl2DWindow, graphicControl3DWindow);
            // Runs after setGraphic, so the draw call uses the two controls just handed over.
            refreshGraphic();
        }

        private void setIcons()
        {
            // All ribbon buttons get 48x48 images from the same image source.
            but_Laden.ImageOptions.Image = Management._Instance.GetImage("de.csharpplugins.gardezo.zendeRa.Images.Macro_32.png", true, 48, 48);
            but_Speichern.ImageOptions.Image = Management._Instance.GetImage("de.csharpplugins.gardezo.zendeRa.Images.SaveMakro_32.png", true, 48, 48);
            but_SpeichernVorlage.ImageOptions.Image = Management._Instance.GetImage("de.csharpplugins.gardezo.zendeRa.Images.SaveMakroWorkspace_32.png", true, 48, 48);
            but_SpeichernUnter.ImageOptions.Image = Management._Instance.GetImage("de.csharpplugins.gardezo.zendeRa.Images.SaveMakroAs_32.png", true, 48, 48);
            but_VorlagenAbgleichen.ImageOptions.Image = Management._Instance.GetImage("de.csharpplugins.gardezo.zendeRa.Images.LoadMakroWorkspace_32.png", true, 48, 48);
            but_Optionen.ImageOptions.Image = Management._Instance.GetImage("de.csharpplugins.gardezo.zendeRa.Images.Options_32.png", true, 48, 48);
            but_Vollbild.ImageOptions.Image = Management._Instance.GetImage("de.csharpplugins.gardezo.zendeRa.Images.Fullscreen_48.png", true, 48, 48);
            but_LVZuordnung.ImageOptions.Image = Management._Instance.GetImage("de.csharpplugins.gardezo.zendeRa.Images.Verk_Makro_32.png", true, 48, 48);

            try
            {
                // The window icon is built from a 24x24 image turned into an icon handle; if this
                // fails, the exception is ignored and the icon stays as it was.
                Bitmap b = new Bitmap(Management._Instance.GetImage("de.csharpplugins.gardezo.zendeRa.Images.MainForm_Code_legacy_24.png", true, 24, 24));
                b.SetResolution(16, 16);
                Icon = Icon.FromHandle(b.GetHicon());
            }
            catch (Exception) { }
        }
        #endregion MainForm


        #region Datenbindungen
        /// <summary>
        /// Aktualisierung der Datenbindung der Steuerelemente
        /// </summary>
        public void setAllDataSources()
        {
            // Rebinds all four list controls to the current profile macro; call it again whenever
            // that macro object is replaced, as loading does.
            _ctrlPunkte.setDataSource();
            _ctrlFlaechen.SetDataSources();
            _ctrlSegmente.setDataSources();
            _ctrlVariablen.setDataSources();
        }
        #endregion Datenbindungen


        #region Ereignisse

        #region Punktdialog
        /// <summary>
        /// Adds a point to the current profile macro using the name, the two formulas and the
        /// reference point taken from the dialog, then redraws and rebinds the point list.
        /// </summary>
        public void AfterPunktAnlegenDialogClosing(xctrlPunktDefinieren ctrlNeuerPunkt)
        {
            Fachkonzept._Instance.PunktErzeugen(Data._Instance._ProfileMacro, ctrlNeuerPunkt._Punktname, ctrlNeuerPunkt._FormelDeltaY, ctrlNeuerPunkt._FormelDeltaZ, ctrlNeuerPunkt._ReferenzPunkt);
            refreshGraphic();
            _Instance._ctrlPunkte.setDataSource();
        }

        /// <summary>
        /// Renames a point from its old name to the new one in the current macro; the other dialog
        /// values are not passed on here.
        /// </summary>
        internal void AfterPunktEditierenDialogClosing(xctrlPunktDefinieren xctrlPunktDefinieren, string editPunkt_PointNameNew, string editPunkt_PointNameBeforEdit)
        {
            Fachkonzept._Instance.PunktAendern(Data._Instance._ProfileMacro, editPunkt_PointNameBeforEdit, editPunkt_PointNameNew);
            refreshGraphic();
            _Instance._ctrlPunkte.setDataSource();
        }

        /// <summary>
        /// Redraws after the point dialog has already applied its changes to the macro.
        /// </summary>
        public void AfterPunktBearbeitenDialog()
        {
            _Instance._ctrlPunkte.setDataSource();
            refreshGraphic();
        }
        #endregion Punktdialog        
        #region Ribbonmenü-Ereignisse
        private void but_Vollbild_ItemClick(object sender, ItemClickEventArgs e)
        {
            Graphic._Instance.ZoomAll();
        }

        /// <summary>
        /// Lets the user pick a macro file from the project folder, then loads it into a fresh
        /// profile macro and rolls back to the previous one if loading fails.
        /// </summary>
        private void but_Laden_ItemClick(object sender, ItemClickEventArgs e)
        {
            //opendialog
            LoadTypOption l = new LoadTypOption();
            l.ConfigPath = garvotorProfileMacroTools.getProjectMacroDirectoryPath();
            l.FileExt = garvotorProfileMacroTools.getFileExtensionMacro();
            l.FileType = "Flächenmakro-Dateien";
            var macroGuids = GetAllInUseMacroGuids().ToHashSet();
            // Keeps the file names of standard-path macros whose GUID is one of the in-use GUIDs
            // gathered from all modules, and passes them to the dialog.
            var unloadedMakros = new ToolMacroGatherer().GetLoadedStandardPathMacros().Where(m => macroGuids.Contains(m.Macro.GetID().GetGUID())).Select(m => m.FileName);
            MacroDialog d = new MacroDialog("Nachladen eines Makros", false, true, l, unloadedMakros);
            // When the dialog does not need to be shown, the message depends on whether the folder
            // holds exactly one file or none; only the no-file case returns early.
            if (d.NeedToShowDialog())
            {
                DialogResult ok = d.ShowDialog();
            }
            else
            {
                if (d.IsOnlyOneFile())
                {
                    var res = garvotorMessageBox.ShowMessage("Im Ordner für die Projektmakros befindet sich nur eine Datei.\r\nDoppelklicken sie bitte auf den Dateinamen, um diese Datei zu laden.", "Info", IconTypes.Information);
                }
                else
                {
                    var res = garvotorMessageBox.ShowMessage("Im Ordner für die Projektmakros befinden sich keine Datein.\r\nKlicken Sie bitte im Ribbonmenü die Schaltfläche 'Abgleichen/Sichern' an um die aktuellen Projektmakros zu laden.", "Hinweis",IconTypes.Hinweis);
                    return;
                }
            }
            // In the one-file case the method still reaches this line and reads the file name from
            // the dialog, which ends here with a notice if the name is empty.
            string f = d.GetFullFilename();
            if (string.IsNullOrEmpty(f))
            {
                garvotorMessageBox.ShowMessage("Es wurde keine Datei angegeben.", "Info", IconTypes.Hinweis);
                return;
            }


            //macro, das bisher bearbeitet wurde, merken
            garvotorProfileMacro old = Data._Instance._ProfileMacro;
            // Replaces the current macro before loading, so the Laden call fills a new object
            // while the old reference is kept for the rollback.
            Data._Instance.NewProfilMacro();
            if (!Fachkonzept._Instance.Laden(f, Data._Instance._ProfileMacro))
            {
                //wiederherstellen 
                Data._Instance._ProfileMacro = old;
                var res = garvotorMessageBox.ShowMessage("Das Makro kann nicht geladen werden. Passen Sie die Elemente der Formeln eventuell an.", "Error loading macro", IconTypes.Error);
                return;
            }
            // Bindings and drawing are refreshed only after a successful load, since the lists
            // must point at the new macro object.
            setAllDataSources();
            refreshGraphic();
        }
        /// <summary>
        /// Lazy iterator over the in-use macro GUIDs of every module in order; duplicates are kept,
        /// and the caller collapses them with ToHashSet.
        /// </summary>
        private IEnumerable<Guid> GetAllInUseMacroGuids()
        {
            // Prüfen in den zuvor verwendeten Makros
            foreach (var module in projectManagermentInterface._Instance.ModuleList)
            {
                foreach (var macro in module.GetAllInUseMacros())
                    yield return macro;
            }
        }

        private void but_Speichern_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveMacro();
        }

        private void but_VorlagenAbgleichen_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadNoneExistingMacrosToProject();
        }

        /// <summary>
        /// Macro, das im Globalen Ordner aber nicht im Projektordner geladen ist, lade in Projektounktion
        /// </summary>
        private void LoadNoneExistingMacrosToProject()
        {

            if (!Directory.Exists(garvotorProfileMacroTools.getGlobalMacroDirectoryPath())) return;
            var filesFromGlobal = Directory.GetFiles(garvotorProfileMacroTools.getGlobalMacroDirectoryPath(), "*" + garvotorProfileMacroTools.getFileExtensionMacro());


            if (filesFromGlobal.Length == 0) return;
            if (!Directory.Exists(garvotorProfileMacroTools.getProjectMacroDirectoryPath()))
            {
                DirectoryInfo d = Directory.CreateDirectory(garvotorProfileMacroTools.getProjectMacroDirectoryPath());
            }
            // The global folder is listed a second time here instead of reusing filesFromGlobal.
            foreach (var fileFromGlobal in Directory.GetFiles(garvotorProfileMacroTools.getGlobalMacroDirectoryPath(), "*" + garvotorProfileMacroTools.getFileExtensionMacro()))
            {
                var fileNameFromGlobal = Path.GetFileName(fileFromGlobal);
                var newPath = Path.Combine(garvotorProfileMacroTools.getProjectMacroDirectoryPath(), fileNameFromGlobal);
                if (!File.Exists(newPath))
                {
                    File.Copy(fileFromGlobal, newPath);
                }
            }
        }



        private void but_SpeichernVorlage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves the current macro to the global folder as a template, with overwriting and
            // file-name updating both turned off.
            var p = SaveMacro(garvotorProfileMacroTools.getGlobalMacroDirectoryPath(), false, false);
        }
        private void but_SpeichernUnter_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves to the project folder with a new name, without overwriting and with the file
            // name updated.
            SaveMacro(garvotorProfileMacroTools.getProjectMacroDirectoryPath(), false, true, true);
        }
        /// <summary>
        /// Shows a progress overlay while saving; it is stopped in the finally block, so it also
        /// closes if SaveMacro throws. Returns the result of the save call, or false if that call
        /// throws.
        /// </summary>
        private bool SaveMacro(string directoryName, bool overrideFile = true, bool savefilenameUpdate = true, bool newName = false)
        {
            garvotorProfileMacro p = Data._Instance._ProfileMacro;
            var r = false;
            var o = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StartProgressOverlay("Speichern Makro", null, this);
            try
            {
                r = garvotorProfileMacroTools.SaveMacro(p, directoryName,overrideFile,savefilenameUpdate,newName);
            }
            finally
            {
                ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressOverlay();
            }
            return r;
        }
        /// <summary>
        /// Default save to the project folder with overwriting and file-name update on and no new
        /// name.
        /// </summary>
        private bool SaveMacro()
        {
            return SaveMacro(garvotorProfileMacroTools.getProjectMacroDirectoryPath());
        }
        #endregion Ribbonmenü-Ereignisse

        #region Toolbox und Navigation

        /// <summary>
        /// Zeichenfläche aktualisieren
        /// </summary>
        public void refreshGraphic()
        {
            try
            {
                // Uses the selected tab to choose between the 2D and the 3D drawing.
                if (xtraTabControl1.SelectedTabPage == xtraTabPage2D)
                {
                    Graphic._Instance.drawGraphic();
                }
                else
                {
                    Graphic._Instance.draw3DGraphic3D();
                }
            }
            catch
            {
                //kommt beim initialisieren vor, das dann noch nicht initialisiert, exception schlucken
            }
        }

        /// <summary>
        /// Redraws when the tab changes, so the view that just became visible shows the current
        /// macro.
        /// </summary>
        private void xtraTabControl1_Selected(object sender, TabPageEventArgs e)
        {
            refreshGraphic();
        }

        #endregion Toolbox und Navigation

        private void but_Optionen_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlOptions ctrlDialog = new xctrlOptions();
            ctrlDialog.Dock = DockStyle.Fill;
            frmDialog dialog = new frmDialog("Optionen", true);
            dialog.AddControl(ctrlDialog);
            DialogResult res = dialog.ShowDialog(this);
            // Redraws only when the options dialog was not cancelled; the DialogResult itself is
            // not checked.
            if (!ctrlDialog._IsCancel)
            {
                refreshGraphic();
            }
        }
        #endregion Ereignisse

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = garvotorMessageBox.ShowMessage("Sind die Änderungen im Makro gespeichert und " + System.Environment.NewLine +
                                  "wollen Sie dieses Programmfenster schließen?",
                                  "Programm-Ende -- Managerfenster",
                                  new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
                                  IconTypes.Frage);
            // Only Yes and No let the window close; every other result, including None and Cancel,
            // sets e.Cancel and keeps it open.
            switch (result)
            {
                case DialogResult.None:
                    e.Cancel = true;
                    break;
                case DialogResult.OK:
                    e.Cancel = true;
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
                case DialogResult.Abort:
                    e.Cancel = true;
                    break;
                case DialogResult.Retry:
                    e.Cancel = true;
                    break;
                case DialogResult.Ignore:
                    e.Cancel = true;
                    break;
                case DialogResult.Yes:
                    {
                        // Any running graphic interaction is cancelled before the macro is saved
                        // to the project folder and the window closes.
                        Graphic._Instance.CancelInteraction();
                        var r = SaveMacro();
                        e.Cancel = false;
                        break;
                    }
                case DialogResult.No:
                    {
                        // Closes without saving after cancelling any running interaction.
                        Graphic._Instance.CancelInteraction();
                        e.Cancel = false;
                        break;
                    }
                default:
                    e.Cancel = true;
                    break;
            }
        }

        internal macroPoint GetPointByName(string phrase)
        {
            return Data._Instance._ProfileMacro.GetPointByName(phrase);
        }

        internal lineSegment GetSegmentByName(string phrase)
        {
            return Data._Instance._ProfileMacro.GetSegmentByName(phrase);

        }

        /// <summary>
        /// Returns a new list filled from the Keys collection, so changing the result does not
        /// touch the macro; the order follows the key enumeration.
        /// </summary>
        internal List<string> GetAllPointNames()
        {
            List<string> result = new List<string>();

            result.AddRange(Data._Instance._ProfileMacro._MacroPoints.Keys);
            return result;
        }

        internal List<string> GetAllSegentNames()
        {
            List<string> result = new List<string>();

            result.AddRange(Data._Instance._ProfileMacro._Segments.Keys);
            return result;
        }

        /// <summary>
        /// Collects the _Name of each macro part in list order; duplicates are kept.
        /// </summary>
        internal List<string> GetAllPartNames()
        {
            List<string> result = new List<string>();
            foreach (partOfMacro p in Data._Instance._ProfileMacro._MacroParts)
            {
                result.Add(p._Name);
            }
            return result;
        }

        private void but_HorizontalSpiegeln_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Changes the current macro through Fachkonzept and then redraws it; the lists are not
            // rebound here.
            Fachkonzept._Instance.mirrorHorizontal(Data._Instance._ProfileMacro);
            refreshGraphic();
        }

        /// <summary>
        /// Cancels every attempt to start docking, so the left panel cannot be dragged out of its
        /// place.
        /// </summary>
        private void dockManagerMain_StartDocking(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void but_LVZuordnung_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the assignment control in a modal form; the dialog result is not used and
            // nothing is redrawn afterwards.
            xctrlLVZuordnung3DMakro ctrl = new xctrlLVZuordnung3DMakro();
            garvotorForm frm = new garvotorForm("Zuordnung von Punkten und Linien zu einem 3D-Makro erstellen", true, true);
            frm.AddControl(ctrl);
            System.Windows.Forms.DialogResult res = frm.ShowDialog();
        }

        private void but_MirrorMacro_ItemClick(object sender, ItemClickEventArgs e)
        {
            mirrorMacro();
        }
        private void mirrorMacro()
        {
            // Draws the macro returned by mirrorMacro into the TGL layer using the point size and
            // point text size from the options, then redraws the temporary layer.
            Data._Instance._ProfileMacro.mirrorMacro().drawGrafic(Graphic._Instance._GI.TGL, Data.Options._Instance._Punktgroesse, Data.Options._Instance._Punkttextgroesse, true, false, false);
            Graphic._Instance._GI.RedrawTemp();
        }
        /// <summary>
        /// Runs once the form is first displayed, so the 2D page is refreshed and the view is
        /// zoomed to fit after the maximized window has its final size.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            xtraTabPage2D.Refresh();
            Graphic._Instance.ZoomAll();
        }
    }
}
