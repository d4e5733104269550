/*
 * Builds 3D solids and quantity records for a house connection's pipe support, soil-exchange cut
 * and backfill, and trench shoring along the pipe's middle axis. Each builder places cross-section
 * polygons at stations on a VolumeWiederlagerTool and triangulates them into one whole-length
 * VolumenObjektSewer. It then attaches one segment volume, with or without a QuantityContainer,
 * for each pair of neighbouring stations or for each region. FilterPipeZoneStations and
 * filterSameWidth reduce the fill station list to the stations the support needs. Results go into
 * the shared VerfuellObjekte, AushubObjekte and VerbauObjekte lists; CreatePipeSupport clears
 * VerfuellObjekte first, so it has to run before CalcCutExCangeMasses appends its backfill copy.
 */
using DevExpress.XtraGrid.Views.Grid;
using GeometrieManager;
using zendaZa;
using solsaBex;
using solvino;
using static solvino.Einheiten;
using lorlaZa;
using dalbetia;
using zalroRia;
using WeldeLin.TrenchStations;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;

namespace WeldeLin
{
    /// <summary>
    /// Hausanschluessen und Anschlusssysteme
    /// </summary>
    public partial class GarvotorHausanschluss : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorHausanschluss>, IGlobalChangeable, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable
    {
        /// <summary>
        /// Filter Stationen für EInbau
        /// </summary>
        /// <param name="objektlength"></param>
        /// <returns></returns>
        List<quantityObjAtStation> FilterPipeZoneStations(ObjektLength objektlength)
        {
            // The list starts with the connection point at station 0, tagged OtherChange. Because
            // filterSameWidth always keeps index 0, the result is never empty and always begins
            // there.
            List<quantityObjAtStation> stationListNew = new List<quantityObjAtStation>();

            quantityObjAtStation newStat = new quantityObjAtStation(0, 0, TrenchStationMeanings.OtherChange);
            newStat.PitWidth = getPitWidthAtStation(0);

            newStat.coverThickness = getCoverThickness(newStat, false);
            newStat.PitElevation = getPitOrPipeElevationAtStation(0, false);

            stationListNew.Add(newStat);
            // With isPitSub, the pipe polygon's vertices are added as Kink stations. Vertices
            // below 0.001 are skipped because station 0 is already in the list. The break ends the
            // scan at the first vertex at or beyond PitSub, so vertices are taken in polygon
            // order.
            if (WeldeLin.Get().isPitSub)
            {

                foreach (connVertex v in pipeAxis3D.PipePolygon)
                {
                    if (v.vStation >= PitSub) { break; } // alle Stationen ausserhalb der Pit-Sub
                    if (v.vStation < 0.001) { continue; } // Ist der Anschlusspunkt schon als Station enthalten
                    newStat = new quantityObjAtStation(v.vStation, 0, TrenchStationMeanings.Kink);
                    newStat.PitWidth = getPitWidthAtStation(v.vStation);
                    newStat.coverThickness = getCoverThickness(newStat, false);
                    newStat.PitElevation = getPitOrPipeElevationAtStation(v.vStation, false);
                    stationListNew.Add(newStat);
                }
            }

            // Fill stations beyond this end station are not used, and the list is closed with a
            // TrenchEnd station at this value if needed.
            double endStation = GetEndStation(objektlength);

            for (int i = 0; i < quantityStationListFill.Count; i++)
            {
                // TrenchStart entries are skipped; the station-0 entry built above stands for the
                // start.
                if (quantityStationListFill[i].meaning == TrenchStationMeanings.TrenchStart) { continue; }

                // Uses break, not continue: the first fill station past endStation ends the scan,
                // so the later entries are never looked at.
                if (quantityStationListFill[i].station > endStation) { break; }
                if (i > 0)
                {
                    // Exact double comparison with the previous fill station. When the width is
                    // unchanged, only Kink, WidthChange, Support and CostSplitt entries survive.
                    // For example, an OtherChange entry at the same width as its predecessor is
                    // dropped.
                    if (quantityStationListFill[i].totalWidth == quantityStationListFill[i - 1].totalWidth)
                    {
                        if (quantityStationListFill[i].meaning == TrenchStationMeanings.Kink ||
                            quantityStationListFill[i].meaning == TrenchStationMeanings.WidthChange ||
                            quantityStationListFill[i].meaning == TrenchStationMeanings.Support ||
                            quantityStationListFill[i].meaning == TrenchStationMeanings.CostSplitt)
                        {
                            stationListNew.Add(quantityStationListFill[i]);
                            continue;
                        }
                        continue;
                    }
                }
                // Reached for the first fill entry and for any entry whose totalWidth differs from
                // its predecessor's; these are always kept.
                stationListNew.Add(quantityStationListFill[i]);
            }
            // Adds a closing TrenchEnd unless the last kept station already lies within 0.001 of
            // endStation. For example, with endStation 12.5 a last station of 12.4995 is close
            // enough, but 12.4 gets an extra station at 12.5.
            if (Math.Abs(stationListNew.Last().station - endStation) > 0.001)
            {
                newStat = new quantityObjAtStation(endStation, getPitOrPipeElevationAtStation(endStation, false), TrenchStationMeanings.TrenchEnd);
                newStat.PitWidth = getPitWidthAtStation(endStation);
                newStat.coverThickness = getCoverThickness(newStat, false);
                stationListNew.Add(newStat);
            }
            return filterSameWidth(stationListNew);
        }

