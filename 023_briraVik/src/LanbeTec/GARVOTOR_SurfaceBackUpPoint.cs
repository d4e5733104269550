/*
 * Pairs a surface point with a description text; both start non-null, as an empty string and a new
 * GARVOTOR_SurfacePoint, and are exposed through plain get/set properties with no checks.
 */
using caldero;
using G = GeometrieManager.GeoTool;
using L = ralvelin;
namespace LanbeTec
{
    using A = stringObfuscatorHelper.ObmBox.ObmBoxString;
    public class GARVOTOR_SurfaceBackUpPoint
    {
        string description = "";
        GARVOTOR_SurfacePoint point = new GARVOTOR_SurfacePoint() { };
        public GARVOTOR_SurfaceBackUpPoint()
        {

        }
        public GARVOTOR_SurfacePoint _Point
        {
            get
            {
                return point;
            }
            set
            {
                point = value;
            }
        }
        public string _Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

    }
}
