using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of the main window that ended in empty shells: map import (OSM/WMS), BOQ code
    /// styles and the BIM coordinate system.
    /// </summary>
    public class lorsaTraMapObjectTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraMapObjectTests(lorsaTraStart start)
        {
            _start = start;
        }

        private static BarButtonItem Button(object ribbon, string name)
        {
            return (BarButtonItem)ribbon.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ribbon);
        }

        /// <summary>
        /// The ribbon's "BIM-Koordinaten": the values entered in its window are, after OK, the
        /// project's BIM coordinate system, which the CPIXML export's BIM offset reads.
        /// </summary>
        [Fact]
        public void BimCoordinates_Entered_AreTheExportOffset()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("BIM", true);
            Button(lorsaTra.xRibbonBasisEbenenverwaltung._Instance, "BasisEbenenBIMKoordinaten").PerformClick();
            var form = Application.OpenForms.OfType<garvotorForm>().Last(f => Dialogs.All(f).OfType<lorsaTra.xCtrlBimCoordSys>().Any());
            Dialogs.Named<SpinEdit>(form, "spinEditX").Value = 512345.5m;
            Dialogs.Named<SpinEdit>(form, "spinEditY").Value = 5432100.25m;
            Dialogs.Named<SpinEdit>(form, "spinEditAngle").Value = 12.5m;
            Dialogs.Named<SimpleButton>(form, "butOK").PerformClick();

            Assert.False(form.Visible);
            var offset = new solsaBex.UntransformBIMCoordinates();
            Assert.Equal(512345.5, offset.X);
            Assert.Equal(5432100.25, offset.Y);
            Assert.Equal(12.5, offset.AngleGon);
        }
    }
}
