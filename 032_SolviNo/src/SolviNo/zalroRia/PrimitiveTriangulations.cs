using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using static galnono.CoordinateSystemTool;

namespace solvino.zalroRia
{
    public static class PrimitiveTriangulations
    {
        /// <summary>
        /// Constructs a deterministically oriented plane at a given location.
        /// The plane is created analogous to the deterministic orientation of the world coordinate system.
        /// This means that XAxis (1, 0, 0) will be transformed into the given normal.
        /// Then, YAxis (0, 1, 0) will be reflected along the plane spanned by XAxis and ZAxis.
        /// Finally, the component of the reflected YAxis orthonormal to XABxis will replace YAxis.
        /// This guarantees that the coordinate system has positive orientation, i.e. det(XAxis, YAxis, ZAxis) >= 0.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="planeNormal"></param>
        /// <returns></returns>
        public static Plane GetDeterministicallyOrientedPlane(Point p, Vector3d planeNormal)
        {
            if (p == null)
            { throw new ArgumentNullException("Point is null object"); }
            if (planeNormal == null)
            { throw new ArgumentNullException("plane normal is null object"); }
            // A zero-length normal has no direction to build axes from, so it is rejected before
            // Normalize.
            if (planeNormal.Norm < double.Epsilon)
            { throw new ArgumentException("plane normal is null object"); }
            planeNormal = planeNormal.Normalize();
            // The cross product is zero only when the normal is parallel to that axis. In that
            // case the next axis is tried, so a is always perpendicular to the normal.
            Vector3d a = Vector3d.Cross(planeNormal, Vector3d.XAxis);
            if (a.Norm < double.Epsilon)
            { a = Vector3d.Cross(planeNormal, Vector3d.YAxis); }
            if (a.Norm < double.Epsilon)
            { a = Vector3d.Cross(planeNormal, Vector3d.ZAxis); }
            a = a.Normalize();
            // The normal and a are orthonormal, so b is already unit length and perpendicular to
            // both.
            Vector3d b = Vector3d.Cross(planeNormal, a);

            return new Plane(p, a, b);
        }

        /// <summary>
        /// Each cube vertex is pushed out to the sphere surface by normalizing its offset from the
        /// origin. This works because ConstructCube centers the cube at (0,0,0), and with size 1 no
        /// vertex sits at the origin.
        /// </summary>
        public static IEnumerable<Triangle> ConstructCubeSphere(Point center, double radius, int subdivisions)
        {
            if (center == null)
            {
                throw new ArgumentNullException(nameof(center));
            }
            if (radius < double.Epsilon)
            {
                throw new ArgumentException("sphere radius can not be zero or negative");
            }
            if (subdivisions < 1)
            {
                throw new ArgumentException("cube subdivisions must be greater than 0");
            }
            // constructs a cube with unit side lengths
            foreach (Triangle triangle in ConstructCube(1, subdivisions))
            {
                // extends each triangle to make it a section of a sphere
                for (int i = 0; i < 3; i++)
                {
                    // SetCoord mutates the triangle's own corner in place. The triangle is then
                    // yielded with its projected corners.
                    triangle[i].SetCoord(center + triangle[i].ToVector3d().Normalize() * radius);
                }
                yield return triangle;
            }
        }

        // Creates a uniformly grided cube by subdividing the sides in <paramref name="subdivisions"/> steps.
        // The cube is centered at (0,0,0) with edge length <paramref name="size"/>
        public static IEnumerable<Triangle> ConstructCube(double size, int subdivisions)
        {
            if (subdivisions < 1)
            { throw new ArgumentException("cube subdivisions must be greater than 0"); }

            double offset = size / 2;

            // Example: size 1 and subdivisions 2 give offset 0.5 and step 0.5, so each grid axis
            // runs -0.5, 0, 0.5.
            double step = size / subdivisions;

            int pointCount = subdivisions + 1;
            // Each grid is one face shape through the origin. x lies in z = 0, y in y = 0 and z in
            // x = 0. EnumerateEdges shifts each grid by ±offset to make the two opposite faces.
            Point[,] x = new Point[pointCount, pointCount];
            Point[,] y = new Point[pointCount, pointCount];
            Point[,] z = new Point[pointCount, pointCount];
            for (int i = 0; i < pointCount; i++)
            {
                for (int j = 0; j < pointCount; j++)
                {
                    x[i, j] = new Point(-offset + i * step, -offset + j * step, 0);
                }
            }
            for (int i = 0; i < pointCount; i++)
            {
                for (int j = 0; j < pointCount; j++)
                {
                    y[i, j] = new Point(-offset + i * step, 0, -offset + j * step);
                }
            }
            for (int i = 0; i < pointCount; i++)
            {
                for (int j = 0; j < pointCount; j++)
                {
                    z[i, j] = new Point(0, -offset + i * step, -offset + j * step);
                }
            }

            // Each grid cell yields 4 triangles, 2 per opposite face. Subdivisions 2 give 4 cells
            // per grid, 16 triangles per grid, 48 in total.
            return
                EnumerateEdges(x, new Vector3d(0, 0, offset))
                .Concat(EnumerateEdges(y, new Vector3d(0, -offset, 0)))
                .Concat(EnumerateEdges(z, new Vector3d(offset, 0, 0)));
        }

