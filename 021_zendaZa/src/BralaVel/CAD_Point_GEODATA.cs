/*
 * Represents a surveyed point with coordinates, a name and a code, and is drawn as a 2D marker in
 * the CAD layer. The draw, inside-test and transform logic matches CAD_Point. Serialization here
 * writes only the coordinate vertex and the base data after the version tag, so the name and code
 * strings are not among the serialized fields.
 */
using GeometrieManager;
using talneRa;
using lorlaZa;
using caldero;
using galnono;
using BralaVel;
using System;
using System.Drawing;

namespace BralaVel {
    [Serializable()]
    public class CAD_Point_GEODATA : CAD_Data_Base, SerializationInterface, garvotor_interface_drawable, solsaBex.InterfacePointBase {

        public CAD_Vertex_3D Coordinates = new CAD_Vertex_3D();
        public string PointName = "";
        public string PointCode = "";

        public CAD_Point_GEODATA() { }

        /**
         * Serialisierung
         */
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddObject(Coordinates);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Static, so this one pen is shared by all instances.
        /// </summary>
        private static Pen pointPen = new Pen(Color.Cyan);

        //! Zeichnet das Objket 
        public override bool drawObject(localDisplayList GL) {
            // The marker is drawn only for X > 0 and Y > 0. Other positions are skipped, and the
            // method still reports success.
            if ((this.Coordinates.X > 0) & (this.Coordinates.Y > 0)) {
                GL.AddAdaptiveModesOff();
                GL.AddPenBrush(pointPen, Brushes.Black);
                // Two size values are passed here, both 0.01 times the layer's PointSizeFactor.
                GL.AddPoint2D(this.Coordinates.X, this.Coordinates.Y, 0.01 * MainLayer.PointSizeFactor, 0.01 * MainLayer.PointSizeFactor);
                GL.SetConnectedObject(this);
            }
            return (true);
        }

        public double X {
            get {
                return Coordinates.X;
            }
            set {
                Coordinates.X = value;
            }
        }

        public double Y {
            get {
                return Coordinates.Y;
            }
            set {
                Coordinates.Y = value;
            }
        }
        public double Z {
            get {
                return Coordinates.Z;
            }
            set {
                Coordinates.Z = value;
            }
        }

        /// <summary>
        /// Always true, regardless of the stored Z.
        /// </summary>
        public bool Is3D {
            get {
                return true;
            }
        }

        /// <summary>
        /// Returns IsInside only when the tool accepts the coordinate vertex.
        /// </summary>
        public override InsideTypeDef CheckInside(GeoToolInside tool) {
            InsideTypeDef ret = InsideTypeDef.IsOutside;
            if (tool.CheckPointInside(this.Coordinates) == true) {
                ret = InsideTypeDef.IsInside;
            }
            return ret;
        }

        public override void Transform(transformationDefinitionBase transform) {
            Coordinates.Transform(transform);
        }

        public override void TransformProject(transformationDefinitionBase transform) {
            Coordinates.TransformProject(transform);
        }
    }
}
