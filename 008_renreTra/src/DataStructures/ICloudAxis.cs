/*
 * Axis contract: count its stations, get a station line by index (optionally recalculated from the
 * axis), draw itself, and set view extents.
 */
using renreTra.MemoryFile;
using renreTra.UserInterface;
using zalroRia;
using GeometrieManager;

namespace renreTra.DataStructures
{
    public interface ICloudAxis
    {
        int GetStationCount();
        GeoLine GetStationLineAtIndex(int stationIndex, bool recalculateFromAxis = false);

        void drawObject(garvotor_drawingCanvas canvas);

        bool SetViewExtents(ZoomToObjectExtentsData data);
    }
}
