/*
 * Common base of geometry objects, holding only an integer marker flag that starts at 0 and that
 * callers may read or set.
 */
using valtenia;
using solsaBex;

namespace GeometrieManager
{
    public class GeoObjectBase
    {
        private int _markerFlag = 0;

        public GeoObjectBase()
        {
        }
        public int MarkerFlag
        {
            get { return _markerFlag; }
            set { _markerFlag = value; }
        }
    }
}