        /// <summary>
        /// Drops an inner station whose totalWidth matches the next one within 0.001, unless it is
        /// a CostSplitt or Kink. Index 0 and the last two entries are always kept. Example with
        /// widths [1.0, 1.0, 1.0, 1.2, 1.2], none Kink or CostSplitt: index 1 is dropped, index 2
        /// differs from its neighbour and stays, indices 3 and 4 are the last two. The result is
        /// indices 0, 2, 3, 4.
        /// </summary>
        private List<quantityObjAtStation> filterSameWidth(List<quantityObjAtStation> listToFilter)
        {
            List<quantityObjAtStation> retList = new List<quantityObjAtStation>();
            for (int i = 0; i < listToFilter.Count; i++)
            {
                if (i > 0)
                {
                    // For i equal to Count-2 or Count-1 the test is skipped, so the last two
                    // stations are always returned.
                    if (i < listToFilter.Count - 2)
                    {
                        if (Math.Abs(listToFilter[i].totalWidth - listToFilter[i + 1].totalWidth) < 0.001)
                        {
                            if (listToFilter[i].meaning != TrenchStationMeanings.CostSplitt && listToFilter[i].meaning != TrenchStationMeanings.Kink)
                            {
                                continue;
                            }
                        }

                    }
                }
                retList.Add(listToFilter[i]);
            }
            return retList;
        }


