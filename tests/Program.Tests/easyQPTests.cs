using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using BELVOLIO.Datenhaltung;
using BELVOLIO.Fachkonzept;
using Xunit;

namespace Program.Tests
{
    // easyQP's main window cannot be built (its first designer resource key comes from the hidden
    // string store); these tests run the jobs whose logic needs no main window.
    public class easyQPTests
    {
        private static ArrayList StationSurface(string posName, string statID, double area, double controlValue)
        {
            // The entry form calculatePosSurfaces returns: surface, position, station id.
            return new ArrayList { new Surface(new List<SurfaceTool.namedGeopoint>(), area, 0.0, 0.0, controlValue), posName, statID };
        }

        [Fact]
        public void PositionVolumeBetweenTwoStationsAndBridgeToNextRange()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            ArrayList surfaces = new ArrayList
            {
                StationSurface("P1", "S1", 10.0, 0.99), StationSurface("P1", "S2", 14.0, 1.01),
                StationSurface("P1", "S3", 6.0, 1.0), StationSurface("P1", "S4", 8.0, 1.0),
            };
            Mengenberechnung mb = new Mengenberechnung(null);

            // Station values alternate id and chainage, as printList hands them on.
            ArrayList first = mb.calculatePosVolume(new ArrayList { "P1", new[] { "S1", "0", "S2", "20" } }, "P1", surfaces, true);
            Volume v = Assert.IsType<Volume>(Assert.Single(first));
            Assert.Equal(("S1", "S2", 240.0, "P1"), (v.StatID1, v.StatID2, v.VolumeAmount, v.PosName));
            Assert.Equal(1.0, v.AverageCorrect, 9);

            // The same position again further on: the gap from S2 (20) to S3 (40) is bridged first.
            ArrayList second = mb.calculatePosVolume(new ArrayList { "P1", new[] { "S3", "40", "S4", "60" } }, "P1", surfaces, false);
            Assert.Equal(2, second.Count);
            Volume bridge = (Volume)second[0], next = (Volume)second[1];
            Assert.Equal(("S2", "S3", 200.0), (bridge.StatID1, bridge.StatID2, bridge.VolumeAmount));
            Assert.Equal(("S3", "S4", 140.0, 1.0), (next.StatID1, next.StatID2, next.VolumeAmount, next.AverageCorrect));
        }

        [Fact]
        public void TwoSectionsAtOneChainageGiveZeroLengthPartThenNextPair()
        {
            ArrayList surfaces = new ArrayList { StationSurface("P1", "S1", 10.0, 1.0), StationSurface("P1", "S1", 12.0, 1.0), StationSurface("P1", "S2", 14.0, 1.0) };

            ArrayList result = new Mengenberechnung(null).calculatePosVolume(new ArrayList { "P1", new[] { "S1", "0", "S2", "20" } }, "P1", surfaces, false);

            Assert.Equal(2, result.Count);
            Volume same = (Volume)result[0], next = (Volume)result[1];
            Assert.Equal(("S1", "S1", 0.0), (same.StatID1, same.StatID2, same.VolumeAmount));
            // The pair is taken from the second section at S1: (12 + 14) / 2 * 20.
            Assert.Equal(("S1", "S2", 260.0), (next.StatID1, next.StatID2, next.VolumeAmount));
        }

        [Fact]
        public void PointWithTheSameXAsAnotherIsKeptWhenAHorizonIsSorted()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Tabellenverwaltung tabV = new Tabellenverwaltung(null);
            DataTable points = tabV.ActualDataSet.Tables.Add("horizontPoint");
            points.Columns.Add("horizont_id", typeof(int));
            foreach (string column in new[] { "station", "x", "y", "rein" })
                points.Columns.Add(column, typeof(string));
            // A vertical edge: the third point repeats the x of the second.
            points.Rows.Add(1, "1", "0,5", "6", "0");
            points.Rows.Add(1, "2", "0,1", "5", "0");
            points.Rows.Add(1, "3", "0,1", "7", "0");

            // The returned place is that of the point with x 0,5, last in x order.
            Assert.Equal(3, tabV.sortPointViewHorizon("1", "0,5"));

