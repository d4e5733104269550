/*
 * Tests for navigation settings kept in SQLite and for stake-out logic in Fachkonzept on points, a
 * line and a free stationing. Each test gets its own temporary folder and a fresh
 * NavigationData._Instance. The constructor sets both up and Dispose tears them down. Settings
 * tests build a database from the navigation.sql script, write to it with the save methods and
 * read it back into a second instance. Stake-out tests place a component in the singleton through
 * Component, set positions and a current destination, call one Fachkonzept method and check what
 * it wrote back into the singleton.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Data.Sqlite;
using privanex;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 031 privanex: the stake-out settings in SQLite, and the stake-out logic of
    /// Fachkonzept on points, a line and a free stationing.
    /// </summary>
    [Collection("privanex")]
    public class privanexTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own folder and
        /// its own navigation.db.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "privanex_" + Guid.NewGuid().ToString("N"));

        public privanexTests()
        {
            // The de-DE culture uses a comma as decimal separator, so values such as 22.5 and 1.85
            // are stored and read back under that culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(dir);
            // Fachkonzept and Component both work on this singleton, so each test starts from an
            // empty instance rather than one left by an earlier test.
            NavigationData._Instance = new NavigationData();
        }

        public void Dispose()
        {
            NavigationData._Instance = null;
            // Pooled SQLite connections can keep the database file open; clearing the pools lets
            // Directory.Delete remove it, and a remaining IOException is ignored.
            SqliteConnection.ClearAllPools();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>A settings database made from the schema that ships with 031.</summary>
        private string CreateDatabase()
        {
            string db = Path.Combine(dir, "navigation.db");
            using (var connection = new SqliteConnection("Data Source=" + db))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // The whole schema script runs as one command, so navigation.sql must sit in the
                // test output directory.
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "navigation.sql"));
                command.ExecuteNonQuery();
            }
            return db;
        }

        [Fact]
        public void Settings_AndRecentFiles_SavedAndReadBack()
        {
            string db = CreateDatabase();
            NavigationData data = NavigationData._Instance;
            data.DbFileName = db;
            data.SelectionRadius = 22.5;
            data.Messverzoegerung = 250;
            data.LogOutput = false;
            data.Stabhoehe = 1.85;
            data.Fp1 = "FP 101";
            // One file entry and one folder entry, with different times, so the folder flag and
            // the timestamp can both be checked after reading.
            data.recentFilesAndFolders.Add(new Recent("Baustelle A.nav", false, true, new DateTime(2026, 3, 2, 7, 30, 0), ".nav"));
            data.recentFilesAndFolders.Add(new Recent("Projekte", true, false, new DateTime(2026, 4, 1, 16, 0, 0), ""));
            data.saveDeviceOptionsToSQLite();
            data.saveRecentFilesToSQLite();

            // A separate instance instead of the singleton, so every asserted value can only come
            // from the database.
            NavigationData read = new NavigationData();
            read.DbFileName = db;
            read.readDataFromSQLite();

            Assert.Equal(22.5, read.SelectionRadius);
            Assert.Equal(250, read.Messverzoegerung);
            Assert.False(read.LogOutput);
            Assert.Equal(1.85, read.Stabhoehe);
            Assert.Equal("FP 101", read.Fp1);
            // Names are sorted because the test makes no assumption about the order in which the
            // rows are read.
            Assert.Equal(new[] { "Baustelle A.nav", "Projekte" }, read.recentFilesAndFolders.Select(r => r.name).OrderBy(n => n));
            Recent folder = read.recentFilesAndFolders.Single(r => r.name == "Projekte");
            Assert.True(folder.isFolder);
            Assert.Equal(new DateTime(2026, 4, 1, 16, 0, 0), folder.recentTime);
        }

        /// <summary>
        /// A stored prism type the device does not know makes the whole read fall back to the
        /// defaults, also for the values read before it.
        /// </summary>
        [Fact]
        public void Settings_UnknownPrismType_AllDefaults()
        {
            string db = CreateDatabase();
            using (var connection = new SqliteConnection("Data Source=" + db))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // The radius of 40 is written before the unknown prism type; the expected 15
                // afterwards shows that values read earlier are reset too.
                command.CommandText = "UPDATE appsettings SET selektionsradius = 40; UPDATE devicesettings SET prismentyp = 'BAP_UNBEKANNT'";
                command.ExecuteNonQuery();
            }
            NavigationData data = NavigationData._Instance;
            data.DbFileName = db;

            data.readDataFromSQLite();

            Assert.Equal(15, data.SelectionRadius);
            Assert.Equal("Tachymeter", data.Stationierungsmodus);
            Assert.Equal(2, data.Stabhoehe);
        }

        /// <summary>
        /// Adds the component to the list and selects it, because the stake-out methods look for
        /// points in the selected component.
        /// </summary>
        private static ComponentObject Component(params NavigationPoint[] points)
        {
            var component = new ComponentObject();
            component._Name = "Bauteil";
            component._PointList.AddRange(points);
            NavigationData._Instance.NavigationComponentList.Add(component);
            NavigationData._Instance.CurrentSelectedComponentObject = component;
            return component;
        }

        [Fact]
        public void StakeOut_NextPoint_NearestUnnavigated()
        {
            var p1 = new NavigationPoint(0, 0, 0, "", "P1", "1");
            var p2 = new NavigationPoint(3, 4, 2, "", "P2", "2");
            var p3 = new NavigationPoint(10, 0, 0, "", "P3", "3");
            Component(p1, p2, p3);
            NavigationData._Instance.CurrentPositionField = new NavigationPoint(0, 0, 0, "", "Standort", "0");
            NavigationData._Instance.CurrentSelectedDestinationObject = p1;
            // P1 is the current destination and is already staked out. From (0,0,0), P2 lies 5
            // horizontally (3-4-5 triangle) and P3 lies 10, so P2 is chosen. Its DeltaZ is 2 − 0 =
            // 2.
            p1.WasNavigatedTo = true;

            new Fachkonzept().getNextDestinationObjectFromCurrent();

            Assert.Same(p2, NavigationData._Instance.CalculatedDestinationPoint);
            Punktdistanz next = NavigationData._Instance.NextCalculatedPointsDeltaZ.Single();
            // Exactly 5 and not √29 ≈ 5.39, so the distance is horizontal and the height
            // difference is reported separately.
            Assert.Equal(5, next.Distanz);
            Assert.Equal(2, next.DeltaZ);
        }

        // Once every point is staked out, a new position finds no next point and is taken without a target.
        [Fact]
        public void StakeOut_AllPointsNavigated_PositionWithoutTarget()
        {
            var p1 = new NavigationPoint(0, 0, 0, "", "P1", "1");
            var p2 = new NavigationPoint(10, 0, 0, "", "P2", "2");
            Component(p1, p2);
            p1.WasNavigatedTo = true;
            p2.WasNavigatedTo = true;
            NavigationData data = NavigationData._Instance;
            data.PointSelektion = pointSelection.Punkte;
            data.CurrentSelectedDestinationObject = p2;
            // Both points are marked as staked out, so a point search from the field position
            // finds nothing to target.
            data.CurrentPositionBase = new NavigationPoint(0, -20, 0);
            data.CurrentPositionField = new NavigationPoint(5, 1, 0);

            new Fachkonzept().calculateValidDestinationPoint();

            Assert.Null(data.CalculatedDestinationPoint);
        }

        [Fact]
        public void StakeOut_Line_FootOnSegmentWithInterpolatedHeight()
        {
            var a = new NavigationPoint(0, 0, 0, "", "A", "1");
            var b = new NavigationPoint(10, 0, 10, "", "B", "2");
            var line = new NavigationPolyLine();
            line.addNavigationLine(a, b);
            ComponentObject component = Component(a, b);
            component._LineList.Add(line);
            // The foot of the perpendicular from (4,3) onto A(0,0)–B(10,0) is (4,0). It lies 4/10
            // of the way along, so its height is 0 + 0.4·10 = 4.
            NavigationData._Instance.CurrentPositionField = new NavigationPoint(4, 3, 4);
            NavigationData._Instance.CurrentSelectedDestinationObject = line;

            new Fachkonzept().getNextDestinationObjectFromCurrent();

            NavigationPoint target = NavigationData._Instance.CalculatedDestinationPoint;
            Assert.Equal(4, target._X, 6);
            Assert.Equal(0, target._Y, 6);
            Assert.Equal(4, target._Z, 6);
        }

        /// <summary>
        /// Distance and angle to each of the two known points are measured from the instrument
        /// position. The station is then computed back from those two measurements.
        /// </summary>
        [Fact]
        public void FreeStationing_TwoMeasuredPoints_StationFound()
        {
            NavigationData data = NavigationData._Instance;
            data.FirstPositioningPoint = new NavigationPoint(100, 200, 0);
            data.SecondPositioningPoint = new NavigationPoint(130, 210, 0);
            // The instrument stands at (110, 180); the measurements are taken from there.
            data.CurrentPositionBase = new NavigationPoint(110, 180, 0);
            var logic = new Fachkonzept();
            logic.calculateFirstDistanceAndArc();
            logic.calculateSecondDistanceAndArc();
            // The position is reset to the origin so the asserted (110,180) can only come from
            // getNewPosition.
            data.CurrentPositionBase = new NavigationPoint(0, 0, 0);

            // The returned distance is the one between the two known points: √(30² + 10²) ≈ 31.62.
            // leftToRight comes from this call and is passed on to getNewPosition.
            double distance = logic.calculatePositioningValues(out bool leftToRight);
            Assert.True(logic.getNewPosition(leftToRight));

            Assert.Equal(Math.Sqrt(30 * 30 + 10 * 10), distance, 6);
            Assert.Equal(110, data.CurrentPositionBase._X, 6);
            Assert.Equal(180, data.CurrentPositionBase._Y, 6);
        }
    }
}
