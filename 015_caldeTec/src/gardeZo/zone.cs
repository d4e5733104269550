/*
 * Plain data holder pairing a polyline with a number and a UTM flag.
 */
namespace gardeZo
{
    using GeometrieManager;

    public class zone
    {
        /// <summary>
        /// Starts as a new polyline, so it is non-null until reassigned.
        /// </summary>
        public GeoObjectPolyline internalLine = new GeoObjectPolyline();
        public int number = 0;
        public bool isUTM = false;
    }
}
