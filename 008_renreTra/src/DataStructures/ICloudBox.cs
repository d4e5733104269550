/*
 * A box of points within a cloud: draws itself, carries selection, activity and visibility flags,
 * a point count and a file position, accepts pushed points, and reports its box and point extents
 * and its center.
 */
using solsaBex;
using renreTra.MemoryFile;
using zalroRia;

namespace renreTra.DataStructures
{
    public interface ICloudBox
    {
        void drawObject(garvotor_drawingCanvas canvas);

        bool IsSelected { get; set; }
        bool IsActive { get; set; }
        bool WasVisible { get; set; }

        long BoxPointCount { get; set; }
        long FilePosition { get; set; }
        /// <summary>
        /// The range filters call this once per box, each call inside its own parallel body.
        /// </summary>
        IteratorCloudPointBase CreateCloudPointIterator();
        void PushPoint(ICloudPoint cp);
        void SetParentHeader(ICloudHeader header);
        void ClearCloudPointList();
        void SetExtentsToCollisionTest(TriangulationToolCutCommonData.CollisionTestExtents3D collision);

        IExtents BoxExtents { get; }
        IExtents BoxPointExtents { get; }

        InterfacePointBase CenterPoint { get; }
    }
}
