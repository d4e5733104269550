using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ObreDex;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 001 veltaNia, run through the part's own forms and tools as the ribbons call them.
    /// </summary>
    public partial class veltaNiaTests
    {
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "veltaNiaTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }


        /// <summary>
        /// In the style manager a line and a surface style are made with its New button,
        /// exported to a file and imported back into an emptied work area.
        /// </summary>
        [Fact]
        public void StyleManager_MakesStyles_ExportsAndImportsThemBack()
        {
            string dir = TempDir();
            string file = Path.Combine(dir, "EinheitenPreise.xml");
            // As at program start (012's MainForm): the work area's style store is set up first.
            if (StyleManagement._Instance == null) StyleManagement.SetInstance(new StyleManagement());
            StyleManagement._Instance.ClearStyleData();
            MelreRen.MainForm form = MelreRen.MainForm._Instance;
            form.Show();
            try
            {
                var newStyle = Field<DevExpress.XtraBars.BarButtonItem>(form, "barButtonItemNewStyle");
                form.initializeTabControl(StyleTypes.Line);
                newStyle.PerformClick();
                form.initializeTabControl(StyleTypes.Surface);
                newStyle.PerformClick();
                GARVOTORStyleLine line = StyleManagement._Instance.GarvotorLineStyleList.Single(s => s.Bezeichnung == "Neuer Linienstil");
                GARVOTORStyleSurface surface = StyleManagement._Instance.GarvotorSurfaceStyleList.Single(s => s.Bezeichnung == "Neuer Flächenstil");

                // What the Save-as button does after its file dialog.
                var tool = new MelreRen.ImExportTool_Style();
                Assert.True(tool.SerializeData(file));
                StyleManagement._Instance.ClearStyleData();
                Assert.Empty(StyleManagement._Instance.GarvotorSurfaceStyleList);

                // What the Open button does after its file dialog, into the emptied work area.
                Assert.True(tool.DeserializeData(file));
                GARVOTORStyleLine lineBack = StyleManagement._Instance.GarvotorLineStyleList.Single(s => s.Bezeichnung == line.Bezeichnung);
                GARVOTORStyleSurface surfaceBack = StyleManagement._Instance.GarvotorSurfaceStyleList.Single(s => s.Bezeichnung == "Neuer Flächenstil");
                Assert.Equal(Color.Black.ToArgb(), lineBack.Linienfarbe.ToArgb());
                Assert.Equal(DashStyle.Solid, lineBack.Linienstrich);
                Assert.Equal(Color.Red.ToArgb(), surfaceBack.Flaechenfarbe.ToArgb());
                Assert.Equal(HatchStyle.Cross, surfaceBack.Hatch);
            }
            finally
            {
                form.Close();
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The measure panel shows a picked measure's style in its editors; the style it makes
        /// from them keeps that style's font.
        /// </summary>
        [Fact]
        public void MeasureStyleEditor_ShowsPickedStyle_MakesStyleWithItsFont()
        {
            if (StyleManagement._Instance == null) StyleManagement.SetInstance(new StyleManagement());
            var editor = new MelreRen.xctrlMeasureEnter();
            var form = new Form();
            form.Controls.Add(editor);
            form.Show();
            try
            {
                var picked = new GARVOTORStyleMeasure { Textart = new Font(FontFamily.GenericMonospace, 12f) };
                Assert.NotEqual(new Font("Arial", 12f).Name, picked.Textart.Name);
                editor.CurrentMeasureStyle = picked;
                var made = (GARVOTORStyleMeasure)editor.GetOrCreateMeasureStyle();
                Assert.Equal(picked.Textart.Name, made.Textart.Name);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Two materials are entered in the material definition window, saved to a file and
        /// read back after the work area was emptied.
        /// </summary>
        [Fact]
        public void MaterialDefinition_SavesTwoMaterials_AndReadsThemBack()
        {
            string dir = TempDir();
            string file = Path.Combine(dir, "Materialdefinitionen.xml");
            // As in the main program: the CAD module (019) is registered and a project is open, and
            // the pavement-layer module (015), whose material links are refreshed after every
            // material change, is up.
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            lorlaVex.cadModuleInterface._Instance.IF_CallDummyFunction();
            caltaBex.projectManagermentInterface._Instance.CreateNewMasterproject().CompleteProjectPath = Path.Combine(dir, "Plan.xml");
            Assert.True(torviVik.GARVOTOR_Oberbauten._Instance.IF_LoadData(out string loadMessage), loadMessage);
            if (StyleManagement._Instance == null) StyleManagement.SetInstance(new StyleManagement());
            StyleManagement._Instance.CleanUpMaterialData(new HashSet<Guid>());
            var form = new ObroNo.xfrmMaterialDefinition();
            form.Show();
            try
            {
                var control = Field<ObroNo.xctrlMaterialDefinition>(form, "xctrlMaterialDefinition1");
                foreach (var m in new[] { ("B25", "Beton C25/30", Color.Gray), ("ST", "Stahl S235", Color.SteelBlue) })
                {
                    Field<DevExpress.XtraEditors.TextEdit>(control, "textEditKuerzel").Text = m.Item1;
                    Field<DevExpress.XtraEditors.TextEdit>(control, "textEditBezeichnung").Text = m.Item2;
                    Field<DevExpress.XtraEditors.ColorPickEdit>(control, "colorPickEditFarbe").EditValue = m.Item3;
                    Field<DevExpress.XtraEditors.SimpleButton>(control, "simpleButtonAnlegen").PerformClick();
                }
                Assert.Equal(new[] { "B25", "ST" }, StyleManagement._Instance.GarvotorMaterialList.Select(m => m._Kuerzel).OrderBy(k => k));

                // What the Save button does after its path dialog.
                var tool = new MelreRen.ImExportTool_Material();
                Assert.True(tool.SerializeData(file));
                StyleManagement._Instance.CleanUpMaterialData(new HashSet<Guid>());
                Assert.Empty(StyleManagement._Instance.GarvotorMaterialList);

                Assert.True(tool.DeserializeData(file));
                var back = StyleManagement._Instance.GarvotorMaterialList.OrderBy(m => m._Kuerzel).ToList();
                Assert.Equal(new[] { "Beton C25/30", "Stahl S235" }, back.Select(m => m._Bezeichnung));
                Assert.Equal(Color.SteelBlue.ToArgb(), back[1]._Farbe.ToArgb());
            }
            finally
            {
                form.Close();
                Directory.Delete(dir, true);
            }
        }

        private static DevExpress.XtraBars.Ribbon.RibbonControl ModuleRibbon(string pageText)
        {
            var ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            var page = new DevExpress.XtraBars.Ribbon.RibbonPage { Text = pageText, Name = pageText };
            page.Groups.Add(new DevExpress.XtraBars.Ribbon.RibbonPageGroup { Text = "Funktionen" });
            ribbon.Pages.Add(page);
            return ribbon;
        }

        /// <summary>
        /// Modules are registered with their ribbon pages. Without a licence the
        /// activation is refused and the module's category stays hidden; the ribbon shows a
        /// module's pages once it is in the active list, as after a granted licence.
        /// </summary>
        [Fact]
        public void ModuleActivation_UnlicensedModuleStaysHidden_ActiveModuleShowsItsPages()
        {
            // As at program start (012's MainForm): logging and the licence service client first.
            ralvelin.LogConfiguration.ConfigureStaticLogging("veltaNiaTests");
            ApiClient.Initialize();
            var main = new DevExpress.XtraBars.Ribbon.RibbonControl();
            zalvovex.RibbonManagement.Initialize(main);
            var ribbons = zalvovex.RibbonManagement.Instance;
            ribbons.RegisterModule(easyLC.ModuleRegistry.easyGR, new List<DevExpress.XtraBars.Ribbon.RibbonControl> { ModuleRibbon("Start") }, zalvovex.RibbonCategories.Basis, Color.Gray);
            ribbons.RegisterModule(easyLC.ModuleRegistry.easyKM, new List<DevExpress.XtraBars.Ribbon.RibbonControl> { ModuleRibbon("Kanal") }, zalvovex.RibbonCategories.KM, Color.Brown, "Kanal");
            var kanal = main.PageCategories.GetCategoryByName("easyKM");
            Assert.True(main.PageCategories.GetCategoryByName("easyGR").Visible);
            Assert.False(kanal.Visible);

            // No licence is set here, so the licence check refuses and nothing changes.
            Assert.False(veltaNia.ModuleController.AppController.Instance.ActivateModules(new[] { easyLC.ModuleRegistry.easyKM }));
            Assert.Empty(easyLC.LicenceManager.Instance.GetActiveModules());
            Assert.False(kanal.Visible);
            Assert.Empty(kanal.Pages);

            // The ribbon step that follows a granted licence, with the sewer module active.
            ribbons.UpdateRibbonForModules(new[] { easyLC.ModuleRegistry.easyKM });
            Assert.True(kanal.Visible);
            Assert.Equal(new[] { "Kanal" }, kanal.Pages.Cast<DevExpress.XtraBars.Ribbon.RibbonPage>().Select(p => p.Text));
            Assert.False(main.PageCategories.GetCategoryByName("easyGR").Visible);
        }

        /// <summary>
        /// A title block is filled in its editor (frame by the frame button; a text and two
        /// variables as the editor places them), a variable is set as the modules set it, the
        /// project is saved and loaded back, and the loaded block is drawn.
        /// </summary>
        [Fact]
        public void TitleBlock_FilledSavedLoadedAndDrawn()
        {
            string dir = TempDir();
            string file = Path.Combine(dir, "Plankopf.stf");
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            brilaLor.ProjectData.Instance.Close(null);
            // As in the main program: the editor's graphics hang on the project management.
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            var form = new veltaNia.brilalor.frmMainDevEx();
            form.Show();
            try
            {
                brilaLor.ProjectData.Instance._Project_Name = "Plankopf";
                Field<DevExpress.XtraEditors.TextEdit>(form, "textEditRahmenBreite").Text = "180";
                Field<DevExpress.XtraEditors.TextEdit>(form, "textEditRahmenHöhe").Text = "62,5";
                Field<DevExpress.XtraEditors.SimpleButton>(form, "simpleButtonRahmen").PerformClick();
                var block = brilaLor.stempelfeld._Instance;
                Assert.Equal(62.5, block._Frame._Height);
                block._TextList.Add(new brilaLor.garvotorText { Text = "Bauherr", Name = "Bauherr", Height = 3.5, GP = new GeometrieManager.GeoPoint(5, 50) });
                block._TextVariablenList.Add(new brilaLor.garvotorTextVariable { _Typ = solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Freier_Text, Name = "Bemerkung", GP = new GeometrieManager.GeoPoint(5, 40) });
                block._TextVariablenList.Add(new brilaLor.garvotorTextVariable { _Typ = solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Datum, Name = "Datum", GP = new GeometrieManager.GeoPoint(5, 30) });
                brilaLor.stempelfeldModuleConnection._Instance.IF_SetVariableByType(solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Freier_Text, "Entwurf");

                Assert.True(brilaLor.ProjectData.Instance.Save(file));
                brilaLor.ProjectData.Instance.Close(form);
                Assert.Empty(brilaLor.stempelfeld._Instance._TextList);

                // What the host calls to open a title block project.
                brilaLor.stempelfeldModuleConnection._Instance.IF_ProjectDataLoad(file);
                block = brilaLor.stempelfeld._Instance;
                Assert.Equal("Plankopf", brilaLor.ProjectData.Instance._Project_Name);
                Assert.Equal(180, brilaLor.stempelfeldModuleConnection._Instance.IF_GetFrameWidth());
                Assert.Equal(62.5, brilaLor.stempelfeldModuleConnection._Instance.IF_GetFrameHeight());
                Assert.Equal("Bauherr", block._TextList.Single().Text);
                Assert.Equal("Entwurf", block.getVariableByType(solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Freier_Text).Text);
                Assert.Equal(DateTime.Today.ToShortDateString(), block.getVariableByType(solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Datum).Text);

                // Drawn into the editor's display list: frame (4 lines), text and variables.
                brilaLor.DrawFunctions._Instance.drawAll();
                Assert.Equal(4, block._Frame._FrameLines.Count);
                Assert.NotEmpty(brilaLor.DrawFunctions._Instance.GL.listOfObjects);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
                form.Close();
                brilaLor.ProjectData.Instance.Close(null);
                Directory.Delete(dir, true);
            }
        }

        private static IEnumerable<DevExpress.XtraTreeList.Nodes.TreeListNode> AllNodes(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode n in nodes)
            {
                yield return n;
                foreach (var c in AllNodes(n.Nodes))
                    yield return c;
            }
        }

        private const string GaebXml =
            "<GAEB xmlns=\"http://www.gaeb.de/GAEB_DA_XML/200407\">" +
            "<GAEBInfo><Version>3.2</Version><DP>83</DP></GAEBInfo>" +
            "<Award><BoQ><BoQInfo><BoQBkdn>" +
            "<OutlSpec><LblLen>2</LblLen><Subtype>BoQCtgy</Subtype></OutlSpec>" +
            "<OutlSpec><LblLen>4</LblLen><Subtype>Item</Subtype></OutlSpec>" +
            "</BoQBkdn></BoQInfo>" +
            "<BoQBody><BoQCtgy ID=\"C1\" RNoPart=\"01\"><LblTx><span>Erdarbeiten</span></LblTx>" +
            "<BoQBody><Itemlist>" +
            "<Item ID=\"I1\" RNoPart=\"0010\"><Qty>120.5</Qty><QU>m3</QU><UP>12.5</UP><IT>1506.25</IT>" +
            "<CompleteText><DetailTxt><Description><span>Aushub</span></Description></DetailTxt></CompleteText></Item>" +
            "<Item ID=\"I2\" RNoPart=\"0020\"><Qty>30</Qty><QU>m3</QU><UP>8</UP><IT>240</IT>" +
            "<CompleteText><DetailTxt><Description><span>Verfüllen</span></Description></DetailTxt></CompleteText></Item>" +
            "</Itemlist></BoQBody></BoQCtgy></BoQBody></BoQ></Award></GAEB>";

        /// <summary>
        /// Answers the editor's modal windows while the action runs: the file dialog gets
        /// openFile, an LV edit dialog is confirmed with its OK button, message boxes are closed.
        /// Returns the texts of the message boxes.
        /// </summary>
        private static List<string> AnswerDialogs(string openFile, Action action)
        {
            var shown = new List<string>();
            Dialogs.Answer(action, f =>
            {
                var edit = f.Controls.OfType<pelveNo.xctrlEditLeistungsverzeichnis>().FirstOrDefault();
                if (f.GetType().FullName.EndsWith("CommonDialog+DialogForm"))
                    Dialogs.EnterFile(openFile)(f);
                else if (edit != null)
                    Field<DevExpress.XtraEditors.SimpleButton>(edit, "but_OK").PerformClick();
                else if (f is DevExpress.XtraEditors.XtraMessageBoxForm box)
                {
                    shown.Add(box.Text + "|" + box.Args.Text);
                    box.Close();
                }
            }, modalOnly: false);
            return shown;
        }

        /// <summary>
        /// The flat position list of the position picker still lists the positions, not their
        /// category, after the bill of quantities announces a change.
        /// </summary>
        [Fact]
        public void PositionPicker_FlatList_KeepsPositionsAfterChangeNotice()
        {
            string dir = TempDir();
            string gaeb = Path.Combine(dir, "Erdbau.X83");
            File.WriteAllText(gaeb, GaebXml);
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            var form = new Form();
            try
            {
                var lv = sytaTec.Leistungsverzeichnis.Import.ImportFromFile(gaeb, out _);
                sytaTec.Leistungsverzeichnis.Instance.ApplyLV(lv, false);
                var picker = new pelveNo.xctrlPositionsauswahl();
                form.Controls.Add(picker);
                form.Show();
                var tree = Field<DevExpress.XtraTreeList.TreeList>(picker, "treeListPosition");
                Assert.Equal(new[] { "Aushub", "Verfüllen" }, tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => ((sytaTec.PositionStufe)n.Tag).Kurztext));

                picker.NotifyResourceChanged();
                Assert.Equal(new[] { "Aushub", "Verfüllen" }, tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => ((sytaTec.PositionStufe)n.Tag).Kurztext));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
                form.Close();
                sytaTec.Leistungsverzeichnis.Instance.Clear();
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The bill of quantities editor of a new project imports a GAEB file made for the
        /// test (chosen in the file dialog; the import's LV dialog is confirmed), a position's short text is edited in the
        /// tree, the LV is saved and read back from the saved file.
        /// </summary>
        [Fact]
        public void GaebEditor_ImportsGaebFile_EditsPosition_SavesIt()
        {
            string dir = TempDir();
            string gaeb = Path.Combine(dir, "Erdbau.X83");
            File.WriteAllText(gaeb, GaebXml);
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            WelvaNix.Projekt._Instance._Projektpfad = dir + Path.DirectorySeparatorChar;
            if (caltaBex.projectManagermentInterface._Instance == null) caltaBex.projectManagermentInterface.EstablishConnection();
            sytaTec.Leistungsverzeichnis.Instance.Clear();
            // The new project assistant chose to start the bill of quantities from a GAEB file.
            pelveNo.GaebFormConnector.IsNewProject = true;
            pelveNo.xctrlNewProjectAssistant.Instance.LvMode = pelveNo.xctrlNewProjectAssistant.ModusLV.Import;
            var form = new pelveNo.GaebForm();
            string saved = null;
            try
            {
                List<string> messages = AnswerDialogs(gaeb, () => form.Show());
                Assert.Empty(messages);
                var positions = sytaTec.Leistungsverzeichnis.Instance.GetAllPositions();
                Assert.Equal(new[] { "Aushub", "Verfüllen" }, positions.Select(p => p.Kurztext));

                var tree = Field<DevExpress.XtraTreeList.TreeList>(form, "treeListOZ");
                // Position rows are made when their category is opened.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode category in tree.Nodes) category.Expanded = true;
                DevExpress.XtraTreeList.Nodes.TreeListNode node = AllNodes(tree.Nodes).Single(n => n.Tag == positions[0]);
                node.SetValue("Kurztext", "Boden lösen");
                Assert.Equal("Boden lösen", positions[0].Kurztext);

                Field<DevExpress.XtraBars.BarButtonItem>(form, "but_Save").PerformClick();
                saved = sytaTec.SerializationContainer._Instance._FilePath;
                Assert.True(File.Exists(saved));

                sytaTec.Leistungsverzeichnis.Instance.Clear();
                sytaTec.SerializationContainer._Instance.Laden();
                var back = sytaTec.Leistungsverzeichnis.Instance.GetAllPositions();
                Assert.Equal(new[] { "Boden lösen", "Verfüllen" }, back.Select(p => p.Kurztext));
                Assert.Equal(120.5, back[0].Menge, 3);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
                pelveNo.GaebFormConnector.IsNewProject = false;
                form.Close();
                sytaTec.Leistungsverzeichnis.Instance.Clear();
                if (saved != null) File.Delete(saved);
                Directory.Delete(dir, true);
            }
        }
    }

    public partial class veltaNiaTests
    {
        /// <summary>
        /// The GAEB365 picker signs in at the server named in the app config (here a local
        /// listener on 127.0.0.1), lists its projects and the bills of quantities of the chosen
        /// project, and the chosen bill of quantities is read as the program's LV.
        /// </summary>
        // Mono's AppDomain.CreateDomain is not safe to run from two test classes at once.
        [Collection("LocalApiDomain")]
        public class Gaeb365Picker
        {
            public class Runner : MarshalByRefObject
            {
                public string[] Run()
                {
                    string cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GARVOTOR-OAuth2",
                        System.Security.Principal.WindowsIdentity.GetCurrent().Name.Replace('\\', '-') + ".gaeb365.json");
                    File.Delete(cache);
                    try
                    {
                        using (var api = new zendaZa.RestAPIs.OAuth2.Anouri.Gaeb365Api())
                        using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                        {
                            // The user picks the first project and then its first bill of
                            // quantities, and accepts.
                            timer.Tick += (s, e) =>
                            {
                                var picker = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<veltaNia.WebApi.GAEB365.GAEB365ProjectPicker>()).FirstOrDefault();
                                if (picker == null) return;
                                var projects = Field<DevExpress.XtraEditors.LookUpEdit>(picker, "lookUpEdit");
                                var boqs = Field<DevExpress.XtraEditors.LookUpEdit>(picker, "lookUpEditBoQ");
                                var accept = Field<DevExpress.XtraEditors.SimpleButton>(picker, "simpleButtonAccept");
                                if (projects.EditValue == null && projects.Properties.DataSource is System.Collections.IList list && list.Count > 0)
                                    projects.EditValue = list[0];
                                else if (boqs.EditValue == null && boqs.Properties.DataSource is System.Collections.IList boqList && boqList.Count > 0)
                                    boqs.EditValue = boqList[0];
                                else if (boqs.EditValue != null && accept.Enabled)
                                    accept.PerformClick();
                            };
                            timer.Start();
                            var project = veltaNia.WebApi.GAEB365.GAEB365ProjectPicker.PickProject(out var boq, api);
                            timer.Stop();
                            var lv = System.Threading.Tasks.Task.Run(() => api.CreateLvAsync(boq.UId)).Result;
                            var positions = sytaTec.Leistungsverzeichnis.GetAllPositions(lv.PositionsStufen);
                            return new[]
                            {
                                project.Name + "|" + boq.VersionString,
                                lv.OZMask.Mask + "|" + lv.PositionsStufen.Single().Kurztext,
                                string.Join(";", positions.Select(p => p.ValueOZ + "=" + p.Kurztext + "/" + p.Menge.ToString(CultureInfo.InvariantCulture) + " " + p.Einheit)),
                            };
                        }
                    }
                    finally
                    {
                        File.Delete(cache);
                    }
                }
            }

            private const string ProjectId = "6f1d2a3b-0000-4000-8000-000000000001";
            private const string BoqId = "6f1d2a3b-0000-4000-8000-0000000000b1";
            private static string tokenForm;
            private static readonly List<string> requests = new List<string>();

            private static void Answer(HttpListenerContext ctx)
            {
                string path = ctx.Request.Url.AbsolutePath;
                lock (requests) requests.Add(path + "|" + ctx.Request.Headers["Authorization"]);
                string body = null;
                if (path == "/connect/token")
                {
                    tokenForm = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    if (tokenForm.Contains("geheim"))
                        body = "{\"access_token\":\"g365\",\"expires_in\":3600,\"token_type\":\"Bearer\",\"refresh_token\":\"r1\"}";
                }
                else if (path == "/api/v1/projects")
                    body = "[{\"UId\":\"" + ProjectId + "\",\"Name\":\"Umgehung Nord\"}]";
                else if (path == "/api/v1/projects/" + ProjectId)
                    body = "{\"UId\":\"" + ProjectId + "\",\"Name\":\"Umgehung Nord\",\"BoQLists\":[{\"Name\":\"Erdbau\",\"BoQs\":[{\"UId\":\"" + BoqId + "\",\"VersionString\":\"Angebot 1\"}]}]}";
                else if (path == "/api/v1/boqs/" + BoqId)
                    body = "{\"UId\":\"" + BoqId + "\",\"VersionString\":\"Angebot 1\",\"Award\":{\"BoQInfo\":{\"Name\":\"Erdbau\",\"OzMask\":\"11PPPP\"}}}";
                else if (path == "/api/v1/boqs/" + BoqId + "/elements")
                    body = "[{\"Oz\":\"01\",\"IsCategory\":true,\"ShortText\":\"Erdarbeiten\"}," +
                           "{\"Oz\":\"010010\",\"ShortText\":\"Aushub\",\"Unit\":\"m3\",\"Quantity\":120.5,\"UnitPrice\":12.5}]";
                ctx.Response.StatusCode = body == null ? (path == "/connect/token" ? 401 : 404) : 200;
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }

            [Fact]
            public void PicksProjectAndBoQ_AtConfiguredServer_AndReadsTheLv()
            {
                string config = Path.Combine(Path.GetTempPath(), "veltaNiaTests-" + Guid.NewGuid().ToString("N") + ".config");
                string[] result;
                using (var domain = new LocalApiDomain("veltaNiaTests.Gaeb365", config, Answer,
                    new KeyValuePair<string, string>("Gaeb365ApiBase", "{0}"),
                    new KeyValuePair<string, string>("Gaeb365ClientId", "g365-test-client"),
                    new KeyValuePair<string, string>("Gaeb365UserName", "bauleiter"),
                    new KeyValuePair<string, string>("Gaeb365Password", "geheim")))
                {
                    result = domain.Create<Runner>().Run();
                }
                File.Delete(config);

                Assert.Equal("Umgehung Nord|Angebot 1", result[0]);
                Assert.Contains("bauleiter", tokenForm);
                Assert.Contains("g365-test-client", tokenForm);
                Assert.Contains("/api/v1/projects|Bearer g365", requests);
                Assert.Equal("11PPPP|Erdarbeiten", result[1]);
                Assert.Equal("01.0010=Aushub/120.5 m3", result[2]);
            }
        }

        /// <summary>
        /// In the billing periods dialog a start date cleared with the date editor leaves an empty
        /// cell value; the period then holds no date, as for text that is not a date.
        /// </summary>
        [Fact]
        public void BillingPeriods_ClearedStartDateHoldsNoDate()
        {
            sytaTec.GARVOTOR_Abrechnungszeitraume.Clear();
            var period = new sytaTec.GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum();
            sytaTec.GARVOTOR_Abrechnungszeitraume._Instance._AZList.Add(period);
            using (var form = new pelveNo.xfrmAbrechnungszeitraeume())
            {
                form.Show();
                var control = Field<pelveNo.xctrlAbrechnungszeitraeume>(form, "xctrlAbrechnungszeitraeume1");
                var tree = Field<DevExpress.XtraTreeList.TreeList>(control, "treeListAZ");
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].SetValue(Field<DevExpress.XtraTreeList.Columns.TreeListColumn>(control, "treeListColumnVonDatum"), null);
                Assert.Equal(DateTime.MinValue, period.Von_Datum);
            }
            sytaTec.GARVOTOR_Abrechnungszeitraume.Clear();
        }
    }
}
