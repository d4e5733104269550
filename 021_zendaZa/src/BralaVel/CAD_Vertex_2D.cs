/*
 * Represents a planar point stored as two doubles, exposed as X and Y and through interface
 * accessors that also report a fixed Z of zero. It serializes both coordinates, extends extents by
 * itself and applies transformations to the pair in place.
 */
using GeometrieManager;
using solsaBex;
using caldero;
using galnono;

namespace BralaVel
{
    [System.Serializable]
    public class CAD_Vertex_2D : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable, InterfacePointBase,
        garvotor_interface_CADLAYER_Vertex3D
    {
        private double xcoord;
        private double ycoord;

        public CAD_Vertex_2D()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Under version 1, x is stored before y, followed by the base data.
            cb.AddDouble(ref xcoord);
            cb.AddDouble(ref ycoord);
            base.DefineSerializationData(cb);
        }

        public double X
        {
            get => xcoord;
            set => xcoord = value;
        }

        public double Y
        {
            get => ycoord;
            set => ycoord = value;
        }

        /// <summary>
        /// Z always reads 0 and ignores writes, so IF_SetZ has no effect; Is3D reports false to
        /// match.
        /// </summary>
        public double Z
        {
            get => 0;
            set { }
        }

        public bool Is3D => false;

        public override string ToString()
        {
            return "EmptyDummy";
        }

        public override void Transform(transformationDefinitionBase transform)
        {
            transform.Transform(ref xcoord, ref ycoord);
        }

        /// <summary>
        /// Projection applies the same in-place two-coordinate transform as Transform.
        /// </summary>
        public override void TransformProject(transformationDefinitionBase transform)
        {
            transform.Transform(ref xcoord, ref ycoord);
        }

        /// <summary>
        /// Adds just this point to the extents and always returns true.
        /// </summary>
        public override bool GetExtents(GeoExtents ext)
        {
            ext.ExtendByCoord(X, Y);
            return (true);
        }

        public void Set(double xc, double yc)
        {
            X = xc;
            Y = yc;
        }

        public double IF_GetX() => X;
        public double IF_GetY() => Y;
        public double IF_GetZ() => Z;
        public void IF_SetX(double value) => X = value;
        public void IF_SetY(double value) => Y = value;
        public void IF_SetZ(double value) => Z = value;
    }
}
