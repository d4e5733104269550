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
using DevExpress.XtraEditors;
using GeometrieManager;
using solsaBex;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyDGM jobs of the main window whose panels the DGM connection of the main window
    /// (LocalDgmModuleUI) shows: started from the easyDGM ribbon, answered as the user does.
    /// </summary>
    public partial class lorsaTraDgmTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraDgmTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>A new project with the terrain module's ribbon active.</summary>
        private void NewProject(string name)
        {
            _start.Open(name, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyDGM);
        }

        /// <summary>A plane horizon over the square 0..size at height z.</summary>
        private static dgmHorizon Horizon(double size, double z, string name, string kz)
        {
            var ext = new GeoExtents3D();
            ext.ExtendByCoord(0, 0, z);
            ext.ExtendByCoord(size, size, z);
            return (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateHorizon(ext, name, kz, 0, 0, true);
        }

        /// <summary>Clicks the button of that field of the easyDGM horizon ribbon.</summary>
        private static Action Ribbon(string button)
        {
            return () =>
            {
                var ribbon = lorsaTra.xRibbonEasyDGM_Horizonte._Instance;
                ((DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyDGM_Horizonte).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ribbon)).PerformClick();
            };
        }

        private static T Named<T>(Control control, string name) where T : Control => Dialogs.All(control).OfType<T>().First(c => c.Name == name);

        /// <summary>Clicked from the dialog's own loop: a box shown within the answering timer's tick brings Mono down.</summary>
        private static void Click(Control control, string button) => control.BeginInvoke((Action)Named<SimpleButton>(control, button).PerformClick);

        /// <summary>
        /// The ribbon's "Löcher im REB schließen": in its panel two horizons are chosen and OK
        /// clicked; the module repairs them and writes them as the first REB file of the pair,
        /// with the triangles of both horizons under their Kennziffer.
        /// </summary>
        [Fact]
        public void RebRepair_TwoHorizonsChosen_PairWritten()
        {
            NewProject("RebReparatur");
            var ground = Horizon(10, 100, "Gelaende", "11");
            var planum = Horizon(10, 102, "Planum", "12");
            string file = Path.Combine(_start.Dir, "Paar.REB");
            var answered = new HashSet<Form>();
            var shown = Dialogs.Answer(Ribbon("but_REPAIR_REB"), f =>
            {
                if (f.Text == "Export REB")
                {
                    var one = Named<ComboBoxEdit>(f, "comboBoxEditHorizonONE");
                    var two = Named<ComboBoxEdit>(f, "comboBoxEditHorizonTWO");
                    one.EditValue = one.Properties.Items.Cast<dgmSelectionBase>().Single(s => s.GetHorizon() == ground);
                    two.EditValue = two.Properties.Items.Cast<dgmSelectionBase>().Single(s => s.GetHorizon() == planum);
                    if (answered.Add(f)) Click(f, "but_Select");
                }
                else if (f is XtraMessageBoxForm) f.DialogResult = DialogResult.Yes;
                else Dialogs.EnterFile(file)(f);
            });
            Assert.Equal("Export REB|", shown.First());
            string written = Path.Combine(_start.Dir, "Paar_1.REB");
            var lines = File.ReadAllLines(written);
            Assert.Equal(ground.GetPropertyTriangleCount(), lines.Count(l => l.StartsWith("P$D     11")));
            Assert.Equal(planum.GetPropertyTriangleCount(), lines.Count(l => l.StartsWith("P$D     12")));
        }
    }
}
