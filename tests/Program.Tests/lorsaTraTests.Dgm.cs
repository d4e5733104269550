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
using DevExpress.XtraEditors;
using GeometrieManager;
using solsaBex;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// easyDGM jobs of the main window whose panels the DGM connection of the main window
    /// (LocalDgmModuleUI) shows: started from the easyDGM ribbon, answered as the user does.
    /// </summary>
    public partial class lorsaTraDgmTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraDgmTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>A new project with the terrain module's ribbon active.</summary>
        private void NewProject(string name)
        {
            _start.Open(name, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
        }

        /// <summary>
        /// The horizon made current with the module's horizon panel docked (the easyDGM page
        /// selected): the panel hands the selection on to the ribbon, which enables its commands.
        /// </summary>
        private void Select(dgmHorizon dgm)
        {
            var ribbon = _start.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl");
            ribbon.SelectedPage = ribbon.PageCategories.GetCategoryByName("easyDGM").Pages[0];
            dgmModuleUI._Instance.ReloadHorizonData(true);
            Assert.Same(lorsaTra.xctrlEasyDGMHorizonte._Instance, _start.Form._LeftUserControl);
            dgmModuleUI._Instance.CurrentHorizon = dgm;
        }

        /// <summary>A plane horizon over the square 0..size at height z in its middle, inclined by the slope (rise per metre) along x.</summary>
        private static dgmHorizon Horizon(double size, double z, string name, string kz, double slope = 0)
        {
            var ext = new GeoExtents3D();
            ext.ExtendByCoord(0, 0, z);
            ext.ExtendByCoord(size, size, z);
            return (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(ext, name, kz, Math.Atan(slope) * 180 / Math.PI, 0, true);
        }

        /// <summary>Clicks the button of that field of the easyDGM horizon ribbon.</summary>
        private static Action Ribbon(string button)
        {
            return () =>
            {
                var ribbon = lorsaTra.xRibbonEasyDGM_Horizonte._Instance;
                ((DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyDGM_Horizonte).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ribbon)).PerformClick();
            };
        }

        /// <summary>Clicked from the dialog's own loop: a box shown within the answering timer's tick brings Mono down.</summary>
        private static void Click(Control control, string button) => control.BeginInvoke((Action)Named<SimpleButton>(control, button).PerformClick);

        /// <summary>Lets the window's loop run until the condition holds (at most 5 s) for a modeless panel.</summary>
        private static void Until(Func<bool> done)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>
        /// The ribbon's "Löcher im REB schließen": in its panel two horizons are chosen and OK
        /// clicked; the module repairs them and writes them as the first REB file of the pair,
        /// with the triangles of both horizons under their Kennziffer.
        /// </summary>
        [Fact]
        public void RebRepair_TwoHorizonsChosen_PairWritten()
        {
            NewProject("RebReparatur");
            var ground = Horizon(10, 100, "Gelaende", "11");
            var planum = Horizon(10, 102, "Planum", "12");
            string file = Path.Combine(_start.Dir, "Paar.REB");
            var answered = new HashSet<Form>();
            var shown = Dialogs.Answer(Ribbon("but_REPAIR_REB"), f =>
            {
                if (f.Text == "Export REB")
                {
                    var one = Named<ComboBoxEdit>(f, "comboBoxEditHorizonONE");
                    var two = Named<ComboBoxEdit>(f, "comboBoxEditHorizonTWO");
                    one.EditValue = one.Properties.Items.Cast<dgmSelectionBase>().Single(s => s.GetHorizon() == ground);
                    two.EditValue = two.Properties.Items.Cast<dgmSelectionBase>().Single(s => s.GetHorizon() == planum);
                    if (answered.Add(f)) Click(f, "but_Select");
                }
                else if (f is XtraMessageBoxForm) f.DialogResult = DialogResult.Yes;
                else Dialogs.EnterFile(file)(f);
            });
            Assert.Equal("Export REB|", shown.First());
            string written = Path.Combine(_start.Dir, "Paar_1.REB");
            var lines = File.ReadAllLines(written);
            Assert.Equal(ground.GetPropertyTriangleCount(), lines.Count(l => l.StartsWith("P$D     11")));
            Assert.Equal(planum.GetPropertyTriangleCount(), lines.Count(l => l.StartsWith("P$D     12")));
        }

        /// <summary>
        /// The ribbon's "Verschieben" of the current horizon: offsets entered in its panel, OK
        /// moves every point of the horizon by them.
        /// </summary>
        [Fact]
        public void MoveHorizon_OffsetsEntered_PointsMoved()
        {
            NewProject("Verschieben");
            var dgm = Horizon(10, 100, "Gelaende", "11");
            Select(dgm);
            Dialogs.Answer(() =>
            {
                Ribbon("iHorizontVerschieben")();
                Until(() => !Application.OpenForms.Cast<Form>().Any(f => f.Text == "aktuellen Horizont verschieben"));
            }, f =>
            {
                Named<TextEdit>(f, "textEditX").Text = "2,5";
                Named<TextEdit>(f, "textEditY").Text = "-1";
                Named<TextEdit>(f, "textEditZ").Text = "0,75";
                Named<SimpleButton>(f, "simpleButtonOK").PerformClick();
            }, false);
            Assert.True(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(12, 8.5, 0), out double z));
            Assert.Equal(100.75, z, 3);
            Assert.False(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(1, 1, 0), out z));
        }

        /// <summary>
        /// The ribbon's "Kleine Randdreiecke entfernen": limits entered in its panel (the angle in
        /// degrees). A kite of two triangles on a plane inclined by 60° (their shared diagonal is
        /// the shortest edge, so neither is kept as the shortest border) keeps its triangles at a
        /// limit of 70° and loses them at 50°; the results list is shown and closed each time.
        /// </summary>
        [Fact]
        public void RemoveSmallBorderTris_AngleInDegrees_SteepBorderTrianglesRemoved()
        {
            NewProject("Randdreiecke");
            var dgm = Horizon(10, 100, "Hang", "21");
            var points = dgm.InternalTriangulation.InternalPointData.internalPointList;
            var pair = dgm.InternalTriangulation.Groups.GetCompleteTriangleList();
            var diagonal = new[] { pair[0].Vertex1, pair[0].Vertex2, pair[0].Vertex3 }.Intersect(new[] { pair[1].Vertex1, pair[1].Vertex2, pair[1].Vertex3 }).ToList();
            foreach (zalroRia.constrainedTriangulationVertex v in points)
            {
                if (diagonal.Contains(v)) { v.X = 5 + (v.X - 5) / 20; v.Y = 5 + (v.Y - 5) / 20; }
                v.Z = 100 + Math.Tan(Math.PI / 3) * v.X;
            }
            Select(dgm);
            Func<string, List<string>> remove = angle => Dialogs.Answer(Ribbon("butRemoveSmallBorderTRi"), f =>
            {
                if (f.Text != "Kleine Randdreiecke entfernen") { f.Close(); return; }
                Named<TextEdit>(f, "textEditMinArea").Text = "1000";
                Named<TextEdit>(f, "textEditMaxAngle").Text = angle;
                Named<SimpleButton>(f, "simpleButtonOK").PerformClick();
            });

            Assert.Equal(new[] { "Kleine Randdreiecke entfernen|", "Triangle removal results|" }, remove("70"));
            Assert.Equal(2, dgm.GetPropertyTriangleCount());
            Assert.Equal(new[] { "Kleine Randdreiecke entfernen|", "Triangle removal results|" }, remove("50"));
            Assert.Equal(0, dgm.GetPropertyTriangleCount());
        }

        /// <summary>
        /// The ribbon's multiple horizon cut: in its form the pit horizon (a planum rising from 99
        /// to 101 m) and the layer it cuts (the ground at 100 m) are chosen; the cut assistant the
        /// main window registers adds the layer's cut lid and pot as horizons.
        /// </summary>
        [Fact]
        public void MultiCut_PitAndLayerChosen_ResultHorizonsAdded()
        {
            NewProject("Mehrfachschnitt");
            // As the main window's start registers it.
            if (InterfaceTriangulationCutAssistant._Instance == null) InterfaceTriangulationCutAssistant._Instance = new bridaVik.FunctionHorizonCut.dgmFunctionCutAssistent();
            var ground = Horizon(10, 100, "Gelaende", "11");
            var planum = Horizon(10, 100, "Planum", "12", 0.2);
            var answered = new HashSet<Form>();
            var shown = Dialogs.Answer(Ribbon("barButtonItemMultiCut"), f =>
            {
                if (!(f is lorsaTra.easyDGM.xFrmHorizonMultiCut)) { f.Close(); return; }
                var pit = Named<ComboBoxEdit>(f, "comboBoxEditHorizonONE");
                if (pit.Properties.Items.Count == 0 || !answered.Add(f)) return;
                pit.EditValue = pit.Properties.Items.Cast<dgmSelectionBase>().Single(h => h.GetHorizon() == planum);
                var layers = Named<CheckedListBoxControl>(f, "checkedListBoxControlHorizons");
                layers.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Single(i => ((dgmSelectionBase)i.Value).GetHorizon() == ground).CheckState = CheckState.Checked;
                Click(f, "but_Select");
            });
            Assert.Single(shown);
            var names = dgmModuleInterface._Instance.GetHorizonList().Select(h => h.InternalPropertyData.Name).ToList();
            Assert.Contains("Gelaende_Abtragdeckel", names);
            Assert.Contains("Gelaende_Abtragtopf", names);
        }

        /// <summary>
        /// easyGM's "Punktzuordnung": the point groups to search are chosen in the point group
        /// selection; a corner of a GM area without a point (a broken link) is linked to the
        /// chosen group's point at its position.
        /// </summary>
        [Fact]
        public void Gm_CheckPointLinks_ChosenPointGroupLinked()
        {
            _start.Open("Zuordnung", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            var group = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroupByName("Aufnahme", "", "");
            var point = group.AddNewPointWithPointnumberCheck("1", 20, 5, 100);
            var outline = new GeoObjectPolyline3D();
            outline.AddPoint(0, 0, 100); outline.AddPoint(20, 0, 100); outline.AddPoint(20, 5, 100); outline.AddPoint(0, 5, 100);
            calvaTec.DataStructures.gmObjectArea area = null;
            Dialogs.Answer(() => area = calvaTec.gmModuleInterface._Instance.IF_CreateArea(outline, "Pflaster", ""));
            lorsaTra.xRibbonEasyGM ribbon = null;
            Dialogs.Answer(() => ribbon = lorsaTra.xRibbonEasyGM._Instance);
            var check = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyGM).GetField("easyGMPunktverknuepfungenPruefen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ribbon);

            var shown = Dialogs.Answer(check.PerformClick, f =>
            {
                var list = Dialogs.All(f).OfType<lorsaTra.easyGM.xctrlEasyGRPunktspeichergruppenAuswahl>().FirstOrDefault();
                if (list == null) { f.Close(); return; }
                var view = Dialogs.All(list).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view.RowCount == 0) return;
                view.SelectRow(Enumerable.Range(0, view.RowCount).Single(r => view.GetRow(r) == group));
                f.Close();
            });
            Assert.Equal("@B1Einfügen im Punktegruppen|", shown[0]);
            Assert.Contains("von denen 1 neue Punkte", shown[1]);
        }

        /// <summary>
        /// The cross-section ribbon's "change selection" of the current profile cut: in its
        /// object selection the name is changed and a horizon checked; OK gives the cut definition
        /// the new name and that horizon as its only cut object.
        /// </summary>
        [Fact]
        public void ProfileCut_SelectionChanged_NameAndObjectsTaken()
        {
            NewProject("Querprofil");
            var ground = Horizon(10, 100, "Gelaende", "11");
            Horizon(10, 102, "Planum", "12");
            var cut = new dgmProfileCutDefinition { Name = "Q1" };
            dgmProjectData._Instance.ProfileCutList.Add(cut);
            lorsaTra.xctrleasyDGMQuerprofile._Instance.LoadData();
            var ribbon = lorsaTra.xRibbonEasyDGM_Querprofile._Instance;
            var change = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyDGM_Querprofile).GetField("barButtonItem_CHANGESELECTION", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ribbon);
            var answered = new HashSet<Form>();
            var shown = Dialogs.Answer(change.PerformClick, f =>
            {
                var objects = Named<CheckedListBoxControl>(f, "checkedListBoxControlObjects");
                if (objects.Items.Count == 0 || !answered.Add(f)) return;
                Named<TextEdit>(f, "textEditName").Text = "Q2";
                objects.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Single(i => ((dgmSelectionBase)i.Value).GetHorizon() == ground).CheckState = CheckState.Checked;
                Click(f, "but_Select");
            });
            Assert.Equal(new[] { "Schnittdefinition anpassen|" }, shown);
            Assert.Equal("Q2", cut.Name);
            Assert.Equal(new[] { ground }, cut.CutObjectList.Select(s => s.GetHorizon()));
        }

        /// <summary>
        /// The ribbon's "Verlaufsfarbe einstellen" of the current horizon: a range from 99 to 101 m
        /// in steps of 1 m from blue to red is entered; the horizon is shown coloured by height
        /// with the colour manager that holds these steps.
        /// </summary>
        [Fact]
        public void ColorGradient_RangeEntered_HorizonColouredByHeight()
        {
            NewProject("Verlaufsfarbe");
            var dgm = Horizon(10, 100, "Hang", "21", 0.2);
            Select(dgm);
            var shown = Dialogs.Answer(Ribbon("barButtonColorOptions"), f =>
            {
                Named<TextEdit>(f, "textEditStartZ").Text = "99";
                Named<TextEdit>(f, "textEditEndZ").Text = "101";
                Named<TextEdit>(f, "textEditStep").Text = "1";
                Named<ColorEdit>(f, "colorEditStart").Color = System.Drawing.Color.Blue;
                Named<ColorEdit>(f, "colorEditEnd").Color = System.Drawing.Color.Red;
                Named<SimpleButton>(f, "simpleButtonOK").PerformClick();
            });
            Assert.Equal(new[] { "Verlaufsfarbe einstellen|" }, shown);
            var manager = solvino.lorlaZa.HorizonColorHandling.CurrentHorizonColorManager;
            Assert.Equal(dgm.IF_GetGuid(), manager.horizonID);
            Assert.Equal(new[] { 99.0, 100.0, 101.0 }, manager.ColorList.Select(c => c.Elevation));
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), manager.GetColorByHeight(99.5).ToArgb());
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), manager.GetColorByHeight(101.5).ToArgb());
            Assert.Equal(dgmHorizonProperty.HorizonDisplayModeType.NachhHoehe, dgm.InternalPropertyData.HorizonDisplayMode);
            Assert.Equal(lorlaZa.displayListTriangleModeHeight.DisplayModeHeightType.FarbverlaufExtern, dgm.InternalPropertyData.HorizonDisplayModeHeight);
        }

        /// <summary>
        /// The ribbon's "Höhenlinien dauerhaft sichern" of the current horizon (a plane rising from
        /// 99 to 101 m): contour lines every 0,5 m go onto the horizon's contour layer and into the
        /// line group named in the panel, each at its height.
        /// </summary>
        [Fact]
        public void SaveContour_DistanceAndLineGroupEntered_ContoursSaved()
        {
            NewProject("Hoehenlinien");
            var dgm = Horizon(10, 100, "Hang", "21", 0.2);
            Select(dgm);
            Dialogs.Answer(() =>
            {
                Ribbon("ButtonItem_DauerhaftSpeichern")();
                Until(() => !Application.OpenForms.Cast<Form>().Any(f => f.Text == "Höhenlinien dauerhaft sichern"));
            }, f =>
            {
                Named<TextEdit>(f, "textEditDistance").Text = "0,5";
                Named<ComboBoxEdit>(f, "comboBoxEditLinegroup").Text = "Höhenlinien";
                Named<SimpleButton>(f, "simpleButtonOK").PerformClick();
            }, false);
            var group = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName("Höhenlinien");
            var heights = group.LineList.Select(l => Math.Round(l.VertexList.First().Z, 3)).ToList();
            Assert.Subset(new HashSet<double>(heights), new HashSet<double> { 99.5, 100.0, 100.5 });
            var layer = caltaBex.projectCadLayerTool._Instance.GetOrCreateTextLayer(" " + dgm.GetDisplayName() + " (DGM)", false);
            Assert.Equal(group.LineList.Count, layer.CadLayer.CADObjectList.OfType<BralaVel.CAD_Polyline>().Count());
        }

        /// <summary>
        /// The 3D ribbon's surface reconstruction from the current line group (the twelve edges of
        /// a 2 m cube): the new volume's form is answered with a name; the reconstructed volume is
        /// stored under it with the chosen material.
        /// </summary>
        [Fact]
        public void NewVolume_ReconstructedSurface_StoredUnderEnteredName()
        {
            _start.Open("Rekonstruktion", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            var lines = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var group = lines.GetOrCreateLineGroupByName("Wuerfel");
            lines.CurrentLineGroup = group;
            var corners = new[] { new[] { 0.0, 0, 100 }, new[] { 2.0, 0, 100 }, new[] { 2.0, 2, 100 }, new[] { 0.0, 2, 100 } };
            void Edge(double[] a, double[] b)
            {
                var edge = new torvaRel.CommonDataNamedLine();
                edge.AddPoint(a[0], a[1], a[2], 0); edge.AddPoint(b[0], b[1], b[2], 0);
                group.LineList.Add(edge);
            }
            for (int i = 0; i < 4; i++)
            {
                double[] a = corners[i], b = corners[(i + 1) % 4];
                Edge(a, b);
                Edge(new[] { a[0], a[1], 102 }, new[] { b[0], b[1], 102 });
                Edge(a, new[] { a[0], a[1], 102 });
            }
            var reconstruct = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butSurfReconstr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance);
            int volumes = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Count;

            var shown = Dialogs.Answer(reconstruct.PerformClick, f =>
            {
                if (!(f is lorsaTra.easyDGM.xFrmNewVolume)) { f.Close(); return; }
                Named<TextEdit>(f, "textEditName").Text = "Wuerfel";
                Named<SimpleButton>(f, "simpleButtonOK").PerformClick();
            });
            Assert.Contains("|", shown);
            var volume = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Skip(volumes).Single().VolumeObject3D;
            Assert.Equal("Wuerfel", volume._Name);
            Assert.Same(ObreDex.StyleManagement.NoneMaterial, volume._Material);
        }

        /// <summary>
        /// The ribbon's cut generator: the ground (0..10 m at 100 m) and an inner horizon (2..6 m
        /// at 101 m) chosen, its 3D view shows the generator's panel; "Zusammenfügen" there merges
        /// the inner horizon into the ground as a new horizon of the project (its data confirmed),
        /// at the inner horizon's height inside it.
        /// </summary>
        [Fact]
        public void CutGenerator_MergeInPanel_MergedHorizonAdded()
        {
            NewProject("Generator");
            var ground = Horizon(10, 100, "Gelaende", "11");
            var ext = new GeoExtents3D();
            ext.ExtendByCoord(2, 2, 101);
            ext.ExtendByCoord(6, 6, 101);
            var inner = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(ext, "Innen", "12", 0, 0, true);
            int horizons = dgmModuleInterface._Instance.GetHorizonList().Count;
            var answered = new HashSet<Form>();
            var shown = Dialogs.Answer(() =>
            {
                Ribbon("barButtonItem_CREATE_DGM_BY_CUT")();
                Until(() => dgmModuleInterface._Instance.GetHorizonList().Count > horizons);
            }, f =>
            {
                if (f is lorsaTra.Common.xfrmViewer3D)
                {
                    if (answered.Add(f)) Click(f, "simpleButtonMerge");
                    return;
                }
                var one = Dialogs.All(f).OfType<ComboBoxEdit>().FirstOrDefault(c => c.Name == "comboBoxEditHorizonONE");
                if (one != null)
                {
                    if (one.Properties.Items.Count == 0 || !answered.Add(f)) return;
                    one.EditValue = one.Properties.Items.Cast<dgmSelectionBase>().Single(h => h.GetHorizon() == ground);
                    var two = Named<ComboBoxEdit>(f, "comboBoxEditHorizonTWO");
                    two.EditValue = two.Properties.Items.Cast<dgmSelectionBase>().Single(h => h.GetHorizon() == inner);
                    Click(f, "but_Select");
                    return;
                }
                // The merged horizon's data: named, confirmed.
                var name = Dialogs.All(f).OfType<TextEdit>().FirstOrDefault(t => t.Name == "tb_HorizontName");
                if (name == null) { f.Close(); return; }
                if (!answered.Add(f)) return;
                name.Text = "Zusammen";
                Click(f, "but_OK");
            }, false);
            Application.OpenForms.OfType<lorsaTra.Common.xfrmViewer3D>().Single().Close();
            var merged = dgmModuleInterface._Instance.GetHorizonList().Skip(horizons).Single();
            Assert.Equal("Zusammen", merged.InternalPropertyData.Name);
            Assert.True(merged.IF_GetZCoordOnPoint(new GeoPoint3D(4, 4, 0), out double z));
            Assert.Equal(101.0, z, 3);
        }

        /// <summary>
        /// The ribbon's "Löschen mit Polygon" of the current horizon docks its panel; there the
        /// checked "innerhalb löschen" is clicked off. One side stays chosen: the tool deletes
        /// inside the polygon, not outside it.
        /// </summary>
        [Fact]
        public void DeleteWithPolygon_InsideClickedOff_ToolKeepsDeletingInside()
        {
            NewProject("LoeschenPolygon");
            var dgm = Horizon(10, 100, "Gelaende", "11");
            Select(dgm);
            try
            {
                Assert.Empty(Dialogs.Answer(Ribbon("barButtonItem_DELETE_WITH_POLYGON")));
                var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.easyDGM.xctrleasyDGMLoeschenMitPolygon>().Single();
                var inside = Named<CheckEdit>(panel, "checkEditDeleteInside");
                var outside = Named<CheckEdit>(panel, "checkEditDeleteOutside");
                Assert.True(inside.Checked);
                inside.Checked = false;
                Assert.True(inside.Checked || outside.Checked);
                var step = Dialogs.Field<object>(Dialogs.Field<briraVik.bridaVik.RemoveWithPolygonFunction>(panel, "RemoveTool"), "FunctionObject");
                Assert.True(Dialogs.Field<bool>(step, "FlagDeleteInside"));
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
    }
}
