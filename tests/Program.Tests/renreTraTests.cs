using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using renreTra.DataStructures;
using renreTra.Export;
using renreTra.Functions;
using renreTra.Import;
using renreTra.MemoryFile;
using renreTra.ReduceTools;
using renreTra.UserInterface;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 008 renreTra: the point cloud project, its imports and LAS export, the renderer, and
    /// the cut and triangulation tools, run through PointCloudApplication as the viewer joins them.
    /// </summary>
    [Collection("renreTra")]
    public class renreTraTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "renreTra_" + Guid.NewGuid().ToString("N"));
        // One window for the test run: the control's drawing thread may still run after a test.
        private static Form form;
        private static GraphicControlSkiaPointCloud control;

        /// <summary>
        /// The viewer's window with the point cloud control, and a new project.
        /// </summary>
        public renreTraTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(dir);
            PointCloudApplication.Instance.ConnectionUI = new RecordingUI();
            InputHandlerInteractive.ConnectionUI = new RecordingUI();
            if (form == null)
            {
                form = new Form { Width = 320, Height = 260 };
                control = new GraphicControlSkiaPointCloud { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                // Not shown: the control's surfaces stay uncreated, so no drawing thread starts (its
                // loop never ends, and Mono's unload of the test domain would wait for it).
                PointCloudApplication.Instance.SetSkiaControl(control);
            }
            Application.DoEvents();
            PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Projekt.pcp"));
        }

        public void Dispose()
        {
            PointCloudApplication.Instance.StopAllDrawingActions();
            PointCloudApplication.Instance.CloseProject();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>Two header lines, then rows of X Y Z R G B with German decimals.</summary>
        private string WriteTxt(string name, IEnumerable<double[]> points)
        {
            var sb = new StringBuilder("Punktwolke\nX Y Z R G B\n");
            foreach (var p in points)
            {
                sb.AppendLine(string.Join(" ", p.Select(v => v.ToString(CultureInfo.GetCultureInfo("de-DE")))));
            }
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        /// <summary>A LAS 1.2 file of point format 2, written byte by byte as the format lays it out.</summary>
        internal static string WriteLas(string path, double[][] points)
        {
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("LASF"));
                w.Write(new byte[20]);
                w.Write((byte)1); w.Write((byte)2);
                w.Write(new byte[64]);
                w.Write((ushort)1); w.Write((ushort)2026);
                w.Write((ushort)227); w.Write((uint)227); w.Write((uint)0);
                w.Write((byte)2); w.Write((ushort)26); w.Write((uint)points.Length);
                w.Write(new byte[20]);
                foreach (double s in new[] { 0.001, 0.001, 0.001, 1000.0, 2000.0, 0.0 }) w.Write(s);
                foreach (int i in new[] { 0, 1, 2 })
                {
                    w.Write(points.Max(p => p[i])); w.Write(points.Min(p => p[i]));
                }
                foreach (var p in points)
                {
                    w.Write((int)Math.Round((p[0] - 1000) / 0.001));
                    w.Write((int)Math.Round((p[1] - 2000) / 0.001));
                    w.Write((int)Math.Round(p[2] / 0.001));
                    w.Write((ushort)p[3]);
                    w.Write(new byte[6]);
                    w.Write((ushort)(p[4] * 256)); w.Write((ushort)(p[5] * 256)); w.Write((ushort)(p[6] * 256));
                }
            }
            return path;
        }

        /// <summary>The points of the cloud's boxes, as the LAS export reads them.</summary>
        private static List<double[]> CloudPoints(ISinglePointCloud cloud)
        {
            var result = new List<double[]>();
            foreach (ICloudBox box in cloud.InternalCloudHeader.GetDisplayCloudBoxList().Where(b => b.BoxPointCount > 0))
            {
                IteratorCloudPointBase it = box.CreateCloudPointIterator();
                while (!it.IsEndOfIteration())
                {
                    result.Add(new[] { it.X, it.Y, it.Z, it.OriginalColorR, it.OriginalColorG, it.OriginalColorB, (double)it.Intensity });
                    it.StepNext(1);
                }
            }
            return result.OrderBy(p => p[0]).ThenBy(p => p[1]).ToList();
        }

        internal static readonly double[][] LasPoints =
        {
            new[] { 1010.5, 2020.25, 5.0, 100, 255, 0, 0 },
            new[] { 1012.0, 2021.75, 7.5, 200, 0, 255, 0 },
            new[] { 1011.25, 2023.5, 9.125, 300, 0, 0, 255 },
        };

        [Fact]
        public void ImportTxt_GermanDecimals_OnePointPerRow()
        {
            string txt = WriteTxt("scan.txt", new[]
            {
                new[] { 1.5, 2.5, 3.5, 255, 0, 0 },
                new[] { 4.25, 5.0, 6.75, 0, 255, 0 },
            });

            ImportTxt(txt);

            var cloud = PointCloudApplication.Instance.Project.PointClouds.Single();
            var points = CloudPoints(cloud);
            Assert.Equal(2, points.Count);
            Assert.Equal(2.75, points[1][0] - points[0][0], 3);
            Assert.Equal(3.25, points[1][2] - points[0][2], 3);
        }

        [Fact]
        public void ImportToolTxt_SaveLoadProject_CloudAndPointsBack()
        {
            string file = Path.Combine(dir, "Projekt.pcp");
            var point = PointCloudFactory.CreateCloudPointNamed();
            point.Name = "P1";
            point.SetCoord(12.5f, 7.25f, 3.0f);
            PointCloudApplication.Instance.Project.AddPointNamed(point);
            string txt = WriteTxt("alt.txt", new[] { new[] { 1.5, 2.5, 3.5, 255, 0, 0 }, new[] { 4.25, 5.0, 6.75, 0, 255, 0 } });
            CloseMessageBoxes(() => Assert.True(new ImportTool_TXT().ImportFile(txt)));

            Assert.True(PointCloudApplication.Instance.SaveProjectFile());
            Assert.True(PointCloudApplication.Instance.LoadProjectFile(file));

            Assert.Equal("P1", PointCloudApplication.Instance.Project.CloudPoints.Single().Name);
            var points = CloudPoints(PointCloudApplication.Instance.Project.PointClouds.Single());
            Assert.Equal(2, points.Count);
            Assert.Equal(3.25, points[1][2] - points[0][2], 3);
            Assert.Equal(255, points[1][4]);
        }

        [Fact]
        public void ImportLas_ExportLas_ReadBackEqual()
        {
            string las = WriteLas(Path.Combine(dir, "scan.las"), LasPoints);
            CloseMessageBoxes(() => new ImportTool_ALL().ImportFiles(new List<string> { las }));
            var imported = CloudPoints(PointCloudApplication.Instance.Project.PointClouds.Single());
            Assert.Equal(3, imported.Count);
            // The cloud keeps its points relative to its offset; distances stay as in the file.
            Assert.Equal(0.75, imported[1][0] - imported[0][0], 3);
            Assert.Equal(-1.625, imported[2][2] - imported[1][2], 3);
            Assert.Equal(255, imported[2][4]);

            string exported = Path.Combine(dir, "export.las");
            Assert.True(ExportTool_LAS.ExportWithFilePath(exported));

            PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Zweit.pcp"));
            CloseMessageBoxes(() => new ImportTool_ALL().ImportFiles(new List<string> { exported }));
            var readBack = CloudPoints(PointCloudApplication.Instance.Project.PointClouds.Single());
            Assert.Equal(imported.Count, readBack.Count);
            // Each project keeps its own offset, so coordinates are compared relative to the
            // first point; colours and intensities as they are.
            for (int i = 0; i < imported.Count; i++)
            {
                for (int k = 0; k < 7; k++)
                {
                    double origin = k < 3 ? imported[0][k] : 0, originBack = k < 3 ? readBack[0][k] : 0;
                    Assert.Equal(imported[i][k] - origin, readBack[i][k] - originBack, 3);
                }
            }
        }

        [Fact]
        public void ImportLaz_Compressed_NoCloud()
        {
            string las = WriteLas(Path.Combine(dir, "scan.laz"), LasPoints);
            byte[] bytes = File.ReadAllBytes(las);
            bytes[104] |= 0x80;
            File.WriteAllBytes(las, bytes);

            var shown = CloseMessageBoxes(() => new ImportTool_ALL().ImportFiles(new List<string> { las }));

            Assert.Single(shown);
            Assert.Empty(PointCloudApplication.Instance.Project.PointClouds);
        }

        /// <summary>Runs the action and closes each window it shows but the viewer; "caption|text" of each.</summary>
        private List<string> CloseMessageBoxes(Action action) => Dialogs.Answer(action, f => { if (f != form) f.Close(); }, modalOnly: false);

        /// <summary>The import of the viewer's scan-file dialog, which writes the cloud's point file.</summary>
        private void ImportTxt(string path)
        {
            CloseMessageBoxes(() => new ImportTool_ALL().ImportFiles(new List<string> { path }));
        }

        [Fact]
        public void CutAtPlane_Triangulate_PointsOnCutAndTriangles()
        {
            var rows = new List<double[]>();
            for (int i = 0; i <= 10; i++)
            {
                for (int j = 0; j <= 10; j++)
                {
                    rows.Add(new[] { (double)i, (double)j, 2.0 + 0.1 * i, 200, 200, 200 });
                }
            }
            ImportTxt(WriteTxt("feld.txt", rows));
            var cloud = PointCloudApplication.Instance.Project.PointClouds.Single();

            // The viewer's control cut: a vertical plane along x = 5 across the whole grid.
            var cut = new PointCloudToolCutAtPlane3D();
            cut.CutDepth = 0.2;
            cut.AddNewGroup("Punktwolken");
            cut.CreateVerticalCutByLine3D(new GeometrieManager.GeoPoint3D(5, -1, 0), new GeometrieManager.GeoPoint3D(5, 11, 0));
            cut.AddCutObject(cloud);
            cut.LoadVolumeData();
            cut.LoadLineData();
            cut.PerformCut();
            var cutPoints = cut.GroupList.SelectMany(g => g.CutObjectList).SelectMany(c => c.CutPoints).ToList();
            Assert.Equal(11, cutPoints.Count);

            var tool = new ToolTriangulatePointcloud();
            tool.SetPointCloud(cloud);
            var shown = CloseMessageBoxes(() => tool.PerformToolFunction());
            Assert.Single(shown);
            // 11 x 11 grid points: 10 x 10 cells of two triangles each.
            Assert.Equal(200, tool.TC.TriangleList.Count);
        }

        /// <summary>
        /// The viewer's height colouring: a strip whose height rises with X, drawn from the top, shows
        /// the standard gradient on the screen: blue at the low end, green in the middle, red at the top.
        /// </summary>
        [Fact]
        public void Render_HeightMode_ColoursFollowHeights()
        {
            var rows = new List<double[]>();
            for (int i = 0; i <= 40; i++)
            {
                for (int j = 0; j <= 10; j++)
                {
                    rows.Add(new[] { i * 0.25, j * 0.25, i * 0.25, 128, 128, 128 });
                }
            }
            ImportTxt(WriteTxt("hang.txt", rows));
            // (column, red - blue) of each pixel of the gradient (one channel 0, one at least 128;
            // red differs from blue) on the screen, once the strip is drawn.
            var drawn = new List<int[]>();
            WithShownView(view =>
            {
                var bmp = new System.Drawing.Bitmap(view.Width, view.Height);
                PointCloudApplication.Instance.SetViewOnTOP();
                PointCloudApplication.Instance.ZoomAll();
                PointCloudApplication.Instance.SetColorToHeightMode();

                for (var until = DateTime.Now.AddSeconds(20); drawn.Count < 400 && DateTime.Now < until; Thread.Sleep(100))
                {
                    Application.DoEvents();
                    view.Controls[0].DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                    drawn.Clear();
                    for (int x = 0; x < bmp.Width; x++)
                        for (int y = 0; y < bmp.Height; y++)
                        {
                            var c = bmp.GetPixel(x, y);
                            if (c.R != c.B && Math.Min(c.R, Math.Min(c.G, c.B)) == 0 && Math.Max(c.R, Math.Max(c.G, c.B)) >= 128) drawn.Add(new[] { x, c.R - c.B });
                        }
                }
            });

            Assert.True(drawn.Count >= 400, drawn.Count + " Pixel");
            int left = drawn.Min(d => d[0]), width = drawn.Max(d => d[0]) - left + 1;
            double[] third = Enumerable.Range(0, 3).Select(k => drawn.Where(d => (d[0] - left) * 3 / width == k).Average(d => d[1])).ToArray();
            Assert.True(third[0] < -100 && Math.Abs(third[1]) < 100 && third[2] > 100, string.Join(" ", third));
        }

        /// <summary>
        /// Thinning over the whole cloud (a narrow strip: one row of boxes, each thinned on its own):
        /// of a roof only the points on its ridge stay, and "move points" makes them the project's points.
        /// </summary>
        [Fact]
        public void ReduceOverAll_RidgeKept_PointsTransferred()
        {
            var rows = new List<double[]>();
            for (int i = 0; i <= 1000; i++)
                for (int j = 0; j <= 15; j++)
                    rows.Add(new[] { i * 0.01, j * 0.01, 4.5 - 0.005 * Math.Abs(i - 505), 200, 200, 200 });
            ImportTxt(WriteTxt("dach.txt", rows));
            var area = new CloudReduceArea { Name = "Alles", CloudReduceAreaType = CloudReduceArea.CloudReduceAreaTypeDef.OverAll };
            PointCloudApplication.Instance.Project.AddReduceData(area);
            PointCloudApplication.Instance.Project.CurrentReduceData = area;

            var reduce = new ReducePointsInArea { UsedTask = new TaskDescriptionPointcloud() };
            reduce.PerformReduction(area, 1.0);
            PointCloudApplication.Instance.ReducePointsTransferToPointlist();

            var points = PointCloudApplication.Instance.Project.CloudPoints;
            Assert.InRange(points.Count, 10, 16);
            Assert.Equal(reduce.PointCountAfter, points.Count);
            Assert.All(points, p => Assert.Equal(5.05, p.X, 3));
            Assert.Single(points.Select(p => Math.Round(p.Z, 3)).Distinct());
            Assert.Empty(area.ReducedPointList);
        }

        /// <summary>
        /// A corridor scan, over 100 times longer than wide, keeps every point: the narrow side
        /// still gets a row of boxes.
        /// </summary>
        [Fact]
        public void ImportTxt_NarrowCorridor_AllPointsKept()
        {
            var rows = new List<double[]>();
            for (int i = 0; i <= 20; i++)
            {
                rows.Add(new[] { i * 1.5, 0.0, 2.0, 200, 200, 200 });
                rows.Add(new[] { i * 1.5, 0.1, 2.0, 200, 200, 200 });
            }
            ImportTxt(WriteTxt("flur.txt", rows));

            Assert.Equal(42, CloudPoints(PointCloudApplication.Instance.Project.PointClouds.Single()).Count);
        }

        /// <summary>
        /// Rebuilding a cloud's boxes, as the transformation does after moving its points, keeps the
        /// cloud's base offset, so its points keep their original coordinates.
        /// </summary>
        [Fact]
        public void ReCreatePointCloud_OriginalCoordinatesKept()
        {
            CloseMessageBoxes(() => new ImportTool_ALL().ImportFiles(new List<string> { WriteLas(Path.Combine(dir, "scan.las"), LasPoints) }));
            var cloud = PointCloudApplication.Instance.Project.PointClouds.Single();
            double[] offset = { cloud.InternalCloudHeader.BaseOffsetX, cloud.InternalCloudHeader.BaseOffsetY, cloud.InternalCloudHeader.BaseOffsetZ };

            cloud.ReCreatePointCloud();

            // The stored points stay relative to the same offset.
            Assert.Equal(offset, new[] { cloud.InternalCloudHeader.BaseOffsetX, cloud.InternalCloudHeader.BaseOffsetY, cloud.InternalCloudHeader.BaseOffsetZ });
        }

        /// <summary>
        /// The XYZRGB import keeps the rows with negative coordinates, as a scan round its own
        /// origin has them.
        /// </summary>
        [Fact]
        public void ImportToolTxt_NegativeCoordinates_RowsKept()
        {
            string txt = WriteTxt("ursprung.txt", new[]
            {
                new[] { -1.5, 2.5, -0.25, 255, 0, 0 },
                new[] { 1.0, 1.0, 1.0, 0, 0, 255 },
                new[] { 4.25, -5.0, 6.75, 0, 255, 0 },
            });
            CloseMessageBoxes(() => Assert.True(new ImportTool_TXT().ImportFile(txt)));

            var points = CloudPoints(PointCloudApplication.Instance.Project.PointClouds.Single());
            Assert.Equal(3, points.Count);
            Assert.Equal(5.75, points[2][0] - points[0][0], 3);
            Assert.Equal(7.0, points[2][2] - points[0][2], 3);
        }

        /// <summary>
        /// The scan-file import on a machine with English number settings reads the decimal points
        /// of a text scan as decimal points.
        /// </summary>
        [Fact]
        public void ImportTxt_EnglishNumberSettings_DecimalPointsRead()
        {
            string txt = Path.Combine(dir, "scan.xyz");
            File.WriteAllText(txt, "Punktwolke\nX Y Z\n1.5 2.5 3.5\n4.25 5.0 6.75\n");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                ImportTxt(txt);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            }

            var points = CloudPoints(PointCloudApplication.Instance.Project.PointClouds.Single());
            Assert.Equal(2, points.Count);
            Assert.Equal(2.75, points[1][0] - points[0][0], 3);
            Assert.Equal(3.25, points[1][2] - points[0][2], 3);
        }

        /// <summary>
        /// Two scan files chosen in the import dialog, answered "Yes" to joining them: one cloud
        /// holds the points of both.
        /// </summary>
        [Fact]
        public void ImportDialog_TwoFilesJoined_OneCloud()
        {
            string first = WriteLas(Path.Combine(dir, "nord.las"), LasPoints);
            string second = WriteLas(Path.Combine(dir, "sued.las"), LasPoints.Select(p => new[] { p[0] + 5, p[1], p[2], p[3], p[4], p[5], p[6] }).ToArray());
            var enter = Dialogs.EnterFile("\"" + first + "\" \"" + second + "\"");

            Dialogs.Answer(() => new ImportTool_ALL().ImportFileWithDialog(false, false), f =>
            {
                if (f is DevExpress.XtraEditors.XtraMessageBoxForm && f.Text == "Import") f.DialogResult = DialogResult.Yes;
                else if (f != form) enter(f);
            }, modalOnly: false);

            var cloud = PointCloudApplication.Instance.Project.PointClouds.Single();
            Assert.Equal(6, CloudPoints(cloud).Count);
        }

        /// <summary>
        /// Colouring by height with the standard gradient, as the height mode's task does it: the
        /// highest point takes the gradient's top colour, and a level scan one gray; none is black.
        /// </summary>
        [Fact]
        public void ColourByHeight_HighestAndLevelPoints_NotBlack()
        {
            Func<ISinglePointCloud, List<System.Drawing.Color>> colourByHeight = cloud =>
            {
                double min = double.MaxValue, max = double.MinValue;
                cloud.GetMinMaxZ(ref min, ref max);
                cloud.SetColorToHeightMode(ColorManager.GetColorTableByLink(PointCloudApplication.Instance.Project.ColorTableHeightMode, min, max));
                var colours = new List<Tuple<float, System.Drawing.Color>>();
                foreach (ICloudBox box in cloud.InternalCloudHeader.GetDisplayCloudBoxList().Where(b => b.BoxPointCount > 0))
                {
                    for (IteratorCloudPointBase it = box.CreateCloudPointIterator(); !it.IsEndOfIteration(); it.StepNext(1))
                        colours.Add(Tuple.Create(it.Z, System.Drawing.Color.FromArgb(it.ColorR, it.ColorG, it.ColorB)));
                }
                return colours.OrderBy(c => c.Item1).Select(c => c.Item2).ToList();
            };

            ImportTxt(WriteTxt("hang.txt", new[] { new[] { 0.0, 0.0, 0.0, 128, 128, 128 }, new[] { 1.0, 0.0, 5.0, 128, 128, 128 }, new[] { 2.0, 0.0, 10.0, 128, 128, 128 } }));
            var sloped = colourByHeight(PointCloudApplication.Instance.Project.PointClouds.Single());
            Assert.True(sloped[2].R > 250 && sloped[2].G < 5 && sloped[2].B == 0, sloped[2].ToString());

            PointCloudApplication.Instance.CreateNewProjectFile(Path.Combine(dir, "Eben.pcp"));
            ImportTxt(WriteTxt("eben.txt", new[] { new[] { 0.0, 0.0, 2.5, 128, 128, 128 }, new[] { 1.0, 1.0, 2.5, 128, 128, 128 } }));
            var level = colourByHeight(PointCloudApplication.Instance.Project.PointClouds.Single());
            Assert.All(level, c => Assert.Equal(System.Drawing.Color.Gray.ToArgb(), c.ToArgb()));
        }

        /// <summary>
        /// A project whose cloud has lost its point file opens with a message that names the
        /// file, rather than breaking off with an error.
        /// </summary>
        [Fact]
        public void LoadProject_PointFileMissing_MessageShown()
        {
            string file = Path.Combine(dir, "Projekt.pcp");
            ImportTxt(WriteTxt("alt.txt", new[] { new[] { 1.5, 2.5, 3.5, 255, 0, 0 }, new[] { 4.25, 5.0, 6.75, 0, 255, 0 } }));
            Assert.True(PointCloudApplication.Instance.SaveProjectFile());
            PointCloudApplication.Instance.CloseProject();
            File.Delete(Path.Combine(dir, "alt" + SinglePointCloud._runtimepointfileextension));

            bool loaded = false;
            var shown = CloseMessageBoxes(() => loaded = PointCloudApplication.Instance.LoadProjectFile(file));

            Assert.True(loaded);
            Assert.Contains(shown, s => s.Contains("Datei konnte nicht geöffnet werden") && s.Contains("alt" + SinglePointCloud._runtimepointfileextension));
        }

        /// <summary>
        /// The colour table editor on an intensity table of the project's table folder: "new table"
        /// cancelled in its file dialog, then "save": the file keeps its range and its limits.
        /// </summary>
        [Fact]
        public void ColourTableEditor_NewCancelledThenSave_TableKept()
        {
            string tables = PointCloudApplication.Instance.GetColorTableDirectoryPath();
            Directory.CreateDirectory(tables);
            var table = new ColorTableDefinition { TableName = "Reflexion", ColorTableType = ColorTableDefinition.ColorTableTypeDef.Intensity, RangeMinValue = 10, RangeMaxValue = 500 };
            var range = new ColorTableDefinition.ColorRange { Name = "alle", RangeMinValue = 10, RangeMaxValue = 500, ColorStepCount = 2 };
            range.ColorStart.SetColor(System.Drawing.Color.Blue);
            range.ColorEnd.SetColor(System.Drawing.Color.Red);
            range.CalculateSteps();
            table.AddColorRange(range);
            string path = Path.Combine(tables, "Reflexion.COLTAB");
            table.WriteToSerializationFile(path);

            using (var window = new Form())
            {
                var editor = new ColorManagerControl();
                window.Controls.Add(editor);
                editor.InitData(window);
                Action<string> click = handler => typeof(ColorManagerControl).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(editor, new object[] { null, EventArgs.Empty });
                Assert.Single(Dialogs.Answer(() => click("simpleButton4_Click")));
                click("simpleButton2_Click");
            }

            var saved = new ColorTableDefinition();
            saved.ReadFromSerializationFile(path);
            Assert.Equal("alle", saved.ColorRanges.Single().Name);
            Assert.Equal(new[] { 10.0, 500.0 }, new[] { saved.RangeMinValue, saved.RangeMaxValue });
        }

        /// <summary>
        /// Runs the body with a shown viewer window as the application's view; the test's own control
        /// comes back afterwards. The body paints the view as the screen does with Paint(view).
        /// </summary>
        private static void WithShownView(Action<GraphicControlSkiaPointCloud> body)
        {
            using (var window = new Form { Width = 320, Height = 260 })
            {
                var view = new GraphicControlSkiaPointCloud { Dock = DockStyle.Fill };
                window.Controls.Add(view);
                PointCloudApplication.Instance.SetSkiaControl(view);
                try
                {
                    window.Show();
                    Application.DoEvents();
                    body(view);
                }
                finally
                {
                    PointCloudApplication.Instance.SetSkiaControl(control);
                }
            }
        }

        /// <summary>Two paints of the view, with its temporary graphics and the running tool's drag preview.</summary>
        private static void Paint(GraphicControlSkiaPointCloud view)
        {
            using (var bmp = new System.Drawing.Bitmap(view.Width, view.Height))
            {
                view.Controls[0].DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                view.Controls[0].DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
            }
        }

        /// <summary>
        /// Runs the action while a user works the view: on a timer of this thread, each step acts once
        /// the view waits for input and it finds what it needs (then it returns true), in order. After
        /// 10 s the input is ended with Escape; returns whether it ended before that.
        /// </summary>
        private static bool RunWithUser(Action action, params Func<InputHandlerInteractive, bool>[] steps)
        {
            var handler = PointCloudApplication.Instance.GetInputHandler();
            int next = 0;
            bool late = false;
            var until = DateTime.Now.AddSeconds(10);
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (DateTime.Now > until && handler.IsSubfunctionRunnig) { late = true; handler.EventKeyDown(new KeyEventArgs(Keys.Escape)); }
                    else if (next < steps.Length && handler.IsSubfunctionRunnig && steps[next](handler)) next++;
                };
                timer.Start();
                action();
            }
            return !late;
        }

        /// <summary>
        /// A section plane whose cut holds points, among the view's temporary graphics (drawn without
        /// display settings): the view paints.
        /// </summary>
        [Fact]
        public void PlaneVisualization_CutPointsWithoutSettings_Drawn()
        {
            ImportTxt(WriteTxt("feld.txt", Enumerable.Range(0, 121).Select(k => new[] { (double)(k / 11), (double)(k % 11), 2.0, 200, 200, 200 })));
            var cut = new PointCloudToolCutAtPlane3D { CutDepth = 0.2 };
            cut.AddNewGroup("Punktwolken");
            cut.CreateVerticalCutByLine3D(new GeometrieManager.GeoPoint3D(5, -1, 0), new GeometrieManager.GeoPoint3D(5, 11, 0));
            cut.AddCutObject(PointCloudApplication.Instance.Project.PointClouds.Single());
            cut.LoadVolumeData();
            cut.LoadLineData();
            cut.PerformCut();
            Assert.NotEmpty(cut.GroupList.SelectMany(g => g.CutObjectList).SelectMany(c => c.CutPoints));

            WithShownView(view =>
            {
                PointCloudApplication.Instance.GetInputHandler().AddToTGL(new PlaneVisualization { PlaneData = cut });
                Paint(view);
            });
        }

        /// <summary>
        /// "Delete vertex" on the first vertex of a line, then Backspace: the vertex is back at the
        /// start of the line.
        /// </summary>
        [Fact]
        public void DeletePoint_FirstVertexUndone_LineAsBefore()
        {
            var line = PointCloudFactory.CreateCloudLine();
            line.AddPoint(1, 1, 0);
            line.AddPoint(5, 1, 0);
            line.AddPoint(9, 4, 0);
            double[] afterDelete = null;

            WithShownView(view => Assert.True(RunWithUser(() => new ToolLine_DeletePoint().DeletePoint(),
                // The line under the cursor, as the view's search reports it, and a click.
                h => { h.SelectedObject = (garvotor_selectableObject)line; h.EventMouseDown(0, 0); return true; },
                h =>
                {
                    if (!h.CloudPointSelection) return false;
                    // The cursor on the first vertex, the view's drag preview, and a click on a point there.
                    h.CurrentWorldX = 1; h.CurrentWorldY = 1; h.CurrentWorldZ = 0;
                    Paint(view);
                    h.SetSelectedPoint(new GraphicControlSkiaPointCloud.ZBufferPoint { SelectedPointX = 1, SelectedPointY = 1, SelectedPointZ = 0.5f, HasSelectedPoint = true }, 0, 0);
                    h.EventMouseDown(0, 0);
                    return true;
                },
                h =>
                {
                    if (!h.CloudPointSelection || line.GetVertexCount() != 2) return false;
                    afterDelete = line.GetVertexList().Select(v => v.X).ToArray();
                    h.EventKeyDown(new KeyEventArgs(Keys.Back));
                    h.EventKeyDown(new KeyEventArgs(Keys.Escape));
                    return true;
                })));

            Assert.Equal(new[] { 5.0, 9.0 }, afterDelete);
            Assert.Equal(new[] { 1.0, 5.0, 9.0 }, line.GetVertexList().Select(v => v.X));
        }

        /// <summary>A box chosen while the view waits for one ends the wait with that box.</summary>
        [Fact]
        public void SelectBox_BoxChosen_WaitEnds()
        {
            bool selected = false;
            // The box as the view's search would report it, and a click.
            Assert.True(RunWithUser(() => selected = PointCloudApplication.Instance.GetInputHandler().PerformSelectBox(),
                h => { h.HasSelectedBox = true; h.EventMouseDown(10, 10); return true; }));
            Assert.True(selected);
        }

        private class RecordingUI : InputHandlerConnectionUI
        {
            public readonly List<string> Messages = new List<string>();
            public void DisplayMessage(string text) { Messages.Add(text); }
            public void ClearMessage() { }
            public void ReduceAreaFillCombobox() { }
            public void ReduceAreaSetCurrent(CloudReduceBase area) { }
            public void AxisFillCombobox() { }
            public void AxisSetCurrent(ICloudAxis axis) { }
            public void ControlCutFillCombobox() { }
            public void ControlCutSetCurrent(ICloudControlCut controlCut) { }
            public void BringMainWindowToFront() { }
            public void ShowPointDataEdit(ICloudPointNamed currentPoint, ICloudPointNamed previousPoint = null) { }
            public void ShowLineDataEdit(ICloudLine currentLine, ICloudLine previousLine = null) { }
            public void ShowUserControlEdit(UserControl control, string headertext) { }
            public void CloseEditData(bool abort) { }
            public void SaveEditData(ICloudPointNamed currentPoint) { }
            public void SaveEditData(ICloudLine currentLine) { }
            public void ShowWaitForm() { }
            public void CloseWaitForm() { }
            public void SetWaitFormCaption(string caption) { }
            public void SetWaitFormDescription(string description) { }
        }
    }
}
