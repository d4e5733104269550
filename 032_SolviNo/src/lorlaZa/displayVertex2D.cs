/*
 * Stores a point as X and Y only behind the common point interface. Z always reads 0.0 and ignores
 * writes, and Is3D is false. Transform and serialization handle just the two coordinates, so
 * copying from a 3D point drops its height.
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
    public class displayVertex2D : InterfacePointBase, SerializationInterface
    {
        private double xvalue;
        private double yvalue;
        //--------------------------------------
        public displayVertex2D()
        {

        }
        public displayVertex2D(InterfacePointBase point)
        {
            X = point.X;
            Y = point.Y;
            // Has no effect, since the Z setter is empty.
            Z = point.Z;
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
            get { return 0.0; }
            set {}
        }
        public bool Is3D
        {
            get
            {
                return false;
            }
        }
        public void SetCoord(double xc, double yc)
        {
            X = xc;
            Y = yc;
        }
        public void SetData(InterfacePointBase point)
        {
            // Z of the source is not copied.
            X = point.X;
            Y = point.Y;
        }
        public void SetData(valtenia.VectorGeometry.Point point)
        {
            X = point.X;
            Y = point.Y;
        }
        //------------------------------------------
        #region NativeRefSerializationInterface
        
        public void Transform(transformationDefinitionBase transform)
        {
            // Uses the two-coordinate transform, acting on the backing fields directly.
            transform.Transform(ref xvalue, ref yvalue);
        }
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version marker, then X and Y in that order; no Z is written.
            cb.HandleVersion(1);
            cb.AddDouble(ref xvalue);
            cb.AddDouble(ref yvalue);
        }
        #endregion
    }
}
