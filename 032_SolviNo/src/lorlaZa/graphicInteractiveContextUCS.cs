/*
 * Wraps one CoordinateSystem3D that is created with the object and exposed read-only, so callers
 * can change its contents but cannot replace it.
 */
using GeometrieManager;
using solsaBex;
using galnono;

namespace lorlaZa
{
    public class graphicInteractiveContextUCS
    {
        private galnono.CoordinateSystemTool.CoordinateSystem3D coordinateSystem = new galnono.CoordinateSystemTool.CoordinateSystem3D();

        public graphicInteractiveContextUCS()
        {
        }

        public galnono.CoordinateSystemTool.CoordinateSystem3D CoordinateSystem
        {
            get
            {
                return coordinateSystem;
            }
        }
    }
}
