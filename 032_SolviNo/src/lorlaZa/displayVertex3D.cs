/*
 * Stores a point with X, Y and Z behind the common point interface and reports Is3D as true.
 * SetCoord and both SetData overloads copy all three coordinates. Transform and serialization act
 * on all three backing fields, so the height survives a save and load.
 */
using valtenia;
using System.Windows.Forms;
using System.Windows;
using ralvelin;
using caldero;
using solsaBex;
using galnono;

namespace lorlaZa
{
    public class displayVertex3D:InterfacePointBase, SerializationInterface
    {
        private double xvalue;
        private double yvalue;
        private double zvalue;
        //--------------------------------------
        public displayVertex3D()
        {
        }
        //------------------------------------------
        public double X
        {
            get { return xvalue; }
            set { xvalue = value; }
        }
        public double Y
        {
            get { return yvalue; }
            set { yvalue = value; }
        }
        public double Z
        {
            get { return zvalue; }
            set { zvalue = value; }
        }
        public bool Is3D
        {
            get
            {
                return true;
            }
        }
        public void SetCoord(double xc, double yc, double zc)
        {
            X = xc;
            Y = yc;
            Z = zc;
        }
        public void SetData(InterfacePointBase point)
        {
            X = point.X;
            Y = point.Y;
            // Unlike the 2D vertex, the source's Z is taken over as well.
            Z = point.Z;
        }
        public void SetData(valtenia.VectorGeometry.Point point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }
        //------------------------------------------
        #region NativeRefSerializationInterface
        //==========================
        public void Transform(transformationDefinitionBase transform)
        {
            // Three-coordinate transform, so the height changes along with X and Y.
            transform.Transform(ref xvalue, ref yvalue, ref zvalue);
        }
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version marker, then X, Y and Z in that order; reading and writing must use the same
            // order.
            cb.HandleVersion(1);
            cb.AddDouble(ref xvalue);
            cb.AddDouble(ref yvalue);
            cb.AddDouble(ref zvalue);
        }
        #endregion
    }
}
