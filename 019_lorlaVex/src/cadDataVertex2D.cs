/*
 * Planar vertex with X and Y fields that are serialized before the base object's ID and
 * transformed in place. The point interface and the IF_ accessors map onto the same two fields.
 */
using solsaBex;
using caldero;
using galnono;

namespace lorlaVex
{
    public class cadDataVertex2D : cadDataVertexBase, InterfacePointBase, SerializationInterface, garvotor_interface_CADLAYER_Vertex3D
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

        public cadDataVertex2D()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // The order X, Y, then the base data defines the stream layout, so reading must use
            // the same order.
            cb.AddDouble(ref coordX);
            cb.AddDouble(ref coordY);

            base.DefineSerializationData(cb);
        }

        public override void transformCadObject(transformationDefinitionBase transform)
        {
            // The transform writes the new coordinates back through the ref arguments, so the
            // vertex moves in place.
            transform.Transform(ref this.coordX, ref this.coordY);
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
        /// Always reads 0.0 and discards writes, so IF_SetZ has no effect and a 3D point copied
        /// into this vertex loses its height.
        /// </summary>
        public double Z
        {
            get
            {
                return 0.0;
            }
            set
            {

            }
        }

        /// <summary>
        /// Lets callers tell this vertex apart from cadDataVertex3D, which reports true.
        /// </summary>
        public bool Is3D
        {
            get { return false; }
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
        public void IF_SetZ(double value)
        {
            this.Z = value;
        }
        #endregion
    }
}
