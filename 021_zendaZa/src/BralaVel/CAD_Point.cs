/*
 * Represents a single 3D point in the CAD layer, with its coordinates held in one vertex. The
 * class serializes that vertex, draws it as a 2D marker, exposes X, Y and Z as pass-through
 * properties, and applies transforms and inside tests to the same vertex.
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
    public class CAD_Point : CAD_Data_Base, SerializationInterface, garvotor_interface_drawable, galnono.garvotor_interface_transformable, solsaBex.InterfacePointBase {

        public CAD_Vertex_3D Coordinates = new CAD_Vertex_3D();

        public CAD_Point() { }

        /**
         * Serialisierung
         */
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            // Only the coordinate vertex is written after the version tag. The returned object is
            // not used.
            SerializationInterface ob1 = cb.AddObject(Coordinates);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Static, so every CAD_Point shares this one pen.
        /// </summary>
        private static Pen pointPen = new Pen(Color.Cyan);

        //! Zeichnet das Objket 
        public override bool drawObject(localDisplayList GL) {
            // The marker is drawn only when both X and Y are greater than zero. A point on an axis
            // or in a negative quadrant is skipped, but the method still returns true.
            if ((this.Coordinates.X > 0) & (this.Coordinates.Y > 0)) {
                GL.AddAdaptiveModesOff();
                GL.AddPenBrush(pointPen, Brushes.Black);
                // The marker size scales with the layer's PointSizeFactor. For example, a factor
                // of 5 gives a size of 0.05.
                GL.AddPoint2D(this.Coordinates.X, this.Coordinates.Y, 0.01 * MainLayer.PointSizeFactor);
                // Ties the drawn primitive to this object so that later interaction with the
                // marker resolves back to the point.
                GL.SetConnectedObject(this);
                GL.AddAdaptiveModesOff();
            }
            return (true);
        }

        /// <summary>
        /// The text shows only the Z value, formatted with the argument 3. Any exception during
        /// formatting yields " - " instead.
        /// </summary>
        public override string ToString() {
            try {
                return "" + formatTool.formatedStr(Coordinates.Z, 3) + "";
            }
            catch {
                return (" - ");
            }
        }

        public override void Transform(transformationDefinitionBase transform) {
            Coordinates.Transform(transform);
        }

        public override void TransformProject(transformationDefinitionBase transform) {
            Coordinates.TransformProject(transform);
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
        /// Always true, even when Z was never set.
        /// </summary>
        public bool Is3D {
            get {
                return true;
            }
        }

        /// <summary>
        /// The point counts as inside only when the tool accepts its coordinates. There is no
        /// partial state.
        /// </summary>
        public override InsideTypeDef CheckInside(GeoToolInside tool) {
            InsideTypeDef ret = InsideTypeDef.IsOutside;
            if (tool.CheckPointInside(this.Coordinates) == true) {
                ret = InsideTypeDef.IsInside;
            }
            return ret;
        }

    }
}
