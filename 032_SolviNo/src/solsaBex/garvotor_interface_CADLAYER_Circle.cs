/*
 * CAD layer circle given by its center vertex and radius.
 */
namespace solsaBex
{
    public interface garvotor_interface_CADLAYER_Circle : garvotor_interface_CADLAYER_Curve
    {
        garvotor_interface_CADLAYER_Vertex3D IF_GetCenterVertex();
        double IF_GetRadius();
    }
}
