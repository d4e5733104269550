using System;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Class used to compute the smallest enclosing circle of a PointSet. The result is the smallest
    /// circle that encloses all the points in the set. The Z-values of the points are ignored; the
    /// circle lies in the XY-plane.
    /// </summary>
    public class SmallestEnclosingCircle
    {
        // Members
        private PointSet _ps;
        /// <summary>
        /// Normal of the XY-plane; every circle built here lies in that plane with Z = 0.
        /// </summary>
        Vector3d n = new Vector3d(0, 0, 1);

        // Constructors
        /// <summary> The default constructor </summary>
        public SmallestEnclosingCircle()
        {
        }

        /// <summary> Constructor </summary>
        public SmallestEnclosingCircle(PointSet pointSet)
        {
            _ps = pointSet;
        }

        // Properties
        /// <summary> Get or set the initial points on which to base the Smallest Enclosing Circle </summary>
        public PointSet InitialPoints
        {
            get { return _ps; }
            set { _ps = value; }
        }
        
		// Methods
        /// <summary>
        /// Computes the smallest circle enclosing all the points in InitialPoints.
        /// </summary>
        /// <returns>The smallest circle enclosing all the points</returns>
        public Circle ComputeCircle()
        {
            // Random order gives the incremental method its expected linear running time; the
            // smallest enclosing circle is unique, so order does not change it. At least two
            // points are needed to seed the circle.
            _ps.RandomPermute();

            double p1X = _ps[0].X;
            double p1Y = _ps[0].Y;
            double p2X = _ps[1].X;
            double p2Y = _ps[1].Y;

            double cX = 0.5 * (p1X + p2X);
            double cY = 0.5 * (p1Y + p2Y);
            double aX = p1X - p2X;
            double aY = p1Y - p2Y;
            // Circle with p1p2 as diameter: (0,0) and (6,8) give centre (3,4) and rSqr = 0.25 ×
            // 100 = 25, radius 5.
            double rSqr = 0.25 * (aX * aX + aY * aY);
            Circle C = new Circle(new Point(cX, cY, 0), Math.Sqrt(rSqr), n);

            for (int i = 2; i < _ps.Count; i++)
            {
                Point p = _ps [i];
                aX = p.X - cX;
                aY = p.Y - cY;

                // Squared distances avoid a square root; a point exactly on the circle counts as
                // inside.
                if (aX * aX + aY * aY > rSqr)
                {
                    // A point outside the circle of the earlier points must lie on the boundary of
                    // the new smallest circle, so it stays fixed while the earlier points are
                    // re-added.
                    C = MiniDisc(i, p);
                    cX = C.Center.X;
                    cY = C.Center.Y;
                    rSqr = C.Radius * C.Radius;
                }
            }
            return C;
        }

        private Circle MiniDisc(int index, Point q)
        {
            double p1X = _ps[0].X;
            double p1Y = _ps[0].Y;
            double p2X = q.X;
            double p2Y = q.Y;

            double cX = 0.5 * (p1X + p2X);
            double cY = 0.5 * (p1Y + p2Y);
            double aX = p1X - p2X;
            double aY = p1Y - p2Y;
            double rSqr = 0.25 * (aX * aX + aY * aY);
            Circle C = new Circle(new Point(cX, cY, 0), Math.Sqrt(rSqr), n);

            // Starts at 1 because the seed circle already passes through _ps[0] and q.
            for (int j = 1; j < index; j++)
            {
                Point p = _ps[j];
                aX = p.X - cX;
                aY = p.Y - cY;

                if (aX * aX + aY * aY > rSqr)
                {
                    C = MiniDisc(j, p, q);
                    cX = C.Center.X;
                    cY = C.Center.Y;
                    rSqr = C.Radius * C.Radius;
                }
            }
            return C;
        }

        private Circle MiniDisc(int index, Point q1, Point q2)
        {
            double p1X = q1.X;
            double p1Y =q1.Y;
            double p2X = q2.X;
            double p2Y = q2.Y;

            double cX = 0.5 * (p1X + p2X);
            double cY = 0.5 * (p1Y + p2Y);
            double aX = p1X - p2X;
            double aY = p1Y - p2Y;
            double rSqr = 0.25 * (aX * aX + aY * aY);
            Circle C = new Circle(new Point(cX, cY, 0), Math.Sqrt(rSqr), n);

            // Starts at 0 because the seed is built from q1 and q2 only.
            for (int j = 0; j < index; j++)
            {
                Point p = _ps[j];
                aX = p.X - cX;
                aY = p.Y - cY;

                if (aX * aX + aY * aY > rSqr)
                {
                    // With q1 and q2 fixed on the boundary, an outside point fixes the circle
                    // through all three.
                    C = new Circle(new Point(p1X, p1Y, 0), new Point(p2X, p2Y, 0), new Point(p.X, p.Y, 0));
                    cX = C.Center.X;
                    cY = C.Center.Y;
                    rSqr = C.Radius * C.Radius;
                }
            }
            return C;
        }
    }

    // Class EvvanorPoint extends the Point class by adding constraints.
    class EvvanorPoint
    {
        internal Point Locus;
        internal Constraint Constraint1;
        internal Constraint Constraint2;

        // Constructors
        public EvvanorPoint()
        {
        }

        public EvvanorPoint(Point locus, Constraint constraint1, Constraint constraint2)
        {
            Locus = locus;
            Constraint1 = constraint1;
            Constraint2 = constraint2;
        }
    }
}
