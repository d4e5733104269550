using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using bridaVik;
using bridaVik.DataStructures;
using DevExpress.XtraEditors.Controls;
using solsaBex;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GeometrieManager;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// easyAM and easyDGM screens that hand terrain horizons on: the export of horizon cuts along
    /// an axis into the cross-section exchange file, run from their ribbon commands behind the
    /// licence check.
    /// </summary>
    public class lorsaTraDgmExportTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraDgmExportTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>
        /// easyAM "DGM-Export" on the selected axis (20 m long, through a terrain with height
        /// 100 + x + y): the terrain (Kennziffer 10) is checked, stations 5 to 10 every 2,5 m, 4 m
        /// left and right; the project's cross-section exchange file then holds the three stations,
        /// horizon 10 at each with its points on the terrain (height 110 + station - offset) from
        /// offset -4 to 4, the first renamed to the start point A, and the global horizon 10 in the
        /// layout names.
        /// </summary>
        [Fact]
        public void ExportDgmHorizons_CutsWrittenToCrossSectionFile()
        {
            _start.Open("DGMExport", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM, easyLC.ModuleRegistry.easyAM);
            foreach (string file in new[] { "QuerprofilSchnittstelle.xsd", "QPExportConfig.xsd", "QPExportConfig.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", file), Path.Combine(WelvaNix.Pfade._Instance._Konfigurationspfad, file), true);
            var border = new GeoObjectPolyline3D();
            border.AddPoint(0, 0, 100); border.AddPoint(20, 0, 120); border.AddPoint(20, 20, 140); border.AddPoint(0, 20, 120);
            border.Close();
            var inner = new GeoObjectPolyline3D();
            inner.AddPoint(3, 3, 106); inner.AddPoint(17, 17, 134);
            dgmHorizon dgm = null;
            Dialogs.Answer(() => dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Gelände", new List<GeoObjectPolyline3D> { border, inner }, true, true));
            dgm.IF_SetPropertyKennziffer("10");

            AchsManager.Data._Instance.listOfAxes.Clear();
            string landXml = Path.Combine(_start.Dir, "achseDGM.xml");
            File.WriteAllText(landXml, @"<?xml version=""1.0"" encoding=""utf-8""?>
<LandXML xmlns=""http://www.landxml.org/schema/LandXML-1.2"" version=""1.2""><Alignments name=""Test"">
<Alignment name=""Hauptachse"" staStart=""0"" length=""20""><CoordGeom>
<Line length=""20"" dir=""0""><Start>10 0</Start><End>10 20</End></Line>
</CoordGeom></Alignment></Alignments></LandXML>");
            AchsManager.Fachkonzept._Instance.importXMLAxisData(landXml);
            var axis = AchsManager.Data._Instance.listOfAxes.Single();
            lorsaTra.xctrlEasyAMAchsen._Instance.refreshTreeView(axis);
            lorsaTra.xctrlEasyAMAchsen._Instance.SelectedAxisObject = axis;
            try
            {
                // As the main window's start after a granted licence takes over the opened project.
                _start.Call("loadProjectData");
                Field<BarButtonItem>(lorsaTra.xRibbonEasyAM_Achsen._Instance, "barButtonItemExportDGMToQP").PerformClick();
                var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xctrlExportDGMHorizons>().Single();
                var horizons = Named<CheckedListBoxControl>(panel, "checkedListBoxControlHorizons");
                horizons.SetItemChecked(horizons.Items.Cast<CheckedListBoxItem>().ToList().FindIndex(i => i.Value == dgm), true);
                Named<DevExpress.XtraTab.XtraTabControl>(panel, "tabControlStations").SelectedIndex = 1;
                Named<TextEdit>(panel, "textEditStartStation").EditValue = 5d;
                Named<TextEdit>(panel, "textEditEndStation").EditValue = 10d;
                Named<TextEdit>(panel, "textEditInterval").EditValue = 2.5d;
                Named<TextEdit>(panel, "textEditLeftDistance").EditValue = "4";
                Named<TextEdit>(panel, "textEditRightDistance").EditValue = "4";
                Assert.Empty(Dialogs.Answer(Named<SimpleButton>(panel, "simpleButtonOK").PerformClick));

                string written = Directory.GetFiles(WelvaNix.Projekt._Instance._Projektpfad, "*_QProfileExport.xml").Single();
                var ds = new DataSet();
                ds.ReadXmlSchema(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "QuerprofilSchnittstelle.xsd"));
                ds.ReadXml(written);
                var stations = ds.Tables["Station"].Rows.Cast<DataRow>().ToDictionary(r => (int)r["Station_Id"], r => (double)r["Stationswert"]);
                Assert.Equal(new[] { 5.0, 7.5, 10.0 }, stations.Values.OrderBy(v => v));
                var horizonRows = ds.Tables["Horizont"].Rows.Cast<DataRow>().ToList();
                Assert.Equal(3, horizonRows.Count);
                foreach (var horizon in horizonRows)
                {
                    Assert.Equal(10, (int)horizon["KZ"]);
                    double station = stations[(int)horizon["Station_Id"]];
                    var points = ds.Tables["Punkt"].Select("PunktMitHorizont_Id = " + horizon["PunktMitHorizont_Id"])
                        .Select(p => new { Offset = double.Parse((string)p["Ostwert"]), Z = double.Parse((string)p["Nordwert"]), Name = (string)p["Punktbedeutung"] }).ToList();
                    Assert.True(points.Count >= 2);
                    Assert.Equal(-4.0, points.Min(p => p.Offset), 3);
                    Assert.Equal(4.0, points.Max(p => p.Offset), 3);
                    Assert.All(points, p => Assert.Equal(110 + station - p.Offset, p.Z, 3));
                    Assert.Equal("A", points.OrderBy(p => p.Offset).First().Name);
                }
                Assert.Single(ds.Tables["CompLayoutNamenswert"].Select("Namenswert = '10'"));
            }
            finally
            {
                _start.Form.clearControlsDockPanel(false);
                AchsManager.Data._Instance.listOfAxes.Clear();
            }
        }

        private static dgmHorizon NewDgm(string name, double from, double to, double z)
        {
            var border = new GeoObjectPolyline3D();
            border.AddPoint(from, from, z); border.AddPoint(to, from, z); border.AddPoint(to, to, z); border.AddPoint(from, to, z);
            border.Close();
            dgmHorizon dgm = null;
            Dialogs.Answer(() => dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D(name, new List<GeoObjectPolyline3D> { border }, true, true));
            return dgm;
        }

        /// <summary>
        /// easyDGM "Workflow": a merge step of the terrain (height 100 on 0..10) and a platform
        /// (height 102 on 2..8), both project horizons, listed once added; "Berechnen" adds the
        /// named result to the project: the triangles of both together, the platform's height
        /// inside, rising from the terrain's border to the platform's edge outside.
        /// </summary>
        [Fact]
        public void Workflow_MergeStepAddsResultHorizon()
        {
            _start.Open("Workflow", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            var terrain = NewDgm("Gelände", 0, 10, 100);
            var platform = NewDgm("Planum", 2, 8, 102);
            Field<BarButtonItem>(lorsaTra.xRibbonEasyDGM_Horizonte._Instance, "barButtonItemWorkflowErdbau").PerformClick();
            var form = Application.OpenForms.Cast<Form>().Single(f => All(f).OfType<lorsaTra.easyDGM.xCtrlWorkFlow>().Any());
            try
            {
                var editor = All(form).OfType<lorsaTra.easyDGM.xCtrlWorkFlow>().Single();
                Named<ImageComboBoxEdit>(editor, "imageComboBoxEditAction").EditValue = solvino.actionType.merge;
                Named<TextEdit>(editor, "textEditName").Text = "Gelände neu";
                Named<ImageComboBoxEdit>(editor, "imageComboBoxEditInput1").EditValue = terrain;
                Named<ImageComboBoxEdit>(editor, "imageComboBoxEditInput2").EditValue = platform;
                Named<SimpleButton>(editor, "simpleButtonAdd").PerformClick();
                Assert.Equal("1: Gelände neu | IN: Gelände->Planum", Named<ListBoxControl>(editor, "listBoxControlActions").Items.Cast<object>().Single().ToString());
                Assert.Empty(Dialogs.Answer(Named<SimpleButton>(editor, "simpleButtonCalculate").PerformClick));
            }
            finally { form.Close(); }
            var result = InterfaceModuleDGM._Instance.IF_GetHorizonList().Single(h => h.IF_GetPropertyName() == "Gelände neu");
            Assert.True(result.IF_GetZCoordOnPoint(new GeoPoint3D(5, 5, 0), out double inside));
            Assert.Equal(102.0, inside, 3);
            Assert.True(result.IF_GetZCoordOnPoint(new GeoPoint3D(1, 1, 0), out double outside));
            Assert.Equal(101.0, outside, 3);
        }

        /// <summary>A closed body of four triangles (a tetrahedron of edge 4 at x0, 0, height 10) in the volume storage.</summary>
        private static zalroRia.VolumeObject3DStorageItem AddBody(string name, double x0)
        {
            var body = new zalroRia.VolumeObject3D { _Name = name };
            var c = body._Container;
            var p = new[] { c.AddNewPoint(x0, 0, 10), c.AddNewPoint(x0 + 4, 0, 10), c.AddNewPoint(x0, 4, 10), c.AddNewPoint(x0, 0, 14) };
            c.AddTriangle(p[0], p[2], p[1]); c.AddTriangle(p[0], p[1], p[3]); c.AddTriangle(p[1], p[2], p[3]); c.AddTriangle(p[2], p[0], p[3]);
            zendaZa.VolumeObjectStorage.Default.AddVolumeObject(body);
            return zendaZa.VolumeObjectStorage.Default.VolumeObjects.Single(v => v.VolumeObject3D == body);
        }

        /// <summary>
        /// The volume management's "Zuordnung per Schnitt": a cut line picked in the main view
        /// across one of two bodies opens the section window; the body's section (a 3 m
        /// triangle) picked there with "Rohdaten selektieren" is listed by its name in the
        /// selection panel and selected in the management's grid beside the body selected before
        /// (with a module current, as in the program: the pick goes to the section's own view).
        /// </summary>
        [Fact]
        public void SelectionCut_PickedSectionListedAndSelected()
        {
            _start.Open("SchnittSelektion", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            AddBody("Sockel", 0);
            var other = AddBody("Fundament", 20);
            Dialogs.Answer(() => lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.ShowVolumeManagement(new[] { other }));
            var filter = lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Current;
            var button = (BarButtonItem)filter.GetType().GetField("barButtonItemSelectByControlCut", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(filter);
            var grid = Named<lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid>(filter, "volumeObject3DFilterGrid");
            var main = (lorlaZa.SkiaGraphicDataView)_start.Field<lorsaTra.Basis.xctrlMainView>("xctrlMainView").GetWindow2D().GetDataView();
            lorlaZa.SkiaGraphicDataView section = null;
            bool dialog = false;
            List<string> listed = null;
            lorlaZa.graphicDataSource.ApplicationContextReady = true;
            caltaBex.projectManagermentInterface.MainApplicationStartupPhaseActive = false;
            main.ZoomToExtents(new GeoExtents(new GeoPoint(-1.3, 0.7), new GeoPoint(5.3, 1.3)));
            for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
            bool threads = main.DisableMultiThreading;
            main.DisableMultiThreading = true;
            try
            {
                // The cut line's two points go to the main view, the pick in the section to the
                // section window's view once its selection runs.
                var shown = Dialogs.Answer(() => lorlaVexTests.Clicks(() => dialog ? section : listed == null ? main : null, button.PerformClick, -1, 1, 5, 1, 1.5, 0), f =>
                {
                    var cut = All(f).OfType<lorsaTra.Basis.Filter.UI.SelectByCut>().SingleOrDefault();
                    if (cut == null || listed != null) { f.Close(); return; }
                    listed = new List<string>();
                    // Nothing draws the section when the window opens; switching its fill off and
                    // on again does, as a user would.
                    var fill = Named<CheckEdit>(cut, "checkBox_FILL");
                    fill.Checked = !fill.Checked;
                    fill.Checked = !fill.Checked;
                    for (int k = 0; k < 60; k++) { Application.DoEvents(); Thread.Sleep(50); }
                    section = (lorlaZa.SkiaGraphicDataView)Named<lorlaZa.graphicControl2D>(cut, "graphicControl2D").GetDataView();
                    section.ZoomToExtents(new GeoExtents(new GeoPoint(-0.3, -0.3), new GeoPoint(3.3, 3.3)));
                    for (int k = 0; k < 20; k++) { Application.DoEvents(); Thread.Sleep(50); }
                    dialog = true;
                    Named<SimpleButton>(cut, "simpleButton_SELECT").PerformClick();
                    section = null;
                    listed = Named<ListBoxControl>(cut, "listBoxControlSelection").Items.Cast<object>().Select(o => o.ToString()).ToList();
                    f.Close();
                });
                Assert.Equal(new[] { "Auswahl per Schnitteingabe|" }, shown);
            }
            finally
            {
                main.DisableMultiThreading = threads;
                lorlaZa.graphicDataSource.ApplicationContextReady = false;
                caltaBex.projectManagermentInterface.MainApplicationStartupPhaseActive = true;
                for (int i = 0; i < 40; i++) { Application.DoEvents(); Thread.Sleep(50); }
            }
            try
            {
                Assert.Equal(new[] { "Sockel" }, listed);
                Assert.Equal(new[] { "Fundament", "Sockel" }, grid.GetCurrentlySelectedItems().Select(i => i.Name).OrderBy(n => n));
            }
            finally { filter.ParentForm.Close(); }
        }
    }
}
