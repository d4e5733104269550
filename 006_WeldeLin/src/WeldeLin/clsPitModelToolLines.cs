/*
 * Writes pit outlines into a named line group of the current master project. For each pipe it adds
 * a bottom and a top pit polyline, and for each of its two manholes a drain outline, but only when
 * the manhole is linked to that pipe. After all lines are added, the group is redrawn and the
 * project UI is refreshed. Any exception ends the run with false and its message.
 */
using GeometrieManager;

using System;

namespace WeldeLin
{
    public static class clsPitModelToolLines
    {
        /// <summary>
        /// Returns false when no group can be obtained, or when an exception occurs, in which case
        /// mssg holds its message.
        /// </summary>
        public static bool createLineGroup(string groupName, out string mssg)
        {
            mssg = "";
            try
            {
                torvaRel.CommonDataLineGroupInternal lGrp = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(groupName);

                if (lGrp == null) return false;

                torvaRel.CommonDataNamedLine line1 = null;
                torvaRel.CommonDataNamedLine line2 = null;
                GeoObjectPolyline3D poly1 = null;
                GeoObjectPolyline3D poly2 = null;
                foreach (GarvotorHaltung cH in WeldeLin.Get().dictPipes.Values)
                {
                    line1 = new torvaRel.CommonDataNamedLine();
                    line2 = new torvaRel.CommonDataNamedLine();
                    poly1 = new GeoObjectPolyline3D();
                    poly2 = new GeoObjectPolyline3D();

                    // For every pipe the trench station list is filled before calcPitShape is
                    // called.
                    cH.FillTrenchStationList();
                    cH.calcPitShape(0, out poly1, out poly2, pitShapeTye.bottom);
                    line1.AddPolyline3D(poly1);
                    // Lines are named after the pipe with the suffix ";pit_bottom" or ";pit_top".
                    line1.Name = cH + ";pit_bottom";
                    line2.AddPolyline3D(poly2);
                    line2.Name = cH + ";pit_top";
                    lGrp.LineList.Add(line1);
                    lGrp.LineList.Add(line2);

                    // Drain points
                    // MH1
                    if (cH.Manhole1.QuantityCalculatedAtPipeLink == null) // sets the reference if no haltung 
                    {
                        // A manhole with no link is linked to the first pipe visited that touches
                        // it. addDrainPoly then draws that manhole's outline only while this pipe
                        // is processed.
                        cH.Manhole1.QuantityCalculatedAtPipeLink = cH;
                    }
                    if(cH.Manhole2.QuantityCalculatedAtPipeLink == null) // sets the reference if no haltung 
                    {
                        cH.Manhole2.QuantityCalculatedAtPipeLink = cH;
                    }
                    addDrainPoly(lGrp, cH, cH.Manhole1);

                    // MH2
                    addDrainPoly(lGrp, cH, cH.Manhole2);
                }
                if (lGrp != null)
                {
                    lGrp.GetDrawDataBuffer().Redraw();
                }
                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                torvaRel.CommonDataLineTool.UpdateProjectDataNodes();
            }
            catch (Exception e)
            {
                mssg = e.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds the manhole's bottom pit outline only when the manhole is linked to h, so each
        /// manhole's outline is drawn once, with its pipe. The shape uses the pipe's angle and is
        /// named after the manhole.
        /// </summary>
        private static void addDrainPoly(torvaRel.CommonDataLineGroupInternal linegroup, GarvotorHaltung h, GarvotorSchacht s)
        {
            if (s.QuantityCalculatedAtPipeLink.Equals(h))
            {
                s.calcPitShape(h.HaltungsWinkelS1_S2, 0, pitShapeTye.bottom, 0, 0, 0);
                torvaRel.CommonDataNamedLine lineX = new torvaRel.CommonDataNamedLine();
                lineX.AddPolyline3D(s.pitShape);
                lineX.Name = s.ToString();
                linegroup.LineList.Add(lineX);
            }
        }
    }
}
