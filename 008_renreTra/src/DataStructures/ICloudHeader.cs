using System;
using System.Collections.Generic;
using solsaBex;
using renreTra.MemoryFile;
using renreTra.UserInterface;
using caldero;
using GeometrieManager;

namespace renreTra.DataStructures
{
    /// <summary>
    /// Cloud header holding the LAS scale and offset, a base offset, the box grid and the intensity
    /// range.
    /// </summary>
    public interface ICloudHeader : SerializationInterface
    {
        void SetBaseOffset(double xoffset, double yoffste, double zoffset);

        string GetCloudFilePath();
        double LasOffsetX { get; set; }
        double LasOffsetY { get; set; }
        double LasOffsetZ { get; set; }

        double LasScaleX { get; set; }

        double LasScaleY { get; set; }

        double LasScaleZ { get; set; }

        double BaseOffsetX { get; }

        double BaseOffsetY { get; }

        double BaseOffsetZ { get; }

        long PointCountComplete { get; set; }

        /// <summary>
        /// Returns the total number of boxes by multiplying box border length with itself and with itself
        /// value = maxcorner[0] - mincorner[0] / boxsize * maxcorner[1] - mincorner[1]/ boxsize to maxcorner[2] - mincorner[2]/ boxsize
        /// </summary>
        int GetTotalBoxCount();

        IteratorCloudBoxBase CreateCloudBoxIterator();
        IteratorCloudBoxBase CreateActiveCloudBoxIterator();
        void ClearActiveCloudBoxList();
        void AddActiveCloudBox(ICloudBox box);
        List<ICloudBox> GetInternalBoxList();
        List<ICloudBox> GetDisplayCloudBoxList();
        /// <summary>
        /// A visiting order of the given boxes, its own for each drawing step.
        /// </summary>
        int[] ShuffleCloudBoxes<T>(IList<T> boxes, int step);

        IExtents PointCloudExtents { get; }

        void ClosePointCloudFile();

        /// <summary>
        /// Widens the stored intensity minimum and maximum so they include this value.
        /// </summary>
        void CheckIntensityMinMax(UInt32 intensity);
        Int32 GetIntensityMIN();
        Int32 GetIntensityMAX();

        /// <summary>
        /// Converts an original coordinate into the cloud's internal frame.
        /// </summary>
        double TransformX(double xc);
        double TransformY(double yc);
        double TransformZ(double zc);

        /// <summary>
        /// The out overload also returns the grid indices of the box.
        /// </summary>
        ICloudBox GetBox(double xc, double yc, double zc);
        ICloudBox GetBox(double xc, double yc, double zc, out int indexX, out int indexY, out int indexZ);

        FileToolMemoryMapping FileMapping { get; }
    }
}
