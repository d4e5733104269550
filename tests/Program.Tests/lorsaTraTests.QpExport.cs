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
using static Program.Tests.Dialogs;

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

            Field<BarButtonItem>(lorsaTra.xRibbonEasyDGM_Horizonte._Instance, "barButtonItemAddLineToDGM").PerformClick();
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

        /// <summary>
        /// easyAM "Breiten aus easyQP" on the selected axis: the axis's cross-section data file in
        /// the project folder holds two horizons (1 named "Oberboden", 2 unnamed); in the horizon
        /// window the first is chosen, so the widths come from the other horizon's profile rows:
        /// one cross line per station, 3 m left and 4 m right of the axis, on the axis's layer.
        /// </summary>
        [Fact]
        public void SoilHorizonWidths_ChosenHorizonLeftOut()
        {
            _start.Open("BreitenQP", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyAM);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "eqp_data_recipient.xsd"), Path.Combine(_start.Dir, "eqp_data_recipient.xsd"), true);
            AchsManager.Data._Instance.listOfAxes.Clear();
            string landXml = Path.Combine(_start.Dir, "achseQP.xml");
            File.WriteAllText(landXml, @"<?xml version=""1.0"" encoding=""utf-8""?>
<LandXML xmlns=""http://www.landxml.org/schema/LandXML-1.2"" version=""1.2""><Alignments name=""Test"">
<Alignment name=""Hauptachse"" staStart=""0"" length=""100""><CoordGeom>
<Line length=""100"" dir=""0""><Start>5000 1000</Start><End>5100 1000</End></Line>
</CoordGeom></Alignment></Alignments></LandXML>");
            AchsManager.Fachkonzept._Instance.importXMLAxisData(landXml);
            var axis = AchsManager.Data._Instance.listOfAxes.Single();
            lorsaTra.xctrlEasyAMAchsen._Instance.refreshTreeView(axis);
            lorsaTra.xctrlEasyAMAchsen._Instance.SelectedAxisObject = axis;
            try
            {
                string rows = "<PUNKTE><HORIZONT_KZ>1</HORIZONT_KZ></PUNKTE><PUNKTE><HORIZONT_KZ>2</HORIZONT_KZ></PUNKTE>"
                    + "<FST_DS><HORIZONT_NR>1</HORIZONT_NR><KU_NAME>Oberboden</KU_NAME></FST_DS>"
                    + "<utbl302><achse>" + System.Security.SecurityElement.Escape(axis.AidName) + "</achse><KOP_ROTKY_ID>5</KOP_ROTKY_ID></utbl302>";
                foreach (int station in new[] { 10, 20 })
                {
                    rows += "<utblkoprotky><KOP_ROTKY_ID>5</KOP_ROTKY_ID><station>" + station + "</station></utblkoprotky>";
                    foreach (int horizon in new[] { 1, 2 })
                    {
                        int kop = station * 10 + horizon;
                        rows += "<utblkop><KOP_ID>" + kop + "</KOP_ID><KOP_ROTKY_ID>5</KOP_ROTKY_ID><RUBRIK_NR>" + horizon + "</RUBRIK_NR></utblkop>";
                        foreach (string offset in horizon == 1 ? new[] { "-9", "9" } : new[] { "-3", "4" })
                            rows += "<utblkartgrenzen><KOP_ID>" + kop + "</KOP_ID><OFFSET_ACHSE>" + offset + "</OFFSET_ACHSE></utblkartgrenzen>";
                    }
                }
                // As the main window's start after a granted licence takes over the opened project.
                _start.Call("loadProjectData");
                var project = WelvaNix.Projekt._Instance;
                File.WriteAllText(Path.Combine(project._Projektpfad, "AM_" + project._Projektinformationen._Projektbezeichnung + "_0.xml"), "<eqp_data_recipient>" + rows + "</eqp_data_recipient>");

                List<string> offered = null;
                var shown = Dialogs.Answer(Field<BarButtonItem>(lorsaTra.xRibbonEasyAM_Achsen._Instance, "iBreitenEasyQPAM").PerformClick, f =>
                {
                    if (!(f is lorsaTra.xFormEasyAMSelectSoilHorizon)) { f.Close(); return; }
                    var combo = Named<ComboBoxEdit>(f, "comboBoxEditHorizont");
                    offered = combo.Properties.Items.Cast<object>().Select(o => o.ToString()).ToList();
                    combo.SelectedIndex = 0;
                    f.BeginInvoke((Action)Named<SimpleButton>(f, "simpleButtonOK").PerformClick);
                });
                Assert.Single(shown);
                Assert.Equal(new[] { "1 # Oberboden", "2" }, offered);
                var layer = caltaBex.projectCadLayerTool._Instance.GetOrCreateTextLayer("EQP_horizon_" + axis.AxisID + "_", false);
                var lines = layer.CadLayer.CADObjectList.OfType<BralaVel.CAD_Line>().ToList();
                Assert.Equal(2, lines.Count);
                Assert.All(lines, l => Assert.Equal(7.0, Math.Sqrt(Math.Pow(l.EndVertex.X - l.StartVertex.X, 2) + Math.Pow(l.EndVertex.Y - l.StartVertex.Y, 2)), 3));
            }
            finally { AchsManager.Data._Instance.listOfAxes.Clear(); }
        }
    }
}
