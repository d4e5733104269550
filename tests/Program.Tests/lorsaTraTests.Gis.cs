using System;
using System.Globalization;
using System.IO;
using System.Linq;
using calvaTec;
using calvaTec.DataStructures;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyGM and easyOD jobs of the main window: the areas' union,
    /// difference and intersection, the GM panel's object pick, the value texts of GM areas and
    /// lines, the surface's DXF export.
    /// </summary>
    public partial class lorsaTraGisTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraGisTests(lorsaTraStart start)
        {
            _start = start;
        }

        private static gmObjectArea Area(double x0, double y0, double x1, double y1)
        {
            var outline = new GeometrieManager.GeoObjectPolyline3D();
            outline.AddPoint(x0, y0, 100); outline.AddPoint(x1, y0, 100); outline.AddPoint(x1, y1, 100); outline.AddPoint(x0, y1, 100);
            gmObjectArea area = null;
            // The position window the main window's GM module shows for a new object: closed.
            Dialogs.Answer(() => area = gmModuleInterface._Instance.IF_CreateArea(outline, "Pflaster", ""));
            return area;
        }

        /// <summary>
        /// Two overlapping GM areas (10 x 6 and 8 x 8, overlapping 4 x 4); the easyGM ribbon's
        /// union, subtraction or intersection, the first and then the second area picked on
        /// their outlines in the main window: a new area of 108, 44 or 16 m² stands beside them.
        /// Each case lies apart (x): the module keeps an earlier case's areas in this process.
        /// </summary>
        [Theory]
        [InlineData("barButtonItem_UNION", 0, 108.0)]
        [InlineData("barButtonItem_SUBTRACTION", 100, 44.0)]
        [InlineData("barButtonItem_INTERSECTION", 200, 16.0)]
        public void Gm_BooleanOfTwoPickedAreas_GivesNewArea(string command, double x, double expected)
        {
            _start.Open("Boolean" + command, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            var before = gmModuleInterface._Instance.GetCompleteObjectList(false);
            gmObjectArea first = Area(x, 0, x + 10, 6), second = Area(x + 6, 2, x + 14, 10);
            lorsaTra.xRibbonEasyGM ribbon = null;
            Dialogs.Answer(() => ribbon = lorsaTra.xRibbonEasyGM._Instance);
            var button = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyGM).GetField(command, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ribbon);

            Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
            {
                // The view's "Neu zeichnen" first (the areas were made before the graphic drew).
                caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                for (int i = 0; i < 20; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                button.PerformClick();
            }, x + 3, 0, x + 12, 10));

            var made = gmModuleInterface._Instance.GetCompleteObjectList(false).OfType<gmObjectArea>().Except(before.Concat(new[] { first, second })).ToList();
            Assert.Equal(new[] { expected }, made.Select(a => Math.Round(a.CalculatedArea, 2)));
            Assert.Equal(60.0, first.CalculatedArea, 2);
        }

        /// <summary>
        /// Two GM areas in the GM panel's tree; the panel's "Objekt wählen" clicked and the second
        /// area picked on its outline in the main view: the tree's focus moves to its node (the
        /// nodes are tagged with the project's data nodes that hold the areas). Apart from the
        /// other cases' areas.
        /// </summary>
        [Fact]
        public void Gm_SelectObjectButton_FocusesPickedObjectsNode()
        {
            _start.Open("Objektwahl", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            gmObjectArea first = Area(500, 50, 510, 56), second = Area(520, 50, 530, 56);
            var ribbon = _start.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl");
            ribbon.SelectedPage = ribbon.PageCategories.GetCategoryByName("easyGM").Pages[0];
            var panel = lorsaTra.XctrlEasyGMObjektdaten._Instance;
            var tree = Dialogs.Field<DevExpress.XtraTreeList.TreeList>(panel, "treeList");
            gmModuleUI._Instance.ReloadNodes();
            tree.FocusedNode = tree.NodesIterator.All.Single(n => n.Tag == first.OwnObjectNode);
            var button = Dialogs.Field<DevExpress.XtraBars.BarButtonItem>(panel, "ts_butSelectObject");

            Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
            {
                // The view's "Neu zeichnen" first (the areas were made before the graphic drew).
                caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                for (int i = 0; i < 20; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                button.PerformClick();
            }, 524, 50));
            Assert.Same(second.OwnObjectNode, tree.FocusedNode.Tag);
        }

        /// <summary>
        /// A GM line of 8 + 5 m made in the main window's GM module: its name, as the module
        /// shows it, gives its length in the export's number format.
        /// </summary>
        [Fact]
        public void Gm_LineLength_ShownInItsName()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            _start.Open("Laenge", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            var kerb = new GeometrieManager.GeoObjectPolyline3D();
            kerb.AddPoint(300, 0, 100); kerb.AddPoint(308, 0, 100); kerb.AddPoint(308, 5, 100);
            gmObjectLine line = null;
            Dialogs.Answer(() => line = gmModuleInterface._Instance.IF_CreateLine(kerb, "Bord", ""));

            Assert.Equal(13.0, line.CalculatedLength, 3);
            Assert.EndsWith(" LÄNGE:13,000 m m)", line.GetDisplayName());
        }

        /// <summary>
        /// An easyOD surface of four points (two triangles), its panel docked by the easyOD page;
        /// the ribbon's "DXF-Export" writes the file chosen in its dialog, whose 3DFACE entities,
        /// read back, lie on the surface's layer with the triangles' corners.
        /// </summary>
        [Fact]
        public void Od_DxfExport_TrianglesReadBackAs3DFaces()
        {
            _start.Open("Dxf", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyOD);
            var ribbon = _start.Field<DevExpress.XtraBars.Ribbon.RibbonControl>("ribbonControl");
            ribbon.SelectedPage = ribbon.PageCategories.GetCategoryByName("easyOD").Pages[0];
            var od = TorlaVia.Fachkonzept._Instance;
            Assert.True(od.SurfaceDefinition(false, "Platz", "51", LanbeTec.GARVOTOR_Surface.SurfaceType.Standard, null, "", "", 0, 0, 0, 0, false, null));
            foreach (var (name, x, y, z) in new[] { ("1", 0.0, 0.0, 100.0), ("2", 10.0, 0.0, 100.0), ("3", 0.0, 10.0, 102.0), ("4", 12.0, 10.0, 104.0) })
                Assert.True(od.ism.addPointToSurface(new LanbeTec.GARVOTOR_SurfacePoint { _PointName = name, _PositionX = x, _PositionY = y, _PositionZ = z }));
            od.actualiseControl();
            od.calcDGM();
            string file = Path.Combine(_start.Dir, "Platz.dxf");
            var button = (DevExpress.XtraBars.BarButtonItem)typeof(WelveTia.xRibbonSurfaceManager_Funktionen).GetField("iDXFExport", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(WelveTia.xRibbonSurfaceManager_Funktionen._Instance);

            Assert.Equal(new[] { "Export: Dreiecksvermaschung als DXF|" }, Dialogs.Answer(button.PerformClick, Dialogs.EnterFile(file)));

            // Group code and value lines; each face: layer (8), then x/y/z of its four corners.
            string[] lines = File.ReadAllLines(file).Select(l => l.Trim()).ToArray();
            var faces = Enumerable.Range(0, lines.Length / 2).Where(i => lines[2 * i] == "0" && lines[2 * i + 1] == "3DFACE")
                .Select(i => lines.Skip(2 * i + 2).Take(26).ToArray()).ToList();
            Assert.Equal(2, faces.Count);
            Assert.All(faces, f => Assert.Equal(new[] { "8", "Platz" }, f.Take(2)));
            var corners = faces.Select(f => Enumerable.Range(0, 3).Select(c => string.Join(" ", Enumerable.Range(0, 3)
                .Select(k => double.Parse(f[3 + 2 * (3 * c + k)], CultureInfo.InvariantCulture).ToString("0.##", CultureInfo.InvariantCulture)))).OrderBy(c => c).ToArray()).ToList();
            Assert.Contains(new[] { "0 0 100", "0 10 102", "10 0 100" }, corners);
            Assert.Contains(new[] { "0 10 102", "10 0 100", "12 10 104" }, corners);
        }
    }
}
