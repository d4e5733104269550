using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using bridaVik;
using bridaVik.DataStructures;
using DevExpress.XtraEditors;
using GeometrieManager;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Tool panels of the easyDGM module that the main window's DGM connection (LocalDgmModuleUI)
    /// shows, started from the easyDGM ribbons of the real main window.
    /// </summary>
    public class lorsaTraDgmToolsTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraDgmToolsTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>A new project with the terrain module active and a plane horizon (0..10 at z 100) as current horizon.</summary>
        private dgmHorizon NewProjectWithHorizon(string name)
        {
            _start.Open(name, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
            var ext = new GeoExtents3D();
            ext.ExtendByCoord(0, 0, 100);
            ext.ExtendByCoord(10, 10, 100);
            var dgm = (dgmHorizon)solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon(ext, "Gelaende", "11", 0, 0, true);
            dgmModuleUI._Instance.CurrentHorizon = dgm;
            return dgm;
        }


        /// <summary>
        /// The cut ribbon's billing-area report: its panel shows the billing areas of the current
        /// horizon (the flat plane all formation level) with the report choices enabled; with the
        /// formation level (Planum) checked, the report button runs the Planum report. That report
        /// names its point-table columns from the hidden string store (README), so it stops there.
        /// </summary>
        [Fact]
        public void BillingAreaReport_PlanumChecked_PlanumReportRun()
        {
            var dgm = NewProjectWithHorizon("Abrechnungsflaechen");
            Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.xRibbonEasyDGM_Verschneidungen._Instance, "barButtonItemAbrechenungsflaechenReport").PerformClick();
            var form = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Abrechnungsflächen");
            try
            {
                var panel = Dialogs.All(form).OfType<lorsaTra.easyDGM.xctrlAbrechnungsflaechenVerwaltung>().Single();
                Assert.True(Field<DevExpress.XtraLayout.LayoutControlGroup>(panel, "layoutControlGroupReports").Enabled);
                Assert.Equal(dgm.GetPropertyTriangleCount(), dgm.AbrechnungsflaechenVerwaltung._Planum.triangles.Count);
                Field<CheckEdit>(panel, "checkEditReportPlanum").Checked = true;
                var error = Assert.Throws<ArgumentException>(() => Dialogs.All(form).OfType<SimpleButton>().Single(b => b.Name == "but_Report").PerformClick());
                Assert.Contains("Planum.CreateReport", error.StackTrace);
                Assert.Contains("ReportAreaFunction.BuildData", error.StackTrace);
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// The module's choice of horizons and a polyline: in its panel one of two horizons is
        /// checked and chosen, then the polyline is clicked in the main window's graphic (Escape
        /// ends it); the chosen horizon and the clicked polyline are handed back.
        /// </summary>
        [Fact]
        public void SelectHorizonAndLine_OneChecked_HorizonAndClickedLine()
        {
            NewProjectWithHorizon("HorizontUndLinie");
            var ext = new GeoExtents3D();
            ext.ExtendByCoord(0, 0, 102);
            ext.ExtendByCoord(10, 10, 102);
            var planum = (dgmHorizon)solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon(ext, "Planum", "12", 0, 0, true);
            var chosen = new System.Collections.Generic.List<dgmHorizon>();
            var line = new GeoObjectPolyline();
            bool picked = false;
            var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () => picked = dgmModuleUI._Instance.CallSelectHorizonAndLine(2, ref chosen, ref line), 1, 1, 4, 1, 4, 3), f =>
            {
                var list = Dialogs.All(f).OfType<CheckedListBoxControl>().Single(c => c.Name == "checkedListBoxControlHorizons");
                if (list.Items.Count == 0) return;
                list.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Single(i => ((dgmSelectionBase)i.Value).GetHorizon() == planum).CheckState = CheckState.Checked;
                f.BeginInvoke((Action)Dialogs.All(f).OfType<SimpleButton>().Single(b => b.Name == "but_Select").PerformClick);
            });
            Assert.Equal("Horizonte und Linienzug auswählen|", shown.Single());
            Assert.True(picked);
            Assert.Same(planum, chosen.Single());
            var de = new CultureInfo("de-DE");
            Assert.Equal(2, line.GetSegCount());
            GeoPoint a = new GeoPoint(), b = new GeoPoint(), c = new GeoPoint();
            Assert.True(line.GetSegPoints(0, ref a, ref b) && line.GetSegPoints(1, ref b, ref c));
            Assert.Equal(new[] { "1,0 1,0", "4,0 1,0", "4,0 3,0" }, new[] { a, b, c }.Select(v => v.X.ToString("F1", de) + " " + v.Y.ToString("F1", de)));
        }
    }
}