        /// <summary>
        /// Berechnet dreidimensional das Wiederlager (des Leitungstraegers) an den gefilterten Stationen
        /// und erstellt die zugehoerigen Mengen
        /// </summary>
        /// <param name="pipeRecessSupportArea">Aussparungsflaeche des Rohres im Auflager</param>
        /// <param name="supportThickness">Dicke Wiederlager</param>
        /// <param name="embeddingDepth">Einbindetiefe wenn direkt auf Rohr aufgelegt wird</param>
        private void CreatePipeSupport(double pipeRecessSupportArea, out double supportThickness, out double embeddingDepth)
        {
            // The recess is taken into account only when the pipe rules call for it and both
            // global switches are on.
            bool considerRecess = quantityTools.ConsiderRecessOfPipeByRules(PipeArea, AussenDurchmesserInM)
                && WeldeLin.Get().ConsiderRecessConnector
                && WeldeLin.Get().isSeparateSupport;
            // Both out values are set before any early return. With a recess, the thickness grows
            // by the embedding depth; for example, AuflagerStaerke 0.10 and embedding 0.03 give
            // supportThickness 0.13.
            embeddingDepth = 0;
            if (considerRecess)
            {
                double supportangle;
                embeddingDepth = quantityTools._Instance.GetEmbeddingDepth(AussenDurchmesserInM, out supportangle);
                supportThickness = AuflagerStaerke + embeddingDepth;
            }
            else
            {
                supportThickness = AuflagerStaerke;
            }

            // Clearing here wipes any backfill objects already collected, which is why this has to
            // run before other code that adds to VerfuellObjekte.
            VerfuellObjekte.Clear();

            VolumeWiederlagerTool wiederlager3dTool = new VolumeWiederlagerTool();
            // With fewer than two axis points no solid can be built. The method returns with
            // VerfuellObjekte already cleared and no support added.
            if (pipeAxis3D.MiddleAxis.PL.Count < 2) { return; }
            string objName = Properties.Resources.Support + nummer.ToString();
            wiederlager3dTool.CreateAxisDataByPolyline3D(pipeAxis3D.MiddleAxis);
            wiederlager3dTool.StartObjectCreation(objName, Color.Gray);

            // Stations are filtered up to the global support length, not the full trench end.
            List<quantityObjAtStation> stationFilteredList = FilterPipeZoneStations(WeldeLin.Get().supportLength);
            // When two stations are closer than 0.002, the earlier one is skipped and the later
            // one is kept, so the tool never gets two cross sections at almost the same station.
            for (int i = 0; i < stationFilteredList.Count; i++)
            {
                if (i < stationFilteredList.Count - 1)
                {
                    if (Math.Abs(stationFilteredList[i + 1].station - stationFilteredList[i].station) < 0.002)
                    {
                        continue;
                    }
                }
                // The whole-length solid uses each station's own pit width and the base
                // AuflagerStaerke. The recess flag is passed through so the polygon can include
                // the pipe cut-out.
                GeoObjectPolyline objP3D = stationFilteredList[i].getSupportAreaAsPoly(stationFilteredList[i].PitWidth, AussenDurchmesserInM,
                 AuflagerStaerke, considerRecess);

                wiederlager3dTool.CreateCrossSectionAtStationValue(
                    wiederlager3dTool.CreateCrossSectionCreationByPolyline(objP3D, new GeoPoint(0, 0), stationFilteredList[i].station.ToString()),
                    stationFilteredList[i].station, getCS_type(stationFilteredList[i]),  
                    stationFilteredList[i].PitWidth.leftWidth, stationFilteredList[i].PitWidth.rightWidth);
            }

            // Triangulates all cross sections added above into the solid that is wrapped as
            // wiederlagerObj.
            bool sw = wiederlager3dTool.CreateTriangulation(false);

            VolumenObjektSewer wiederlagerObj = new VolumenObjektSewer(wiederlager3dTool.CurrentVolumeObject, Guid.NewGuid(), QtoTypes.Auflager, nummer, entwaesserungsType.ToString(),
                TotalFinalizationReal);


            // The position is looked up by the support resource name plus the connection type. The
            // unit it returns selects the branch: linear (m) gives one symbolic object over
            // haLaenge2D, any other unit gives per-segment volume quantities.
            string ozGroup = WeldeLin.Get().GetOzAndUnitByName(Properties.Resources.HausanschlussAuflager + anschlussType.ToString(), this, out Einheit unit);
            if (unit == solvino.Einheiten.Einheit.m)
            {
                createSymbolicREB_Obj(0, haLaenge2D, pipeAxis3D.MiddleAxis, wiederlagerObj, isl_mengenTypen.Auflager, QtoTypes.Auflager, 0, ozGroup);
            }
            else //besser ist m3
            {
                QuantityContainer qc = null;
                string loetKomName = "";
                WidthPair pwp = null;

                // Each iteration handles the segment from station i to i+1, so the loop stops one
                // short of the end. Segments shorter than 0.002 are skipped.
                for (int i = 0; i < stationFilteredList.Count - 1; i++)
                {
                    if (Math.Abs(stationFilteredList[i + 1].station - stationFilteredList[i].station) < 0.002)
                    {
                        continue;
                    }

                    qc = new QuantityContainer(ozGroup, solvino.Einheiten.Einheit.m3, objName, QtoTypes.Auflager,
                    GetCalculationValuesByStation(stationFilteredList[i].station));
                    qc.MengePosText = Properties.Resources.HausanschlussAuflager + ToString();
                    qc.BrzOrtID = getBrzOrtIDbrzFormat(stationFilteredList[i].station);
                    // Takes the larger width of the two ends. Both cross sections below use it, so
                    // each segment is a solid of one constant width.
                    pwp = stationFilteredList[i].GetMaxWidth(stationFilteredList[i + 1]);


                    // A fresh tool per segment keeps each segment volume limited to its own two
                    // cross sections, separate from the whole-length solid.
                    wiederlager3dTool = new VolumeWiederlagerTool();
                    wiederlager3dTool.CreateAxisDataByPolyline3D(pipeAxis3D.MiddleAxis);
                    loetKomName = Properties.Resources.Support + nummer.ToString() + Properties.Resources.BereichVon
                        + WeldeLin.F(stationFilteredList[i].station);
                    wiederlager3dTool.StartObjectCreation(loetKomName, Color.Brown);

                    double endStation = stationFilteredList[i + 1].station;
                    double startStation = stationFilteredList[i].station;
                    GeoObjectPolyline objP3D = stationFilteredList[i].getSupportAreaAsPoly(pwp, AussenDurchmesserInM,
                        AuflagerStaerke, considerRecess);

                    // A failed cross section is only logged through addLocalError; the segment is
                    // still triangulated and booked.
                    if (!wiederlager3dTool.CreateCrossSectionAtStationValue(
                        wiederlager3dTool.CreateCrossSectionCreationByPolyline(objP3D, new GeoPoint(0, 0), stationFilteredList[i].station.ToString()),
                        stationFilteredList[i].station, getCS_type(stationFilteredList[i]),  stationFilteredList[i].PitWidth.leftWidth, stationFilteredList[i].PitWidth.rightWidth))
                    { addLocalError(stationFilteredList[i].station); }


                    objP3D = stationFilteredList[i + 1].getSupportAreaAsPoly(pwp, AussenDurchmesserInM,
                      AuflagerStaerke, considerRecess);

                    if (!wiederlager3dTool.CreateCrossSectionAtStationValue(
                        wiederlager3dTool.CreateCrossSectionCreationByPolyline(objP3D, new GeoPoint(0, 0), stationFilteredList[i + 1].station.ToString()),
                        stationFilteredList[i + 1].station, getCS_type(stationFilteredList[i + 1]), stationFilteredList[i + 1].PitWidth.leftWidth, stationFilteredList[i + 1].PitWidth.rightWidth))
                    { addLocalError(stationFilteredList[i + 1].station); }


                    wiederlager3dTool.CreateTriangulation(false);

                    // Summen gehen aber auf BBS Generator
                    if (considerRecess)
                    {
                        // With a recess, the quantity uses the 3D segment length, the maximum
                        // width, the enlarged supportThickness and the given pipe recess area.
                        qc.FromFormattableFunc(FormulaCollection.SupportPartB, (Properties.Resources.Laenge, stationFilteredList[i].calcLength3D(stationFilteredList[i + 1])),
                      (Properties.Resources.Breite, pwp.TotalWidth), (Properties.Resources.Hoehe, supportThickness), ((Properties.Resources.AussparungQ), pipeRecessSupportArea));

                    }
                    else
                    {

                        // Without a recess, the plain box formula uses the base AuflagerStaerke,
                        // again with the 3D length between the two stations.
                        qc.FromFormattableFunc(FormulaCollection.Quader, (Properties.Resources.Laenge, stationFilteredList[i].calcLength3D(stationFilteredList[i + 1])),
                       (Properties.Resources.Breite, pwp.TotalWidth), (Properties.Resources.Hoehe, AuflagerStaerke));
                    }
                    // Positions booked by weight get the extra weight factor on top of the volume
                    // formula.
                    if (qc.IsWeight())
                    {
                        qc.AddWeightFactor();
                    }
                    // Private or public booking is decided by the segment's start station.
                    qc.IsPrivate = IsPrivatePart(stationFilteredList[i].station);
                    var n = wiederlagerObj.AddCalcVolume(wiederlager3dTool.CurrentVolumeObject, qc, "");
                }
            }


            // The whole-length object is added in both unit branches; in the m3 branch it also
            // carries all the segment volumes.
            VerfuellObjekte.Add(wiederlagerObj);
        }

