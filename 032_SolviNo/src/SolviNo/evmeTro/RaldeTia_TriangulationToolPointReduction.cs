/*
 * Triangulates a point set and marks as significant the end points of interior edges where the two
 * adjacent triangles' normals differ by more than an angle tolerance. It can also resample the
 * imported points onto a regular XY grid. reducePoints runs the steps in order: Delaunay
 * triangulation, building the neighbour tool, then the angle test. findPoints relies on nbTool
 * from findEdges and on angleTol from setTolerance. createRaster needs importedPoints and UsedTask
 * set first; it builds a point octree and assigns each grid node the Z of the nearest imported
 * point within a distance tolerance. A plain text reader turns a file of three fields per line
 * into points.
 */
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using solvino.garvotor_taskManager;
using zalroRia;
using Octree;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using drareTra;
using Point = valtenia.VectorGeometry.Point;

namespace solvino.evmeTro
{
    public class TriangulationToolPointReduction
    {
        public DelaunayTriangulation2d triangleTool;
        public PointSet importedPoints;
        public PointSet rasterPoints;
        public TriangulationNeighbourTool nbTool;
        /// <summary>
        /// Filled by reducePoints from the Delaunay result and fed to the neighbour tool.
        /// </summary>
        public List<Triangle> sourceTriList = new List<Triangle>();
        public Dictionary<Edge, EdgeConnection> edgeDict = new Dictionary<Edge, EdgeConnection>();
        /// <summary>
        /// A set, so an end point shared by several steep edges is stored once.
        /// </summary>
        public HashSet<Point> significantPoints = new HashSet<Point>();
        public taskDescriptionBase UsedTask;
        /// <summary>
        /// Held in degrees; findPoints converts it to radians for each run.
        /// </summary>
        public double angleTol;
        /// <summary>
        /// Rebuilt by every createRaster call from importedPoints; it indexes them by XY with Z =
        /// 0.
        /// </summary>
        PointOctree<Point> SearchTree;
        private int numRasterX;
        private int numRasterY;
        private double minRasterX;
        private double minRasterY;
        private double maxRasterX;
        private double maxRasterY;
        public TriangulationToolPointReduction()
        {}

        /// <summary>
        /// Empties only these three collections; triangleTool, nbTool, the point sets and the
        /// tolerance keep their values.
        /// </summary>
        public void Clear()
        {
            sourceTriList.Clear();
            edgeDict.Clear();
            significantPoints.Clear();
        }

        public void setTolerance(double angle)
        {
            angleTol = angle;
        }

        /// <summary>
        /// Reads the whole file into memory, then scans it byte by byte. Separator bytes end X and
        /// then Y, a fraction byte switches to fractional digits, and a line-end byte ends Z and
        /// stores the point.
        /// </summary>
        public void getPointSet(ref PointSet importSet, string filePath)
        {
            int counter = 0;
            double actValue = 0;
            bool kommaTrigger = false;
            int kommafactor = 0;

            TriangulationPoint actT = new TriangulationPoint();

            MemoryStream ms = new MemoryStream();
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.CopyTo(ms);
            }
            foreach (byte b in ms.ToArray())
            {
                // The first separator on a line sets X; every later one sets Y, so extra fields
                // overwrite Y.
                if (b == 59)
                {
                    if (counter == 0)
                    {
                        actT.X = actValue;
                        actValue = 0.0;
                        counter++;
                    }
                    else
                    {
                        actT.Y = actValue;
                        actValue = 0.0;
                    }
                }
                else if (b == 46)
                {
                    kommaTrigger = true;
                    kommafactor = 1;
                }
                else if (b == 10)
                {
                    actT.Z = actValue;
                    int i = importSet.Add(actT);
                    actT = new TriangulationPoint();
                    actValue = 0.0;
                    kommaTrigger = false;
                    counter = 0;
                    kommafactor = 0;
                }
                else if (b != 13)
                {
                    if (kommaTrigger == false)
                    {
                        actValue *= 10;
                        // Integer digits accumulate in base 10, for example digits 3 then 4 give
                        // 34.
                        actValue += (b - 48);
                    }
                    else
                    {
                        // Fraction digits add d / 10, then d / 100 and so on; 34 followed by
                        // fraction digits 2 and 5 gives 34.25.
                        actValue += ((double)(b - 48)) / (10.0 * kommafactor);
                        kommafactor *= 10;
                    }
                }
            }
            // A last line with no line-end byte is still added, but only if it reached at least
            // one separator.
            if (counter > 0)
            {
                actT.Z = actValue;
                importSet.Add(actT);
            }
        }

