using Clipper2Lib;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;
using solvino.drareTra;
using DotSpatial.Topology.Operation.Union;

namespace zendaZa.ixderen.Koerper3DFunctions.LineCut
{
    /// <summary>
    /// All methods that make use of Clipper, shouldn't espace this class
    /// </summary>
    public static class ClipperInterop
    {

#if USINGZ // z on PointD, ZCallback and DefaultZ exist only in a Clipper2 built with USINGZ; the served package is built without it
        /// <summary>
        /// Keeps real heights outside Clipper: each point's z field holds an index into this list
        /// rather than a height, and new cut points get new indices from the callback.
        /// </summary>
        private sealed class ZCallbackCoordinateExtender
        {
            /// <summary>
            /// Clipper writes this value into the z of points it creates, so it marks an edge end
            /// with no stored height.
            /// </summary>
            public const long INVALID_Z = -1;

            private readonly List<double> _zValues;

            public ZCallbackCoordinateExtender()
            {
                _zValues = new List<double>();
            }



            public IReadOnlyList<double> ZValues => _zValues.AsReadOnly();

            public double this[int index] => _zValues[index];

            /// <summary>
            /// The index goes from long to int because Clipper stores z as a long; indices come
            /// from AddZ and stay within list size.
            /// </summary>
            public double this[long z] => _zValues[(int)z];

            public int AddZ(double z)
            {
                _zValues.Add(z);
                return _zValues.Count - 1;
            }

            /// <summary>
            /// Called by Clipper at each new intersection. It interpolates the height along the
            /// subject edge in 2D and stores it as a new index. Example: an edge from z 10 to z 20,
            /// cut 3 of 5 units along its length, gets z = 10 + 10 * 0.6 = 16.
            /// </summary>
            public void ZCallback(PointD bottom1, PointD top1, PointD bottom2, PointD top2, ref PointD intersection)
            {
                // If the first edge has no valid height index, the second edge supplies both ends
                // instead.
                if (bottom1.z == INVALID_Z)
                {
                    bottom1 = bottom2;
                    top1 = top2;
                }

                Vector3d point1, point2, pointi;

                point1 = new Vector3d(bottom1.x, bottom1.y, 0);
                point2 = new Vector3d(top1.x, top1.y, 0);
                pointi = new Vector3d(intersection.x, intersection.y, 0);

                Vector3d v = point2 - point1;      //2D Line vector
                Vector3d vi = pointi - point1;      //Intersection to start point vector
                double length = v.Norm;             //Length of the line
                // Uses 2D distance only, so the ratio runs from 0 at the bottom point to 1 at the
                // top point along the edge.
                double ratio = vi.Norm / length;    //Where is the intersection on that line in percent

                //Linearly interpolate the height using the percentage
                double z0 = _zValues[(int)bottom1.z];   //Height of the line start
                double z1 = _zValues[(int)top1.z];      //Height of the line end
                double z = z0 + ((z1 - z0) * ratio);

                intersection.z = AddZ(z);
            }
        }

        /// <summary>
        /// Cuts a polygon against other polygons , extracting the parts that are inside or outside
        /// </summary>
        /// <typeparam name="TPointIn">Interface type for the given points of your parameter points. Is implicitly converted</typeparam>
        /// <typeparam name="TPointOut">The concrete type of the points used e.g. GeoPoint. You don't actually need to implement the interface</typeparam>
        /// <typeparam name="TPointClip"></typeparam>
        /// <param name="resultSelector">
        /// Selector function that creates a point from an x,y and z value
        /// It is used to convert the points back from the Clipper 2D datastructure
        /// If you need more type data use a local function or lambda expression, to be able to use a from the outer context
        /// </param>
        /// <param name="inside">The part of the polygon 'poly' that lies inside the shelly poly</param>
        /// <param name="outside">The part of the polygon 'poly' that lies outside the shelly poly</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>

