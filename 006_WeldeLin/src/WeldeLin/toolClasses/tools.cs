/*
 * Builds triangle meshes for sewer pipes whose axis bends at intermediate points, and checks
 * manholes for cost-bearer consistency. GetKinkedPipe turns a polyline of axis points into rings
 * of 20 points each: a start ring set by the first leg, one ring per kink cut on the bisecting
 * plane, and three end rings. It then joins consecutive rings into triangle strips for an inner
 * and an outer surface. BorderLine is the ring type; each station copies a template circle and
 * transforms the copy. testAllManholes walks every registered manhole, adds errors and warnings to
 * the shared error list and can ask the user whether to continue.
 */
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using zendaZa;
using solsaBex;
using solvino;
using solvino.drareTra;
using zalroRia;
using talneRa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Math = System.Math;
using Point = valtenia.VectorGeometry.Point;

namespace WeldeLin.toolClasses
{
    public static class clsPipeCreation
    {
        /// <summary>
        /// Returns b minus a, the vector from a to b; its length is the leg length and its
        /// direction the pipe direction.
        /// </summary>
        public static Vector3d GetVector(InterfacePointBase a, InterfacePointBase b)
        {
            if (a == null)
                throw new ArgumentNullException(nameof(a));

            if (b == null)
                throw new ArgumentNullException(nameof(b));

            return new Vector3d(b.X, b.Y, b.Z) - new Vector3d(a.X, a.Y, a.Z);
        }

        /// <summary>
        /// The frame is built from a plane through a whose two spanning axes are both perpendicular
        /// to the a→b direction, so a circle placed by it stands across the pipe.
        /// </summary>
        public static CoordinateSystem GetCoordSystem(InterfacePointBase a, InterfacePointBase b)
        {
            var distanceVector = GetVector(a, b);

            return new CoordinateSystem(GetPlane(a, distanceVector));
        }

        public static Plane GetPlane(InterfacePointBase a, Vector3d distanceVector)
        {
            if (a == null)
                throw new ArgumentNullException(nameof(a));

            if (distanceVector == null)
                throw new ArgumentNullException(nameof(distanceVector));

            // Crossing with the Z axis gives a vector perpendicular to the pipe, but for a
            // vertical direction that product is zero, so the Y axis is used instead; for example
            // (0,0,5) × Z = 0, then (0,0,5) × Y = (-5,0,0).
            var orthogonalVector = Vector3d.Cross(distanceVector, new Vector3d(0.0, 0.0, 1.0));
            if (orthogonalVector == Vector3d.Zero)
            {
                orthogonalVector = Vector3d.Cross(distanceVector, new Vector3d(0.0, 1.0, 0.0));
            }

            orthogonalVector = orthogonalVector.Normalize();

            // The second axis is perpendicular to both the direction and the first axis, so the
            // plane's normal is the direction itself.
            var orthogonalVector2 = Vector3d.Cross(distanceVector, orthogonalVector).Normalize();
            return new Plane(new Point(a), orthogonalVector, orthogonalVector2);
        }

