/*
 * Spatial vertex with X, Y and Z fields. CoordX/Y/Z, the point interface and the IF_ accessors all
 * read and write the same three fields.
 */
using solsaBex;
using caldero;

namespace lorlaVex
{
    /// <summary>
    /// Unlike cadDataVertex2D, it does not override transformCadObject, so the Transform and
    /// TransformProject calls inherited from cadDataVertexBase leave its coordinates unchanged.
    /// </summary>
    public class cadDataVertex3D : cadDataVertexBase, InterfacePointBase, SerializationInterface, garvotor_interface_CADLAYER_Vertex3D
    {
        private double coordX;
        public double CoordX
        {
            get { return coordX; }
            set { coordX = value; }
        }

        private double coordY;
        public double CoordY
        {
            get { return coordY; }
            set { coordY = value; }
        }

        private double coordZ;
        public double CoordZ
        {
            get { return coordZ; }
            set { coordZ = value; }
        }

        public cadDataVertex3D()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // X, Y and Z are written before the base object's ID, so reading must keep this order.
            cb.AddDouble(ref coordX);
            cb.AddDouble(ref coordY);
            cb.AddDouble(ref coordZ);

            base.DefineSerializationData(cb);
        }

        #region InterfacePointBase
        public double X
        {
            get
            {
                return coordX;
            }
            set
            {
                coordX = value;
            }
        }

        public double Y
        {
            get
            {
                return coordY;
            }
            set
            {
                coordY = value;
            }
        }

        /// <summary>
        /// Z is stored and kept, unlike in the 2D vertex, where it is fixed at 0.
        /// </summary>
        public double Z
        {
            get
            {
                return coordZ;
            }
            set
            {
                coordZ = value;
            }
        }

        /// <summary>
        /// Reports true, so callers can rely on Z holding a stored value.
        /// </summary>
        public bool Is3D
        {
            get { return true; }
        }
        #endregion

        #region InterfaceCADLAYERVertex3D
        public double IF_GetX()
        {
            return this.X;
        }
        public double IF_GetY()
        {
            return this.Y;
        }
        public double IF_GetZ()
        {
            return this.Z;
        }
        public void IF_SetX(double value)
        {
            this.X = value;
        }
        public void IF_SetY(double value)
        {
            this.Y = value;
        }
        /// <summary>
        /// Writes the stored Z, so all three IF_ setters change this vertex.
        /// </summary>
        public void IF_SetZ(double value)
        {
            this.Z = value;
        }
        #endregion
    }
}
