/*
 * CAD layer polyline given as a list of 3D vertices.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface garvotor_interface_CADLAYER_Polyline : garvotor_interface_CADLAYER_Curve
    {
        List<garvotor_interface_CADLAYER_Vertex3D> IF_GetVertexList();
    }
}
