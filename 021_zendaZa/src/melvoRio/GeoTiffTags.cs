/*
 * Carries a TIFF's pixel size, an optional six-value geotransform and EPSG code; georeferenced
 * exactly when GeoTransform is set.
 */
namespace melvoRio
{
    public class GeoTiffTags
    {
        public int Width;
        public int Height;
        public double[] GeoTransform;
        public int? EpsgCode;
        public bool IsGeoTiff;

        public bool HasGeoreference => GeoTransform != null;
    }
}
