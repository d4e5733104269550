using GeometrieManager;
using solsaBex;
using graphicDataSourceModule;
using caldero;
using galnono;

namespace lorlaZa
{
    /// <summary>
    /// Direktes Zeichnen auf BitMap oder OpenGL DeviceContext
    /// werden nicht per deviceList abgespeichert
    /// </summary>
    public class displayObjectDirectDraw : displayObjectBase2D
    {
        public displayObjectDirectDraw() : base() { }


        public garvotor_interface_drawable_directmode DirectDrawObject;

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            
            base.DefineSerializationData(cb);
        }
    }
}
