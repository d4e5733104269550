/*
 * Stores one distance dimension between two 2D points and serializes and transforms it.
 * DistancePoint is kept with StartPoint and EndPoint, and a measuring mode and a text position are
 * stored as enums. Serialization and both transform methods visit the same three points, so all
 * three vertices move together.
 */
using System;
using lorlaZa;
using GeometrieManager;
using solsaBex;
using talneRa;
using ralvelin;
using caldero;
using galnono;

namespace BralaVel {

    /// <summary>
    /// Enum values are written to the stream as plain ints, so their numbers must stay as they are
    /// or stored measures will load as a different mode.
    /// </summary>
    [Serializable()]
    public class CAD_MeasureDistance : CAD_MeasureBase, SerializationInterface, garvotor_interface_transformable {

        public enum TypeMeasuring {
            Horizontal = 0,
            Vertical = 1,
            Direct = 2,
            DirectWithAngle = 3
        }

        public enum TypeTextPosition {
            OnMidline = 0,
            OnEndline = 1
        }

        public TypeMeasuring TypeOfMeasure;
        public TypeTextPosition TypeOfTextPosition;
        public CAD_Vertex_2D StartPoint = new CAD_Vertex_2D();
        public CAD_Vertex_2D EndPoint = new CAD_Vertex_2D();
        public CAD_Vertex_2D DistancePoint = new CAD_Vertex_2D();
        public double DirectionAngle = 0;
        public string MainText = string.Empty;
        public string SecondText = string.Empty;
        public double MainValue = 0;
        public double SecondValue = 0;
        public double ThirdValue = 0;
        public bool DrawStartZero;

        public CAD_MeasureDistance() { }

        /// <summary>
        /// Each Add call both writes and reads through the same ref, so this one method handles
        /// saving and loading. The order of fields is the file format: version, the two enums, the
        /// three points, the angle, the two strings, the three values, the flag, then the base
        /// data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            // The enum is copied into an int because AddInt takes an int by ref. On reading, the
            // cast back applies the loaded number.
            int temp = (int)TypeOfMeasure;
            cb.AddInt(ref temp);
            TypeOfMeasure = (TypeMeasuring)temp;
            temp = (int)TypeOfTextPosition;
            cb.AddInt(ref temp);
            TypeOfTextPosition = (TypeTextPosition)temp;
            cb.AddObject(StartPoint);
            cb.AddObject(EndPoint);
            cb.AddObject(DistancePoint);
            cb.AddDouble(ref DirectionAngle);
            cb.AddString(ref MainText);
            cb.AddString(ref SecondText);
            cb.AddDouble(ref MainValue);
            cb.AddDouble(ref SecondValue);
            cb.AddDouble(ref ThirdValue);
            cb.AddBool(ref DrawStartZero);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Only the three vertices are moved. DirectionAngle and the stored values stay unchanged
        /// under any transform.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform) {
            StartPoint.Transform(transform);
            EndPoint.Transform(transform);
            DistancePoint.Transform(transform);
        }

        public override void TransformProject(transformationDefinitionBase transform) {
            StartPoint.TransformProject(transform);
            EndPoint.TransformProject(transform);
            DistancePoint.TransformProject(transform);
        }
    }
}
