using System;
using System.Collections.Generic;
using System.Linq;

using GeometrieManager;
using torvaRel;

namespace ixderen.LineDataFunctions
{
    /// <summary>
    /// Divides a polygon whose edges meet at right angles into rectangles (namedRectAngle, each a
    /// closed polyline of five points), so that an area can be written as a sum of width times
    /// length. The rectangles are built in the frame of the polygon's first edge.
    /// </summary>
    public static class ToolDividePolygon
    {
        private const double Tolerance = 0.001;

        private static double polygonArea;

        public static List<namedRectAngle> ResultRectList { get; private set; } = new List<namedRectAngle>();

        public static void iniData()
        {
            ResultRectList = new List<namedRectAngle>();
            polygonArea = 0;
        }

        /// <summary>
        /// False, with the reason in mssg, for fewer than four corners or an edge that is not
        /// parallel to one of the first edge's axes. With closePolyline the last point is joined to
        /// the first; otherwise the polyline must end on its first point.
        /// </summary>
        public static bool createRectanglesByPolyline(GeoObjectPolyline3D polyline, out string mssg, bool closePolyline)
        {
            iniData();
            mssg = "";
            if (polyline == null || polyline.PL.Count < 4)
            {
                mssg = "Polygon hat zu wenige Punkte";
                return false;
            }

            var points = polyline.PL.Select(p => new GeoPoint(p.X, p.Y)).ToList();
            bool closed = Near(points[0], points[points.Count - 1]);
            if (!closed && !closePolyline)
            {
                mssg = "Polygon ist nicht geschlossen";
                return false;
            }
            if (closed)
                points.RemoveAt(points.Count - 1);
            double z = polyline.PL[0].Z;

            // Repeated and collinear points would give edges of zero length or split edges.
            points = RemoveRedundantPoints(points);
            if (points.Count < 4)
            {
                mssg = "Polygon hat zu wenige Punkte";
                return false;
            }

            // Local frame: origin at the first point, x along the first edge.
            GeoPoint origin = points[0];
            double angle = Math.Atan2(points[1].Y - origin.Y, points[1].X - origin.X);
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            var local = points.Select(p => new GeoPoint((p.X - origin.X) * cos + (p.Y - origin.Y) * sin, -(p.X - origin.X) * sin + (p.Y - origin.Y) * cos)).ToList();

            var horizontal = new List<(double y, double x1, double x2)>();
            for (int i = 0; i < local.Count; i++)
            {
                GeoPoint a = local[i];
                GeoPoint b = local[(i + 1) % local.Count];
                if (Math.Abs(a.Y - b.Y) <= Tolerance)
                    horizontal.Add(((a.Y + b.Y) / 2, Math.Min(a.X, b.X), Math.Max(a.X, b.X)));
                else if (Math.Abs(a.X - b.X) > Tolerance)
                {
                    mssg = "Kante " + (i + 1) + " ist nicht rechtwinklig";
                    return false;
                }
            }

            // One strip between each two neighbouring x values; inside a strip the polygon covers
            // the intervals between pairs of the horizontal edges that span it.
            var xs = local.Select(p => p.X).OrderBy(x => x).ToList();
            var distinctX = new List<double>();
            foreach (double x in xs)
                if (distinctX.Count == 0 || x - distinctX[distinctX.Count - 1] > Tolerance)
                    distinctX.Add(x);

            var rects = new List<(double x1, double x2, double y1, double y2)>();
            for (int i = 0; i + 1 < distinctX.Count; i++)
            {
                double xm = (distinctX[i] + distinctX[i + 1]) / 2;
                var ys = horizontal.Where(h => h.x1 < xm && h.x2 > xm).Select(h => h.y).OrderBy(y => y).ToList();
                for (int k = 0; k + 1 < ys.Count; k += 2)
                {
                    // A strip continues the rectangle of the strip before when it covers the same
                    // interval.
                    int prev = rects.FindIndex(r => Math.Abs(r.x2 - distinctX[i]) <= Tolerance && Math.Abs(r.y1 - ys[k]) <= Tolerance && Math.Abs(r.y2 - ys[k + 1]) <= Tolerance);
                    if (prev >= 0)
                        rects[prev] = (rects[prev].x1, distinctX[i + 1], ys[k], ys[k + 1]);
                    else
                        rects.Add((distinctX[i], distinctX[i + 1], ys[k], ys[k + 1]));
                }
            }

            int number = 1;
            foreach (var r in rects)
            {
                var rect = new GeoObjectPolyline();
                foreach (var (x, y) in new[] { (r.x1, r.y1), (r.x2, r.y1), (r.x2, r.y2), (r.x1, r.y2), (r.x1, r.y1) })
                    rect.AddPoint(new GeoPoint(origin.X + x * cos - y * sin, origin.Y + x * sin + y * cos));
                ResultRectList.Add(new namedRectAngle(rect, "R" + number++) { z = z });
            }

            polygonArea = Math.Abs(local.Select((p, i) => p.X * local[(i + 1) % local.Count].Y - local[(i + 1) % local.Count].X * p.Y).Sum()) / 2;
            return ResultRectList.Count > 0;
        }

