using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanbeTec;
using TorlaVia;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyOD ramps: axis drawn in the 2D graphic, stations on it, heights from its elevation.
    /// </summary>
    public partial class briraVikTests
    {
        /// <summary>
        /// A ramp whose axis (0,-10)-(10,-10)-(30,-10) is clicked as the surface definition
        /// starts it (apart from the vertices that the class's earlier cases leave at the origin in
        /// the GM and DGM modules, which a click takes), rising from 100 to 103; stations every 10 m from the ribbon's station panel get a
        /// point on either side at the axis height there; the elevation window sets the axis at
        /// station 10 to 102, and the stations and the triangulated ramp follow; a cross section
        /// gives the ramp its width and cross fall.
        /// </summary>
        [Fact]
        public void Od_RampStations_HeightsFromElevation_Triangulated()
        {
            WithOdPanels(docked =>
            {
                // The axis is drawn with the base line tool (without the main window's panels).
                var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance = new ixderen.LineDataFunctions.baseModuleLineEdit();
                try
                {
                    Assert.Empty(Dialogs.Answer(() => lorlaVexTests.RunWithClicks(() => Assert.True(Fachkonzept._Instance.SurfaceDefinition(false, "Rampe", "54",
                        GARVOTOR_Surface.SurfaceType.Rampe, null, "", "", 0, 0, 100, 103, false, null)), 0, -10, 10, -10, 30, -10)));
                }
                finally { ixderen.LineDataFunctions.baseModuleLineEdit._Instance = edit; }
                GARVOTOR_Surface ramp = Fachkonzept._Instance.ism._ActSurface;
                Fachkonzept._Instance.ShowStationDefinition();
                // Up to station 30 (the clicked axis ends within a pixel of it).
                Dialogs.All((Control)docked.Last()).OfType<NumericUpDown>().ElementAt(1).Value = 30;
                Dialogs.All((Control)docked.Last()).OfType<Button>().Single(b => b.Text == "Übernehmen").PerformClick();
                double[] Heights() => ramp._StationList.SelectMany(s => s._PointNameList.Select(n => System.Math.Round(ramp._SurfacePointList[n]._PositionZ, 2))).ToArray();
                Assert.Equal(new[] { 0.0, 10, 20, 30 }, ramp._StationList.Select(s => s._Station));
                Assert.Equal(new[] { 100.0, 100, 101, 101, 102, 102, 103, 103 }, Heights());

                Dialogs.Answer(Fachkonzept._Instance.ShowSurfaceAufrissEdit, f =>
                {
                    if (!(f is WelveTia.xfrmRampAufriss)) { f.Close(); return; }
                    var grid = Dialogs.All(f).OfType<DataGridView>().Single();
                    ((DataView)grid.DataSource)[1][GeomUtil.D3_POINT_Y] = 102.0;
                    Dialogs.All(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                Assert.Equal(102.0, ramp._MyAchse.VertexList[1].Z, 3);
                Assert.Equal(new[] { 100.0, 100, 102, 102, 102.5, 102.5, 103, 103 }, Heights());
                Fachkonzept._Instance.calcDGM();
                Assert.Equal(6, ramp.GetDGM().GetPropertyTriangleCount());
                Assert.Equal(102.25, HeightAt(ramp.GetDGM(), 15, -7), 2);

                // A cross section at station 15 from the ribbon's panel, 4 m wide, falling 5 % to the
                // left: the ramp narrows to it and tilts about its axis.
                Fachkonzept._Instance.ShowRampProfile();
                Control profile = (Control)docked.Last();
                foreach (var (name, text) in new[] { ("textEditVonStation", "15"), ("textEditBreite", "4"), ("textEditNeigung", "5") })
                    Dialogs.All(profile).Single(c => c.Name == name).Text = text;
                ((DevExpress.XtraBars.BarButtonItem)profile.GetType().GetField("barButtonItemQuerschnittAnlegen", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(profile)).PerformClick();
                Fachkonzept._Instance.calcDGM();
                Assert.Equal(8, ramp.GetDGM().GetPropertyTriangleCount());
                Assert.Equal(102.2, HeightAt(ramp.GetDGM(), 15, -9), 2);
                Assert.Equal(102.3, HeightAt(ramp.GetDGM(), 15, -11), 2);
                Assert.False(ramp.GetDGM().IF_GetZCoordOnPoint(new GeometrieManager.GeoPoint3D(15, -7, 0), out _));
            });
        }
    }
}
