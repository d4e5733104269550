using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using evsaRia;
using Microsoft.Win32;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// What the installation leaves for the start bar: the main program's executable beside the
    /// start (whose version names the registry key), the configuration folder (with a folder for the
    /// user) and the data folder in that key. Set once, as the program reads the settings paths once,
    /// and put back afterwards.
    /// </summary>
    public class evsaRiaInstallation : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "evsaRia_" + Guid.NewGuid().ToString("N"));
        private readonly Installation _installation;

        public evsaRiaInstallation()
        {
            // The program configures its logging first (Program.Main).
            ralvelin.LogConfiguration.ConfigureStaticLogging("evsaRiaTests");
            string config = Path.Combine(Dir, "Konfiguration") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(config + Environment.UserName);
            _installation = new Installation(config, Dir);
        }

        public void Dispose()
        {
            _installation.Dispose();
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// Jobs of 014 evsaRia, the start bar "garvotor-Projektverwaltung", with its main window built
    /// as the program's container builds it.
    /// </summary>
    public class evsaRiaTests : IClassFixture<evsaRiaInstallation>, IDisposable
    {
        private readonly string _dir;

        public evsaRiaTests(evsaRiaInstallation installation)
        {
            _dir = Directory.CreateDirectory(Path.Combine(installation.Dir, Guid.NewGuid().ToString("N"))).FullName;
            WelvaNix.Pfade._Instance._HauptProjektordner = Directory.CreateDirectory(Path.Combine(_dir, "Projekte")).FullName;
            // Each test starts the program afresh: a new project explorer.
            typeof(XctrlProjectExplorer).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.OfType<MainForm>().ToList())
                form.Close();
        }

        /// <summary>
        /// A project folder with its information file, as the new-project wizard leaves it
        /// (xctrlProjektAssistentTyp sets the path, xctrlProjektAssistentFileName writes the file).
        /// </summary>
        private string NewProject(string name)
        {
            WelvaNix.Projekt projekt = new WelvaNix.Projekt { _Projektpfad = Path.Combine(_dir, "Projekte", name) };
            Assert.True(WelvaNix.Projekt.CreateNewProject(projekt));
            return projekt._Projektpfad;
        }

        /// <summary>
        /// The main window with the services the container hands it (Program.RegisterBusinessServices).
        /// </summary>
        private static MainForm NewMainForm()
        {
            return new MainForm(easyLC.LicenceManager.Instance, garvotor_Imagemanagement.Management._Instance, garvotor_icons.Icons._Instance);
        }

        /// <summary>
        /// The window opens with the project explorer of the main project folder, which
        /// lists the project folder there.
        /// </summary>
        [Fact]
        public void Start_ShowsProjectExplorerOfMainFolder()
        {
            Directory.CreateDirectory(Path.Combine(WelvaNix.Pfade._Instance._HauptProjektordner, "Projekt A"));
            MainForm form = NewMainForm();
            form.Show();
            Application.DoEvents();

            Assert.Same(form, MainForm._Instance);
            XctrlProjectExplorer explorer = XctrlProjectExplorer._Instance;
            Assert.True(explorer.Visible);
            Assert.Same(form, explorer.FindForm());
            Assert.Contains(explorer.treeListMain.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>(), n => n.Tag?.ToString().EndsWith("Projekt A") == true);
        }

        /// <summary>
        /// The arguments for the main program name the project folder, the plan, the new
        /// project and new file flags, the modules and the beta flag.
        /// </summary>
        [Fact]
        public void StartParameters_NameProjectPlanAndModules()
        {
            MainForm form = NewMainForm();
            string project = NewProject("Projekt B");
            string plan = Path.Combine(project, "EG.dxf");
            File.WriteAllText(plan, "");
            // As a double click on the plan in the explorer sets them.
            Projektverwaltung.Data._Instance._SelectedDirectory = new DirectoryInfo(project);
            Projektverwaltung.Data._Instance._SelectedFile = new FileInfo(plan);
            WelvaNix.Projekt._Instance = Projektverwaltung.Data._Instance.LoadCurrentProjectData();
            WelvaNix.Projektverwaltung._Instance._IsNewProject = false;
            WelvaNix.Projektverwaltung._Instance._IsNewFile = false;

            string args = Projektverwaltung.Functions._Instance.GetStartParams(out bool isAufriss, " -a easyGM");

            Assert.False(isAufriss);
            Assert.Equal(" path\"" + project + "\" filePath\"EG\" newProject\"False\" newFile\"False\" modules\" -a easyGM\" beta\"False\"", args);
        }

        /// <summary>
        /// A project folder without its information file (made outside the start bar) is opened
        /// with its own path.
        /// </summary>
        [Fact]
        public void ProjectFolderWithoutInformationFile_KeepsItsPath()
        {
            string project = Directory.CreateDirectory(Path.Combine(_dir, "Projekte", "Projekt E")).FullName;
            Projektverwaltung.Data._Instance._SelectedDirectory = new DirectoryInfo(project);

            Assert.Equal(project, Projektverwaltung.Data._Instance.LoadCurrentProjectData()._Projektpfad);
        }

        /// <summary>
        /// Project information of the selected project folder is saved there and read back.
        /// </summary>
        [Fact]
        public void ProjectInformation_SavedAndReadBack()
        {
            MainForm form = NewMainForm();
            string project = NewProject("Projekt C");
            Projektverwaltung.Data._Instance._SelectedDirectory = new DirectoryInfo(project);
            form.setRibbonBarButtons();

            WelvaNix.Projekt loaded = Projektverwaltung.Data._Instance.LoadCurrentProjectData();
            loaded._Projektinformationen._Ort = "Regensburg";
            loaded._Projektinformationen._PLZ = "93047";
            Assert.True(WelvaNix.Projekt.CreateNewProject(loaded));

            WelvaNix.Projekt again = Projektverwaltung.Data._Instance.LoadCurrentProjectData();
            Assert.NotSame(loaded, again);
            Assert.Equal("Regensburg", again._Projektinformationen._Ort);
            Assert.Equal("93047", again._Projektinformationen._PLZ);
            Assert.Equal(project, again._Projektpfad);
        }


        /// <summary>
        /// Runs a button's or ribbon command's handler as its click does, answering the message boxes
        /// it shows; returns their texts.
        /// </summary>
        private static System.Collections.Generic.List<string> Click(object owner, string handler)
        {
            return Dialogs.Answer(() =>
            {
                MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                try { method.Invoke(owner, method.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty }); }
                catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
            });
        }

        /// <summary>
        /// The wizard (project information, type, file name) creates the project folder with
        /// its information file under the main project folder.
        /// </summary>
        [Fact]
        public void NewProjectWizard_CreatesProjectFolderAndFile()
        {
            MainForm form = NewMainForm();
            form.Show();
            Projektverwaltung.Data._Instance._SelectedDirectory = null;
            Click(form, "OpenNewProject");
            Field<DevExpress.XtraEditors.TextEdit>(form.ctrlProjektInformation, "textEditProjektbezeichnung").Text = "Neubau";
            Control panel = form.ctrlProjektInformation.Parent;
            Click(form.ctrlProjektInformation, "butOK_Click");
            Application.DoEvents();
            xctrlProjektAssistentTyp typ = panel.Controls.OfType<xctrlProjektAssistentTyp>().Single();
            Field<DevExpress.XtraEditors.CheckEdit>(typ, "checkEditGrundriss").Checked = true;
            Click(typ, "but_OK_Click");
            Field<DevExpress.XtraEditors.TextEdit>(form.ctrlProjektAssistentname, "textEditNewFileName").Text = "EG";
            Click(form.ctrlProjektAssistentname, "but_Anlegen_Click");

            string project = Path.Combine(WelvaNix.Pfade._Instance._HauptProjektordner, "Neubau");
            Assert.True(WelvaNix.Projekt.isGARVOTOR_ProjectFolder(new DirectoryInfo(project)));
        }

        /// <summary>
        /// The backup options taken over in the options screen make the start of a plan copy it
        /// into the backup folder and delete the oldest copies above the count.
        /// </summary>
        [Fact]
        public void Options_BackupMadeAndPruned()
        {
            MainForm form = NewMainForm();
            form.Show();
            XctrlOptionen options = new XctrlOptionen();
            form.setControls(options);
            Application.DoEvents();
            Field<DevExpress.XtraEditors.CheckEdit>(options, "checkEditBackupDirectory").Checked = true;
            Field<DevExpress.XtraEditors.CheckEdit>(options, "checkEditMaxCountBackup").Checked = true;
            Field<DevExpress.XtraEditors.SpinEdit>(options, "spinEditFileCount").Value = 5;
            Click(options, "simpleButtonÜbernehmen_Click");
            Assert.True(form.IsBackupCheckActive && form.IsBackupCheckFileCount);
            Assert.Equal(5, form.BackupCheckFileCount);

            string project = NewProject("Projekt D");
            string plan = Path.Combine(project, "EG.garvotor0.json");
            var container = new caldero.SerializationContainer();
            container.AddObject(new WelvaNix.Projekt(project));
            Assert.True(container.WriteToFile(plan));
            string backup = Directory.CreateDirectory(project + fennoNor.garvotor_systemParameter.BackupDirectoryName).FullName;
            string[] old = Enumerable.Range(1, 7).Select(d => Path.Combine(backup, "EG_" + d + ".grpp")).ToArray();
            for (int d = 0; d < 7; d++)
            {
                File.WriteAllText(old[d], "");
                File.SetLastWriteTime(old[d], DateTime.Now.AddDays(-d - 1));
            }
            Projektverwaltung.Data._Instance._SelectedDirectory = new DirectoryInfo(project);
            Projektverwaltung.Data._Instance._SelectedFile = new FileInfo(plan);
            WelvaNix.Projekt._Instance = Projektverwaltung.Data._Instance.LoadCurrentProjectData();
            WelvaNix.Projektverwaltung._Instance._IsNewFile = false;

            Assert.Empty(Click(form, "StartApplication"));
            while (form.backgroundWorkerBackupProject.IsBusy)
                Application.DoEvents();

            // The oldest copies above the count are deleted, the newest kept.
            Assert.False(File.Exists(old[6]));
            Assert.True(File.Exists(old[0]));
            Assert.Single(Directory.GetFiles(backup, "EG.garvotor0_*.grpp"));
        }

        /// <summary>
        /// A main project folder stored in the recent paths (as their take-over stores it) and
        /// the company address confirmed in its screen are saved and read back from their files.
        /// </summary>
        [Fact]
        public void RecentPathsAndCompanyAddress_SavedAndReadBack()
        {
            MainForm form = NewMainForm();
            form.Show();
            Assert.True(WelvaNix.Pfade.Recent._Instance.AddRecentPath(WelvaNix.Pfade.Recent._Instance._Hauptprojektordner, _dir, ""));
            Assert.Equal(_dir, new WelvaNix.Pfade.Recent()._Hauptprojektordner[0]._Path);

            Directory.CreateDirectory(WelvaNix.Pfade._Instance._Konfigurationspfad + WelvaNix.Data.Config.XMLConfigData_Instance._Folder);
            XctrlFirmenadresse address = XctrlFirmenadresse._Instance;
            form.setControls(address);
            Application.DoEvents();
            Field<DevExpress.XtraEditors.TextEdit>(address, "textEditName").Text = "Bau GmbH";
            Field<DevExpress.XtraEditors.TextEdit>(address, "textEditOrt").Text = "Passau";
            Click(address, "simpleButtonOK_Click");
            WelvaNix.Data.Config.XMLConfigData_Instance._ConfigFile = WelvaNix.Data.Config.XMLConfigData_Instance._ConfigFile;
            WelvaNix.Firma._Instance._Adresse = null;

            Assert.Equal("Bau GmbH", WelvaNix.Firma._Instance._Adresse._Name);
            Assert.Equal("Passau", WelvaNix.Firma._Instance._Adresse._Ort);
        }

        /// <summary>
        /// A licence request that can't be mailed is written to CM_Lizenzanfrage.dat in the log
        /// folder; no licence comes of it.
        /// </summary>
        [Fact]
        public void LicenceRequest_WritesRequestFile()
        {
            MainForm form = NewMainForm();
            form.Show();
            XctrlLizanforderung request = XctrlLizanforderung._Instance;
            form.setControls(request);
            Application.DoEvents();
            Field<DevExpress.XtraEditors.TextEdit>(request, "textEditFirma").Text = "Bau GmbH";
            Field<DevExpress.XtraEditors.TextEdit>(request, "textEditName").Text = "Huber";
            Field<DevExpress.XtraEditors.TextEdit>(request, "textEditEmail").Text = "huber@bau.example";
            Field<DevExpress.XtraEditors.TextEdit>(request, "textEditTelefon").Text = "0941 1";
            string file = WelvaNix.Pfade._Instance._KonfigurationspfadLog + "CM_Lizenzanfrage.dat";

            // The mail program is opened last; where none is installed, that fails.
            Exception error = Record.Exception(() => Click(request, "simpleButtonAnfordern_Click"));
            Assert.True(error == null || error is System.ComponentModel.Win32Exception, error?.ToString());

            Assert.Contains("Firma=Bau GmbH", File.ReadAllLines(file));
            Assert.Contains("eMail=huber@bau.example", File.ReadAllLines(file));
            Assert.Null(easyLC.LicenceManager.Instance.GetActiveLicense());
        }

        /// <summary>
        /// The options' command for the template files starts the data transfer program beside
        /// the start bar.
        /// </summary>
        [Fact]
        public void Datentransfer_StartsDataTransferProgram()
        {
            // The program beside the test host, finding its libraries where the tests' are.
            string bin = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            string exe = Path.Combine(Application.StartupPath, "synoNix.exe");
            File.Copy(Path.Combine(bin, "synoNix.exe"), exe, true);
            Environment.SetEnvironmentVariable("MONO_PATH", bin);
            // The data transfer reads the configuration folder of the version before this one too.
            string previous = @"SOFTWARE\" + new talteVik.RegistryTool().regPathAeDifPlus + (WelvaNix.Version._Instance._SetupVersionNumber - 1);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(previous))
                key.SetValue(WelvaNix.Pfade.ConfigName, Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "evsaRiaPrevious")).FullName + Path.DirectorySeparatorChar);
            try
            {
                NewMainForm();
                Click(new XctrlOptionen(), "simpleButtonCopyVorlageDateien_Click");
                System.Diagnostics.Process started = null;
                for (int i = 0; i < 50 && started == null; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    started = System.Diagnostics.Process.GetProcesses()
                        .FirstOrDefault(p => File.Exists("/proc/" + p.Id + "/cmdline") && File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(exe));
                }
                Assert.False(started.HasExited);
                started.Kill();
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_PATH", null);
                File.Delete(exe);
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(previous))
                    key.DeleteValue(WelvaNix.Pfade.ConfigName, false);
            }
        }
    }
}
