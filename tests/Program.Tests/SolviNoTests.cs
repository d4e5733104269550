using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using evmeTro;
using GeometrieManager;
using LandXML1_2;
using solvino.GAEB;
using Xunit;
using zalroRia;

namespace Program.Tests
{
    public class SolviNoTests : IDisposable
    {
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly solsaBex.garvotor_interface_DA11_classFactory _da11 = solsaBex.InterfaceModuleDA11._Instance;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "SolviNoTests_" + Guid.NewGuid().ToString("N"));

        public SolviNoTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            solsaBex.InterfaceModuleDA11._Instance = new DA11Factory();
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            solsaBex.InterfaceModuleDA11._Instance = _da11;
            Directory.Delete(_dir, true);
        }

        private static GeoObjectPolyline Polyline(bool close, params double[] xy)
        {
            var pl = new GeoObjectPolyline();
            for (int i = 0; i < xy.Length; i += 2) pl.AddPoint(xy[i], xy[i + 1]);
            if (close) pl.Close();
            return pl;
        }

        private static void AssertPoint(double x, double y, solsaBex.InterfacePointBase p)
        {
            Assert.Equal(x, p.X, 6);
            Assert.Equal(y, p.Y, 6);
        }

        // ---------- 1. Geometry ----------

        [Fact]
        public void Geometry_IntersectionsOffsetsAndInsideTests()
        {
            var gti = new GeoToolIntersection();
            GeoPoint cut;
            // line/line: crossing and parallel
            Assert.True(gti.FindCutPoint(new GeoLine(0, 0, 10, 10), new GeoLine(0, 10, 10, 0), GeoToolIntersection.PerformMode.OnlyAbsolutePoints, null, out cut));
            AssertPoint(5, 5, cut);
            Assert.False(gti.FindCutPoint(new GeoLine(0, 0, 10, 0), new GeoLine(0, 1, 10, 1), GeoToolIntersection.PerformMode.AllPoints, null, out cut));

            // line/arc: quarter arc (0,5)-(5,0) round the origin; a line through it and one that stops short
            var arc = new GeoArc();
            Assert.True(arc.Create(0, 5, 5, 0, 5));
            AssertPoint(0, 0, arc.CP);
            Assert.True(gti.FindCutPoint(new GeoLine(0, 0, 10, 10), arc, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, null, out cut));
            Assert.Equal(1, gti.GetCutCount());
            AssertPoint(5 / Math.Sqrt(2), 5 / Math.Sqrt(2), cut);
            Assert.False(gti.FindCutPoint(new GeoLine(0, 0, 1, 1), arc, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, null, out cut));

            // line/polyline: through a closed square, nearest to the sort point first; beside it nothing
            GeoObjectPolyline square = Polyline(true, 0, 0, 10, 0, 10, 10, 0, 10);
            Assert.True(gti.FindCutPoint(new GeoLine(5, 15, 5, -5), square, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, new GeoPoint(5, 15), out cut));
            Assert.Equal(2, gti.GetCutCount());
            AssertPoint(5, 10, cut);
            AssertPoint(5, 0, gti.GetCutPoint(1));
            Assert.False(gti.FindCutPoint(new GeoLine(15, 15, 15, -5), square, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, null, out cut));

            // offsets: a line to the left, an open polyline to the left, a square inwards in either winding
            GeoLine left = new GeoLine(0, 0, 10, 0).CreateParallel(2);
            AssertPoint(0, 2, left.GetStartpoint());
            AssertPoint(10, 2, left.GetEndpoint());
            GeoObjectPolyline l = Polyline(false, 0, 0, 10, 0, 10, 10).CreateParallel(1);
            Assert.Equal(3, l.PL.Count);
            AssertPoint(0, 1, l.PL[0]);
            AssertPoint(9, 1, l.PL[1]);
            AssertPoint(9, 10, l.PL[2]);
            foreach (GeoObjectPolyline sq in new[] { square, Polyline(true, 0, 0, 0, 10, 10, 10, 10, 0) })
            {
                GeoObjectPolyline inner = sq.CreateInnerParallel(1);
                Assert.True(inner.isClosed());
                Assert.Equal(64.0, Math.Abs(inner.CalculateArea()), 6);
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

        // ---------- 2. Triangulation ----------

        // The program's DA11 module (021) installs its class factory at start-up; a volume asks it
        // for a calculation link, which the volume work here never reads.
        private class DA11Factory : solsaBex.InterfaceModuleDA11, solsaBex.garvotor_interface_DA11_classFactory
        {
            solsaBex.garvotor_interface_DA11_clsCalculationLink solsaBex.garvotor_interface_DA11_classFactory.IF_CreateClsCalculationLink() => null;
        }

        // A 5x5 grid (0..4) built as the program builds a DGM horizon: search data over the extents,
        // points added with check, an optional constraint edge, then PerformTriangulation.
        private static constrainedTriangulationContainer Grid(Func<double, double, double> z, bool withEdge)
        {
            var dgm = new constrainedTriangulationContainer();
            var ext = new GeoExtents();
            ext.ExtendByCoord(0, 0);
            ext.ExtendByCoord(4, 4);
            ext.ExtendByOffset(1.0);
            dgm.InternalPointData.CreateSearchData(ext, 2000);
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 5; j++)
                    dgm.InternalPointData.AddPointWithCheck(new GeoPoint3D(i, j, z(i, j)));
            if (withEdge)
            {
                var edge = new constrainedTriangulationEdge();
                edge.AddNewVertex(dgm.InternalPointData.AddPointWithCheck(new GeoPoint3D(0, 0, z(0, 0))));
                edge.AddNewVertex(dgm.InternalPointData.AddPointWithCheck(new GeoPoint3D(2, 1, z(2, 1))));
                dgm.InternalEdgeData.AddEdge(edge);
            }
            dgm.PerformTriangulation();
            return dgm;
        }

        [Fact]
        public void Triangulation_GridWithConstraintAndVolumeBetweenSurfaces()
        {
            constrainedTriangulationContainer top = Grid((x, y) => 3.0, true);
            Assert.Equal(25, top.PointList.Count);
            var tris = top.GetUsedTriangleList();
            Assert.Equal(32, tris.Count);
            Assert.Contains(tris, t => t.Points.Any(p => p.X == 0 && p.Y == 0) && t.Points.Any(p => p.X == 2 && p.Y == 1));
            Assert.Equal(16.0, tris.Sum(t => Math.Abs(t.GetDoubleArea()) / 2), 6);

            constrainedTriangulationContainer bottom = Grid((x, y) => 0.5 * x, false);
            var vct = new VolumeCreationTool();
            string msg;
            Assert.True(vct.PerformWithTriangulations(top, bottom, "Aushub", Color.Brown, out msg), msg);
            Assert.True(vct.ResultVolume.TestVolume(out msg), msg);
            Assert.Equal(32.0, vct.ResultVolume._Container.CalculateVolume(), 6);
        }

        [Fact]
        public void Triangulation_VolumeDoesNotDependOnWhichSurfaceComesFirst()
        {
            // the lower surface given first takes the other normal branch
            var vct = new VolumeCreationTool();
            string msg;
            Assert.True(vct.PerformWithTriangulations(Grid((x, y) => 0.5 * x, false), Grid((x, y) => 3.0, false), "Aushub", Color.Brown, out msg), msg);
            Assert.True(vct.ResultVolume.TestVolume(out msg), msg);
            Assert.Equal(32.0, vct.ResultVolume._Container.CalculateVolume(), 6);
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
                valtenia.VectorGeometry.Point p1 = def.Pnts[0].ToValtenia(null);
                Assert.Equal(3000.5, p1.X, 9);
                Assert.Equal(5000.25, p1.Y, 9);
                Assert.Equal(101.125, p1.Z, 9);
                Assert.Equal(new[] { "1 2 3", "1 3 4" }, def.Faces.Single().F.Select(f => f.Value));

                Alignment al = doc.Alignments.Single().Alignment.Single();
                Assert.Equal("Achse 1", al.Name);
                Assert.Equal(100.5, al.StaStart, 9);
                Assert.Equal(25.707963, al.Length, 9);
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
            var ms = new MemoryStream();
            doc.Save(ms);
            ms.Position = 0;
            var line = (LandXML1_2.Line)LandXml.Load(ms).Alignments[0].Alignment[0].CoordGeom[0].Elements[0];
            valtenia.VectorGeometry.Point s = line.Start.Single().ToValtenia(null);
            valtenia.VectorGeometry.Point e = line.End.Single().ToValtenia(null);
            Assert.Equal(3000.5, s.X, 9);
            Assert.Equal(5000.25, s.Y, 9);
            Assert.Equal(3010.75, e.X, 9);
            Assert.Equal(10.25, line.Length.Value, 9);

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

        private static List<TgItem> Items(Gaeb g) => g.GetAnyBoq().BoQBody.BoQCtgy.Single().BoQBody.Itemlist.Item;

        [Fact]
        public void Gaeb_LoadSaveAndReloadEqual()
        {
            string path = Path.Combine(_dir, "lv.X86");
            File.WriteAllText(path, GaebText);

            Gaeb first = Gaeb.Deserialize(path);
            string saved = Path.Combine(_dir, "lv2.X86");
            first.Serialize(saved, first.Award.Dp);
            Gaeb second = Gaeb.Deserialize(saved);

            foreach (Gaeb g in new[] { first, second })
            {
                Assert.Equal("http://www.gaeb.de/GAEB_DA_XML/DA86/3.3", g.OriginalNamespace);
                Assert.Equal(TgDp.Item86, g.Award.Dp);
                Assert.Equal("Erdbau Nord", g.PrjInfo.NamePrj);
                Assert.Equal(new[] { "0010", "0020" }, Items(g).Select(i => i.RNoPart));
                Assert.Equal(new[] { 1250.5m, 12.25m }, Items(g).Select(i => i.Qty.Single()));
                Assert.Equal(new[] { "m3", "m2" }, Items(g).Select(i => i.Qu));
            }
            string again = Path.Combine(_dir, "lv3.X86");
            second.Serialize(again, second.Award.Dp);
            Assert.Equal(File.ReadAllText(saved), File.ReadAllText(again));
        }

        [Fact]
        public void Gaeb_SaveForAnotherPhaseLeavesDocumentAndDropsPhaseFields()
        {
            string path = Path.Combine(_dir, "lv.X86");
            File.WriteAllText(path, GaebText);
            Gaeb g = Gaeb.Deserialize(path);

            var ms = new MemoryStream();
            g.Serialize(ms, TgDp.Item83);
            string xml = System.Text.Encoding.UTF8.GetString(ms.ToArray());
            Assert.Contains("http://www.gaeb.de/GAEB_DA_XML/DA83/3.3", xml);
            Assert.Contains("<DP>83</DP>", xml);
            Assert.DoesNotContain("<Qty>", xml);
            Assert.DoesNotContain("<QU>", xml);
            Assert.Equal(TgDp.Item86, g.Award.Dp);
            Assert.Equal(1250.5m, Items(g)[0].Qty.Single());

            Assert.Throws<ArgumentException>(() => g.Serialize(" ", TgDp.Item86));
        }
    }
}
