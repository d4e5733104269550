/*
 * Base for export offsets that map points back into a coordinate system given by an offset X, Y, Z
 * and a rotation in gon. Subclasses supply only these four values and the offset type.
 */
using valtenia.VectorGeometry;
using solvino.lorlaZa;
using fennoNor.garvotor_common;
using System.ComponentModel;

namespace solsaBex
{
    public abstract class UnTransformProjectCoordinates : ICpixmlExportOffset
    {
        protected UnTransformProjectCoordinates()
        {
        }

        [Browsable(false)]
        public abstract OffsetTypes OffsetType { get; }

        public abstract double X { get; }
        public abstract double Y { get; }
        public abstract double Z { get; }
        public abstract double AngleGon { get; }

        /// <summary>
        /// The result does not depend on originalOrigin. It translates by (-X, -Y, -Z) and rotates
        /// about the Z axis by the negated angle, converted from gon to degrees (for example, 100
        /// gon becomes 90°).
        /// </summary>
        public IProjectTransform GetTransform(Point originalOrigin)
        {
            return new ProjectTransform(
                Point.Zero,
                Transforms3D.Group(
                    Transforms3D.Translate(new System.Windows.Media.Media3D.Point3D(-X, -Y, -Z)),
                    Transforms3D.Rotate(-Angle.FromGRAD(AngleGon).DEG,
                        new System.Windows.Media.Media3D.Vector3D(0, 0, 1))
                )
            );
        }

        public override string ToString()
        {
            return "Zurück ins 3D-Modell";
        }
    }
}
