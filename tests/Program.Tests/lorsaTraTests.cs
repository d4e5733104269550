using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The main window of 012 as the program starts it: shown once, its start-up (MainForm_Load)
    /// runs to the licence check, which refuses, shows its message and closes the window. The
    /// close is kept back here so the jobs can go on behind the check as after a granted licence.
    /// </summary>
    public sealed class lorsaTraStart : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public bool CloseAllowed;
        public readonly bool ClosedAtStart;
        public readonly lorsaTra.MainForm Form;
        private readonly Installation _installation;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "lorsaTraTests_" + Guid.NewGuid().ToString("N"));

        public lorsaTraStart()
        {
            Directory.CreateDirectory(Dir);
            _installation = new Installation(Dir + Path.DirectorySeparatorChar);
            ralvelin.LogConfiguration.ConfigureStaticLogging("lorsaTraTests");
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            Form = lorsaTra.MainForm._Instance;
            Form.FormClosing += (s, e) => { CloseAllowed = !e.Cancel; e.Cancel = true; };
            lorsaTraTests.CloseBoxes(Messages, () => { Form.Show(); Application.DoEvents(); });
            ClosedAtStart = CloseAllowed;
            lorsaTraTests.CloseBoxes(Messages, AfterLicence);
        }

        private void AfterLicence()
        {
            // What InitializeAsyncComponent does after a granted licence: the modules' user
            // interfaces are connected and their Fachkonzepte registered.
            var pm = caltaBex.projectManagermentInterface._Instance;
            pm.GraphicConnection.GraphicToUserInterface = (lorlaZa.GraphicToUserInterfaceBaseClass)Create("lorsaTra.MainForm+localGraphicModuleRedirectionUI");
            new lorsaTra.Common.DebugUI.DebuggingToolImplementation().EstablishConnection();
            new lorsaTra.easyDGM.LocalDgmModuleUI().EstablishConnection();
            new lorsaTra.easyGM.LocalGmModuleUI().EstablishConnection();
            new lorsaTra.LocalKMModuleUI().EstablishConnection();
            ((evneVio.Fachkonzept)new lorsaTra.easyRB.LocalRBModuleUI()).EstablishConnection();
            new lorsaTra.localModulePointImportUI().EstablishConnection();
            new lorsaTra.Basis.LocalUndoUI().EstablishConnection();
            Set<fenreNo.MessageInterface>(() => new veltaNia.garvotor_commonUI.CommonMessageFunctionsUI());
            Set<fenreNo.InputInterface>(() => new lorsaTra.Common.CommonInputFunctionsUI());
            new lorsaTra.xctrlKonstruktionSymbole.localSymboleTool().EstablishConnection();
            new lorsaTra.Basis.LocalBauabschnittUI().EstablishConnection();
            AchsManager.amModuleInterface._Instance.IF_RegisterModule();
            Set<AchsManager.Fachkonzept>(() => (AchsManager.Fachkonzept)Create("lorsaTra.garvotor_ModuleConnectionAchsmanager"));
            Baugrube.bgModuleInterface._Instance.IF_RegisterModule();
            WeldeLin.kanalModuleInterface._Instance.IF_RegisterModule();
            LanbeTec.SurfaceModuleInterface._Instance.IF_RegisterModule();
            brisaVia.SupplyPipeModuleInterface._Instance.IF_RegisterModule();
            Set<brisaVia.Fachkonzept>(() => new lorsaTra.easyVL.VL_ModuleConnection());
            evneVio.BuildingModuleInterface._Instance.IF_RegisterModule();
            ((dynamic)Create("lorsaTra.Basis.LocalOberbautenUI")).EstablishConnection();
            zendaZa.garvotor_bauabschnitte.BauabschnittModuleInterface._Instance.IF_RegisterModule();
            WeldeLin.WeldeLin.Get().iniData(true);
        }

        /// <summary>
        /// What ActivateModules does after a granted licence, for the given modules: each one's
        /// runtime state in the project management, then the ribbon.
        /// </summary>
        public void Activate(params easyLC.ModuleInfo[] modules)
        {
            foreach (var module in modules)
                if (caltaBex.ModuleManager.Instance.TryGetModuleBase(module, out var moduleBase))
                    caltaBex.projectManagermentInterface._Instance.UpdateModuleRuntimeState(moduleBase);
            zalvovex.RibbonManagement.Instance.UpdateRibbonForModules(modules);
        }

        /// <summary>
        /// Opens the project as the start bar (014) sends it: folder and plan name without
        /// extension; a new file is created and saved, else the file is loaded.
        /// </summary>
        public string Open(string name, bool isNew)
        {
            lorsaTra.MainForm.ProjectPath = Directory.CreateDirectory(Path.Combine(Dir, name)).FullName;
            lorsaTra.MainForm.FileName = "Plan";
            WelvaNix.Projektverwaltung._Instance._IsNewFile = isNew;
            lorsaTraTests.CloseBoxes(Messages, () => Call("handleData"));
            return caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CompleteProjectPath;
        }

        /// <summary>
        /// An implementation is set once per process; another part's tests may have set it first.
        /// </summary>
        private static void Set<T>(Func<T> implementation) where T : class
        {
            if (fennoNor.fenreNo.ImplementationContainer<T>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<T>.Instance.SetImplementationInstance(implementation());
        }

        private static object Create(string type)
        {
            return Activator.CreateInstance(typeof(lorsaTra.MainForm).Assembly.GetType(type), true);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(lorsaTra.MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Call(string method, params object[] args)
        {
            typeof(lorsaTra.MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public void Dispose()
        {
            Form.Hide();
            _installation.Dispose();
            Directory.Delete(Dir, true);
        }
    }

    public class lorsaTraTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraTests(lorsaTraStart start)
        {
            _start = start;
        }

        /// <summary>
        /// Runs the action and closes every message box it shows, noting "caption|text" of each.
        /// </summary>
        internal static void CloseBoxes(List<string> shown, Action action)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        shown.Add(box.Text + "|" + (box as DevExpress.XtraEditors.XtraMessageBoxForm)?.Args.Text);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Job 1: the start ends at the licence message, and the window's own closing lets it go.
        /// </summary>
        [Fact]
        public void Start_EndsAtLicenceMessage_AndCloses()
        {
            Assert.Contains("Lizenzprüfung|Für diese Installation ist keine Lizenz verfügbar. Bitte kontaktieren Sie uns unter forum@eldalio.de", _start.Messages);
            Assert.True(_start.ClosedAtStart);
        }

        /// <summary>
        /// Job 2: behind the check, the base module's category shows its pages; the terrain
        /// module's pages merge in once it is active, and the base module's point filter button,
        /// clicked in the main ribbon, opens its panel on the right.
        /// </summary>
        [Fact]
        public void Ribbon_BaseAndActivatedModulePages_AndCommandOpensPanel()
        {
            var ribbon = _start.Field<RibbonControl>("ribbonControl");
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            Assert.True(ribbon.PageCategories.GetCategoryByName("easyGR").Visible);
            Assert.False(ribbon.PageCategories.GetCategoryByName("easyDGM").Visible);

            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            var dgm = ribbon.PageCategories.GetCategoryByName("easyDGM");
            Assert.True(dgm.Visible);
            Assert.NotEmpty(dgm.Pages);

            var filter = ribbon.PageCategories.GetCategoryByName("easyGR").Pages.Cast<RibbonPage>()
                .SelectMany(p => p.Groups.Cast<RibbonPageGroup>()).SelectMany(g => g.ItemLinks.Cast<BarItemLink>())
                .Select(l => l.Item).OfType<BarButtonItem>().First(i => i.Caption == "Punktfilter");
            filter.PerformClick();
            var right = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight");
            Assert.Contains(right.ControlContainer.Controls.Cast<Control>(), c => c is lorsaTra.xctrlBasisPunktfilter);
            _start.Form.clearControlsDockPanel(false);
        }

        /// <summary>
        /// Job 3: the project chosen in the start bar arrives as 014 sends it (folder and name
        /// without extension): a new one is created and saved under that name, and the same
        /// arguments open that file again.
        /// </summary>
        [Fact]
        public void Project_NewSavedUnderStartBarName_OpenedAgainFromIt()
        {
            string file = _start.Open("Baustelle", true);
            Assert.Equal(Path.Combine(_start.Dir, "Baustelle", "Plan.garvotor0.json"), file);
            Assert.True(caldero.SerializationTool.CheckFileVersionValid(file, out string message), message);

            _start.CloseAllowed = false;
            Assert.Equal(file, _start.Open("Baustelle", false));
            Assert.False(_start.CloseAllowed);
        }

        /// <summary>
        /// Job 4 and 6: a point file (as a .kap drop or the base ribbon's point import reads it) is
        /// imported into the open project; the point search (Alt+F) then finds one of its points.
        /// </summary>
        [Fact]
        public void PointImport_ThenPointSearchFindsPoint()
        {
            _start.Open("Import", true);
            string file = Path.Combine(_start.Dir, "Aufnahme.kap");
            File.WriteAllText(file, "A1,100.5,200.25,12.0,Schacht\nA2,110.0,205.0,12.5\n");
            CloseBoxes(new List<string>(), () => caltaBex.projectManagermentUI._Instance.PerformPointImport(file));
            var points = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
            Assert.Equal("Aufnahme", points.GroupName);
            Assert.Equal(new[] { "A1", "A2" }, points.GetPointList().Select(p => p.Name));

            _start.Call("MainForm_KeyDown", _start.Form, new KeyEventArgs(Keys.Alt | Keys.F));
            var search = lorsaTra.xfrmPunktSuche._Instance;
            Assert.True(search.Visible);
            var text = (DevExpress.XtraEditors.TextEdit)typeof(lorsaTra.xfrmPunktSuche).GetField("textEditPunktnummer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search);
            text.Text = "A2";
            var table = (System.Data.DataTable)typeof(lorsaTra.xfrmPunktSuche).GetField("dt", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search);
            var row = table.Rows.Cast<System.Data.DataRow>().Single();
            Assert.Same(points.GetPointList().Last(), row["Point"]);
            Assert.Equal("Aufnahme", row["PunktGruppe"]);
            search.Hide();
        }
    }
}
