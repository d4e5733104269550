/*
 * A single cloud point with float coordinates, a display color kept separate from its original
 * color, an intensity, and a filter index that the range filters set to 1 or 0.
 */
using System;

namespace renreTra.DataStructures
{
    public interface ICloudPoint
    {
        float X { get; set; }
        float Y { get; set; }
        float Z { get; set; }
        byte ColorR { get; set; }
        byte ColorG { get; set; }
        byte ColorB { get; set; }
        byte OriginalColorR { get; set; }
        byte OriginalColorG { get; set; }
        byte OriginalColorB { get; set; }
        UInt16 Intensity { get; set; }
        UInt16 FilterIndex { get; set; }

        void ResetColorToOriginal();
        Int64 GetPointStartFilePosition();
    }
}
