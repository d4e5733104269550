using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using renreTra.DataStructures;
using syviLix;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 026 syviLix, the point-cloud viewer. The tests go on as FormViewer_Load goes on
    /// after a granted licence (the check itself is left as it is), then click the viewer's
    /// ribbon handlers.
    /// </summary>
    [Collection("renreTra")]
    public class syviLixTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "syviLix_" + Guid.NewGuid().ToString("N"));
        private FormViewer viewer;

        public syviLixTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            foreach (var view in Application.OpenForms.OfType<FormCutView>().ToList()) view.Close();
            PointCloudApplication.Instance.StopAllDrawingActions();
            var control = viewer == null ? null : Field<renreTra.UserInterface.GraphicPanel3D>("graphicPanel_PointCloud").GraphicControl;
            viewer?.Dispose();
            // A shown window's drawing loop never ends on its own: its wait event is disposed, so
            // the next wait ends it.
            ((ManualResetEventSlim)typeof(renreTra.UserInterface.GraphicControlSkiaPointCloud).GetField("_refreshWaitEvent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control))?.Dispose();
            PointCloudApplication.Instance.CloseProject();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private void Click(string handler)
        {
            Call(viewer, handler, null, null);
            Application.DoEvents();
        }

        /// <summary>
        /// The viewer as it goes on after a granted licence: FormViewer_Load's steps behind its
        /// licence check (the check itself is left as it is), then FormViewer_Shown. The message
        /// functions are not set (their boxes are modal). Unless shown, the window is not shown.
        /// </summary>
        private void StartViewer(StartUpOption option = null, bool shown = false)
        {
            // One program start per process: the project connection slot that an earlier start
            // in this test process filled is opened again.
            typeof(solsaBex.InterfaceProjectManagement).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            viewer = option == null ? new FormViewer() : new FormViewer(option);
            Action behindCheck = () =>
            {
                Call(viewer, "InitializePointCloud");
                viewer.RegisterWindow();
                // The input functions are set once per process (a second start keeps the first).
                if (fennoNor.fenreNo.ImplementationContainer<fenreNo.InputInterface>.Instance.Implementation == null)
                    fennoNor.fenreNo.ImplementationContainer<fenreNo.InputInterface>.Instance.SetImplementationInstance(new lorsaTra.Common.CommonInputFunctionsUI());
            };
            if (shown)
            {
                // The window's Load runs the steps behind the check in place of FormViewer_Load;
                // the panel's Load makes the graphic control before it, Shown follows.
                viewer.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), viewer, "FormViewer_Load");
                viewer.Load += (s, e) => behindCheck();
                viewer.Show();
                Application.DoEvents();
                return;
            }
            // The point-cloud panel's graphic control, as the panel's Load makes it when the window
            // shows, but not placed in the panel: its surfaces stay uncreated, so no drawing thread
            // starts (its loop never ends, and Mono's unload of the test domain would wait for it).
            var panel = Field<renreTra.UserInterface.GraphicPanel3D>("graphicPanel_PointCloud");
            var control = new renreTra.UserInterface.GraphicControlSkiaPointCloud();
            typeof(renreTra.UserInterface.GraphicPanel3D).GetField("graphicControl", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, control);
            PointCloudApplication.Instance.SetSkiaControl(control);
            behindCheck();
            Call(viewer, "FormViewer_Shown", null, EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>
        /// Thinning areas: the list and its choice, the edit of the chosen area, save; then the
        /// "-file" start opens the saved project.
        /// </summary>
        [Fact]
        public void ThinningAreas_ChooseEditSave_ThenStartWithFileOpensThem()
        {
            StartViewer();
            string pcp = Path.Combine(dir, "Projekt.pcp");
            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(pcp));
            var area = new CloudReduceArea { Name = "Bereich 1" };
            var other = new CloudReduceArea { Name = "Bereich 2" };
            PointCloudApplication.Instance.Project.AddReduceData(area);
            PointCloudApplication.Instance.Project.AddReduceData(other);
            var select = Field<DevExpress.XtraBars.BarEditItem>("barEditItem_AreaSelect");
            var triangulate = Field<DevExpress.XtraBars.BarButtonItem>("barButtonItem_Triangulieren");
            var edit = Field<DevExpress.XtraBars.BarButtonItem>("barButtonItem_AusduennenBearbeiten");

            // The area list: filled from the project with the last area preselected; the chosen
            // area becomes the current one and enables the area's buttons; no choice disables them.
            viewer.ReduceAreaFillCombobox();
            Assert.Same(other, select.EditValue);
            Assert.Same(other, PointCloudApplication.Instance.Project.CurrentReduceData);
            select.EditValue = null;
            Assert.Null(PointCloudApplication.Instance.Project.CurrentReduceData);
            Assert.False(triangulate.Enabled || edit.Enabled);
            select.EditValue = area;
            Assert.Same(area, PointCloudApplication.Instance.Project.CurrentReduceData);
            Assert.True(triangulate.Enabled && edit.Enabled);

            Click("barButtonItem_AusduennenBearbeiten_ItemClick");
            var combo = DataEdit_ReduceArea.AreaEditControl.Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single();
            Assert.Equal(CloudReduceArea.CloudReduceAreaTypeDef.WithPolygon, combo.SelectedItem);
            combo.SelectedItem = CloudReduceArea.CloudReduceAreaTypeDef.OverAll;
            Assert.Equal(CloudReduceArea.CloudReduceAreaTypeDef.OverAll, area.CloudReduceAreaType);

            var line = PointCloudFactory.CreateCloudLine();
            line.SetName("Bruchkante");
            line.AddPoint(1, 1, 2);
            line.AddPoint(5, 5, 2.5);
            PointCloudApplication.Instance.Project.AddLine(line);
            Click("barButtonItem_Save_ItemClick");
            viewer.Dispose();
            PointCloudApplication.Instance.CloseProject();

            var option = new StartUpOption();
            typeof(StartUpOption).GetProperty("Filename").SetValue(option, pcp);
            StartViewer(option);

            Assert.Equal(pcp, PointCloudApplication.Instance.Project.CompleteFilePath);
            Assert.Equal("Bruchkante", PointCloudApplication.Instance.Project.CloudLines.Single().GetName());
            Assert.Equal(new[] { CloudReduceArea.CloudReduceAreaTypeDef.OverAll, CloudReduceArea.CloudReduceAreaTypeDef.WithPolygon },
                PointCloudApplication.Instance.Project.CloudReduceData.Cast<CloudReduceArea>().Select(a => a.CloudReduceAreaType).ToArray());
        }

        /// <summary>
        /// Views: the side and top buttons turn the view's axes (left: X to -Y, up to Z; top: X to
        /// X, up to Y).
        /// </summary>
        [Fact]
        public void Views_LeftThenTop_TurnTheViewAxes()
        {
            StartViewer();
            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Projekt.pcp")));
            var view = Field<renreTra.UserInterface.GraphicPanel3D>("graphicPanel_PointCloud").GraphicControl.ViewCS;
            Func<valtenia.VectorGeometry.Point, double[]> axis = p => new[] { p.X - view.GlobalOrigin.X, p.Y - view.GlobalOrigin.Y, p.Z - view.GlobalOrigin.Z };

            Click("barButtonItem__vonLinks_ItemClick");
            Assert.Equal(new[] { 0.0, -10.0, 0.0 }, axis(view.GlobalAxisX));
            Assert.Equal(new[] { 0.0, 0.0, 10.0 }, axis(view.GlobalAxisY));

            Click("barButtonItem_vonOben_ItemClick");
            Assert.Equal(new[] { 10.0, 0.0, 0.0 }, axis(view.GlobalAxisX));
            Assert.Equal(new[] { 0.0, 10.0, 0.0 }, axis(view.GlobalAxisY));
        }

        /// <summary>Clicks the handler; its file dialogs get the path, its message boxes are closed ("caption|text" of each).</summary>
        private List<string> Click(string handler, string file)
        {
            return Dialogs.Answer(() => Click(handler), Dialogs.EnterFile(file));
        }

        /// <summary>
        /// New, save and open through the ribbon's buttons and their file dialogs: the new project
        /// is written and enables saving, a line saved in it is back after the open.
        /// </summary>
        [Fact]
        public void Project_NewSaveOpen_ThroughFileDialogs()
        {
            StartViewer();
            string pcp = Path.Combine(dir, "Neu.pcp");
            Click("barButtonItem_NewProject_ItemClick", pcp);
            Assert.True(File.Exists(pcp));
            Assert.True(Field<DevExpress.XtraBars.BarButtonItem>("barButtonItem_Save").Enabled);
            Assert.Contains("Neu", viewer.Text);

            var line = PointCloudFactory.CreateCloudLine();
            line.SetName("Bruchkante");
            line.AddPoint(1, 1, 2);
            line.AddPoint(5, 5, 2.5);
            PointCloudApplication.Instance.Project.AddLine(line);
            Click("barButtonItem_Save_ItemClick");
            Click("barButtonItem_NewProject_ItemClick", Path.Combine(dir, "Zweit.pcp"));
            Assert.Empty(PointCloudApplication.Instance.Project.CloudLines);

            Click("barButtonItem_OpenProject_ItemClick", pcp);
            Assert.Equal(pcp, PointCloudApplication.Instance.Project.CompleteFilePath);
            Assert.Equal("Bruchkante", PointCloudApplication.Instance.Project.CloudLines.Single().GetName());
        }

        /// <summary>
        /// The import button with an XYZ text file, the LAS export button, and the import button
        /// again with the exported LAS file in a new project: the same points come back.
        /// </summary>
        [Fact]
        public void ImportXyz_ExportLas_ImportLas_SamePoints()
        {
            StartViewer();
            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Projekt.pcp")));
            string xyz = Path.Combine(dir, "gelaende.xyz");
            File.WriteAllText(xyz, "Gelaende\nX Y Z\n100.5 200.25 10.0\n101.5 200.25 10.5\n101.0 202.0 11.25\n");
            Assert.Single(Click("barButtonItem_ImportPointFile_ItemClick", xyz));
            Assert.Equal(3, PointCloudApplication.Instance.Project.GetCompleteCloudPointCount);

            string las = Path.Combine(dir, "export.las");
            Assert.Equal(2, Click("barButtonItem_LASEXPORTDIRECT_ItemClick", las).Count);
            Assert.True(File.Exists(las));

            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Zweit.pcp")));
            Assert.Single(Click("barButtonItem_ImportPointFile_ItemClick", las));
            var cloud = PointCloudApplication.Instance.Project.PointClouds.Single();
            Assert.Equal(3, cloud.GetPointCount());
            double min = double.MaxValue, max = double.MinValue;
            cloud.GetMinMaxZ(ref min, ref max);
            Assert.Equal(1.25, max - min, 3);
        }

        /// <summary>
        /// Colour by height, then by intensity, then back to the original colours, on the LAS scan
        /// of the 008 tests (heights 5, 7.5, 9.125; intensities 100, 200, 300): each point takes
        /// the standard gradient's colour of its value within the cloud's range.
        /// </summary>
        [Fact]
        public void ColourByHeightThenIntensity_GradientOverTheRange()
        {
            StartViewer();
            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Projekt.pcp")));
            Click("barButtonItem_ImportPointFile_ItemClick", renreTraTests.WriteLas(Path.Combine(dir, "scan.las"), renreTraTests.LasPoints));
            var control = Field<renreTra.UserInterface.GraphicPanel3D>("graphicPanel_PointCloud").GraphicControl;
            Func<double, double, double, System.Drawing.Color> gradient = (min, max, value) =>
            {
                var table = new renreTra.UserInterface.ColorTableDefinition();
                table.CreateStandardGradient(min, max);
                return table.GetColorByValue(value);
            };

            Click("barButtonItem_ColorByheight_ItemClick");
            // Heights are kept relative to the cloud's offset.
            var points = Colours();
            double low = points.Min(p => p.Item1), high = points.Max(p => p.Item1);
            Assert.Equal(new[] { 0.0, 2.5, 4.125 }, points.OrderBy(p => p.Item1).Select(p => Math.Round(p.Item1 - low, 3)));
            Assert.Equal(points.Select(p => gradient(low, high, p.Item1)), points.Select(p => p.Item3));
            Assert.Equal(3, points.Select(p => p.Item3).Distinct().Count());
            Assert.Equal(renreTra.UserInterface.GraphicControlSkiaPointCloud.DisplaySettings.DisplayColorValuesDefinition.SecondaryColorValues, control.GetCurrentColorMode());

            Click("barButtonItem_ColorByIntensity_ItemClick");
            Assert.Equal(new[] { 100, 200, 300 }.Select(i => gradient(100, 300, i)), Colours().OrderBy(p => p.Item2).Select(p => p.Item3));

            Click("barButtonItem_ClearHeightColor_ItemClick");
            Assert.Equal(renreTra.UserInterface.GraphicControlSkiaPointCloud.DisplaySettings.DisplayColorValuesDefinition.PrimaryColorValues, control.GetCurrentColorMode());
        }

        /// <summary>Height, intensity and current colour of each point of the project's cloud.</summary>
        private static List<Tuple<double, int, System.Drawing.Color>> Colours()
        {
            var result = new List<Tuple<double, int, System.Drawing.Color>>();
            foreach (var box in PointCloudApplication.Instance.Project.PointClouds.Single().InternalCloudHeader.GetDisplayCloudBoxList().Where(b => b.BoxPointCount > 0))
            {
                var it = box.CreateCloudPointIterator();
                for (; !it.IsEndOfIteration(); it.StepNext(1))
                    result.Add(Tuple.Create((double)it.Z, (int)it.Intensity, System.Drawing.Color.FromArgb(it.ColorR, it.ColorG, it.ColorB)));
            }
            return result;
        }

        /// <summary>
        /// Height comparison: the surface and colour steps that the main program hands over
        /// (TransferCheckHeightData, as its IPC call runs it), then the button: each point under
        /// the surface takes the step colour of its height above it.
        /// </summary>
        [Fact]
        public void HeightComparison_PointsColouredByHeightAboveSurface()
        {
            StartViewer(shown: true);
            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Projekt.pcp")));
            string xyz = Path.Combine(dir, "aufmass.xyz");
            File.WriteAllText(xyz, "Aufmass\nX Y Z\n100 200 10.0\n110 200 10.5\n100 210 9.5\n");
            Click("barButtonItem_ImportPointFile_ItemClick", xyz);
            var steps = new briraVik.bridaVik.Tools.TC_Colorize();
            steps.addStep(-100, System.Drawing.Color.Blue);
            steps.addStep(-0.25, System.Drawing.Color.Lime);
            steps.addStep(0.25, System.Drawing.Color.Red);
            string colours = Path.Combine(dir, "Farben.ColorizeDef");
            steps.saveData(colours);
            var surface = new zalroRia.constrainedTriangulationContainer();
            surface.AddTriangleByPointsFast(new valtenia.VectorGeometry.Point(90, 190, 10), new valtenia.VectorGeometry.Point(130, 190, 10), new valtenia.VectorGeometry.Point(90, 230, 10));
            var transfer = new TransferCheckHeightData { ColorFileName = colours };
            transfer.ObjectList.Add(surface);
            transfer.PerformFunction();

            Click("barButtonItemHoehenVergleich_ItemClick");
            var points = Colours().OrderBy(p => p.Item1).Select(p => p.Item3.ToArgb());
            Assert.Equal(new[] { System.Drawing.Color.Blue, System.Drawing.Color.Lime, System.Drawing.Color.Red }.Select(c => c.ToArgb()), points);
        }

        /// <summary>
        /// A shown viewer with a project and a 11 x 11 grid cloud (x 100..110, y 200..210, z 10 +
        /// x/10 - 10), seen from the top and drawn.
        /// </summary>
        private renreTra.UserInterface.GraphicControlSkiaPointCloud ShowGrid(params string[] more)
        {
            StartViewer(shown: true);
            Assert.True(PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Projekt.pcp")));
            string xyz = Path.Combine(dir, "raster.xyz");
            File.WriteAllLines(xyz, new[] { "Raster", "X Y Z" }.Concat(Enumerable.Range(0, 121).Select(i => $"{100 + i % 11} {200 + i / 11} {10 + 0.1 * (i % 11)}")).Concat(more));
            Click("barButtonItem_ImportPointFile_ItemClick", xyz);
            Click("barButtonItem_vonOben_ItemClick");
            Click("barButtonItem_zoomAll_ItemClick");
            var control = Field<renreTra.UserInterface.GraphicPanel3D>("graphicPanel_PointCloud").GraphicControl;
            for (int i = 0; i < 1200 && !Drawn(control); i++) { Application.DoEvents(); Thread.Sleep(50); }
            return control;
        }

        /// <summary>The drawing loop waits for the next request (its pass done) and the z-buffer holds the cloud's points.</summary>
        private static bool Drawn(renreTra.UserInterface.GraphicControlSkiaPointCloud control)
        {
            var wait = (ManualResetEventSlim)typeof(renreTra.UserInterface.GraphicControlSkiaPointCloud).GetField("_refreshWaitEvent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
            return wait != null && !wait.IsSet && control.GetZBufferArrayPointCount() > 0;
        }

        /// <summary>
        /// Runs the handler while a user moves to and clicks the cloud's points at the given world
        /// (x, y) one after another, then presses Escape (until the tool ends); the control's mouse
        /// events are handed to its input handler as the control hands them on.
        /// </summary>
        private void ClickCloudPoints(renreTra.UserInterface.GraphicControlSkiaPointCloud control, string handler, params double[] xy)
        {
            // As the control's mouse move does first: the input handler works on this control.
            control.SetByFocusEvent();
            var input = control.GetInputHandler();
            PointCloudApplication.Instance.Project.TryGetGlobalPointcloudOffset(out double ox, out double oy, out _);
            int next = 0, waited = 0;
            bool moved = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    if (!input.IsSubfunctionRunnig) return;
                    if (next >= xy.Length) { input.EventKeyDown(new KeyEventArgs(Keys.Escape)); return; }
                    control.CoordTransformIN(xy[next] - ox, xy[next + 1] - oy, 0, out float x, out float y);
                    // The move waits until a redraw (after the last pick) has filled the z-buffer again.
                    if (!moved && (Drawn(control) || waited++ > 200)) { input.EventMouseMove((int)x, (int)y, 0, 0, 0); moved = true; waited = 0; return; }
                    if (!moved) return;
                    // The point or object under the cursor is found in the background; the click
                    // waits for it (at most 15 s).
                    if (!input.HasSelectedPoint && input.SelectedObject == null && waited++ < 100) return;
                    input.EventMouseDown((int)x, (int)y);
                    moved = false;
                    next += 2;
                };
                timer.Start();
                Click(handler);
            }
        }

        /// <summary>
        /// Digitise: two points, then a line of two picked cloud points; measure the distance
        /// between two picked points. Picked points keep the cloud's coordinates relative to the
        /// project's offset (100, 200, 10).
        /// </summary>
        [Fact]
        public void Digitise_PointsAndLine_MeasureDistance()
        {
            var control = ShowGrid();
            Func<double, double, double, double[]> xyz = (x, y, z) => new[] { Math.Round(x, 3), Math.Round(y, 3), Math.Round(z, 3) };

            ClickCloudPoints(control, "barButtonItem_Point_NewPoint_ItemClick", 101, 201, 109, 208);
            Assert.Equal(new[] { new[] { 1, 1, 0.1 }, new[] { 9, 8, 0.9 } }, PointCloudApplication.Instance.Project.CloudPoints.Select(p => xyz(p.X, p.Y, p.Z)));

            ClickCloudPoints(control, "barButtonItem_Line_NewLine_ItemClick", 102, 202, 106, 204);
            Assert.Equal(new[] { new[] { 2, 2, 0.2 }, new[] { 6, 4, 0.6 } }, PointCloudApplication.Instance.Project.CloudLines.Single().GetVertexList().Select(p => xyz(p.X, p.Y, p.Z)));

            var shown = Dialogs.Answer(() => ClickCloudPoints(control, "barButtonItem_MeasureDistance_ItemClick", 101, 201, 109, 208));
            // 2D distance sqrt(8² + 7²), 3D with the height difference 0.8.
            Assert.Contains("10,630", shown.Single());
            Assert.Contains("10,660", shown.Single());
        }

        /// <summary>
        /// Cross-section: a cut line of two picked points opens the cut view with the cloud points
        /// on its plane, and the cut is saved under the entered name. Axis: the line picked as
        /// the axis, a station picked on it with its width, the name entered; its cut view opens
        /// with the points at the station (a denser strip there, several points a cloud box).
        /// </summary>
        [Fact]
        public void CrossSectionAndAxis_PickedOpenTheirCutView()
        {
            var control = ShowGrid(Enumerable.Range(0, 45).Select(i => $"{103.2 + 0.05 * (i % 9)} {203 + i / 9} 10,3").ToArray());
            Action<Form> enterName = f =>
            {
                if (f.GetType().Name != "xfrmNamenDefinieren") { f.Close(); return; }
                Func<string, object> field = name => f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                ((DevExpress.XtraEditors.TextEdit)field("tb_Name")).Text = "Schnitt 1";
                ((DevExpress.XtraEditors.SimpleButton)field("but_OK")).PerformClick();
            };
            Func<FormCutView, long> cutPoints = v => ((AxisLineCut)typeof(FormCutView).GetField("CutControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(v)).CompleteCloudPointCounter;

            // x = 105 from y = 201 to 209: the points between its ends.
            Dialogs.Answer(() => ClickCloudPoints(control, "barButtonItemKontrollSchnitt_ItemClick", 105, 201, 105, 209));
            var view = Application.OpenForms.OfType<FormCutView>().Single();
            Assert.Equal(7, cutPoints(view));
            Dialogs.Answer(() => Call(view, "barButtonItem_SAVECUT_ItemClick", null, null), enterName);
            view.Close();
            Assert.Equal("Schnitt 1", PointCloudApplication.Instance.Project.CloudControlCutData.Single().Name);

            // Axis along y = 205, station at x = 103.25, 2 m to each side: y = 204..206.
            var line = PointCloudFactory.CreateCloudLine();
            line.AddPoint(1, 5, 0);
            line.AddPoint(9, 5, 0);
            PointCloudApplication.Instance.Project.AddLine(line);
            Dialogs.Answer(() => ClickCloudPoints(control, "barButtonItem_querprofil_anlegen_ItemClick", 105, 205, 103.25, 205, 103.25, 207), enterName);
            var axis = PointCloudApplication.Instance.Project.CloudAxisData.Single();
            Assert.Equal(1, axis.GetStationCount());
            Assert.Same(axis, Field<DevExpress.XtraBars.BarEditItem>("barEditItem_AxisSelect").EditValue);
            Click("barButtonItem_AchseBearbeiten_ItemClick");
            view = Application.OpenForms.OfType<FormCutView>().Single();
            Assert.Equal(3, cutPoints(view));
            view.Close();
        }

        private T Field<T>(string name)
        {
            return (T)typeof(FormViewer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(viewer);
        }
    }
}
