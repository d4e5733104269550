/*
 * A named cut defined by a start point and an end point, exposing its measure view container and
 * the line it cuts along.
 */
using torvaRel;
using solsaBex;
using renreTra.MemoryFile;
using renreTra.UserInterface;
using zalroRia;


namespace renreTra.DataStructures
{
    public interface ICloudControlCut
    {
        string Name { get; }

        InterfacePointBase StartPoint { get; }
        InterfacePointBase EndPoint { get; }

        Cloud_MeasureViewContainer MeasureViewContainer { get; }
        ICloudLine GetCutLine();
    }
}
