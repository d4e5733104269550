/*
 * Builds the start bar's main window in code. It has one ribbon page with two button groups, a
 * main panel and a hidden side panel for the current screens, and a status bar with three text
 * items. Every screen change goes through setControls, which also updates which ribbon buttons are
 * enabled. Backup and folder options are read from the saved settings when the form is built and
 * again each time the main project folder is set. A background worker copies a plan into a backup
 * folder, using the two paths given earlier through SetBackupPath.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using WelvaNix;
using static evsaRia.Projektverwaltung;

namespace evsaRia
{
    /// <summary>
    /// Main window of the start bar: the ribbon with its commands, the current screen (project
    /// explorer, new-project wizard, project information, options, licences, recent paths, company
    /// address) and the status bar with the main project folder and the information line.
    /// </summary>
    public class MainForm : RibbonForm
    {
        /// <summary>
        /// Holds the most recently built form. It can only be set by this class, and the
        /// constructor sets it first.
        /// </summary>
        public static MainForm _Instance { get; private set; }

        private readonly RibbonControl ribbon = new RibbonControl();
        private readonly PanelControl panelMain = new PanelControl { Dock = DockStyle.Fill };
        private readonly PanelControl panelSide = new PanelControl { Dock = DockStyle.Right, Width = 350, Visible = false };
        /// <summary>
        /// Public so that other code can write text into the status bar's information line.
        /// </summary>
        public readonly BarStaticItem labelInfo = new BarStaticItem();
        private readonly BarStaticItem labelHauptprojektordner = new BarStaticItem();
        private readonly BarStaticItem labelNetworkError = new BarStaticItem { Caption = "Der Hauptprojektordner ist nicht erreichbar." };
        private readonly BarButtonItem iStarten = new BarButtonItem { Caption = "Projekt öffnen" };
        private readonly BarButtonItem iProjektinformation = new BarButtonItem { Caption = "Projektinformation" };

        /// <summary>
        /// Copies the plan given by SetBackupPath into its backup folder.
        /// </summary>
        public readonly BackgroundWorker backgroundWorkerBackupProject = new BackgroundWorker();
        /// <summary>
        /// Both paths are read by the worker's DoWork handler, so SetBackupPath must be called
        /// before the worker is started.
        /// </summary>
        private string backupProjectPath;
        private string backupPath;

        public XctrlProjectinformation ctrlProjektInformation;
        public xctrlProjektAssistentFileName ctrlProjektAssistentname;
        public callator.companyAddress CurrentSelectedBRZAddress;

        public bool IsBetaSetup { get; private set; }
        public bool IsBRZInstallation { get; }
        public bool IsFolderSynchronisation { get; private set; }
        public bool IsBackupCheckActive { get; set; }
        public bool IsBackupCheckFileCount { get; private set; }
        public bool IsBackupCheckDirectorySize { get; private set; }
        public int BackupCheckFileCount { get; private set; }
        public int BackupCheckDirSize { get; private set; }

        public MainForm(easyLC.LicenceManager licenceManager, garvotor_Imagemanagement.Management management, garvotor_icons.Icons icons)
        {
            _Instance = this;
            // Messages of the shared classes are shown through the program's message UI, as in
            // the main program.
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new veltaNia.garvotor_commonUI.CommonMessageFunctionsUI());
            Text = "garvotor-Projektverwaltung";
            Width = 1280;
            Height = 800;

            RibbonPage page = new RibbonPage("Projektverwaltung");
            RibbonPageGroup groupProjekt = new RibbonPageGroup("Projekt");
            RibbonPageGroup groupEinstellungen = new RibbonPageGroup("Einstellungen");
            page.Groups.Add(groupProjekt);
            page.Groups.Add(groupEinstellungen);
            ribbon.Pages.Add(page);
            // The project explorer, company address and licence screens are shared instances,
            // while recent paths and options get a new control on every click.
            AddButton(groupProjekt, new BarButtonItem { Caption = "Projektexplorer" }, () => setControls(XctrlProjectExplorer._Instance));
            AddButton(groupProjekt, new BarButtonItem { Caption = "Neues Projekt" }, OpenNewProject);
            AddButton(groupProjekt, iProjektinformation, OpenProjectInformation);
            AddButton(groupProjekt, iStarten, StartApplication);
            AddButton(groupProjekt, new BarButtonItem { Caption = "Letzte Pfade" }, () => setControls(new xctrlLetztePfade()));
            AddButton(groupEinstellungen, new BarButtonItem { Caption = "Optionen" }, () => setControls(new XctrlOptionen()));
            AddButton(groupEinstellungen, new BarButtonItem { Caption = "Firmenadresse" }, () => setControls(XctrlFirmenadresse._Instance));
            AddButton(groupEinstellungen, new BarButtonItem { Caption = "Lizenzen" }, () => setControls(XctrlShowLicense._Instance));
            AddButton(groupEinstellungen, new BarButtonItem { Caption = "Datentransfer" }, StartDatentransfer);

            RibbonStatusBar statusBar = new RibbonStatusBar { Ribbon = ribbon };
            // Each status item must be registered in the ribbon's item collection as well as
            // linked into the status bar.
            foreach (BarStaticItem item in new[] { labelHauptprojektordner, labelInfo, labelNetworkError })
            {
                ribbon.Items.Add(item);
                statusBar.ItemLinks.Add(item);
            }
            // The network error text stays hidden until showNetworkErrorMessage(true) is called.
            labelNetworkError.Visibility = BarItemVisibility.Never;
            Controls.Add(panelMain);
            Controls.Add(panelSide);
            Ribbon = ribbon;
            StatusBar = statusBar;

            // Only the handler is attached here; the copy runs when the worker is started
            // elsewhere.
            backgroundWorkerBackupProject.DoWork += backgroundWorkerBackupProject_DoWork;
            // IsBRZInstallation has no setter, so its value is fixed when the form is built.
            IsBRZInstallation = ProgramSettings._Instance.ISBRZInstallation();
            readSettings();
            // The first screen is shown on Load rather than in the constructor. Through
            // setControls, this also sets the initial enabled state of the buttons.
            Load += (s, e) => setControls(XctrlProjectExplorer._Instance);
        }

        private void AddButton(RibbonPageGroup group, BarButtonItem item, Action action)
        {
            ribbon.Items.Add(item);
            group.ItemLinks.Add(item);
            // The click arguments are ignored; each button only runs the action it was given.
            item.ItemClick += (s, e) => action();
        }

        public void SetBetaFlag(bool isBeta)
        {
            IsBetaSetup = isBeta;
        }

        /// <summary>
        /// Shows the screen in the main area and, when given, a second one beside it.
        /// </summary>
        public void setControls(Control ctrl, Control sideCtrl = null)
        {
            // Controls.Clear removes the old screen without disposing it, so shared instances can
            // be shown again later.
            panelMain.Controls.Clear();
            ctrl.Dock = DockStyle.Fill;
            panelMain.Controls.Add(ctrl);
            panelSide.Controls.Clear();
            // The side panel is visible only while a side control is given; otherwise it is
            // emptied and hidden.
            panelSide.Visible = sideCtrl != null;
            if (sideCtrl != null)
            {
                sideCtrl.Dock = DockStyle.Fill;
                panelSide.Controls.Add(sideCtrl);
            }
            setRibbonBarButtons();
        }

        /// <summary>
        /// Shows the main project folder and takes over the options saved for it.
        /// </summary>
        public void setHauptprojektordner()
        {
            labelHauptprojektordner.Caption = Pfade._Instance._HauptProjektordner;
            readSettings();
        }

        private void readSettings()
        {
            // Backup check values come from the global project settings, while folder
            // synchronisation comes from the project settings.
            solvino.JsonSerialisationStartBar.GlobalProjectSettings global = solvino.JsonSerialisationStartBar.DeserializeGlobalProjectSettings();
            IsBackupCheckActive = global._backupCheck;
            IsBackupCheckFileCount = global._backupCheckFileCount;
            IsBackupCheckDirectorySize = global._backupCheckDirSize;
            BackupCheckFileCount = global._backupCheckFileCountValue;
            BackupCheckDirSize = global._backupCheckDirSizeValue;
            IsFolderSynchronisation = solvino.JsonSerialisationStartBar.DeserializeProjectSettings()._fileWatcher;
        }

        /// <summary>
        /// Opening a plan and its project information need a selected plan or project folder.
        /// </summary>
        public void setRibbonBarButtons()
        {
            // Opening is enabled only when a file is selected and its name ends with one of the
            // project file extensions, ignoring case. For example, "Plan.GRPP" would match an
            // extension ".grpp". Without a selected file, the button is disabled.
            iStarten.Enabled = Data._Instance._SelectedFile != null && Data._Instance._ProjectFileExtensions.Any(e => Data._Instance._SelectedFile.Name.EndsWith(e, StringComparison.OrdinalIgnoreCase));
            // Project information needs a selected folder, not a file.
            iProjektinformation.Enabled = Data._Instance._SelectedDirectory != null;
        }

        public void showNetworkErrorMessage(bool show)
        {
            labelNetworkError.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// New project: project information first, then the wizard steps (type, file name).
        /// </summary>
        private void OpenNewProject()
        {
            // Both flags are set on the shared project management object before the first wizard
            // screen opens.
            WelvaNix.Projektverwaltung._Instance._IsNewProject = true;
            WelvaNix.Projektverwaltung._Instance._IsNewFile = true;
            ctrlProjektInformation = new XctrlProjectinformation(new Projekt(Pfade._Instance._HauptProjektordner), "Weiter");
            // On OK, the type step receives the same project object, and Back returns to the same
            // information control. The values already entered therefore remain.
            ctrlProjektInformation.SetUserClickOKFunction(() =>
            {
                xctrlProjektAssistentTyp typ = new xctrlProjektAssistentTyp(ctrlProjektInformation._Projekt, true);
                typ.SetUserClickBackFunction(() => setControls(ctrlProjektInformation));
                setControls(typ);
            });
            setControls(ctrlProjektInformation);
        }

        /// <summary>
        /// Project information of the selected project folder, saved there on OK.
        /// </summary>
        private void OpenProjectInformation()
        {
            Projekt projekt = Data._Instance.LoadCurrentProjectData();
            // If no project data could be loaded, nothing is shown and the current screen stays.
            if (projekt == null)
                return;
            ctrlProjektInformation = new XctrlProjectinformation(projekt, "Speichern");
            ctrlProjektInformation.SetUserClickOKFunction(() =>
            {
                // The edited project is saved through CreateNewProject, and then the explorer is
                // shown again.
                Projekt.CreateNewProject(ctrlProjektInformation._Projekt);
                setControls(XctrlProjectExplorer._Instance);
            });
            setControls(ctrlProjektInformation);
        }

        /// <summary>
        /// Starts the main program with the selected plan.
        /// </summary>
        public void StartApplication()
        {
            // Only the beta flag is passed through; the other two arguments are fixed.
            Functions._Instance.startGARVOTOR_Application("", false, IsBetaSetup);
        }

        /// <summary>
        /// Starts the data transfer program (synoNix.exe) beside the start bar.
        /// </summary>
        public void StartDatentransfer()
        {
            // The program is looked up in the start bar's own startup folder.
            Process.Start(Path.Combine(Application.StartupPath, "synoNix.exe"));
        }

        public void SetBackupPath(string projectPath, string backupPath)
        {
            this.backupProjectPath = projectPath;
            this.backupPath = backupPath;
        }

        /// <summary>
        /// The copy is named after the plan and the time of the backup, e.g.
        /// "EG_20260314_101500.grpp".
        /// </summary>
        private void backgroundWorkerBackupProject_DoWork(object sender, DoWorkEventArgs e)
        {
            // The time stamp uses local time. The copy always gets the .grpp extension, whatever
            // the source file's extension is.
            string target = Path.Combine(backupPath, Path.GetFileNameWithoutExtension(backupProjectPath) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".grpp");
            // Overwriting is allowed, so a second backup of the same plan within the same second
            // replaces the first. Any exception thrown here ends up in the worker's completion
            // result rather than on the UI thread.
            File.Copy(backupProjectPath, target, true);
        }
    }
}
