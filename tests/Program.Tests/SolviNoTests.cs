/*
 * Exercises the program's engineering libraries: plane geometry (intersections, offsets, inside
 * tests, arcs, unions), constrained triangulation of a DGM grid, volumes between surfaces, a
 * Helmert transformation, LandXML and GAEB round trips, text splitting and display-list files. A
 * second class covers application data: units, formulas and macros, style sets, a work week, PDF
 * reports on a saved template, and the licence start against a local HTTP listener. Both classes
 * switch the thread culture to German and create a temporary folder in the constructor, and
 * restore the culture and delete the folder in Dispose. xUnit builds a new instance for each test,
 * so this setup and teardown bracket every single test.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System;
using GeometrieManager;
using LandXML1_2;
using Microsoft.Win32;
using ObreDex;
using PdfSharp.Pdf.IO;
using RalleVia;
using Root.Reports;
using Xunit;
using caldero;
using easyLC;
using evmeTro;
using solvino.GAEB;
using solvino.garvotor_workTime;
using solvino.garvotor_easyLicenceCheck;
using solvino.zalroRia.BMMacros;
using solvino;
using zalroRia;

namespace Program.Tests
{
    /// <summary>
    /// Each test gets a fresh instance, so the culture switch, the DA11 module access and the
    /// temporary folder happen once per test.
    /// </summary>
    public class SolviNoTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the runner's
        /// culture before the constructor changes it, and Dispose can put it back.
        /// </summary>
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// A new GUID per instance gives every test its own folder, so tests never read each
        /// other's files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "SolviNoTests_" + Guid.NewGuid().ToString("N"));

        public SolviNoTests()
        {
            // German culture gives the decimal comma that the formatted and parsed values in these
            // tests are written with.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // The program's DA11 module (021) is the class factory a volume asks for its calculation link;
            // its first use installs it, as in the program.
            _ = callator.exportD11._Instance;
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            // The recursive delete removes whatever files a test left in its folder.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Reads xy as flat x,y pairs, so (0,0, 10,0) gives the points (0,0) and (10,0); the
        /// polyline is closed only when close is true.
        /// </summary>
        private static GeoObjectPolyline Polyline(bool close, params double[] xy)
        {
            var pl = new GeoObjectPolyline();
            for (int i = 0; i < xy.Length; i += 2) pl.AddPoint(xy[i], xy[i + 1]);
            if (close) pl.Close();
            return pl;
        }

        /// <summary>
        /// xUnit rounds both values to six decimal places before comparing, so 3.5355339 and 5/√2 =
        /// 3.53553390593… match.
        /// </summary>
        private static void AssertPoint(double x, double y, solsaBex.InterfacePointBase p)
        {
            Assert.Equal(x, p.X, 6);
            Assert.Equal(y, p.Y, 6);
        }

        // ---------- 1. Geometry ----------

        [Fact]
        public void Geometry_IntersectionsOffsetsAndInsideTests()
        {
            // One intersection tool is reused; the counts asserted below (1 after the arc, then 2
            // after the square, not 3) show that each FindCutPoint call replaces the cuts that
            // GetCutCount and GetCutPoint read.
            var gti = new GeoToolIntersection();
            GeoPoint cut;
            // line/line: crossing and parallel
            Assert.True(gti.FindCutPoint(new GeoLine(0, 0, 10, 10), new GeoLine(0, 10, 10, 0), GeoToolIntersection.PerformMode.OnlyAbsolutePoints, null, out cut));
            // The two diagonals of the 10 x 10 square cross at their midpoint, (5,5).
            AssertPoint(5, 5, cut);
            // Horizontal lines at y = 0 and y = 1 are parallel, so there is no cut even in
            // AllPoints mode.
            Assert.False(gti.FindCutPoint(new GeoLine(0, 0, 10, 0), new GeoLine(0, 1, 10, 1), GeoToolIntersection.PerformMode.AllPoints, null, out cut));

            // line/arc: quarter arc (0,5)-(5,0) round the origin; a line through it and one that stops short
            var arc = new GeoArc();
            // Create takes the start, the end and a signed radius; the centre is expected at the
            // origin, and the positive radius gives the clockwise arc, the opposite of the -5 case
            // further down.
            Assert.True(arc.Create(0, 5, 5, 0, 5));
            AssertPoint(0, 0, arc.CP);
            Assert.True(gti.FindCutPoint(new GeoLine(0, 0, 10, 10), arc, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, null, out cut));
            Assert.Equal(1, gti.GetCutCount());
            // The line y = x meets the circle of radius 5 at 45°, that is at (5/√2, 5/√2) ≈
            // (3.5355, 3.5355), which lies on the arc.
            AssertPoint(5 / Math.Sqrt(2), 5 / Math.Sqrt(2), cut);
            // This segment ends at (1,1), only √2 ≈ 1.41 from the centre, short of the arc at
            // radius 5, so there is no cut.
            Assert.False(gti.FindCutPoint(new GeoLine(0, 0, 1, 1), arc, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, null, out cut));

            // line/polyline: through a closed square, nearest to the sort point first; beside it nothing
            GeoObjectPolyline square = Polyline(true, 0, 0, 10, 0, 10, 10, 0, 10);
            // The vertical line x = 5, running from y = 15 to y = -5, crosses the top and bottom
            // edges; with the sort point at (5,15) the nearer cut (5,10) is returned in cut, and
            // (5,0) comes second at index 1.
            Assert.True(gti.FindCutPoint(new GeoLine(5, 15, 5, -5), square, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, new GeoPoint(5, 15), out cut));
            Assert.Equal(2, gti.GetCutCount());
            AssertPoint(5, 10, cut);
            AssertPoint(5, 0, gti.GetCutPoint(1));
            Assert.False(gti.FindCutPoint(new GeoLine(15, 15, 15, -5), square, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, null, out cut));

            // offsets: a line to the left, an open polyline to the left, a square inwards in either winding
            GeoLine left = new GeoLine(0, 0, 10, 0).CreateParallel(2);
            AssertPoint(0, 2, left.GetStartpoint());
            AssertPoint(10, 2, left.GetEndpoint());
            // Offsetting the open path (0,0)-(10,0)-(10,10) by 1 to its left moves the corner
            // inward to (9,1) and keeps three points: (0,1), (9,1) and (9,10).
            GeoObjectPolyline l = Polyline(false, 0, 0, 10, 0, 10, 10).CreateParallel(1);
            Assert.Equal(3, l.PL.Count);
            AssertPoint(0, 1, l.PL[0]);
            AssertPoint(9, 1, l.PL[1]);
            AssertPoint(9, 10, l.PL[2]);
            // The square is tried in both windings, the first counterclockwise and the second
            // clockwise, and the inner parallel must shrink it in each case.
            foreach (GeoObjectPolyline sq in new[] { square, Polyline(true, 0, 0, 0, 10, 10, 10, 10, 0) })
            {
                GeoObjectPolyline inner = sq.CreateInnerParallel(1);
                Assert.True(inner.isClosed());
                // Moving each side of the 10 x 10 square in by 1 leaves 8 x 8 = 64; Math.Abs makes
                // the check independent of any sign the area carries.
                Assert.Equal(64.0, Math.Abs(inner.CalculateArea()), 6);
                // The bounds 0.5 and 9.5 leave a margin around the expected corner values 1 and 9.
                Assert.All(inner.PL, p => Assert.True(p.X > 0.5 && p.X < 9.5 && p.Y > 0.5 && p.Y < 9.5));
            }

            // inside: a point in the square, one outside
            var inside = new GeoToolInside(Polyline(false, 0, 0, 10, 0, 10, 10, 0, 10));
            Assert.True(inside.CheckPointInside(new GeoPoint(5, 5)));
            Assert.False(inside.CheckPointInside(new GeoPoint(15, 5)));
        }

        [Fact]
        public void Geometry_ToleranceDirectionHolesAndOpenContour()
        {
            // lines touching at their ends count as connected under a standard tolerance, not as a cut
            var gti = new GeoToolIntersection { UseStandardTolerance = true, StandardTolerance = 0.01 };
            gti.SetData(new GeoLine(0, 0, 10, 0), new GeoLine(10, 0, 10, 10));
            Assert.False(gti.Perform());
            gti.SetData(new GeoLine(0, 0, 10, 0), new GeoLine(5, -5, 5, 5));
            Assert.True(gti.Perform());

            // a cut counts as "behind" only ahead of the line's own direction
            GeoPoint cut;
            // The line runs from (0,0) to (5,0), so the vertical at x = 8 lies ahead of its end
            // and is found at (8,0), while x = -3 lies behind its start and is not found.
            Assert.True(new GeoToolIntersection().FindCutPointBehind(new GeoLine(0, 0, 5, 0), new GeoLine(8, -5, 8, 5), out cut));
            AssertPoint(8, 0, cut);
            Assert.False(new GeoToolIntersection().FindCutPointBehind(new GeoLine(0, 0, 5, 0), new GeoLine(-3, -5, -3, 5), out cut));

            // first outline is the boundary, later ones are holes
            var outline = new GeoToolInside(Polyline(false, 0, 0, 10, 0, 10, 10, 0, 10));
            outline.AddLine(Polyline(false, 4, 4, 6, 4, 6, 6, 4, 6));
            Assert.True(outline.CheckPointInsideOutline(new GeoPoint(2, 2)));
            Assert.False(outline.CheckPointInsideOutline(new GeoPoint(5, 5)));
            Assert.False(outline.CheckPointInsideOutline(new GeoPoint(12, 5)));

            // an inner parallel needs a closed contour
            Exception ex = Assert.ThrowsAny<Exception>(() => Polyline(false, 0, 0, 10, 0, 10, 10).CreateInnerParallel(1));
            Assert.Contains("geschlossenen", ex.Message);
        }

        // An arc that passes north of its centre (direction angles 350 to 50 gon) is split into
        // points along itself, not along the rest of the circle.
        [Fact]
        public void Geometry_ArcAcrossNorthToPolyline()
        {
            // a = 5/√2 ≈ 3.5355, so the arc runs from (-a, a) to (a, a) on the circle of radius 5
            // over its top; the second polyline point must be (0,5), the midpoint of that short
            // arc, whereas the long way round would pass below the centre.
            double a = 5 / Math.Sqrt(2);
            var arc = new GeoArc();
            Assert.True(arc.Create(-a, a, a, a, 5));
            AssertPoint(0, 0, arc.CP);
            AssertPoint(0, 5, arc.createPolyline2D(2).PL[1]);
            AssertPoint(0, 5, arc.CreatePolyline2DKm(2).PL[1]);
        }

        [Fact]
        public void Geometry_CutBehindAnArcLiesPastItsEndInItsTurningDirection()
        {
            // counterclockwise quarter arc (5,0)-(0,5): a cut just past its end is behind it, one just before is not
            var ccw = new GeoArc();
            // The radius -5 gives the counterclockwise arc about (0,0) from (5,0) to (0,5).
            // Turning on past (0,5) reaches x < 0, so the line x = -1 cuts behind the arc; x = 1
            // meets the arc itself near (1, 4.9) and does not count.
            Assert.True(ccw.Create(5, 0, 0, 5, -5));
            AssertPoint(0, 0, ccw.CP);
            GeoPoint cut;
            Assert.True(new GeoToolIntersection().FindCutPointBehind(ccw, new GeoLine(-1, 0, -1, 10), out cut));
            Assert.False(new GeoToolIntersection().FindCutPointBehind(ccw, new GeoLine(1, 0, 1, 10), out cut));
            // the clockwise arc (0,5)-(5,0) turns the other way
            var cw = new GeoArc();
            // Going clockwise from (0,5) to (5,0) and on past the end leads below the x-axis, so y
            // = -1 cuts behind the arc, while y = 1 crosses the arc itself.
            Assert.True(cw.Create(0, 5, 5, 0, 5));
            Assert.True(new GeoToolIntersection().FindCutPointBehind(cw, new GeoLine(0, -1, 10, -1), out cut));
            Assert.False(new GeoToolIntersection().FindCutPointBehind(cw, new GeoLine(0, 1, 10, 1), out cut));
        }

        [Fact]
        public void Geometry_UnionOfTwoCrossingOutlines()
        {
            // two squares overlapping in a corner are joined into one outline of their combined area
            Func<double, double, GeoObjectPolyline3D> square = (x, y) =>
            {
                // Each square is a closed 3D polyline of side 10 at height 100, with its
                // lower-left corner at (x, y).
                var pl = new GeoObjectPolyline3D();
                foreach (var c in new[] { (0, 0), (10, 0), (10, 10), (0, 10) }) pl.AddPoint(new GeoPoint3D(x + c.Item1, y + c.Item2, 100));
                pl.Close();
                return pl;
            };
            var union = new GeoToolPl3DUnion();
            string msg;
            // Squares at (0,0) and (5,5) overlap in a 5 x 5 corner, so the union covers 100 + 100
            // - 25 = 175; msg carries the failure text into the assertion message.
            Assert.True(union.performUnion(square(0, 0), square(5, 5), 0.5, out msg), msg);
            Assert.True(union.resultPoly.Create2DPolyline().isClosed());
            Assert.Equal(175.0, Math.Abs(union.resultPoly.Create2DPolyline().CalculateArea()), 6);
        }

        [Fact]
        public void Geometry_CutOutlineFromEdgesKeepsEveryCorner()
        {
            // the four sides of a 10 x 10 square, as a cut hands them on, give its whole outline
            var c = new[] { (0, 0), (10, 0), (10, 10), (0, 10) }.Select(p => new valtenia.VectorGeometry.Point(p.Item1, p.Item2, 0)).ToList();
            // The % 4 wrap makes the last edge run from (0,10) back to (0,0); the polyline joined
            // from these edges must enclose 10 x 10 = 100, which fails if any corner is dropped.
            var edges = Enumerable.Range(0, 4).Select(i => new valtenia.VectorGeometry.Edge(c[i], c[(i + 1) % 4])).ToList();
            Assert.Equal(100.0, Math.Abs(TriangulationToolCutCommonData.TriangulationDataBase.CreateClosedPolylineByEdgeList2D(edges).CalculateArea()), 6);
        }

        // ---------- 2. Triangulation ----------

        // A 5x5 grid (0..4) built as the program builds a DGM horizon: search data over the extents,
        // points added with check, an optional constraint edge, then PerformTriangulation.
        private static constrainedTriangulationContainer Grid(Func<double, double, double> z, bool withEdge)
        {
            var dgm = new constrainedTriangulationContainer();
            // The extents span the grid's 0..4 and then grow by an offset of 1.0, so every point
            // added afterwards lies within the search data.
            var ext = new GeoExtents();
            ext.ExtendByCoord(0, 0);
            ext.ExtendByCoord(4, 4);
            ext.ExtendByOffset(1.0);
            dgm.InternalPointData.CreateSearchData(ext, 2000);
            // Adds 25 points, i and j each running 0..4, with heights from z(i, j).
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 5; j++)
                    dgm.InternalPointData.AddPointWithCheck(new GeoPoint3D(i, j, z(i, j)));
            if (withEdge)
            {
                var edge = new constrainedTriangulationEdge();
                // The constraint's end points go through AddPointWithCheck again; the later check
                // of 25 points shows that (0,0) and (2,1) are matched to the grid points already
                // there, so no duplicates are added.
                edge.AddNewVertex(dgm.InternalPointData.AddPointWithCheck(new GeoPoint3D(0, 0, z(0, 0))));
                edge.AddNewVertex(dgm.InternalPointData.AddPointWithCheck(new GeoPoint3D(2, 1, z(2, 1))));
                dgm.InternalEdgeData.AddEdge(edge);
            }
            // Called last, once every point and the constraint edge are registered in the
            // container.
            dgm.PerformTriangulation();
            return dgm;
        }

        [Fact]
        public void Triangulation_GridWithConstraintAndVolumeBetweenSurfaces()
        {
            constrainedTriangulationContainer top = Grid((x, y) => 3.0, true);
            // A 5 x 5 grid has 4 x 4 cells of two triangles each, 32 triangles covering 4 x 4 =
            // 16; GetDoubleArea gives twice a triangle's area, hence the halving.
            Assert.Equal(25, top.PointList.Count);
            var tris = top.GetUsedTriangleList();
            Assert.Equal(32, tris.Count);
            // (0,0)-(2,1) is not a grid diagonal, so a triangle with both points as corners shows
            // that the constraint edge was kept.
            Assert.Contains(tris, t => t.Points.Any(p => p.X == 0 && p.Y == 0) && t.Points.Any(p => p.X == 2 && p.Y == 1));
            Assert.Equal(16.0, tris.Sum(t => Math.Abs(t.GetDoubleArea()) / 2), 6);

            // The lower surface is z = 0.5x, rising from 0 to 2 over x = 0..4. Under the flat top
            // at 3 the depth is 3 - 0.5x, whose mean over the grid is 2, so the volume is 16 x 2 =
            // 32.
            constrainedTriangulationContainer bottom = Grid((x, y) => 0.5 * x, false);
            var vct = new VolumeCreationTool();
            string msg;
            Assert.True(vct.PerformWithTriangulations(top, bottom, "Aushub", Color.Brown, out msg), msg);
            Assert.True(vct.ResultVolume.TestVolume(out msg), msg);
            Assert.Equal(32.0, vct.ResultVolume._Container.CalculateVolume(), 6);
        }

        [Fact]
        public void Triangulation_ConstraintThroughAPointIsKeptOnBothSides()
        {
            // the break line (0,0)-(4,0) runs through the point (2,0); the points beside it make
            // the plain triangulation cross the line on both sides of that point
            var a = new valtenia.VectorGeometry.Point(0, 0, 0);
            var v = new valtenia.VectorGeometry.Point(2, 0, 0);
            var b = new valtenia.VectorGeometry.Point(4, 0, 0);
            var points = new valtenia.VectorGeometry.PointSet { a, v, b };
            foreach (double[] xy in new[] { new[] { 1, 0.4 }, new[] { 1.1, -0.5 }, new[] { 3.1, 0.45 }, new[] { 2.9, -0.35 } })
                points.Add(new valtenia.VectorGeometry.Point(xy[0], xy[1], 0));
            var cdt = new valtenia.ComputationalGeometry.ConstraintDelaunayTriangulation2d
            {
                TriangulationPoints = points,
                Constraints = new List<valtenia.VectorGeometry.Edge> { new valtenia.VectorGeometry.Edge(a, b) },
            };
            cdt.Triangulate(true);
            var tris = cdt.GetTriangles();
            Assert.Contains(tris, t => t.Points.Contains(a) && t.Points.Contains(v));
            Assert.Contains(tris, t => t.Points.Contains(v) && t.Points.Contains(b));
        }

        [Fact]
        public void Triangulation_LineFromOutsideIsFollowedFromWhereItEntersTheHull()
        {
            // the line enters the grid through its left side at y = 2.33 and leaves it through the corner point (2,4)
            constrainedTriangulationContainer dgm = Grid((x, y) => 3.0, false);
            dgm.SetCalculationData();
            // The line from (-1, 1.5) to (2, 4) has slope 2.5 / 3 ≈ 0.833, so at x = 0 it is at y
            // ≈ 2.33, between (0,2) and (0,3); a triangle on that stretch of the left edge must be
            // among the results.
            var tris = dgm.InternalCalculationData.TriangleSearchTool.GetTrianglesByLine(new GeoPoint3D(-1, 1.5, 0), new GeoPoint3D(2, 4, 0));
            Assert.Contains(tris, t => t.Original.Points.Any(p => p.X == 0 && p.Y == 2) && t.Original.Points.Any(p => p.X == 0 && p.Y == 3));
        }

        [Fact]
        public void Triangulation_VolumeDoesNotDependOnWhichSurfaceComesFirst()
        {
            // the lower surface given first takes the other normal branch
            var vct = new VolumeCreationTool();
            string msg;
            // These are the same surfaces as in the earlier volume test, passed in the other
            // order, and the volume must again be 32.
            Assert.True(vct.PerformWithTriangulations(Grid((x, y) => 0.5 * x, false), Grid((x, y) => 3.0, false), "Aushub", Color.Brown, out msg), msg);
            Assert.True(vct.ResultVolume.TestVolume(out msg), msg);
            Assert.Equal(32.0, vct.ResultVolume._Container.CalculateVolume(), 6);
        }

        [Fact]
        public void Triangulation_CopyOfAVolumeTakesAnotherMaterialAlone()
        {
            // a volume is copied, as pasting does, and the copy gets another material
            var vct = new VolumeCreationTool();
            string msg;
            Assert.True(vct.PerformWithTriangulations(Grid((x, y) => 3.0, false), Grid((x, y) => 0.5 * x, false), "Aushub", Color.Brown, out msg), msg);
            var soil = new GARVOTORMaterial(Color.Brown, "Boden");
            vct.ResultVolume._Material = soil;
            // The copy first shares the same material object; assigning it a new material must
            // leave the original's reference untouched.
            VolumeObject3D copy = vct.ResultVolume.createCopy(true);
            Assert.Same(soil, copy._Material);
            copy._Material = new GARVOTORMaterial(Color.Yellow, "Sand");
            Assert.Same(soil, vct.ResultVolume._Material);
        }

        [Fact]
        public void Triangulation_EdgesOnAnUprightPlaneAreSplitWhereTheyCross()
        {
            // a cross-section at a station lies in an upright plane, here x = 5; the two edges cross at (5, 2, 2)
            var plane = new valtenia.VectorGeometry.Plane(new valtenia.VectorGeometry.Point(5, 0, 0), new valtenia.VectorGeometry.Vector3d(0, 1, 0), new valtenia.VectorGeometry.Vector3d(0, 0, 1));
            var edges = new[]
            {
                new valtenia.VectorGeometry.Edge(new valtenia.VectorGeometry.Point(5, 0, 2), new valtenia.VectorGeometry.Point(5, 4, 2)),
                new valtenia.VectorGeometry.Edge(new valtenia.VectorGeometry.Point(5, 2, 0), new valtenia.VectorGeometry.Point(5, 2, 4)),
            };
            // The edge along y at z = 2 and the edge along z at y = 2 cross at (5,2,2); splitting
            // both there gives 4 edges, each ending at that point.
            var split = solvino.zalroRia.LineOffsetTriangulator.SelfIntersectOnPlane(edges, plane, out _);
            Assert.Equal(4, split.Count);
            Assert.All(split, e => Assert.Contains(e.Points, p => p.DistanceTo(new valtenia.VectorGeometry.Point(5, 2, 2)) < 1e-6));
        }

        [Fact]
        public void Triangulation_QtoFormulaWithSpaceBeforeOperatorTakesBodyValue()
        {
            var vct = new VolumeCreationTool();
            string msg;
            Assert.True(vct.PerformWithTriangulations(Grid((x, y) => 3.0, false), Grid((x, y) => 0.5 * x, false), "Aushub", Color.Brown, out msg), msg);
            // The extended triangulation is built before the formula asks the body for its values.
            vct.ResultVolume.AssureExtendedTriangulation();
            Assert.True(ComponentQTO_Tools.createFormula91("(Deckfläche) * 2", vct.ResultVolume, out string value, out msg), msg);
            // "Deckfläche" in parentheses, followed by a space, is replaced by the body's value,
            // 16 (the 4 x 4 plan area), written with three decimals and a decimal comma; the rest
            // of the formula is kept as typed.
            Assert.Equal("(16,000) * 2", value);
        }

        [Fact]
        public void Transformation_HelmertFitScalesTextSizeAndUndoesIt()
        {
            // new points are the old ones doubled, so the fit has scale 2 and a text grows with its drawing
            var pairs = new[] { (0.0, 0.0), (10.0, 0.0), (0.0, 10.0) }.Select(p => new zendaZa.PointPairTransform { OldX = p.Item1, OldY = p.Item2, NewX = 2 * p.Item1, NewY = 2 * p.Item2 }).ToList();
            var helmert = new galnono.transformationDefinitionHelmert(zendaZa.HelmertTransformation.GetTransformationParameters(pairs, false, out _));
            var text = new lorlaZa.displayObjectText2D { Size = 2.5 };
            text.Transform(helmert);
            Assert.Equal(5.0, text.Size, 6);
            text.Transform(helmert.CreateReverseTransformation());
            Assert.Equal(2.5, text.Size, 6);
        }

        // ---------- 3. LandXML ----------

        private const string LandXmlText =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
            "<LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\" version=\"1.2\" date=\"2026-12-14\" time=\"12:00:00\">\n" +
            " <Surfaces><Surface name=\"Gelaende\"><Definition surfType=\"TIN\">\n" +
            "  <Pnts><P id=\"1\">5000.25 3000.5 101.125</P><P id=\"2\">5010.25 3000.5 102.5</P><P id=\"3\">5010.25 3010.5 103.75</P><P id=\"4\">5000.25 3010.5 102</P></Pnts>\n" +
            "  <Faces><F>1 2 3</F><F>1 3 4</F></Faces>\n" +
            " </Definition></Surface></Surfaces>\n" +
            " <Alignments><Alignment name=\"Achse 1\" length=\"25.707963\" staStart=\"100.5\"><CoordGeom>\n" +
            "  <Line length=\"10\"><Start>5000 3000</Start><End>5010 3000</End></Line>\n" +
            "  <Curve rot=\"cw\" radius=\"10\" length=\"15.707963\"><Start>5010 3000</Start><Center>5010 3010</Center><End>5020 3010</End></Curve>\n" +
            " </CoordGeom></Alignment></Alignments>\n" +
            "</LandXML>\n";

        /// <summary>
        /// The file is loaded, saved to a second file and loaded again; the same checks then run on
        /// both documents, so anything Save loses or alters fails on the second pass.
        /// </summary>
        [Fact]
        public void LandXml_LoadSaveAndLoadAgain()
        {
            string path = Path.Combine(_dir, "gelaende.xml");
            File.WriteAllText(path, LandXmlText);

            LandXml first = LandXml.Load(path);
            string saved = Path.Combine(_dir, "gespeichert.xml");
            first.Save(saved);
            LandXml second = LandXml.Load(saved);

            foreach (LandXml doc in new[] { first, second })
            {
                Assert.Equal(new[] { LandXMLPayloads.Surfaces, LandXMLPayloads.Axes }, doc.PeekContent());
                Definition def = doc.Surfaces.Single().Surface.Single().Definition.Single();
                Assert.Equal(SurfTypeEnum.Tin, def.SurfType);
                Assert.Equal(4, def.Pnts.Count);
                // ToValtenia swaps the file's order: "5000.25 3000.5" comes back as X 3000.5 and Y
                // 5000.25, and the curve centre "5010 3010" likewise as X 3010 and Y 5010.
                valtenia.VectorGeometry.Point p1 = def.Pnts[0].ToValtenia(null);
                Assert.Equal(3000.5, p1.X, 9);
                Assert.Equal(5000.25, p1.Y, 9);
                Assert.Equal(101.125, p1.Z, 9);
                // Faces are kept as their point-id text, exactly as written in the file.
                Assert.Equal(new[] { "1 2 3", "1 3 4" }, def.Faces.Single().F.Select(f => f.Value));

                Alignment al = doc.Alignments.Single().Alignment.Single();
                Assert.Equal("Achse 1", al.Name);
                Assert.Equal(100.5, al.StaStart, 9);
                Assert.Equal(25.707963, al.Length, 9);
                // Elements holds the geometry in file order, the Line first and then the Curve,
                // each as its own type.
                List<object> elements = al.CoordGeom.Single().Elements;
                Assert.Equal(2, elements.Count);
                var line = Assert.IsType<LandXML1_2.Line>(elements[0]);
                Assert.Equal(10.0, line.Length.Value, 9);
                var curve = Assert.IsType<Curve>(elements[1]);
                Assert.Equal(Clockwise.Cw, curve.Rot);
                Assert.Equal(10.0, curve.Radius.Value, 9);
                valtenia.VectorGeometry.Point centre = curve.Center.Single().ToValtenia(null);
                Assert.Equal(3010.0, centre.X, 9);
                Assert.Equal(5010.0, centre.Y, 9);
            }
        }

        [Fact]
        public void LandXml_ExportedLineReadsBackAndBadInputIsRefused()
        {
            // an alignment line made by the export reads back to its own points after save and load
            var start = new valtenia.VectorGeometry.Point(3000.5, 5000.25, 0);
            var end = new valtenia.VectorGeometry.Point(3010.75, 5000.25, 0);
            var doc = new LandXml();
            var geom = new CoordGeom();
            geom.Elements.Add(new LandXML1_2.Line(start, end, true));
            doc.Alignments.Add(new Alignments());
            doc.Alignments[0].Alignment.Add(new Alignment { Name = "A", Length = 10.25 });
            doc.Alignments[0].Alignment[0].CoordGeom.Add(geom);
            // Save leaves the memory stream at its end, so the position is reset to 0 before Load
            // reads from the stream.
            var ms = new MemoryStream();
            doc.Save(ms);
            ms.Position = 0;
            var line = (LandXML1_2.Line)LandXml.Load(ms).Alignments[0].Alignment[0].CoordGeom[0].Elements[0];
            // The points come back with X and Y as given to the constructor, so the writer and
            // ToValtenia use matching axis orders.
            valtenia.VectorGeometry.Point s = line.Start.Single().ToValtenia(null);
            valtenia.VectorGeometry.Point e = line.End.Single().ToValtenia(null);
            Assert.Equal(3000.5, s.X, 9);
            Assert.Equal(5000.25, s.Y, 9);
            Assert.Equal(3010.75, e.X, 9);
            Assert.Equal(10.25, line.Length.Value, 9);

            // A blank path gives ArgumentException and a null stream ArgumentNullException; the
            // empty gzip stream, which holds no document, also gives ArgumentException.
            Assert.Throws<ArgumentException>(() => LandXml.Load("  "));
            Assert.Throws<ArgumentNullException>(() => LandXml.Load((Stream)null));
            Assert.Throws<ArgumentException>(() => LandXml.Load(new System.IO.Compression.GZipStream(new MemoryStream(), System.IO.Compression.CompressionMode.Decompress)));
        }

        // ---------- 4. GAEB ----------

        private const string GaebText =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
            "<GAEB xmlns=\"http://www.gaeb.de/GAEB_DA_XML/DA86/3.3\">\n" +
            " <GAEBInfo><Version>3.3</Version><VersDate>2021-05</VersDate><Date>2026-12-14</Date><ProgSystem>Test</ProgSystem><ProgName>Test</ProgName></GAEBInfo>\n" +
            " <PrjInfo><NamePrj>Erdbau Nord</NamePrj><LblPrj>Erdbau</LblPrj><Cur>EUR</Cur></PrjInfo>\n" +
            " <Award><DP>86</DP><BoQ ID=\"B1\"><BoQBody><BoQCtgy ID=\"C1\" RNoPart=\"01\"><BoQBody><Itemlist>\n" +
            "  <Item ID=\"I1\" RNoPart=\"0010\"><Qty>1250.500</Qty><QU>m3</QU></Item>\n" +
            "  <Item ID=\"I2\" RNoPart=\"0020\"><Qty>12.25</Qty><QU>m2</QU></Item>\n" +
            " </Itemlist></BoQBody></BoQCtgy></BoQBody></BoQ></Award>\n" +
            "</GAEB>\n";

        /// <summary>
        /// Follows the bill's single category down to its item list; Single throws unless there is
        /// exactly one category.
        /// </summary>
        private static List<TgItem> Items(Gaeb g) => g.GetAnyBoq().BoQBody.BoQCtgy.Single().BoQBody.Itemlist.Item;

        [Fact]
        public void Gaeb_LoadSaveAndReloadEqual()
        {
            string path = Path.Combine(_dir, "lv.X86");
            File.WriteAllText(path, GaebText);

            Gaeb first = Gaeb.Deserialize(path);
            string saved = Path.Combine(_dir, "lv2.X86");
            // Serialize is given the document's own phase, 86, so the namespace and the
            // phase-specific fields are written as they were loaded.
            first.Serialize(saved, first.Award.Dp);
            Gaeb second = Gaeb.Deserialize(saved);

            foreach (Gaeb g in new[] { first, second })
            {
                Assert.Equal("http://www.gaeb.de/GAEB_DA_XML/DA86/3.3", g.OriginalNamespace);
                Assert.Equal(TgDp.Item86, g.Award.Dp);
                Assert.Equal("Erdbau Nord", g.PrjInfo.NamePrj);
                Assert.Equal(new[] { "0010", "0020" }, Items(g).Select(i => i.RNoPart));
                // Quantities are decimals, and decimal equality ignores trailing zeros, so
                // 1250.500 equals 1250.5m.
                Assert.Equal(new[] { 1250.5m, 12.25m }, Items(g).Select(i => i.Qty.Single()));
                Assert.Equal(new[] { "m3", "m2" }, Items(g).Select(i => i.Qu));
            }
            string again = Path.Combine(_dir, "lv3.X86");
            second.Serialize(again, second.Award.Dp);
            // Saving the reloaded document must give exactly the same text as the first save, so
            // the output is stable after one round trip.
            Assert.Equal(File.ReadAllText(saved), File.ReadAllText(again));
        }

        [Fact]
        public void Gaeb_SaveForAnotherPhaseLeavesDocumentAndDropsPhaseFields()
        {
            string path = Path.Combine(_dir, "lv.X86");
            File.WriteAllText(path, GaebText);
            Gaeb g = Gaeb.Deserialize(path);

            var ms = new MemoryStream();
            // Written for phase 83, the output takes that phase's namespace and DP and leaves out
            // Qty and QU. The document in memory keeps phase 86 and its quantity, so Serialize
            // does not alter the object it writes.
            g.Serialize(ms, TgDp.Item83);
            string xml = System.Text.Encoding.UTF8.GetString(ms.ToArray());
            Assert.Contains("http://www.gaeb.de/GAEB_DA_XML/DA83/3.3", xml);
            Assert.Contains("<DP>83</DP>", xml);
            Assert.DoesNotContain("<Qty>", xml);
            Assert.DoesNotContain("<QU>", xml);
            Assert.Equal(TgDp.Item86, g.Award.Dp);
            Assert.Equal(1250.5m, Items(g)[0].Qty.Single());

            // A blank path is refused with ArgumentException before anything is written.
            Assert.Throws<ArgumentException>(() => g.Serialize(" ", TgDp.Item86));
        }

        // A prose text longer than a report line is cut into lines at the word breaks (as
        // printReports does); the lines together still give the whole text.
        [Fact]
        public void SplitText_LinesKeepEveryWord()
        {
            string text = "Aushub der Baugrube bis zur Gründungssohle, seitlich lagern und nach dem Verlegen lagenweise verdichtet wieder einbauen.";
            // The text is cut at word breaks for a width of 40 and reassembled into lines; joining
            // the lines with no separator must give back the input exactly, so no space or word is
            // lost at a break.
            List<string> lines = talneRa.dataFunctions.ConcatElements(talneRa.dataFunctions.SplitText(text, 40), 40);
            Assert.True(lines.Count > 1);
            Assert.Equal(text, string.Concat(lines));
        }

        // A view's display list holding a nested list (AddDisplayList), saved and read back.
        [Fact]
        public void DisplayList_WithNestedListSavedAndReloaded()
        {
            var inner = new lorlaZa.localDisplayListImplementation();
            inner.AddLine2D(0, 0, 10, 5);
            var list = new lorlaZa.localDisplayListImplementation();
            list.AddDisplayList(inner);
            string file = Path.Combine(_dir, "ansicht.bin");
            // WriteToFile reports success as its return value, which the assertion checks.
            Assert.True(new SerializationTool().WriteToFile(list, file));

            var loaded = new lorlaZa.localDisplayListImplementation();
            Assert.True(new SerializationTool().ReadFromFile(loaded, file, false, false));
            // The outer list must hold exactly one entry, a displayObjectList that wraps the
            // single line, so the nesting survives the file rather than being flattened.
            var nested = Assert.IsType<lorlaZa.displayObjectList>(Assert.Single(loaded.listOfObjects));
            Assert.Single(nested.DisplayList.listOfObjects);
        }
    }

    /// <summary>
    /// 032's application data: units and formulas, style sets, reports and licensing.
    /// </summary>
    // Mono's AppDomain.CreateDomain is not safe to run from two test classes at once.
    [Collection("LocalApiDomain")]
    public class SolviNoDataTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor body switches to German, so Dispose can restore the
        /// runner's culture.
        /// </summary>
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "SolviNoDataTests_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Set only by UseConfigFolder; in tests that never call it, the null-conditional in
        /// Dispose skips it.
        /// </summary>
        private Installation _installation;

        public SolviNoDataTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            // The installation is undone before the folder is deleted, since the configuration
            // folder it points to lies inside _dir.
            _installation?.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// What the installation leaves for the program: its executable beside the start (whose
        /// version names the registry key) and the configuration folder in that key. Both are put
        /// back afterwards.
        /// </summary>
        private string UseConfigFolder()
        {
            // Placed inside this test's own temporary folder, so the recursive delete in Dispose
            // also removes it.
            string dir = Directory.CreateDirectory(Path.Combine(_dir, "Konfiguration")).FullName;
            _installation = new Installation(dir);
            return dir;
        }

        // Units of a bill of quantities, a take-off formula and a macro formula (Flee).
        [Fact]
        public void UnitsAndFormulas_MapUnitsAndEvaluate()
        {
            Einheiten units = new Einheiten();
            // Unit texts map to program units: cbm to m3 and Stück to Stck; a text with no match,
            // such as lfm, gets keine and is also listed among the unknown assignments.
            Assert.Equal(Einheiten.Einheit.m3, units.AddEinheit("cbm")._GARVOTOR_Einheit);
            Assert.Equal(Einheiten.Einheit.Stck, units.AddEinheit("Stück")._GARVOTOR_Einheit);
            Assert.Equal(Einheiten.Einheit.keine, units.AddEinheit("lfm")._GARVOTOR_Einheit);
            Assert.Equal("lfm", Assert.Single(units._UnknownEinheitZuweisungen)._Old_Einheit);

            // Eval returns the product and also reports the formula twice, once with names and
            // once with the input values at three decimals under German culture: 2.5 and 4.0 give
            // "2,500 * 4,000".
            double area = FormulaCollection.Rectangle.Eval(out string names, out string values, ("Länge", 2.5), ("Breite", 4.0));
            Assert.Equal(10.0, area);
            Assert.Equal("Länge * Breite", names);
            Assert.Equal("2,500 * 4,000", values);

            BmMacro macro = new BmMacro();
            BmMacro.Station station = new BmMacro.Station(macro);
            macro.AddStation(station);
            BmMacro.ExpressionIdentity width = new BmMacro.ExpressionIdentity("breite", macro);
            macro.AddExpressionIdentity(width);
            station.AddExpression(width, new BmMacro.Expression("2,5", station));
            // At this station breite is 2,5, so Max(2,5; 1,5) * 2 = 5. The semicolon separates the
            // arguments because the comma is the decimal separator.
            BmMacro.Expression formula = new BmMacro.Expression("Max(breite; 1,5) * 2", station);
            Assert.Equal(5.0, formula.Evaluate(station, macro.DefaultVariables), 9);
        }

        [Fact]
        public void Units_SameTextStoredOnce_AndUnmappedNotFoundByUnit()
        {
            Einheiten units = new Einheiten();
            // The repeated m2 is stored once, and qm is kept as its own entry; getEinheit finds
            // the m2 entry, and returns null for keine.
            units.AddEinheit("m2");
            units.AddEinheit("m2");
            units.AddEinheit("qm");
            Assert.Equal(new[] { "m2", "qm" }, units._AllEinheitZuweisungen.Select(z => z._Old_Einheit));
            Assert.Equal("m2", units.getEinheit(Einheiten.Einheit.m2)._Old_Einheit);
            Assert.Null(units.getEinheit(Einheiten.Einheit.keine));
        }

        // A unit assignment saved and read back is found by its text again and is not added twice.
        [Fact]
        public void Units_SavedAndReloaded_FoundByTextAgain()
        {
            Einheiten units = new Einheiten();
            // The mapping of lfm is changed to m before saving. After reload, AddEinheit("lfm")
            // returns the stored entry with m rather than a new one with keine, and the list still
            // holds only one entry.
            units.AddEinheit("lfm")._GARVOTOR_Einheit = Einheiten.Einheit.m;
            string file = Path.Combine(_dir, "einheiten.dat");
            Assert.True(new SerializationTool().WriteToFile(units, file));

            Einheiten loaded = new Einheiten();
            Assert.True(new SerializationTool().ReadFromFile(loaded, file, true, false));
            Assert.Equal(Einheiten.Einheit.m, loaded.AddEinheit("lfm")._GARVOTOR_Einheit);
            Assert.Equal("lfm", Assert.Single(loaded._AllEinheitZuweisungen)._Old_Einheit);
        }

        [Fact]
        public void Formulas_RoundInputsCommercially_FollowPrecision_AndRejectDuplicateNames()
        {
            // 1,0005 rounds up to 1,001 at three places (not to the even 1,000).
            Assert.Equal(2.002, FormulaCollection.Multiplicate.Invoke(1.0005, 2.0), 9);
            try
            {
                // The number of decimal places lives in static state shared by all formulas, so
                // the finally block puts back the three places that the other checks expect, even
                // if the assertion fails.
                FormulaCollection.IniFormulas(2);
                FormulaCollection.Plus.Eval(out _, out string values, ("a", 1.5), ("b", 2.25));
                Assert.Equal("1,50 + 2,25", values);
            }
            finally
            {
                FormulaCollection.IniFormulas(3);
            }
            // Two inputs with the same name, a, are refused, and so is WeakInvoke when it is given
            // a single value.
            Assert.Throws<ArgumentException>(() => FormulaCollection.Minus.Eval(out _, out _, ("a", 1.0), ("a", 2.0)));
            Assert.Throws<ArgumentException>(() => FormulaCollection.Minus.WeakInvoke(1.0));
        }

        [Fact]
        public void MacroFormulas_ReadGroupedNumbers_AndRefuseCycles()
        {
            BmMacro macro = new BmMacro();
            BmMacro.Station station = new BmMacro.Station(macro);
            macro.AddStation(station);
            // The space groups the thousands and the comma marks the decimals, so "1 000,5" reads
            // as 1000.5 and is recognised as a constant.
            BmMacro.Expression grouped = new BmMacro.Expression("1 000,5", station);
            Assert.True(grouped.Constant);
            Assert.Equal(1000.5, grouped.Evaluate(station, macro.DefaultVariables));

            BmMacro.ExpressionIdentity a = new BmMacro.ExpressionIdentity("a", macro);
            BmMacro.ExpressionIdentity b = new BmMacro.ExpressionIdentity("b", macro);
            macro.AddExpressionIdentity(a);
            macro.AddExpressionIdentity(b);
            // As when loading, the two are set without the check; a new formula on them is checked.
            station.AddExpression(a, new BmMacro.Expression("b * 2", station, true));
            station.AddExpression(b, new BmMacro.Expression("a + 1", station, true));
            Assert.Throws<InvalidOperationException>(() => new BmMacro.Expression("a + 1", station));
        }

        // A project stores a line of a group by its macro's id, so the macro must stay in the store.
        [Fact]
        public void MacroStore_KeepsAMacroThatAGroupedLineUses()
        {
            BmMacro macro = new BmMacro();
            macro.AddStation(new BmMacro.Station(macro));
            BmMacroLineGroup group = new BmMacroLineGroup("Gruppe");
            Assert.True(group.AddLine(new BmMacroLine(macro, "Linie")));
            BmMacroStorage storage = new BmMacroStorage();
            Assert.True(storage.AddLineGroup(group));

            // The removal is refused while a stored line group has a line on the macro, and the
            // macro can still be fetched by its Guid.
            Assert.False(storage.RemoveMacro(macro.Guid));
            Assert.Same(macro, storage.GetMacro(macro.Guid));
        }

        // A style set with a material that links its surface style, saved and read back.
        // (No point style: saving one loads lorlaZa.PreFabCache, whose field types need WPF.)
        [Fact]
        public void StyleSet_SavedAndReloaded()
        {
            StyleManagement styles = new StyleManagement();
            GARVOTORStyleSurface surface = styles.AddNewSurfaceStyle(FlaecheFuellung.Muster, Color.Olive, HatchStyle.Cross, "Asphalt");
            styles.addNewLineStyle(Color.Red, DashStyle.Dash, 0.256, "Bordstein", new System.Collections.Generic.List<double> { 2.0, 1.0 });
            // The material refers to the surface style through a link; after reload it must
            // resolve to the loaded style named Asphalt.
            styles.AddMaterial(new GARVOTORMaterial(Color.DarkGray, "Asphaltbeton", new GARVOTORStyleLink(surface), "AB"));
            string file = Path.Combine(_dir, "stile.gst");
            Assert.True(new SerializationTool().WriteToFile(styles, file));

            StyleManagement loaded = new StyleManagement();
            Assert.True(new SerializationTool().ReadFromFile(loaded, file, true, false));
            GARVOTORStyleLine line = Assert.Single(loaded.GarvotorLineStyleList);
            // A width of 0.256 comes back as 0.26, rounded to two places. Colours are compared by
            // ToArgb, because Color equality also compares names, so Color.Red would not equal a
            // colour built from ARGB values.
            Assert.Equal(("Bordstein", 0.26, DashStyle.Dash, Color.Red.ToArgb()), (line.Bezeichnung, line.Linienbreite, line.Linienstrich, line.Linienfarbe.ToArgb()));
            Assert.Equal(new[] { 2.0, 1.0 }, line.Strichlierungsmuster);
            GARVOTORStyleSurface surfaceLoaded = Assert.Single(loaded.GarvotorSurfaceStyleList);
            Assert.Equal((FlaecheFuellung.Muster, HatchStyle.Cross, Color.Olive.ToArgb()), (surfaceLoaded.Art, surfaceLoaded.Hatch, surfaceLoaded.Flaechenfarbe.ToArgb()));
            GARVOTORMaterial material = Assert.Single(loaded.GarvotorMaterialList);
            Assert.Equal(("AB", "Asphaltbeton"), (material._Kuerzel, material._Bezeichnung));
            Assert.Equal("Asphalt", material._SurfaceStyle.Bezeichnung);
        }

        // A week with a working Saturday, saved and read into a new schedule, which starts as the default week.
        [Fact]
        public void WorkWeek_SavedWithWorkingSaturday_ReloadedAsSaved()
        {
            WorkWeekSchedule week = new WorkWeekSchedule();
            WorkDay saturday = new WorkDay(DayOfWeek.Saturday, true);
            saturday.SetWorkTimes(new List<WorkTime> { new WorkTime(7, 12) });
            // Remove and then Add put the working Saturday in the place of the schedule's own
            // Saturday entry.
            week.Remove(saturday);
            week.Add(saturday);
            string file = Path.Combine(_dir, "woche.dat");
            Assert.True(new SerializationTool().WriteToFile(week, file));

            WorkWeekSchedule loaded = new WorkWeekSchedule();
            Assert.True(new SerializationTool().ReadFromFile(loaded, file, true, false));
            Assert.Contains(DayOfWeek.Saturday, loaded.WorkDaysOfWeek);
            // FromTime is held in ticks, so 7 o'clock is TimeSpan.FromHours(7).Ticks = 252 000 000
            // 000.
            Assert.Equal(TimeSpan.FromHours(7).Ticks, loaded.GetWorkDay(DayOfWeek.Saturday).IWorkTimes.Single().FromTime);
        }

        [Fact]
        public void Styles_EmptyLineNotStored_EqualLineReused_ImportSkipsDuplicates()
        {
            StyleManagement styles = new StyleManagement();
            // A style named "- leer -" with width 0 is not stored, so the list stays empty.
            styles.addNewLineStyle(Color.Black, DashStyle.Solid, 0, "- leer -");
            Assert.Empty(styles.GarvotorLineStyleList);
            GARVOTORStyleLine kerb = styles.addNewLineStyle(Color.Red, DashStyle.Dash, 0.25, "Bordstein");
            // Red given as ARGB 255,255,0,0, with the same dash and width 0.254, must match the
            // stored Bordstein even under another name; at two places 0.254 and 0.25 both round to
            // 0.25.
            GARVOTORStyleLine same = new GARVOTORStyleLine { Linienfarbe = Color.FromArgb(255, 255, 0, 0), Linienstrich = DashStyle.Dash, Linienbreite = 0.254, Bezeichnung = "anders" };
            Assert.Same(kerb, styles.GetOrCreateLineStyle(same));
            styles.addNewPointStyle("SH", out _, "Schacht");

            StyleManagement import = new StyleManagement();
            import.addNewLineStyle(Color.Red, DashStyle.Dash, 0.25, "Bordstein");
            import.addNewLineStyle(Color.Blue, DashStyle.Solid, 0.5, "Rinne");
            import.addNewPointStyle("SH", out _, "Schieber");
            import.addNewPointStyle("BA", out _, "Baum");
            DublicateStyleInfo info = new DublicateStyleInfo();
            // Bordstein already exists (1 duplicate) and Rinne is new (1 import); point style SH
            // exists as Schacht (1 duplicate, the old name kept), and BA is new (1 import).
            styles.Append2DStyles(import, info);
            Assert.Equal((1, 1, 1, 1), (info.LineStyleImportCount, info.LineStyleDublicateCount, info.PointStyleImportCount, info.PointStyleDublicateCount));
            Assert.Equal(new[] { "Bordstein", "Rinne" }, styles.GarvotorLineStyleList.Select(s => s.Bezeichnung));
            Assert.Equal(new[] { "Schacht", "Baum" }, styles.GarvotorPointStyleList.Select(s => s.Bezeichnung));
        }

        /// <summary>
        /// A report as the program's own are built: the A4 template from the configuration folder,
        /// then the page's contents.
        /// </summary>
        private class ListReport : Report
        {
            /// <summary>
            /// Set by Create, and read by the test after createPDF to tell whether the template
            /// loaded.
            /// </summary>
            public garvotor_TemplateReadStatus Status;

            protected override void Create()
            {
                FontDef fd = new FontDef(this, FontDef.StandardFont.Helvetica);
                FontProp fp = new FontPropMM(fd, 2.5);
                // The template supplies startY and endY for the print space; if it does not load,
                // Create returns before adding any page.
                Status = pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.menge, out double startY, out double endY, out _);
                if (Status != garvotor_TemplateReadStatus.loaded)
                    return;
                // Two pages, each with the template printed with its page number, one text line at
                // startY and a measure line at endY.
                for (int pageNo = 1; pageNo <= 2; pageNo++)
                {
                    Page page = new Page(this);
                    pdfTools._Instance._A4Page.printTemplate(page, pageNo, "14.12.2026", "Mengenliste");
                    page.AddMM(20, startY, new RepString(fp, "Pos. 01.0010  12,500 m3"));
                    pdfTools._Instance.horizontalMessurLine(page, new PenProp(this, 0.3), fp, 20, 120, endY, "100,00");
                }
            }
        }

        // An A4 template made and saved as the program's template editor does, then a
        // two-page report on it, written as PDF.
        [Fact]
        public void Report_WrittenAsPdfOnSavedTemplate()
        {
            UseConfigFolder();
            string template = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\report_template_ml.xml";
            Report empty = new Report();
            FontDef font = new FontDef(empty, FontDef.StandardFont.Helvetica);
            // Dropping the shared instance makes the next _Instance start afresh before any
            // template file exists, so reading fails with a message that ends with the path it
            // looked for.
            pdfTools.SetInstanceNull();
            Assert.Equal(garvotor_TemplateReadStatus.error, pdfTools._Instance.readTemplateFromFile(empty, font, garvotor_templateType.menge, out _, out _, out string message));
            Assert.EndsWith(template, message);
            zalroLiaPageA4 a4 = pdfTools._Instance._A4Page;
            (a4._StartPrintSpace, a4._EndPrintSpace) = (40, 265.5);
            a4._Template.addBox(0.5, 10, 10, 190, 277);
            a4._Template.addLine(0.3, 10, 30, 190, 0);
            a4._Template.addText(4, "Mengenermittlung", 15, 20, "left", true);
            a4._Template.addVar(3, "seitennr", 190, 280, "rigth", false);
            Assert.True(pdfTools._Instance.saveTemplateToFile(template, out message));

            // Reset again, so that the report reads the file just saved and not the template
            // already held in memory.
            pdfTools.SetInstanceNull();
            ListReport report = new ListReport();
            string pdf = pdfTools.createPDF(report, Path.Combine(_dir, "Mengenliste"), false, false);

            Assert.Equal(garvotor_TemplateReadStatus.loaded, report.Status);
            Assert.Equal(Path.Combine(_dir, "Mengenliste.pdf"), pdf);
            // PdfSharp opens the file in import mode only to count its pages: two, one for each
            // pass of the loop in Create.
            Assert.Equal(2, PdfReader.Open(pdf, PdfDocumentOpenMode.Import).PageCount);
            a4 = pdfTools._Instance._A4Page;
            Assert.Equal((40.0, 265.5), (a4._StartPrintSpace, a4._EndPrintSpace));
            Assert.Equal((1, 1, 1, 1), (a4._Template._BoxesList.Count, a4._Template._LinesList.Count, a4._Template._TextList.Count, a4._Template._VarList.Count));
        }

        [Fact]
        public void ReportTemplate_EachListTypeReadsItsOwnFile()
        {
            UseConfigFolder();
            string misc = WelvaNix.Pfade._Instance._KonfigurationspfadMisc;
            // Only the list template exists, and its content is not a template.
            File.WriteAllText(misc + "\\report_template_ml.xml", "<leer/>");
            FontDef font = new FontDef(new Report(), FontDef.StandardFont.Helvetica);
            // Each template type looks for its own file: kanalMenge and bvBericht fail with
            // messages naming their own missing files, not the list template that is present.
            Assert.Equal(garvotor_TemplateReadStatus.error, pdfTools._Instance.readTemplateFromFile(new Report(), font, garvotor_templateType.kanalMenge, out _, out _, out string message));
            Assert.EndsWith(misc + "\\kanalAufmass_template.xml", message);
            Assert.Equal(garvotor_TemplateReadStatus.error, pdfTools._Instance.readTemplateFromFile(new Report(), font, garvotor_templateType.bvBericht, out _, out _, out message));
            Assert.EndsWith(misc + "\\report_template_bv.xml", message);
            // The list template is found; without its tables it cannot be read.
            Assert.Equal(garvotor_TemplateReadStatus.error, pdfTools._Instance.readTemplateFromFile(new Report(), font, garvotor_templateType.menge, out _, out _, out message));
            Assert.DoesNotContain("report_template", message);
        }

        /// <summary>
        /// Runs the program's licence start in an AppDomain whose config points the ApiClient at a
        /// local listener.
        /// </summary>
        public class LicenceRunner : MarshalByRefObject
        {
            public string[] Run()
            {
                // Static logging set up in the test's domain is not visible inside this AppDomain,
                // so it is configured here.
                ralvelin.LogConfiguration.ConfigureStaticLogging("SolviNoDataTests");
                ApiClient.Initialize();
                LicenceManager manager = LicenceManager.Instance;
                int available = manager.LoadAllAvailableLicenses().Count;
                // Null is expected here even though LicenseConfig.json names LIZ-0001.
                LicenseData last = manager.LoadLastUsedLicense();
                manager.InitializeAsync().Wait();
                // This check goes to the local listener, whose 404 shows up as IsValid False with
                // ErrorType NotFound.
                LicenseCheckResult online = new LicenseCheckService(ApiClient.Instance).CheckLicenseAsync(new LicenseData { LicenceId = "LIZ-0001" }).Result;
                LicenceAcquisitionResult applied = manager.ApplyModuleLicenses(ModuleRegistry.All);
                // The results are flattened into strings, which cross the AppDomain boundary by
                // value.
                return new[]
                {
                    available + "|" + (last == null ? "none" : last.LicenceId),
                    online.IsValid + "|" + online.ErrorType,
                    applied.Success + "|" + manager.GetActiveModules().Count + "|" + manager.GetCurrentProductName(),
                    string.Join(",", ModuleRegistry.All.Where(m => manager.IsModuleLicenced(m.FeatureId) || manager.IsModuleActive(m.FeatureId)
                        || manager.ValidateAndEnsureModuleLicense(m).Success).Select(m => m.ModuleName)),
                };
            }
        }

        // No dongle, no licence file, the server refuses: no module is licensed.
        [Fact]
        public void Licence_NoDongleNoFileServerRefuses_EveryModuleUnlicensed()
        {
            string dir = UseConfigFolder();
            // The licence chosen last time is remembered, but it is in no source any more.
            File.WriteAllText(Path.Combine(dir, "LicenseConfig.json"), "{\"LicenceId\":\"LIZ-0001\",\"Type\":2}");

            // The listener's handler runs on a pool thread started in LocalApiDomain, so the count
            // is raised with Interlocked.
            int requests = 0;
            // The config file lies in _dir and goes with it in Dispose; every request gets a 404
            // with no body.
            using (var domain = new LocalApiDomain("Licence", Path.Combine(_dir, "licence.config"), ctx =>
            {
                Interlocked.Increment(ref requests);
                ctx.Response.StatusCode = 404;
                ctx.Response.Close();
            }))
            {
                string[] result = domain.Create<LicenceRunner>().Run();

                Assert.Equal("0|none", result[0]);
                Assert.Equal("False|NotFound", result[1]);
                Assert.Equal("False|0|", result[2]);
                Assert.Equal("", result[3]);
                // The explicit online check returned NotFound, so it did reach the listener; with
                // only one request in total, the other licence steps did not call the server here.
                Assert.Equal(1, requests);
            }
        }
    }
}
