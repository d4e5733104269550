using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using bridaVik;
using bridaVik.DataStructures;
using DevExpress.XtraBars;
using GeometrieManager;
using solsaBex;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Terrain model (easyDGM), pit (easyBA) and surface panels of the main window, opened from
    /// their ribbon commands behind the licence check.
    /// </summary>
    public partial class lorsaTraTerrainTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraTerrainTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>A command of the easyDGM ribbon, by its field name.</summary>
        private static BarButtonItem DgmButton(string name)
        {
            return (BarButtonItem)typeof(lorsaTra.xRibbonEasyDGM_Horizonte).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(lorsaTra.xRibbonEasyDGM_Horizonte._Instance);
        }

        /// <summary>
        /// A new project with the terrain module active and one horizon from a 10 m square border
        /// at height 100 and a 3D polyline inside, made the current horizon.
        /// </summary>
        private dgmHorizon NewHorizon(string project, params double[] line)
        {
            _start.Open(project, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            var border = new GeoObjectPolyline3D();
            border.AddPoint(0, 0, 100); border.AddPoint(10, 0, 100); border.AddPoint(10, 10, 100); border.AddPoint(0, 10, 100);
            border.Close();
            var inner = new GeoObjectPolyline3D();
            for (int i = 0; i < line.Length; i += 3) inner.AddPoint(line[i], line[i + 1], line[i + 2]);
            dgmHorizon dgm = null;
            Dialogs.Answer(() => dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Gelände", new List<GeoObjectPolyline3D> { border, inner }, true, true));
            dgmModuleUI._Instance.CurrentHorizon = dgm;
            // As the horizon panel tells the ribbon when a horizon is selected and shown.
            var active = dgmModuleInterface._Instance.GetActiveHorizonList();
            lorsaTra.xRibbonEasyDGM_Horizonte._Instance.toggleAccessibilityHorizonFunctions(true, active.Contains(dgm), active.Count);
            Assert.True(DgmButton("barButtonLandXMLExport").Enabled);
            return dgm;
        }

        /// <summary>
        /// "Kanten testen": the angles entered in the "Winkelwerte" window (break lines 5°, edges
        /// 45°) reach the test; a break line lying flat in the plane is reported once, at its
        /// middle point, and the flat edges are not.
        /// </summary>
        [Fact]
        public void TestEdges_AnglesEntered_FlatBreaklineReported()
        {
            NewHorizon("Kantentest", 2, 5, 100, 5, 5, 100, 8, 5, 100);
            var shown = Dialogs.Answer(DgmButton("barButtonTestEdges").PerformClick, f =>
            {
                var panel = Dialogs.All(f).OfType<lorsaTra.xCtrlTestBreakLines>().FirstOrDefault();
                if (panel == null) { f.Close(); return; }
                Named<DevExpress.XtraEditors.SpinEdit>(panel, "spinEditBreakLineAngle").Value = 5;
                Named<DevExpress.XtraEditors.SpinEdit>(panel, "spinEditEdgeAngle").Value = 45;
                f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonOK").PerformClick);
            });
            Assert.Equal("Winkelwerte|", shown.First());
            var error = (solvino.GARVOTOR_error2D)solvino.GARVOTOR_errorList._Instance._Errors.Single();
            Assert.Equal(5.0, error.gP.X, 3);
            Assert.Equal(5.0, error.gP.Y, 3);
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "frmErrorMessg").ToList()) f.Close();
        }

        /// <summary>
        /// LandXML export of a horizon whose points have no numbers: the options window is shown;
        /// with "original point numbers" cleared the points are numbered anew (1, 2, ...), else the
        /// unnamed points get generated names with an underscore.
        /// </summary>
        [Fact]
        public void LandXmlExport_OptionsChoosePointNames()
        {
            NewHorizon("LandXmlOptionen", 2, 5, 101, 8, 5, 101);
            foreach (bool original in new[] { false, true })
            {
                string file = Path.Combine(_start.Dir, "Gelaende" + original + ".xml");
                bool answered = false;
                var shown = Dialogs.Answer(DgmButton("barButtonLandXMLExport").PerformClick, f =>
                {
                    if (f is lorsaTra.xFrmLandXML_Options options)
                    {
                        Named<DevExpress.XtraEditors.CheckEdit>(options, "checkEditOriginalPointNumber").Checked = original;
                        answered = true;
                        f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(options, "simpleButtonOK").PerformClick);
                    }
                    else Dialogs.EnterFile(file)(f);
                });
                Assert.True(answered);
                var names = System.Xml.Linq.XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "P").Select(e => (string)e.Attribute("id") ?? (string)e.Attribute("name")).ToList();
                Assert.Equal(6, names.Count);
                Assert.All(names, n => Assert.Equal(original, n.StartsWith("_")));
            }
        }

        /// <summary>
        /// A new project with the terrain and pit modules active, a terrain at 100 and a pit
        /// (8 x 8 m down to 98, slope 45°, working space 0.5 m) made in it as another module makes one.
        /// </summary>
        private Baugrube.Data.BG NewPit(string project)
        {
            _start.Open(project, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM, easyLC.ModuleRegistry.easyBA);
            // The pit module's list outlives a project: pits of an earlier test's project (numbered
            // like the new one) would break the pit tree.
            Baugrube.Data._Instance.listOfBG.Clear();
            var wide = new GeoExtents3D();
            wide.ExtendByCoord(-5, -5, 100); wide.ExtendByCoord(25, 25, 100);
            dgmHorizon ground = null;
            Dialogs.Answer(() => ground = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(wide, "Gelaende", "11", 0, 0, true));
            var outline = new torvaRel.CommonDataNamedLine();
            outline.AddPoint(6, 6, 98, 0); outline.AddPoint(14, 6, 98, 0); outline.AddPoint(14, 14, 98, 0); outline.AddPoint(6, 14, 98, 0);
            outline.Close();
            Dialogs.Answer(() => InterfaceModuleBG._Instance.IF_CreateBGObjektExternalCall("21", outline, ground, 98, "Grube", standardneigung: 45, breiteArbeitsbereich: 0.5));
            var pit = Baugrube.Data._Instance.listOfBG.Last();
            lorsaTra.xctrlEasyBGBaugruben._Instance.refreshTreeView(pit);
            return pit;
        }

        /// <summary>Selects the node of the object in the pit tree, as a click on it does.</summary>
        private static void SelectInPitTree(object item)
        {
            var pits = lorsaTra.xctrlEasyBGBaugruben._Instance;
            var tree = Dialogs.All(pits).OfType<DevExpress.XtraTreeList.TreeList>().First();
            IEnumerable<DevExpress.XtraTreeList.Nodes.TreeListNode> Nodes(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes) => nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
            pits.callsetRibbons(Nodes(tree.Nodes).First(n => n.Tag == item));
        }

        /// <summary>
        /// easyBA "Baugrube DGM speichern (komplett)": a pit made in the terrain (as another module
        /// makes one) and selected in the pit tree; in the options window only the pit cut is
        /// chosen, into the group "Grube A": the calculation adds that one cut horizon to the group.
        /// </summary>
        [Fact]
        public void PitCompleteDgm_OptionsChooseCutAndGroup()
        {
            var pit = NewPit("Baugrube");
            SelectInPitTree(pit);
            int before = dgmModuleInterface._Instance.GetHorizonList().Count;

            var button = (BarButtonItem)typeof(lorsaTra.xRibbonEasyBG_Baugrube).GetField("barButtonItemBaugrubeDGMSpeichernKOMPLETT", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyBG_Baugrube._Instance);
            var shown = Dialogs.Answer(button.PerformClick, f =>
            {
                if (!(f is lorsaTra.xFrmPitCreateOptions options)) { f.Close(); return; }
                Named<DevExpress.XtraEditors.CheckEdit>(options, "checkEditPitAbtrag").Checked = true;
                Named<DevExpress.XtraEditors.TextEdit>(options, "textEditGroupName").Text = "Grube A";
                f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(options, "simpleButtonOK").PerformClick);
            });
            Assert.Equal("Baugrube|", shown.First());
            var added = dgmModuleInterface._Instance.GetHorizonList().Skip(before).ToList();
            var cut = Assert.Single(added);
            Assert.Equal("Grube A", cut.InternalPropertyData.GruppenName);
            Assert.Equal(dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag, cut.InternalPropertyData.HorizonCalculationType);
            Assert.True(cut.IF_GetZCoordOnPoint(new GeoPoint3D(10, 10, 0), out double bottom));
            Assert.Equal(98.0, bottom, 3);
        }

        /// <summary>
        /// easyDGM "Einfärben" docks its panel; two height steps entered there (from 100 green,
        /// from 102 red) colour each triangle of the current horizon, drawn in the temporary
        /// graphic, by the height of its centre.
        /// </summary>
        [Fact]
        public void Colorize_HeightSteps_TrianglesColouredByCentreHeight()
        {
            NewHorizon("Einfaerben", 2, 5, 104, 8, 5, 104);
            DgmButton("butColorize").PerformClick();
            try
            {
                var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xCtrlColorizeHorizon>().Single();
                foreach (var step in new[] { Tuple.Create(100m, System.Drawing.Color.Green), Tuple.Create(102m, System.Drawing.Color.Red) })
                {
                    Named<DevExpress.XtraEditors.SpinEdit>(panel, "spinEditValue").Value = step.Item1;
                    Named<DevExpress.XtraEditors.ColorPickEdit>(panel, "colorPickEditColor").Color = step.Item2;
                    Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonAdd").PerformClick();
                }
                Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonColorize").PerformClick();

                var triangles = dgmModuleInterface._Instance.graphicConnection.TGL.listOfObjects.OfType<lorlaZa.displayObjectColoredTriangle3D>().ToList();
                Assert.Equal(dgmModuleUI._Instance.CurrentHorizon.GetTriangleList().Count(t => t.IsCurrentlyUsedTriangle), triangles.Count);
                foreach (var t in triangles)
                {
                    double z = (t.Vertex1.Z + t.Vertex2.Z + t.Vertex3.Z) / 3;
                    Assert.Equal((z < 102 ? System.Drawing.Color.Green : System.Drawing.Color.Red).ToArgb(), t.FillColor.ToArgb());
                }
                Assert.Contains(triangles, t => t.FillColor.ToArgb() == System.Drawing.Color.Green.ToArgb());
                Assert.Contains(triangles, t => t.FillColor.ToArgb() == System.Drawing.Color.Red.ToArgb());
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }

        /// <summary>
        /// easyGM "Höhe aus DGM": the terrain model chosen in the window gives the heights of the
        /// GM area's outline (made at height 0 on the horizon with the ridge at 104).
        /// </summary>
        [Fact]
        public void GmHeightFromDgm_ChosenHorizonGivesOutlineHeights()
        {
            var dgm = NewHorizon("HoeheAusDgm", 2, 5, 104, 8, 5, 104);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM, easyLC.ModuleRegistry.easyGM);
            var outline = new GeoObjectPolyline3D();
            outline.AddPoint(1, 1, 0); outline.AddPoint(5, 5, 0); outline.AddPoint(1, 9, 0);
            calvaTec.DataStructures.gmObjectArea area = null;
            Dialogs.Answer(() => area = calvaTec.gmModuleInterface._Instance.IF_CreateArea(outline, "Pflaster", ""));
            lorsaTra.xRibbonEasyGM ribbon = null;
            Dialogs.Answer(() => ribbon = lorsaTra.xRibbonEasyGM._Instance);
            var button = (BarButtonItem)typeof(lorsaTra.xRibbonEasyGM).GetField("easyGMHoeheAusDGM", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ribbon);

            var shown = Dialogs.Answer(button.PerformClick, f =>
            {
                var panel = Dialogs.All(f).OfType<lorsaTra.xctrlDGMAuswahl>().FirstOrDefault();
                if (panel == null) { f.Close(); return; }
                Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditDGM").SelectedItem = dgm;
                f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonOK").PerformClick);
            });
            Assert.Equal("Höhenänderung nach DGM|", shown.First());
            var vertices = area.GetInternalLine().CommonLineObject.VertexList;
            Assert.Equal(104.0, vertices[1].Z, 3);
            foreach (var v in vertices)
            {
                Assert.True(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(v.X, v.Y, 0), out double z));
                Assert.Equal(z, v.Z, 3);
            }
        }

        /// <summary>
        /// The horizon definition in its interactive form (where its data mode switch shows):
        /// switched to "Punkte auswählen", its selection window opens; there only points are
        /// chosen, all at once, and OK of the definition gives the new horizon the project's
        /// survey points.
        /// </summary>
        [Fact]
        public void HorizonDefinition_PointsChosenInPolygonFilter()
        {
            _start.Open("Punktauswahl", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            // "Alle auswählen" takes what lies inside the extent of the module's graphic: the points are put inside it.
            var ext = new GeometrieManager.GeoExtents();
            dgmModuleInterface._Instance.GC.MainDataSource.CalculateGeomBorder(ext);
            double x = (ext.MinPoint.X + ext.MaxPoint.X) / 2, y = (ext.MinPoint.Y + ext.MaxPoint.Y) / 2;
            var points = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroupByName("Aufnahme", "", "");
            points.AddNewPointWithPointnumberCheck("P1", x - 1, y - 1, 100, "");
            points.AddNewPointWithPointnumberCheck("P2", x + 1, y - 1, 101, "");
            points.AddNewPointWithPointnumberCheck("P3", x, y + 1, 102, "");
            var dgm = new dgmHorizon();
            var shown = Dialogs.Answer(() =>
            {
                Assert.True(dgmModuleUI._Instance.EditHorizonData(dgm, new HorizonDataEditProperties { interactivForm = true, caller = this }));
                var definitionForm = Application.OpenForms.Cast<Form>().Last(f => Dialogs.All(f).OfType<lorsaTra.xctrlEasyDGMHorizontAnlegen>().Any());
                var definition = Dialogs.All(definitionForm).OfType<lorsaTra.xctrlEasyDGMHorizontAnlegen>().Single();
                Named<DevExpress.XtraEditors.ToggleSwitch>(definition, "toggleSwitch_DataMode").IsOn = true;
                var filter = Application.OpenForms.Cast<Form>().SelectMany(f => Dialogs.All(f)).OfType<lorsaTra.easyDGM.xctrlEasyDGMPolygonFilter>().Single();
                Named<DevExpress.XtraEditors.CheckEdit>(filter, "checkEdit3DLines").Checked = false;
                Named<DevExpress.XtraEditors.SimpleButton>(filter, "simpleButtonSelectAll").PerformClick();
                Named<DevExpress.XtraEditors.SimpleButton>(filter, "simpleButtonOK").PerformClick();
                Named<DevExpress.XtraEditors.TextEdit>(definition, "tb_HorizontName").Text = "Auswahl";
                Named<DevExpress.XtraEditors.SimpleButton>(definition, "but_OK").PerformClick();
            });
            Assert.Empty(shown);
            Assert.Equal("Auswahl", dgm.InternalPropertyData.Name);
            Assert.Equal(new[] { 100.0, 101.0, 102.0 }, dgm.InternalTriangulation.InternalPointData.internalPointList.Select(p => p.Z).OrderBy(z => z));
        }

        /// <summary>
        /// easyGM "Kriterien in Gruppen aufteilen": of the project's two spatial criteria only the
        /// one checked in the choice window goes into the calculation.
        /// </summary>
        [Fact]
        public void GmCriteriaToGroups_CheckedCriterionCalculated()
        {
            _start.Open("Kriterien", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            var zones = welteRa.GARVOTOR_RKs._Instance.RKList;
            var a = new welteRa.GARVOTOR_RK("Zone A", welteRa.GARVOTOR_RK.Kriterientyp.frei);
            var b = new welteRa.GARVOTOR_RK("Zone B", welteRa.GARVOTOR_RK.Kriterientyp.frei);
            zones.Add(a); zones.Add(b);
            try
            {
                lorsaTra.xRibbonEasyGM ribbon = null;
                Dialogs.Answer(() => ribbon = lorsaTra.xRibbonEasyGM._Instance);
                var button = (BarButtonItem)typeof(lorsaTra.xRibbonEasyGM).GetField("easyGMKriterienInGruppenAufteilen", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ribbon);
                var shown = Dialogs.Answer(button.PerformClick, f =>
                {
                    var panel = Dialogs.All(f).OfType<lorsaTra.xctrlEasyGMRKAuswahl>().FirstOrDefault();
                    if (panel == null) { f.Close(); return; }
                    var list = Named<DevExpress.XtraEditors.CheckedListBoxControl>(panel, "checkedListBoxControlRK");
                    list.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Single(item => item.Value == b).CheckState = CheckState.Checked;
                    f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonOK").PerformClick);
                });
                Assert.Equal("Räumliche Kriterien|", shown.First());
                Assert.Same(b, briraVik.calvaTec.FunctionsEasyAZ.GMToolEasyAZ._Instance.RKForCalculation.Single());
            }
            finally { zones.Remove(a); zones.Remove(b); }
        }

        /// <summary>
        /// easyDGM "Trimble Export": the horizon, folder, file name and type entered in the export
        /// window; the horizon is written as LandXML beside the project under that name, its
        /// triangles in it, and handed to the export tool, which is not installed here (its
        /// error message follows).
        /// </summary>
        [Fact]
        public void TrimbleExport_HorizonWrittenAsLandXmlForTheTool()
        {
            var dgm = NewHorizon("Trimble", 2, 5, 101, 8, 5, 101);
            var shown = Dialogs.Answer(DgmButton("barButtonTrimpleExport").PerformClick, f =>
            {
                if (!(f is lorsaTra.xFrmTrimbleExport export)) { f.Close(); return; }
                Named<DevExpress.XtraEditors.ComboBoxEdit>(export, "comboBoxEditDGM").SelectedItem = dgm;
                Named<DevExpress.XtraEditors.ButtonEdit>(export, "buttonEditDestPath").Text = _start.Dir;
                Named<DevExpress.XtraEditors.TextEdit>(export, "textEditFileName").Text = "Gelaende";
                Named<DevExpress.XtraEditors.TextEdit>(export, "textEditTrimbleType").Text = "TTM";
                f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(export, "simpleButtonOK").PerformClick);
            });
            Assert.Equal(2, shown.Count);
            Assert.Equal("Trimble|", shown[0]);
            string file = Path.Combine(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, "Gelaende.xml");
            var faces = System.Xml.Linq.XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "F");
            Assert.Equal(dgm.GetPropertyTriangleCount(), faces.Count());
        }

        /// <summary>
        /// Volume management "DGM Horizon Extraction": for the volume between a terrain at 100 and
        /// a plane at 102, selected in the management window, top and base are chosen in the
        /// extraction window: two terrain models at 102 and 100 are added.
        /// </summary>
        [Fact]
        public void VolumeExtractHorizons_TopAndBaseChosen()
        {
            _start.Open("Volumen", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            GeoExtents3D Square(double z) { var e = new GeoExtents3D(); e.ExtendByCoord(0, 0, z); e.ExtendByCoord(10, 10, z); return e; }
            var ground = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(100), "Urgelände", "11", 0, 0, true);
            var planum = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(102), "Planum", "12", 0, 0, true);
            var volume = InterfaceModuleDGM._Instance.IF_createVolume(ground, planum, "Auftrag", true);
            var item = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Single(v => v.VolumeObject3D == volume);
            Dialogs.Answer(() => lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.ShowVolumeManagement(new[] { item }));
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            try
            {
                int before = dgmModuleInterface._Instance.GetHorizonList().Count;
                var button = (BarButtonItem)typeof(lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter).GetField("barButtonExtractDGM", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(management);
                var shown = Dialogs.Answer(button.PerformClick, f =>
                {
                    var panel = Dialogs.All(f).OfType<lorsaTra.Basis.Filter.UI.xCtrlExtractHorizon>().FirstOrDefault();
                    if (panel == null) { f.Close(); return; }
                    Named<DevExpress.XtraEditors.CheckEdit>(panel, "checkEditExtractTop").Checked = true;
                    Named<DevExpress.XtraEditors.CheckEdit>(panel, "checkEditExtractBase").Checked = true;
                    f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonOK").PerformClick);
                });
                Assert.Equal("DGM Horizon Extraction|", shown.First());
                var added = dgmModuleInterface._Instance.GetHorizonList().Skip(before).ToList();
                Assert.Equal(2, added.Count);
                Assert.EndsWith("/Oberkannte", added[0].InternalPropertyData.Name);
                Assert.True(added[0].IF_GetZCoordOnPoint(new GeoPoint3D(5, 5, 0), out double top));
                Assert.Equal(102.0, top, 3);
                Assert.True(added[1].IF_GetZCoordOnPoint(new GeoPoint3D(5, 5, 0), out double bottom));
                Assert.Equal(100.0, bottom, 3);
                Assert.Contains(item, zendaZa.VolumeObjectStorage.Default.VolumeObjects);
            }
            finally { management.ParentForm.Close(); }
        }

        /// <summary>
        /// easyBA pits from volume bodies: for a body 8 x 8 m down to 98 in a terrain at 100, a
        /// single pit is chosen in the options window with the terrain's Kennziffer, name, slope
        /// and working space: the pit stands in the pit list with the body's outline.
        /// </summary>
        [Fact]
        public void PitsByVolumes_OptionsMakeSinglePit()
        {
            _start.Open("CpiBaugrube", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM, easyLC.ModuleRegistry.easyBA);
            GeoExtents3D Square(double min, double max, double z) { var e = new GeoExtents3D(); e.ExtendByCoord(min, min, z); e.ExtendByCoord(max, max, z); return e; }
            InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(-5, 25, 100), "Gelaende", "11", 0, 0, true);
            var top = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(6, 14, 100), "Oben", "12", 0, 0, false);
            var bottom = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(6, 14, 98), "Sohle", "13", 0, 0, false);
            var body = (zalroRia.VolumeObject3D)InterfaceModuleDGM._Instance.IF_createVolume(top, bottom, "Grube", false);
            int pits = Baugrube.Data._Instance.listOfBG.Count;

            var shown = Dialogs.Answer(() => lorsaTra.talneRa_BS.CreatePitsByVolumes(new List<zalroRia.VolumeObject3D> { body }), f =>
            {
                if (!(f is lorsaTra.xFrmCpi_BG_Options options)) { f.Close(); return; }
                Named<DevExpress.XtraEditors.CheckEdit>(options, "checkEditCreatePit").Checked = true;
                Named<DevExpress.XtraEditors.ComboBoxEdit>(options, "comboBoxEditKennziffer").Text = "11";
                Named<DevExpress.XtraEditors.TextEdit>(options, "textEditName").Text = "Grube CPI";
                foreach (var value in new[] { "textEditSlope=45", "textEditWorkSpace=0,5", "textEditDeltaZ=0", "textEditIndentationMaxWidth=0", "textEditAuftragNeigung=1,5" })
                    Named<DevExpress.XtraEditors.TextEdit>(options, value.Split('=')[0]).Text = value.Split('=')[1];
                Named<DevExpress.XtraEditors.ComboBoxEdit>(options, "comboBoxEditAuftragEinheit").Text = "1:";
                f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(options, "simpleButtonOK").PerformClick);
            });
            Assert.Equal("Baugrube|", shown.First());
            var pit = Baugrube.Data._Instance.listOfBG.Skip(pits).Single();
            Assert.Equal("Grube CPI", pit.Name);
            Assert.Equal("11", pit.HZDGM);
            Assert.Equal(4, pit.PolygonList.First().SegmentList.Count);
        }

        /// <summary>
        /// easyBA "Volumen berechnen": a pit made in the terrain (Kennziffer 41, as horizons of an
        /// earlier test's project may keep 11) and selected in the pit tree; the calculation finds
        /// the cut of the terrain and the pit cut and stores the pit's volume under the name given
        /// in the volume window.
        /// </summary>
        [Fact]
        public void PitVolume_SelectedPitGivesVolume()
        {
            _start.Open("Baugrubenvolumen", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM, easyLC.ModuleRegistry.easyBA);
            Baugrube.Data._Instance.listOfBG.Clear();
            var wide = new GeoExtents3D();
            wide.ExtendByCoord(-5, -5, 100); wide.ExtendByCoord(25, 25, 100);
            dgmHorizon ground = null;
            Dialogs.Answer(() => ground = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(wide, "Gelaende", "41", 0, 0, true));
            var outline = new torvaRel.CommonDataNamedLine();
            outline.AddPoint(6, 6, 98, 0); outline.AddPoint(14, 6, 98, 0); outline.AddPoint(14, 14, 98, 0); outline.AddPoint(6, 14, 98, 0);
            outline.Close();
            Dialogs.Answer(() => InterfaceModuleBG._Instance.IF_CreateBGObjektExternalCall("21", outline, ground, 98, "Grube", standardneigung: 45, breiteArbeitsbereich: 0.5));
            var pit = Baugrube.Data._Instance.listOfBG.Last();
            lorsaTra.xctrlEasyBGBaugruben._Instance.refreshTreeView(pit);
            SelectInPitTree(pit);

            var button = (BarButtonItem)typeof(lorsaTra.xRibbonEasyBG_Baugrube).GetField("barButtonItem_CALCULATE_VOLUME", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyBG_Baugrube._Instance);
            int volumes = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Count;
            Dialogs.Answer(button.PerformClick, f =>
            {
                if (!(f is lorsaTra.easyDGM.xFrmNewVolume)) { f.Close(); return; }
                Named<DevExpress.XtraEditors.SimpleButton>(f, "simpleButtonOK").PerformClick();
            });
            var volume = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Skip(volumes).Single().VolumeObject3D;
            Assert.Equal("Grube_Volumen", volume._Name);
            // A frustum 2 m high: the 9 x 9 m bottom (8 m outline and 0.5 m working area) rising at
            // 45° to 13 x 13 m at the terrain.
            Assert.Equal(2.0 / 3 * (9 * 9 + 13 * 13 + 9 * 13), volume._Volumen, 3);
        }
    }
}
