using System;
using System.Collections.Generic;
using valtenia;
using GeometrieManager;
using renreTra.DataStructures;
using renreTra.Functions;
using static zalroRia.TriangulationToolCutCommonData;

namespace renreTra.Functions
{
    /// <summary>
    /// Contains the specialzed definition of a cloud file for cutting stuff
    /// </summary>
    public class PointCloudDataContainer
    {
        /// <summary>
        /// Point data
        /// </summary>
        public ISinglePointCloud PointCloud;

        /// <summary>
        /// Holds the cutted points for output
        /// </summary>
        public List<Cut_CloudPoint> CutPoints = new List<Cut_CloudPoint>();

        /// <summary>
        /// contains the container extents to perform a fast check
        /// </summary>
        public CollisionTestExtents3D CollisionCheck = new CollisionTestExtents3D();
        
        /// <summary>
        /// Writes all filter indices to targetfile
        /// </summary>
        public void WriteAllFilterIndices()
        {
            foreach (var item in this.CutPoints)
            {
                // Only the points of the last cut are written; an empty list writes nothing.
                item.WriteFilterIndex();
            }

        }

        /// <summary>
        /// Sorts point by there x-value
        /// </summary>
        public void SortCutPointsX()
        {
            // Relies on Cut_CloudPoint's own comparison to give the X order named above.
            this.CutPoints.Sort();
        }

        public void SetPointCloudContainer(ISinglePointCloud cont)
        {
            this.PointCloud = cont;

            // Min and max corners of the header extents are added separately to build the box for
            // the fast plane check.
            this.CollisionCheck.Extents.ExtendByPoint(new GeoPoint3D(
                this.PointCloud.InternalCloudHeader.PointCloudExtents.MinX, 
                this.PointCloud.InternalCloudHeader.PointCloudExtents.MinY,
                this.PointCloud.InternalCloudHeader.PointCloudExtents.MinZ));

            this.CollisionCheck.Extents.ExtendByPoint(new GeoPoint3D(
                this.PointCloud.InternalCloudHeader.PointCloudExtents.MaxX,
                this.PointCloud.InternalCloudHeader.PointCloudExtents.MaxY,
                this.PointCloud.InternalCloudHeader.PointCloudExtents.MaxZ)
                );

            // Must run after both corners are in, so the fast check data matches the full extents.
            this.CollisionCheck.SetFastCheckDataByInternalExtents();
        }

    }
}