        /// <summary>
        /// Rectangles of a hull curve (027): the curve as a polyline, joined to its first point.
        /// </summary>
        public static bool createRectangles(CommonDataNamedLine line, out string mssg)
        {
            return createRectanglesByPolyline(line.CreateArcPolyline3D(), out mssg, true);
        }

        /// <summary>
        /// Part areas of a wall or plaster face (027): a face whose edges meet at right angles is
        /// split into rectangles; any other face gives false.
        /// </summary>
        public static bool createPartAreas(CommonDataNamedLine line, out string mssg)
        {
            return createRectangles(line, out mssg);
        }

        /// <summary>
        /// isRectangle for a polygon of four corners at right angles, repeated and collinear points
        /// left aside.
        /// </summary>
        public static isPolygonRectangle isPolygonRectangle(GeoObjectPolyline polyline)
        {
            var points = RemoveRedundantPoints(polyline.PL.Select(p => new GeoPoint(p.X, p.Y)).ToList());
            if (points.Count != 4)
                return LineDataFunctions.isPolygonRectangle.noRectangle;
            for (int i = 0; i < 4; i++)
            {
                GeoPoint a = points[(i + 3) % 4], b = points[i], c = points[(i + 1) % 4];
                double dot = (b.X - a.X) * (c.X - b.X) + (b.Y - a.Y) * (c.Y - b.Y);
                if (Math.Abs(dot) > Tolerance)
                    return LineDataFunctions.isPolygonRectangle.noRectangle;
            }
            return LineDataFunctions.isPolygonRectangle.isRectangle;
        }

        /// <summary>
        /// With RemoveStraightPoints, removes the vertices that lie on a straight line between their
        /// neighbours (GetSmoothingIndices); a closed line stays closed.
        /// </summary>
        public static void SmoothStraight(CommonDataNamedLine line, SmoothingOptions options)
        {
            if (!options.HasFlag(SmoothingOptions.RemoveStraightPoints))
                return;
            bool closed = line.IsClosed();
            List<int> indices = line.GetSmoothingIndices();
            if (indices == null)
                return;
            foreach (int i in indices.OrderByDescending(i => i))
                line.VertexList.RemoveAt(i);
            if (closed && indices.Contains(0))
            {
                line.VertexList.RemoveAt(line.VertexList.Count - 1);
                line.Close();
            }
        }

        /// <summary>
        /// Compares the sum of the rectangles with the area of the polygon; true when they differ by
        /// no more than 0.01 m².
        /// </summary>
        public static bool testAreas(out double sumAreas, out double totalArea)
        {
            sumAreas = 0;
            foreach (namedRectAngle rect in ResultRectList)
            {
                if (rect.getRectAngleValues(out double length, out double width))
                    sumAreas += length * width;
            }
            totalArea = polygonArea;
            return ResultRectList.Count > 0 && Math.Abs(sumAreas - totalArea) <= 0.01;
        }

        private static bool Near(GeoPoint a, GeoPoint b)
        {
            return Math.Abs(a.X - b.X) <= Tolerance && Math.Abs(a.Y - b.Y) <= Tolerance;
        }

        private static List<GeoPoint> RemoveRedundantPoints(List<GeoPoint> points)
        {
            var result = new List<GeoPoint>();
            foreach (GeoPoint p in points)
                if (result.Count == 0 || !Near(result[result.Count - 1], p))
                    result.Add(p);
            if (result.Count > 1 && Near(result[0], result[result.Count - 1]))
                result.RemoveAt(result.Count - 1);

            bool removed = true;
            while (removed && result.Count > 3)
            {
                removed = false;
                for (int i = 0; i < result.Count; i++)
                {
                    GeoPoint a = result[(i + result.Count - 1) % result.Count];
                    GeoPoint b = result[i];
                    GeoPoint c = result[(i + 1) % result.Count];
                    double cross = (b.X - a.X) * (c.Y - b.Y) - (b.Y - a.Y) * (c.X - b.X);
                    double len = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y)) * Math.Sqrt((c.X - b.X) * (c.X - b.X) + (c.Y - b.Y) * (c.Y - b.Y));
                    // Collinear: the two edges at b make no angle.
                    if (Math.Abs(cross) <= 1e-9 * Math.Max(len, 1))
                    {
                        result.RemoveAt(i);
                        removed = true;
                        break;
                    }
                }
            }
            return result;
        }
    }
}
