using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Base module panels on 3D bodies and construction stages that were empty placeholders
    /// (billing period, cut by another body or a line, repair, heaps), run from their ribbon
    /// commands behind the licence check.
    /// </summary>
    public class lorsaTraBaseVolumeTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraBaseVolumeTests(lorsaTraStart start)
        {
            _start = start;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// A closed box from (x0, y0, z0) to (x1, y1, z1), its faces turned outwards.
        /// </summary>
        private static zalroRia.VolumeObject3D Box(string name, double x0, double y0, double z0, double x1, double y1, double z1)
        {
            Func<double, double, double, zalroRia.TriangulationPoint> p = (x, y, z) => new zalroRia.TriangulationPoint(x, y, z);
            var c = new[] { p(x0, y0, z0), p(x1, y0, z0), p(x1, y1, z0), p(x0, y1, z0), p(x0, y0, z1), p(x1, y0, z1), p(x1, y1, z1), p(x0, y1, z1) };
            int[][] faces = { new[] { 0, 3, 2 }, new[] { 0, 2, 1 }, new[] { 4, 5, 6 }, new[] { 4, 6, 7 }, new[] { 0, 1, 5 }, new[] { 0, 5, 4 },
                new[] { 3, 7, 6 }, new[] { 3, 6, 2 }, new[] { 0, 4, 7 }, new[] { 0, 7, 3 }, new[] { 1, 2, 6 }, new[] { 1, 6, 5 } };
            var volume = new zalroRia.VolumeObject3D { _Name = name };
            volume._Container.ApplyData(faces.Select(f => new valtenia.VectorGeometry.Triangle(c[f[0]], c[f[1]], c[f[2]])).ToList());
            return volume;
        }

        /// <summary>
        /// A line of the current line group through the given points, ready to be picked.
        /// </summary>
        private torvaRel.CommonDataNamedLine Line(string name, params double[] xy)
        {
            var line = new torvaRel.CommonDataNamedLine { Name = name };
            for (int i = 0; i < xy.Length; i += 2) line.AddPoint(xy[i], xy[i + 1], 0, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            (source.CurrentLineGroup = source.GetStandardLinegroup()).LineList.Add(line);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            return line;
        }

        /// <summary>
        /// The construction-stage ribbon's new billing period: of two earth bodies 4 x 4 x 1 m, the
        /// one inside the border line picked in the graphic is offered and taken into the part
        /// area of period "01" in the billing variant, which then holds its 16 m³.
        /// </summary>
        [Fact]
        public void BillingPeriod_BorderPicked_BodyInsideTakenIntoPartArea()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("Abrechnung", true);
            foreach (var body in new[] { Box("Aushub", 0, 0, 0, 4, 4, 1), Box("Nachbar", 10, 0, 0, 14, 4, 1) })
            {
                body.ComponentType = new solvino.zalroRia.garvotor_ComponentType { Category = solvino.ComponentTypeCategories.Erdbau };
                zendaZa.VolumeObjectStorage.Default.AddVolumeObject(body);
            }
            Line("Grenze", -1, -1, 5, -1, 5, 5, -1, 5, -1, -1);

            Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasisBauabschnitt._Instance, "barButtonAdd_AZ").PerformClick();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xCtrlBasisBauabschnitt_AZ>().Single();
            Named<TextEdit>(panel, "textEdit_AZ").Text = "01";
            var categories = Named<ComboBoxEdit>(panel, "comboCategories");
            categories.SelectedItem = categories.Properties.Items.Cast<fennoNor.OwnEnumValue>().Single(v => (solvino.ComponentTypeCategories)v.EnumerationValue == solvino.ComponentTypeCategories.Erdbau);
            Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, Named<SimpleButton>(panel, "butSelect").PerformClick, 5, 2));
            var shown = Dialogs.Answer(Named<SimpleButton>(panel, "simpleButton_Okay").PerformClick, f =>
            {
                var list = Dialogs.All(f).OfType<CheckedListBoxControl>().SingleOrDefault();
                if (list == null) { f.Close(); return; }
                Assert.Equal(1, list.ItemCount);
                list.CheckAll();
                f.Close();
            });

            Assert.Equal(new[] { "übernahme der Construktions per Achse|" }, shown);
            var billing = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.GetBillingMainGroup();
            var part = zendaZa.garvotor_bauabschnitte.BillingPeriod.CreateStructure(billing).Single(p => p.AzID == "01").Parts.Single();
            Assert.Equal(16, part.CreatedVolumes.Single().Volume, 3);
        }
    }
}
