/*
 * Object placed on a plan frame: it gives its node name and position-flag point and reads or sets
 * its plot frame name.
 */
namespace solsaBex
{
    public interface IPlanFrameAssignedObject
    {
        string GetObjectNodeName();
        GeometrieManager.GeoPoint GetPosflagPoint();
        string GetPlotFrameName();
        void SetPlotFrameName(string name);
    }
}
