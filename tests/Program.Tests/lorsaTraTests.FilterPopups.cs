/*
 * Tests for the popups reached from the volume management, the easyDGM slope panel, the
 * construction progress, the 3D line view and the construction simulation. Each test opens its own
 * project through the shared lorsaTraStart fixture, builds volumes, lines or areas in code, then
 * presses the real buttons. Private controls and fields are read by name or by reflection. Modal
 * popups are driven inside Dialogs.Answer handlers, which fill in values and queue the confirming
 * click with BeginInvoke. Results are checked afterwards on the model objects, on storage counts
 * and on the captured title|text strings. Every window or dock panel used is closed or cleared in
 * a finally block.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GeometrieManager;
using solsaBex;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// The popups of the volume management, the easyDGM slope panel and the construction progress,
    /// the 3D line view and the construction simulation, opened from their commands in the main
    /// window behind the licence check.
    /// </summary>
    public class lorsaTraFilterPopupTests : IClassFixture<lorsaTraStart>
    {
        /// <summary>
        /// Shared by all tests of the class; each test opens its own project, so no test relies on
        /// another's data.
        /// </summary>
        private readonly lorsaTraStart _start;

        public lorsaTraFilterPopupTests(lorsaTraStart start)
        {
            _start = start;
            // German culture makes decimal-comma entries parse and makes dates format as the
            // screens show them.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>Volumes between a terrain at 100 and planes at the given heights, as stored volume items.</summary>
        private zalroRia.VolumeObject3DStorageItem[] NewVolumes(string project, params double[] tops)
        {
            // Unlike the single-volume helper in the base tests, this one always opens the
            // project.
            _start.Open(project, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            GeoExtents3D Square(double z) { var e = new GeoExtents3D(); e.ExtendByCoord(0, 0, z); e.ExtendByCoord(10, 10, z); return e; }
            var ground = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(100), "Urgelände", "11", 0, 0, true);
            // Builds one plane, volume and storage item per height, all against the shared ground,
            // returned in the order of tops.
            return tops.Select((top, i) =>
            {
                // Each plane gets its own name and number. For i = 0, 1 and 2 these are "Planum0"
                // with "12", "Planum1" with "13" and "Planum2" with "14".
                var planum = InterfaceModuleDGM._Instance.IF_CreateHorizon(Square(top), "Planum" + i, "1" + (i + 2), 0, 0, true);
                var volume = InterfaceModuleDGM._Instance.IF_createVolume(ground, planum, "Auftrag" + i, true);
                // Single throws unless exactly one storage item wraps the new volume.
                return zendaZa.VolumeObjectStorage.Default.VolumeObjects.Single(v => v.VolumeObject3D == volume);
            }).ToArray();
        }

        /// <summary>
        /// Volume management "reduce points": a closed box 10 x 10 x 2 whose top is meshed on a 5 x 5
        /// point grid (54 triangles) is reduced with the parameter popup's defaults (its Ok): the
        /// box keeps its 8 corners in 12 triangles, its surface unchanged.
        /// </summary>
        [Fact]
        public void ReducePoints_ParamsOk_BoxReducedToCorners()
        {
            _start.Open("VolumenReduzieren", true);
            // Every corner is built as a TriangulationPoint, so shared vertices are the same
            // instances in all triangles.
            valtenia.VectorGeometry.Point P(double x, double y, double z) => new zalroRia.TriangulationPoint(x, y, z);
            // The top is a 5 x 5 grid at 102 with 2.5 spacing, covering 0 to 10 in x and y.
            var t = new valtenia.VectorGeometry.Point[5, 5];
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 5; j++)
                    t[i, j] = P(2.5 * i, 2.5 * j, 102);
            var b = new[] { P(0, 0, 100), P(10, 0, 100), P(10, 10, 100), P(0, 10, 100) };
            // Each of the 16 cells k lies at row k / 4 and column k % 4 and is split into two
            // triangles, giving 32. For example, k = 5 gives the cell from t[1, 1] to t[2, 2].
            var tris = Enumerable.Range(0, 16).SelectMany(k => new[]
            {
                new valtenia.VectorGeometry.Triangle(t[k / 4, k % 4], t[k / 4 + 1, k % 4], t[k / 4 + 1, k % 4 + 1]),
                new valtenia.VectorGeometry.Triangle(t[k / 4, k % 4], t[k / 4 + 1, k % 4 + 1], t[k / 4, k % 4 + 1]),
            }).ToList();
            // Two triangles close the bottom at 100, bringing the total to 34.
            tris.Add(new valtenia.VectorGeometry.Triangle(b[0], b[1], b[2]));
            tris.Add(new valtenia.VectorGeometry.Triangle(b[0], b[2], b[3]));
            // Walks the top's four edges round the square in the order of the bottom corners. Rim
            // s runs from above b[s] to above b[s + 1], and consecutive rims share their end
            // points.
            var rims = new[] { Enumerable.Range(0, 5).Select(i => t[i, 0]), Enumerable.Range(0, 5).Select(j => t[4, j]), Enumerable.Range(0, 5).Select(i => t[4 - i, 4]), Enumerable.Range(0, 5).Select(j => t[0, 4 - j]) };
            for (int s = 0; s < 4; s++)
            {
                var r = rims[s].ToList();
                // Each side is closed by four triangles fanning from bottom corner b[s] to
                // consecutive rim points, plus one triangle from b[s] to the rim end and b[s + 1].
                // That is 5 per side, 20 in all, 54 with the faces above.
                for (int k = 0; k < 4; k++)
                    tris.Add(new valtenia.VectorGeometry.Triangle(b[s], r[k], r[k + 1]));
                tris.Add(new valtenia.VectorGeometry.Triangle(b[s], r[4], b[(s + 1) % 4]));
            }
            // Each face turned outwards from the box centre.
            foreach (var tr in tris)
                if (tr.NormalVector.Dot(new valtenia.VectorGeometry.Vector3d(tr.Center.X - 5, tr.Center.Y - 5, tr.Center.Z - 101)) < 0)
                    tr.SetVertices(tr.Vertex1, tr.Vertex3, tr.Vertex2);
            var box = new zalroRia.VolumeObject3D { _Name = "Kasten" };
            box._Container.ApplyData(tris);
            // The box is put into the default storage so the volume management can list it and
            // select it.
            zendaZa.VolumeObjectStorage.Default.AddVolumeObject(box);
            var item = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Single(v => v.VolumeObject3D == box);
            Dialogs.Answer(() => lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.ShowVolumeManagement(new[] { item }));
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            try
            {
                var grid = Dialogs.All(management).OfType<lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid>().Single();
                grid.SelectVolumeObjectItems(new[] { item });
                var shown = Dialogs.Answer(Field<BarButtonItem>(management, "barButtonItemReducePoints").PerformClick, f =>
                {
                    var panel = Dialogs.All(f).OfType<lorsaTra.Common.TriangulationEditor.xctrlPointReductionParams>().FirstOrDefault();
                    if (panel == null) { f.Close(); return; }
                    // Pressing Ok without changing anything tests the popup's default parameters.
                    f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonOk").PerformClick);
                });
                Assert.Equal("Params|", shown.Single());
                var reduced = item.Triangulation.EnumerateAllTriangles().ToList();
                // A box keeps 6 faces of 2 triangles each, giving 12, and its 8 corners.
                Assert.Equal(12, reduced.Count);
                Assert.Equal(8, reduced.SelectMany(r => r.Points).Distinct().Count());
                // The area stays 280: a top and a bottom of 10 x 10 = 100 each, plus four sides of
                // 10 x 2 = 20 each.
                Assert.Equal(280, reduced.Sum(r => r.Area), 6);
            }
            finally { management.ParentForm.Close(); }
        }

        /// <summary>
        /// easyDGM slope panel (two horizons made, as its command needs), "advanced": the line
        /// offset options popup shows the panel's options in its grid; a reduction distance of
        /// 0,5 m set there and applied reaches the panel as new options carrying it.
        /// </summary>
        [Fact]
        public void SlopeAdvancedOptions_EditedAndApplied()
        {
            // Gives the two horizons, ground and plane, that the slope command needs.
            NewVolumes("Boeschung", 102);
            var active = bridaVik.dgmModuleInterface._Instance.GetActiveHorizonList();
            // The last active horizon becomes current, and the ribbon's horizon functions are
            // enabled for that count, so the button below can act.
            bridaVik.dgmModuleUI._Instance.CurrentHorizon = active.Last();
            lorsaTra.xRibbonEasyDGM_Horizonte._Instance.toggleAccessibilityHorizonFunctions(true, true, active.Count);
            var ribbon = lorsaTra.xRibbonEasyDGM_Horizonte._Instance;
            ((BarButtonItem)typeof(lorsaTra.xRibbonEasyDGM_Horizonte).GetField("barButtonItem_SLOPE_PIT", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ribbon)).PerformClick();
            // The panel is searched across all open forms, since it is not known in advance which
            // form holds it.
            var panel = Application.OpenForms.Cast<Form>().SelectMany(Dialogs.All).OfType<lorsaTra.easyDGM.xctrlEasyDGMBoeschung>().Single();
            try
            {
                // The panel's options are held in the private field _lineOffsetAdapter, which is
                // read before and after the popup.
                var options = typeof(lorsaTra.easyDGM.xctrlEasyDGMBoeschung).GetField("_lineOffsetAdapter", BindingFlags.Instance | BindingFlags.NonPublic);
                var before = (lorsaTra.Basis.Filter.Util.EmbankmentAdapters.DgmOffsetOptions)options.GetValue(panel);
                object shownInGrid = null;
                var shown = Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonAdvanced").PerformClick, f =>
                {
                    var editor = Dialogs.All(f).OfType<lorsaTra.Basis.Filter.UI.PopUps.xctrlLineOffsetOptions>().FirstOrDefault();
                    if (editor == null) { f.Close(); return; }
                    var grid = Dialogs.All(editor).OfType<DevExpress.XtraVerticalGrid.PropertyGridControl>().Single();
                    shownInGrid = grid.SelectedObject;
                    ((lorsaTra.Basis.Filter.Util.EmbankmentAdapters.DgmOffsetOptions)grid.SelectedObject).PointReductionDelta = 0.5;
                    f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(editor, "simpleButtonApply").PerformClick);
                });
                Assert.Equal("Grundriss: Linienmodifikation|", shown.Single());
                // The grid edits the very options object the panel held before. After Apply the
                // panel holds a different object that carries 0.5.
                Assert.Same(before, shownInGrid);
                var after = (lorsaTra.Basis.Filter.Util.EmbankmentAdapters.DgmOffsetOptions)options.GetValue(panel);
                Assert.NotSame(before, after);
                Assert.Equal(0.5, after.PointReductionDelta);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }

        /// <summary>
        /// Volume management "embankment on line": a 20 m line at height 100 is picked in the main
        /// view; the popup's create button (its options left as they are: 3 m at 45°) stores a new
        /// volume, the slope body along the line.
        /// </summary>
        [Fact]
        public void EmbankmentOnLine_PickedLine_VolumeStored()
        {
            // NewVolumes opens the project and gives one volume, the one passed to the management
            // window below.
            var item = NewVolumes("Boeschungskoerper", 102).Single();
            var line = new torvaRel.CommonDataNamedLine { Name = "Kante" };
            line.AddPoint(0, 0, 100, 0); line.AddPoint(20, 0, 100, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            // The standard line group becomes current and holds the 20 m line at 100. The refresh
            // makes the line known to the line tool before it is picked.
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            Dialogs.Answer(() => lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.ShowVolumeManagement(new[] { item }));
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            // Declared outside the try so that the finally block can close the popup whether or
            // not it was found.
            Form popup = null;
            try
            {
                // The 10, 0 passed here is the midpoint of the 20 m line. The redraw and message
                // pumping let the line be drawn before the command starts.
                lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Field<BarButtonItem>(management, "barButtonItemEmbankmentOnLine").PerformClick();
                }, 10, 0);
                // The popup opens without blocking and is looked up among the open forms.
                popup = Application.OpenForms.Cast<Form>().Single(f => Dialogs.All(f).OfType<lorsaTra.Basis.Filter.UI.PopUps.xctrlEmbankmentOnLine>().Any());
                var panel = Dialogs.All(popup).OfType<lorsaTra.Basis.Filter.UI.PopUps.xctrlEmbankmentOnLine>().Single();
                // The popup must report a successful start with the picked line before Create is
                // pressed.
                Assert.True(panel.InitSuccess);
                int before = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Count;
                Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonCreateEmbankment").PerformClick);
                Assert.True(panel.Result);
                Assert.Equal(before + 1, zendaZa.VolumeObjectStorage.Default.VolumeObjects.Count);
                var body = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Last().VolumeObject3D;
                Assert.NotEmpty(body._Container.EnumerateAllTriangles());
                // The body's highest point is 103, the line's height 100 plus the default 3 m.
                Assert.Equal(103.0, body._Container.PointList.Max(p => p.Z), 2);
            }
            finally
            {
                popup?.Close();
                management.ParentForm.Close();
            }
        }

        /// <summary>
        /// Volume management "visibility to selection": of three volumes the second is selected:
        /// the grid then lists only it.
        /// </summary>
        [Fact]
        public void VisibilityToSelection_OnlySelectedRowStays()
        {
            // Three volumes with tops at 101, 102 and 103.
            var items = NewVolumes("VolumenSichtbarkeit", 101, 102, 103);
            Dialogs.Answer(() => lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.ShowVolumeManagement(items));
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            try
            {
                var grid = Dialogs.All(management).OfType<lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid>().Single();
                var view = Named<DevExpress.XtraGrid.GridControl>(grid, "volumeObjectGridControl");
                // Assert.Subset checks that all three items are among the grid's rows before the
                // command; the grid may list further volumes.
                Assert.Subset(((IList)view.DataSource).Cast<zalroRia.VolumeObject3DStorageItem>().ToHashSet(), items.ToHashSet());
                grid.SelectVolumeObjectItems(new[] { items[1] });
                Field<BarButtonItem>(management, "barButtonVisibilityToSelection").PerformClick();
                // After the command, the grid's data source holds exactly the selected second
                // volume.
                Assert.Equal(new[] { items[1] }, ((IList)view.DataSource).Cast<zalroRia.VolumeObject3DStorageItem>());
            }
            finally { management.ParentForm.Close(); }
        }

        /// <summary>
        /// Construction progress (the construction-stage ribbon's command): the properties cell of
        /// an area holding "Abschnitt" opens the property editor, which also offers "Los" of another
        /// area; "Los" checked, "Abschnitt" unchecked and OK pressed: the area holds a copy of "Los" only.
        /// </summary>
        [Fact]
        public void ConstructionProgress_AreaProperties_EditedInPopup()
        {
            _start.Open("Baufortschritt", true);
            // Uses the first existing model, or a new one if the project has none.
            var model = zendaZa.ixderen.Koerper3DFunctions.BAP.NegativeModels.Default.Models.FirstOrDefault() ?? zendaZa.ixderen.Koerper3DFunctions.BAP.NegativeModels.Default.GetNew();
            var area = new zendaZa.ixderen.Koerper3DFunctions.BAP.ConstructionArea { Name = "Feld A" };
            var other = new zendaZa.ixderen.Koerper3DFunctions.BAP.ConstructionArea { Name = "Feld B" };
            area.Properties.Add(new selneVo.PropertyString("Abschnitt", "1", "", true));
            var los = new selneVo.PropertyString("Los", "2", "", true);
            other.Properties.Add(los);
            // Both areas go into the model's current invoice, so the second area's "Los" is
            // available to the editor as a property of another area.
            model.CurrentInvoice.Add(area);
            model.CurrentInvoice.Add(other);
            var button = (BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasisBauabschnitt).GetField("barButtonItemDMM", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasisBauabschnitt._Instance);
            Dialogs.Answer(button.PerformClick);
            var form = Application.OpenForms.Cast<Form>().Single(f => Dialogs.All(f).OfType<lorsaTra.easyBAP.NegativeCut.xctrlManageConstructionProgress>().Any());
            try
            {
                var panel = Dialogs.All(form).OfType<lorsaTra.easyBAP.NegativeCut.xctrlManageConstructionProgress>().Single();
                var tree = Named<DevExpress.XtraTreeList.TreeList>(panel, "mainTreeList");
                // The node is found by the display text of its first column.
                var node = tree.NodesIterator.All.Single(n => n.GetDisplayText(tree.Columns[0]) == "Feld A");
                tree.FocusedNode = node;
                // The private properties column is focused so that ShowEditor opens the cell's
                // button editor there.
                tree.FocusedColumn = (DevExpress.XtraTreeList.Columns.TreeListColumn)typeof(lorsaTra.easyBAP.NegativeCut.xctrlManageConstructionProgress).GetField("treeListColumnQutaternary", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                tree.ShowEditor();
                var cell = (DevExpress.XtraEditors.ButtonEdit)tree.ActiveEditor;
                // Pressing the editor's first button opens the property editor.
                var shown = Dialogs.Answer(() => cell.PerformClick(cell.Properties.Buttons[0]), f =>
                {
                    var editor = Dialogs.All(f).OfType<lorsaTra.easyBAP.NegativeCut.xctrlPropertyCollectionEditor>().FirstOrDefault();
                    if (editor == null) { f.Close(); return; }
                    var list = Named<DevExpress.XtraEditors.CheckedListBoxControl>(editor, "checkedListBoxControlProperties");
                    // Two entries: this area's "Abschnitt" and the other area's "Los".
                    Assert.Equal(2, list.Items.Count);
                    for (int i = 0; i < list.Items.Count; i++)
                        list.SetItemChecked(i, ((selneVo.PropertyBase)list.Items[i].Value).Name == "Los");
                    f.BeginInvoke((Action)Named<DevExpress.XtraEditors.SimpleButton>(editor, "simpleButtonOK").PerformClick);
                });
                Assert.Equal("Eigenschaften|", shown.Single());
                var kept = area.Properties.Single();
                Assert.Equal("Los", kept.Name);
                // The area receives a copy of "Los"; the other area still holds the original
                // instance as its only property.
                Assert.NotSame(los, kept);
                Assert.Same(los, other.Properties.Single());
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// Volume management "edge view" of a volume between a terrain at 100 and a plane at 102:
        /// the view window draws the volume's significant edges in its own graphic, projected for
        /// the angles of its bars (from 45° above); the vertical bar set to 90° redraws them seen from
        /// straight above, the square plan no longer foreshortened.
        /// </summary>
        [Fact]
        public void EdgeView_VolumeEdgesDrawnAndTurned()
        {
            var item = NewVolumes("Kantenansicht", 102).Single();
            Dialogs.Answer(() => lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.ShowVolumeManagement(new[] { item }));
            var management = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            try
            {
                var grid = Dialogs.All(management).OfType<lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid>().Single();
                grid.SelectVolumeObjectItems(new[] { item });
                // The extents are captured inside the handler because the view is modal and the
                // handler itself closes it.
                GeometrieManager.GeoExtents before = null, turned = null;
                int drawn = 0;
                var shown = Dialogs.Answer(Field<BarButtonItem>(management, "barButtonEdgeView").PerformClick, f =>
                {
                    var view = Dialogs.All(f).OfType<lorsaTra.xCtrlView3DLine>().FirstOrDefault();
                    if (view == null) { f.Close(); return; }
                    var list = zendaZa.clsViewLines3D._Instance;
                    // The view's display list is the private field localGL. When it is null the
                    // handler returns, drawn stays 0 and the assert below fails.
                    var gl = (lorlaZa.localDisplayList)typeof(zendaZa.clsViewLines3D).GetField("localGL", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                    if (gl == null) return;
                    drawn = gl.listOfObjects.Count;
                    // Each extent is reset with Init before the display list's objects are added
                    // to it.
                    before = new GeometrieManager.GeoExtents(); before.Init(); gl.CalculateExtents(before);
                    // The test relies on setting the vertical bar redrawing the display list
                    // before the extents are read again.
                    Named<DevExpress.XtraEditors.TrackBarControl>(view, "trackBarVertical").Value = 90;
                    turned = new GeometrieManager.GeoExtents(); turned.Init(); gl.CalculateExtents(turned);
                    f.Close();
                });
                // First is used because the click may show more than one form.
                Assert.Equal("Wandhöhe manipulieren|", shown.First());
                Assert.True(drawn > 0);
                // Seen from straight above, the 10 x 10 plan shows its full depth, so the height
                // grows by more than 1. The message prints both sizes for a failing run.
                Assert.True(turned.GetHeight() > before.GetHeight() + 1, $"{before.GetWidth()} x {before.GetHeight()} -> {turned.GetWidth()} x {turned.GetHeight()}");
            }
            finally { management.ParentForm.Close(); }
        }

        /// <summary>
        /// The construction-stage ribbon's "Simulation": of a main group with one part finished on
        /// the 5th and another from the 6th to the 11th, the first date (the 5th) shows the first
        /// part in work; one step forward, the 11th shows it finished and the second in work.
        /// </summary>
        [Fact]
        public void Simulation_StepsThroughFinishDates()
        {
            _start.Open("Simulation", true);
            var modul = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance;
            // The main group "Bauablauf" holds the plain "Erdbau", to which both parts are added.
            var group = modul.GetOrCreateMainGroup("Bauablauf");
            var plain = modul.AddPlainDirectly(group, "Erdbau");
            // Adds a part with its dates and one non-demolition body. The body is made from a 2 x
            // 5 rectangle starting at x, extruded by a vertical segment and tessellated.
            void Part(string name, double x, DateTime start, DateTime finish)
            {
                var part = modul.AddPartAreaDirectly(plain, name);
                part.IStartDate = start;
                part.IFinishDate = finish;
                var outline = new GeometrieManager.GeoObjectPolyline();
                outline.AddPoint(x, 0); outline.AddPoint(x + 2, 0); outline.AddPoint(x + 2, 5); outline.AddPoint(x, 5); outline.AddPoint(x, 0);
                var brep = new zendaZa.Brep_VerticalSegment();
                brep.setByPassPointConical(outline, 1, new GeometrieManager.GeoPoint3D(x + 1, 2.5, 0), 1);
                brep.createTesselation(true, true, out _);
                var body = new zendaZa.garvotor_bauabschnitte.VolumeDescription { ComponentType = new solvino.zalroRia.garvotor_ComponentType { IsDemolition = false } };
                body.SetVolumeByHeap(brep.MyVol);
                part.CreatedVolumes.Add(body);
            }
            // Parts at x 0 and x 10, so their rectangles (0 to 2 and 10 to 12) do not overlap. The
            // first part finishes before the second starts.
            Part("1", 0, new DateTime(2026, 3, 1), new DateTime(2026, 3, 5));
            Part("2", 10, new DateTime(2026, 3, 6), new DateTime(2026, 3, 11));
            var button = (BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasisBauabschnitt).GetField("BauabschnitteSimulationButtonItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasisBauabschnitt._Instance);
            string firstDate = null, nextDate = null;
            string[] firstDrawn = null, nextDrawn = null;
            Dialogs.Answer(button.PerformClick, f =>
            {
                var panel = Dialogs.All(f).OfType<lorsaTra.Basis.xCtrlConstrProcessSimulation>().FirstOrDefault();
                if (panel == null) { f.Close(); return; }
                // Reads the private _simulation again on each call, so the read after the forward
                // step sees what the panel holds then.
                zendaZa.garvotor_bauabschnitte.BauabschnittConstructionSimulation Simulation() => (zendaZa.garvotor_bauabschnitte.BauabschnittConstructionSimulation)typeof(lorsaTra.Basis.xCtrlConstrProcessSimulation).GetField("_simulation", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                var combo = Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboMainGroup");
                // Selecting the group sets the simulation to its first date, the first part's
                // finish date.
                combo.SelectedItem = group;
                firstDate = Named<DevExpress.XtraEditors.LabelControl>(panel, "labelDate").Text;
                firstDrawn = Simulation().partListDone.ToArray();
                Named<DevExpress.XtraEditors.SimpleButton>(panel, "butForward").PerformClick();
                nextDate = Named<DevExpress.XtraEditors.LabelControl>(panel, "labelDate").Text;
                nextDrawn = Simulation().partListDone.ToArray();
                f.Close();
            });
            // The labels format dates with ToShortDateString under the thread's culture, as the
            // expected strings here do.
            Assert.Equal("at date: " + new DateTime(2026, 3, 5).ToShortDateString(), firstDate);
            Assert.Equal("at date: " + new DateTime(2026, 3, 11).ToShortDateString(), nextDate);
            // An entry is the name plus "_inBau" for a part in work, or the name, a colon and the
            // finish date for a finished part.
            Assert.Equal(new[] { "1_inBau" }, firstDrawn);
            Assert.Equal(new[] { "1:" + new DateTime(2026, 3, 5).ToShortDateString(), "2_inBau" }, nextDrawn);
        }
    }
}
