/*
 * CAD layer straight line given by its start and end vertex.
 */
namespace solsaBex
{
    public interface garvotor_interface_CADLAYER_Line : garvotor_interface_CADLAYER_Curve
    {
        garvotor_interface_CADLAYER_Vertex3D IF_GetStartVertex();
        garvotor_interface_CADLAYER_Vertex3D IF_GetEndVertex();
    }
}