        /// <summary>
        /// Berechnet die Massen fuer Aushub und Bodenaustausch sowie deren Verfuellung
        /// </summary>
        /// <param name="quantityStatListExch"></param>
        void CalcCutExCangeMasses(List<QuantityObjAtStationRegion> quantityStatListExch)
        {
            // One tool spans every station of all regions, giving a single cut solid over the
            // whole exchange length.
            VolumeWiederlagerTool wiederlagerTool = new VolumeWiederlagerTool();

            wiederlagerTool.CreateAxisDataByPolyline3D(pipeAxis3D.MiddleAxis);
            string verbauName = Properties.Resources.Cut + ToString();
            wiederlagerTool.StartObjectCreation(verbauName, Color.Brown);

            // Regions are flattened in their given order into one station sequence for the overall
            // solid.
            List<quantityObjAtStation> resultList = quantityStatListExch
                .SelectMany(i => i.StationList).ToList();
            for (int i = 0; i < resultList.Count; i++)
            {
                quantityObjAtStation curStat = resultList[i];
                // Here each station uses its own PitWidth. The per-region volumes in
                // CreateSoilExchange use the first station's width instead.
                wiederlagerTool.CreateCrossSectionAtStationValue(
                    wiederlagerTool.CreateCrossSectionCreationByPolyline(curStat.getCutAreaAsPoly(curStat.PitWidth), new GeoPoint(0, 0), curStat.station.ToString()),
                    curStat.station, getCS_type(curStat), curStat.PitWidth.leftWidth, curStat.PitWidth.rightWidth);
            }

            bool sw = wiederlagerTool.CreateTriangulation(false);

            string ozGroup;

            VolumenObjektSewer wiederlagerObj = new VolumenObjektSewer(wiederlagerTool.CurrentVolumeObject, Guid.NewGuid(), QtoTypes.Bodenaustausch, nummer, entwaesserungsType.ToString(),
                TotalFinalizationReal);

            // Only a default; GetOzAndUnitByName overwrites it through its out parameter.
            Einheit unit = Einheit.m3;

            //Splitterloesung fuer die Buchung:
            if (anschlussType == haTypeList.Hausanschluss)
            {
                // Connections of type Hausanschluss book under the house-connection excavation
                // position; every other type uses the Kom position.
                ozGroup = WeldeLin.Get().GetOzAndUnitByName(Properties.Resources.AushubRuecklaufHA, this, out unit);
            }
            else
            {
                //Loetkom
                ozGroup = WeldeLin.Get().GetOzAndUnitByName(Properties.Resources.AushubRuecklaufKom, this, out unit);
            }

            // If no quantity take-off is set up for this position and cost bearer, nothing is
            // added to AushubObjekte or VerfuellObjekte.
            if (!WeldeLin.Get()
                .IsQuantityTakeOff(ozGroup, QtoTypes.Bodenaustausch, KostentraegerID))
            {
                return;
            }


            for (int i = 0; i < quantityStatListExch.Count; i++)
            {
                // The returned container is not kept; CreateSoilExchange has already attached its
                // volume and quantity to wiederlagerObj.
                QuantityContainer qc = CreateSoilExchange(wiederlagerObj, quantityStatListExch[i], ozGroup, unit);
            }

            AushubObjekte.Add(wiederlagerObj);


            if (anschlussType == haTypeList.Hausanschluss)
            {
                // A second lookup gives the backfill position and unit, which can differ from the
                // excavation ones.
                ozGroup = WeldeLin.Get().GetOzAndUnitByName(Properties.Resources.AushubVerfuelungHA, this, out unit);
            }
            else
            {//Loetkom
                ozGroup = WeldeLin.Get().GetOzAndUnitByName(Properties.Resources.AushubVerfuelungKom, this, out unit);
            }
            string vobjname = Properties.Resources.Verfuellen + ToString();
            // The backfill is a copy of the cut solid with its region volumes, re-booked as
            // BodenaustauschEinbau under the backfill position and added to VerfuellObjekte.
            VerfuellObjekte.Add(wiederlagerObj.CreateCopy(Properties.Resources.VerfuellungBodenmodell + nummer.ToString(), ozGroup, vobjname, unit, QtoTypes.BodenaustauschEinbau, entwaesserungsType.ToString(), TotalFinalizationReal));
        }

