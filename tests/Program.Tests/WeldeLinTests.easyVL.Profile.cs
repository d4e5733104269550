/*
 * Builds a three-vertex supply pipe through the shared Fachkonzept and SupplyPipes singletons,
 * makes it the current object, and wires a 2D graphic view as the main window would before opening
 * the long-section window. The window is opened inside Dialogs.Answer, whose returned collection
 * must be empty. The test reads the grid's values and the rendered graphic. Because the singletons
 * and the static ApplicationContextReady flag outlive the test, the finally block resets the flag
 * and closes the form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using brisaVia;
using torvaRel;
using Xunit;

namespace Program.Tests
{
    public partial class WeldeLinTests
    {
        public partial class easyVL
        {
            /// <summary>
            /// Long section: the current supply pipe's section opens with a row per vertex,
            /// its 2D station, pipe height and ground 1.20 m above; its graphic draws the pipe.
            /// </summary>
            [Fact]
            public void LongSection_StationsAndHeights()
            {
                List<CommonDataNamedPoint> points = new List<CommonDataNamedPoint>
                {
                    new CommonDataNamedPoint(0, 0, 100), new CommonDataNamedPoint(30, 0, 100.3), new CommonDataNamedPoint(30, 40, 99.9)
                };
                // The measure type is set before CreatePipe so that the pipe is created with it.
                SupplyPipes._Instance.myMeasureType = solsaBex.isl_interface_VL_Definition.MeasureType.pipe;
                // The 1.2 passed here is the ground offset checked below: every SoilElevation
                // equals the vertex height plus 1.2.
                Fachkonzept._Instance.CreatePipe("VL 8", "", 1.2, "<Keine>", points);
                WithTypePE200(SupplyPipes._Instance.GetPipeByName("VL 8"));
                Fachkonzept._Instance.SetCurrentObject(SupplyPipes._Instance.GetPipeByName("VL 8"), refreshAll: false);
                // As the main window: the graphic's user interface, and drawing once start-up is done.
                caltaBex.projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface = new lorlaZa.xctrlGraphicView2D.LocalGraphicWindowInterface2D { ViewWindow = new lorlaZa.xctrlGraphicView2D() };
                lorlaZa.graphicDataSource.ApplicationContextReady = true;
                Assert.Empty(Dialogs.Answer(() =>
                {
                    Fachkonzept._Instance.EditProfilePipe();
                    // Single() fails if the window did not open or opened twice.
                    Form form = Application.OpenForms.OfType<lorsaTra.easyVL.xfrmEasyVLLaengsschnitt>().Single();
                    // The window draws the pipe once it is shown.
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    try
                    {
                        var grid = Dialogs.All(form).OfType<DevExpress.XtraGrid.GridControl>().Single();
                        var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                        Assert.Equal(3, view.RowCount);
                        // Values are rounded to three decimals so sums such as 100.3 + 1.2 compare
                        // equal to 101.5 despite floating-point error.
                        double Cell(int row, string field) => System.Math.Round((double)view.GetRowCellValue(row, field), 3);
                        // Stations are cumulative 2D lengths that ignore z: 0, then 30 along x,
                        // then 30 + 40 = 70 along y.
                        Assert.Equal(new[] { 0, 30, 70.0 }, Enumerable.Range(0, 3).Select(r => Cell(r, nameof(ProfileSupplyPipeStation.DisplayStationValue))));
                        Assert.Equal(new[] { 100, 100.3, 99.9 }, Enumerable.Range(0, 3).Select(r => Cell(r, nameof(ProfileSupplyPipeStation.Height))));
                        Assert.Equal(new[] { 101.2, 101.5, 101.1 }, Enumerable.Range(0, 3).Select(r => Cell(r, nameof(ProfileSupplyPipeStation.SoilElevation))));
                        using (System.Drawing.Bitmap drawn = Dialogs.All(form).OfType<lorlaZa.graphicControl2D>().Single().RenderTransparent())
                            Assert.Contains(Enumerable.Range(0, drawn.Width * drawn.Height), i => drawn.GetPixel(i % drawn.Width, i / drawn.Width).A > 0);
                    }
                    finally
                    {
                        // The flag is cleared and pending messages are processed before the form
                        // closes, so the static state does not carry over to later tests.
                        lorlaZa.graphicDataSource.ApplicationContextReady = false;
                        for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        form.Close();
                    }
                }));
            }
        }
    }
}