        public static SewerPipe3D GetKinkedPipe(GarvotorHaltung sewerSection, List<InterfacePointBase> pipeAxisPoints, TriangulationContainer tc, Color color, PipeTypes Type, double innerDiam, double outerDiam)
        {
            // A kink needs at least one interior vertex, so fewer than three axis points throws.
            if (pipeAxisPoints.Count < 3)
                throw new Exception("Fehler: Nicht genügend Punkte um einen geknickten Kanal zu erzeugen");

            // Length is the sum of all axis legs.
            double length = pipeAxisPoints.Skip(1).Select((p, i) => pipeAxisPoints[i].DistanceTo(p)).Sum();

            SewerPipe3D pipe = new SewerPipe3D(sewerSection, color, length, Type);

            BorderLine pipeBorderInner = GetCircle(innerDiam / 2.0, 20.0);
            BorderLine pipeBorderOuter = GetCircle(outerDiam / 2.0, 20.0);
            // The buffer radius is the outer radius plus the wall thickness: inner 0.3 and outer
            // 0.4 give a diameter of 0.4 + 0.1 = 0.5, so a radius of 0.25.
            BorderLine pipeBorderOuterBuffer = GetCircle((outerDiam + (outerDiam - innerDiam)) / 2, 20.0);


            List<BorderLine> outer = new List<BorderLine>();
            List<BorderLine> inner = new List<BorderLine>();

            CoordinateSystem tmpCoordSys;
            //Pipe start
            inner.Add(GetInnerStation(pipeAxisPoints[0], pipeAxisPoints[1], pipeBorderInner, out tmpCoordSys));
            // The outer ring reuses the frame returned for the inner ring, so both rings of a
            // station share orientation and their points stay paired by index.
            outer.Add(GetOuterStation(tmpCoordSys, pipeBorderOuter));

            //Pipe kinks

            for (int i = 1; i < pipeAxisPoints.Count - 1; i++)
            {
                // Each kink ring is derived from the previous ring of the same list rather than
                // from the template, which keeps point order and count so the triangle loop below
                // can pair points by index.
                inner.Add(GetBiSectBorder(pipeAxisPoints[i - 1], pipeAxisPoints[i], pipeAxisPoints[i + 1], inner.Last()));
                outer.Add(GetBiSectBorder(pipeAxisPoints[i - 1], pipeAxisPoints[i], pipeAxisPoints[i + 1], outer.Last()));
            }

            // tmpGeo1 and tmpGeo2 are the last leg's end points; tmpGeo2 is then passed to
            // LineChangeLength3D and afterwards serves as the direction point of the end rings, so
            // their orientation depends on where that call leaves it.
            GeoPoint3D tmpGeo1 = new GeoPoint3D(pipeAxisPoints[pipeAxisPoints.Count - 2]);
            GeoPoint3D tmpGeo2 = new GeoPoint3D(pipeAxisPoints.Last());

            GeoTool.Get().LineChangeLength3D(tmpGeo1, tmpGeo2, 0.0, length / 2.0);

            //Pipe Ende 1
            inner.Add(GetInnerStation(pipeAxisPoints.Last(), tmpGeo2, pipeBorderInner, out tmpCoordSys));
            outer.Add(GetOuterStation(tmpCoordSys, pipeBorderOuter));

            GeoPoint3D tmpGeo3 = new GeoPoint3D(pipeAxisPoints.Last());
            var inner3InverseCoords = GeoTool.Get().LineChangeLength3D(tmpGeo1, tmpGeo3, 0.0, 0.02);
            // From here the inner list gets the outer-radius circle and the outer list the buffer
            // circle, so the last bands of the mesh run from the pipe's own wall radii out to the
            // wider end radii.
            inner.Add(GetInnerStation(tmpGeo3, tmpGeo2, pipeBorderOuter, out CoordinateSystem coordsys1));
            outer.Add(GetOuterStation(coordsys1, pipeBorderOuterBuffer));

            //Pipe Ende 2
            GeoTool.Get().LineChangeLength3D(tmpGeo1, tmpGeo3, 0.0, 0.15);
            // The second end ring repeats the same pairing at tmpGeo3 after its further
            // LineChangeLength3D call with 0.15.
            inner.Add(GetInnerStation(tmpGeo3, tmpGeo2, pipeBorderOuter, out CoordinateSystem coordsys2));
            outer.Add(GetOuterStation(coordsys2, pipeBorderOuterBuffer));



            List<Triangle> Trianglelist = new List<Triangle>();
            // Each pair of consecutive rings becomes a band of quads; with n axis points there are
            // n+2 rings and n+1 bands, and each band yields 20 quads × 2 triangles × 2 surfaces =
            // 80 triangles, so three points give 320 triangles.
            for (int i = 1; i < inner.Count; i++)
            {
                var inner1 = inner[i - 1];
                var inner2 = inner[i];

                var outer1 = outer[i - 1];
                var outer2 = outer[i];

                for (int j = 1; j < inner1.Count; j++)
                {
                    Trianglelist.AddRange(GetTriangles(inner1, inner2, j - 1, j));
                    Trianglelist.AddRange(GetTriangles(outer1, outer2, j - 1, j));
                }

                // Closes each band by joining the last ring point back to point 0; the outer call
                // uses the inner ring's count, which matches because every ring has 20 points.
                Trianglelist.AddRange(GetTriangles(inner1, inner2, inner1.Count - 1, 0));
                Trianglelist.AddRange(GetTriangles(outer1, outer2, inner1.Count - 1, 0));
            }

            pipe.TriangleContainer.ApplyData(Trianglelist);

            return pipe;
        }