        /// <summary>
        /// Builds one region's volume and quantity and attaches them to kv3d. An empty station list
        /// throws an exception.
        /// </summary>
        private QuantityContainer CreateSoilExchange(VolumenObjektSewer kv3d, QuantityObjAtStationRegion region, string oz, Einheit unit)
        {
            if (region.StationList.Count == 0) { throw new Exception(Properties.Resources.Cut + ToString() + "/ Between has Start station == End station"); }

            VolumeWiederlagerTool wiederlagerTool = new VolumeWiederlagerTool();
            wiederlagerTool.CreateAxisDataByPolyline3D(pipeAxis3D.MiddleAxis);
            string verbauName = Properties.Resources.Cut + ToString() + Properties.Resources.From + fennoNor.garvotorFormat.format(region.StationList[0].station, 2);
            wiederlagerTool.StartObjectCreation(verbauName, Color.Brown);
            // The first station's width is used for every cross section of the region, so the
            // region volume has one constant width.
            WidthPair wp = region.StationList[0].PitWidth;
            foreach (quantityObjAtStation curStat in region.StationList)
            {
                if (!wiederlagerTool.CreateCrossSectionAtStationValue(
                    wiederlagerTool.CreateCrossSectionCreationByPolyline(curStat.getCutAreaAsPoly(wp), new GeoPoint(0, 0), curStat.station.ToString()),
                    curStat.station, getCS_type(curStat), curStat.PitWidth.leftWidth, curStat.PitWidth.rightWidth))
                { addLocalError(curStat.station); }
            }
            wiederlagerTool.CreateTriangulation(false);
            QuantityContainer qc = new QuantityContainer(oz, Einheit.m3, region.StationList[0].description, QtoTypes.Bodenaustausch,
            GetCalculationValuesByStation(region.StationList.First().station));
            qc.BrzOrtID = getBrzOrtIDbrzFormat(region.StationList[0].station);

            // The length is the plain station difference, not a 3D length; for example, stations
            // 3.0 to 7.5 give l = 4.5.
            double l = region.StationList.Last().station - region.StationList.First().station;
            // For m3, the volume uses the length, the first station's width and the start and end
            // depths. For m only the length is booked; for any other unit no quantity is added.
            if (unit == solvino.Einheiten.Einheit.m3)
            {
                qc.FromFormattableFunc(FormulaCollection.AverageQuader,
                    (Properties.Resources.Laenge, l),
                    (Properties.Resources.Breite, wp.TotalWidth),
                    (Properties.Resources.HoeheAnf, region.StationList.First().Depth),
                    (Properties.Resources.HoeheEnd, region.StationList.Last().Depth));
            }

            if (unit == solvino.Einheiten.Einheit.m)
            {
                qc.AddSingleQuantity(Properties.Resources.Laenge, l);
            }

            // Privacy is checked against kostentraegerStation using the region's first station.
            qc.IsPrivate = checkPrivate(region.StationList.First().station, kostentraegerStation);
            kv3d.AddCalcVolume(wiederlagerTool.CurrentVolumeObject, qc, "");
            return qc;
        }


