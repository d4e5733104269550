/*
 * Represents an infinite 3D plane as a valtenia plane, defined in many ways: from points,
 * directions, plan angles, a triangle or an offset of another plane. Each defining method
 * overwrites InternalPlane. The queries then give distances to points, cut points with lines or
 * vertical lines, how a segment lies relative to the positive side, and points along the cut line
 * of two planes. Signed distances use a through-origin copy of the plane that only
 * CreateInternalPlaneTroughZero builds. Several methods work in the local coordinates of a
 * CoordinateSystem3D, where local Z near zero means on the plane; PlaneDefinitionCoordSys keeps
 * such a system for repeated checks.
 */
using GeometrieManager;
using drareTra;
using solsaBex;
using lorlaZa;
using System;

namespace galnono
{
    /// <summary>
    /// Wraps a valtenia plane, plus a copy of it moved through the origin that signed distances
    /// are measured against.
    /// </summary>
    public class PlaneDefinition : garvotor_interface_drawable
    {
        /// <summary>
        /// The plane that all queries read. Each defining method replaces it; the ones returning
        /// bool replace it only when they return true.
        /// </summary>
        private valtenia.VectorGeometry.Plane InternalPlane;
        /// <summary>
        /// Built only by CreateInternalPlaneTroughZero from the normal InternalPlane has at that
        /// moment, so after a redefinition it keeps the old normal until that method runs again.
        /// </summary>
        private valtenia.VectorGeometry.Plane InternalPlaneTroughZero;
        /// <summary>
        /// Set only by the side-and-angle overload of Define3D and read by the first
        /// GetPlanesCutline overload to pick a direction; it is 0 unless that overload has run,
        /// which selects the minus direction there.
        /// </summary>
        private double CreationAngle;
        public double DrawPlaneSize = 1;

        public PlaneDefinition() : base()
        {
        }

        public valtenia.VectorGeometry.Plane GetInternalPlane()
        {
            return InternalPlane;
        }

        /// <summary>
        /// Keeps the normal but moves the plane through (0,0,0), so GetSignedDistanceTo can shift a
        /// point by the plane's reference point and measure from the origin.
        /// </summary>
        public void CreateInternalPlaneTroughZero()
        {
            InternalPlaneTroughZero = new valtenia.VectorGeometry.Plane(new valtenia.VectorGeometry.Point(0, 0, 0), InternalPlane.NormalVector);
        }

        /// <summary>
        /// The vector start→end, not normalized, becomes the normal of a plane through origin.
        /// Example: start (0,0,0), end (0,0,5), origin (1,2,3) gives the horizontal plane z = 3.
        /// </summary>
        public void CreateByLineAndOrigin(InterfacePointBase startpoint, InterfacePointBase endpoint, InterfacePointBase origin)
        {
            valtenia.VectorGeometry.Point PlaneOrigin = new valtenia.VectorGeometry.Point(origin.X, origin.Y, origin.Z);
            valtenia.VectorGeometry.Vector3d dirVector =
                new valtenia.VectorGeometry.Vector3d(endpoint.X - startpoint.X, endpoint.Y - startpoint.Y, endpoint.Z - startpoint.Z);
            InternalPlane = new valtenia.VectorGeometry.Plane(PlaneOrigin, dirVector);
        }

        public void CreateByOrigin(InterfacePointBase origin)
        {
            CreateByOrigin(origin.X, origin.Y, origin.Z);
        }

        /// <summary>
        /// Uses the origin and points 10 units along +X and +Y, giving a horizontal plane at height
        /// zc whose in-plane axes follow the world axes.
        /// </summary>
        public void CreateByOrigin(double xc, double yc, double zc)
        {
            GeoPoint3D origin = new GeoPoint3D(xc, yc, zc);
            GeoPoint3D px = new GeoPoint3D(xc + 10, yc, zc);
            GeoPoint3D py = new GeoPoint3D(xc, yc + 10, zc);
            Define3D(origin, px, py);
        }

