using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using bridaVik;
using bridaVik.DataStructures;
using GeometrieManager;
using solsaBex;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    public partial class lorsaTraTerrainTests
    {
        /// <summary>
        /// easyDGM "Aushub- und Schüttmassen" docks its panel; a dynamic line definition (a
        /// 10 x 10 m outline at 101 over a terrain inclined by 10° around 100, all of it in one
        /// dynamic region) saved in the project folder is chosen there, the terrain chosen and
        /// "Berechnen" clicked: the outline is lowered by 1 m until cut and fill balance, and the
        /// resulting surface is added with its cut and fill layers.
        /// </summary>
        [Fact]
        public void CutFillOptimizing_DefinitionLoaded_OutlineBalanced()
        {
            // The project folder as the start hands it on (its path argument).
            WelvaNix.Projekt._Instance._Projektpfad = Path.GetDirectoryName(_start.Open("Massen", true));
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            var e = new GeoExtents3D(); e.ExtendByCoord(-20, -20, 100); e.ExtendByCoord(30, 30, 100);
            var ground = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(e, "Gelaende", "11", 10, 0, true);
            var group = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("Planum");
            var line = new torvaRel.CommonDataNamedLine { Name = "Rand" };
            line.AddPoint(0, 0, 101, 0); line.AddPoint(10, 0, 101, 0); line.AddPoint(10, 10, 101, 0); line.AddPoint(0, 10, 101, 0);
            line.Close();
            group.LineList.Add(line);
            var region = new gardeZo.DynamicLineRegion { Name = "Alles", DynamicRegionType = gardeZo.dynamicRegionTypes.dynamicRegion };
            region.Border.AddPoint(-1, -1, 0, 0); region.Border.AddPoint(11, -1, 0, 0); region.Border.AddPoint(11, 11, 0, 0); region.Border.AddPoint(-1, 11, 0, 0);
            region.Border.Close();
            var definition = new gardeZo.DynamicLineDefinition { LineGroup = group, Name = "Planum" };
            definition.Regions.Add(region);
            string file = Path.Combine(WelvaNix.Projekt._Instance._Projektpfad, "Planum.djd");
            Assert.True(new caldero.SerializationTool().WriteToFile(definition, file));

            DgmButton("barButtonCutFillOptimzing").PerformClick();
            try
            {
                var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xCtrlCutFillOptimizing>().Single();
                var definitions = Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditDefinition");
                definitions.SelectedItem = "Planum";
                Assert.Equal("", definitions.ErrorText);
                Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditHorizon").SelectedItem = ground;
                var shown = Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonCalculate").PerformClick);
                Assert.StartsWith("Erfolg|", shown.Last());
                Assert.All(line.VertexList, v => Assert.Equal(100.0, v.Z, 3));
                Assert.Contains(dgmModuleInterface._Instance.GetHorizonList(), h => h.InternalPropertyData.Name == "opt_horizon");
            }
            finally
            {
                _start.Form.clearControlsDockPanel(false);
                WelvaNix.Projekt._Instance._Projektpfad = "";
            }
        }

        /// <summary>
        /// easyBA "Polygon anlegen": a slope typed as "1:1,5" (not a number) with a height of 2 m,
        /// then the unit changed to degrees, is left as typed instead of stopping the panel.
        /// </summary>
        [Fact]
        public void PitPolygon_SlopeNotANumber_UnitChangeLeavesIt()
        {
            var pit = NewPit("Neigung");
            SelectInPitTree(pit);
            var button = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyBG_Baugrube).GetField("iFunktionenPolygonAnlegenBG", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyBG_Baugrube._Instance);
            button.PerformClick();
            try
            {
                var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xctrlEasyBGPolygon>().Single();
                Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditBoeschungshoehe").Text = "2";
                var slope = Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditStandardneigung");
                slope.Text = "1:1,5";
                Assert.Empty(Dialogs.Answer(() => Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditUnit").Text = "°"));
                Assert.Equal("1:1,5", slope.Text);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }

        /// <summary>
        /// easyBA "Böschung anlegen" for the pit polygon selected in the pit tree: the panel's
        /// slope (45°) and height (1 m) add a slope ring around the polygon's outermost ring.
        /// </summary>
        [Fact]
        public void PitSlope_RingAddedAroundSelectedPolygon()
        {
            var pit = NewPit("Boeschung");
            var polygon = pit.PolygonList.Single();
            SelectInPitTree(polygon);
            int rings = polygon.ExtendedPolyLinesList.Count;
            var button = (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyBG_Baugrube).GetField("iFunktionenBoeschungAnlegenBG", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyBG_Baugrube._Instance);
            button.PerformClick();
            try
            {
                var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xctrlEasyBGBoeschung>().Single();
                Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditStandardneigung").Text = "45";
                Named<DevExpress.XtraEditors.ComboBoxEdit>(panel, "comboBoxEditUnit").Text = "°";
                Named<DevExpress.XtraEditors.TextEdit>(panel, "textEditBoeschungshoehe").Text = "1";
                Assert.Empty(Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButtonCreate").PerformClick));
                Assert.Equal(rings + 1, polygon.ExtendedPolyLinesList.Count);
                var ring = polygon.ExtendedPolyLinesList.Last();
                Assert.Equal("boeschung", ring.Type);
                Assert.Equal(45.0, ring.Slope);
                Assert.Equal(1.0, ring.SlopeHeight);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
    }
}
