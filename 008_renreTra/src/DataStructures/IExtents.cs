/*
 * A 2D or 3D bounding box. It is cleared and then grown by coordinates, or its minimum and maximum
 * bounds are set directly. Sizes, centers and corner points are derived from those bounds, and it
 * can be set from 2D or 3D geometry extents.
 */
using solsaBex;
using GeometrieManager;
using System.Collections.Generic;

namespace renreTra.DataStructures
{
    public interface IExtents
    {
        void Clear();

        void ExtendByCoord(double xc, double yc);
        void ExtendByCoord(double xc, double yc, double zc);

        double GetSizeX();
        double GetSizeY();
        double GetSizeZ();
        double GetCenterX();
        double GetCenterY();
        double GetCenterZ();
        double MinX { get; set; }
        double MinY { get; set; }
        double MinZ { get; set; }
        double MaxX { get; set; }
        double MaxY { get; set; }
        double MaxZ { get; set; }

        void GetCenterPoint(InterfacePointBase point);

        List<GeoPoint> GetCornerPoints2D();
        List<GeoPoint3D> GetCornerPoints3D();

        void SetGeoExtents2D(GeoExtents ext);
        void SetGeoExtents3D(GeoExtents3D ext);
    }
}
