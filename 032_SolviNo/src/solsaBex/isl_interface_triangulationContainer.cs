/*
 * Declares one method returning a point list for a 3D polyline.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface isl_interface_triangulationContainer
    {
        List<InterfacePointBase> IF_CutOnLine(garvotor_interface_geoObjectPolyline3D polyline);
    }
}
