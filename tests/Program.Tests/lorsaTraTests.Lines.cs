using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Lines drawn in the main window's 2D graphic through the base module's line panel.
    /// </summary>
    public partial class lorsaTraTests
    {
        /// <summary>
        /// The user of the main window's 2D graphic: moves to and clicks the given world points
        /// (a NaN pair: Escape, an infinity pair: Return) while the action runs, with the graphic
        /// as the main window's start-up leaves it, then presses Escape.
        /// </summary>
        private void ClickInMainView(Action action, params double[] worldXY) => ClickInMainView(_start, action, worldXY);

        internal static void ClickInMainView(lorsaTraStart start, Action action, params double[] worldXY)
        {
            var view = (lorlaZa.SkiaGraphicDataView)start.Field<lorsaTra.Basis.xctrlMainView>("xctrlMainView").GetWindow2D().GetDataView();
            lorlaZa.graphicDataSource.ApplicationContextReady = true;
            caltaBex.projectManagermentInterface.MainApplicationStartupPhaseActive = false;
            // Zoomed to the clicked points, so that a pixel is at most a few millimetres.
            var x = worldXY.Where((v, i) => i % 2 == 0 && !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            var y = worldXY.Where((v, i) => i % 2 == 1 && !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            view.ZoomToExtents(new GeometrieManager.GeoExtents(new GeometrieManager.GeoPoint(x.Min() - 0.3, y.Min() - 0.3), new GeometrieManager.GeoPoint(x.Max() + 0.3, y.Max() + 0.3)));
            lorlaVexTests.WaitDrawn(view);
            // Drawn on the UI thread: the view's render task and a module's drawing at once break
            // each other's enumeration.
            bool threads = view.DisableMultiThreading;
            view.DisableMultiThreading = true;
            // The cursor comes into the view from the panel, over its corner: the view drops a move
            // to the pixel before its current one, and a single point is zoomed to the view's
            // centre, where another test's pick may have left the cursor.
            view.PerformEventMouseMove(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
            view.PerformEventMouseMove(new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
            try { lorlaVexTests.Clicks(() => view, action, worldXY); }
            finally
            {
                view.DisableMultiThreading = threads;
                lorlaZa.graphicDataSource.ApplicationContextReady = false;
                caltaBex.projectManagermentInterface.MainApplicationStartupPhaseActive = true;
                for (int i = 0; i < 40; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
        }

        /// <summary>
        /// The base ribbon's "Linie erstellen" docks the line panel; its free construction takes
        /// the points clicked in the main window's graphic (each asks for its height, here
        /// closed), and Escape ends the line, which the current line group then holds.
        /// </summary>
        [Fact]
        public void LineCreate_RibbonPanel_ClickedPointsBecomeLine()
        {
            _start.Open("Linien", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR);
            var button = _start.Field<RibbonControl>("ribbonControl").PageCategories.GetCategoryByName("easyGR").Pages.Cast<RibbonPage>()
                .SelectMany(p => p.Groups.Cast<RibbonPageGroup>()).SelectMany(g => g.ItemLinks.Cast<BarItemLink>())
                .Select(l => l.Item).OfType<BarButtonItem>().First(i => i.Caption == "Linie erstellen");
            button.PerformClick();
            var panel = lorsaTra.Basis.xctrlKonstruktionLinienzugAnlegenStart._Instance;
            Assert.Contains(panel, _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.Cast<Control>());

            // The group chosen in the line store panel.
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            int count = lines.GetLineCount();
            var free = (DevExpress.XtraEditors.CheckButton)Dialogs.All(panel).Single(c => c.Name == "checkButtonFrei");
            var shown = Dialogs.Answer(() => ClickInMainView(free.PerformClick, 0, 0, 4, 0, 4, 2));

            Assert.Equal(new[] { "Heights|", "Heights|", "Heights|" }, shown);
            Assert.Equal(count + 1, lines.GetLineCount());
            var de = new System.Globalization.CultureInfo("de-DE");
            Assert.Equal(new[] { "0,00 0,00", "4,00 0,00", "4,00 2,00" }, lines.GetLineAt(count).VertexList.Select(v => v.X.ToString("F2", de) + " " + v.Y.ToString("F2", de)));
            _start.Form.clearControlsDockPanel(false);
        }
    }
}
