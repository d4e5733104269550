/*
 * Builds 3D quantity bodies for a house-connection trench and attaches them to this connection as
 * fill or excavation objects. The fill body, the pipe cover body and each pavement layer body
 * follow the same path: sections are placed at trench stations in a VolumeWiederlagerTool, the
 * tool triangulates them, and the result is wrapped in a VolumenObjektSewer with its per-segment
 * quantities and added to VerfuellObjekte or AushubObjekte. The work reads shared station lists
 * (quantityStationListFill, quantityStationListCut), the start and end trench prolongations and
 * the pipe axis. It also writes values back onto those station objects, such as cover thickness
 * and top elevation. Separately, testPitStations moves the cost-bearer station onto a nearby
 * pavement boundary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.AccessControl;
using GeometrieManager;
using zendaZa;
using solsaBex;
using solvino;
using static solvino.Einheiten;
using solvino.CalleVia;
using lorlaZa;
using dalbetia;
using fennoNor;
using ObreDex;
using zalroRia;
using WeldeLin.TrenchStations;
using solsaBex;
using zendaZa;
using solvino;
using dalbetia;
using ObreDex;
using solvino.CalleVia;

#pragma warning disable CS0659,CS0661

namespace WeldeLin
{
    public partial class GarvotorHausanschluss : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip,
        IComparable<GarvotorHausanschluss>, solsaBex.IGlobalChangeable, IRegenerateLocalGraphic, ICalleViaImportUpdatable
    {
        /// <summary>
        /// Builds one fill body from the fill station list along the given axis, then adds
        /// per-segment fill quantities covering the start prolongation, each station pair and the
        /// end prolongation.
        /// </summary>
        private void CreateFill(GeoObjectPolyline3D locAxis)
        {
            // With fewer than two axis points no body is created and nothing is added to
            // VerfuellObjekte.
            if (locAxis.PL.Count < 2) { return; }
            double tempStation = 0;

            // The tool takes its axis from the passed polyline, and the object is named
            // Verfuellung plus the connection number.
            VolumeWiederlagerTool locTool = new VolumeWiederlagerTool(); locTool.CreateAxisDataByPolyline3D(locAxis);
            locTool.StartObjectCreation(QtoTypes.Verfuellung.ToString() + nummer.ToString(), Color.Gold, null);

            // A start prolongation gets an extra section at station 0, built from the cut area of
            // the first station rather than its fill area.
            if (GrabenverlaengerungAnfang > 0)
            {
                GeoObjectPolyline firstCrossSection = quantityStationListFill[0].getCutAreaAsPoly(quantityStationListFill[0].PitWidth);
                bool csOk= locTool.CreateCrossSectionAtStationValue(locTool.CreateCrossSectionCreationByPolyline(
                     firstCrossSection, new GeoPoint(0, 0), "TrenchProlongation", 1),
                 0, VolumeWiederlagerTool.crossSectionType.inner, quantityStationListFill[0].PitWidth.leftWidth, quantityStationListFill[0].PitWidth.rightWidth);
            }


            for (int i = 0; i < quantityStationListFill.Count; i++)
            {
                if (i < quantityStationListFill.Count - 1)
                {
                    // A station within 2 mm of its successor is skipped, and only the later one is
                    // used. For example, with 10.000 and 10.001 only 10.001 gets a section. The
                    // last station has no successor and is always kept.
                    if (Math.Abs(quantityStationListFill[i + 1].station - quantityStationListFill[i].station) < 0.002)
                    {
                        continue;
                    }
                }
                // List stations are shifted by the start prolongation so they follow the station-0
                // section. For example, station 5.0 with a 1.5 prolongation is placed at 6.5.
                double offsetStat = quantityStationListFill[i].station + GrabenverlaengerungAnfang;
                GeoObjectPolyline tempCS = quantityStationListFill[i].getFillAreaAsPoly(quantityStationListFill[i].PitWidth);
                bool csOk = locTool.CreateCrossSectionAtStationValue(
                    locTool.CreateCrossSectionCreationByPolyline(tempCS, new GeoPoint(0, 0), offsetStat.ToString(), 1),
                    offsetStat, getCS_type(quantityStationListFill[i]), 
                    quantityStationListFill[i].PitWidth.leftWidth, quantityStationListFill[i].PitWidth.rightWidth);
            }
            if (this.PitProlongation > 0)
            {
                if (quantityStationListFill.Count > 0)
                {
                    // The end prolongation section is placed past the last list station, with
                    // the same start offset that the loop adds.
                    tempStation = quantityStationListFill.Last().station + GrabenverlaengerungAnfang + this.PitProlongation;
                    // The end section reuses the cut area and widths of the last station, as the
                    // start section does.
                    GeoObjectPolyline lastCrossSection = quantityStationListFill.Last().getCutAreaAsPoly(quantityStationListFill.Last().PitWidth);
                    bool csOk = locTool.CreateCrossSectionAtStationValue(locTool.CreateCrossSectionCreationByPolyline(
                        lastCrossSection, new GeoPoint(0, 0), tempStation.ToString(), 1)
                        , tempStation,
                        getCS_type(quantityStationListFill.Last()),
                        quantityStationListFill.Last().PitWidth.leftWidth, quantityStationListFill.Last().PitWidth.rightWidth);
                }
            }

            // All sections placed above are triangulated into the single body that locVol wraps.
            bool ok = locTool.CreateTriangulation(false);
            VolumenObjektSewer locVol = new VolumenObjektSewer(locTool.CurrentVolumeObject, Guid.NewGuid(), QtoTypes.Verfuellung, nummer, entwaesserungsType.ToString(), TotalFinalizationReal);
            Einheit resUnit = Einheit.m3;
            // The position number and unit are looked up by the name Verfuellung + "Graben" +
            // connection type. Because resUnit is an out argument, the lookup replaces the m3
            // preset.
            string resOZ = WeldeLin.Get().GetOzAndUnitByName(QtoTypes.Verfuellung.ToString() + "Graben" + anschlussType.ToString(), this, out resUnit);
            quantityObjAtStation tempStationCopy;
            if (GrabenverlaengerungAnfang > 0.0)
            {
                // The start prolongation segment runs from a copy of the first station, moved by
                // the prolongation offset, to the first station itself.
                tempStationCopy = quantityStationListFill[0].createCopy();
                tempStationCopy.createRoundedStationByOffset(quantityStationListFill[0].station, GrabenverlaengerungAnfang);
                AddRebFillVolume(ref locVol, ref locTool, locAxis, tempStationCopy, quantityStationListFill[0], resOZ, resUnit, true);
            }

            // Quantities are added per consecutive pair, using the same 2 mm skip as the section
            // loop so that segments match the placed sections.
            for (int i = 0; i < quantityStationListFill.Count - 1; i++)
            {
                if (Math.Abs(quantityStationListFill[i + 1].station - quantityStationListFill[i].station) < 0.002)
                    continue;
                AddRebFillVolume(ref locVol, ref locTool, locAxis, quantityStationListFill[i], quantityStationListFill[i + 1], resOZ, resUnit, false);
            }


            if (this.PitProlongation > 0)
            {
                if (quantityStationListFill.Count > 0)
                {
                    // The end segment runs from 1 mm past the last station to PitProlongation past
                    // it. Both ends use the pit elevation as the fill base.
                    quantityObjAtStation tempStation0 = quantityStationListFill.Last().createCopy();
                    quantityObjAtStation tempStation1 = quantityStationListFill.Last().createCopy();
                    tempStation0.station = quantityStationListFill.Last().station + 0.001;
                    tempStation1.station = quantityStationListFill.Last().station + this.PitProlongation;
                    tempStation0.FillBase = tempStation0.PitElevation;
                    tempStation1.FillBase = tempStation1.PitElevation;

                    AddRebFillVolume(ref locVol, ref locTool, locAxis, tempStation0, tempStation1, resOZ, resUnit, true);
                }
            }

            // The body is added once all segment quantities are attached.
            VerfuellObjekte.Add(locVol);
        }

        /// <summary>
        /// Starts from the optimal cover thickness option and stores it on the station. It then
        /// compares the side-fill top height with the material end returned by getTopLevel. If the
        /// top height is higher, the thickness is reduced by the excess, stored again, and true is
        /// returned. For example, optimum 0.30, topHeight 2.10 and endOfMaterial 2.00 give a
        /// thickness of 0.20.
        /// </summary>
        bool testOverlapping(quantityObjAtStation qoS, double embeddingDepth, out double dickeUeberScheitel)
        {
            bool isOverlapped = false;
            dickeUeberScheitel = WeldeLin.Get().optDickeUeberScheitel;

            //einlesen der Koten abhängig vom Wert Station
            double pitElevation = getPitOrPipeElevationAtStation(qoS.station, true);
            double rueckenDurchm = AussenDurchmesserInM;
            //unser konvertierter Schnittpunkt in Meter
            double topHeight = 0;

            //optimale Überdeckung einbauen
            qoS.coverThickness = dickeUeberScheitel;
            //Wert Oberkante SeitenstreifenverfüllungWiederlager ist topHeight! entspricht dem waagerechten Schnittpunkt!
            double endOfMaterial = qoS.getTopLevel(0, AuflagerStaerke, out topHeight);

            //4. Wenn Schnittpunkt größer als UK Wiederlager=> dann ist es ein Überlapp
            if (topHeight > endOfMaterial)
            {//Wenn die Wiederlagerverfüllung in die Rohrverfüllung übergreift dann Fehler
                isOverlapped = true;

                // The out value and the station's coverThickness are both reduced, so callers see
                // the reduced thickness.
                dickeUeberScheitel -= (topHeight - endOfMaterial);
                qoS.coverThickness = dickeUeberScheitel;
            }
            return isOverlapped;
        }

        /// <summary>
        /// gets the cover thickness for the ummantelungs condition
        /// </summary>
        public double GetCoverThickness(quantityObjAtStation qoS, bool isTotalPipeZone, out string asFormula, out string prosa)
        {
            // The result is outer diameter + (possibly reduced) cover thickness, plus support
            // thickness in some cases, minus embedding depth in others. asFormula and prosa record
            // the same steps as numbers and as names.
            double ret;
            //-der gesamte Materialquerschnitt errechnet sich aus der gegebenen Ummantelungsdicke oder gegebenenfalls aus der optimalen Überdeckung
            //-und dem Außendurchmesser des verwendeten Rohres
            double embedd = 0;
            // The embedding depth stays 0 unless recess connectors are considered, so the later
            // subtraction has no effect without that option.
            if (WeldeLin.Get().ConsiderRecessConnector)
            {
                double embeddRest;
                embedd = quantityTools._Instance.GetEmbeddingDepth(AussenDurchmesserInM, out embeddRest);
            }
            double dickeUeberScheitel;
            // Besides giving the thickness, this call writes coverThickness onto qoS.
            testOverlapping(qoS, embedd, out dickeUeberScheitel);

            prosa = "externalTopLevel = pipeTopLevel";
            asFormula = WeldeLin.F(AussenDurchmesserInM) + "+" + WeldeLin.F(dickeUeberScheitel);
            ret = AussenDurchmesserInM + dickeUeberScheitel;

            // Because && binds tighter than ||, support is added for a total pipe zone or for a
            // pool cover type when excavation does not stop at the sole. For example, diameter
            // 0.16, cover 0.30, support 0.10 and embedding 0.05 outside the total zone give
            // 0.16+0.30+0.10-0.05 = 0.51.
            if (isTotalPipeZone || !WeldeLin.Get().optIsAushubNurBisSohle && WeldeLin.Get().ummantelungsTyp == WeldeLin.coverType.pool)
            {
                ret += AuflagerStaerke;
                prosa += " + supportThickness";
                asFormula += "+" + WeldeLin.F(AuflagerStaerke);
            }
            if (!isTotalPipeZone)
            {
                if (WeldeLin.Get().ConsiderRecessConnector)
                {
                    prosa += " - quantityTools._Instance.GetEmbeddingDepth(AussenDurchmesserInM)";
                    asFormula += "-" + WeldeLin.F(embedd);
                    ret -= embedd; 
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the same value as GetCoverThickness and drops the formula texts.
        /// </summary>
        public double getCoverThickness(quantityObjAtStation qoS, bool isTotalPipeZone)
        {
            string asFormula, prosa;
            return GetCoverThickness(qoS, isTotalPipeZone, out asFormula, out prosa);
        }

        /// <summary>
        /// Builds one overall cover body over the pipe-zone stations, then separate per-segment
        /// bodies whose quantities are attached to that overall body.
        /// </summary>
        private void CreatePipeCover(double pipeRecessCover, double supportThickness, double embeddingDepth)
        {
            string resOZ = WeldeLin.Get().GetOZbyName(QtoTypes.Ummantelung.ToString() + anschlussType.ToString(), this);

            // A positive embedding depth forces recess handling. At exactly 0 the decision comes
            // from quantityTools' rules for the pipe area and diameter.
            bool considerRecess = embeddingDepth > 0;
            if (embeddingDepth == 0)
                considerRecess = quantityTools.ConsiderRecessOfPipeByRules(PipeArea, AussenDurchmesserInM);


            if (quantityStationListFill.Count < 1)
            { return; }

            VolumeWiederlagerTool locTool = new VolumeWiederlagerTool();
            if (pipeAxis3D.MiddleAxis.PL.Count < 2) { return; }



            locTool.CreateAxisDataByPolyline3D(pipeAxis3D.MiddleAxis);
            locTool.StartObjectCreation(QtoTypes.Ummantelung.ToString() + nummer.ToString(), Color.DarkGray, null);
            // Cover thickness is stored on every fill station before the stations are filtered and
            // their sections built below.
            for (int i = 0; i < quantityStationListFill.Count; i++)
            {
                quantityStationListFill[i].coverThickness = getCoverThickness(quantityStationListFill[i], false);
                GeoObjectPolyline tempCS2 = quantityStationListFill[i].getCoverAreaAsPoly(quantityStationListFill[i].PitWidth, AussenDurchmesserInM, supportThickness, considerRecess, embeddingDepth);
            }

            // Only stations that FilterPipeZoneStations returns for the configured cover length
            // take part in both bodies.
            List<quantityObjAtStation> tempList = FilterPipeZoneStations(WeldeLin.Get().coverLength);

            for (int i = 0; i < tempList.Count; i++)
            {
                if (i < tempList.Count - 1)
                {
                    if (Math.Abs(tempList[i + 1].station - tempList[i].station) < 0.002)
                    {
                        continue;
                    }
                }
                GeoObjectPolyline tempCS2 = tempList[i].getCoverAreaAsPoly(tempList[i].PitWidth, AussenDurchmesserInM, supportThickness, considerRecess, embeddingDepth);
                bool csOk= locTool.CreateCrossSectionAtStationValue(locTool.CreateCrossSectionCreationByPolyline(tempCS2, new GeoPoint(0, 0),
                    tempList[i].station.ToString(), 1), tempList[i].station, getCS_type(tempList[i]),
                    tempList[i].PitWidth.leftWidth, tempList[i].PitWidth.rightWidth);
            }
            bool ok = locTool.CreateTriangulation(false);

            VolumenObjektSewer locVol = new VolumenObjektSewer(locTool.CurrentVolumeObject, Guid.NewGuid(), QtoTypes.Ummantelung, nummer, entwaesserungsType.ToString(), TotalFinalizationReal);

            string tempZoneName = "";

            WidthPair maxwidth = null;
            QuantityContainer totalQuan = null;
            bool saveTotalQuan = true;

            // Each station pair becomes its own body with a fresh tool. Stations within 2 mm of
            // each other are skipped as in the section loop.
            for (int i = 0; i < tempList.Count - 1; i++)
            {
                if (Math.Abs(tempList[i + 1].station - tempList[i].station) < 0.002)
                {
                    continue;
                }
                // Both end sections of a segment are built with the larger width of the pair, so
                // the segment has one width throughout.
                maxwidth = tempList[i].GetMaxWidth(tempList[i + 1]);

                locTool = new VolumeWiederlagerTool();
                locTool.CreateAxisDataByPolyline3D(pipeAxis3D.MiddleAxis);

                tempZoneName = QtoTypes.Ummantelung.ToString() + nummer.ToString() + " Station " + garvotorFormat.format(tempList[i].station, 2);
                locTool.StartObjectCreation(tempZoneName, Color.Brown, null);
                double staelle0 = tempList[i + 1].station;
                double staell1 = tempList[i].station;

                GeoObjectPolyline tempCS2 = tempList[i].getCoverAreaAsPoly(maxwidth, AussenDurchmesserInM, supportThickness, considerRecess, embeddingDepth);

                // A section that cannot be placed is reported as a local error at its station, and
                // the segment is still triangulated.
                if (!locTool.CreateCrossSectionAtStationValue(locTool.CreateCrossSectionCreationByPolyline(tempCS2, new GeoPoint(0, 0),
                    tempList[i].station.ToString(), 1), tempList[i].station,getCS_type(tempList[i]),
                    tempList[i].PitWidth.leftWidth, tempList[i].PitWidth.rightWidth))
                    addLocalError(tempList[i].station);

                tempCS2 = tempList[i + 1].getCoverAreaAsPoly(maxwidth, AussenDurchmesserInM, supportThickness, considerRecess, embeddingDepth);

                if (!locTool.CreateCrossSectionAtStationValue(locTool.CreateCrossSectionCreationByPolyline(tempCS2, new GeoPoint(0, 0),
                    tempList[i + 1].station.ToString(), 1), tempList[i + 1].station,getCS_type(tempList[i+1]), 
                    tempList[i+1].PitWidth.leftWidth, tempList[i+1].PitWidth.rightWidth))
                    addLocalError(tempList[i+1].station);

                ok = locTool.CreateTriangulation(false);
                // The segment quantity takes its calculation values from the segment start
                // station.
                QuantityContainer tempVol = new QuantityContainer(resOZ, Einheit.m3, QtoTypes.Ummantelung.ToString() + ToString(), QtoTypes.Ummantelung,
                    GetCalculationValuesByStation(tempList[i].station));

                tempVol.BrzOrtID = getBrzOrtIDbrzFormat(tempList[i].station);

                // A position measured in metres records only the 3D length of the segment.
                if (tempVol.MengeEinheit == Einheit.m)
                {
                    tempVol.AddSingleQuantity("Länge", tempList[i].calcLength3D(tempList[i + 1]));
                    tempVol.IsPrivate = IsPrivatePart(tempList[i].station);
                    locVol.AddCalcVolume(locTool.CurrentVolumeObject, tempVol, "");
                }
                else
                {// Wenn nicht
                    // Only the first non-metre segment creates the shared total container, because
                    // saveTotalQuan is cleared after it. Every later segment reuses its MengeValue
                    // as thickness.
                    if (saveTotalQuan)
                    {//dann die Gesamtmenge erzeugen für Menge und Gewicht falls notwendig...
                        totalQuan = tempVol.CreateBaseCopy(QtoTypes.coverThickness);
                    }

                    // If the base copy cannot be created, a warning is logged and the loop ends.
                    // The body built so far is still added after the loop.
                    if (saveTotalQuan && totalQuan == null)
                    { 
                        GARVOTOR_errorList._Instance.addError2D("Sonstige Folgemengen konnten nicht ermittelt werden in '" + this + "'", this.pipeAxis3D.ConnectingPoint, ISL_ErrorTyp.Warnung); 
                        break; 
                    }

                    // With recess handling the SupportPartB formula is used, with the bedding
                    // value pipeRecessCover. Without it a plain Quader formula of length, width
                    // and thickness is used.
                    if (considerRecess)
                    {
                        if (saveTotalQuan)
                        {
                            string asFormula, prosa;
                            // The total container's result comes from the first segment's start
                            // station, and its formula texts come from GetCoverThickness.
                            double singleQuan = GetCoverThickness(tempList[i], false, out asFormula, out prosa);
                            totalQuan.SetFirstResult(singleQuan);
                            totalQuan.SetFormulas(prosa, asFormula);
                        }
                        tempVol.FromFormattableFunc(FormulaCollection.SupportPartB,
                               ("Länge", tempList[i].calcLength3D(tempList[i + 1])),
                               ("Breite", maxwidth.TotalWidth),
                               ("Dicke", totalQuan.MengeValue),
                               ("Bettung", pipeRecessCover));
                    }
                    else
                    {
                        if (saveTotalQuan)
                        {
                            totalQuan.SetFormulas("externalTopLevel-pipeTopLevel", WeldeLin.F(AussenDurchmesserInM) + "+" + WeldeLin.F(WeldeLin.Get().optDickeUeberScheitel));
                        }
                        tempVol.FromFormattableFunc(FormulaCollection.Quader
                            , ("Länge", tempList[i].calcLength3D(tempList[i + 1]))
                            , ("Breite", maxwidth.TotalWidth)
                            , ("Dicke", totalQuan.MengeValue));


                    }

                    if (saveTotalQuan)
                    {
                        // The total container is attached as a help value to the first cubic
                        // segment only.
                        tempVol.AddHelpValue(totalQuan, Einheit.m);

                        saveTotalQuan = false;
                    }

                    //es wird geprüft ob Gewicht nötig ist
                    if (tempVol.IsWeight()) { tempVol.AddWeightFactor(); }

                    tempVol.IsPrivate = IsPrivatePart(tempList[i].station);
                    locVol.AddCalcVolume(locTool.CurrentVolumeObject, tempVol, "");
                }
            }

            // The cover body goes into VerfuellObjekte along with the fill bodies.
            VerfuellObjekte.Add(locVol);
        }

        /// <summary>
        /// prueft einen vorhandenen Grenzwert
        /// </summary>
        /// <param name="stat"></param>
        /// <returns></returns>
        private bool isStationExisting(double stat)
        {
            // Reports whether the cut list holds a station within 1 mm of stat.
            foreach (quantityObjAtStation item in quantityStationListCut)
            {
                if (Math.Abs(item.station - stat) < 0.001)
                    return true;
            }

            return false;
        }

        private void addToBufferList(quantityObjAtStation qSR, ref List<quantityObjAtStation> bufferlist)
        {
            // Stations whose origin is NOHIT or NONE, in any letter case, are not added to the
            // buffer.
            if (qSR.Entstehung.ToUpper() == "NOHIT")
                return;
            if (qSR.Entstehung.ToUpper() == "NONE")
                return;

            bufferlist.Add(qSR);
        }

        /// <summary>
        /// Builds one body per layer of each pavement, in the cut or fill pavement list. Layers are
        /// stacked downward from the soil surface and clipped to the pit range.
        /// </summary>
        private void CreatePavement(cutOrFill cutFillType)
        {
            if (pipeAxis3D.MiddleAxis.PL.Count < 2) { return; }

            int ii = 0, idx = 0;
            List<solsaBex.garvotor_interface_oberbauten3D_sewerPavement> locPave;

            if (cutFillType == cutOrFill.Aushub)
                locPave = AushubOberbau;
            else
                locPave = EinbauOberbau;


            VolumeWiederlagerTool locTool;
            garvotor_interface_oberbauten3D_sewerPavement tempSchichtung = null;
            List<quantityObjAtStation> tempFilteredStationList = null;
            List<quantityObjAtStation> tempBufferStationList = new List<quantityObjAtStation>();
            string thisMatName = "";
            QtoTypes thisQuanType = QtoTypes.Oberbau_Asph_neu;
            foreach (garvotor_interface_oberbauten3D_sewerPavement item in locPave)
            {
               tempBufferStationList.Clear();

                tempSchichtung = item.IF_CreateCopy();

                if (ii == 0)
                {// aller erster Oberbau
                    // Only the first pavement is extended toward the pit start. For example, with
                    // PitSub 2.0 and a start prolongation of 0.5, a pavement starting at 1.0 is
                    // set to start at 1.5.
                    if (item.GetStartStationValue() < PitSub)
                    {//erster Oberbau verlängern
                        if(grabenverlaengerungAnfang>0)
                        {
                            tempSchichtung.SetStartStationValue(PitSub-grabenverlaengerungAnfang);
                        }
                        else
                            tempSchichtung.SetStartStationValue(PitSub);
                    }
                }


                double newStationEnd = pitEndCalc;
                // Only the last pavement is limited at the end, to pitEndCalc plus any end
                // prolongation.
                if (ii == locPave.Count - 1)
                {
                    if (PitProlongation > 0)
                    {
                        newStationEnd += this.PitProlongation;
                        // ChangeLength3D is called on the shared middle axis before the layer
                        // tools below read it. Because it sits inside this call, both cut and fill
                        // runs make the call.
                        pipeAxis3D.MiddleAxis.ChangeLength3D(0, PitProlongation + 0.1);
                    }



                    if (item.GetEndStationValue() > newStationEnd)
                    {
                        tempSchichtung.SetEndStationValue(newStationEnd);
                    }
                }
               // The pavement's clipped start and end choose the stations that get sections.
               tempFilteredStationList = getPitWidthBetweenStations(tempSchichtung.GetStartStationValue(),
                                                                     tempSchichtung.GetEndStationValue());

                quantityObjAtStation lastStationForOberbau;
                if (ii == locPave.Count - 1)
                {
                    if (PitProlongation > 0)
                    {
                        // A copy of the last station is added at the prolonged end so that the
                        // last pavement reaches it.
                        quantityObjAtStation lastStationForPit = tempFilteredStationList.Last().createCopy();
                        lastStationForPit.station = newStationEnd;
                        tempFilteredStationList.Add(lastStationForPit);
                    }
                }

                lastStationForOberbau = null;
                idx = 0;
                // idx counts layers of the current pavement. Each layer uses a fresh tool and
                // starts with an empty buffer.
                foreach (garvotor_interface_oberbauten3D_schicht lsi in item.IF_GetOberbau().IF_GetSchichten())
                {
                    tempBufferStationList.Clear();

                    thisQuanType = WeldeLin.Get().getPavemntMassType(lsi.IF_GetInternalTyp(), cutFillType);

                    locTool = new VolumeWiederlagerTool();
                    locTool.CreateAxisDataByPolyline3D(pipeAxis3D.MiddleAxis);

                    thisMatName = cutFillType.ToString() + " " + lsi.IF_GetName();
                    locTool.StartObjectCreation(thisMatName + " " + Nummer.ToString(), lsi.IF_GetFarbe(), null);

                    int jj = 0;
                    foreach (quantityObjAtStation ps in tempFilteredStationList)
                    {
                        if (idx < 1)
                        {
                            ps.TopElevation = getSoilElevationAtStation(ps.station);
                        }
                        // From the second station on, testAndAddStaionMM is given the previous
                        // station's copy, with the current top and layer bottom.
                        if (jj > 0)
                        {
                            testAndAddStaionMM(ref locTool, ps, lastStationForOberbau, ps.TopElevation, ps.TopElevation - lsi.IF_GetDicke(), false, ref tempBufferStationList);
                        }
                        jj++;

                        ps.thickness = lsi.IF_GetDicke();

                        // Layers of unknown type are bounded by the pit width. Other types use the
                        // pavement cutback, and their buffer entry is a copy with the changed
                        // width.
                        if (lsi.IF_GetInternalTyp() == solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Unknown)
                        {//im welcher anderen schicht
                            ps.calculatedLine = ps.getFreeAreaAsPoly(ps.TopElevation, ps.TopElevation - lsi.IF_GetDicke(), ps.PitWidth);
                            addToBufferList(ps, ref tempBufferStationList);
                        }
                        else
                        {
                            ps.calculatedLine = ps.getFreeAreaAsPoly(ps.TopElevation, ps.TopElevation - lsi.IF_GetDicke(), null, tempSchichtung.IF_GetCutback());
                            addToBufferList(ps.createCopyChangedWidth(tempSchichtung.IF_GetCutback()), ref tempBufferStationList);
                        }

                        locTool.CreateCrossSectionAtStationValue(locTool.CreateCrossSectionCreationByPolyline(ps.calculatedLine, new GeoPoint(0, 0), ps.station.ToString(), 1)
                            , ps.station, getCS_type(ps), ps.PitWidth.leftWidth,ps.PitWidth.rightWidth);

                        // The copy is taken before TopElevation is lowered, so the next station is
                        // compared against this layer's top.
                        lastStationForOberbau = ps.createCopy();
                        ps.TopElevation = ps.TopElevation - lsi.IF_GetDicke();
                    }

                    bool ok = locTool.CreateTriangulation(false);

                    VolumenObjektSewer locVol = new VolumenObjektSewer(locTool.CurrentVolumeObject, Guid.NewGuid(), thisQuanType, nummer, entwaesserungsType.ToString(), TotalFinalizationReal);

                    solsaBex.garvotor_interface_DA11_lvPosition locLvPos = getLayerLVPos(lsi, item);
                    string OZ = "";
                    // Without an LV position the layer body gets no quantities and is added to
                    // neither list.
                    if (locLvPos != null)
                    {
                        OZ = locLvPos.IF_GetOZ();
                        AddRebPavementVol(ref locVol, pipeAxis3D.MiddleAxis, tempBufferStationList, thisMatName, OZ, locLvPos.IF_GetUnit(), thisQuanType, lsi.IF_GetFarbe(),this.kostentraegerStation);

                        if (cutFillType == cutOrFill.Aushub)
                        {//bei Aushub
                            AushubObjekte.Add(locVol);
                        }
                        else
                        {//bei Schütten
                            VerfuellObjekte.Add(locVol);
                        }
                    }
                    


                    double thicknessForPrulonge = lsi.IF_GetDicke();

                    idx++;
                }

                ii++;
            }

        }

        /// <summary>
        /// Moves the cost-bearer station onto the largest pavement start or end station that lies
        /// between 1 mm and 5 cm away from it. If changeCostStation is false, each new maximum is
        /// reported instead. For example, cost station 12.000 with boundaries 11.980 and 12.030
        /// becomes 12.030.
        /// </summary>
        public void testPitStations(bool changeCostStation)
        {
            // A cost station below 1 mm is treated as unset, and nothing is checked.
            if (kostentraegerStation < 0.001) { return; }
            // The old value is kept as text for the info message, because kostentraegerStation may
            // change below.
            string c = Math.Round(kostentraegerStation, 3).ToString();

            double maxstat = double.MinValue;
            bool stationOk = false;
            //Schachtflanken testen
            stationOk = findNearPitStationsByList(AushubOberbau, ref maxstat, true, !changeCostStation);
            // The fill list is always searched too, since maxstat must cover both lists. A hit in
            // either list sets stationOk.
            if (findNearPitStationsByList(EinbauOberbau, ref maxstat, false, !changeCostStation))
            {
                if (false == stationOk)
                {
                    stationOk = true;
                }
            }

            if (stationOk && changeCostStation)
            {
                kostentraegerStation = maxstat;
                GARVOTOR_errorList._Instance.addInfo(ToString() + " Die hinterlegte Station von " + Math.Round(maxstat, 3).ToString() + " ist in der nächstliegenden Baugrubengrenze enthalten. Die neue Kostenträgerstation wurde von " +
                    c + " auf " + Math.Round(kostentraegerStation, 3).ToString() + " verschoben");
            }
        }

        private bool findNearPitStationsByList(System.Collections.Generic.List<solsaBex.garvotor_interface_oberbauten3D_sewerPavement> listToTest,
            ref double maxStat, bool isCut, bool showError)
        {
            bool found = false;
            double actStat = 0;
            string mssg = ToString() +" im Aushub";
            if (!isCut)
                mssg = ToString() + " im Einbau";



            foreach (garvotor_interface_oberbauten3D_sewerPavement sP in listToTest)
            {
                actStat = sP.GetStartStationValue();
                // found is set once any layer's start or end station test succeeds, so the
                // returned value reflects every pavement in the list, as maxStat does.
                found |= testSingleStation(actStat, ref maxStat,showError, mssg);

                // The end station is tested after the start station, and either hit makes the
                // result true.
                actStat = sP.GetEndStationValue();
                bool foundHelp = testSingleStation(actStat, ref maxStat, showError, mssg);

                if (false == found)
                {
                    if (foundHelp)
                        found = true;
                }
            }

            return found;


        }

        /// <summary>
        /// A station counts when its distance to the cost station is above 1 mm and below 5 cm. A
        /// distance of 1 mm or less does not count. maxStat is raised only by a larger station, and
        /// only such a raise produces the info message.
        /// </summary>
        private bool testSingleStation(double actStat, ref double maxStat, bool showError, string mssg)
        {
            bool stationOk = false;
            double solStation = Math.Abs(kostentraegerStation - actStat);
            if (solStation > 0.001)
            {
                if (solStation < 0.05)
                {
                    stationOk = true;
                    if (actStat > maxStat)
                    {
                        maxStat = actStat;

                        if (showError)
                        {
                            GARVOTOR_errorList._Instance.addInfo(mssg + " Stationsproblem: die Station '" + Math.Round(actStat, 3).ToString() +
                                "' wird verschoben nach '" + Math.Round(kostentraegerStation, 3).ToString() + "'");
                        }
                    }
                }
            }


            return stationOk;


        }



        /// <summary>
        /// filtert die Planumsstationen
        /// 1. der erste Wert kann der Planumswert sein, 2 letzter Wert also: entweder
        /// maximum > 0 diese machen
        /// maximum = 0 dann kann es auch 2 Werte== 0 geben wenn dieser vorkommt, also am Anfang und am Ende
        /// liste muss auf Sohlbreite getestet werden, sind beide gleich, dann letzten Wert löschen, sind sie nicht gleich, dann ist der letzte richtig
        /// </summary>
        private System.Collections.Generic.List<quantityObjAtStation> filterPlanumStations()
        {
            List<quantityObjAtStation> retList = new List<quantityObjAtStation>();



            //fülle Stationen ohne TBs
            for (int i = 0; i < quantityStationListCut.Count; i++)
            {
                // Exchange and pavement stations are dropped, and the remaining cut stations go
                // through width filtering.
                switch (quantityStationListCut[i].meaning)
                {
                    case TrenchStationMeanings.Exchange:
                        continue;
                    case TrenchStationMeanings.Pavement:
                        continue; ;
                }
                retList.Add(quantityStationListCut[i]);
            }

            //breiten gleich
            List<quantityObjAtStation> retListHelper = filterSameWidth(retList);

            // An empty filter result is returned as a new empty list.
            if (retListHelper.Count == 0)
            {
                return new List<quantityObjAtStation>();
            }
            return retListHelper;

        }

        #region Errors



        /// <summary>
        /// Starts from the station of the last pipe polygon point. Without an end manhole that
        /// value is returned. Otherwise it is pulled back to the chosen manhole reference. For
        /// example, end 25.0, diameter 1.0, wall 0.15 and working space 0.5 give 24.5 at the inner
        /// edge, 24.35 at the outer edge and 23.85 at the pit. Any other choice returns the end
        /// station.
        /// </summary>
        private double GetEndStation(ObjektLength objektlength)
        {
            double end = pipeAxis3D.PipePolygon.Last().vStation;
            if (endManhole == null) return end;
            if (objektlength == ObjektLength.Schachtmitte) return end;
            if (objektlength == ObjektLength.Schachtinnenkante) return end - endManhole.BasisDurchmesser / 2.0;
            if (objektlength == ObjektLength.Schachtaussenkante) return end - (endManhole.BasisDurchmesser / 2.0 + endManhole.Wandstaerke);
            if (objektlength == ObjektLength.Schachtbaugrube) return end - (endManhole.BasisDurchmesser / 2.0 + endManhole.Wandstaerke + endManhole.Arbeitsraum);
            return end;
        }
        #endregion
    }
}
