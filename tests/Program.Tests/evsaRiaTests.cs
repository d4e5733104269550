using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using evsaRia;
using Microsoft.Win32;
using Xunit;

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
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.OfType<MainForm>().ToList())
                form.Close();
        }

        /// <summary>
        /// The main window with the services the container hands it (Program.RegisterBusinessServices).
        /// </summary>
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

        private static MainForm NewMainForm()
        {
            return new MainForm(easyLC.LicenceManager.Instance, garvotor_Imagemanagement.Management._Instance, garvotor_icons.Icons._Instance);
        }

        /// <summary>
        /// Job 1: the window opens with the project explorer of the main project folder, which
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
        /// Job 7: the arguments for the main program name the project folder, the plan, the new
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
        /// Job 3: project information of the selected project folder is saved there and read back.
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
    }
}
