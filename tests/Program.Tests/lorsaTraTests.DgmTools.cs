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

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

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
    }
}
