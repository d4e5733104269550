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
using DevExpress.XtraEditors;
using GeometrieManager;
using solsaBex;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Terrain model jobs of the main window that write lines into a terrain or cut it for the
    /// cross-section export, run from their ribbon commands behind the licence check.
    /// </summary>
    public class lorsaTraQpExportTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraQpExportTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        private static T Named<T>(Control parent, string name) where T : Control => Dialogs.All(parent).OfType<T>().First(c => c.Name == name);

        private static BarButtonItem Button(object ribbon, string name)
        {
            return (BarButtonItem)ribbon.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(ribbon);
        }

        /// <summary>A new project with the terrain module and a horizon over a 10 m square at height 100.</summary>
        private dgmHorizon NewHorizon(string project)
        {
            _start.Open(project, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            var border = new GeoObjectPolyline3D();
            border.AddPoint(0, 0, 100); border.AddPoint(10, 0, 100); border.AddPoint(10, 10, 100); border.AddPoint(0, 10, 100);
            border.Close();
            var inner = new GeoObjectPolyline3D();
            inner.AddPoint(1, 9, 100); inner.AddPoint(9, 9, 100);
            dgmHorizon dgm = null;
            Dialogs.Answer(() => dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Gelände", new List<GeoObjectPolyline3D> { border, inner }, true, true));
            dgmModuleUI._Instance.CurrentHorizon = dgm;
            var active = dgmModuleInterface._Instance.GetActiveHorizonList();
            lorsaTra.xRibbonEasyDGM_Horizonte._Instance.toggleAccessibilityHorizonFunctions(true, active.Contains(dgm), active.Count);
            return dgm;
        }

        /// <summary>
        /// easyDGM "Kanten ins DGM einfügen" docks the line-height panel in export mode; a line of
        /// the line store at height 104, picked in the graphic, is written into the terrain with
        /// "Berechnen": the terrain then has height 104 on the line, and undo becomes possible.
        /// </summary>
        [Fact]
        public void AddLineToDgm_PickedLineBurntIntoTerrain()
        {
            var dgm = NewHorizon("KanteInsDGM");
            Assert.True(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(5, 5, 0), out double before));
            Assert.Equal(100.0, before, 3);
            var line = new torvaRel.CommonDataNamedLine { Name = "Kante" };
            line.AddNewPoint(2, 5, 104);
            line.AddNewPoint(8, 5, 104);
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetStandardLinegroup().LineList.Add(line);
            caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
            torvaRel.CommonDataLineTool.UpdateProjectDataNodes();

            Button(lorsaTra.xRibbonEasyDGM_Horizonte._Instance, "barButtonItemAddLineToDGM").PerformClick();
            try
            {
                var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xctrlLinienhoeheAusDGM>().Single();
                var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
                {
                    caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Named<SimpleButton>(panel, "simpleButtonLinie").PerformClick();
                }, 5, 5));
                Assert.Empty(shown);
                Assert.Equal("Kante", Named<TextEdit>(panel, "textEditLinie").Text);

                Assert.Empty(Dialogs.Answer(Named<SimpleButton>(panel, "simpleButtonBerechnen").PerformClick));
                Assert.True(dgm.IF_GetZCoordOnPoint(new GeoPoint3D(5, 5, 0), out double after));
                Assert.Equal(104.0, after, 3);
                Assert.True(Named<SimpleButton>(panel, "butUndo").Enabled);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
    }
}
