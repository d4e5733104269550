/*
 * Provides two coordinate-system helpers: one opens a non-modal form holding the BIM coordinate
 * system control, and the other picks two points and returns the direction between them.
 */
using System;
using zendaZa;
using GeometrieManager;
using solsaBex;

namespace lorsaTra
{
    public static class garvotor_BIM_CoordSysUI
    {
        public static void showDialog()
        {
            garvotorForm form = new garvotorForm("BIM_CoordSystem3D", false, true, true);
            form.AddControl(new xCtrlBimCoordSys());
            form.Show();
        }

        public static double pickAngle()
        {
            GeoPoint p1 = TC_3Dparts.PickPointOrCoord("Pkt.1 auswählen/eingeben");
            GeoPoint p2 = TC_3Dparts.PickPointOrCoord("Pkt.2 auswählen/eingeben");
            if (p1 != null && p2 != null)
            {
                // The direction is scaled by 200/π, so π/2 becomes 100, which turns radians into
                // gon.
                return GeoTool.Get().PointDirection(p1, p2) * 200 / Math.PI;
            }
            return 0;
        }


    }
}