            DataRow[] sorted = points.Select("", "rein");
            Assert.Equal(new[] { "1", "2", "3" }, System.Array.ConvertAll(sorted, r => r["rein"].ToString()));
            Assert.Equal(new[] { (0.1, 5.0), (0.1, 7.0), (0.5, 6.0) },
                System.Array.ConvertAll(sorted, r => (System.Math.Round(double.Parse(r["x"].ToString()), 3), double.Parse(r["y"].ToString()))));
        }

        /// <summary>
        /// Two top horizons coupled where the upper one ends above a vertex of the lower one: the
        /// coupled horizon drops from that end onto the lower one just past the vertex.
        /// </summary>
        [Fact]
        public void CoupledHorizonDropsOntoTheLowerOneWhereTheUpperEndsAboveAVertex()
        {
            var upper = new List<SurfaceTool.namedGeopoint> { new SurfaceTool.namedGeopoint("1", 0, 10, ""), new SurfaceTool.namedGeopoint("2", 4, 10, "") };
            var lower = new List<SurfaceTool.namedGeopoint> { new SurfaceTool.namedGeopoint("3", 2, 0, ""), new SurfaceTool.namedGeopoint("4", 4, 0, ""), new SurfaceTool.namedGeopoint("5", 8, 0, "") };

            List<SurfaceTool.namedGeopoint> coupled = new SurfaceTool.Calc().createKoppelHor("flach", upper, lower, 0);

            Assert.Equal(new[] { (0.0, 10.0), (4.0, 10.0), (4.001, 0.0), (8.0, 0.0) }, coupled.ConvertAll(p => (System.Math.Round(p.Y, 6), System.Math.Round(p.Z, 6))).ToArray());
        }

        /// <summary>
        /// Steep case: the upper horizon runs along the lower one between two crossings, so no
        /// vertex of either lies between them; the coupled horizon joins the two crossings.
        /// </summary>
        [Fact]
        public void SteepCoupledHorizonJoinsCrossingsWithNoVertexBetween()
        {
            var upper = new List<SurfaceTool.namedGeopoint> { new SurfaceTool.namedGeopoint("1", 0, 2, ""), new SurfaceTool.namedGeopoint("2", 1, 0, ""), new SurfaceTool.namedGeopoint("3", 2, 0, ""), new SurfaceTool.namedGeopoint("4", 3, 2, "") };
            var lower = new List<SurfaceTool.namedGeopoint> { new SurfaceTool.namedGeopoint("5", 0, 0, ""), new SurfaceTool.namedGeopoint("6", 3, 0, "") };

            List<SurfaceTool.namedGeopoint> coupled = new SurfaceTool.Calc().createKoppelHor("steil", upper, lower, 0);

            Assert.Equal(new[] { (0.0, 2.0), (1.0, 0.0), (2.0, 0.0), (3.0, 2.0) }, coupled.ConvertAll(p => (System.Math.Round(p.Y, 6), System.Math.Round(p.Z, 6))).ToArray());
        }

        [Fact]
        public void DeletingAPointInTheMiddleRenumbersTheRestWithNoGap()
        {
            Tabellenverwaltung tabV = new Tabellenverwaltung(null);
            DataTable points = tabV.ActualDataSet.Tables.Add("Punkt");
            foreach (string column in new[] { "Horizont_ID", "Punktbedeutung", "x", "Punktnummer" })
                points.Columns.Add(column, typeof(string));
            points.Rows.Add("1", "A", "0", "1");
            points.Rows.Add("1", "B", "1", "2");
            points.Rows.Add("1", "C", "2", "3");

            tabV.deletePointFromDataSet("1", "B", "1", "0");

            Assert.Equal(new[] { "A 1", "C 2" }, System.Array.ConvertAll(points.Select(), r => r["Punktbedeutung"] + " " + r["Punktnummer"]));
        }

        /// <summary>
        /// The dialog on vertical and misplaced points of a conversion, shown over its progress bar
        /// (none where the conversion has none). Konvertierung reads the main window's
        /// configuration folder when built, so the dialog gets one made without its constructor.
        /// </summary>
        private static System.Windows.Forms.Form ShownVerticalDialog(BELVOLIO.Visualisierung.ProgressDialog bar)
        {
            System.Type konvType = typeof(Tabellenverwaltung).Assembly.GetType("BELVOLIO.Datenhaltung.Konvertierung");
            object konv = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(konvType);
            konvType.GetField("tmpProgressBar").SetValue(konv, bar);
            var dialog = (System.Windows.Forms.Form)System.Activator.CreateInstance(konvType.Assembly.GetType("BELVOLIO.Datenhaltung.VerticalDialog"),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { new ArrayList(), new ArrayList(), new ArrayList(), konv }, null);
            bar?.Show();
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void LogEditorThatCannotStartLeavesTheDialogAndTheProgressBarOpen()
        {
            using (var bar = new BELVOLIO.Visualisierung.ProgressDialog())
            using (System.Windows.Forms.Form dialog = ShownVerticalDialog(bar))
            {
                // There is no editor here: the user is told that no log is there.
                Assert.Single(Dialogs.Answer(() => Dialogs.Named<System.Windows.Forms.Button>(dialog, "buttonList").PerformClick()));

                Assert.False(bar.IsDisposed);
                Assert.True(dialog.Visible);
            }
        }

        [Fact]
        public void CancelClosesTheDialogOfAConversionWithNoProgressBar()
        {
            using (System.Windows.Forms.Form dialog = ShownVerticalDialog(null))
            {
                Dialogs.Named<System.Windows.Forms.Button>(dialog, "buttonCancel").PerformClick();

                Assert.False(dialog.Visible);
            }
        }
    }
}
