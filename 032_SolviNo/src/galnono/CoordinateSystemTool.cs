/*
 * Converts coordinates, lengths and direction angles between the world coordinate system and local
 * systems. The process-wide world system WCS is built once by the static constructor.
 * CoordinateSystemBase declares the primitive In/Out conversions on raw doubles, and its point,
 * edge and media-point overloads route through them. CoordinateSystemStack chains several systems:
 * it applies TransformIn in insertion order and TransformOut in reverse, so an Out undoes a
 * matching In. CoordinateSystem3D holds one orthonormalized local frame plus a uniform scale
 * factor, and rebuilds its forward and inverse transformators whenever the frame is redefined.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using solsaBex;
using ralvelin;
using caldero;

namespace galnono
{
    //*********************************************************************************
    public class CoordinateSystemTool
    {
        //*********************************************************************************
        // Basis
        //*********************************************************************************
        static CoordinateSystemTool()
        {
            // WCS must be assigned before DefineWCS runs, because DefineWCS calls
            // CreateTransformation, which reads WCS.InternalCoordSys; the world system then maps
            // from itself to itself.
            WCS = new CoordinateSystem3D();
            WCS.DefineWCS();
        }


        //*********************************************************************************
        //Base Coordinate System
        public static CoordinateSystem3D WCS { get; }

        //*********************************************************************************
        //Basis
        //*********************************************************************************
        public abstract class CoordinateSystemBase : transformationBase
        {
            /// <summary>
            /// Primitives every concrete system must supply; In converts world values to local
            /// ones, Out converts back, and the single-value and rotation forms handle lengths and
            /// angles.
            /// </summary>
            public abstract void TransformIn(ref double xc, ref double yc);
            public abstract void TransformIn(ref double xc, ref double yc, ref double zc);
            public abstract void TransformIn(ref double value);
            public abstract void TransformRotationIn(ref double value);

            public abstract void TransformOut(ref double xc, ref double yc);
            public abstract void TransformOut(ref double xc, ref double yc, ref double zc);
            public abstract void TransformOut(ref double value);
            public abstract void TransformRotationOut(ref double value);

            protected CoordinateSystemBase()
            {
            }

            /// <summary>
            /// The 2D point enters with z = 0 and only X and Y are written back, so any Z the point
            /// carries is neither used nor changed.
            /// </summary>
            public virtual void TransformIn(GeometrieManager.GeoPoint point)
            {
                double xvalue = point.X;
                double yvalue = point.Y;
                double zvalue = 0;
                TransformIn(ref xvalue, ref yvalue, ref zvalue);
                point.X = xvalue;
                point.Y = yvalue;
            }

            /// <summary>
            /// Copies the coordinates into locals because properties cannot be passed by ref, runs
            /// the 3D primitive, then writes all three results back into the same point object.
            /// </summary>
            public virtual void TransformIn(GeometrieManager.GeoPoint3D point)
            {
                double xvalue = point.X;
                double yvalue = point.Y;
                double zvalue = point.Z;
                TransformIn(ref xvalue, ref yvalue, ref zvalue);
                point.X = xvalue;
                point.Y = yvalue;
                point.Z = zvalue;
            }

            public virtual void TransformIn(InterfacePointBase point)
            {
                double xvalue = point.X;
                double yvalue = point.Y;
                double zvalue = point.Z;
                TransformIn(ref xvalue, ref yvalue, ref zvalue);
                point.X = xvalue;
                point.Y = yvalue;
                point.Z = zvalue;
            }

            /// <summary>
            /// Unlike the 2D TransformIn, this reads point.Z and writes Z back, so a GeoPoint's Z
            /// takes part in the Out conversion.
            /// </summary>
            public virtual void TransformOut(GeometrieManager.GeoPoint point)
            {
                double xvalue = point.X;
                double yvalue = point.Y;
                double zvalue = point.Z;
                TransformOut(ref xvalue, ref yvalue, ref zvalue);
                point.X = xvalue;
                point.Y = yvalue;
                point.Z = zvalue;
            }

            public virtual void TransformOut(GeometrieManager.GeoPoint3D point)
            {
                double xvalue = point.X;
                double yvalue = point.Y;
                double zvalue = point.Z;
                TransformOut(ref xvalue, ref yvalue, ref zvalue);
                point.X = xvalue;
                point.Y = yvalue;
                point.Z = zvalue;
            }

            public virtual void TransformOut(InterfacePointBase point)
            {
                double xvalue = point.X;
                double yvalue = point.Y;
                double zvalue = point.Z;
                TransformOut(ref xvalue, ref yvalue, ref zvalue);
                point.X = xvalue;
                point.Y = yvalue;
                point.Z = zvalue;
            }

            /// <summary>
            /// Transformed copy of the edge; the points of the given edge are left as they are.
            /// </summary>
            public Edge TransformIn(IEdge edge)
            {
                // Deep copies keep the caller's edge untouched; only the new edge's points are
                // converted in place.
                var copy = new Edge(edge.StartPoint.DeepCopy(), edge.EndPoint.DeepCopy());
                TransformIn(copy.StartPoint);
                TransformIn(copy.EndPoint);
                return copy;
            }

            /// <summary>
            /// Transformed copy of the edge; the points of the given edge are left as they are.
            /// </summary>
            public Edge TransformOut(IEdge edge)
            {
                var copy = new Edge(edge.StartPoint.DeepCopy(), edge.EndPoint.DeepCopy());
                TransformOut(copy.StartPoint);
                TransformOut(copy.EndPoint);
                return copy;
            }

            /// <summary>
            /// Point3D is a struct, so the converted values reach the caller only through the ref
            /// parameter's X, Y and Z assignments.
            /// </summary>
            public virtual void TransformOut(ref System.Windows.Media.Media3D.Point3D mediaPoint)
            {
                var point = mediaPoint;
                double xvalue = point.X;
                double yvalue = point.Y;
                double zvalue = point.Z;
                TransformOut(ref xvalue, ref yvalue, ref zvalue);
                mediaPoint.X = xvalue;
                mediaPoint.Y = yvalue;
                mediaPoint.Z = zvalue;
            }

            /// <summary>
            /// A single system is its own coordinate system for callers working through
            /// transformationBase.
            /// </summary>
            public override CoordinateSystemBase GetCoordSys()
            {
                return this;
            }
        }


        //*********************************************************************************
        // Stack oder Hierarchy
        //*********************************************************************************
        public class CoordinateSystemStack : CoordinateSystemBase
        {
            /// <summary>
            /// Order matters: index 0 is applied first on the way in and last on the way out; an
            /// empty list leaves every value unchanged.
            /// </summary>
            private readonly List<CoordinateSystemBase> ListOfCoordsys = new List<CoordinateSystemBase>();

            public CoordinateSystemStack()
            {
            }

            public CoordinateSystemStack(CoordinateSystemBase coordsys)
            {
                Add(coordsys);
            }


            /// <summary>
            /// The new stack gets its own list, so Add, Remove and Clear on the copy do not affect
            /// this one, but both lists refer to the same system objects.
            /// </summary>
            public CoordinateSystemStack CreateCopy()
            {
                CoordinateSystemStack ccs = new CoordinateSystemStack();
                if (ListOfCoordsys.Count > 0)
                    ccs.ListOfCoordsys.AddRange(ListOfCoordsys);
                return ccs;
            }

            //Data
            public void Clear()
            {
                ListOfCoordsys.Clear();
            }

            public void Add(CoordinateSystemBase coordsys)
            {
                ListOfCoordsys.Add(coordsys);
            }

            /// <summary>
            /// Pops the most recently added system, acting as the inverse of Add; calling it on an
            /// empty stack does nothing.
            /// </summary>
            public void Remove()
            {
                if (ListOfCoordsys.Count > 0)
                    ListOfCoordsys.RemoveAt(ListOfCoordsys.Count - 1);
            }

            public int GetCount()
            {
                return ListOfCoordsys.Count;
            }

            public bool HasData()
            {
                if (ListOfCoordsys.Count > 0)
                    return true;
                return false;
            }

            /// <summary>
            /// Each member receives the output of the previous one, so with members A then B a
            /// point becomes B.In(A.In(p)).
            /// </summary>
            public override void TransformIn(ref double xc, ref double yc)
            {
                for (int ii = 0; ii < ListOfCoordsys.Count; ii++)
                {
                    ListOfCoordsys[ii].TransformIn(ref xc, ref yc);
                }
            }

            public override void TransformIn(ref double xc, ref double yc, ref double zc)
            {
                for (int ii = 0; ii < ListOfCoordsys.Count; ii++)
                {
                    ListOfCoordsys[ii].TransformIn(ref xc, ref yc, ref zc);
                }
            }


            public override void TransformIn(ref double value)
            {
                for (int ii = 0; ii < ListOfCoordsys.Count; ii++)
                {
                    ListOfCoordsys[ii].TransformIn(ref value);
                }
            }

            /// <summary>
            /// Overridden so each member's own point overload is used, for example a nested stack's
            /// member loop or a 3D system's 2D z = 0 handling, rather than the base overload that
            /// goes through the stack-wide primitive.
            /// </summary>
            public override void TransformIn(GeometrieManager.GeoPoint point)
            {
                for (int ii = 0; ii < ListOfCoordsys.Count; ii++)
                {
                    ListOfCoordsys[ii].TransformIn(point);
                }
            }

            public override void TransformIn(GeometrieManager.GeoPoint3D point)
            {
                for (int ii = 0; ii < ListOfCoordsys.Count; ii++)
                {
                    ListOfCoordsys[ii].TransformIn(point);
                }
            }

            public override void TransformIn(InterfacePointBase value)
            {
                for (int ii = 0; ii < ListOfCoordsys.Count; ii++)
                {
                    ListOfCoordsys[ii].TransformIn(value);
                }
            }

            /// <summary>
            /// An angle cannot be chained through the members directly, so two points are built
            /// from the angle, pushed through the whole stack with this stack's TransformIn, and
            /// the direction between their results is read back; translation then cancels out and
            /// only rotation changes the angle.
            /// </summary>
            public override void TransformRotationIn(ref double value)
            {
                GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint();
                GeometrieManager.GeoPoint p2 = new GeometrieManager.GeoPoint();

                // CalculatePointVector derives p2 from p1, the length 10 and the angle.
                bool valok = GeometrieManager.GeoTool.Get().CalculatePointVector(p1, 10, value, ref p2);

                TransformIn(p1);
                TransformIn(p2);

                value = GeometrieManager.GeoTool.Get().PointDirection(p1, p2);
            }

            /// <summary>
            /// Walks the list backwards so that, with members A then B, Out gives A.Out(B.Out(p)),
            /// which reverses the In order.
            /// </summary>
            public override void TransformOut(ref double xc, ref double yc)
            {
                int ii = ListOfCoordsys.Count - 1;
                while (ii >= 0)
                {
                    ListOfCoordsys[ii].TransformOut(ref xc, ref yc);
                    ii--;
                }
            }

            public override void TransformOut(ref double xc, ref double yc, ref double zc)
            {
                int ii = ListOfCoordsys.Count - 1;
                while (ii >= 0)
                {
                    ListOfCoordsys[ii].TransformOut(ref xc, ref yc, ref zc);
                    ii--;
                }
            }

            public override void TransformOut(ref double value)
            {
                int ii = ListOfCoordsys.Count - 1;
                while (ii >= 0)
                {
                    ListOfCoordsys[ii].TransformOut(ref value);
                    ii--;
                }
            }

            public override void TransformOut(GeometrieManager.GeoPoint point)
            {
                int ii = ListOfCoordsys.Count - 1;
                while (ii >= 0)
                {
                    ListOfCoordsys[ii].TransformOut(point);
                    ii--;
                }
            }

            public override void TransformOut(GeometrieManager.GeoPoint3D point)
            {
                int ii = ListOfCoordsys.Count - 1;
                while (ii >= 0)
                {
                    ListOfCoordsys[ii].TransformOut(point);
                    ii--;
                }
            }

            public override void TransformOut(InterfacePointBase value)
            {
                int ii = ListOfCoordsys.Count - 1;
                while (ii >= 0)
                {
                    ListOfCoordsys[ii].TransformOut(value);
                    ii--;
                }
            }

            /// <summary>
            /// Mirrors TransformRotationIn but runs both helper points through the reversed Out
            /// chain before the direction is measured.
            /// </summary>
            public override void TransformRotationOut(ref double value)
            {
                GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint();
                GeometrieManager.GeoPoint p2 = new GeometrieManager.GeoPoint();

                var isOk = GeometrieManager.GeoTool.Get().CalculatePointVector(p1, 10, value, ref p2);
             
                TransformOut(p1);
                TransformOut(p2);

                value = GeometrieManager.GeoTool.Get().PointDirection(p1, p2);
            }

        }


        //*********************************************************************************
        // Coordinationsystem 3d
        //*********************************************************************************
        public class CoordinateSystem3D : CoordinateSystemBase, SerializationInterface
        {
            /// <summary>
            /// Stays null until one of the Define or Create methods runs; the transformators below
            /// are built from it and are null until then as well.
            /// </summary>
            private CoordinateSystem InternalCoordSys;          // internal coordsys
            private CoordinateTransformator InternalTransformIN; // internal transformtor in
            private CoordinateTransformator InternalTransformOUT;// internal tranformtor out

            private transformationDefinitionCoordinateSystem TransformDefinitionOUT;        // Transform Out
            private transformationDefinitionCoordinateSystem TransformDefinitionIN;         // Transform IN

            /// <summary>
            /// Applied only on the local side: In divides after the frame conversion and Out
            /// multiplies before it, so the frame transformators never contain scale and changing
            /// the factor needs no rebuild.
            /// </summary>
            private double ScaleFactor = 1.0;
            /// <summary>
            /// Scratch point reused by every coordinate conversion on this instance, so calls on
            /// one instance must not overlap.
            /// </summary>
            private Point TP1 = new Point();

            public CoordinateSystem3D()
            {
            }

            /// <summary>
            /// Field order must match between read and write: version, scale factor, origin X, Y,
            /// Z, basis count, then X, Y, Z for each basis vector.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                cb.AddDouble(ref ScaleFactor);

                if (cb.IsReadMode())
                {
                    // Read mode writes into the existing InternalCoordSys, so a frame must already
                    // be defined before data is read into this object.
                    InternalCoordSys.o.X = cb.AddDouble(InternalCoordSys.o.X);
                    InternalCoordSys.o.Y = cb.AddDouble(InternalCoordSys.o.Y);
                    InternalCoordSys.o.Z = cb.AddDouble(InternalCoordSys.o.Z);

                    int c = 0;
                    c = cb.AddInt(c);
                    // The stored basis replaces the current one entirely, and the transformators
                    // are rebuilt afterwards so conversions use the loaded frame.
                    InternalCoordSys.basis.Clear();
                    for (int jj = 0; jj < c; jj++)
                    {
                        Vector3d pp = new Vector3d();
                        pp.X = cb.AddDouble(pp.X);
                        pp.Y = cb.AddDouble(pp.Y);
                        pp.Z = cb.AddDouble(pp.Z);
                        InternalCoordSys.basis.Add(pp);
                    }
                    CreateTransformation();
                }
                else if (cb.IsWriteMode())
                {
                    // The returned values are not needed in write mode; the calls only emit the
                    // origin and basis.
                    double xc = cb.AddDouble(InternalCoordSys.o.X);
                    double yc = cb.AddDouble(InternalCoordSys.o.Y);
                    double zc = cb.AddDouble(InternalCoordSys.o.Z);
                    int cout = cb.AddInt(InternalCoordSys.basis.Count);
                    foreach (Vector3d item in InternalCoordSys.basis)
                    {
                        cb.AddDouble(item.X);
                        cb.AddDouble(item.Y);
                        cb.AddDouble(item.Z);
                    }
                }
            }

            /// <summary>
            /// A factor of 0 makes TransformIn divide by zero and yield infinities or NaN, so a
            /// non-zero factor is required.
            /// </summary>
            public void SetScaleFactor(double factor)
            {
                ScaleFactor = factor;
            }

            public double GetScaleFactor()
            {
                return ScaleFactor;
            }

            public CoordinateSystem GetInternalCoordSys()
            {
                return InternalCoordSys;
            }

            /// <summary>
            /// Created on first request and cached, so every call returns the same Out definition
            /// linked back to this system.
            /// </summary>
            public transformationDefinitionCoordinateSystem GetTransformDefinitionOUT()
            {

                if (TransformDefinitionOUT == null)
                {
                    TransformDefinitionOUT = new transformationDefinitionCoordinateSystem();
                    TransformDefinitionOUT.CoordSys = this;
                    TransformDefinitionOUT.TransformationDirection = transformationDefinitionCoordinateSystem.TransformationDirectionDef.TransformOUT;
                }
                return TransformDefinitionOUT;
            }


            /// <summary>
            /// Lazily created and cached like the Out definition, but marked as the In direction.
            /// </summary>
            public transformationDefinitionCoordinateSystem GetTransformDefinitionIN()
            {

                if (TransformDefinitionIN == null)
                {
                    TransformDefinitionIN = new transformationDefinitionCoordinateSystem();
                    TransformDefinitionIN.CoordSys = this;
                    TransformDefinitionIN.TransformationDirection = transformationDefinitionCoordinateSystem.TransformationDirectionDef.TransformIN;
                }
                return TransformDefinitionIN;
            }


            /// <summary>
            /// Frame at the origin with unit X, Y and Z axes; ScaleFactor is left unchanged.
            /// </summary>
            public void DefineWCS()
            {
                InternalCoordSys = new CoordinateSystem(new Point(0, 0, 0), new Vector3d(1, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1));
                InternalCoordSys.Orthonormalize();
                CreateTransformation();
            }

            /// <summary>
            /// The frame's X and Y axes are the unit axes turned about Z by rotation, with its
            /// origin at (insertx, inserty, 0); this is the only definition method that also sets
            /// ScaleFactor.
            /// </summary>
            public void Define2D(double insertx, double inserty, double rotation, double scaleFactor)
            {
                Point o = new Point(insertx, inserty, 0);
                Vector3d pl1 = new Vector3d(1, 0, 0);
                Vector3d pl2 = new Vector3d(0, 1, 0);
          
                pl1 = pl1.Rotate(Matrix3d.RotationZAxis(rotation));
                pl2 = pl2.Rotate(Matrix3d.RotationZAxis(rotation));

                ScaleFactor = scaleFactor;

                // Built from an origin and two direction vectors, unlike the three-point Plane
                // used by Define3D(height) and the point-based overloads.
                Plane plane = new Plane(o, pl1, pl2);
                InternalCoordSys = new CoordinateSystem(plane);
                InternalCoordSys.Orthonormalize();

                CreateTransformation();
            }

            /// <summary>
            /// Keeps scale at 1, so lengths pass through unchanged.
            /// </summary>
            public void Define2D(double insertx, double inserty, double rotation)
            {
                Define2D(insertx, inserty, rotation, 1.0);
            }


            /// <summary>
            /// Like the other Define3D forms, ScaleFactor keeps its previous value.
            /// </summary>
            public void Define3D(PlaneDefinition planedef)
            {
                InternalCoordSys = new CoordinateSystem(planedef.GetInternalPlane());
                InternalCoordSys.Orthonormalize();
                CreateTransformation();
            }

            public void Define3D(Plane planedef)
            {
                InternalCoordSys = new CoordinateSystem(planedef);
                InternalCoordSys.Orthonormalize();
                CreateTransformation();
            }

            /// <summary>
            /// The three points give a plane through (0, 0, height) spanned by unit steps along X
            /// and Y, so the frame is the world XY plane raised to that height.
            /// </summary>
            public void Define3D(double height)
            {
                Point pOrigin = new Point(0, 0, height);
                Point pOPx = new Point(pOrigin.X + 1.0, pOrigin.Y, pOrigin.Z);
                Point pOPy = new Point(pOrigin.X, pOrigin.Y + 1.0, pOrigin.Z);
                Plane plane = new Plane(pOrigin, pOPx, pOPy);

                InternalCoordSys = new CoordinateSystem(plane);
                InternalCoordSys.Orthonormalize();

                CreateTransformation();
            }

            /// <summary>
            /// px and py are points, not directions: the plane passes through origin, px and py,
            /// and Orthonormalize squares up the axes when the points are not at right angles.
            /// </summary>
            public void Define3D(InterfacePointBase origin, InterfacePointBase px, InterfacePointBase py)
            {
                Point pOrigin = new Point(origin.X, origin.Y, origin.Z);
                Point pOPx = new Point(px.X, px.Y, px.Z);
                Point pOPy = new Point(py.X, py.Y, py.Z);
                Plane plane = new Plane(pOrigin, pOPx, pOPy);

                InternalCoordSys = new CoordinateSystem(plane);
                InternalCoordSys.Orthonormalize();

                CreateTransformation();
            }

            /// <summary>
            /// On failure the current frame and transformators stay as they were and false is
            /// returned.
            /// </summary>
            public bool CreateByOriginAndRotation(InterfacePointBase origin, double angle)
            {
                bool ok = false;
                PlaneDefinition planedef = new PlaneDefinition();
                if (planedef.CreateByOriginAndRotation(origin, angle))
                {
                    Define3D(planedef);
                    ok = true;
                }

                return ok;
            }

            public bool CreateByOriginAndRotation(InterfacePointBase origin, InterfacePointBase direction)
            {
                bool ok = false;
                PlaneDefinition planedef = new PlaneDefinition();
                if (planedef.CreateByOriginAndRotation(origin, direction))
                {
                    Define3D(planedef);
                    ok = true;
                }

                return ok;
            }

            public bool CreateByOriginAndLineDirectionY(InterfacePointBase origin, InterfacePointBase dirpa , InterfacePointBase dirpe)
            {
                PlaneDefinition planedef = new PlaneDefinition();
                if (planedef.CreateByOriginAndLineDirectionY(origin, dirpa , dirpe))
                {
                    Define3D(planedef);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// The origin is placed at z = 0; orientation comes from PlaneDefinition's defaults.
            /// </summary>
            public void CreateByOrigin(double xc, double yc)
            {
                PlaneDefinition planedef = new PlaneDefinition();
                planedef.CreateByOrigin(xc, yc, 0);
                Define3D(planedef);
            }

            public void CreateByOrigin(InterfacePointBase origin)
            {
                PlaneDefinition planedef = new PlaneDefinition();
                planedef.CreateByOrigin(origin);
                Define3D(planedef);
            }

            /// <summary>
            /// Unlike the bool-returning Create methods, Define3D is called here whatever the
            /// PlaneDefinition call produced.
            /// </summary>
            public void CreateByOriginAndDirection(InterfacePointBase origin, InterfacePointBase direction)
            {
                PlaneDefinition planedef = new PlaneDefinition();
                planedef.CreateByOriginAndDirection(origin, direction);
                Define3D(planedef);
            }

            /// <summary>
            /// Builds the frame the same way as the three-point Define3D overload: plane through
            /// the three points, then orthonormalized axes.
            /// </summary>
            public void Define3DOrthoCorrection(InterfacePointBase origin, InterfacePointBase px, InterfacePointBase py)
            {
                Point pOrigin = new Point(origin.X, origin.Y, origin.Z);
                Point pOPx = new Point(px.X, px.Y, px.Z);
                Point pOPy = new Point(py.X, py.Y, py.Z);
                Plane plane = new Plane(pOrigin, pOPx, pOPy);
                InternalCoordSys = new CoordinateSystem(plane);
                InternalCoordSys.Orthonormalize();

                CreateTransformation();
            }

            //private
            private void CreateTransformation()
            {

                // In maps from the world frame to this frame and Out is its inverse; every method
                // that replaces InternalCoordSys must call this afterwards, or conversions keep
                // using the old frame.
                InternalTransformIN = new CoordinateTransformator(WCS.InternalCoordSys, InternalCoordSys);
                InternalTransformOUT = InternalTransformIN.GetInverseTransformation();
            }

            public override void TransformIn(ref double xc, ref double yc)
            {
                // Before any frame is defined the values are returned unchanged.
                if (InternalTransformIN == null)
                    return;

                TP1.X = xc;
                TP1.Y = yc;
                // The 2D form works at z = 0 and drops the converted Z.
                TP1.Z = 0;
                InternalTransformIN.Transform(TP1);
                // Scale is applied after the frame conversion; with ScaleFactor 2 a converted
                // point at (10, 4) comes out as (5, 2).
                xc = TP1.X / ScaleFactor;
                yc = TP1.Y / ScaleFactor;
            }

            public override void TransformIn(ref double xc, ref double yc, ref double zc)
            {
                if (InternalTransformIN == null)
                    return;

                TP1.X = xc;
                TP1.Y = yc;
                TP1.Z = zc;
                InternalTransformIN.Transform(TP1);
                xc = TP1.X / ScaleFactor;
                yc = TP1.Y / ScaleFactor;
                zc = TP1.Z / ScaleFactor;
            }

            /// <summary>
            /// Scalar lengths are only scaled, never rotated or shifted: with ScaleFactor 4 a world
            /// length of 20 becomes 5.
            /// </summary>
            public override void TransformIn(ref double value)
            {
                value = value / ScaleFactor;
            }

            /// <summary>
            /// Uses the two-point method described for the stack, going through the GeoPoint
            /// overload with z = 0; uniform scale does not change the direction, so only the
            /// frame's rotation affects the result.
            /// </summary>
            public override void TransformRotationIn(ref double value)
            {
                GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint();
                GeometrieManager.GeoPoint p2 = new GeometrieManager.GeoPoint();

                bool valok = GeometrieManager.GeoTool.Get().CalculatePointVector(p1, 10, value, ref p2);

                TransformIn(p1);
                TransformIn(p2);

                value = GeometrieManager.GeoTool.Get().PointDirection(p1, p2);
            }


            public override void TransformOut(ref double xc, ref double yc)
            {
                if (InternalTransformOUT == null)
                    return;

                // Scale is applied before the inverse frame conversion, reversing TransformIn:
                // with ScaleFactor 2 a local (5, 2) becomes (10, 4) and is then mapped back to
                // world coordinates.
                TP1.X = xc * ScaleFactor;
                TP1.Y = yc * ScaleFactor;
                TP1.Z = 0;
                InternalTransformOUT.Transform(TP1);
                xc = TP1.X;
                yc = TP1.Y;
            }

            public override void TransformOut(ref double xc, ref double yc, ref double zc)
            {
                if (InternalTransformOUT == null)
                    return;

                TP1.X = xc * ScaleFactor;
                TP1.Y = yc * ScaleFactor;
                TP1.Z = zc * ScaleFactor;
                InternalTransformOUT.Transform(TP1);
                xc = TP1.X;
                yc = TP1.Y;
                zc = TP1.Z;
            }

            /// <summary>
            /// Inverse of the scalar TransformIn: with ScaleFactor 4 a local length of 5 becomes
            /// 20.
            /// </summary>
            public override void TransformOut(ref double value)
            {
                value = value * ScaleFactor;
            }

            /// <summary>
            /// Runs both helper points through this system's Out conversion and measures the
            /// direction between them, mirroring TransformRotationIn.
            /// </summary>
            public override void TransformRotationOut(ref double value)
            {
                GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint();
                GeometrieManager.GeoPoint p2 = new GeometrieManager.GeoPoint();

                bool valok = GeometrieManager.GeoTool.Get().CalculatePointVector(p1, 10, value, ref p2);

                TransformOut(p1);
                TransformOut(p2);

                value = GeometrieManager.GeoTool.Get().PointDirection(p1, p2);
            }
        }
    }
}
