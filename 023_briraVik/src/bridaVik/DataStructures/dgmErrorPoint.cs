/*
 * A geo point tagged with an error kind, coordinates or names, which starts as undefined.
 */
using GeometrieManager;

namespace bridaVik.DataStructures
{
    public class dgmErrorPoint : GeoPoint
    {
        public enum ErrorTypeDef
        {
            Undefined = 0,
            Coordinates = 1,
            Names = 2,

        }

        public ErrorTypeDef ErrorType = ErrorTypeDef.Undefined;
    }
}