        /// <summary>
        /// Splits the quad between positions index1 and index2 on two rings into two triangles that
        /// share the diagonal from firstCircle[index2] to secondCircle[index1].
        /// </summary>
        private static List<Triangle> GetTriangles(BorderLine firstCircle, BorderLine secondCircle, int index1, int index2)
        {
            return new List<Triangle>
            {
                new Triangle(firstCircle[index1], secondCircle[index1], firstCircle[index2]),
                new Triangle(firstCircle[index2], secondCircle[index1], secondCircle[index2])
            };
        }

        private static BorderLine GetBiSectBorder(InterfacePointBase previusDirection, InterfacePointBase centerPoint, InterfacePointBase directionPoint, BorderLine previousBorder)
        {
            var vector1 = GetVector(previusDirection, centerPoint);
            var vector2 = GetVector(centerPoint, directionPoint);

            // Both leg directions are normalized before summing, so the cut plane bisects the kink
            // whatever the leg lengths; a 180° reversal makes the sum zero.
            var biSectVector = vector1.Normalize() + vector2.Normalize();
            biSectVector = biSectVector.Normalize();

            // The cut plane has the bisector as its normal; legs along +X then +Y give a bisector
            // of (0.707, 0.707, 0), a plane at 45° to both legs, so the ring meets both straight
            // sections symmetrically.
            var plane = GetPlane(centerPoint, biSectVector);

            BorderLine myBorder = new BorderLine();
            foreach (Point borderPoint in previousBorder)
            {
                // Each previous ring point is carried along the incoming leg direction until it
                // meets the cut plane, so the new ring is the section of the straight incoming
                // tube at the kink.
                Line pointVector = new Line(borderPoint, vector1);
                myBorder.AddPoint(plane.Intersect3d(pointVector));
            }

            return myBorder;
        }

        private static BorderLine GetInnerStation(InterfacePointBase centerPoint, InterfacePointBase directionPoint,
            BorderLine inner, out CoordinateSystem coordsys)
        {
            // The frame is handed back so the caller can place the matching outer ring in the same
            // orientation.
            coordsys = GetCoordSystem(centerPoint, directionPoint);

            // Transform overwrites points in place, so the template circle is copied first and
            // stays reusable for every station.
            BorderLine myInner = inner.CreateCopy();

            myInner.Transform(coordsys);
            return myInner;
        }

        private static BorderLine GetOuterStation(CoordinateSystem coordsys, BorderLine outer)
        {
            BorderLine myOuter = outer.CreateCopy();

            myOuter.Transform(coordsys);
            return myOuter;
        }

        private static BorderLine GetCircle(double radius, double precision)
        {
            BorderLine border = new BorderLine();
            // The step is π/(precision/2) = 2π/precision; precision 20 gives 18° steps and 20
            // points in the XY plane at z=0, starting at (radius, 0, 0), with the first point not
            // repeated at the end.
            double angle = Math.PI / (precision / 2.0);
            double currentAngle = 0;
            for (int i = 0; i < precision; i++)
            {
                border.AddPoint(new Point(radius * Math.Cos(currentAngle), radius * Math.Sin(currentAngle), 0.0));
                currentAngle += angle;
            }

            return border;
        }


        /// <summary>
        /// Ordered ring of points; triangles pair points of two rings at equal index, so both the
        /// order and the count matter.
        /// </summary>
        public class BorderLine : IReadOnlyList<Point>
        {
            private readonly List<Point> _pointList = new List<Point>();

            public BorderLine()
            {
            }

            public Point this[int index] => _pointList[index];

            public int Count => _pointList.Count;

            public void AddPoint(InterfacePointBase point)
            {
                // The argument is cast to Point, the type the list stores and that Transform later
                // changes through SetCoord3D.
                this._pointList.Add((Point)point);
            }

            public BorderLine CreateCopy()
            {
                BorderLine myCopy = new BorderLine();

                foreach (Point point in _pointList)
                {
                    // New Point objects are created here, so transforming the copy leaves the
                    // points of the source ring untouched.
                    myCopy.AddPoint(new Point(point));
                }

                return myCopy;
            }

            public IEnumerator<Point> GetEnumerator()
            {
                return _pointList.GetEnumerator();
            }

