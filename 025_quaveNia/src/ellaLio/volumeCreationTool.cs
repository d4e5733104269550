/*
 * Builds layered 3D volumes from left, middle and right polylines, a planum horizon and the plFSS
 * line. getVolumes trims a copy of the middle line to the edge ends, then walks the layer
 * definitions in list order. Each layer that is not Frostschutz gets an upper and a lower horizon.
 * The lower horizon uses a parallel outline and middle line lowered by the layer thickness, and
 * these lowered lines become the next layer's top. A final volume joins the last lines to the
 * planum. createVolume turns a horizon pair into a named VolumeObject3D with properties, and
 * addVolume adds volumes to the master project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using lorlaZa;
using GeometrieManager;
using caltaBex;
using torvaRel;
using caldero;
using System.Windows.Forms;
using selneVo;
using zalroRia;

using evmeTro;

using valtenia;

using System.Drawing;



namespace ellaLio
{
    public static class volumeCreationTool
    {
        private static void trimmPolyLineToEnds(ref GeoObjectPolyline3D midLine, GeoObjectPolyline3D plLeft, GeoObjectPolyline3D plRight)
        {
            // With fewer than two points there is no segment to intersect, so the line is left as
            // is.
            if (midLine.PL.Count < 2) { return; }

            GeoPoint sP = new GeoPoint();

            // Moves the start point to where the first middle segment meets the line through both
            // edges' first points. Its Z is interpolated from the second point outward.
            GeoTool.Get().GetMeetPoint(plRight.PL.First(), plLeft.PL.First(), midLine.PL[0], midLine.PL[1], ref sP);
            double startZ = interPolZ(midLine.PL[1], midLine.PL[0], sP);
            midLine.PL[0].X = sP.X;
            midLine.PL[0].Y = sP.Y;
            midLine.PL[0].Z = startZ;


            // The end is handled the same way, using the last segment and the edges' last points
            // and reusing sP.
            int lastelemnum = midLine.PL.Count;
            GeoTool.Get().GetMeetPoint(plLeft.PL.Last(), plRight.PL.Last(), midLine.PL[lastelemnum - 2], midLine.PL[lastelemnum - 1], ref sP);
            double endZ = interPolZ(midLine.PL[lastelemnum - 2], midLine.PL[lastelemnum - 1], sP);
            midLine.PL.Last().X = sP.X;
            midLine.PL.Last().Y = sP.Y;
            midLine.PL.Last().Z = endZ;
        }

        private static double interPolZ(GeoPoint3D midPInner, GeoPoint3D midPEnd, GeoPoint sP)
        {

            double lengthMidEnd = GeoTool.Get().PointDistance(midPInner, midPEnd);
             double lengthInnerMidEnd = GeoTool.Get().PointDistance(midPInner, sP);

            // If sP's distance is within 0.002 of the segment length, the end Z is taken directly.
            // This also covers a zero-length segment with sP on it, which would otherwise divide
            // by zero.
            if (Math.Abs(lengthInnerMidEnd - lengthMidEnd) < 0.002) { return midPEnd.Z;}

            // Z is linear along the segment: inner Z 10, end Z 12, length 4 and sP at distance 1
            // give 10 + 2 / 4 * 1 = 10.5.
            return midPInner.Z + (midPEnd.Z - midPInner.Z) / lengthMidEnd * lengthInnerMidEnd;






        }

        

        



        public static List<VolumeObject3D> getVolumes(isl_interface_dgmHorizon planumHor,
            GeoObjectPolyline3D plLeft, GeoObjectPolyline3D plMid , GeoObjectPolyline3D plRight,
            GeoObjectPolyline3D plFSS ,
            garvotor_interface_oberbauten3D_oberbau schichtendefinition, bool addHorToProject, bool addVolToproject)
        {
            
            List<VolumeObject3D> volList = new List<VolumeObject3D>();

            VolumeCreationTool volumeTool = new VolumeCreationTool(); 
            

            double deltaOverLength;
            double deltaDhm, dickeSchicht; //Schichtdicke der jeweiligen Schicht, resultierend aus den Vermessungswerten

            isl_interface_dgmHorizon innerDHM = null, outerDHM = null;
            GeoObjectPolyline3D insPolyline = null, parallelpL = null;
            // Trimming works on a copy, so the caller's plMid is not changed.
            GeoObjectPolyline3D midLinePLStart = plMid.CreateCopy();

            

            trimmPolyLineToEnds(ref midLinePLStart, plLeft, plRight);



            GeoObjectPolyline3D midLinePL = null; 


            List<GeoObjectPolyline3D> actPLs = new List<GeoObjectPolyline3D>();
            List<GeoObjectPolyline3D> actPLsDown = new List<GeoObjectPolyline3D>();
            int cnt = 0;
            foreach (var item in schichtendefinition.IF_GetSchichten())
            {

                // FSS layers still raise cnt; insPolyline is built from the edge lines by the
                // first layer that is not FSS.
                if (item.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Frostschutz)
                {
                    //Frisches Schwarzleiger wird in der Volumenrechnung nicht berücksichtigt
                    cnt++;
                    continue;
                }

                actPLs.Clear();
                actPLsDown.Clear();

                //Differenz DHM
                dickeSchicht = item.IF_GetDicke();

                deltaOverLength = dickeSchicht / 3.0; //Das Verhältnis der 3 Dachlinien


                dickeSchicht = item.IF_GetDicke();
                deltaOverLength = dickeSchicht / 3.0; //Das Verhältnis der 3 Dachlinien

                // Only the first processed layer builds its top outline from the inputs. The ring
                // runs along the left edge, the trimmed middle line's end, the right edge and the
                // middle line's start, then is closed. Later layers reuse the previous layer's
                // lowered outline.
                if (insPolyline == null)
                {
                    insPolyline = new GeoObjectPolyline3D();
                    insPolyline.AddLine(plLeft, false);
                    insPolyline.AddPoint(midLinePLStart.PL.Last());
                    insPolyline.AddLine(plRight, true);
                    insPolyline.AddPoint(midLinePLStart.PL.First());
                    bool closed = insPolyline.Close();
                }




                // A ring of three points or fewer ends the loop, so this and all later layers
                // produce no horizon.
                if (insPolyline.PL.Count <= 3) { break; }

                midLinePL = midLinePLStart.CreateCopy();

                // The outline is offset by a third of the thickness and then lowered by the full
                // thickness; a 0.3 layer gives 0.1 and 0.3.
                parallelpL = insPolyline.CreateParallel(deltaOverLength, true);


                //Richtige Z. Achse
                setDeltaZ(ref parallelpL, dickeSchicht);

                setDeltaZ(ref midLinePL, dickeSchicht);

                // The upper horizon spans the lowered outline plus this layer's top outline and
                // middle line; the lower horizon uses only the lowered outline and lowered middle
                // line.
                actPLs.Add(parallelpL.CreateCopy());
                actPLs.Add(insPolyline.CreateCopy());
                actPLs.Add(midLinePLStart);

                actPLsDown.Add(parallelpL.CreateCopy());
                actPLsDown.Add(midLinePL);

                innerDHM = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Schicht : " + item.IF_GetName(), actPLs, addHorToProject, true);
                outerDHM = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Unterer Horizont : " + item.IF_GetName(), actPLsDown, addHorToProject, true);

                innerDHM.IF_SetCalculationData();
                outerDHM.IF_SetCalculationData();
                innerDHM.IF_PerformCalculateHullsAndBorderlines();
                outerDHM.IF_PerformCalculateHullsAndBorderlines();

                innerDHM.IF_SetPropertyTriangleColor(item.IF_GetFarbe());
                outerDHM.IF_SetPropertyTriangleColor(Color.Green);

                // Horizons are created whether or not volumes are requested; with addVolToproject
                // false the returned list stays empty.
                if (addVolToproject) { volList.Add(createVolume(innerDHM,outerDHM,item)); }

                //###Hier entsteht eine Mittelpolyline
                insPolyline = parallelpL.CreateCopy();
                // The lowered lines become the next layer's top, so layers stack downward by each
                // thickness.
                midLinePLStart = midLinePL.CreateCopy();
                
                cnt++;    

            }

            // Last throws on an empty definition. The last entry may be a Frostschutz layer, and
            // its name and color then label the planum volume.
            garvotor_interface_oberbauten3D_schicht lastLayer = schichtendefinition.IF_GetSchichten().Last();

            //Planum

             actPLs.Clear();


            //Wir brauchen eine Polyline als Oberes Segment des Planums
            planumHor.IF_PerformCalculateHullsAndBorderlines();
            // The first hull of the planum horizon is the planum surface's upper boundary, which
            // is why hulls are computed just before.
            GeoObjectPolyline3D planumUp = (GeoObjectPolyline3D)planumHor.IF_GetHullList()[0].IF_CreatePolyline3D();

            actPLs.Add(planumUp);
            // midLinePL and parallelpL still hold the lowered lines of the last processed layer.
            actPLs.Add(midLinePL);
            actPLs.Add(parallelpL);
            actPLs.Add(plFSS);

            

            innerDHM = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Schicht : " + lastLayer.IF_GetName(), actPLs, addHorToProject, true);

            // The final volume lies between this joined surface and the planum horizon itself.
            if (addVolToproject) { volList.Add(createVolume(innerDHM, planumHor, lastLayer)); }



            return volList;

        }


        private static VolumeObject3D createVolume(isl_interface_dgmHorizon upperHor, isl_interface_dgmHorizon lowerHor, garvotor_interface_oberbauten3D_schicht actLayer)
        {
            VolumeObject3D vO = new VolumeObject3D();


            TriangleGroup tgDach = vO._Container.Groups.CreateNewGroup();

            TriangleGroup tgBoden = vO._Container.Groups.CreateNewGroup();

            // Upper triangles form the roof group and lower ones the floor group; each item must
            // be a valtenia Triangle, or the cast throws.
            foreach (var item in upperHor.IF_GetTriangleList())
            {
                vO._Container.AddTriangle(tgDach, (valtenia.VectorGeometry.Triangle)item);
            }

            foreach (var item in lowerHor.IF_GetTriangleList())
            {

                vO._Container.AddTriangle(tgBoden, (valtenia.VectorGeometry.Triangle)item);
            }

            // Roof normals are set upward and floor normals downward before the volume is
            // calculated.
            tgDach.SetNormalVectorUpside();
            tgBoden.SetNormalVectorDownside();

            vO._Name = actLayer.IF_GetName();
            vO._Color = actLayer.IF_GetFarbe();

            double volumeCalc = vO.CalculateAndSetVolume(true);

            addPropertys(ref vO, actLayer);

            return vO;


        }


        private static void addPropertys(ref VolumeObject3D vO, garvotor_interface_oberbauten3D_schicht lastlayer)

        {
            // Gewerk stores the layer's internal type name, while the IF_GetGewerk value goes
            // under Werkzeichnung.
            vO.Properties.AddProperty(new PropertyString("Material", lastlayer.IF_GetMaterial()._Bezeichnung, "", true, true, PropertySources.Default));
            vO.Properties.AddProperty(new PropertyString("Gewerk", lastlayer.IF_GetInternalTyp().ToString(), "", true, true, PropertySources.Default));
            vO.Properties.AddProperty(new PropertyString("Werkzeichnung", lastlayer.IF_GetGewerk(), "", true, true, PropertySources.Default));

        }





        private static void setDeltaZ(ref GeoObjectPolyline3D polyLine, double deltaZ)
        {

            foreach (GeoPoint3D item in polyLine.PL)
            {
                // Points are lowered in place: Z 100.0 with deltaZ 0.3 becomes 99.7.
                item.Z = item.Z - deltaZ;
            }


        }

        public static void AddAllVolumesToProject(List<VolumeObject3D> volList)

        {
            foreach (var item in volList)
            {
                // Each addVolume call refreshes nodes and graphics, so n volumes trigger n
                // refreshes.
                addVolume(item);
            }




        }

        public static void addVolume(VolumeObject3D newVol)
        {

            projectManagermentInterface._Instance.CurrentMasterProject.addVolume(newVol);

            // Nodes and graphics are refreshed right after adding so the new volume appears.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentInterface.PerformGraphicRefresh();


        }


    }
}
