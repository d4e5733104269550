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
            welreVex.garvotor_pointCloudConnection.pointCloudConnection.Instance.IF_RegisterModule();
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

    public partial class lorsaTraTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraTests(lorsaTraStart start)
        {
            _start = start;
        }

        /// <summary>
        /// Runs the action and closes every message box it shows, noting "caption|text" of each.
        /// </summary>
        internal static void CloseBoxes(List<string> shown, Action action) => shown.AddRange(Dialogs.Answer(action));

        /// <summary>
        /// The start ends at the licence message, and the window's own closing lets it go.
        /// </summary>
        [Fact]
        public void Start_EndsAtLicenceMessage_AndCloses()
        {
            Assert.Contains("Lizenzprüfung|Für diese Installation ist keine Lizenz verfügbar. Bitte kontaktieren Sie uns unter forum@eldalio.de", _start.Messages);
            Assert.True(_start.ClosedAtStart);
        }

        /// <summary>
        /// Behind the check, the base module's category shows its pages; the terrain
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
        /// The main graphic view fills the window between the ribbon and the status bar, so the
        /// ribbon's page tabs stay free for the mouse.
        /// </summary>
        [Fact]
        public void MainView_FillsSpaceBetweenRibbonAndStatusBar()
        {
            var view = _start.Field<Control>("xctrlMainView");
            Assert.Equal(_start.Field<RibbonControl>("ribbonControl").Bottom, view.Top);
            Assert.Equal(_start.Field<RibbonStatusBar>("ribbonStatusBar").Top, view.Bottom);
        }

        /// <summary>
        /// Selecting a page of a module's category docks that module's object panel on the left.
        /// </summary>
        [Fact]
        public void Ribbon_ModulePageSelected_DocksModulePanel()
        {
            var ribbon = _start.Field<RibbonControl>("ribbonControl");
            var r = easyLC.ModuleRegistry.easyGR;
            _start.Activate(r, easyLC.ModuleRegistry.easyDGM, easyLC.ModuleRegistry.easyGM, easyLC.ModuleRegistry.easyBA, easyLC.ModuleRegistry.easyKM,
                easyLC.ModuleRegistry.easyOD, easyLC.ModuleRegistry.easyVL, easyLC.ModuleRegistry.easyRB);
            var panels = new Dictionary<string, Control>
            {
                ["easyDGM"] = lorsaTra.xctrlEasyDGMHorizonte._Instance,
                ["easyGM"] = lorsaTra.XctrlEasyGMObjektdaten._Instance,
                ["easyBA"] = _start.Field<lorsaTra.xctrlEasyBGBaugruben>("__ctrleasyBG"),
                ["easyKM"] = _start.Form.__ctrleasyKM,
                ["easyOD"] = WelveTia.xctrlSurfaceManager._Instance,
                ["easyVL"] = lorsaTra.easyVL.xctrlEasyVLObjektdaten._Instance,
                ["easyRB"] = evmeVia.xctrlEasyHBObjektdaten._Instance,
            };
            foreach (var panel in panels)
            {
                ribbon.SelectedPage = ribbon.PageCategories.GetCategoryByName(panel.Key).Pages[0];
                Assert.Same(panel.Value, _start.Form._LeftUserControl);
            }
            _start.Activate(r);
        }

        /// <summary>
        /// The pages whose commands work on a base panel dock it when selected: "Sachdaten"
        /// the layer manager, "Planrahmenerstellung" the layer manager and the plan frames on the
        /// right, "Basis" the spatial criteria, the 3D bodies' and the construction stages' pages
        /// their stores, the DGM's "Setup" the intersections.
        /// </summary>
        [Fact]
        public void Ribbon_BasePageSelected_DocksItsPanel()
        {
            var ribbon = _start.Field<RibbonControl>("ribbonControl");
            var r = easyLC.ModuleRegistry.easyGR;
            _start.Activate(r, easyLC.ModuleRegistry.easyDGM, easyLC.ModuleRegistry.easyBM, easyLC.ModuleRegistry.easyBAP);
            RibbonPage Page(easyLC.ModuleInfo module, string text) => ribbon.PageCategories.GetCategoryByName(module.ModuleName).Pages.Cast<RibbonPage>().First(p => p.Visible && p.Text == text);
            var right = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight");
            try
            {
                ribbon.SelectedPage = Page(r, "Planrahmenerstellung");
                Assert.Same(lorsaTra.xctrlBasisEbenenverwaltung.Instance, _start.Form._LeftUserControl);
                Assert.Contains(_start.Form.__ctrlPlanausschnitte, right.ControlContainer.Controls.Cast<Control>());
                var cases = new (RibbonPage Page, Control Panel)[]
                {
                    (Page(r, "Basis"), _start.Field<Control>("xctrlRK1")),
                    (Page(r, "Sachdaten"), lorsaTra.xctrlBasisEbenenverwaltung.Instance),
                    (Page(easyLC.ModuleRegistry.easyBM, ""), _start.Field<Control>("xctrl3DKoerperSpeicher1")),
                    (Page(easyLC.ModuleRegistry.easyBAP, "Home"), _start.Field<Control>("xctrl3Bauabschnitt1")),
                    (Page(easyLC.ModuleRegistry.easyDGM, "Setup"), lorsaTra.xctrlEasyDGMVerschneidungen._Instance),
                };
                foreach (var c in cases)
                {
                    ribbon.SelectedPage = c.Page;
                    Assert.Same(c.Panel, _start.Form._LeftUserControl);
                }
            }
            finally
            {
                _start.Form.clearControlsDockPanel(false);
                _start.Activate(r);
            }
        }

        /// <summary>
        /// The project chosen in the start bar arrives as 014 sends it (folder and name
        /// without extension): a new one is created and saved under that name, and the same
        /// arguments open that file again.
        /// </summary>
        [Fact]
        public void Project_NewSavedUnderStartBarName_OpenedAgainFromIt()
        {
            int shown = _start.Messages.Count;
            string file = _start.Open("Baustelle", true);
            Assert.DoesNotContain(_start.Messages.Skip(shown), m => m.StartsWith("Fehler|Projekt kann nicht"));
            Assert.Equal(Path.Combine(_start.Dir, "Baustelle", "Plan.garvotor0.json"), file);
            Assert.True(caldero.SerializationTool.CheckFileVersionValid(file, out string message), message);

            _start.CloseAllowed = false;
            Assert.Equal(file, _start.Open("Baustelle", false));
            Assert.False(_start.CloseAllowed);
        }

        /// <summary>
        /// A point file (as a .kap drop or the base ribbon's point import reads it) is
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

        /// <summary>
        /// "Speichern unter" of the main ribbon writes the project under the entered name
        /// (.kls) beside the plan; the same name again is refused and the dialog cancelled.
        /// </summary>
        [Fact]
        public void SaveAs_WritesKlsFile_SameNameRefused()
        {
            string plan = _start.Open("Kopie", true);
            var saveAs = _start.Field<BarButtonItem>("iProjektSpeichernUnter");
            Dialogs.Answer(saveAs.PerformClick, SaveAsName("Stand 2"));
            string kls = Path.Combine(Path.GetDirectoryName(plan), "Stand 2.kls");
            Assert.True(caldero.SerializationTool.CheckFileVersionValid(kls, out string message), message);
            Assert.Equal(kls, _start.Form.Text);

            File.Delete(kls);
            File.WriteAllText(kls, "");
            Assert.Contains("Fehler|", Dialogs.Answer(saveAs.PerformClick, SaveAsName("Stand 2")));
            Assert.Equal(0, new FileInfo(kls).Length);
        }

        /// <summary>The user of the save-as dialog: types the name and clicks OK, then cancels; other boxes are closed.</summary>
        private static Action<Form> SaveAsName(string name)
        {
            int answered = 0;
            return f =>
            {
                var text = f.Controls.Find("textEditProjectName", true).FirstOrDefault();
                if (text == null) { f.Close(); return; }
                text.Text = name;
                // Clicked from the dialog's own loop: a box shown within the answering timer's tick brings Mono down.
                var button = (DevExpress.XtraEditors.SimpleButton)f.Controls.Find(answered++ == 0 ? "simpleButtonSpeichern" : "but_Abbrechen", true)[0];
                f.BeginInvoke((Action)button.PerformClick);
            };
        }

        /// <summary>
        /// The project check of the main ribbon, confirmed in its warning, keeps one of two
        /// base module nodes in the project tree.
        /// </summary>
        [Fact]
        public void ProjectCheckAndRepair_DuplicateBaseModuleNodeRemoved()
        {
            _start.Open("Bereinigung", true);
            var root = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode;
            root.AddSubNodeByObject(new ixderen.baseModuleOptions());
            root.AddSubNodeByObject(new ixderen.baseModuleOptions());
            var shown = Dialogs.Answer(_start.Field<BarButtonItem>("barButtonItem_PROJEKTBEREINIGUNG").PerformClick,
                f => { if (f.Text == "Achtung!") f.DialogResult = DialogResult.Yes; else f.Close(); });
            Assert.Contains("Achtung!|", shown);
            Assert.Single(root.SubObjectList, n => n.InternalObject is ixderen.baseModuleOptions);
        }

        /// <summary>
        /// A CAD line removed goes into the main window's undo list (LocalUndoUI); its
        /// entry undoes the removal.
        /// </summary>
        [Fact]
        public void Undo_RemovalListedAndUndone()
        {
            var model = lorlaVex.cadDataConnection._Instance.GetSimpleModel();
            var line = new lorlaVex.cadDataCurveNamedLineSpecialVersion();
            line.InternalLine.AddPoint(0, 0, 0, 0);
            line.InternalLine.AddPoint(10, 0, 0, 0);
            model.AddToModelSpace(line);
            model.drawCadObject(new lorlaVex.cadDataModelContainerDrawContext { InternalGL = lorlaVex.cadDataConnection._Instance.GetDrawDataBuffer().OwnGL2D });
            var undo = _start.Form.GetItemUNDO();
            int entries = undo.Strings.Count;

            line.RemoveObject(null);
            Assert.DoesNotContain(line, model.GlobalModelSpace.GetEntityList());
            Assert.True(undo.Enabled);
            Assert.Equal(entries + 1, undo.Strings.Count);

            _start.Call("barListItem_UNDO_ListItemClick", undo, new ListItemClickEventArgs(undo, 0));
            Assert.Contains(line, model.GlobalModelSpace.GetEntityList());
            Assert.Equal(entries, undo.Strings.Count);
        }

        /// <summary>
        /// The options of the main window show the base module's settings; one changed and
        /// saved as default is what a new start reads.
        /// </summary>
        [Fact]
        public void Options_BaseModuleSettingSavedAsDefault()
        {
            _start.Open("Optionen", true);
            Directory.CreateDirectory(WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad);
            var shown = Dialogs.Answer(_start.Field<BarButtonItem>("barButtonItemOptionen").PerformClick, f =>
            {
                var modules = f.Controls.Find("xctrlOptionenModule", true).FirstOrDefault()?.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single();
                if (modules == null) { f.Close(); return; }
                modules.SelectedIndex = modules.Properties.Items.IndexOf("Grafik-Daten");
                ixderen.baseModuleInterface._Instance._InternalOptions.ShowSaveWarningDelay = 7;
                f.Controls.Find("xctrlOptionenModule", true)[0].Controls.OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "Als Standard speichern").PerformClick();
            });
            Assert.Equal("Optionen|", shown.First());
            var saved = new ixderen.baseModuleOptions();
            saved.LoadFromDefault();
            Assert.Equal(7, saved.ShowSaveWarningDelay);
        }

        /// <summary>
        /// Closing the main window asks whether to save; Yes saves the project, and the
        /// toolbar layout is written to the configuration folder; the window closes after its fade.
        /// </summary>
        [Fact]
        public void Close_AsksToSave_ProjectAndLayoutSaved()
        {
            string plan = _start.Open("Schliessen", true);
            File.Delete(plan);
            string layout = WelvaNix.Pfade._Instance._Konfigurationspfad + "valviviaBSP.xml";
            typeof(lorsaTra.MainForm).GetField("IsLastClosing", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_start.Form, false);
            _start.CloseAllowed = true;
            var shown = Dialogs.Answer(_start.Form.Close, f => { if (f.Text == "Bestätigung") f.DialogResult = DialogResult.Yes; else f.Close(); });
            Assert.StartsWith("Bestätigung|Projekt in einem Schritt vor dem Speichern sichern", shown.First());
            Assert.False(_start.CloseAllowed);
            Assert.True(File.Exists(plan));
            Assert.True(File.Exists(layout));

            var fade = System.Diagnostics.Stopwatch.StartNew();
            while (!_start.CloseAllowed && fade.ElapsedMilliseconds < 5000) Application.DoEvents();
            _start.Form.Opacity = 1;
            Assert.True(_start.CloseAllowed);
        }

        /// <summary>
        /// F1 to F3 only switch pages: with the terrain module active and the point filter docked
        /// on the right, F2 leaves the panel docked and the terrain category shown.
        /// </summary>
        [Fact]
        public void FunctionKeyPageSwitch_KeepsModulesAndDockedPanel()
        {
            var ribbon = _start.Field<RibbonControl>("ribbonControl");
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            var right = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight");
            try
            {
                ribbon.PageCategories.GetCategoryByName("easyGR").Pages.Cast<RibbonPage>()
                    .SelectMany(p => p.Groups.Cast<RibbonPageGroup>()).SelectMany(g => g.ItemLinks.Cast<BarItemLink>())
                    .Select(l => l.Item).OfType<BarButtonItem>().First(i => i.Caption == "Punktfilter").PerformClick();
                _start.Call("MainForm_KeyDown", _start.Form, new KeyEventArgs(Keys.F2));
                Assert.Contains(right.ControlContainer.Controls.Cast<Control>(), c => c is lorsaTra.xctrlBasisPunktfilter);
                Assert.True(ribbon.PageCategories.GetCategoryByName("easyDGM").Visible);
            }
            finally
            {
                _start.Form.clearControlsDockPanel(false);
                _start.Activate(easyLC.ModuleRegistry.easyGR);
            }
        }
    }
}
