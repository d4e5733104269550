using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// 3D bodies "Haufwerk-Verwaltung" (heap management), run from its ribbon command in the main
    /// window behind the licence check.
    /// </summary>
    public class lorsaTraHeapTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraHeapTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>
        /// A closed clockwise rectangle 20 m x 10 m at height 100 is picked as the heap's foot,
        /// slope 45°, layers 1 m: Create stores five layers of the heap component type, the heap
        /// rises to a ridge at 105,
        /// and its first layer is the closed body between the rectangle and the 18 m x 8 m one
        /// at 101 (1/6·(200 + 4·171 + 144) = 171.33 m³).
        /// </summary>
        [Fact]
        public void Heap_OnPickedClosedLine_LayersStored()
        {
            _start.Open("Haufwerk", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var line = new torvaRel.CommonDataNamedLine { Name = "Fuss" };
            foreach (var (x, y) in new[] { (0, 0), (0, 10), (20, 10), (20, 0), (0, 0) }) line.AddPoint(x, y, 100, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            (source.CurrentLineGroup = source.GetStandardLinegroup()).LineList.Add(line);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            ((BarButtonItem)typeof(lorsaTra.Basis.xRibbonBasis3DKoerper).GetField("butHeapCreation", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance)).PerformClick();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xCltrlCreateHeap>().Single();
            try
            {
                lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Named<SimpleButton>(panel, "butPickLine").PerformClick();
                }, 10, 10);
                Named<TextEdit>(panel, "textEditName").Text = "Halde";
                var before = zendaZa.VolumeObjectStorage.Default.VolumeObjects.ToList();
                Dialogs.Answer(Named<SimpleButton>(panel, "butCreate").PerformClick);
                var added = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Except(before).Select(v => v.VolumeObject3D).ToList();
                Assert.Equal(5, added.Count);
                Assert.All(added, v => Assert.Equal("Humus (Erdreich)", v.ComponentType.Name));
                Assert.Equal(105.0, added.Max(v => v._Container.PointList.Max(p => p.Z)), 3);
                var first = added.Single(v => v._Name == "Halde_Iteration_1");
                Assert.True(solvino.zalroRia.MeshMedic.IsClosed(first._Container.EnumerateAllTriangles()));
                Assert.Equal(171.33, first.CalculateAndSetVolume(true), 2);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
    }
}
