/*
 * Builds the quantity stations of a house-connection trench and fills them into the cut list
 * (isOld true) or the fill list. Stations come from the trench start, the vertices of the pipe
 * axis, interior soil-line vertices and pavement changes on the planum, and each one gets depths,
 * planum heights and trench widths. The methods share pipeAxis3D, the two station lists and the
 * planum polylines. setPitWidthOfSections needs at least two stations already in the list. The
 * file also derives pipe wall lines, axis heights, coordinates at stations, fitting keys, display
 * text and extents, handles interactive station picking, and refreshes the connection point
 * against the parent pipe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using ixderen.LineDataFunctions;
using zendaZa;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using sytaTec;
using dalbetia;
using fennoNor;
using GeometrieManager;
using gardeZo;

namespace WeldeLin
{
	public partial class GarvotorHausanschluss : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorHausanschluss>, IGlobalChangeable, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable
    {
        /// <summary>
        /// Adds one station at PitSub as the trench start, then one station per pipe-axis vertex
        /// from index 1 onward whose station is at or beyond pitStartCalc. Each station is added
        /// only when the depth lookup succeeds, and isOld chooses the cut list over the fill list.
        /// </summary>
        private void createPitSectionsByPipeGeometry(bool isOld)
        {
            {
                quantityObjAtStation qPoint = null;
                // The point is built before the depth lookup and is simply dropped if that lookup
                // fails.
                qPoint = new quantityObjAtStation(PitSub, getPitOrPipeElevationAtStation(PitSub, false),
                                                  TrenchStations.TrenchStationMeanings.TrenchStart);

                double depth, zSoil;
                // The soil elevation is written straight into the point's field through the out
                // argument, and the flag passed is true, as it is for the loop's vertices below.
                if (getPitDepthAndZSoilAtStation(PitSub, true, out qPoint.soilElevation, out depth, out zSoil))
                {
                    qPoint.setDepths(depth, zSoil);
                    qPoint.planumElevationCut = getPlanumElevationAtStation(PitSub, true);
                    qPoint.planumElevationFill = getPlanumElevationAtStation(PitSub, false);
                    qPoint.description = garvotor_LC.LCmsg(251379, ""); //"Stationsbeginn";
                    if (isOld)
                        quantityStationListCut.Add(qPoint);
                    else
                        quantityStationListFill.Add(qPoint);
                }
            }

            // Stays true for every vertex except the last, where it is switched to false just
            // before that vertex's depth lookup.
            bool zSoilByPipe = true;
            {
                // Starts at index 1, so vertex 0 never becomes a station here; the start is
                // covered by the PitSub station above.
                for (int i = 1; i < pipeAxis3D.PipePolygon.Count; i++)
                {
                    // Example: vertex stations 0, 1.5 and 4.0 with pitStartCalc 1.0 give stations
                    // for vertices 1 and 2, and vertex 2, being the last, becomes the trench end.
                    if (pipeAxis3D.PipePolygon[i].vStation >= pitStartCalc)
                    {
                        quantityObjAtStation qPoint = null;
                        if (i == (pipeAxis3D.PipePolygon.Count - 1))
                        {
                            // The end station is placed at pitEndCalc, while the depth and planum
                            // lookups below still use the vertex's own station.
                            qPoint = new quantityObjAtStation(pitEndCalc, 
                                                              getPitOrPipeElevationAtStation(pitEndCalc, false),
                                                              TrenchStations.TrenchStationMeanings.TrenchEnd);
                            qPoint.description = garvotor_LC.LCmsg(231297, ""); //"Stationsende";
                        }
                        else
                        {
                            qPoint = new quantityObjAtStation(pipeAxis3D.PipePolygon[i].vStation,
                                                               getPitOrPipeElevationAtStation(pipeAxis3D.PipePolygon[i].vStation, false)
                                                              , TrenchStations.TrenchStationMeanings.Kink);
                            qPoint.description = garvotor_LC.LCmsg(251406, ""); //"Kämpfer";
                        }

                        if (i == (pipeAxis3D.PipePolygon.Count - 1))
                        {
                            zSoilByPipe = false;
                        }
                        double depth, zSoil;
                        if (getPitDepthAndZSoilAtStation(pipeAxis3D.PipePolygon[i].vStation, zSoilByPipe, out qPoint.soilElevation, out depth, out zSoil))
                        {
                            qPoint.setDepths(depth, zSoil);
                            qPoint.planumElevationCut = getPlanumElevationAtStation(pipeAxis3D.PipePolygon[i].vStation, true);
                            qPoint.planumElevationFill = getPlanumElevationAtStation(pipeAxis3D.PipePolygon[i].vStation, false);
                            if (isOld)
                                quantityStationListCut.Add(qPoint);
                            else
                                quantityStationListFill.Add(qPoint);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a Kink station at each interior vertex of the top soil line, using the vertex X as
        /// its station. Unlike the pipe method, it sets no planum elevations and does not check for
        /// stations that already exist.
        /// </summary>
        private void createPitSectionsBySoilGeometry(bool isOld)
        {
            {
                quantityObjAtStation newStationPoint = null;

                // The bounds skip the first and last soil vertex, so a line with fewer than three
                // points adds nothing.
                for (int i = 1; i < topSoilLine.PL.Count - 1; i++)
                {
                    newStationPoint = new quantityObjAtStation(topSoilLine.PL[i].X, getPitOrPipeElevationAtStation(topSoilLine.PL[i].X, false), 
                                                               TrenchStations.TrenchStationMeanings.Kink);
                    double depth, zSoil;
                    if (getPitDepthAndZSoilAtStation(topSoilLine.PL[i].X, true, out newStationPoint.soilElevation, out depth, out zSoil))
                    {
                        newStationPoint.setDepths(depth, zSoil);
                        newStationPoint.description = garvotor_LC.LCmsg(231677, ""); //Knickpunkt Bodentiefen;
                        if (isOld)
                            quantityStationListCut.Add(newStationPoint);
                        else
                            quantityStationListFill.Add(newStationPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Findet einen existierenden Grabensektionspunkt bei Station
        /// </summary>
        /// <param name="station"></param>
        /// <param name="isOld"></param>
        /// <param name="existingStation"></param>
        /// <returns></returns>
        private bool IsExistingPitSection(double station, bool isOld, out quantityObjAtStation existingStation)
        {
            // A first entry near station zero (below 0.001) is matched with the wider tolerance
            // 0.002; after that, any entry within 0.0005 matches. Example: the list starts at
            // 0.0005 and the query is 0.0018; the difference of 0.0013 matches only through this
            // first rule.
            existingStation = null;

            List<quantityObjAtStation> staionList = GetStationList(isOld);

            if (staionList.Count > 0)
            {
                if (staionList[0].station < 0.001)
                {
                    if (Math.Abs(staionList[0].station - station) < 0.002)
                    {
                        existingStation = staionList[0];
                        return true;
                    }
                }
            }

            // Linear scan that returns the first entry within tolerance, in list order.
            foreach (quantityObjAtStation item in staionList)
            {
                if (Math.Abs(item.station - station) < 0.0005)
                {
                    existingStation = item;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the field's own list object, so anything added to the result lands in
        /// quantityStationListCut or quantityStationListFill.
        /// </summary>
        private List<quantityObjAtStation> GetStationList(bool isOld)
        {
            List<quantityObjAtStation> staionList;

            staionList = quantityStationListFill;
            if (isOld)
                staionList = quantityStationListCut;
            return staionList;
        }

        /// <summary>
        /// Bodentiefenberechnung nach lokalem Belag je nach Standard
        /// </summary>
        /// <param name="isOld"></param>
        private void createPitSectionsByPavement(bool isOld)
        {
            // Walks the interior planum vertices from PitSub onward and turns each one into a
            // Pavement station. A station already near that position is updated in place instead
            // of being duplicated.
            quantityObjAtStation newStationPoint = null;

            // The planum polyline matches the target list: the cut planum for isOld, the fill
            // planum otherwise.
            GeoObjectPolyline planum = planumCut;
            if (!isOld)
                planum = planumFill;

            double stat = 0;
            double depth = -1;
            double zSoil = -1;

            bool zSoilByPlanum = true;

            // Interior vertices only, so the neighbours at i-1 and i+1 always exist.
            for (int i = 1; i < planum.PL.Count - 1; i++)
            {
                if (planum.PL[i].X >= PitSub)
                {
                    // Two vertices with almost the same X form a vertical step. At the upper
                    // vertex the thickness is sampled in the middle of the previous segment, with
                    // the flag false. Example: X values 2.0, 3.5, 3.5, 6.0 at i=1 give stat 2.75.
                    if (Math.Abs(planum.PL[i].X - planum.PL[i + 1].X) < 0.002)
                    {
                        stat = (planum.PL[i - 1].X + planum.PL[i].X) / 2;
                        zSoilByPlanum = false;
                    }
                    else if (Math.Abs(planum.PL[i].X - planum.PL[i - 1].X) < 0.002)
                    {
                        stat = (planum.PL[i].X + planum.PL[i + 1].X) / 2;
                        zSoilByPlanum = true;
                    }
                    else
                    {
                        // An ordinary vertex also samples the thickness in the middle of the
                        // following segment.
                        stat = (planum.PL[i].X + planum.PL[i + 1].X) / 2;
                        zSoilByPlanum = true;
                    }
                    // Searches the same list this method adds to, so a station from the pipe or
                    // soil methods at this X is reused.
                    bool isExisting = IsExistingPitSection(planum.PL[i].X, isOld, out newStationPoint);
                    if (isExisting)
                    {

                    }
                    else
                    {
                        newStationPoint = new quantityObjAtStation(planum.PL[i].X, getPitOrPipeElevationAtStation(planum.PL[i].X, false),
                                                            TrenchStations.TrenchStationMeanings.OtherChange);
                    }
                    // With no point available, an error naming this connection and the station,
                    // formatted to three decimals, is logged and the vertex is skipped.
                    if (newStationPoint == null)
                        GARVOTOR_errorList._Instance.addError(ToString() + garvotor_LC.LCmsg(251451, "") +garvotorFormat.format(planum.PL[i].X, 3) + //Pflichtstation
                                                         garvotor_LC.LCmsg(251500, ""));//konnte nicht berechnet  werden, da kein Querprofil oder keine Station vorhanden

                    else if (getPitDepthAndZSoilAtStation(planum.PL[i].X, zSoilByPlanum, out newStationPoint.soilElevation, out depth, out zSoil))
                    {
                        newStationPoint.setDepths(depth, zSoil);
                        newStationPoint.description = garvotor_LC.LCmsg(251561, ""); //"Pavement Änderung";
                        // The meaning is set to Pavement even on a reused station that was created
                        // with a different meaning, such as Kink.
                        newStationPoint.meaning = TrenchStations.TrenchStationMeanings.Pavement;
                        if (isOld)
                        {
                            // Planum height is the soil elevation minus the pavement thickness at
                            // stat, the segment midpoint, not at the vertex itself. Example: soil
                            // 102.40 with thickness 0.60 gives 101.80.
                            newStationPoint.planumElevationCut = newStationPoint.soilElevation - GetPavementThicknesAtStation(stat, zSoilByPlanum, isOld);
                            if (!isExisting)
                                quantityStationListCut.Add(newStationPoint);
                        }
                        else
                        {
                            newStationPoint.planumElevationFill = newStationPoint.soilElevation - GetPavementThicknesAtStation(stat, zSoilByPlanum, isOld);
                            if (!isExisting)
                                quantityStationListFill.Add(newStationPoint);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// prüft, ob textstation der Defaultposition entspricht
        /// </summary>
        /// <returns></returns>
        internal bool IsDefaultStationPostion()
        {
            // The label counts as unplaced only when both coordinates are exactly zero.
            if (BeschriftungStation.X == 0 && BeschriftungStation.Y == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Leitungsgrabenabmessung einsetzen
        /// </summary>
        /// <param name="isOld"></param>
        private void setPitWidthOfSections(bool isOld)
        {
            // Each station's width comes from the mean depth of itself and the next station, and
            // the last station takes a copy of the pair before it. Example: depths 1.2, 1.6 and
            // 2.0 give widths for 1.4 and 1.8, and the third station copies the second station's
            // pair.
            WidthPair newWidthPair = null;
            List<quantityObjAtStation> staionList = quantityStationListCut;

            if (!isOld)
                staionList = quantityStationListFill;

            // With fewer than two stations the widths are left as they are.
            if (staionList.Count < 2)
                return;//brauch zwei Stationen

            for (int i = 0; i < staionList.Count; i++)
            {
                if (i < (staionList.Count - 1))
                {
                    staionList[i].PitWidth = getPitWidthPair(staionList[i].DepthCalc, staionList[i + 1].DepthCalc);
                    newWidthPair = staionList[i].PitWidth;
                }
                else
                    staionList[i].PitWidth = newWidthPair.createCopy();
            }

        }

        /// <summary>
        /// Raises a bottom height by half the diameter, treating durchmesser as millimetres.
        /// Example: 100.000 with 150 gives 100.075.
        /// </summary>
        public double getAxisHight(double zPit)
        {
            return zPit + durchmesser / 2000d;
        }

        /// <summary>
        /// Produces two lines parallel to the first axis segment, one at +90° and one at -90° from
        /// its direction, each offset by half the diameter. For the outer wall, two wall
        /// thicknesses are added to that diameter first.
        /// </summary>
        public void getPipeCoord(out GeoPoint pa1, out GeoPoint pe1, out GeoPoint pa2, out GeoPoint pe2, bool isAussenWand)
        {
            pa1 = new GeoPoint();
            pe1 = new GeoPoint();
            pa2 = new GeoPoint();
            pe2 = new GeoPoint();

            // Only the connecting point and the second axis point are used, so a bent axis is
            // represented by its first segment alone.
            GeoPoint3D paPoint = ConnectingPoint.createCopy();
            GeoPoint3D pePoint = PipeAxis3D.SecondPoint.createCopy();

            double offset = Durchmesser;

            if (isAussenWand)
                offset += wandstaerke * 2;

            double ninetyDegree = Math.PI / 2;

            // Example: Durchmesser 200 with wandstaerke 15 on the outer wall gives 230 mm, so 0.23
            // m, and each side is offset by 0.115.
            offset = offset / 1000;
            double dir = GeoTool.Get().CoordDirection(paPoint.X, paPoint.Y, pePoint.X, pePoint.Y);
            bool found1 = GeoTool.Get().CalculatePointVector(paPoint, offset / 2, dir + ninetyDegree, ref pa1);
            bool found2 = GeoTool.Get().CalculatePointVector(pePoint, offset / 2, dir + ninetyDegree, ref pe1);
            bool found3 = GeoTool.Get().CalculatePointVector(paPoint, offset / 2, dir - ninetyDegree, ref pa2);
            bool found4 = GeoTool.Get().CalculatePointVector(pePoint, offset / 2, dir - ninetyDegree, ref pe2);

        }

        /// <summary>
        /// Strecke um Längendifferenz verlängern bzw. verkürzen
        /// </summary>
        /// <param name="cV1"></param>
        /// <param name="cV2"></param>
        /// <param name="dist"></param>
        /// <param name="isEnd"></param>
        private void changeAxisLength(ref connVertex cV1, ref connVertex cV2, double dist, bool isEnd)
        {
            // Both vertices are copied into 3D points, the line between them is lengthened by dist
            // at the end (isEnd) or at the start, and the new coordinates are written back into
            // both ref vertices.
            GeoPoint3D p1 = new GeoPoint3D(cV1.X, cV1.Y, cV1.Z);
            GeoPoint3D p2 = new GeoPoint3D(cV2.X, cV2.Y, cV2.Z);

            if (isEnd)
            {
                bool success = GeoTool.Get().LineChangeLength3D(ref p1, ref p2, 0, dist);
            }
            else
            {
                bool success = GeoTool.Get().LineChangeLength3D(ref p1, ref p2, dist, 0);
            }

            cV1.X = p1.X;
            cV1.Y = p1.Y;
            cV1.Z = p1.Z;
            cV2.X = p2.X;
            cV2.Y = p2.Y;
            cV2.Z = p2.Z;
        }

        /// <summary>
        /// Returns copies of the pipe vertices raised from bottom to axis height. When
        /// kostentraegerStation is positive, an extra vertex at that station is added and the list
        /// is re-sorted with connVertex's own ordering.
        /// </summary>
        public List<connVertex> getPipeMiddleAxis()
        {
            List<connVertex> axis = new List<connVertex>();
            connVertex vert;
            foreach (connVertex var in PipeAxis3D.PipePolygon)
            {
                vert = var.createNewCopy();
                vert.Z = getAxisHight(vert.Z);

                axis.Add(vert);
            }

            if (kostentraegerStation > 0)
            {
                GeoPoint gp = new GeoPoint();
                getCoordAtStation(kostentraegerStation, ref gp);
                // The extra vertex uses the elevation lookup with true and adds DurchmesserM/2,
                // rather than going through getAxisHight.
                double hoehe = getPitOrPipeElevationAtStation(kostentraegerStation, true);

                connVertex vert1 = new connVertex(gp.X, gp.Y, hoehe + DurchmesserM / 2);
                vert1.vStation = kostentraegerStation;

                axis.Add(vert1);
                axis.Sort();
            }


            return axis;
        }

        public void setFormStueckID()
        {
            // Numbers the fittings 1..n in list order; getFormstByID relies on these IDs.
            int i = 1;
            foreach (formstuecke var in formstuckList)
            {
                var.ID = i;
                i++;
            }
        }

        public formstuecke getFormstByID(int id)
        {
            // Returns the first fitting with the ID, or null when none matches.
            foreach (formstuecke varFStk in formstuckList)
            {
                if (varFStk.ID == id)
                    return varFStk;
            }

            return null;
        }

        public void refreshElbowCoords()
        {
            // Recomputes each fitting's stored coordinate from its station along the current pipe
            // axis.
            foreach (formstuecke varFStk in FormstuckList)
            {
                getCoordAtStation(varFStk.Station, ref varFStk.gp);
            }
        }

        /// <summary>
        /// Koordinaten für eine Station berechnen
        /// </summary>
        /// <param name="station"></param>
        /// <param name="p"></param>
        public void getCoordAtStation(double station, ref GeoPoint p)
        {
            double angle = 0;

            // Same lookup as the overload below, with the angle discarded.
            getCoordAtStation(station, ref p, out angle);
        }

        public void getCoordAtStation(double station, ref GeoPoint p, out double angle)
        {
            angle = 0;
            double stat2D = 0;
            // The axis is refreshed before any station lookup.
            pipeAxis3D.refreshStationAndGetLength2D(ref stat2D);

            if (pipeAxis3D.hasEndPoint())
            {
                // A station beyond length3Dgeom is clamped to the end point's X and Y, with the
                // angle left at 0. This branch changes p in place, while the other replaces p with
                // the returned point.
                if (station > length3Dgeom)
                {
                    p.X = pipeAxis3D.EndPoint.X;
                    p.Y = pipeAxis3D.EndPoint.Y;
                    return;
                }
            }

            p = pipeAxis3D.getPointAtStation(station, out angle);
        }

        /// <summary>
        /// löscht Bodentausch aus Haltung
        /// </summary>
        /// <param name="eToDel"></param>
        /// <returns></returns>
        public bool deleteSoilExchange(GARVOTOR_soilExchange eToDel)
        {
            // Removes only the first entry that compares equal with == and stops there.
            for (int i = 0; i < bodenAustausch.Count; i++)
            {
                GARVOTOR_soilExchange eTest = bodenAustausch[i];

                if (eToDel == eTest)
                {
                    bodenAustausch.RemoveAt(i);
                    break;
                }
            }

            return false;
        }

        public override string ToString()
        {
            // Text is the type prefix, the number, then the owning pipe: haltung first, else
            // parentConnector, else the text for an unattached line. bezeichnung is appended when
            // it is not empty. Error messages elsewhere in this file embed this text.
            string res = garvotor_LC.LCmsg(242431, ""); //"Hausanschluss ";
            if (anschlussType == haTypeList.Strassenablauf)
                res = garvotor_LC.LCmsg(242440, "");      //"Strassenablauf ";

            res += nummer;
            if (haltung != null)
                res += garvotor_LC.LCmsg(251592, "") + haltung.Nummer;
            else if (parentConnector != null)
                res += garvotor_LC.LCmsg(251607, "") + parentConnector.Nummer; //Anschlussleitung von Nummer
            else
                res += garvotor_LC.LCmsg(251624, ""); //heimatlose Anschlussleitung

            if (bezeichnung != "")
                res += " " + bezeichnung;

            return res;
        }

        public void setAbzweigFromPipe()
        {
            // Acts only when there is no parent connector and a Haltung exists. For the three
            // listed materials the spigot takes the pipe material and keeps its type; any other
            // material makes the spigot type Anbohr. The comparison is against localized text.
            if (ParentConnector == null)
            {
                if (Haltung != null)
                {
                    if ((Haltung.Material == garvotor_LC.LCmsg(171590, "") || //Steinzeug
                        Haltung.Material == garvotor_LC.LCmsg(251655, "") ||
                        Haltung.Material == garvotor_LC.LCmsg(251662, ""))) //FUS
                    {
                        StutzenMaterial = Haltung.Material;
                        return;
                    }
                    stutzenType = formStueckTypeList.Anbohr;
                }
            }
        }


        public string createFormStueckKey(formStueckTypeList locType, 
            string specialTyp,
            double station = 0.0)
        {
            // Convenience overload that discards the material, manufacturer and diameter outputs.
            string result = "";
            string manufactor = "";
            int durchmesser = 0;

            return createFormStueckKey(locType, specialTyp,out result,out manufactor,out durchmesser, station);

        }

        public string createFormStueckKey(formStueckTypeList locType,
           string specialTyp,out string material, out string manufactor, out int durchmesser, 
           double station)
        {
            // Each case builds its key text and sets the matching material, diameter and
            // manufacturer outputs. A manufacturer is appended after " Hersteller " only when it
            // is not empty.
            string result = "";
            material = "";
            manufactor = "";
            durchmesser = 0;

            switch (locType)
            {
                case formStueckTypeList.Abzweig:
                    // haltung is used only when there is no parentConnector, and its Breite is
                    // truncated to int. Example: Breite 300.0 with durchmesser 150 gives "…300/150
                    // <material>".
                    if ((parentConnector == null) && (haltung != null))
                    {
                        result = garvotor_LC.LCmsg(251671, "") + haltung.Breite.ToString() + "/" +//SPALTEN-Bezeichnung
                                   this.durchmesser.ToString() + " " + haltung.Material;
                        material = haltung.Material;
                        durchmesser = (int)haltung.Breite;
                        if (haltung.PipeManufactor != "")
                        {
                            result += " Hersteller " + haltung.PipeManufactor;
                            manufactor = haltung.PipeManufactor;
                        }
                    }
                    else if (parentConnector != null)
                    {
                        result = garvotor_LC.LCmsg(251671, "") + parentConnector.Durchmesser.ToString() + "/" + //SPALTEN-Bezeichnung
                                  this.durchmesser.ToString() + " " + parentConnector.Material;
                        material = parentConnector.Material;
                        durchmesser = parentConnector.Durchmesser;
                        if (parentConnector.PipeManufactor != "")
                        {
                            result += " Hersteller " + parentConnector.PipeManufactor;
                            manufactor = parentConnector.PipeManufactor;
                        }

                    }
                    break;
                // A branch on this connection uses its own diameter and material.
                case formStueckTypeList.AbzweigAnschl:
                    result = garvotor_LC.LCmsg(251671, "") + this.durchmesser.ToString() + " " + this.material;//SPALTEN-Bezeichnung
                    material = this.Material;
                    durchmesser = this.Durchmesser;
                    if (PipeManufactor != "")
                    {
                        result += " Hersteller " + pipeManufactor;
                        manufactor = pipeManufactor;
                    }
                    break;
                case formStueckTypeList.Anbohr:
                    // Without haltung this returns "" at once, so the cost suffix below is skipped
                    // too.
                    if (haltung == null)
                        return "";
                    result = garvotor_LC.LCmsg(251694, "") + this.durchmesser.ToString() + " " + stutzenMaterial +//SPALTEN-Bezeichnung
                               garvotor_LC.LCmsg(251729, "") + haltung.Breite.ToString() + " " + haltung.Material;//SPALTEN-Bezeichnung SPALTEN-Bezeichnung
                    material = haltung.Material;
                    durchmesser = (int)haltung.Breite;

                    if (PipeManufactor != "")
                    {
                        result += " Hersteller " + pipeManufactor;
                        manufactor = pipeManufactor;
                    }
                    break;
                case formStueckTypeList.werkseitig:
                    result = garvotor_LC.LCmsg(251746, "") + this.durchmesser.ToString() + " " + stutzenMaterial;//SPALTEN-Bezeichnung
                    material = stutzenMaterial;
                    durchmesser = this.durchmesser;
                    if (PipeManufactor != "")
                    {
                        result += " Hersteller " + pipeManufactor;
                        manufactor = pipeManufactor;
                    }
                    break;
                // The bend text starts with the caller's specialTyp, such as an angle label.
                case formStueckTypeList.bogen:
                    result = specialTyp + garvotor_LC.LCmsg(251791, "") + this.durchmesser.ToString() + " " + this.material;//SPALTEN-Bezeichnung
                    material = this.Material;
                    durchmesser = this.durchmesser;
                    if (PipeManufactor != "")
                    {
                        result += " Hersteller " + pipeManufactor;
                        manufactor = pipeManufactor;
                    }
                    break;
                case formStueckTypeList.redStueck:
                    // A reducer's key is just specialTyp plus any manufacturer.
                    result = specialTyp;
                    material = this.Material;
                    durchmesser = this.durchmesser;
                    if (PipeManufactor != "")
                    {
                        result += " Hersteller " + pipeManufactor;
                        manufactor = pipeManufactor;
                    }

                    break;
                // Other fitting types get an empty key, apart from a possible cost suffix.
                default:
                    break;
            }

            // When a cost carrier applies at the station, " bei " and its basis text are appended
            // to every key type that reaches this point.
            Guid guid = GetSignificantCostID(station);

            if(guid != Guid.Empty)
              result += " bei " + sytaTec.Kostentraeger._Instance.FindBasis(guid);

            return result;
        }


        /// <summary>
        /// setzte Entwässerungstyp der über DB-Abfrage ermittelt wird
        /// </summary>
        /// <param name="externType"></param>
        public void SetEntwaesserungsTypeISYBAU(entwTypeList externType)
        {
            this.entwaesserungsType = externType;
        }

        /// <summary>
        /// Setzen des Entwässerungstyps nach von Bestehende Objektzeigern ermitteln
        /// </summary>
        public void SetEntwaesserungsType()
        {
            // The drainage type comes from Haltung first, then parentConnector, and defaults to
            // Regenwasser when neither exists.
            if (Haltung != null)
            {
                this.entwaesserungsType = Haltung.GetDewateringTypeParent();
            }
            else if (parentConnector != null)
            {
                entwaesserungsType = parentConnector.entwaesserungsType;
            }
            else
            {
                entwaesserungsType = entwTypeList.Regenwasser;
            }

        }

        /// <summary>
        /// Elementebereich berechnen und zoomen
        /// </summary>
        public void zoomToMe()
        {
            ZoomToMe(true, true);
        }

        public override void SetExtends(bool clearExtends)
        {
            // Works on the shared extents object of WeldeLin.Get(). With clearExtends it is reset
            // before extending, so a missing point throws after the reset. Only the X and Y of the
            // connecting point and end point are added.
            GeoExtents ext = WeldeLin.Get()._Extends;

            if (clearExtends)
                ext.Init();
            if (pipeAxis3D.ConnectingPoint == null || EndPoint == null)
                throw new NullReferenceException(garvotor_LC.LCmsg(251811, "")); //Leitung hat keine Punkte ???

            ext.ExtendByCoord(pipeAxis3D.ConnectingPoint.X, pipeAxis3D.ConnectingPoint.Y);
            bool success = ext.ExtendByCoord(this.EndPoint.X, this.EndPoint.Y);

        }

        public override IEnumerable<InterfacePointBase> GetCheckPoints()
        {
            // The check points are exactly the connecting point and the end point, in that order.
            return new List<InterfacePointBase>
                       {
                           pipeAxis3D.ConnectingPoint,
                           this.EndPoint
                       };
        }

        public bool isConnToEdit()
        {
            // In edit mode a message is shown and false is returned; otherwise true.
            if (isEditMode)
            {
                DialogResult message = garvotorMessageBox.ShowMessage(garvotor_LC.LCmsg(251898, ""),
                               garvotor_LC.LCmsg(11130, ""), null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Berechnet die Grabenbreite im dem der Rohrdurchmeseer berücksichtigt wird
        /// Ist aber noch ungenau, weil die Breite der Ausleger nicht mitberücksichtig wird
        /// Zwar auch über den Rohrdurchmesser schätzen, weil sonst die Breitenfunktion rückwärts gehen muss um 
        /// die Ausleder zu ermitteln.
        /// </summary>
        /// <returns></returns>
        public double getMidWidth()
        {
            // Start depth is the connecting point's ground height minus its point Z, and end depth
            // is the end ground height minus HoeheSohleEnde. In planum mode both are corrected at
            // stations 0 and haLaenge2D. Example: 1.20 and 1.80 give the width for 1.50.
            if (EndPoint == null)
                return 0;

            double  t1 = pipeAxis3D.ConnectingPoint.GelHoehe - pipeAxis3D.ConnectingPoint.Punkt.Z;
            double t2 = EndPoint.GelHoehe - HoeheSohleEnde;


            if (excavationModePlanum)
            {
                t1 = getDepthCalcNew(t1, 0,true);
                t2 = getDepthCalcNew(t2, haLaenge2D,false);
            }

            return getPitWidth(t1, t2);
        }

        public double getPitWidth(double t1, double t2)
        {
            // Both depths are averaged into a single depth for the width lookup.
            return getPitWidth((t1 + t2)/2);
        }

        public double getPitWidth(double t1)
        {
            return GetPitWidthPair(t1).TotalWidth;
        }

        public WidthPair getPitWidthPair(double t1, double t2)
        {
            return GetPitWidthPair((t1 + t2) / 2);
        }

        public WidthPair GetPitWidthPair(double t1)
        {
            // Without norm width the fixed haGrabenbreite is used. Otherwise the configured
            // standard decides, and the default branch reads the standards table.
            if (!IsNormWidth)
                return new WidthPair(haGrabenbreite);

            if (WeldeLin.Get().PitWidthDef == PitWidth.EuroNorm)
                return GetPitWidthEuroNorm(t1, AussenDurchmesserInM, this.durchmesser, 0, false, false, 0.0);
            // The outer diameter in metres is turned into whole millimetres by truncation, for
            // example 0.2359 becomes 235.
            if (WeldeLin.Get().PitWidthDef == PitWidth.OeNorm)
                return GetPitWidthOeNorm(t1, (int)(AussenDurchmesserInM*1000), false, false, 0.0);

            WidthPair trenchWidth = WeldeLin.GetTrenchWidthByStandards(this.durchmesser, this.material, t1, false);
            // A total width of zero or less from the table counts as no result, so an error is
            // logged and the code falls back to haGrabenbreite.
            if ( trenchWidth.TotalWidth > 0)
                return trenchWidth;

            GARVOTOR_errorList._Instance.addError(string.Format(garvotor_LC.LCmsg(251975, ""), WeldeLin.Get().PitWidthDef,
                                             haGrabenbreite));
            return new WidthPair(haGrabenbreite);
        }

        /// <summary>
        /// Oberkante Gelände einer Länge auf der Parent-Leitung
        /// </summary>
        /// <param name="stat"></param>
        /// <returns></returns>
        public double GetTopSoilAtStat_OfParent( double stat)
        {
            // Interpolates the ground linearly between the parent's start and end in proportion to
            // stat over the parent's 3D length, rounded to three decimals. Example: 100.0 to 101.0
            // over 20 m at stat 5 gives 100.25.
            return Math.Round((this.parentConnector.EndPoint.GelHoehe - 
                this.parentConnector.ConnectingPoint.GelHoehe)*
                (stat / this.parentConnector.getLength3D()) +
                this.parentConnector.ConnectingPoint.GelHoehe,3);
        }

        public bool getStationAtPointAsString(out string pickedStat, string userText)
        {
            double posStat = 0;
            pickedStat = "";
            // On cancel the text stays empty; otherwise it is the picked station with three
            // decimals.
            bool retVal = getStationAtPoint(out posStat, userText);
            if (retVal)
            {
                pickedStat = garvotorFormat.format(posStat, 3);
            }


            return retVal;
        }

        public bool getStationAtPoint(out double totalStat, string userText = "")
        {
            totalStat = 0;
            double x;
            double y;

            GeoPoint3D tmpGPoint = new GeoPoint3D();

            // Opens an interactive context with the pipe-bottom polyline as the current line, so
            // dragging follows that line. The picked coordinate is rounded to three decimals and
            // the context is closed on both paths.
            GIglobal = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext(false);

            CommonDataNamedLine testWLine = new CommonDataNamedLine();
            testWLine.AddPolyline3D(pipeAxis3D.getPipeBottomAsPolyLine());
            baseModuleLineEdit._Instance.SetCurrentLine(testWLine);

            GIglobal.SetDraggingFunction(baseModuleLineEdit._Instance.CallDraggingMoveStation);
            
           GIglobal.DisplayText(userText);//Selektieren 

            if (GIglobal.InputCoord(false) == InputKind.InputCoord)
            {
                x = GIglobal.SelectedCoordX;
                y = GIglobal.SelectedCoordY;

                tmpGPoint.X = Math.Round(x, 3);
                tmpGPoint.Y = Math.Round(y, 3);
            }
            else
            {
                GIglobal.CloseContextOnly();
                return false;
            }

            GIglobal.CloseContextOnly();

            // The station is taken from the rounded X and Y, with Z left at 0.
            totalStat = pipeAxis3D.getStationAtCoord(tmpGPoint);
            return true;
        }

        public double getLength3D()
        {
            return pipeAxis3D.getLength3D();
        }
        public double getPipeLength3D()
        {
            // With an end manhole, half of its BasisDurchmesser is subtracted. Example: axis 12.0
            // with a base diameter of 1.0 gives 11.5.
            if (endManhole != null)
            {
                return pipeAxis3D.getLength3D() - (endManhole.BasisDurchmesser/2);
            }
            return pipeAxis3D.getLength3D();
        }

        public void setlength2D()
        {
            // Stores the 2D axis length that getMidWidth uses as the end station in planum mode.
            haLaenge2D = pipeAxis3D.getLength2D();
        }

        /// <summary>
        /// Aktualisirung für Verbindungsialog
        /// </summary>
        /// <param name="refreshCoord"></param>
        public void RefreshConnectingPoint2D(bool refreshCoord, bool changeStation = false)
        {
            // Does nothing without a Haltung and only shows a message when there is no connecting
            // point. Coordinates are refreshed only when there is no parentConnector.
            if (Haltung == null)
                return;

            if (PipeAxis3D.ConnectingPoint == null)
            {
                DialogResult message = garvotorMessageBox.ShowMessage(garvotor_LC.LCmsg(252098, ""), //Hausanschluss hat keine Verbindung
                                                             garvotor_LC.LCmsg(21084, ""), null);
                return;
            }

            GeoPoint gp = null;

                if (parentConnector == null)
                {
                    if (refreshCoord)
                    {
                        if (changeStation)
                        {
                            // With changeStation, the coordinate is where the first axis segment
                            // cuts Haltung, and the station is then recomputed from that point. On
                            // failure a message is shown and nothing is updated.
                            if (!Haltung.TryGetCoordByCut(ConnectingPoint, pipeAxis3D.GetFirstAfterConnPoint(), out gp))
                            {
                                DialogResult message1 = garvotorMessageBox.ShowMessage(garvotor_LC.LCmsg(252139, "") + ToString() + //Fehler bei:
                                    garvotor_LC.LCmsg(252186, ""), //Es konnte keine sinnvolle Koortinate bestimmt werden.Der HA hat die falsche Station auf der Hauptleitung,
                                    garvotor_LC.LCmsg(252249, ""), null); //Aktualisierung fehlerhaft

                                return;
                            }

                            this.Station = this.Haltung.GetStationBySidePoint(new GeoPoint3D(gp.X, gp.Y, 0));
                        }
                        else
                        {
                            // Without changeStation, the coordinate is read from Haltung at the
                            // connecting point's current station.
                            gp = Haltung.GetCoordByStation(PipeAxis3D.ConnectingPoint.Station);
                        }

                        bool success = PipeAxis3D.addOrUpdateConnectorPoint2D(gp);
                    }

                    // The parent pipe refreshes its link to this connection only when the axis has
                    // a second point.
                    if (pipeAxis3D.SecondPoint != null)
                    {
                        Haltung.RefreshConnectingPoint(this);
                    }
                }
        }

        /// <summary>
        /// Nach Verbindungs Dialog entweder Anschlusepunkt oder Endpunkt aktualisieren
        /// </summary>
        /// <param name="vertex"></param>
        public void actualisePoint2D(connVertex vertex)
        {

            // A connection vertex updates the connector point with its own ground height. An end
            // vertex updates the end point only when that point and its source exist, keeping the
            // old ground height, Z and source type and taking the vertex's station.
            if (vertex is connectionVertex)
            {
                bool success = PipeAxis3D.addOrUpdateConnectorPoint(vertex, ((connectionVertex)vertex).GelHoehe);
            }
            else if (vertex is endVertex)
            {
                if ((PipeAxis3D.EndPoint != null)&&(PipeAxis3D.EndPoint.vSource != null))
                {
                    bool success = PipeAxis3D.addOrUpdateEndPoint(vertex,
                                                                  PipeAxis3D.EndPoint.GelHoehe,
                                                                  PipeAxis3D.EndPoint.Z,
                                                                  vertex.vStation,
                                                                  PipeAxis3D.EndPoint.vSource.vType, 0);
                }
            }
        }

    }
}