        public void setImportedPoints(PointSet importSet)
        {
            importedPoints = importSet;
        }

        /// <summary>
        /// An empty set shows a message and returns before any state changes. Otherwise
        /// importedPoints is replaced and the steps run in order: triangulation, neighbours, then
        /// significant points.
        /// </summary>
        public void reducePoints(PointSet importSet)
        {
            if (importSet.Count < 1)
            {
                MessageBox.Show("Keine gültigen Punkte übergeben.");
                return;
            }
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            importedPoints = importSet;
            triangleTool = new DelaunayTriangulation2d();
            triangleTool.TriangulationPoints = importSet;
            triangleTool.Triangulate(true);
            stopwatch.Stop();
            sourceTriList = triangleTool.GetTriangles();

            stopwatch.Reset();
            stopwatch.Start();
            findEdges();
            stopwatch.Stop();
            // DoEvents processes pending window messages between the long steps, so the UI can
            // repaint.
            System.Windows.Forms.Application.DoEvents();

            stopwatch.Reset();
            stopwatch.Start();
            findPoints();
            stopwatch.Stop();
            System.Windows.Forms.Application.DoEvents();
        }

        private void findPoints()
        {
            Vector3d actVect = null;

            // The tolerance is converted from degrees to radians into a local value, so angleTol
            // keeps its degrees between calls.
            double angleTolRad = angleTol * Math.PI / 180.0;
            // Triangles on the border, and their neighbours, are marked as unused, so edges near
            // the hull never produce significant points. The border is taken before marking: a
            // marked neighbour reads as missing and would make the next ring border as well.
            foreach (TriangulationNeighbourTool.NeighbourTriangle nb in nbTool.NeighbourTriangleList.FindAll(t => t.GetBorderEdgeCount() > 0))
            {
                if (nb.GetBorderEdgeCount() > 0)
                {
                    nb.IsCurrentlyUsedTriangle = false;
                    if (nb.NeighbourT1 != null)
                    {
                        nb.NeighbourT1.IsCurrentlyUsedTriangle = false;
                    }
                    if (nb.NeighbourT2 != null)
                    {
                        nb.NeighbourT2.IsCurrentlyUsedTriangle = false;
                    }
                    if (nb.NeighbourT3 != null)
                    {
                        nb.NeighbourT3.IsCurrentlyUsedTriangle = false;
                    }
                }
            }

            // Only edges with two neighbour triangles, both still marked as used, are tested.
            // Their unit normals are compared, and if the angle exceeds the tolerance, both end
            // points are added. For example, normals (0,0,1) and (0,1,1) are 45 degrees apart, so
            // they pass a 30-degree tolerance.
            foreach (TriangulationNeighbourTool.NeighbourEdge ne in nbTool.ListOfNeighbourEdges)
            {
                if (ne.NeighbourONE != null)
                {
                    if (ne.NeighbourTWO != null)
                    {
                        if (ne.NeighbourONE.IsCurrentlyUsedTriangle == true)
                        {
                            if (ne.NeighbourTWO.IsCurrentlyUsedTriangle == true)
                            {
                                Vector3d norm1 = ne.NeighbourONE.Original.NormalVector.Normalize();
                                actVect = ne.NeighbourTWO.Original.NormalVector;
                                actVect = actVect.Normalize();
                                if (Vector3d.Angle(norm1, actVect) > angleTolRad)
                                {
                                    bool add1 = significantPoints.Add(ne.StartPoint);
                                    bool add2 = significantPoints.Add(ne.EndPoint);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void findEdges()
        {
            // A new neighbour tool is built from sourceTriList each time, so the used flags set by
            // an earlier findPoints run do not carry over.
            nbTool = new TriangulationNeighbourTool();
            nbTool.SetData(sourceTriList);
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Grid nodes lie at xr and yr spacing from the minimum corner of ext, or of the imported
        /// points' extent when ext is null. Only nodes inside the optional region are kept. Each
        /// kept node takes the Z of the nearest imported point closer than tolerance, and nodes
        /// with no such point are dropped. Returns true when at least one raster point was
        /// produced.
        /// </summary>
        public bool createRaster(GeoExtents ext, GeoToolInside inside, double xr, double yr, double tolerance)
        {
            int tperc = 0, tper = 0, tpere = 0;
            GeoPoint3D actPoint = new GeoPoint3D();

            rasterPoints = new PointSet();

            // The octree and the raster bounds are rebuilt on every call from the current points
            // and extent.
            {
                UsedTask.SetProgressBarText("Baume Striktur", 500);

                if (ext == null)
                {
                    ext = new GeoExtents();
                    foreach (Point p in importedPoints)
                    {
                        ext.ExtendByPoint(p);
                    }
                }
                minRasterX = ext.MinPoint.X;
                minRasterY = ext.MinPoint.Y;
                maxRasterX = ext.MaxPoint.X;
                maxRasterY = ext.MaxPoint.Y;

                GeoExtents veryext = new GeoExtents();
                foreach (Point p in importedPoints)
                {
                    veryext.ExtendByPoint(p);
                }
                // The octree extent is always based on all imported points plus a margin of 1,
                // even when ext is smaller, so every point fits in the tree.
                veryext.ExtendByOffset(1.0);
                double dist = Math.Max(veryext.GetWidth(), veryext.GetHeight()) + 1;
                SearchTree = new PointOctree<Point>(dist, new Octree.Point(veryext.CenterPoint.X, veryext.CenterPoint.Y, 0), dist / 2000.0);

                tperc = importedPoints.Count / 100; tper = 0; tpere = 0;
                foreach (Point actP in importedPoints)
                {
                    Octree.Point perc1 = new Octree.Point(actP.X, actP.Y, 0);
                    SearchTree.Add(actP, perc1);
                    tpere++;
                    if (tpere > tperc)
                    {
                        tpere = 0;
                        tper++;
                        UsedTask.SetProgressBarText("Baum Striktur " + tper.ToString() + "/" + 100 + " Fertig", 0);
                    }
                }
            }

            // For a width of 10 with xr 3, the result is ceil(3.33) = 4. The loops below run from
            // 0 to 4 inclusive, so x takes the values 0, 3, 6, 9 and 12, and the last column lies
            // past the maximum.
            numRasterX = (int)Math.Ceiling((maxRasterX - minRasterX) / xr);
            numRasterY = (int)Math.Ceiling((maxRasterY - minRasterY) / yr);

            tperc = numRasterX * numRasterY / 100; tper = 0; tpere = 0;

            for (int j = 0; j <= numRasterY; j++)
            {
                for (int i = 0; i <= numRasterX; i++)
                {
                    actPoint.X = minRasterX + i * xr;
                    actPoint.Y = minRasterY + j * yr;

                    Point actP = null;

                    if (inside == null)
                    {
                        actP = new Point(actPoint.X, actPoint.Y, 0);
                    }
                    else if (inside.CheckPointInside(actPoint))
                    {
                        actP = new Point(actPoint.X, actPoint.Y, 0);
                    }

                    if (null != actP)
                    {
                        double dist = tolerance;

                        // GetNearby returns candidates within tolerance. The loop keeps the
                        // strictly closest one, so a point exactly at the tolerance distance is
                        // never chosen.
                        Point[] ps = SearchTree.GetNearby(new Octree.Point(actP.X, actP.Y, 0), dist);

                        Point np = null;
                        foreach (var p in ps)
                        {

                            double dist1 = GeoTool.Get().PointDistance(actP, p);

                            if (dist1 < dist)
                            {
                                dist = dist1;
                                np = p;
                            }

                        }
                        if (null != np)
                        {
                            // The Z value is copied from the single nearest point, not
                            // interpolated.
                            actP.Z = np.Z;
                            rasterPoints.Add(actP);
                        }
                    }

                    tpere++;
                    if (tpere > tperc)
                    {
                        tpere = 0;
                        tper++;
                        UsedTask.SetProgressBarText("Baum Striktur " + tper.ToString() + "/" + 100 + " Fertig", 0);
                    }
                }
            }
            return rasterPoints.Count > 0;
        }
    }

    /// <summary>
    /// Pairs a triangle with one of its edges; the constructor leaves tri2 null and angle at 0.
    /// </summary>
    public class EdgeConnection
    {
        public Triangle tri1;
        public Triangle tri2;
        public double angle;
        public Edge internaleEdge;
        public EdgeConnection(Triangle tri, Edge actEdge)
        {
            tri1 = tri;
            internaleEdge = actEdge;
        }
    }
}
