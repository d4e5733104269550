using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using calvaTec;
using calvaTec.DataStructures;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyGM jobs: positions, billing criteria and exports of an area.
    /// </summary>
    public partial class briraVikTests
    {
        /// <summary>
        /// Runs the action as after the main window's start-up, with the window as the application's
        /// main form (the module's tree reloads through it); it is let go afterwards, as the class's
        /// other tests run without it.
        /// </summary>
        private static void AsAfterStartUp(Action action)
        {
            var mainForm = typeof(fennoNor.garvotor_system.ThreadHelper).GetField("_mainApplicationForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object form = mainForm.GetValue(null);
            if (form == null) mainForm.SetValue(null, lorsaTra.MainForm._Instance);
            try { action(); }
            finally { mainForm.SetValue(null, form); }
        }

        /// <summary>A button of 012's easyGM ribbon (made once; it reads tooltips from the installation, which has none here: its message is answered).</summary>
        private static DevExpress.XtraBars.BarButtonItem GmRibbonButton(string name)
        {
            lorsaTra.xRibbonEasyGM ribbon = null;
            Dialogs.Answer(() => ribbon = lorsaTra.xRibbonEasyGM._Instance);
            return (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyGM).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ribbon);
        }

        /// <summary>
        /// A position of the bill of quantities is given to an area in the ribbon's position
        /// window (chosen from the list as its double click chooses it, then accepted); the area
        /// shows it. A cost unit given to the area's group in the billing criteria tool (as the
        /// main window makes it) reaches the area.
        /// </summary>
        [Fact]
        public void Gm_AreaPositionAndCostUnit()
        {
            using var installation = new Installation(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"))).FullName);
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            try
            {
                NewGmProject();
                lv.OZMask.Mask = "1122PPPP";
                var stufe = new sytaTec.PositionStufe { ValueOZ = "01.02.0010", Kurztext = "Pflaster", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m2") };
                Assert.Empty(lv.AddPosition(stufe));
                gmObjectArea area = GmArea(0, 0, 8, 5, "Pflaster");
                new lorsaTra.easyGM.LocalGmModuleUI().EstablishConnection();

                List<string> shown = null;
                AsAfterStartUp(() => shown = Dialogs.Answer(() => gmModuleUI._Instance.PerformPositionChange(area), form =>
                {
                    var selection = Dialogs.All(form).OfType<lorsaTra.easyGM.garvotor_positionsWahl.xctrlLeistungsverzeichnisSelection>().Single();
                    selection.fillGridControlWithSelectedPosition(stufe, area);
                    Dialogs.All(form).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "simpleButtonAccept").PerformClick();
                }));
                Assert.Equal(new[] { "Position zuordnen|" }, shown);
                Assert.Equal("01.02.0010", Assert.Single(gmModuleInterface._Instance.GetWorkObject(area).GetPositionList()).ValueOZ);
                Assert.Contains("01.02.0010", PositionTextTool.GetPositionText(area.OwnObjectNode));

                var tool = new GMBillingCriteriaAssignmentTool();
                var objects = tool.CreateData();
                Assert.Equal(new object[] { area }, objects.Skip(1).Select(o => o.InternalObject));
                Guid costUnit = Guid.NewGuid();
                tool.CheckAssignmentOfSelectedObjects(objects.Take(1).ToList(), costUnit, solsaBex.BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger);
                tool.ApplyChanges(objects, solsaBex.BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger);
                Assert.Equal(costUnit, area.KostentraegerID);
            }
            finally { lv.Clear(); new gmModuleUI().EstablishConnection(); }
        }

        /// <summary>
        /// An area handed to the terrain model (each object its own horizon, its top layer,
        /// as the handover window stores them) becomes a horizon of its size under its CPI name;
        /// the REB export of an area computed from its triangulation writes its triangles into the
        /// folder chosen.
        /// </summary>
        [Fact]
        public void Gm_AreaHandedToDgm_RebExport()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"))).FullName;
            using var installation = new Installation(dir);
            NewGmProject();
            gmObjectArea area = GmArea(0, 0, 8, 5, "Pflaster");

            // The ribbon's handover: its window's OK takes what it offers first (each object its own horizon, its top layer).
            Assert.Contains("Übergabe in die DGM|", Dialogs.Answer(GmRibbonButton("easyGMExportDGM").PerformClick, form =>
            {
                var ok = Dialogs.All(form).OfType<DevExpress.XtraEditors.SimpleButton>().FirstOrDefault(b => b.Name == "but_Ausfuehren");
                if (ok != null) ok.PerformClick(); else form.Close();
            }));
            var horizon = (bridaVik.DataStructures.dgmHorizon)Assert.Single(solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList());
            Assert.Equal(area.GetCPIName(), horizon.IF_GetPropertyName());
            Assert.Equal(40.0, horizon.InternalPropertyData.Area2D, 3);

            area.AreaCalculationMode = gmObjectBase.AreaCalculationModeDef.Triangulation;
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CompleteProjectPath = Path.Combine(dir, "Plan.xml");
            // The folder window opens in the project's folder: its OK takes it.
            var shown = Dialogs.Answer(() => gmModuleUI._Instance.PerformExportREB(), form =>
            {
                var ok = Dialogs.All(form).OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Text == "OK");
                if (ok != null) ok.PerformClick(); else form.Close();
            });
            Assert.Equal(2, shown.Count);
            // The area's two triangles, each a record of the code the first commit writes them under.
            Assert.Equal(2, File.ReadAllLines(Path.Combine(dir, area.GetCPIName() + "-OKSTRA.xml")).Count(l => l.StartsWith("P$D")));
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// An area given a position in the position window (as above) opened there again: its
        /// layer page chosen without a layer build-up and accepted. The area keeps its position.
        /// </summary>
        [Fact]
        public void Gm_AreaPosition_LayerPageAcceptedWithoutLayer_PositionKept()
        {
            using var installation = new Installation(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"))).FullName);
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            try
            {
                NewGmProject();
                lv.OZMask.Mask = "1122PPPP";
                var stufe = new sytaTec.PositionStufe { ValueOZ = "01.02.0010", Kurztext = "Pflaster", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m2") };
                Assert.Empty(lv.AddPosition(stufe));
                gmObjectArea area = GmArea(0, 0, 8, 5, "Pflaster");
                new lorsaTra.easyGM.LocalGmModuleUI().EstablishConnection();
                AsAfterStartUp(() => Dialogs.Answer(() => gmModuleUI._Instance.PerformPositionChange(area), form =>
                {
                    Dialogs.All(form).OfType<lorsaTra.easyGM.garvotor_positionsWahl.xctrlLeistungsverzeichnisSelection>().Single().fillGridControlWithSelectedPosition(stufe, area);
                    Dialogs.All(form).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "simpleButtonAccept").PerformClick();
                }));

                AsAfterStartUp(() => Dialogs.Answer(() => gmModuleUI._Instance.PerformPositionChange(area), form =>
                {
                    Dialogs.All(form).OfType<lorsaTra.easyGM.garvotor_positionsWahl.xctrlLeistungsverzeichnisSelection>().Single().tabPaneSelection.SelectedPageIndex = 1;
                    Dialogs.All(form).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "simpleButtonAccept").PerformClick();
                }));
                Assert.Equal("01.02.0010", Assert.Single(gmModuleInterface._Instance.GetWorkObject(area).GetPositionList()).ValueOZ);
            }
            finally { lv.Clear(); new gmModuleUI().EstablishConnection(); }
        }

        /// <summary>
        /// A point symbol with a position whose user factor is 3 is exported to CPIXML as a volume
        /// with the quantity count times factor, 3 (not the digits joined, 13).
        /// </summary>
        [Fact]
        public void Gm_PointSymbolWithUserFactor_CpixmlQuantity()
        {
            using var installation = new Installation(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"))).FullName);
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            try
            {
                NewGmProject();
                lv.OZMask.Mask = "1122PPPP";
                var stufe = new sytaTec.PositionStufe { ValueOZ = "01.02.0020", Kurztext = "Baum", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("Stk") };
                Assert.Empty(lv.AddPosition(stufe));
                gmObjectPointsymbol symbol = gmModuleInterface._Instance.IF_CreatePointSymbol(4, 2, 100, "Baum", "01.02.0020", "Standard", "Baum");
                Assert.Single(gmModuleInterface._Instance.GetWorkObject(symbol).GetPositionListComplete()).UserFactor = "3";

                var tool = new prirozo.CpixmlExportTool(null);
                var options = new solsaBex.SimpleCPIXMLExportOptions(lv.OZMask) { QtoMode = solsaBex.QtoExportModes.Numbered, Symbol3DExportMode = solsaBex.Symbol3DExportModes.AsVolumes };
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PerformModulesExportCPIXML(tool,
                    new[] { ((caltaBex.ModuleBase)gmModuleInterface._Instance, true, new caltaBex.ModuleResponsibility(caltaBex.ResponsibilityType.CPIXML) { Description = "GM" }) }, options);
                Assert.Equal(3.0, tool.GetAllGeometries().Single().RebResults.Single().Result, 3);
            }
            finally { lv.Clear(); }
        }
    }
}
