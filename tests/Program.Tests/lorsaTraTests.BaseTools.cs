using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lorsaTra.Basis.Filter.UI;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Tools of the base module's volume management (012) in the main window.
    /// </summary>
    public partial class lorsaTraBaseToolsTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraBaseToolsTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>
        /// A closed body of four triangles (a tetrahedron at height z) in the volume storage.
        /// </summary>
        private static zalroRia.VolumeObject3DStorageItem AddBody(string name, double z)
        {
            var body = new zalroRia.VolumeObject3D { _Name = name };
            var c = body._Container;
            var p = new[] { c.AddNewPoint(0, 0, z), c.AddNewPoint(4, 0, z), c.AddNewPoint(0, 4, z), c.AddNewPoint(0, 0, z + 4) };
            c.AddTriangle(p[0], p[2], p[1]);
            c.AddTriangle(p[0], p[1], p[3]);
            c.AddTriangle(p[1], p[2], p[3]);
            c.AddTriangle(p[2], p[0], p[3]);
            zendaZa.VolumeObjectStorage.Default.AddVolumeObject(body);
            return zendaZa.VolumeObjectStorage.Default.VolumeObjects.Single(v => v.VolumeObject3D == body);
        }

        /// <summary>
        /// Opens the volume management with the item selected, as the body's context menu in the
        /// main view does.
        /// </summary>
        private static xctrlVolumeObjectFilter OpenManagement(zalroRia.VolumeObject3DStorageItem item)
        {
            Dialogs.Answer(() => xctrlVolumeObjectFilter.ShowVolumeManagement(new[] { item }));
            return xctrlVolumeObjectFilter.Current;
        }


        /// <summary>
        /// "Verschiebung in Z-Richtung" of the volume management: the shift typed into its dialog
        /// raises the selected body's points; text that is no number moves nothing.
        /// </summary>
        [Fact]
        public void VolumeManagement_MoveDeltaZ_ShiftsSelectedBody()
        {
            _start.Open("DeltaZ", true);
            var item = AddBody("Sockel", 10);
            var filter = OpenManagement(item);
            try
            {
                var move = Field<DevExpress.XtraBars.BarButtonItem>(filter, "barButtonMoveDeltaZ");
                Action<Form> enter(string text) => f =>
                {
                    var ctrl = Dialogs.All(f).OfType<xctrlPointTransformDeltaZ>().Single();
                    Dialogs.All(ctrl).OfType<DevExpress.XtraEditors.TextEdit>().Single().Text = text;
                    Dialogs.All(ctrl).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                    if (f.Visible) f.Close();
                };
                Assert.Single(Dialogs.Answer(move.PerformClick, enter("abc")));
                Assert.Equal(new[] { 10.0, 10, 10, 14 }, item.VolumeObject3D._Container.PointList.Select(p => p.Z));

                Assert.Single(Dialogs.Answer(move.PerformClick, enter("1,5")));
                Assert.Equal(new[] { 11.5, 11.5, 11.5, 15.5 }, item.VolumeObject3D._Container.PointList.Select(p => p.Z));
            }
            finally
            {
                filter.ParentForm.Close();
            }
        }

        /// <summary>
        /// "Kreis auflösen" docks its panel; the line clicked in the main window's graphic (a
        /// straight piece, then a half circle of radius 5) has its arc replaced by straight pieces
        /// within the stitch entered.
        /// </summary>
        [Fact]
        public void LineCircleResolve_PickedLineArcBecomesStraightPieces()
        {
            _start.Open("KreisAufloesen", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            var line = new torvaRel.CommonDataNamedLine { Name = "Bogen" };
            foreach (var (x, r) in new[] { (0.0, 0.0), (10.0, 5.0), (20.0, 0.0) })
                line.VertexList.Add(new torvaRel.CommonDataLineVertex(new GeometrieManager.GeoPoint3D(x, 0, 100)) { Radius = r });
            lines.LineList.Add(line);
            ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
            try
            {
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.DisplayCreateControlToReplaceCircles();
                var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xctrlKonstruktionLinienzugKreisAufloesen>().Single();
                T Named<T>(string name) where T : Control => Dialogs.All(panel).OfType<T>().Single(c => c.Name == name);

                Assert.Empty(Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, Named<DevExpress.XtraEditors.SimpleButton>("simpleButtonLinie").PerformClick, 5, 0)));
                Assert.Equal("Bogen", Named<DevExpress.XtraEditors.TextEdit>("textEditLinie").Text);
                Named<DevExpress.XtraEditors.SpinEdit>("spinEditStich").Value = 0.05m;
                Named<DevExpress.XtraEditors.SimpleButton>("simpleButtonBerechnen").PerformClick();

                Assert.True(line.VertexList.Count > 5);
                Assert.DoesNotContain(line.VertexList, v => v.IsArc());
                Assert.Equal((0.0, 0.0), (line.VertexList[0].X, line.VertexList[0].Y));
                Assert.Equal((20.0, 0.0), (Math.Round(line.VertexList.Last().X, 6), Math.Round(line.VertexList.Last().Y, 6)));
                // The arc's points lie on the circle round (15, 0), its chords within the stitch.
                var arc = line.VertexList.Skip(1).ToList();
                Assert.All(arc, v => Assert.Equal(5.0, Math.Sqrt((v.X - 15) * (v.X - 15) + v.Y * v.Y), 6));
                Assert.All(arc.Zip(arc.Skip(1), (a, b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y))),
                    chord => Assert.True(5 - Math.Sqrt(25 - chord * chord / 4) <= 0.05 + 1e-9));
            }
            finally
            {
                lines.LineList.Remove(line);
                _start.Form.clearControlsDockPanel(false);
            }
        }

        /// <summary>
        /// "Segmentierung Kreis" docks its panel; the centre clicked in the main window's graphic
        /// gets a circle of the entered radius as a closed line of the entered number of vertices,
        /// the first at the entered start angle, in the current line group.
        /// </summary>
        [Fact]
        public void SegmentedCircle_PickedCentreGivesClosedLine()
        {
            _start.Open("Kreis", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            int count = lines.GetLineCount();
            try
            {
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.CreateCircle();
                var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xCtrlSegmentedCircle>().Single();
                T Named<T>(string name) where T : Control => Dialogs.All(panel).OfType<T>().Single(c => c.Name == name);
                Named<DevExpress.XtraEditors.SpinEdit>("spinEditRadius").Value = 3m;
                Named<DevExpress.XtraEditors.SpinEdit>("spinEditSegmente").Value = 8m;
                Named<DevExpress.XtraEditors.SpinEdit>("spinEditStartwinkel").Value = 90m;

                Assert.Empty(Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, Named<DevExpress.XtraEditors.SimpleButton>("simpleButtonMittelpunkt").PerformClick, 10, 20)));

                Assert.Equal(count + 1, lines.GetLineCount());
                var circle = lines.GetLineAt(count);
                Assert.True(circle.IsClosed());
                Assert.Equal(8, circle.VertexList.Select(v => (Math.Round(v.X, 3), Math.Round(v.Y, 3))).Distinct().Count());
                Assert.Equal(10, circle.VertexList[0].X, 1);
                Assert.Equal(23, circle.VertexList[0].Y, 1);
                Assert.All(circle.VertexList, v => Assert.Equal(3, Math.Sqrt((v.X - 10) * (v.X - 10) + (v.Y - 20) * (v.Y - 20)), 1));
            }
            finally
            {
                _start.Form.clearControlsDockPanel(false);
            }
        }

        /// <summary>
        /// The free tags cell of the volume management's grid opens its list editor, seeded with
        /// the focused body's tags; the lines accepted there become the selected body's tags.
        /// </summary>
        [Fact]
        public void VolumeManagement_FreeTagsEdited_SetOnSelectedBody()
        {
            _start.Open("Merkmale", true);
            var item = AddBody("Wand", 0);
            item.VolumeObject3D.FreeTagValues = new List<string> { "Alt" };
            var filter = OpenManagement(item);
            try
            {
                var grid = Field<xctrlVolumeObject3DFilterGrid>(filter, "volumeObject3DFilterGrid");
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(grid, "volumeObjectGridView");
                Assert.Equal(new[] { item }, grid.GetCurrentlySelectedItems());
                view.FocusedRowHandle = view.GetSelectedRows().Single();
                view.FocusedColumn = Field<DevExpress.XtraGrid.Columns.GridColumn>(grid, "gridColumnFreeTags");
                view.ShowEditor();
                Application.DoEvents();
                var cell = Assert.IsType<DevExpress.XtraEditors.PopupContainerEdit>(view.ActiveEditor);
                cell.ShowPopup();
                Application.DoEvents();
                var editor = Dialogs.All(cell.Properties.PopupControl).OfType<xctrlStringCollectionEditor>().Single();
                var memo = Dialogs.All(editor).OfType<DevExpress.XtraEditors.MemoEdit>().Single();
                Assert.Equal("Alt", memo.Text);

                memo.Text = "Nord" + Environment.NewLine + Environment.NewLine + " Keller ";
                Dialogs.All(editor).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                Assert.Equal(new[] { "Nord", "Keller" }, item.VolumeObject3D.FreeTagValues);
            }
            finally
            {
                filter.ParentForm.Close();
            }
        }

        /// <summary>
        /// "Ebene bearbeiten" (as the construction-stage ribbon runs it) of a plain with a spatial criterion:
        /// confirming the panel unchanged keeps the plain's criterion and type.
        /// </summary>
        [Fact]
        public void PlainEdited_Confirmed_CriterionKept()
        {
            _start.Open("EbeneBearbeiten", true);
            var modul = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance;
            var plain = modul.AddPlainDirectly(modul.GetOrCreateMainGroup("Bau"), "Baufeld");
            var criterion = new welteRa.GARVOTOR_RK("Baufeld", welteRa.GARVOTOR_RK.Kriterientyp.frei);
            welteRa.GARVOTOR_RKs._Instance.RKList.Add(criterion);
            plain.SetInternalPlainProperties(criterion, zendaZa.garvotor_bauabschnitte.Bauabschnitt_EbeneType.Kostenträger);
            modul.SetCurrentObject(plain);

            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowEditEbene();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.Basis.xctrlBasisBauabschnittEbene>().Single();
            Dialogs.Answer(Named<DevExpress.XtraEditors.SimpleButton>(panel, "simpleButton_Okay").PerformClick);

            var layer = (zendaZa.isl_bauabschnitte.Bauabschnitt_PlainProperties)typeof(zendaZa.isl_bauabschnitte.Bauabschnitt_Plain).GetProperty("Ebene_RK", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(plain);
            Assert.Same(criterion, layer.InternalRK);
            Assert.Equal(zendaZa.garvotor_bauabschnitte.Bauabschnitt_EbeneType.Kostenträger, plain.GetEbeneType());
        }
    }
}