        /// <summary>
        /// Turns the plan angle into a point 10 units from origin and leaves the construction and
        /// the coincidence check to the point overload.
        /// </summary>
        public bool CreateByOriginAndRotation(InterfacePointBase origin, double angle)
        {
            bool bRetVal = false;
            GeoPoint3D GeoDirection = new GeoPoint3D();

            _ = GeoTool.Get().CalculatePointVector(origin, 10, angle, ref GeoDirection);
            if (CreateByOriginAndRotation(origin, GeoDirection))
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        /// <summary>
        /// The third point lies 10 units from origin at the plan direction origin→direction plus a
        /// right angle. Returns false and keeps the old plane when PointDistance between the two
        /// points is not above 0.00001.
        /// </summary>
        public bool CreateByOriginAndRotation(InterfacePointBase origin, InterfacePointBase direction)
        {
            bool bRetVal = false;
            if (GeoTool.Get().PointDistance(origin, direction) > 0.00001)
            {
                GeoPoint3D GeoDirection = new GeoPoint3D();
                _ = GeoTool.Get().CalculatePointVector(origin, 10, (GeoTool.Get().PointDirection(origin, direction)) + Math.PI / 2, ref GeoDirection);
                Define3D(origin, direction, GeoDirection);
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// The line only gives a plan direction, so it need not pass through origin: the Y point
        /// lies 10 units along it and the X point 10 units at a right angle clockwise of it.
        /// Returns false without redefining when dirpa and dirpe are within 0.00001.
        /// </summary>
        public bool CreateByOriginAndLineDirectionY(InterfacePointBase origin, InterfacePointBase dirpa, InterfacePointBase dirpe)
        {
            bool bRetVal = false;
            GeoPoint3D GeoDirectionX = new GeoPoint3D();
            GeoPoint3D GeoDirectionY = new GeoPoint3D();
            if (GeoTool.Get().PointDistance(dirpa, dirpe) > 0.00001)
            {
                _ = GeoTool.Get().CalculatePointVector(origin, 10, (GeoTool.Get().PointDirection(dirpa, dirpe)) - Math.PI / 2, ref GeoDirectionX);
                _ = GeoTool.Get().CalculatePointVector(origin, 10, (GeoTool.Get().PointDirection(dirpa, dirpe)), ref GeoDirectionY);
                Define3D(origin, GeoDirectionX, GeoDirectionY);
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// Example: origin (0,0,0) and direction (0,0,2) give the unit normal (0,0,1), so the plane
        /// is z = 0.
        /// </summary>
        public void CreateByOriginAndDirection(InterfacePointBase origin, InterfacePointBase direction)
        {
            valtenia.VectorGeometry.Point planeOrigin = new valtenia.VectorGeometry.Point(origin.X, origin.Y, origin.Z);
            valtenia.VectorGeometry.Vector3d dirVector = new valtenia.VectorGeometry.Vector3d(direction.X - origin.X, direction.Y - origin.Y, direction.Z - origin.Z);
            dirVector = dirVector.Normalize();

            InternalPlane = new valtenia.VectorGeometry.Plane(planeOrigin, dirVector);
        }
        /// <summary>
        /// Both Z values are 0, so the normal is horizontal and the plane is vertical through
        /// (originx, originy, 0).
        /// </summary>
        public void CreateByOriginAndDirection(double originx, double originy, double directionx, double directiony)
        {
            valtenia.VectorGeometry.Point planeOrigin = new valtenia.VectorGeometry.Point(originx, originy, 0.0f);
            valtenia.VectorGeometry.Vector3d dirVector = new valtenia.VectorGeometry.Vector3d(directionx - originx, directiony - originy, 0.0f);
            dirVector = dirVector.Normalize();

            InternalPlane = new valtenia.VectorGeometry.Plane(planeOrigin, dirVector);
        }

        public void CreateByOriginAndDirection(double originx, double originy, double originz, double directionx, double directiony, double directionz)
        {
            valtenia.VectorGeometry.Point planeOrigin = new valtenia.VectorGeometry.Point(originx, originy, originz);
            valtenia.VectorGeometry.Vector3d dirVector = new valtenia.VectorGeometry.Vector3d(directionx - originx, directiony - originy, directionz - originz);
            dirVector = dirVector.Normalize();

            InternalPlane = new valtenia.VectorGeometry.Plane(planeOrigin, dirVector);
        }

        /// <summary>
        /// Keeps the normal origin→direction but chooses the three defining points itself. B is set
        /// 10 units from origin at a right angle to the plan direction. A and B then go into the
        /// local system of the normal plane, and C is built there at a right angle to A→B. All
        /// three points get local Z = 0, which projects them onto the plane, and are transformed
        /// back before InternalPlane is defined.
        /// </summary>
        public void CreateByOriginAndDirectionWithHorizontalX(InterfacePointBase origin, InterfacePointBase direction)
        {
            valtenia.VectorGeometry.Point my_planeorigin = new valtenia.VectorGeometry.Point(origin.X, origin.Y, origin.Z);
            valtenia.VectorGeometry.Vector3d my_normaalorigin = new valtenia.VectorGeometry.Vector3d(direction.X - origin.X, direction.Y - origin.Y, direction.Z - origin.Z);
            valtenia.VectorGeometry.Plane my_calcPlane = new valtenia.VectorGeometry.Plane(my_planeorigin, my_normaalorigin);
            CoordinateSystemTool.CoordinateSystem3D my_CS1 = new CoordinateSystemTool.CoordinateSystem3D();
            my_CS1.Define3D(my_calcPlane);
            double myangle = GeoTool.Get().PointDirection(origin, direction);
            GeoPoint3D TempPointA = new GeoPoint3D();
            GeoPoint3D TempPointB = new GeoPoint3D();
            GeoPoint3D TempPointC = new GeoPoint3D();
            TempPointA.set(origin);
            bool b1 = GeoTool.Get().CalculatePointVector(TempPointA, 10, myangle - Math.PI / 2, ref TempPointB);
            // B must be transformed in before the local A→B direction is measured, since C's right
            // angle is taken from that direction.
            my_CS1.TransformIn(TempPointA);
            my_CS1.TransformIn(TempPointB);
            double myangle_tr = GeoTool.Get().PointDirection(TempPointA, TempPointB);
            bool b2 = GeoTool.Get().CalculatePointVector(TempPointA, 10, myangle_tr + Math.PI / 2, ref TempPointC);
            TempPointA.Z = 0;
            TempPointB.Z = 0;
            TempPointC.Z = 0;
            my_CS1.TransformOut(TempPointA);
            my_CS1.TransformOut(TempPointB);
            my_CS1.TransformOut(TempPointC);
            valtenia.VectorGeometry.Point my_swappoint1 = new valtenia.VectorGeometry.Point(TempPointA.X, TempPointA.Y, TempPointA.Z);
            valtenia.VectorGeometry.Point my_swappoint2 = new valtenia.VectorGeometry.Point(TempPointB.X, TempPointB.Y, TempPointB.Z);
            valtenia.VectorGeometry.Point my_swappoint3 = new valtenia.VectorGeometry.Point(TempPointC.X, TempPointC.Y, TempPointC.Z);
            InternalPlane = new valtenia.VectorGeometry.Plane(my_swappoint1, my_swappoint2, my_swappoint3);
        }

        /// <summary>
        /// Uses a point 10 units away at right angles to the plan direction and a point 10 units
        /// above origin. The result is a vertical plane whose normal runs horizontally along the
        /// plan direction origin→direction.
        /// </summary>
        public void CreateByOriginAndDirectionVertical(InterfacePointBase origin, InterfacePointBase direction)
        {
            {
                double myangle = GeoTool.Get().PointDirection(origin, direction);
                GeoPoint3D TempPointA = new GeoPoint3D();
                GeoPoint3D TempPointB = new GeoPoint3D();
                GeoPoint3D TempPointC = new GeoPoint3D();
                TempPointA.set(origin);
                _ = GeoTool.Get().CalculatePointVector(TempPointA, 10, myangle + Math.PI / 2, ref TempPointB);
                TempPointB.Z = TempPointA.Z; // damit man nur in XY abbildet, vertikal!
                TempPointC.set(TempPointA);
                TempPointC.Z = TempPointA.Z + 10; // damit man in Z abbildet, vertikal!
                valtenia.VectorGeometry.Point my_swappoint1 = new valtenia.VectorGeometry.Point(TempPointA.X, TempPointA.Y, TempPointA.Z);
                valtenia.VectorGeometry.Point my_swappoint2 = new valtenia.VectorGeometry.Point(TempPointB.X, TempPointB.Y, TempPointB.Z);
                valtenia.VectorGeometry.Point my_swappoint3 = new valtenia.VectorGeometry.Point(TempPointC.X, TempPointC.Y, TempPointC.Z);
                InternalPlane = new valtenia.VectorGeometry.Plane(my_swappoint1, my_swappoint2, my_swappoint3);
            }
        }

        /// <summary>
        /// The added point 10 units above po makes the plane vertical and containing po→px. px must
        /// differ from po in plan, or the three points are collinear.
        /// </summary>
        public void CreateThroughTwoPointsVertical(InterfacePointBase po, InterfacePointBase px)
        {
            GeoPoint3D pz = new GeoPoint3D(po, (po.Z + 10));
            valtenia.VectorGeometry.Point p1 = new valtenia.VectorGeometry.Point(po.X, po.Y, po.Z);
            valtenia.VectorGeometry.Point p2 = new valtenia.VectorGeometry.Point(px.X, px.Y, px.Z);
            valtenia.VectorGeometry.Point p3 = new valtenia.VectorGeometry.Point(pz.X, pz.Y, pz.Z);
            InternalPlane = new valtenia.VectorGeometry.Plane(p1, p2, p3);
        }

        /// <summary>
        /// pz lies 1 unit from po at a right angle to the plan direction po→py, so the plane holds
        /// po, py and that sideways offset.
        /// </summary>
        public void CreateThroughTwoPointsHorizontal(InterfacePointBase po, InterfacePointBase py)
        {
            GeoPoint3D pz = new GeoPoint3D();
            double angle = GeoTool.Get().PointDirection(po, py);
            bool bok = GeoTool.Get().CalculatePointVector(po, 1, (angle - Math.PI / 2), ref pz);
            valtenia.VectorGeometry.Point p1 = new valtenia.VectorGeometry.Point(po.X, po.Y, po.Z);
            valtenia.VectorGeometry.Point p2 = new valtenia.VectorGeometry.Point(pz.X, pz.Y, pz.Z);
            valtenia.VectorGeometry.Point p3 = new valtenia.VectorGeometry.Point(py.X, py.Y, py.Z);
            InternalPlane = new valtenia.VectorGeometry.Plane(p1, p2, p3);
        }

        /// <summary>
        /// The rotation only turns the two in-plane vectors about Z, so the plane stays z = 0
        /// whatever its value.
        /// </summary>
        public void Define2D(double insertx, double inserty, double rotation)
        {
            valtenia.VectorGeometry.Point planeOrigin = new valtenia.VectorGeometry.Point(insertx, inserty, 0.0f);
            valtenia.VectorGeometry.Vector3d planeX = new valtenia.VectorGeometry.Vector3d(1.0f, 0.0f, 0.0f);
            valtenia.VectorGeometry.Vector3d planeY = new valtenia.VectorGeometry.Vector3d(0.0f, 1.0f, 0.0f);
            planeX = planeX.Rotate(valtenia.VectorGeometry.Matrix3d.RotationZAxis(rotation));
            planeY = planeY.Rotate(valtenia.VectorGeometry.Matrix3d.RotationZAxis(rotation));
            InternalPlane = new valtenia.VectorGeometry.Plane(planeOrigin, planeX, planeY);
        }

        /// <summary>
        /// The normal's orientation, and with it the sign of later signed distances, comes from
        /// SetNormalVectorUpside on tri; the plane is normalized afterwards.
        /// </summary>
        public void DefineByTriangle(valtenia.VectorGeometry.Triangle tri)
        {
            tri.SetNormalVectorUpside();
            InternalPlane = new valtenia.VectorGeometry.Plane(tri);
            InternalPlane.Normalize();
        }
        /// <summary>
        /// Places the origin and 10-unit X and Y points at local z = zoffset in oldplane's
        /// coordinate system and transforms them back, giving a plane parallel to oldplane shifted
        /// along its local Z.
        /// </summary>
        public void DefineByPlaneAndOffsetZ(PlaneDefinition oldplane, double zoffset)
        {
            CoordinateSystemTool.CoordinateSystem3D CS = new CoordinateSystemTool.CoordinateSystem3D();
            CS.Define3D(oldplane);
            GeoPoint3D plo = new GeoPoint3D(0, 0, zoffset);
            GeoPoint3D plx = new GeoPoint3D(10, 0, zoffset);
            GeoPoint3D ply = new GeoPoint3D(0, 10, zoffset);
            CS.TransformOut(plo);
            CS.TransformOut(plx);
            CS.TransformOut(ply);
            Define3D(plo, plx, ply);
        }

        public void Define3D(InterfacePointBase origin, InterfacePointBase px, InterfacePointBase py)
        {
            valtenia.VectorGeometry.Point p1 = new valtenia.VectorGeometry.Point(origin.X, origin.Y, origin.Z);
            valtenia.VectorGeometry.Point p2 = new valtenia.VectorGeometry.Point(px.X, px.Y, px.Z);
            valtenia.VectorGeometry.Point p3 = new valtenia.VectorGeometry.Point(py.X, py.Y, py.Z);
            InternalPlane = new valtenia.VectorGeometry.Plane(p1, p2, p3);
        }

        /// <summary>
        /// The third point is found with h = 10. It lies h·sin(withangle) from lpa in plan, at a
        /// right angle to the line, and h·cos(withangle) below lpa. With withangle = π/2 it sits 10
        /// units sideways at lpa's height, so the plane runs level across the line. With withangle
        /// = 0 it sits 10 units straight below lpa, giving a vertical plane through the line.
        /// </summary>
        public void Define3D(InterfacePointBase lpa, InterfacePointBase lpe, GeoTool.SideDef onside, double withangle)
        {
            GeoPoint3D GeoDirection = new GeoPoint3D();
            double h = 10; // länge vom mittelpunkt zu den kanten des definierens
            CreationAngle = withangle;
            double z = h * Math.Sin(withangle);
            double b = h * Math.Cos(withangle);
            double winkel = GeoTool.Get().PointDirection(lpa, lpe);
            // SideLeft adds a right angle to the plan direction lpa→lpe; any other side subtracts
            // it.
            if (onside == GeoTool.SideDef.SideLeft)
            {
                winkel = winkel + (Math.PI / 2);
            }
            else
            {
                winkel = winkel - (Math.PI / 2);
            }

            bool bok = GeoTool.Get().CalculatePointVector(lpa, z, winkel, ref GeoDirection);
            GeoDirection.Z = lpa.Z - b;
            Define3D(lpa, lpe, GeoDirection);
        }

        /// <summary>
        /// With a cut, names the end with positive signed distance. Without a cut, it is Positive
        /// only when both ends are positive and Negative otherwise. Undefined means a cut exists
        /// but neither end is positive.
        /// </summary>
        public enum CutDescriptionTypeDef
        {
            Undefined,
            NoCutBoothPositive,
            NoCutBoothNegative,
            CutStartPositive,
            CutEndPositive 
        }
        /// <summary>
        /// Writes the cut point to resultcp when valtenia finds one, then tests the start before
        /// the end, so a positive start always wins.
        /// </summary>
        public CutDescriptionTypeDef GetCompleteCutPositiveSide(InterfacePointBase linepa, InterfacePointBase linepe, ref GeoPoint3D resultcp)
        {
            valtenia.VectorGeometry.Edge myLine = new valtenia.VectorGeometry.Edge(new valtenia.VectorGeometry.Point(linepa.X, linepa.Y, linepa.Z), new valtenia.VectorGeometry.Point(linepe.X, linepe.Y, linepe.Z));
            valtenia.VectorGeometry.Point retpoint = InternalPlane.Intersect3d(myLine);
            if (retpoint != null)
            {
                resultcp.set3D(retpoint);
                if (GetSignedDistanceTo(new valtenia.VectorGeometry.Point(linepa)) > 0)
                {
                    return (CutDescriptionTypeDef.CutStartPositive);
                }
                else if (GetSignedDistanceTo(new valtenia.VectorGeometry.Point(linepe)) > 0)
                {
                    return (CutDescriptionTypeDef.CutEndPositive);
                }
            }
            else
            {
                // The non-short-circuit & evaluates both distances. An end lying exactly on the
                // plane is not above zero, so it yields NoCutBoothNegative.
                if (GetSignedDistanceTo(new valtenia.VectorGeometry.Point(linepa)) > 0 &
                    GetSignedDistanceTo(new valtenia.VectorGeometry.Point(linepe)) > 0)
                {
                    return (CutDescriptionTypeDef.NoCutBoothPositive);
                }
                else
                {
                    return (CutDescriptionTypeDef.NoCutBoothNegative);
                }
            }
            // Reached when a cut exists but neither signed distance is above zero, e.g. start
            // exactly on the plane and end on the negative side.
            return (CutDescriptionTypeDef.Undefined);
        }

        public double GetDistanceTo(InterfacePointBase point)
        {
            return Math.Abs(InternalPlane.DistanceTo(new valtenia.VectorGeometry.Point(point)));
        }

        /// <summary>
        /// Shifts the point by minus the plane's reference point and measures it against the
        /// through-origin copy. Example: plane through (0,0,5) with normal (0,0,1) and point
        /// (0,0,8): shifted to (0,0,3), distance 3; point (0,0,2) gives −3.
        /// </summary>
        public double GetSignedDistanceTo(InterfacePointBase point)
        {
            valtenia.VectorGeometry.Point plane2b = new valtenia.VectorGeometry.Point(point.X - InternalPlane.Point.X, point.Y - InternalPlane.Point.Y, point.Z - InternalPlane.Point.Z);
            return InternalPlaneTroughZero.DistanceTo(plane2b);
        }

        /// <summary>
        /// Only X and Y matter here, because the point overload rebuilds Z as a vertical span.
        /// </summary>
        public bool GetCutPoint(double rx, double ry, ref GeoPoint3D cutpoint)
        {
            GeoPoint lpa = new GeoPoint(rx, ry);
            return GetCutPoint(lpa, ref cutpoint);
        }

        /// <summary>
        /// Replaces the point with a vertical segment from Z −1,000,000 to +1,000,000 at its X and
        /// Y.
        /// </summary>
        public bool GetCutPoint(InterfacePointBase checkpoint, ref GeoPoint3D cutpoint)
        {
            GeoPoint3D lpa = new GeoPoint3D(checkpoint.X, checkpoint.Y, -1000000);
            GeoPoint3D lpe = new GeoPoint3D(checkpoint.X, checkpoint.Y, +1000000);
            return GetCutPoint(lpa, lpe, ref cutpoint);
        }

        /// <summary>
        /// First tries valtenia's intersection with the Edge linepa→linepe. If that gives no point
        /// or throws, it falls back to the plane's local coordinates. There an end point with local
        /// Z below 0.001, linepa first, counts as on the plane, and its projection becomes the cut
        /// point. cutpoint is left unchanged when neither path finds a point.
        /// </summary>
        public bool GetCutPoint(InterfacePointBase linepa, InterfacePointBase linepe, ref GeoPoint3D cutpoint)
        {
            bool bRetVal = false;
            try
            {
                // These set library-wide globals, which stay in effect for every later valtenia
                // call in the process.
                valtenia.VectorGeometry.Global.AbsoluteEpsilon = 0.000000000001;
                valtenia.VectorGeometry.Global.RelativeEpsilon = 0.000000000001;
                valtenia.VectorGeometry.Global.MaxRandom = 1;

                valtenia.VectorGeometry.Edge myLine = new valtenia.VectorGeometry.Edge(new valtenia.VectorGeometry.Point(linepa.X, linepa.Y, linepa.Z),
                                                        new valtenia.VectorGeometry.Point(linepe.X, linepe.Y, linepe.Z));
                valtenia.VectorGeometry.Point retpoint = InternalPlane.Intersect3d(myLine);
                if (retpoint != null)
                {
                    cutpoint.setCoord(retpoint.X, retpoint.Y, retpoint.Z);
                    bRetVal = true;
                }
            }
            catch
            {
                bRetVal = false;
            }
            if (bRetVal == false)
            {
                try
                {
                    GeoPoint3D TempCalcPoint = new GeoPoint3D();
                    CoordinateSystemTool.CoordinateSystem3D TempCs = new CoordinateSystemTool.CoordinateSystem3D();
                    TempCs.Define3D(this);
                    TempCalcPoint.set(linepa);
                    TempCs.TransformIn(TempCalcPoint);
                    // Example: linepa at local (3, 4, 0.0004) passes, and the cut point is local
                    // (3, 4, 0) transformed back to world coordinates.
                    if (Math.Abs(TempCalcPoint.Z) < 0.001)
                    {
                        cutpoint.setCoord(TempCalcPoint.X, TempCalcPoint.Y, 0);
                        TempCs.TransformOut(cutpoint);
                        bRetVal = true;
                    }
                    else
                    {
                        TempCalcPoint.set(linepe);
                        TempCs.TransformIn(TempCalcPoint);
                        if (Math.Abs(TempCalcPoint.Z) < 0.001)
                        {
                            cutpoint.setCoord(TempCalcPoint.X, TempCalcPoint.Y, 0);
                            TempCs.TransformOut(cutpoint);
                            bRetVal = true;
                        }
                    }
                }
                catch
                {
                    bRetVal = false;
                }
            }
            return (bRetVal);
        }

        /// <summary>
        /// planeOne.CreationAngle sets the direction sign: below π/2 the unit cut-line direction is
        /// subtracted from origin, otherwise added, giving a point 1 unit away. After
        /// LineChangeLength3D with length and length − 1, whichever of TempPoint and pfinishtemp
        /// has the lower Z is returned, pfinishtemp on a tie. Any exception returns false with
        /// endpoint untouched.
        /// </summary>
        public static bool GetPlanesCutline(PlaneDefinition planeOne, PlaneDefinition planeTwo, InterfacePointBase origin, double length, ref GeoPoint3D endpoint)
        {
            bool bRetVal = false;
            try
            {
                valtenia.VectorGeometry.Vector3d dirnormtemp = planeOne.InternalPlane.Intersect3d(planeTwo.InternalPlane).DirectionVector;
                dirnormtemp = dirnormtemp.Normalize();

                GeoPoint3D pfinishtemp = new GeoPoint3D(origin);
                if (planeOne.CreationAngle < Math.PI / 2)
                {
                    pfinishtemp.setCoord(origin.X - dirnormtemp.X, origin.Y - dirnormtemp.Y, origin.Z - dirnormtemp.Z);
                }
                else
                {
                    pfinishtemp.setCoord(origin.X + dirnormtemp.X, origin.Y + dirnormtemp.Y, origin.Z + dirnormtemp.Z);
                }

                // dirnormtemp has unit length, so dist is 1 and dif is length − 1; length 100
                // gives dif 99.
                double dist = GeoTool.Get().PointDistance3D(origin, pfinishtemp);
                double dif = length - dist;
                GeoPoint3D TempPoint = new GeoPoint3D(origin);
                bool b = GeoTool.Get().LineChangeLength3D(ref TempPoint, ref pfinishtemp, length, dif);

                if (TempPoint.Z < pfinishtemp.Z)
                {
                    endpoint.set(TempPoint);
                }
                else
                {
                    endpoint.set(pfinishtemp);
                }
                bRetVal = true;
            }
            catch
            {
                bRetVal = false;
            }
            return (bRetVal);
        }

        /// <summary>
        /// Same steps as the overload above, but toUpper picks the sign instead of CreationAngle,
        /// and endpoint is always pfinishtemp without a Z comparison. Returns false when the planes
        /// give no cut line or on any exception.
        /// </summary>
        public static bool GetPlanesCutline(PlaneDefinition planeOne, PlaneDefinition planeTwo, InterfacePointBase origin, double length, bool toUpper, ref GeoPoint3D endpoint)
        {
            bool bRetVal = false;
            try
            {
                valtenia.VectorGeometry.Line my_plane_schnittlinie
                ;
                my_plane_schnittlinie = planeOne.InternalPlane.Intersect3d(planeTwo.InternalPlane);
                if (my_plane_schnittlinie != null)
                {
                    // Linie 2: eigentliche Schnittlinie !!!
                    valtenia.VectorGeometry.Vector3d dirnormtemp = my_plane_schnittlinie.DirectionVector;
                    dirnormtemp = dirnormtemp.Normalize();
                    // Example: direction (0.6, 0, −0.8) becomes (−0.6, 0, 0.8); a level direction
                    // with Z = 0 keeps its sign.
                    if (dirnormtemp.Z < 0) //dirvector 1 nach oben ausrichten
                    {
                        dirnormtemp.X = dirnormtemp.X * -1;
                        dirnormtemp.Y = dirnormtemp.Y * -1;
                        dirnormtemp.Z = dirnormtemp.Z * -1;
                    }
                    GeoPoint3D pfinishtemp = new GeoPoint3D(origin);
                    if (toUpper == false)
                    {
                        pfinishtemp.setCoord(origin.X - dirnormtemp.X, origin.Y - dirnormtemp.Y, origin.Z - dirnormtemp.Z);
                    }
                    else
                    {
                        pfinishtemp.setCoord(origin.X + dirnormtemp.X, origin.Y + dirnormtemp.Y, origin.Z + dirnormtemp.Z);
                    }
                    double dist = GeoTool.Get().PointDistance3D(origin, pfinishtemp);
                    double dif = length - dist;
                    GeoPoint3D TempPoint = new GeoPoint3D(origin);
                    bool b = GeoTool.Get().LineChangeLength3D(ref TempPoint, ref pfinishtemp, length, dif);
                    endpoint.set(pfinishtemp);
                    bRetVal = true;
                }
            }
            catch
            {
                bRetVal = false;
            }
            return (bRetVal);
        }
        /// <summary>
        /// pluspoint and minuspoint start 1 unit from origin in opposite directions along the unit
        /// cut-line direction. Each is then passed to LineChangeLength3D with dif = length − 1.
        /// Returns false when the planes give no cut line or on any exception.
        /// </summary>
        public static bool GetPlanesCutline(PlaneDefinition planeOne, PlaneDefinition planeTwo, InterfacePointBase origin, double length, ref GeoPoint3D pluspoint, ref GeoPoint3D minuspoint)
        {
            bool bRetVal = false;
            try
            {
                valtenia.VectorGeometry.Line myPlaneCutline;
                myPlaneCutline = planeOne.InternalPlane.Intersect3d(planeTwo.InternalPlane);
                if (myPlaneCutline != null)
                {
                    // Linie 2: eigentliche Schnittlinie !!!
                    valtenia.VectorGeometry.Vector3d dirnormtemp = myPlaneCutline.DirectionVector;
                    dirnormtemp = dirnormtemp.Normalize();

                    minuspoint.setCoord(origin.X - dirnormtemp.X, origin.Y - dirnormtemp.Y, origin.Z - dirnormtemp.Z);
                    pluspoint.setCoord(origin.X + dirnormtemp.X, origin.Y + dirnormtemp.Y, origin.Z + dirnormtemp.Z);
                    double dist = GeoTool.Get().PointDistance3D(origin, minuspoint);
                    double dif = length - dist;
                    bool retok = GeoTool.Get().LineChangeLength3D(origin, (InterfacePointBase)minuspoint, 0, dif);
                    dist = GeoTool.Get().PointDistance3D(origin, pluspoint);
                    dif = length - dist;
                    bool retok2 = GeoTool.Get().LineChangeLength3D(origin, (InterfacePointBase)pluspoint, 0, dif);
                    bRetVal = true;
                }
            }
            catch
            {
                bRetVal = false;
            }
            return (bRetVal);
        }

        private static void TEST()
        {
            GeoPoint3D point0 = new GeoPoint3D();
            GeoPoint3D point1 = new GeoPoint3D();
            GeoPoint3D point2 = new GeoPoint3D();
            GeoPoint3D point3 = new GeoPoint3D();
            PlaneDefinition plane1 = new PlaneDefinition();
            plane1.Define3D(point0, point1, point2);
            PlaneDefinition plane2 = new PlaneDefinition();
            plane2.Define3D(point0, point1, point2);
            bool echobool = GetPlanesCutline(plane1, plane2, point0, 100, ref point3);
            bool echobool2 = GeoTool.Get().LineChangeLength3D(ref point0, ref point3, 1000, 1000);
        }

        #region Implementation of garvotor_interface_drawable

        public bool drawObject(localDisplayList graphiclist)
        {
            return true;
        }

        #endregion Implementation of garvotor_interface_drawable
    }

    /// <summary>
    /// None of the defining methods update CS, so CreateTransform must run after the plane is
    /// defined and again after each redefinition.
    /// </summary>
    public class PlaneDefinitionCoordSys : PlaneDefinition
    {
        public CoordinateSystemTool.CoordinateSystem3D CS = new CoordinateSystemTool.CoordinateSystem3D();

        public PlaneDefinitionCoordSys() : base()
        {

        }

        public void CreateTransform()
        {
            CS.Define3D(this);
        }

        /// <summary>
        /// A new GeoPoint3D built from checkpoint is transformed, and the point passes when its
        /// local Z is strictly within ±tol. With tol 0.01, local Z 0.005 passes and 0.01 fails.
        /// </summary>
        public bool CheckPointOnPlane(InterfacePointBase checkpoint, double tol)
        {
            bool bRetVal = false;
            GeoPoint3D Checkpoint3d = new GeoPoint3D(checkpoint);
            CS.TransformIn(Checkpoint3d);
            if (Math.Abs(Checkpoint3d.Z) < tol)
            {
                bRetVal = true;
            }

            return bRetVal;
        }
    }
}
