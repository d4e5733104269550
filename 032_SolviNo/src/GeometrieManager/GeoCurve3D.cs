/*
 * Base for 3D curves; its start and end point accessors return null unless a derived class
 * overrides them.
 */
using valtenia;
using solsaBex;

namespace GeometrieManager
{
    public class GeoCurve3D : GeoObjectBase
    {
        public GeoCurve3D()
        : base()
        {
        }
        public virtual GeoPoint3D GetStartpoint()
        {
            return null;
        }
        public virtual GeoPoint3D GetEndpoint()
        {
            return null;
        }
    }  
}
