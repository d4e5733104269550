using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using bradeNor;
using caltaBex;
using GeometrieManager;
using lorlaVex;
using torvaRel;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 019 lorlaVex, the CAD module: drawing objects, editing them, symbols and layers, embankment
    /// hatching; each as 012's ribbon handlers reach it.
    /// </summary>
    public class lorlaVexTests : IDisposable, IClassFixture<lorlaVexTests.GraphicWindow>
    {
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "lorlaVexTests_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// As the main window starts: styles, project manager, base module, the CAD module, then a
        /// new project whose CAD node the module loads.
        /// </summary>
        public lorlaVexTests()
        {
            using (new Installation()) _ = WelvaNix.Version._Instance;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(_dir);
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
            if (projectManagermentInterface._Instance == null) projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            cadModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            projectManagermentInterface._Instance.CreateNewMasterproject().CompleteProjectPath = Path.Combine(_dir, "Plan.xml");
            cadModuleInterface._Instance.ClearRootNode();
            cadModuleInterface._Instance.LoadRootNode();
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            // A new project makes the project catalogue folder of the one before it; done here, that
            // happens before the test's folder is deleted.
            projectManagermentInterface._Instance.CreateNewMasterproject();
            Directory.Delete(_dir, true);
        }

        private static cadDataCurveNamedLineSpecialVersion Line(params double[] xy)
        {
            var line = new cadDataCurveNamedLineSpecialVersion();
            for (int i = 0; i < xy.Length; i += 2)
                line.InternalLine.AddPoint(xy[i], xy[i + 1], 0, 0);
            return line;
        }

        // A circle by centre and radius gets its outline; the module keeps a standard layer.
        [Fact]
        public void Circle_ByCentreAndRadius_OutlineLiesOnCircle()
        {
            var circle = new cadDataCircle2D();
            circle._StartPoint.setCoord(10, 20);
            circle.SetRadius(5, true);
            circle.CalculateMe();
            cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(circle);

            // The outline is two half circles: both vertices on the circle, each with its radius.
            Assert.True(circle._MainPolygon.InternalLine.VertexList.Count >= 2);
            foreach (var v in circle._MainPolygon.InternalLine.VertexList)
            {
                Assert.Equal(5, GeoTool.Get().CoordDistance2D(10, 20, v.X, v.Y), 6);
                Assert.Equal(5, v.Radius, 6);
            }
            Assert.Contains(circle, cadDataConnection._Instance.GetSimpleModel().GlobalModelSpace.GetEntityList());
            Assert.NotNull(cadDataConnection._Instance.GetSimpleModel().GlobalLayerCollection.GetLayerByName("0"));
        }

        // Moving and rotating (the transformations the edit functions hand to the objects).
        [Fact]
        public void MoveAndRotate_LineAndCircleKeepTheirShape()
        {
            var line = Line(0, 0, 10, 0);
            var circle = new cadDataCircle2D();
            circle._StartPoint.setCoord(10, 0);
            circle.SetRadius(2, true);
            circle.CalculateMe();
            var model = cadDataConnection._Instance.GetSimpleModel();
            model.AddToModelSpace(line);
            model.AddToModelSpace(circle);

            var move = new galnono.transformationDefinitionMoveRotateScale2D();
            move.SetTranslation(5, 5);
            line.transformCadObject(move);
            circle.transformCadObject(move);
            var rotate = new galnono.transformationDefinitionMoveRotateScale2D();
            rotate.SetRotation(5, 5, Math.PI / 2);
            line.transformCadObject(rotate);
            circle.transformCadObject(rotate);

            var p0 = line.InternalLine.VertexList[0];
            var p1 = line.InternalLine.VertexList[1];
            Assert.Equal(5, p0.X, 6);
            Assert.Equal(5, p0.Y, 6);
            Assert.Equal(10, GeoTool.Get().PointDistance(p0, p1), 6);
            Assert.Equal(5, circle.GetMiddlePoint().X, 6);
            Assert.Equal(2, circle._Radius, 6);
            Assert.Equal(Math.Abs(p1.Y - 5), 10, 6);
            Assert.Equal(p1.Y, circle.GetMiddlePoint().Y, 6);
        }

        // A symbol built from parts (as the DWG symbol import does) is saved to the project
        // catalogue and placed in the drawing as a block.
        [Fact]
        public void Symbol_BuiltFromParts_IsSavedAndPlacedAsBlock()
        {
            var cad = solsaBex.InterfaceModuleCAD.Instance;
            // The import makes the catalogue folder before it adds symbols to it.
            Directory.CreateDirectory(Path.Combine(cad.IF_GetCatalogpath(false), "Schacht"));
            cad.IF_StartAddingSymbol("Schacht", "Deckel");
            cad.IF_AddSymbolLine(new GeoPoint3D(0, 0, 0), new GeoPoint3D(1, 0, 0), Color.Red);
            cad.IF_AddSymbolCircle(new GeoPoint3D(0, 0, 0), 0.5, Color.Red);
            cad.IF_FinishAddingSymbol(false);

            string file = Path.Combine(cad.IF_GetCatalogpath(false), "Schacht", "Deckel" + cad.IF_GetSymbolFileExtension());
            Assert.True(File.Exists(file), file);
            var model = cadDataConnection._Instance.GetSimpleModel();
            // As the add-symbol function places it: a reference bound to the model, then added.
            var reference = cadDataConnection._Instance.CreateSymbolWithContainerConnection(model, file, "Schacht", "Deckel");
            model.AddToModelSpace(reference);
            Assert.Contains(reference, model.GlobalModelSpace.GetEntityList());

            // The block is named catalogue:symbol and holds the symbol read back from its file.
            var block = reference.GetInternalBlock();
            Assert.Same(block, model.GlobalBlockTable.FindBlockByName("Schacht:Deckel"));
            var symbol = block.EntityList.GetEntityList().OfType<cadDataSymbolDefinitionInternal>().Single();
            Assert.Equal("Deckel", symbol.SymbolName);
            var parts = symbol.EntityList.GetEntityList();
            Assert.Equal(2, parts.Count);
            Assert.IsType<cadDataCurveLine2D>(parts[0]);
            Assert.Equal(0.5, ((cadDataCircle2D)parts[1])._Radius, 6);
            // A second placement reuses the loaded block.
            Assert.Same(block, cadDataConnection._Instance.CreateSymbolWithContainerConnection(model, file, "Schacht", "Deckel").GetInternalBlock());
        }

        // A symbol catalogue from image files, one symbol per image, as
        // PerformCreateSymbolCatalogByFiles converts each file of the chosen folder.
        [Fact]
        public void SymbolCatalogByFiles_ImageBecomesSymbolOfTheCatalogue()
        {
            string png = Path.Combine(_dir, "Baum.png");
            using (var bmp = new Bitmap(4, 2))
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            string catalog = Path.Combine(cadDataConnection.GetCatalogpath(false), "Pflanzen");
            Directory.CreateDirectory(catalog);

            cadDataConnection._Instance.ConvertSingleSymbol("Baum", png, catalog);

            Assert.Equal(new[] { "Baum.CADSymbol" }, Directory.GetFiles(catalog).Select(Path.GetFileName).ToArray());
            Assert.Contains("Pflanzen", cadDataConnection.GetLocalCatalogList().Select(c => c.CatalogName));
            var symbol = (cadDataSymbolDefinitionInternal)cadDataConnection._Instance.CreateSymbolWithoutReference(Path.Combine(catalog, "Baum.CADSymbol"), "Baum");
            Assert.IsType<cadDataImageContainerInsertRotationSize>(symbol.EntityList.GetEntityList().Single());
        }

        // Embankment hatching between a top and a bottom edge, as the ribbon's dialog makes it.
        [Fact]
        public void EmbankmentHatching_StrokesRunFromTopEdgeTowardsBottomEdge()
        {
            var model = cadDataConnection._Instance.GetSimpleModel();
            var hatch = new cadDataBlockEmbankmentHatching();
            hatch.BlockName = "BKBohrprofil";
            hatch._TopLine = Line(0, 0, 25, 0);
            hatch._BottomLine = Line(0, -6, 25, -6);
            hatch._GapDistance = 10;
            hatch.CalculateHatchingLine();
            model.AddToModelSpace(hatch);
            hatch.AddDrawableObjects(model);

            var v = hatch._HatchingLine.InternalLine.VertexList;
            Assert.Equal(6, v.Count);
            // Long stroke at station 0 down to the bottom edge, short stroke at 10, long at 20.
            Assert.Equal(0, v[0].X, 6); Assert.Equal(0, v[0].Y, 6);
            Assert.Equal(0, v[1].X, 6); Assert.Equal(-6, v[1].Y, 6);
            Assert.Equal(10, v[2].X, 6); Assert.Equal(0, v[2].Y, 6);
            Assert.Equal(-3, v[3].Y, 6);
            Assert.Equal(20, v[4].X, 6); Assert.Equal(-6, v[5].Y, 6);
            Assert.Equal(new[] { 0, 1, 0, 1, 0, 1 }, v.Select(p => p.SegmentType == CommonDataLineVertex.SegmentTypeDef.Gap ? 1 : 0).ToArray());
        }

        /// <summary>
        /// The 2D graphic joined to the project's graphic connection (as the main window joins
        /// its own) and a user who moves to and clicks the given world points one after another,
        /// then presses Escape; returns once the function has ended.
        /// </summary>
        private static System.Windows.Forms.Form _window;
        private static lorlaZa.graphicControl2D _control;

        internal static void RunWithClicks(Action function, params double[] worldXY)
        {
            var connection = projectManagermentInterface._Instance.GraphicConnection;
            // The base module's graphic is the standard one (the point-cloud viewer's tests put their own in its place).
            lorlaZa.graphicDataSource.StandardDataSourceModule = ixderen.baseModuleInterface._Instance.graphicConnection;
            if (_window == null)
            {
                // One window for the test run: the connection keeps its views.
                _window = new System.Windows.Forms.Form { Width = 800, Height = 600 };
                _control = new lorlaZa.graphicControl2D { Dock = System.Windows.Forms.DockStyle.Fill };
                _window.Controls.Add(_control);
                _window.Show();
                connection.IsLocalDataSource = false;
                _control.CreateInternalControl();
                _control.InitControlWithExternalDataSource(connection);
                connection.AddDataView(_control.GetDataView(), true, true);
            }
            // The view's texts go to a text field, as in the module windows.
            connection.GraphicToUserInterface = new lorlaZa.xctrlGraphicView2D.LocalGraphicWindowInterface2D { ViewWindow = new lorlaZa.xctrlGraphicView2D() };
            _window.Show();
            // The project's graphic keeps this window's view alone: each view refreshes the project on
            // its own render task and empties the lists that a pick searches while the other fills
            // them (a test may leave a view without a window).
            connection.DataViewList.RemoveAll(v => v.GetGraphicControl()?.FindForm() == null);
            connection.CurrentActiveDataView = _control.GetDataView();
            // As the main window sets them once its start-up is done.
            lorlaZa.graphicDataSource.ApplicationContextReady = true;
            projectManagermentInterface.MainApplicationStartupPhaseActive = false;
            var view = (lorlaZa.SkiaGraphicDataView)_control.GetDataView();
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
            view.ZoomToExtents(new GeoExtents(new GeoPoint(-10, -20), new GeoPoint(40, 20)));
            WaitDrawn(view);
            try { Clicks(() => view, function, worldXY); }
            finally
            {
                // No drawing is started after the function; the one under way ends while the
                // window still answers it.
                lorlaZa.graphicDataSource.ApplicationContextReady = false;
                projectManagermentInterface.MainApplicationStartupPhaseActive = true;
                for (int i = 0; i < 40; i++) { System.Windows.Forms.Application.DoEvents(); Thread.Sleep(50); }
                _window.Hide();
            }
        }

        /// <summary>
        /// Waits (at most 30 s) until the view's render task has taken the functions queued for its
        /// next pass (a zoom, the project's refresh, which fills the lists that a pick searches) and
        /// waits again.
        /// </summary>
        internal static void WaitDrawn(lorlaZa.SkiaGraphicDataView view)
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var skia = typeof(lorlaZa.SkiaGraphicDataView).GetField("_connectedControl", flags).GetValue(view);
            var queued = (System.Collections.ICollection)skia.GetType().GetField("_functionStackBefore", flags).GetValue(skia);
            var wait = (ManualResetEventSlim)skia.GetType().GetField("_waitEvent_MainGraphic", flags).GetValue(skia);
            var waiters = typeof(ManualResetEventSlim).GetProperty("Waiters", flags);
            for (int i = 0; i < 600 && (queued.Count > 0 || wait.IsSet || (int)waiters.GetValue(wait) == 0); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The user of a graphic view (once the getter gives one): moves to and clicks the given
        /// world points one after another while the function runs, then presses Escape.
        /// </summary>
        internal static void Clicks(Func<lorlaZa.SkiaGraphicDataView> getView, Action function, params double[] worldXY)
        {
            int next = 0;
            int moved = 0, waited = 0;
            var passEvent = typeof(solvino.lorlaZa.InputHandler.InputHandlerInteractive)
                .GetField("_waitEventThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            using (var timer = new System.Windows.Forms.Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    var view = getView();
                    if (view == null) return;
                    // Each input waits (up to three seconds) until the function waits for it, in the
                    // handler of the view (a window opened later has a handler of its own).
                    var handler = (solvino.lorlaZa.InputHandler.InputHandlerInteractive)view.InputHandler;
                    if (moved == 0 && waited++ < 20 && (handler == null || !handler.CurrentState.IsSubfunctionRunnig)) return;
                    waited = 0;
                    if (next >= worldXY.Length)
                    {
                        view.PerformEventKeyDown(new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Escape));
                        return;
                    }
                    double x = worldXY[next], y = worldXY[next + 1];
                    // NaN, NaN: Escape, which ends a selection of several objects; infinity: Return.
                    if (double.IsNaN(x) || double.IsInfinity(x))
                    {
                        view.PerformEventKeyDown(new System.Windows.Forms.KeyEventArgs(double.IsNaN(x) ? System.Windows.Forms.Keys.Escape : System.Windows.Forms.Keys.Return));
                        next += 2;
                        return;
                    }
                    view.TransformIN(ref x, ref y);
                    var args = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, (int)Math.Round(x), (int)Math.Round(y), 0);
                    // The object under the cursor is found in the background after the move; the
                    // click follows three ticks later at the least, once that pass has answered
                    // (on a busy machine it takes more than one tick; it waits on its event then).
                    if (moved == 0) view.PerformEventMouseMove(args);
                    if (++moved < 4 || (moved < 40 && ((System.Threading.ManualResetEventSlim)passEvent.GetValue(handler)).IsSet)) return;
                    view.PerformEventMouseDown(args);
                    view.PerformEventMouseUp(args);
                    moved = 0;
                    next += 2;
                };
                // The pointer is put off the window: a window that opens or closes under it makes
                // the X server send the view a move to the pointer's own place.
                System.Windows.Forms.Cursor.Position = System.Drawing.Point.Empty;
                timer.Start();
                function();
            }
        }

        /// <summary>
        /// After the class's tests: the view's render loop runs in a task that never ends and
        /// waits again when aborted, which holds up the unloading of the test domain; its event is
        /// disposed, so the next wait ends the task.
        /// </summary>
        public class GraphicWindow : IDisposable
        {
            public void Dispose()
            {
                if (_control == null) return;
                var skia = typeof(lorlaZa.SkiaGraphicDataView).GetField("_connectedControl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(_control.GetDataView());
                ((ManualResetEventSlim)skia.GetType().GetField("_waitEvent_MainGraphic", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(skia)).Dispose();
            }
        }

        // Split, as the ribbon's button starts it: the line picked first is cut where the
        // two lines picked next cross it; the piece between the two crossing lines is taken out.
        [Fact]
        public void SplitLines_LineCutAtTheTwoCrossingLines()
        {
            var model = cadDataConnection._Instance.GetSimpleModel();
            var line = Line(0, 0, 30, 0);
            var cut1 = Line(10, -5, 10, 5);
            var cut2 = Line(20, -5, 20, 5);
            model.AddToModelSpace(line);
            model.AddToModelSpace(cut1);
            model.AddToModelSpace(cut2);

            RunWithClicks(lorlaVex.FUNCTIONS.CadModuleFunctionSplitLines.CallFunction, 25, 0, 10, 3, 20, -3);

            var lines = model.GlobalModelSpace.GetEntityList().OfType<cadDataCurveNamedLineSpecialVersion>().Except(new[] { cut1, cut2 }).ToList();
            Assert.DoesNotContain(line, lines);
            Assert.Equal(new[] { "0-10", "20-30" }, lines.Select(l => l.InternalLine.VertexList.First().X + "-" + l.InternalLine.VertexList.Last().X).OrderBy(t => t).ToArray());
        }

        // Connect, as the ribbon's button starts it: two lines picked one after the other
        // become one new line, the second turned round where its end meets the first.
        [Fact]
        public void ConnectLines_TwoPickedLinesJoinedAtTheirNearEnds()
        {
            var model = cadDataConnection._Instance.GetSimpleModel();
            var first = Line(0, 0, 10, 0);
            var second = Line(20, 0, 10, 0);
            model.AddToModelSpace(first);
            model.AddToModelSpace(second);

            RunWithClicks(lorlaVex.FUNCTIONS.CadModuleFunctionConnectLines.CallFunction, 5, 0, 15, 0);

            // Asked whether to delete the originals, the user answers no: they stay.
            var joined = model.GlobalModelSpace.GetEntityList().OfType<cadDataCurveNamedLineSpecialVersion>().Except(new[] { first, second }).Single();
            Assert.Equal(new[] { 0.0, 10, 10, 20 }, joined.InternalLine.VertexList.Select(v => v.X).ToArray());
        }

        // Mirror, as the ribbon's button starts it: the picked line is mirrored at the axis
        // given by two points.
        [Fact]
        public void MirrorObjects_LineMirroredAtTheGivenAxis()
        {
            // A point given by the user asks the project UI to switch object selection: the one
            // the main window connects is stood in for while the test runs.
            var ui = typeof(projectManagermentUI).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var before = ui.GetValue(null);
            if (before == null) ui.SetValue(null, new ProjectUI());
            var line = Line(2, -15, 6, -15);
            cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(line);

            try { RunWithClicks(lorlaVex.FUNCTIONS.CadModuleFunctionMirrorObjects.CallFunction, 4, -15, double.NaN, double.NaN, -5, -5, 15, 15); }
            finally { ui.SetValue(null, before); }

            // The axis is the diagonal x = y (to a pixel's width): (2, -15) goes to (-15, 2), (6, -15) to (-15, 6).
            var v = line.InternalLine.VertexList;
            Assert.Equal(-15, v[0].X, 1); Assert.Equal(2, v[0].Y, 1);
            Assert.Equal(-15, v[1].X, 1); Assert.Equal(6, v[1].Y, 1);
        }

        // Trim, as the ribbon's button starts it: the project line picked first loses the
        // end chosen next up to the line picked as cutting element; the cut offset then asked for
        // (2 entered) is added at that end.
        [Fact]
        public void TrimLine_EndCutBackToCuttingLinePlusOffset()
        {
            var group = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("Achsen");
            var line = new CommonDataNamedLine();
            line.AddPoint(0, 0); line.AddPoint(30, 0);
            var cutter = new CommonDataNamedLine();
            cutter.AddPoint(20, -5); cutter.AddPoint(20, 5);
            group.LineList.Add(line);
            group.LineList.Add(cutter);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            // The main window's line edit UI asks for the offset.
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance = new lorsaTra.Basis.BaseModuleLineEditUI();
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            try
            {
                var asked = Dialogs.Answer(() => RunWithClicks(CadModuleFunctionTrimming.PerformTrimFunction, 5, 0, 28, 0, 20, 3), f =>
                {
                    var box = (System.Windows.Forms.Control)typeof(talneRa.xctrlText).GetField("textBoxCtrl", flags).GetValue(f.Controls[0]);
                    box.Text = "2";
                    typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", flags).Invoke(box, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                });
                Assert.Equal(new[] { "Schnittoffset eingeben|" }, asked);
            }
            finally { ixderen.LineDataFunctions.baseModuleLineEdit._Instance = edit; }

            Assert.Equal(new[] { "0/0", "22/0" }, line.VertexList.Select(v => Math.Round(v.X, 3) + "/" + Math.Round(v.Y, 3)).ToArray());
        }

        /// <summary>The project UI without the main window's panels and 3D view.</summary>
        internal class ProjectUI : projectManagermentUI
        {
            public override alveRo.Control3D GetMainView3D() { return null; }
        }

        // Connect with one line picked: there is nothing to join it to, so no line is added.
        [Fact]
        public void ConnectLines_OnePickedLineAddsNoLine()
        {
            var model = cadDataConnection._Instance.GetSimpleModel();
            var line = Line(0, 10, 10, 10);
            model.AddToModelSpace(line);

            RunWithClicks(lorlaVex.FUNCTIONS.CadModuleFunctionConnectLines.CallFunction, 5, 10);

            Assert.Equal(new[] { line }, model.GlobalModelSpace.GetEntityList().OfType<cadDataCurveNamedLineSpecialVersion>().ToArray());
        }

        // Trim as above with the offset typed the German way (1,5): the end lies 1.5 past the
        // cutting line.
        [Fact]
        public void TrimLine_OffsetWithDecimalComma()
        {
            var group = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("Achsen");
            var line = new CommonDataNamedLine();
            line.AddPoint(0, 17); line.AddPoint(30, 17);
            var cutter = new CommonDataNamedLine();
            cutter.AddPoint(20, 14); cutter.AddPoint(20, 20);
            group.LineList.Add(line);
            group.LineList.Add(cutter);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance = new lorsaTra.Basis.BaseModuleLineEditUI();
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            try
            {
                Dialogs.Answer(() => RunWithClicks(CadModuleFunctionTrimming.PerformTrimFunction, 5, 17, 28, 17, 20, 19), f =>
                {
                    var box = (System.Windows.Forms.Control)typeof(talneRa.xctrlText).GetField("textBoxCtrl", flags).GetValue(f.Controls[0]);
                    box.Text = "1,5";
                    typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", flags).Invoke(box, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                });
            }
            finally { ixderen.LineDataFunctions.baseModuleLineEdit._Instance = edit; }

            Assert.Equal(new[] { 0.0, 21.5 }, line.VertexList.Select(v => Math.Round(v.X, 3)).ToArray());
        }
    }
}
