/*
 * Pairs a profile polyline with a side-area type so MacroAreaContainer can look areas up by type.
 * ProfileArea starts as a new empty polyline, so it is non-null until a caller assigns null.
 */
using GeometrieManager;

namespace priteRia
{
    public class MacroArea
    {
        private sideAreaTypes areaType;

        private GeoObjectPolyline profileArea = new GeoObjectPolyline();

        public MacroArea()
        {
        }

        public GeoObjectPolyline ProfileArea
        {
            get
            {
                return this.profileArea;
            }
            set
            {
                this.profileArea = value;
            }
        }

        public sideAreaTypes AreaType
        {
            get
            {
                return this.areaType;
            }
            set
            {
                this.areaType = value;
            }
        }
    }
}
