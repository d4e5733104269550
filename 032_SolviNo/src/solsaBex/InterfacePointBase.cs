/*
 * Point with settable X, Y and Z and a read-only Is3D flag.
 */
namespace solsaBex
{
    public interface InterfacePointBase
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        bool Is3D { get; }
    }
}