        // creates disc on xy-plane and moves it to the location of the centered plane
        public static IEnumerable<Triangle> ConstructDisc(double minRadius, double maxRadius, int steps, Plane plane)
        {
            if (plane == null)
            { throw new ArgumentNullException("no plane definition was passed"); }

            double angle = Math.PI * 2 / steps;
            // first vector defines first point on circle
            Vector3d u = new Vector3d(Math.Sin(-angle), Math.Cos(-angle), 0).Normalize();

            // creates disc on xy-plane
            CoordinateSystem3D coordinateSystem = new CoordinateSystem3D();
            coordinateSystem.Define3D(plane);

            for (int i = 0; i < steps; i++)
            {
                double staticAnlge = i * angle;
                // only v changes every iteration
                Vector3d v = new Vector3d(Math.Sin(staticAnlge), Math.Cos(staticAnlge), 0).Normalize();
                // two connected points span the first triangle
                Point p1 = (u * minRadius).ToPoint(), p2 = (v * minRadius).ToPoint();
                // other points are outerPoints and are reused for the next two triangles
                Point p3 = (u * maxRadius).ToPoint(), p4 = (v * maxRadius).ToPoint();
                // move points into real 3d world
                Array.ForEach(new Point[] { p1, p2, p3, p4 }, coordinateSystem.TransformOut);

                // TryCreate drops degenerate triangles. For example, minRadius 0 makes p1 and p2
                // coincide, so only the outer triangle of each step remains.
                if (Triangle.TryCreate(p1, p3, p4, out Triangle outIn))
                {
                    yield return outIn;
                }

                if (Triangle.TryCreate(p4, p2, p1, out Triangle inOut))
                {
                    yield return inOut;
                }

                // The current end direction becomes the next step's start, so neighbouring
                // segments share their edge points.
                u = v;
            }
        }

        // points are always ordered clockwise from the perspective of the plane point in Cross(start-center, end-center), where Cross(start, end) refers to the normal of the plane spanned by the Vector3d(start.X, start.Y, start.Z) and Vector3d(end.X, end.Y, end.Z)
        public static IEnumerable<Triangle> ConstructPartialDisc(double minRadius, double maxRadius, int sections, Point center, Point start, Point end)
        {
            if (center == null)
            {
                throw new ArgumentNullException(nameof(center));
            }
            if (start == null)
            {
                throw new ArgumentNullException(nameof(start));
            }
            if (end == null)
            {
                throw new ArgumentNullException(nameof(end));
            }
            Vector3d direction = (start - center).ToVector3d().Normalize();
            Vector3d endDirection = (end - center).ToVector3d().Normalize();
            double angle = Vector3d.Angle(direction, endDirection);
            Vector3d normal = Vector3d.Cross(direction, endDirection).Normalize();

            Point innerStart = center + direction * minRadius, outerStart = center + direction * maxRadius;

            // The number of segments scales with the swept share of a full turn. Example: sections
            // 12 and angle π/2 give stepCount 3 and subAngle π/6.
            double stepCount = Math.Ceiling(sections * (angle / (Math.PI * 2)));
            double subAngle = angle / stepCount;

            // needs an independend vector, because Rotatemethod mutates it in place, which interferes with fused triangulation of geometry
            // independent means, RotateAroundNormal yields a new instance
            Vector3d v = direction;

            // The loop stops one step early. The last segment is built from endDirection itself,
            // so the arc ends exactly on end and not on an accumulated rotation.
            for (int i = 1; i < stepCount; i++)
            {
                double subVAngle = i * subAngle;
                // Each rotation starts from the fixed start direction by the total angle i *
                // subAngle, not from the previous result.
                Vector3d a = v.RotateAroundNormal(subVAngle, normal);
                Point innerEnd = center + a * minRadius, outerEnd = center + a * maxRadius;
                yield return new Triangle(innerStart, outerStart, outerEnd, checkDegenerate: true);
                yield return new Triangle(outerEnd, innerEnd, innerStart, checkDegenerate: true);
                innerStart = innerEnd;
                outerStart = outerEnd;
            }
            Point innerLast = center + endDirection * minRadius, outerLast = center + endDirection * maxRadius;
            yield return new Triangle(innerStart, outerStart, outerLast, checkDegenerate: true);
            yield return new Triangle(outerLast, innerLast, innerStart, checkDegenerate: true);
        }

