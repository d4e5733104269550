/*
 * Builds a closed prism for a manhole by extruding the outline of its outer wall surface and
 * lifting the result to the underside of its floor slab.
 */
using System;
using GeometrieManager;
using System.Drawing;

using zalroRia;
using norsaNo;

namespace WeldeLin
{
    public class polyeder3DManhole : SewerParts3D, lorlaZa.garvotor_interface_drawable
    {
        public polyeder3DManhole(GarvotorSchacht manhole, Color color) :
            base(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(257814), manhole, color)
        {
            create3D_Poly(manhole);
        }

        private void create3D_Poly(GarvotorSchacht manhole)
        {
            TriangulatedExtrusion polyeder3D = new TriangulatedExtrusion();
            polyeder3D.TC = this.tList;

            // The height runs from the building top down to the floor underside. For example, top
            // 100, centre Z 95 and floor thickness 0.3 give h = 5.3.
            double h = manhole._BuildingTop - (manhole.Schachtmitte.Z -manhole.Bodenstaerke);
            GeoObjectPolyline gpl = manhole.GetOuterSurface(manhole.Wandstaerke);
            // An outline with fewer than three points encloses no area, so tList is left without
            // triangles.
            if (gpl == null || gpl.PL.Count < 3)
            {
                return;
            }
            polyeder3D.SetByPolyline(gpl, false, true, h);

            try
            {
                polyeder3D.Perform();
                // The shift uses the same base, centre Z minus floor thickness, that h was
                // measured from.
                polyeder3D.TC.MoveZ(manhole.Schachtmitte.Z - manhole.Bodenstaerke);
                
            }
            catch { }
        }
        
    }
}