        /// <summary>
        /// Erzeugt die Verbaukubatur
        /// </summary>
        /// <param name="shoringThickness"></param>
        /// <param name="isRightSide"></param>
        private void CreateTrenchShoring(List<quantityObjAtStation> trenchsShoringList, double shoringThickness, bool isRightSide)
        {
            // Only stations whose depth reaches verbauAbTiefe get shoring. The wall polygon uses
            // the global optVerbaustaerke and the isRightSide flag.
            VolumeWiederlagerTool wiederlagerTool = new VolumeWiederlagerTool();
            if (pipeAxis3D.MiddleAxis.PL.Count < 2) { return; }

            string verbauName = Properties.Resources.Shoring;
            wiederlagerTool.CreateAxisDataByPolyline3D(pipeAxis3D.MiddleAxis);
            wiederlagerTool.StartObjectCreation(verbauName + "_" + nummer.ToString(), Color.Red);
            GeoObjectPolyline objP3D = null;
            for (int i = 0; i < trenchsShoringList.Count; i++)
            {
                // The 0.001 tolerance lets a depth just below the threshold count; with
                // verbauAbTiefe 1.75, a depth of 1.7495 still qualifies.
                if (trenchsShoringList[i].Depth > WeldeLin.Get().verbauAbTiefe - 0.001)
                {
                    if (i < trenchsShoringList.Count - 1)
                    {
                        if (Math.Abs(trenchsShoringList[i + 1].station - trenchsShoringList[i].station) < 0.002)
                        {
                            continue;
                        }
                    }
                    objP3D = trenchsShoringList[i].getTrenchShoringAsPoly(trenchsShoringList[i].PitWidth,
                    WeldeLin.Get().optVerbaustaerke, isRightSide);
                    bool sw = wiederlagerTool.CreateCrossSectionAtStationValue(
                        wiederlagerTool.CreateCrossSectionCreationByPolyline(objP3D, new GeoPoint(0, 0), trenchsShoringList[i].station.ToString()),
                        trenchsShoringList[i].station, getCS_type(trenchsShoringList[i]), trenchsShoringList[i].PitWidth.leftWidth, trenchsShoringList[i].PitWidth.rightWidth);
                }

            }
            // Fewer than two cross sections cannot form a solid. The info message is written only
            // for the right side, so a missing shoring is reported once per object.
            if (wiederlagerTool.CrossSectionList.Count < 2)
            {
                if (isRightSide)
                {
                    GARVOTOR_errorList._Instance.addInfo(ToString() + Properties.Resources.VerbauNotCreated + Math.Round(WeldeLin.Get().verbauAbTiefe, 2).ToString() + " m");
                }
                return;
            }

            bool swCreate = wiederlagerTool.CreateTriangulation(false);

            QuantityContainer qc = null;
            string loetKomName;
            WidthPair pwp;
            string posbezeichnung = Properties.Resources.HausanschlussVerbau + anschlussType.ToString();

            VolumenObjektSewer wiederlagerObj = new VolumenObjektSewer(wiederlagerTool.CurrentVolumeObject, Guid.NewGuid(), QtoTypes.Verbau, nummer, entwaesserungsType.ToString(),
               TotalFinalizationReal);
            // Segments shorter than 0.002 are skipped. A segment also needs both end depths at or
            // above verbauAbTiefe, with no tolerance here; for example, depths 1.6 and 2.1 with a
            // threshold of 1.75 are skipped.
            for (int i = 0; i < trenchsShoringList.Count - 1; i++)
            {
                if (Math.Abs(trenchsShoringList[i + 1].station - trenchsShoringList[i].station) < 0.002) { continue; }
                if (Math.Min(trenchsShoringList[i].Depth, trenchsShoringList[i + 1].Depth) < WeldeLin.Get().verbauAbTiefe) { continue; }
                // The larger width of both ends is used for both cross sections, so the shoring
                // wall keeps one offset along the segment.
                pwp = trenchsShoringList[i].GetMaxWidth(trenchsShoringList[i + 1]);
                wiederlagerTool = new VolumeWiederlagerTool();
                wiederlagerTool.CreateAxisDataByPolyline3D(pipeAxis3D.MiddleAxis);
                loetKomName = verbauName + "_" + nummer.ToString() + Properties.Resources.From
                    + WeldeLin.F(trenchsShoringList[i].station);
                wiederlagerTool.StartObjectCreation(loetKomName, Color.Brown);

                double endStation = trenchsShoringList[i + 1].station;
                double startStation = trenchsShoringList[i].station;
                objP3D = trenchsShoringList[i].getTrenchShoringAsPoly(pwp, WeldeLin.Get().optVerbaustaerke, isRightSide);
                if (!wiederlagerTool.CreateCrossSectionAtStationValue(
                    wiederlagerTool.CreateCrossSectionCreationByPolyline(objP3D, new GeoPoint(0, 0), trenchsShoringList[i].station.ToString()),
                    trenchsShoringList[i].station, getCS_type(trenchsShoringList[i]), trenchsShoringList[i].PitWidth.leftWidth, trenchsShoringList[i].PitWidth.rightWidth))
                {
                    // Cross-section failures go to the global error list with the object number
                    // and station; the segment is still triangulated.
                    GARVOTOR_errorList._Instance.addError(Properties.Resources.FehlerProfilNummer + Nummer + Properties.Resources.TrenchStationDist + WeldeLin.F(trenchsShoringList[i].station) + Properties.Resources.ProfilnichtErstellt);
                }
                objP3D = trenchsShoringList[i + 1].getTrenchShoringAsPoly(pwp, WeldeLin.Get().optVerbaustaerke, isRightSide);
                if (!wiederlagerTool.CreateCrossSectionAtStationValue(
                    wiederlagerTool.CreateCrossSectionCreationByPolyline(objP3D, new GeoPoint(0, 0), trenchsShoringList[i + 1].station.ToString()),
                    trenchsShoringList[i + 1].station, getCS_type(trenchsShoringList[i + 1]), trenchsShoringList[i + 1].PitWidth.leftWidth, trenchsShoringList[i + 1].PitWidth.rightWidth))
                {
                    GARVOTOR_errorList._Instance.addError(Properties.Resources.FehlerProfilNummer + Nummer + Properties.Resources.TrenchStationDist + WeldeLin.F(trenchsShoringList[i + 1].station) + Properties.Resources.ProfilnichtErstellt);
                }

                bool funccreatetri = wiederlagerTool.CreateTriangulation(false);


                // Summen gehen aber auf BBS Generator
                string ozGroup = WeldeLin.Get().GetOZbyName(Properties.Resources.HausanschlussVerbau + anschlussType.ToString(), this);
                // Quantities are built only for the right side when take-off is enabled. On the
                // left side qc is never assigned, so each segment volume is added with null.
                if (isRightSide)
                {
                    if (WeldeLin.Get().IsQuantityTakeOff(ozGroup, QtoTypes.Verbau, KostentraegerID))
                    {
                        qc = new QuantityContainer(ozGroup, solvino.Einheiten.Einheit.m2, posbezeichnung, QtoTypes.Verbau,
                        GetCalculationValuesByStation(trenchsShoringList[i].station));
                        qc.BrzOrtID = getBrzOrtIDbrzFormat(trenchsShoringList[i].station);
                        if (qc.MengeEinheit == solvino.Einheiten.Einheit.m2)
                        {
                            // The overhang is taken at the mean depth; for example, depths 2.0 and
                            // 3.0 ask GetTrenchShoringOverhang for 2.5.
                            double overHang = WeldeLin.Get().GetTrenchShoringOverhang((trenchsShoringList[i].Depth + trenchsShoringList[i + 1].Depth) / 2);
                            qc.FromFormattableFunc(FormulaCollection.TrapezoidalArea, (Properties.Resources.Laenge, trenchsShoringList[i + 1].station - trenchsShoringList[i].station),
                  (Properties.Resources.HoeheAnf, trenchsShoringList[i].Depth), (Properties.Resources.HoeheEnd, trenchsShoringList[i + 1].Depth), ("Überhang", overHang));
                            // Factor 2 books the area for both trench walls in the right side's
                            // quantity.
                            qc.AddFactor(2);
                        }
                        if (qc.MengeEinheit == solvino.Einheiten.Einheit.m)
                        {
                            qc.AddSingleQuantity(Properties.Resources.Laenge, trenchsShoringList[i + 1].station - trenchsShoringList[i].station);

                            // For linear booking only the segment length is used; it is doubled
                            // only when isShoringDouble is set.
                            if (WeldeLin.Get().isShoringDouble)
                            {
                                qc.AddFactor(2);
                            }
                        }
                        qc.IsPrivate = IsPrivatePart(trenchsShoringList[i].station);
                    }


                }
                var n = wiederlagerObj.AddCalcVolume(wiederlagerTool.CurrentVolumeObject, qc, "");
            }
            // The whole-length shoring object, with all its segment volumes, is added once for
            // each call of this method.
            VerbauObjekte.Add(wiederlagerObj);
        }

    }
}
