using System;
using System.Linq;
using calvaTec;
using calvaTec.DataStructures;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyGM and easyOD jobs of the main window that ended in named gaps: the areas' union,
    /// difference and intersection, the value texts of GM areas and lines, the surface's DXF export.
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
    }
}
