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


        /// <summary>
        /// A line through the given points in the line group of that name, which becomes the
        /// current one, ready to be picked.
        /// </summary>
        private torvaRel.CommonDataNamedLine Line(string group, string name, params double[] xy)
        {
            var line = new torvaRel.CommonDataNamedLine { Name = name };
            for (int i = 0; i < xy.Length; i += 2) line.AddPoint(xy[i], xy[i + 1], 0, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            (source.CurrentLineGroup = source.GetOrCreateLineGroupByName(group)).LineList.Add(line);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            caltaBex.projectManagermentInterface.PerformGraphicRefresh();
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            return line;
        }

        static string Meshes(System.Collections.Generic.IReadOnlyList<valtenia.VectorGeometry.Triangle> q)
        {
            return string.Join(",", solvino.zalroRia.MeshMedic.SplitMeshes(q).Select(m => { var top = m.SelectMany(t => t.Points).Max(p => p.Z); var at = m.Where(t => t.Points.Any(p => p.Z == top)).ToList(); return m.Length + ":" + at.Count + ":" + at.Count(t => drareTra.TriangleExtension.CheckIsValid(t)); }));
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
            foreach (var body in new[] { lorsaTraBase3DTests.Box("Aushub", 0, 0, 0, 4, 4, 1), lorsaTraBase3DTests.Box("Nachbar", 10, 0, 0, 14, 4, 1) })
            {
                body.ComponentType = new solvino.zalroRia.garvotor_ComponentType { Category = solvino.ComponentTypeCategories.Erdbau };
                zendaZa.VolumeObjectStorage.Default.AddVolumeObject(body);
            }
            Line("Abrechnung", "Grenze", -1, -1, 5, -1, 5, 5, -1, 5, -1, -1);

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
                f.Close();
            });

            Assert.Equal(new[] { "übernahme der Construktions per Achse|" }, shown);
            var billing = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.GetBillingMainGroup();
            var part = zendaZa.garvotor_bauabschnitte.BillingPeriod.CreateStructure(billing).Single(p => p.AzID == "01").Parts.Single();
            Assert.Equal(16, part.CreatedVolumes.Single().Volume, 3);
        }

        /// <summary>
        /// The body list's "cut by another body": of the body 10 x 10 x 1 m chosen in the list, the
        /// part inside the cutting body picked in the panel (from x = 5 on) is taken away; 50 m³
        /// stay, from x = 0 to 5.
        /// </summary>
        [Fact]
        public void CutOnOther_CuttingBodyChosen_PartInsideRemoved()
        {
            _start.Open("Verschnitt", true);
            var body = lorsaTraBase3DTests.Box("Platte", 0, 0, 0, 10, 10, 1);
            zendaZa.VolumeObjectStorage.Default.AddVolumeObject(body);
            zendaZa.VolumeObjectStorage.Default.AddVolumeObject(lorsaTraBase3DTests.Box("Schnitt", 5, -1, -1, 15, 11, 2));
            var items = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Where(v => v.VolumeObject3D == body).ToList();

            lorsaTra.IslComponent3D_UI.CutOnOther(items);
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xCtrlCutOnOther>().Single();
            var cutBody = Named<ComboBoxEdit>(panel, "comboBoxEditCutBody");
            cutBody.SelectedItem = cutBody.Properties.Items.Cast<lorsaTra.Basis.selectElementBase>().Single(i => i.Displayname == "Schnitt");
            Assert.Empty(Dialogs.Answer(Named<SimpleButton>(panel, "simpleButtonOK").PerformClick));

            Assert.Equal(50, body.CalculateAndSetVolume(true), 6);
            Assert.Equal(5, body._Container.EnumerateAllTriangles().SelectMany(t => t.Points).Max(p => p.X), 6);
        }

        /// <summary>
        /// The body list's "cut by a line", with the lines of the current line group: the closed
        /// line of the group cuts the chosen body 10 x 10 x 1 m (the open one is passed over); once
        /// confirmed, the part inside the line, 50 m³, stands as a new body beside the original.
        /// </summary>
        [Fact]
        public void StampOut_LineGroup_InnerPartNewBody()
        {
            _start.Open("Stempel", true);
            var body = lorsaTraBase3DTests.Box("Platte", 0, 0, 0, 10, 10, 1);
            zendaZa.VolumeObjectStorage.Default.AddVolumeObject(body);
            Line("Stempel", "Stempel", -1, -1, 5, -1, 5, 11, -1, 11, -1, -1);
            Line("Stempel", "Offen", 0, 20, 10, 20);
            var before = zendaZa.VolumeObjectStorage.Default.VolumeObjects.ToList();

            lorsaTra.IslComponent3D_UI.CutVolumesByLine(zendaZa.VolumeObjectStorage.Default.VolumeObjects.Where(v => v.VolumeObject3D == body).ToList());
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xCtrlStampOut>().Single();
            var shown = Dialogs.Answer(Named<SimpleButton>(panel, "butLineGroup").PerformClick, f =>
            {
                if (f.Text != "GARVOTOR Baustellenmanager") { f.Close(); return; }
                Dialogs.All(f).OfType<SimpleButton>().First(b => b.DialogResult == DialogResult.Yes).PerformClick();
            });

            Assert.Equal("GARVOTOR Baustellenmanager|Änderungen jetzt übernehmen?", shown.Last());
            Assert.Equal(100, body.CalculateAndSetVolume(true), 6);
            var added = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Except(before).Single().VolumeObject3D;
            Assert.Equal(50, added.CalculateAndSetVolume(true), 6);
            Assert.EndsWith("_Stempel", added._Name);
        }

        /// <summary>
        /// The 3D bodies ribbon's tree: a tree "Linde" with a trunk 0.4 m wide and 2 m high and a
        /// conical top 3 m wide and 4 m high is placed on the point clicked in the graphic; trunk
        /// and top stand as bodies there, the top closed by the repair, 4 m of a 20-sided
        /// polygon of radius 1.5 m (27.81 m³).
        /// </summary>
        [Fact]
        public void Tree_PlacedOnClickedPoint_TrunkAndClosedTop()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("Baum", true);
            var before = zendaZa.VolumeObjectStorage.Default.VolumeObjects.ToList();
            Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance, "barButtonTree").PerformClick();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xCtrlDynamicTree>().Single();
            Named<TextEdit>(panel, "textEditName").Text = "Linde";
            Named<SpinEdit>(panel, "spinEditTrunkDiameter").Value = 0.4m;
            Named<SpinEdit>(panel, "spinEditTrunkHeight").Value = 2m;
            Named<SpinEdit>(panel, "spinEditTopDiameter").Value = 3m;
            Named<SpinEdit>(panel, "spinEditTopHeight").Value = 4m;
            Named<ComboBoxEdit>(panel, "comboBoxEditExtrusionType").SelectedItem = zendaZa.extrusionTypes.conical;
            // The second pair is never clicked (the pick ends with the first click); it moves the
            // point off the view's centre, where the border pick of the billing test clicked
            // last: the view takes no move to the pixel it was last at.
            Assert.Empty(Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, Named<SimpleButton>(panel, "butPlace").PerformClick, 20, 30, 21, 31)));

            var added = zendaZa.VolumeObjectStorage.Default.VolumeObjects.Except(before).Select(v => v.VolumeObject3D).ToList();
            Assert.Equal(new[] { "Tree - top of Tree Linde", "Tree - trunk of Tree Linde" }, added.Select(v => v._Name).OrderBy(n => n));
            var top = added.Single(v => v._Name.Contains("top"));
            var points = top._Container.EnumerateAllTriangles().SelectMany(t => t.Points).ToList();
            Assert.Equal(20, points.Average(p => p.X), 1);
            Assert.Equal(30, points.Average(p => p.Y), 1);
            Assert.True(solvino.zalroRia.MeshMedic.IsClosed(top._Container.EnumerateAllTriangles()));
            Assert.Equal(27.81, top.CalculateAndSetVolume(true), 2);
        }

        /// <summary>
        /// The 3D bodies ribbon's body editor: a line 30 m along X chosen in the graphic, a new
        /// macro station whose station is picked on the line at 12.3456 m shows it rounded to
        /// two decimals in the station field.
        /// </summary>
        [Fact]
        public void MacroStation_PickedOnLine_StationShownRounded()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("Makrostation", true);
            Line("Achsen", "Achse", 0, 0, 30, 0);
            Field<DevExpress.XtraBars.BarButtonItem>(lorsaTra.Basis.xRibbonBasis3DKoerper._Instance, "but_3DKoerperEdit").PerformClick();
            var panel = Dialogs.All(_start.Form).OfType<lorsaTra.Basis.xctrlVolumenAusMakro>().Single();
            try
            {
                Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, Named<SimpleButton>(panel, "but_LineSelection").PerformClick, 10, 0, 11, 1));
                Assert.Equal("Achse", Named<TextEdit>(panel, "textEdit_SelectedLine").Text);
                Named<SimpleButton>(panel, "but_AddStationMacro").PerformClick();
                Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, Named<SimpleButton>(panel, "but_StationMacroStationPicker").PerformClick, 12.3456, 0, 13, 1));

                Assert.Matches(@"^12,3\d$", Named<TextEdit>(panel, "txt_StationMacroStationValue").Text);
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
    }
}
