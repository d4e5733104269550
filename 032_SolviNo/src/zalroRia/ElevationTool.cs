/*
 * Drapes a 3D polyline onto a triangle set: each vertex in PL takes the Z from the first triangle
 * reporting a hit, plus offsett, and vertices with no hit keep their Z.
 */
using System.Collections.Generic;
using drareTra;



using valtenia.VectorGeometry;
using  GeometrieManager;

namespace zalroRia
{
    public static class ElevationTool
    {
        public static void getElevations(IEnumerable<Triangle> triList, GeoObjectPolyline3D pl3d, double offsett) 
        {

            double retZ =0;
            foreach(var pt in pl3d.PL) 
            {
                foreach (var tri in triList) 
                {
                    if (tri.CheckInsideAndCutOnTriangle(pt,out retZ))
                    {
                        pt.Z= retZ+offsett;
                        // Stops at the first hit, so later overlapping triangles never overwrite
                        // it.
                        break;
                    }
                }

            }
        }
    }
}
