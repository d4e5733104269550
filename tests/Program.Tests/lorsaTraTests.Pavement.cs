using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// The 3D pavement editor of the main window ("Verkehrsfläche bearbeiten") and its tabs.
    /// </summary>
    public class lorsaTraPavementTests : IClassFixture<lorsaTraStart>, IDisposable
    {
        private readonly lorsaTraStart _start;
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly torviVik.GARVOTOR_Oberbau _layers = new torviVik.GARVOTOR_Oberbau("Fahrbahn");
        private Form _editor;

        public lorsaTraPavementTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        public void Dispose()
        {
            _editor?.Dispose();
            torviVik.GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Remove(_layers.ID);
            Thread.CurrentThread.CurrentCulture = _culture;
        }

        /// <summary>A line of the project's standard line group through the given plan points.</summary>
        private static torvaRel.CommonDataNamedLine Line(string name, params double[] xy)
        {
            var line = new torvaRel.CommonDataNamedLine { Name = name };
            for (int i = 0; i < xy.Length; i += 2)
                line.AddNewPoint(xy[i], xy[i + 1], 100);
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetStandardLinegroup().LineList.Add(line);
            return line;
        }

        /// <summary>
        /// A new pavement bordered by a 20 m square, opened as the 3D-body ribbon opens it, with a
        /// layer definition present; returns the editor.
        /// </summary>
        private lorsaTra.xCtrlPavement3D OpenPavement(string project, out priteRia.Pavement3D pavement)
        {
            _start.Open(project, true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            torviVik.GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Add(_layers.ID, _layers);
            pavement = new priteRia.Pavement3D();
            pavement.PavementSideDescription.AddBorderLine(pavement, Line("Rand", 0, 0, 20, 0, 20, 20, 0, 20, 0, 0));
            var ribbon = lorsaTra.Basis.xRibbonBasis3DKoerper._Instance;
            ribbon.GetType().GetMethod("OpenPavemtCtrl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ribbon, new object[] { pavement, true });
            var editor = Application.OpenForms.Cast<Form>().SelectMany(f => Dialogs.All(f)).OfType<lorsaTra.xCtrlPavement3D>().Last();
            _editor = editor.ParentForm;
            return editor;
        }

        /// <summary>
        /// The holes tab: a closed line inside the border, picked in the main window's graphic,
        /// becomes an inner border of the pavement and is listed; deleting it empties the list.
        /// </summary>
        [Fact]
        public void Holes_PickedClosedLineInsideBorderBecomesHole_DeleteRemovesIt()
        {
            var editor = OpenPavement("Aussparung", out var pavement);
            var hole = Line("Loch", 5, 5, 10, 5, 10, 10, 5, 10, 5, 5);
            caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
            torvaRel.CommonDataLineTool.UpdateProjectDataNodes();
            var tab = Named<lorsaTra.Bauteile3D.xCtrlPAvement3DHoles>(editor, "xCtrlPAvement3DHoles1");

            var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
            {
                caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Named<SimpleButton>(tab, "butAdd").PerformClick();
            }, 7.5, 5));
            Assert.Empty(shown);
            Assert.Same(hole, pavement.InnerBoderList.Single().OriginalLine);
            var list = Named<ListBoxControl>(tab, "listBoxHoles");
            Assert.Equal(1, list.ItemCount);

            list.SelectedIndex = 0;
            Named<SimpleButton>(tab, "butDel").PerformClick();
            Assert.Empty(pavement.InnerBoderList);
            Assert.Equal(0, list.ItemCount);
        }

        /// <summary>
        /// The breakline tab: a line of the project picked in the main window's graphic becomes a
        /// contour line of the pavement and is listed; deleting it empties the list. Beside the
        /// holes tab's pick, it is the second graphic pick of the class's process.
        /// </summary>
        [Fact]
        public void Breaklines_PickedLineBecomesContour_DeleteRemovesIt()
        {
            var editor = OpenPavement("Bruchkante", out var pavement);
            var contour = Line("Kante", 2, 15, 18, 15);
            caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
            torvaRel.CommonDataLineTool.UpdateProjectDataNodes();
            var tab = Named<lorsaTra.Bauteile3D.xCtrlPavement3DBreaklines>(editor, "xCtrlPavement3DBreaklines1");

            var shown = Dialogs.Answer(() => lorsaTraTests.ClickInMainView(_start, () =>
            {
                caltaBex.projectManagermentInterface.PerformGraphicRefresh();
                for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Named<SimpleButton>(tab, "butAdd").PerformClick();
            }, 10, 15));
            Assert.Empty(shown);
            Assert.Same(contour, pavement.ContourList.Single().InternalLine);
            var list = Named<ListBoxControl>(tab, "listBoxContours");
            Assert.Equal(1, list.ItemCount);

            list.SelectedIndex = 0;
            Named<SimpleButton>(tab, "butDel").PerformClick();
            Assert.Empty(pavement.ContourList);
            Assert.Equal(0, list.ItemCount);
        }

        /// <summary>
        /// The editor's creation from volumes (a button of beta builds): the volume group chosen in
        /// its filter window gives a new pavement bordered by the outline of the group's tops.
        /// </summary>
        [Fact]
        public void CreateFromVolumes_ChosenGroupGivesPavementOnItsOutline()
        {
            var editor = OpenPavement("AusVolumen", out var old);
            zendaZa.VolumeObjectStorage.Default.AddVolumeObject(lorsaTraBase3DTests.Box("Platte", 0, 0, 0, 10, 2, 1));
            Named<ComboBoxEdit>(editor, "comboLayerDef").SelectedItem = _layers;
            var shown = Dialogs.Answer(Named<SimpleButton>(editor, "butCreate").PerformClick, f =>
            {
                var filter = All(f).OfType<lorsaTra.xCtrlPavement3DFilter>().Single();
                var list = Named<ListBoxControl>(filter, "listBoxGroups");
                Assert.Equal(1, list.ItemCount);
                list.SelectedIndex = 0;
                Named<SimpleButton>(filter, "butOK").PerformClick();
            });
            Assert.Single(shown);

            var pavement = (priteRia.Pavement3D)typeof(lorsaTra.xCtrlPavement3D).GetField("localPavement", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(editor);
            Assert.NotSame(old, pavement);
            var border = pavement.PavementSideDescription.GetLineList().SelectMany(l => l.VertexList).ToList();
            Assert.Equal((0.0, 10.0, 0.0, 2.0), (border.Min(v => v.X), border.Max(v => v.X), border.Min(v => v.Y), border.Max(v => v.Y)));
            Assert.All(border, v => Assert.True(v.X == 0 || v.X == 10 || v.Y == 0 || v.Y == 2));
        }

        /// <summary>
        /// The routes tab lists the routes the pavement holds when the editor opens; deleting the
        /// selected one removes it from the pavement and the list.
        /// </summary>
        [Fact]
        public void Routes_ListedOnOpen_DeleteRemovesSelected()
        {
            _start.Open("Routen", true);
            torviVik.GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Add(_layers.ID, _layers);
            var pavement = new priteRia.Pavement3D();
            pavement.PavementSideDescription.AddBorderLine(pavement, Line("Rand", 0, 0, 20, 0, 20, 20, 0, 20, 0, 0));
            foreach (string name in new[] { "Spur 1", "Spur 2" })
            {
                var route = new priteRia.Pavement3D_Route(pavement) { Name = name };
                route.SetAxis(Line(name, 2, 10, 18, 10));
                pavement.AddRoute(route);
            }
            var ribbon = lorsaTra.Basis.xRibbonBasis3DKoerper._Instance;
            ribbon.GetType().GetMethod("OpenPavemtCtrl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ribbon, new object[] { pavement, false });
            var editor = Application.OpenForms.Cast<Form>().SelectMany(f => Dialogs.All(f)).OfType<lorsaTra.xCtrlPavement3D>().Last();
            _editor = editor.ParentForm;
            Application.DoEvents();
            var tab = Named<lorsaTra.xCtrlPavement3DRoutes>(editor, "xCtrlPavement3DTracks1");
            var list = Named<ListBoxControl>(tab, "listBoxRoutes");
            Assert.Equal(2, list.ItemCount);

            list.SelectedIndex = 1;
            Named<SimpleButton>(tab, "butDel").PerformClick();
            Assert.Equal(new[] { "Spur 1" }, pavement.RoutesList.Select(r => r.Name));
            Assert.Equal(1, list.ItemCount);
        }
    }
}
