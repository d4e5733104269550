/*
 * A point type marked obsolete that derives from NavigationPoint and adds its own serialization
 * version step and constructors placing coordinates, and optionally a comment and name, on a fresh
 * internal GeoPoint3D.
 */
using caldero;
using System;
using GeometrieManager;

namespace privanex
{
    [Obsolete]
    public class NavigationGravityPoint : NavigationPoint, SerializationInterface
    {
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }


        public NavigationGravityPoint()
        {
            this._InternalGeoPoint = new GeoPoint3D();
        }

        public NavigationGravityPoint(double x, double y, double z)
        {
            // The point is replaced before _X, _Y and _Z are set, because those properties write
            // straight into the internal point.
            this._InternalGeoPoint = new GeoPoint3D();
            _X = x;
            _Y = y;
            _Z = z;
        }

        public NavigationGravityPoint(double x, double y, double z, string comment, string name)
        {
            this._InternalGeoPoint = new GeoPoint3D();
            _X = x;
            _Y = y;
            _Z = z;
            beschreibung = comment;
            this.name = name;
        }
    }
}