        public static bool CutLine<TPointIn, TPointOut, TPointClip>(IReadOnlyList<TPointIn> poly,
            IReadOnlyList<IReadOnlyList<TPointClip>> shellPolies,
            Func<double, double, double, TPointOut> resultSelector,
            out IReadOnlyList<IReadOnlyList<TPointOut>> inside,
            out IReadOnlyList<IReadOnlyList<TPointOut>> outside)
            where TPointIn : InterfacePointBase
            where TPointOut : InterfacePointBase
            where TPointClip : InterfacePointBase
        {
            // Splits a 3D polyline into the parts inside and outside the union of the shell
            // polygons, carrying z through the z-index scheme. It returns false only when both
            // results are empty.
            if (poly is null) throw new ArgumentNullException(nameof(poly));
            if (shellPolies is null) throw new ArgumentNullException(nameof(shellPolies));
            // Precision 8 means coordinates are scaled by 10^8 into Clipper's integer grid.
            ClipperD clipper = new ClipperD(8);

            //By default, normal clipper marks intersection points by using the z field to -1
            //We make use of this point by additionally marking it like it represents the last intersection
            clipper.DefaultZ = ZCallbackCoordinateExtender.INVALID_Z;

            #region Construct paths

            PathD subject = new(); //The poly

            //Contains all values of the z dimension
            //Its index is stored in the z-field of points
            //They are set by the ZCallback
            ZCallbackCoordinateExtender coordinateExtender = new();

            foreach (TPointIn p in poly)
            {
                // Each subject point's height is appended in order, so z index i matches poly[i].
                subject.Add(new PointD(p.X, p.Y, coordinateExtender.AddZ(p.Z)));
            }

            PathsD shellyPaths = new();
            foreach (IReadOnlyList<TPointClip> shellyPoly in shellPolies)
            {
                //If the maximum precision is too high, Clipper will throw an exception
                shellyPaths.Add(new PathD(shellyPoly.Select(p => new PointD(p.X, p.Y, coordinateExtender.AddZ(p.Z)))));
            }

            #endregion

            //Attach the z callback. It will be called by clipper if a new point is created at any intersection
            //See Clipper.ZCallBack.cs
            clipper.ZCallback += coordinateExtender.ZCallback;

            PathsD insideRes = new(), outsideRes = new();
            clipper.AddClip(shellyPaths);

            //Even if the line is not actually closed, we need to manually add the last point again or Clipper will skip connecting the first and last point
            //The following code emulates Path2d.Close in a little bit different way
            //First we concatenate all points to the right, removing collinearity
            //These added points are internal to clipper
            //Only after all subprocedures are evaluated, we reduce the number of points again

            //Check if the line is really closed though
            //Otherwise clipper will close the path
            if (valtenia.VectorGeometry.Point.ExactPointEquality.Equals(new valtenia.VectorGeometry.Point(poly.First()), new valtenia.VectorGeometry.Point(poly.Last())))
            {
                clipper.AddSubject(subject);
            }
            else
            { 
                clipper.AddOpenSubject(subject);
            }

            const ClipType unionClipType = ClipType.Intersection;
            const ClipType differenceClipType = ClipType.Difference;
            const FillRule fillRule = FillRule.NonZero;

            //Find the points inside the shell, the outside
            bool resultI = clipper.Execute(unionClipType, fillRule, insideRes, insideRes);
            //Find the outside part of that shell
            bool resultO = clipper.Execute(differenceClipType, fillRule, outsideRes, outsideRes);

            inside = ExtractPaths(insideRes);
            outside = ExtractPaths(outsideRes);

            return inside.Count > 0 || outside.Count > 0;

            IReadOnlyList<IReadOnlyList<TPointOut>> ExtractPaths(PathsD paths)
            {
                // Maps each stored z index back to a real height before calling resultSelector.
                return paths.Select(path => path.Select(p => resultSelector(p.x, p.y, coordinateExtender[p.z])).ToList().AsReadOnly()).ToList().AsReadOnly();
            }
        }
#endif

        /// <summary>
        /// Gets a bound, like a hull, by uniting the triangles
        /// </summary>
        /// <returns></returns>
        public static PathsD GetOutline(IReadOnlyList<Triangle> triangles)
        {
            // Merges the triangles one at a time into a running union, so cost grows with the
            // number of triangles. An empty list is rejected because there is no first triangle to
            // start from.
            if (triangles is null) throw new ArgumentNullException(nameof(triangles));
            if (triangles.Count == 0) throw new ArgumentException("Triangles are emppty!");
            
            PathsD paths = triangles[0].ToPaths();

            foreach (Triangle t in triangles.Skip(1))
            {
                paths = Clipper.Union(paths, t.ToPaths(), FillRule.NonZero, 8);
            }

            foreach (PathD path in paths)
            {
                // Appends the first point where needed so each output ring is explicitly closed.
                // This comparison uses PointD equality.
                if (path.First() != path.Last()) path.Add(path.First());
            }

            return paths;
        }

        /// <summary>
        /// Offsets the line by delta with Clipper; each resulting outline comes back as a polyline
        /// (plan coordinates only). With closePaths the first point is repeated at the end of every
        /// outline.
        /// </summary>
        public static IReadOnlyList<GeoObjectPolyline> Offset(GeoObjectPolyline line, double delta, JoinType joinType,
            EndType endType = EndType.Polygon, bool closePaths = false, double miterLimit = 2.0)
        {
            PathsD paths = Clipper.InflatePaths(line.ToClipperPath().ToPaths(), delta, joinType, endType, miterLimit, 8);
            var result = new List<GeoObjectPolyline>();
            foreach (PathD path in paths)
            {
                if (closePaths && path.Count > 0 && path.First() != path.Last()) path.Add(path.First());
                result.Add(path.ToGeoLine());
            }
            return result.AsReadOnly();
        }
    }

    public static class ClipperExtensions
    {
        /// <summary>
        /// The default z of -1 matches INVALID_Z, marking these points as having no stored height.
        /// </summary>
        public static Clipper2Lib.PathD ToClipperPath(this GeoObjectPolyline poly, long z = -1)
        {
#if USINGZ
            return new Clipper2Lib.PathD(poly.PL.Select(p => new PointD(p.X, p.Y, z)));
#else
            return new Clipper2Lib.PathD(poly.PL.Select(p => new PointD(p.X, p.Y)));
#endif
        }

        public static GeoObjectPolyline ToGeoLine(this PathD path)
        {
            GeoObjectPolyline line = new GeoObjectPolyline();
            foreach (PointD p in path)
            {
                // Only x and y are kept; z is dropped.
                line.PL.Add(new GeoPoint(p.x, p.y));
            }

            return line;
        }

        public static PointD ToClipperPoint(this InterfacePointBase point, long z = -1)
        {
#if USINGZ
            return new PointD(point.X, point.Y, z);
#else
            return new PointD(point.X, point.Y);
#endif
        }

        public static GeoPoint ToGeoPoint(this PointD p)
        {
            return new GeoPoint(p.x, p.y);
        }

        public static PathD ToPath(this Triangle t)
        {
            // Appends the first vertex again so the triangle path comes out closed.
            return new PathD(t.Points.Append(t.Vertex1).Select(p => p.ToClipperPoint()));
        }

        public static PathsD ToPaths(this PathD path)
        {
            PathsD paths = new();

            paths.Add(path);

            return paths;
        }

        public static PathsD ToPaths(this Triangle t)
        {
            return t.ToPath().ToPaths();
        }
    }
}
