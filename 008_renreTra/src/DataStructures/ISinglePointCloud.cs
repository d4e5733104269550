/*
 * Contract for a single point cloud backed by a file. It is opened by file name, or initialized
 * from extents and filled by pushing points in original coordinates or in internal coordinates
 * without offsets. It hands out point iterators and its header, whose box list the range filters
 * walk in parallel. It also offers color modes, filter-index reset and Flush, which the filters
 * call after writing indices.
 */
using System;
using renreTra.MemoryFile;
using renreTra.UserInterface;

namespace renreTra.DataStructures
{
    public interface ISinglePointCloud
    {
        void SetRuntimeCompletHeaderFilepath(string path);

        IteratorCloudPointBase CreateCloudPointIterator();

        void SetFileLink(SinglePointCloudLinkFile link);

        ICloudHeader InternalCloudHeader
        {
            get; 
        }

        bool GetHasConversion();

        void CalculateBoxValues();

        void InitPointCloudByExtents(IExtents ext, bool setGlobalOffset);

        void InitPointCloudByExtentsWithoutOffsets(IExtents ext, long pointcounter);

        /// <summary>
        /// The first overload takes coordinates before any offset is applied; the second expects
        /// internal coordinates and applies no offsets.
        /// </summary>
        void PushPointOriginalCoord(double xc, double yc, double zc, byte colR, byte colG, byte colB, UInt16 intensity);
        void PushPointInternalCoordWithoutOffsets(double xc, double yc, double zc, byte colR, byte colG, byte colB, UInt16 intensity);

        Int64 GetPointCount();

        void ResetColorToOriginal();

        void GetMinMaxZ(ref double minz, ref double maxz);

        void ResetFilterIndices();

        void SetColorToHeightMode(ColorTableDefinition colortool);

        void SetColorToIntensityMode(ColorTableDefinition colortool);

        void OpenByFileName(string filename, bool openHeader);

        void ClosePointCloudFile();

        bool RuntimeIsActive { get; set; }

        bool HighlightIsActive { get; set; }

        void Transform(galnono.transformationDefinitionMoveRotateScale2D transform);

        void ReCreatePointCloud();

        void CreateSearchTree();

        int PointCloudID { get; }

        /// <summary>
        /// Called by each range filter after all its boxes are processed.
        /// </summary>
        void Flush();
    }
}
