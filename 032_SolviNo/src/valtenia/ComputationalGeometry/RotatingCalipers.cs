/*
 * Measures a convex hull with rotating calipers: the minimum-area and minimum-perimeter enclosing
 * rectangles, the diameter, the largest and smallest antipodal widths, and a rectangle orientation
 * that fits a container. Every query first calls Initialize, which copies the hull's vertices
 * twice into a flat point list and records the vertices with minimum and maximum X and Y. Each
 * query then starts calipers at those extreme vertices. It turns them all by the smallest angle to
 * an adjacent edge, advances the caliper whose edge was reached, and evaluates the new position
 * until the accumulated turn reaches π. The points and index fields are shared by all queries and
 * rebuilt by each one.
 */
using System;
using System.Collections.Generic;

using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Compute rotating calipers for a convexhull.
    /// </summary>
    internal class RotatingCalipers
    {
        /// <summary>
        /// Vertex indices of the extremes, set by Initialize and in the range 0..n-1; the
        /// comparisons there are strict, so on ties the first vertex in hull order is kept. The
        /// calipers start at these indices.
        /// </summary>
        private int minXIndex;
        private int maxXIndex;
        private int minYIndex;
        private int maxYIndex;

        /// <summary>
        /// Hull vertices listed twice in a row, so an index that runs past the last vertex, as
        /// points[i + 1] does at i = n - 1, reads the first vertices again without wrapping.
        /// </summary>
        private PointSet points;
        private ConvexHull2d hull;

        /// <summary>
        /// Initializes a new instance of the RotatingCalipers class.
        /// </summary>
        /// <param name="hull">The convex hull for which to compute the bounding rectangle.</param>
        internal RotatingCalipers(ConvexHull2d hull)
        {
            this.hull = hull;
        }

        /// <summary>
        /// A replaced hull takes effect on the next query, since each query rebuilds points from it
        /// through Initialize.
        /// </summary>
        internal ConvexHull2d ConvexHull 
        {
            get
            {
                return this.hull;
            }
            set
            {
                this.hull = value;
            }
        }

        /// <summary>
        /// Gets minimum rectangle enclosing the convex hull.
        /// </summary>
        /// <returns>rectangle with the minimum surface area enclosing the convex hull</returns>
        internal BoundingRectangle MinimumAreaEnclosingRectangle()
        {
            this.Initialize();
            // q starts at the lowest vertex pointing in -X, p at the highest pointing in +X, k at
            // the leftmost pointing in +Y, r at the rightmost pointing in -Y. The q/p and k/r
            // pairs point in opposite directions, so each pair bounds the hull between two
            // parallel lines.
            int q0 = minYIndex;
            int p0 = maxYIndex;
            int k0 = minXIndex;
            int r0 = maxXIndex;
            double alpha = 0;
            double minArea = Double.MaxValue;
            BoundingRectangle result = new BoundingRectangle();
            Vector3d q = new Vector3d(-1, 0, 0);
            Vector3d p = new Vector3d(1, 0, 0);
            Vector3d k = new Vector3d(0, 1, 0);
            Vector3d r = new Vector3d(0, -1, 0);
            // alpha is the accumulated rotation shared by all four calipers; the sweep stops once
            // it reaches π.
            while (alpha < Math.PI)
            {
                // Direction of the edge leaving each caliper's vertex; the doubled points list
                // keeps index + 1 valid past the last vertex.
                Vector3d edgeQ = new Vector3d(points[q0 + 1].X - points[q0].X, points[q0 + 1].Y - points[q0].Y, 0);
                Vector3d edgeP = new Vector3d(points[p0 + 1].X - points[p0].X, points[p0 + 1].Y - points[p0].Y, 0);
                Vector3d edgeK = new Vector3d(points[k0 + 1].X - points[k0].X, points[k0 + 1].Y - points[k0].Y, 0);
                Vector3d edgeR = new Vector3d(points[r0 + 1].X - points[r0].X, points[r0 + 1].Y - points[r0].Y, 0);
                double q_alpha = Vector3d.Angle(q, edgeQ);
                double p_alpha = Vector3d.Angle(p, edgeP);
                double k_alpha = Vector3d.Angle(k, edgeK);
                double r_alpha = Vector3d.Angle(r, edgeR);
                // The smallest angle is the turn at which the first caliper lies flat on its next
                // edge; turning every caliper by the same amount keeps them at right angles to
                // each other.
                double minAlpha = Math.Min(q_alpha, Math.Min(p_alpha, Math.Min(k_alpha, r_alpha)));
                q = this.Rotate(q, minAlpha);
                p = this.Rotate(p, minAlpha);
                k = this.Rotate(k, minAlpha);
                r = this.Rotate(r, minAlpha);
                // Only one caliper advances per step, tested in q, p, k, r order, so on a tie the
                // others advance in later steps with a near-zero angle. The throw is reached only
                // when minAlpha matches none of them, which with Math.Min means an angle was NaN.
                if (q_alpha == minAlpha) q0++;
                else if (p_alpha == minAlpha) p0++;
                else if (k_alpha == minAlpha) k0++;
                else if (r_alpha == minAlpha) r0++;
                else throw new ArithmeticException("No value found. This should not have happened!");
                alpha += minAlpha;
                // Lines through each caliper's current vertex along its direction form the four
                // sides of the candidate rectangle.
                Line qp = new Line(points[q0], q);
                Line pp = new Line(points[p0], p);
                Line kp = new Line(points[k0], k);
                Line rp = new Line(points[r0], r);
                // width is the gap between the parallel k and r sides, depth the gap between q and
                // p. Example: for an axis-aligned hull spanning 0..2 in X and 0..1 in Y, width =
                // 2, depth = 1, area = 2.
                double width = kp.DistanceTo(points[r0]);
                double depth = qp.DistanceTo(points[p0]);
                double area = depth * width;
                // Strict comparison, so among equal areas the first orientation in the sweep is
                // kept.
                if (area < minArea)
                {
                    minArea = area;
                    // Corner q∩k and corner p∩r are diagonally opposite, so the midpoint of the
                    // edge between them is the rectangle center; the rectangle is stored with
                    // angle -alpha.
                    Point center = new Edge(qp.Intersect3d(kp), pp.Intersect3d(rp)).MidPoint;
                    result = new BoundingRectangle(width, depth, center, -alpha);

                }
            }
            return result;
        }

        /// <summary>
        /// Gets minimum rectangle enclosing the convex hull.
        /// </summary>
        /// <returns>rectangle with the minimum perimeter enclosing the convex hull</returns>
        internal BoundingRectangle MinimumPerimeterEnclosingRectangle()
        {
            // Same caliper sweep as MinimumAreaEnclosingRectangle; only the score kept differs.
            this.Initialize();
            int q0 = minYIndex;
            int p0 = maxYIndex;
            int k0 = minXIndex;
            int r0 = maxXIndex;
            double alpha = 0;
            double minPerimeter = Double.MaxValue;
            BoundingRectangle result = new BoundingRectangle();
            Vector3d q = new Vector3d(-1, 0, 0);
            Vector3d p = new Vector3d(1, 0, 0);
            Vector3d k = new Vector3d(0, 1, 0);
            Vector3d r = new Vector3d(0, -1, 0);
            while (alpha < Math.PI)
            {
                Vector3d edgeQ = new Vector3d(points[q0 + 1].X - points[q0].X, points[q0 + 1].Y - points[q0].Y, 0);
                Vector3d edgeP = new Vector3d(points[p0 + 1].X - points[p0].X, points[p0 + 1].Y - points[p0].Y, 0);
                Vector3d edgeK = new Vector3d(points[k0 + 1].X - points[k0].X, points[k0 + 1].Y - points[k0].Y, 0);
                Vector3d edgeR = new Vector3d(points[r0 + 1].X - points[r0].X, points[r0 + 1].Y - points[r0].Y, 0);
                double q_alpha = Vector3d.Angle(q, edgeQ);
                double p_alpha = Vector3d.Angle(p, edgeP);
                double k_alpha = Vector3d.Angle(k, edgeK);
                double r_alpha = Vector3d.Angle(r, edgeR);
                double minAlpha = Math.Min(q_alpha, Math.Min(p_alpha, Math.Min(k_alpha, r_alpha)));
                q = this.Rotate(q, minAlpha);
                p = this.Rotate(p, minAlpha);
                k = this.Rotate(k, minAlpha);
                r = this.Rotate(r, minAlpha);
                if (q_alpha == minAlpha) q0++;
                else if (p_alpha == minAlpha) p0++;
                else if (k_alpha == minAlpha) k0++;
                else if (r_alpha == minAlpha) r0++;
                else throw new ArithmeticException("No value found. This should not have happened!");
                alpha += minAlpha;
                Line qp = new Line(points[q0], q);
                Line pp = new Line(points[p0], p);
                Line kp = new Line(points[k0], k);
                Line rp = new Line(points[r0], r);
                double width = kp.DistanceTo(points[r0]);
                double depth = qp.DistanceTo(points[p0]);
                // Example: width 2 and depth 1 give perimeter 6; with the strict test below, ties
                // keep the earliest rectangle.
                double perimeter = (2 * (depth + width));
                if (perimeter < minPerimeter)
                {

                    minPerimeter = perimeter;
                    Point center = new Edge(qp.Intersect3d(kp), pp.Intersect3d(rp)).MidPoint;
                    result = new BoundingRectangle(width, depth, center, -alpha);
                }
            }
            return result;
        }

        /// <summary>
        /// Calculate the diameter of a convex polygon.
        /// The diamter is the pair of vertices which are furthest apart in the convex polygon.
        /// </summary>
        /// <returns>Edge resembling the diameter od the point set</returns>
        internal Edge Diameter()
        {
            // Only two opposite calipers are needed: q from the lowest vertex and p from the
            // highest. They start as an antipodal pair whose distance seeds the result.
            this.Initialize();
            int q0 = minYIndex;
            int p0 = maxYIndex;
            Edge result = new Edge(points[q0], points[p0]);
            double alpha = 0;
            double size = result.Length;
            Vector3d q = new Vector3d(-1, 0, 0);
            Vector3d p = new Vector3d(1, 0, 0);
            while (alpha < Math.PI)
            {
                Vector3d edgeQ = new Vector3d(points[q0 + 1].X - points[q0].X, points[q0 + 1].Y - points[q0].Y, 0);
                Vector3d edgeP = new Vector3d(points[p0 + 1].X - points[p0].X, points[p0 + 1].Y - points[p0].Y, 0);
                double q_alpha = Vector3d.Angle(q, edgeQ);
                double p_alpha = Vector3d.Angle(p, edgeP);
                double minAlpha = Math.Min(q_alpha, p_alpha);
                q = this.Rotate(q, minAlpha);
                p = this.Rotate(p, minAlpha);
                // When the two angles are equal, p advances and q stays.
                if (q_alpha < p_alpha) q0++;
                else p0++;
                alpha += minAlpha;

                // Each step checks the four pairings of the two current vertices and their
                // successors, since the farthest pair can involve a vertex that a caliper is about
                // to reach.
                List<Edge> words = new List<Edge>();
                words.Add(new Edge(points[q0], points[p0]));
                words.Add(new Edge(points[q0 + 1], points[p0]));
                words.Add(new Edge(points[q0], points[p0 + 1]));
                words.Add(new Edge(points[q0 + 1], points[p0 + 1]));
                // After sorting, the last entry is the candidate; it replaces the result only when
                // strictly longer, so ties keep the earlier pair.
                words.Sort();
                if (words[words.Count - 1].Length > size)
                {
                    result = words[words.Count - 1];
                    size = result.Length;
                }
            }
            return result;
        }

        /// <summary>
        /// Sweeps the q/p pair and measures the distance from p's vertex to the line through q's
        /// vertex along q. The largest gap is returned as the perpendicular segment from that
        /// vertex onto the line.
        /// </summary>
        internal Edge MaximumWidth()
        {
            this.Initialize();
            Edge result = new Edge();
            int q0 = minYIndex;
            int p0 = maxYIndex;
            double alpha = 0;
            double size = double.MinValue;
            Vector3d q = new Vector3d(-1, 0, 0);
            Vector3d p = new Vector3d(1, 0, 0);
            while (alpha < Math.PI)
            {
                Vector3d edgeQ = new Vector3d(points[q0 + 1].X - points[q0].X, points[q0 + 1].Y - points[q0].Y, 0);
                Vector3d edgeP = new Vector3d(points[p0 + 1].X - points[p0].X, points[p0 + 1].Y - points[p0].Y, 0);
                double q_alpha = Vector3d.Angle(q, edgeQ);
                double p_alpha = Vector3d.Angle(p, edgeP);
                double minAlpha = Math.Min(q_alpha, p_alpha);
                q = this.Rotate(q, minAlpha);
                p = this.Rotate(p, minAlpha);
                if (q_alpha < p_alpha) q0++;
                else p0++;
                alpha += minAlpha;
                // Because size starts at double.MinValue, the first measured distance always wins.
                if (new Line(points[q0], q).DistanceTo(points[p0]) > size)
                {
                    result = points[p0].PerpendicularOn(new Line(points[q0], q));
                    size = result.Length;
                }
            }
            return result;
        }

        /// <summary>
        /// Same sweep as MaximumWidth, keeping the smallest gap; size starts at double.MaxValue, so
        /// the first finite distance is taken.
        /// </summary>
        internal Edge MinimumWidth()
        {
            this.Initialize();
            Edge result = new Edge();
            int q0 = minYIndex;
            int p0 = maxYIndex;
            double alpha = 0;
            double size = double.MaxValue;
            Vector3d q = new Vector3d(-1, 0, 0);
            Vector3d p = new Vector3d(1, 0, 0);
            while (alpha < Math.PI)
            {
                Vector3d edgeQ = new Vector3d(points[q0 + 1].X - points[q0].X, points[q0 + 1].Y - points[q0].Y, 0);
                Vector3d edgeP = new Vector3d(points[p0 + 1].X - points[p0].X, points[p0 + 1].Y - points[p0].Y, 0);
                double q_alpha = Vector3d.Angle(q, edgeQ);
                double p_alpha = Vector3d.Angle(p, edgeP);
                double minAlpha = Math.Min(q_alpha, p_alpha);
                q = this.Rotate(q, minAlpha);
                p = this.Rotate(p, minAlpha);
                if (q_alpha < p_alpha) q0++;
                else p0++;
                alpha += minAlpha;
                if (new Line(points[q0], q).DistanceTo(points[p0]) < size)
                {
                    // Edge from p's vertex dropped perpendicular onto q's line; its Length becomes
                    // the bound that later distances must beat.
                    result = points[p0].PerpendicularOn(new Line(points[q0], q));
                    size = result.Length;
                }
            }
            return result;
        }

        /// <summary>
        /// Calculate if the hull itself fits into a given rectangle.
        /// </summary>
        /// <param name="container">The rectangular container.</param>
        /// <returns>The smallest fitting rectangle or null if the hull does not fit into the container.</returns>
        internal BoundingRectangle FitsInto(BoundingRectangle container)
        {
            // Runs the four-caliper sweep of MinimumAreaEnclosingRectangle, testing each
            // orientation against the container instead of scoring it.
            this.Initialize();
            int q0 = minYIndex;
            int p0 = maxYIndex;
            int k0 = minXIndex;
            int r0 = maxXIndex;
            double alpha = 0;
            BoundingRectangle result = new BoundingRectangle();
            Vector3d q = new Vector3d(-1, 0, 0);
            Vector3d p = new Vector3d(1, 0, 0);
            Vector3d k = new Vector3d(0, 1, 0);
            Vector3d r = new Vector3d(0, -1, 0);
            while (alpha < Math.PI)
            {
                Vector3d edgeQ = new Vector3d(points[q0 + 1].X - points[q0].X, points[q0 + 1].Y - points[q0].Y, 0);
                Vector3d edgeP = new Vector3d(points[p0 + 1].X - points[p0].X, points[p0 + 1].Y - points[p0].Y, 0);
                Vector3d edgeK = new Vector3d(points[k0 + 1].X - points[k0].X, points[k0 + 1].Y - points[k0].Y, 0);
                Vector3d edgeR = new Vector3d(points[r0 + 1].X - points[r0].X, points[r0 + 1].Y - points[r0].Y, 0);
                double q_alpha = Vector3d.Angle(q, edgeQ);
                double p_alpha = Vector3d.Angle(p, edgeP);
                double k_alpha = Vector3d.Angle(k, edgeK);
                double r_alpha = Vector3d.Angle(r, edgeR);
                double minAlpha = Math.Min(q_alpha, Math.Min(p_alpha, Math.Min(k_alpha, r_alpha)));
                q = this.Rotate(q, minAlpha);
                p = this.Rotate(p, minAlpha);
                k = this.Rotate(k, minAlpha);
                r = this.Rotate(r, minAlpha);
                if (q_alpha == minAlpha) q0++;
                else if (p_alpha == minAlpha) p0++;
                else if (k_alpha == minAlpha) k0++;
                else if (r_alpha == minAlpha) r0++;
                else throw new ArithmeticException("No value found. This should not have happened!");
                alpha += minAlpha;
                Line qp = new Line(points[q0], q);
                Line pp = new Line(points[p0], p);
                Line kp = new Line(points[k0], k);
                Line rp = new Line(points[r0], r);
                double width = kp.DistanceTo(points[r0]);
                double depth = qp.DistanceTo(points[p0]);
                // width is checked against container.Length and depth against container.Width,
                // both strictly, so a hull exactly as large as the container fails.
                if (width < container.Length)
                {
                    if (depth < container.Width)
                    {
                        Point center = new Edge(qp.Intersect3d(kp), pp.Intersect3d(rp)).MidPoint;
                        // Returns at the first orientation in the sweep that fits, which need not
                        // be the tightest one.
                        return new BoundingRectangle(width, depth, center, -alpha);
                    }
                }
            }
            // Returned when no orientation within a half turn satisfies both bounds.
            return null;
        }

        /// <summary>
        /// Rebuilds points from the hull and finds the extreme vertices. Every query runs it first
        /// because the sweeps read points and the four index fields.
        /// </summary>
        private void Initialize()
        {
            this.points = new PointSet();
            for (int i = 0; i < hull.Vertices.Count; i++)
            {
                this.points.Add(new Point(hull.Vertices[i].X, hull.Vertices[i].Y, 0));
            }
            // The second pass appends the same vertices again in order, so index i + n names the
            // same vertex as i.
            for (int i = 0; i < hull.Vertices.Count; i++)
            {
                int index = this.points.Add(new Point(hull.Vertices[i].X, hull.Vertices[i].Y, 0));
            }
            // Starting from Double.MaxValue and Double.MinValue, the most negative double, makes
            // the first vertex set every extreme.
            double minX = Double.MaxValue;
            double maxX = Double.MinValue;
            double minY = Double.MaxValue;
            double maxY = Double.MinValue;
            for (int i = 0; i < hull.Vertices.Count; i++)
            {
                if (minY > hull.Vertices[i].Y)
                {
                    minY = hull.Vertices[i].Y;
                    this.minYIndex = i;
                }
                if (maxY < hull.Vertices[i].Y)
                {
                    maxY = hull.Vertices[i].Y;
                    this.maxYIndex = i;
                }
                if (minX > hull.Vertices[i].X)
                {
                    minX = hull.Vertices[i].X;
                    this.minXIndex = i;
                }
                if (maxX < hull.Vertices[i].X)
                {
                    maxX = hull.Vertices[i].X;
                    this.maxXIndex = i;
                }
            }
        }

        /// <summary>
        /// Turns a vector clockwise by radian: (cos·x + sin·y, -sin·x + cos·y). Example: (1, 0)
        /// turned by π/2 gives (0, -1). The z component is set to 0, so calipers stay in the plane.
        /// </summary>
        private Vector3d Rotate(Vector3d caliper, double radian)
        {
            double u = Math.Cos(radian) * caliper.X + Math.Sin(radian) * caliper.Y;
            double v = -Math.Sin(radian) * caliper.X + Math.Cos(radian) * caliper.Y;
            return new Vector3d(u, v, 0);
        }
    }
}