        public static IEnumerable<Triangle> ConstructCylinder(Point source, Point target, double radius, int steps)
        {
            double angle = Math.PI * 2 / steps;
            Vector3d u = new Vector3d(Math.Sin(-angle), Math.Cos(-angle), 0).Normalize();
            // The ring is built at local z 0 and copied to local z = distance between source and
            // target. Both rings are then mapped through the plane's coordinate system.
            Point top = new Point(0, 0, source.DistanceTo(target));
            Vector3d norm = (target - source).ToVector3d();

            Plane plane = GetDeterministicallyOrientedPlane(source, norm);
            CoordinateSystem3D coordinateSystem = new CoordinateSystem3D();
            coordinateSystem.Define3D(plane);
            for (int i = 0; i < steps; i++)
            {
                double staticAnlge = i * angle;
                Vector3d v = new Vector3d(Math.Sin(staticAnlge), Math.Cos(staticAnlge), 0).Normalize();
                // bottom points
                Point p1 = (u * radius).ToPoint(), p2 = (v * radius).ToPoint();
                // top points
                Point p3 = top + p1, p4 = top + p2;
                // move points into real 3d world
                Array.ForEach(new Point[] { p1, p2, p3, p4 }, coordinateSystem.TransformOut);
                // Per step, the first triangle is a bottom cap wedge ending at source. The middle
                // two form the side quad, and the last is a top cap wedge ending at target.
                yield return new Triangle(source, p1, p2);
                yield return new Triangle(p1, p4, p2);
                yield return new Triangle(p4, p1, p3);
                yield return new Triangle(p4, p3, target);
                // The current end direction becomes the next step's start, so neighbouring
                // segments share their edge points.
                u = v;
            }
        }

        public static IEnumerable<Triangle> ConstructCone(Point source, Point target, double radius, int steps)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            // Example: steps 8 gives angle π/4 per segment around the base.
            double angle = Math.PI * 2 / steps;
            Vector3d u = new Vector3d(Math.Sin(-angle), Math.Cos(-angle), 0).Normalize();
            Vector3d norm = (target - source).ToVector3d();

            // plane definition does not matter for cone; only deterministic generation of vectors are important here
            Plane plane = GetDeterministicallyOrientedPlane(source, norm);
            CoordinateSystem3D coordinateSystem = new CoordinateSystem3D();
            coordinateSystem.Define3D(plane);
            for (int i = 0; i < steps; i++)
            {
                double staticAnlge = i * angle;
                Vector3d v = new Vector3d(Math.Sin(staticAnlge), Math.Cos(staticAnlge), 0).Normalize();
                // two connected points span the first triangle
                Point p1 = (u * radius).ToPoint(), p2 = (v * radius).ToPoint();
                // move points into real 3d world
                Array.ForEach(new Point[] { p1, p2 }, coordinateSystem.TransformOut);
                // order of points determines normal: here it is outside of the cone
                yield return new Triangle(source, p2, p1);
                // Each step gives one base wedge to source and one side triangle to target.
                yield return new Triangle(p1, p2, target);
                // The current end direction becomes the next step's start, so neighbouring
                // segments share their edge points.
                u = v;
            }
        }

        /// <summary>
        /// Each cell (i-1..i, j-1..j) gives two triangles moved by +offset and two moved by
        /// -offset. The -offset pair lists its corners in reverse order, so the opposing faces get
        /// opposite winding.
        /// </summary>
        internal static IEnumerable<Triangle> EnumerateEdges(Point[,] points, Vector3d offset)
        {
            for (int i = 1; i < points.GetLength(0); i++)
            {
                for (int j = 1; j < points.GetLength(1); j++)
                {
                    yield return new Triangle(points[i, j - 1], points[i, j], points[i - 1, j]).Move(offset);
                    yield return new Triangle(points[i, j - 1], points[i - 1, j], points[i - 1, j - 1]).Move(offset);
                    yield return new Triangle(points[i, j], points[i, j - 1], points[i - 1, j]).Move(-offset);
                    yield return new Triangle(points[i - 1, j], points[i, j - 1], points[i - 1, j - 1]).Move(-offset);
                }
            }
        }
    }
}
