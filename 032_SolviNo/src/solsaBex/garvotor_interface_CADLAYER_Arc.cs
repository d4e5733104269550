/*
 * CAD layer arc given by start and end vertex and a radius.
 */
namespace solsaBex
{
    public interface garvotor_interface_CADLAYER_Arc : garvotor_interface_CADLAYER_Curve
    {
        garvotor_interface_CADLAYER_Vertex3D IF_GetStartVertex();
        garvotor_interface_CADLAYER_Vertex3D IF_GetEndVertex();
        double IF_GetRadius();
    }
}