            public void Transform(CoordinateSystem worldCoordSys)
            {
                // Each point is passed through TransformCoordinates between the given frame and
                // the global system and overwritten in place with the result.
                CoordinateSystem locCoordSys = CoordinateSystem.Global();

                foreach (Point point in _pointList)
                {
                    point.SetCoord3D(point.TransformCoordinates(worldCoordSys, locCoordSys));
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return _pointList.GetEnumerator();
            }
        }


    }

    public static class manholeTestTool
    {
        /// <summary>
        /// With onlyCalculate set, no dialog is shown and the method returns true.
        /// </summary>
        public static bool testAllManholes(bool onlyCalculate = false)
        {
            GarvotorHaltung significantPipe = null;

            // The error count is taken before the checks; comparing it afterwards shows whether
            // this run added entries to _Errors.
            int errorsBefore = GARVOTOR_errorList._Instance._Errors.Count;

            foreach (GarvotorSchacht garvotorSchacht in WeldeLin.Get().dictManholes.Values)
            {
                //Finding the significant pipe
                significantPipe = garvotorSchacht.GetCalculationPipe();

                //Checking that the significant pipe is the expected one (if exist and has a CB)
                if (significantPipe != null)
                {
                    // The mismatch error is raised only when the calculation pipe exists and both
                    // it and the manhole carry a non-empty cost bearer ID; an empty ID on either
                    // side skips the check.
                    Guid significantPipeCBGuid = significantPipe.GetSignificantCostBearerID();
                    
                    if (significantPipeCBGuid != Guid.Empty)
                    {
                      

                        Guid manholeGuid = garvotorSchacht.GetSignificantCostBearerID();

                        if (manholeGuid != Guid.Empty)
                        {
                            if ((manholeGuid != significantPipeCBGuid))
                            {
                                GARVOTOR_errorList._Instance.addError(
                                    string.Format(
                                        StringLibrary.GetString(
                                            "Die Kostenstelle des Schachts {0} ist nicht die selbe wie die der signifikanten Haltung {1}",
                                            "The cost bearer of the manhole {0} is not the same as the significant pipe {1}"),
                                        garvotorSchacht, significantPipe));
                            }
                        }
                    }
                }

                bool manholeLabelInPipeData = false;
                // Searches for any connected pipe with the same cost bearer ID as the manhole; the
                // warning below skips manholes with an empty ID, so two empty IDs never trigger
                // it.
                foreach (var pipe in garvotorSchacht.ConnectedPipeList)
                {
                    if (pipe.GetSignificantCostBearerID() == garvotorSchacht.GetSignificantCostBearerID())
                    {
                        manholeLabelInPipeData = true;
                        break;
                    }
                }

                if (garvotorSchacht.GetSignificantCostBearerID() != Guid.Empty && !manholeLabelInPipeData)
                {
                    GARVOTOR_errorList._Instance.addWarning(string.Format(StringLibrary.GetString(
                        "Die Kostenstellenzuordnung des Schachts {0} wird von keiner der angeschlossenen Haltungen in dessen Daten übernommen.",
                        "The cost bearer of the manhole {0} is not reflected by the connected pipe's data"),
                        garvotorSchacht));
                }

                // A manhole with no pipes also gets the cost-bearer warning above when its ID is
                // non-empty, since the search loop found nothing.
                if (garvotorSchacht.ConnectedPipeList.Count == 0)
                {
                    GARVOTOR_errorList._Instance.addWarning(string.Format(StringLibrary.GetString(
                        "Der Schacht {0} ist mit keiner Haltung verbunden.",
                        "The manhole {0} is not connected to any pipe."), garvotorSchacht));
                }

            }


            if (!onlyCalculate)
            {
                //if there are new errors, show the message list
                if (errorsBefore != GARVOTOR_errorList._Instance._Errors.Count)
                {
                    // The dialog appears only when this run changed the _Errors count; the list is
                    // cleared after it closes whatever the choice, and Cancel makes the method
                    // return false.
                    Form frmMessage = new frmErrorMessg(StringLibrary.GetString("Kanal - Berechnung"),
                        StringLibrary.GetString(
                            "Es sind Probleme bei der Berechnung der Kanalnetzes aufgetreten, möchten Sie fortfahren?",
                            "There were some problems with the calculation, do you wish to continue?"), true);
                    DialogResult result1 = frmMessage.ShowDialog();
                    GARVOTOR_errorList._Instance.clearErrors();
                    if (frmMessage.DialogResult == DialogResult.Cancel)
                        return false;
                }
            }

            return true;
        }
    }

}
