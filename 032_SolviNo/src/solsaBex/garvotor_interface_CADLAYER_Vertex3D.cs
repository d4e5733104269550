/*
 * 3D vertex on a CAD layer, read and written one coordinate at a time.
 */
namespace solsaBex
{
    public interface garvotor_interface_CADLAYER_Vertex3D
    {
        double IF_GetX();
        double IF_GetY();
        double IF_GetZ();
        void IF_SetX(double value);
        void IF_SetY(double value);
        void IF_SetZ(double value);
    }
}
