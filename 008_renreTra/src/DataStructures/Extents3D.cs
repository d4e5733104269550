/*
 * Tracks an axis-aligned 3D bounding box as six min/max doubles that start inverted, so the first
 * coordinate fed to an Extend method sets both bounds of each axis it touches. Extend methods grow
 * the box by points, other extents objects, or fixed and percentage margins. Size, center and
 * corner queries read the box back, and Clear restores the inverted start. DefineSerializationData
 * exchanges the six fields with a serialization callback, and the SetGeoExtents methods push the
 * box into GeometrieManager extents.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using solsaBex;
using caldero;

namespace renreTra.DataStructures
{
    public class Extents3D : SerializationInterface, IExtents
    {
        #region Construction

        public Extents3D()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Starts at double.MaxValue, and the max fields at double.MinValue, so any real value wins
        /// the first Math.Min or Math.Max. Until then sizes are not finite: GetSizeX gives MinValue
        /// minus MaxValue, which overflows to negative infinity.
        /// </summary>
        private double minX = double.MaxValue;

        public double MinX
        {
            get { return minX; }
            set { minX = value; }
        }

        private double minY = double.MaxValue;

        public double MinY
        {
            get { return minY; }
            set { minY = value; }
        }

        private double minZ = double.MaxValue;

        public double MinZ
        {
            get { return minZ; }
            set { minZ = value; }
        }

        private double maxX = double.MinValue;

        public double MaxX
        {
            get { return maxX; }
            set { maxX = value; }
        }

        private double maxY = double.MinValue;

        public double MaxY
        {
            get { return maxY; }
            set { maxY = value; }
        }

        private double maxZ = double.MinValue;

        public double MaxZ
        {
            get { return maxZ; }
            set { maxZ = value; }
        }

        #endregion

        #region IExtents

        public void Clear()
        {
            minX = double.MaxValue;
            minY = double.MaxValue;
            minZ = double.MaxValue;
            maxX = double.MinValue;
            maxY = double.MinValue;
            maxZ = double.MinValue;
        }

        /// <summary>
        /// Z bounds are left untouched, so a box built only from 2D coordinates keeps minZ and maxZ
        /// at their inverted start values.
        /// </summary>
        public void ExtendByCoord(double xc, double yc)
        {
            minX = Math.Min(xc, minX);
            minY = Math.Min(yc, minY);
            maxX = Math.Max(xc, maxX);
            maxY = Math.Max(yc, maxY);
        }

        public void ExtendByCoord(double xc, double yc, double zc)
        {
            minX = Math.Min(xc, minX);
            minY = Math.Min(yc, minY);
            minZ = Math.Min(zc, minZ);
            maxX = Math.Max(xc, maxX);
            maxY = Math.Max(yc, maxY);
            maxZ = Math.Max(zc, maxZ);
        }

        public void ExtendByPoint(InterfacePointBase point)
        {
            minX = Math.Min(point.X, minX);
            minY = Math.Min(point.Y, minY);
            minZ = Math.Min(point.Z, minZ);
            maxX = Math.Max(point.X, maxX);
            maxY = Math.Max(point.Y, maxY);
            maxZ = Math.Max(point.Z, maxZ);
        }

        /// <summary>
        /// Moves every side outward by value, so each size grows by twice value; a negative value
        /// shrinks the box.
        /// </summary>
        public void ExtendByOffset(double value)
        {
            minX -= value;
            minY -= value;
            minZ -= value;
            maxX += value;
            maxY += value;
            maxZ += value;
        }

        /// <summary>
        /// The margin for each axis is that axis's size times value percent, applied on both sides.
        /// For example, sizeX 10 and value 20 give offsetX 2, so minX drops by 2, maxX rises by 2
        /// and sizeX becomes 14. This needs a box already extended on all three axes, since
        /// start-state sizes are infinite.
        /// </summary>
        public void ExtendByPercent(double value)
        {
            double offsetX = GetSizeX() / 100.0 * value;
            double offsetY = GetSizeY() / 100.0 * value;
            double offsetZ = GetSizeZ() / 100.0 * value;

            minX -= offsetX;
            minY -= offsetY;
            minZ -= offsetZ;
            maxX += offsetX;
            maxY += offsetY;
            maxZ += offsetZ;
        }

        public void ExtendXYByOffset(double value)
        {
            minX -= value;
            minY -= value;
            maxX += value;
            maxY += value;
        }

        /// <summary>
        /// Folding ext's MinPoint and MaxPoint in through ExtendByPoint makes this box cover both,
        /// Z included.
        /// </summary>
        public void ExtendByExtents(GeoExtents ext)
        {
            ExtendByPoint(ext.MinPoint);
            ExtendByPoint(ext.MaxPoint);
        }

        public void ExtendByExtents(GeoExtents3D ext)
        {
            ExtendByPoint(ext.MinPoint);
            ExtendByPoint(ext.MaxPoint);
        }

        public double GetSizeX()
        {
            return maxX - minX;
        }

        public double GetSizeY()
        {
            return maxY - minY;
        }

        public double GetSizeZ()
        {
            return maxZ - minZ;
        }

        /// <summary>
        /// Adds half the span to minX: minX 2 and maxX 6 give 2 + 4/2 = 4.
        /// </summary>
        public double GetCenterX()
        {
            return ((maxX - minX) / 2.0) + minX;
        }

        public double GetCenterY()
        {
            return ((maxY - minY) / 2.0) + minY;
        }

        public double GetCenterZ()
        {
            return ((maxZ - minZ) / 2.0) + minZ;
        }

        /// <summary>
        /// Writes into the caller's point instead of returning a new one, so the caller supplies
        /// the object.
        /// </summary>
        public void GetMinPoint(InterfacePointBase point)
        {
            point.X = minX;
            point.Y = minY;
            point.Z = minZ;
        }

        public void GetMaxPoint(InterfacePointBase point)
        {
            point.X = maxX;
            point.Y = maxY;
            point.Z = maxZ;
        }

        public void GetCenterPoint(InterfacePointBase point)
        {
            point.X = GetCenterX();
            point.Y = GetCenterY();
            point.Z = GetCenterZ();
        }

        #endregion

        #region Define Data

        /// <summary>
        /// The six AddDouble calls after HandleVersion(1) fix the field order. Passing each field
        /// by ref lets the callback read or assign it, so reordering these calls changes which
        /// stored value lands in which field.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref minX);
            cb.AddDouble(ref minY);
            cb.AddDouble(ref minZ);
            cb.AddDouble(ref maxX);
            cb.AddDouble(ref maxY);
            cb.AddDouble(ref maxZ);
        }

        /// <summary>
        /// Passes this box's min and max XY corners to ext.ExtendByCoord, so ext is grown by them
        /// rather than reset first, and Z is not passed.
        /// </summary>
        public void SetGeoExtents2D(GeoExtents ext)
        {
            bool r = ext.ExtendByCoord(minX, minY);
            r = ext.ExtendByCoord(maxX, maxY);
        }

        public void SetGeoExtents3D(GeoExtents3D ext)
        {
            ext.ExtendByCoord(minX, minY, minZ);
            bool r = ext.ExtendByCoord(maxX, maxY, maxZ);
        }

        /// <summary>
        /// The corners run minX/minY, maxX/minY, maxX/maxY, minX/maxY, walking the rectangle edge
        /// by edge.
        /// </summary>
        public List<GeoPoint> GetCornerPoints2D()
        {
            return new List<GeoPoint>
            {
                new GeoPoint(minX, minY),
                new GeoPoint(maxX, minY),
                new GeoPoint(maxX, maxY),
                new GeoPoint(minX, maxY)
            };
        }

        /// <summary>
        /// The first four corners form the 2D ring at minZ and the next four repeat it at maxZ, so
        /// corner i+4 lies directly above corner i.
        /// </summary>
        public List<GeoPoint3D> GetCornerPoints3D()
        {
            return new List<GeoPoint3D>
            {
                new GeoPoint3D(minX, minY, minZ),
                new GeoPoint3D(maxX, minY, minZ),
                new GeoPoint3D(maxX, maxY, minZ),
                new GeoPoint3D(minX, maxY, minZ),
                new GeoPoint3D(minX, minY, maxZ),
                new GeoPoint3D(maxX, minY, maxZ),
                new GeoPoint3D(maxX, maxY, maxZ),
                new GeoPoint3D(minX, maxY, maxZ)
            };
        }

        #endregion
    }
}
