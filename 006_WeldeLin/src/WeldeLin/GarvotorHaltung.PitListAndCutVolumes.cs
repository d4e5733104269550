/*
 * Extends the pipe-section object with pit-range checks, copying and restoring of its pit
 * definition and pit-width lists, and the direction angles at either end of the pipe axis. It also
 * covers updating, refreshing and creating house connectors, interactive picking of pipe end
 * points, and building cut volumes. Create3DCutVolumes prunes and types the soil layers, stacks
 * one volume per layer upward from the pit bottom, then adds billing-limit layers clipped by
 * GetResultLayer, and finally the standard cut up to the top-soil profile.
 * savePipeHeightsAtStation has to capture heights before the pipe bottom changes, so
 * refreshConnectorHeights can shift connectors by the difference afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using solvino;
using fennoNor;
using valtenia.VectorGeometry;
using zendaZa.Interactive;
using solvino.CalleVia;


namespace WeldeLin
{
    /**
    * Haltungsstrecke in einem Gruppenprojekt
    */

    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>,
                              IRegenerateLocalGraphic, ICalleViaImportUpdatable, IGuidingLines

    {
        /// <summary>
        /// Diese Station ist nicht im Bereich der Haltung
        /// </summary>
        /// <param name="station"></param>
        /// <returns></returns>
        public bool isNOTInPipeRange(double station)
        {
            // A station before the pit start counts as outside only when manhole1 has no pit; a
            // manhole with a pit extends the range. Example: StartStatPit 2.0, station 1.5,
            // manhole1 without pit gives true; with a pit it falls through to the end check and
            // returns false.
            if (station < StartStatPit) 
                if (!manhole1.HasManholePit(false)) return true;

            if (station > EndStatPit)
                if (!manhole2.HasManholePit(false)) return true;

            return false;
        }

        public void createPitList()
        {
            // Replaces any existing width list with a fresh one bound to this pipe, so earlier
            // stations are dropped.
            listOfPitWidth = new pitWidthList(this);
        }

        /// <summary>
        /// The caller's list is not cleared: the createCopy result of each pit definition is
        /// appended and the same list is returned. setCopyOfPitList takes such a list back in.
        /// </summary>
        public List<pitDefinition> getCopyOfPitList(ref List<pitDefinition> tempList)
        {
            foreach (pitDefinition pd in pitList)
            {
                tempList.Add(pd.createCopy());
            }

            return tempList;
        }

        public void setCopyOfPitList(List<pitDefinition> tempList)
        {
            // An existing pitList is emptied and reused; incoming entries are added through
            // createCopy rather than by reference.
            if (pitList != null)
            {
                pitList.Clear();
            }
            else
            {
                pitList = new List<pitDefinition>();
            }
            foreach (pitDefinition pd in tempList)
            {
                pitList.Add(pd.createCopy());
            }
        }

        public pitWidthList getCopyOfPitWidthList()
        {
            // The copy is bound to this pipe like the original; the bool from addStation is not
            // evaluated.
            pitWidthList copyList = new pitWidthList(this);

            foreach (pitWidthStation pws in listOfPitWidth.StationList)
            {
                bool b = copyList.addStation(pws.createCopy());
            }

            return copyList;
        }

        public void setCopyOfPitWidthList(pitWidthList tempList)
        {
            // instancePitWidth guarantees a list before clearList, so this also works when
            // createPitList has never run.
            instancePitWidth();
            listOfPitWidth.clearList();

            foreach (pitWidthStation pws in tempList.StationList)
            {
                listOfPitWidth.addStation(pws.createCopy());
            }
        }

        public void instancePitWidth()
        {
            if (listOfPitWidth == null)
            {
                listOfPitWidth = new pitWidthList(this);
            }
        }

        public double getManholePitAngleStart()
        {
            // Direction of the first axis segment: from Haltungsanfang to the first intermediate
            // vertex, or straight to Haltungsende when the axis has no vertices.
            return GetPipeAxisFirstLine().GetDirectionAngle();
        }

        public GeoLine GetPipeAxisFirstLine()
        {
            var ln = default(GeoLine);
            ln = new GeoLine();
            ln.SP = (GeoPoint)this.Haltungsanfang;

            if (this._PipeAxis.VertexList.Count == 0)
            {

                ln.EP = (GeoPoint)this.Haltungsende;
            }
            else
            {

                // Only X and Y are written into ln.EP; Z is left as it is, which is enough for a
                // 2D direction angle.
                ln.EP.X = this._PipeAxis.VertexList[0].X;
                ln.EP.Y = this._PipeAxis.VertexList[0].Y;
            }

            return ln;
        }

        public double GetManholePitAngleEndReversed()
        {
            // Turns the direction of the last segment by π so it points from the pipe end back
            // along the pipe, then passes it through TrimAngle. Example: 0.5 rad becomes 3.6416
            // rad before trimming.
            double a = GetManholePitAngleEnd();
            a += Math.PI;
            return GeoTool.Get().TrimAngle(a);
        }

        public double GetManholePitAngleEnd()
        {
            return GetPipeAxisLastLine().GetDirectionAngle();
        }

        private GeoLine GetPipeAxisLastLine()
        {
            var ln = default(GeoLine);
            ln = new GeoLine();

            // Mirror of GetPipeAxisFirstLine: the segment starts at the last axis vertex, or at
            // Haltungsanfang when there are none, and always ends at Haltungsende.
            if (this._PipeAxis.VertexList.Count == 0)
            {

                ln.SP = (GeoPoint)this.Haltungsanfang;
            }
            else
            {

                ln.SP.X = this._PipeAxis.VertexList.Last().X;
                ln.SP.Y = this._PipeAxis.VertexList.Last().Y;
            }

            ln.EP = (GeoPoint)this.Haltungsende;

            return ln;
        }

        public double getManholePitAngleByObj(GarvotorSchacht s)
        {
            // Any manhole other than manhole1, including one not attached to this pipe, gets the
            // end angle.
            if (s.Equals(manhole1))
            {
                return getManholePitAngleStart();
            }

            else
            {
                return GetManholePitAngleEnd();
            }
        }

        public void savePipeHeightsAtStation(ref List<heightAtStation> stationHeigts)
        {
            heightAtStation h;

            // Records the current pipe bottom at each linked connector's station;
            // refreshConnectorHeights later compares against these values.
            foreach (var item in linkedConnectors)
            {
                h = new heightAtStation(getPipeBottomAtStation(item.Station), item);
                stationHeigts.Add(h);
            }
        }

        public void refreshConnectorHeights(List<heightAtStation> stationHeigts)
        {
            double d = 0;
            foreach (var item in stationHeigts)
            {
                // The connector Z moves by the change in pipe bottom. Example: saved 100.00, now
                // 99.80, so Z drops by 0.20; the connector's 3D pipe is then rebuilt.
                d = getPipeBottomAtStation(item.conn.Station);
                item.conn.ConnectingPoint.Z -= (item.oldHeight - d);
                item.conn.createREB_Pipe3D(false);
            }
        }

        /// <summary>
        /// Bestimmt die Rohrsohle an einer bestimmten Station der Haltung inkl. der Anpassung des Straßenaufbaus auf die tatsächliche OK Gelände
        /// wird verwendet für die Zuweisung von Hausanschlüssen an eine Haltung.
        /// </summary>
        /// <param name="stat"></param>
        /// <returns></returns>
        public double getPipeHeigths(double station, out double topSoil)
        {
            topSoil = 0;

            // Recomputes the top-soil and planum profiles so pitTopSoilOld reflects the current
            // state; if it is still null, 0 is returned and topSoil stays 0.
            createTopSoilAndPlanum();

            if (pitTopSoilOld == null) return 0;

            // Profile points hold station in X and elevation in Y. An exact match ends the loop;
            // otherwise the segment containing the station is interpolated linearly. Example: (10,
            // 100) and (20, 102), station 15 gives 100 + 2/10 × 5 = 101.
            for (int i = 0; i < pitTopSoilOld.PL.Count - 1; i++)
            {
                if (station == pitTopSoilOld.PL[i].X)
                {
                    topSoil = pitTopSoilOld.PL[i].Y;
                    break;
                }
                if (station > pitTopSoilOld.PL[i].X)
                {
                    if (station < pitTopSoilOld.PL[i + 1].X)
                    {
                        topSoil = pitTopSoilOld.PL[i].Y + (pitTopSoilOld.PL[i + 1].Y - pitTopSoilOld.PL[i].Y) / (pitTopSoilOld.PL[i + 1].X - pitTopSoilOld.PL[i].X) * (station - pitTopSoilOld.PL[i].X);
                    }
                }
            }

            // A zero result is treated as not found: stations at or beyond the last point take its
            // elevation, those at or before the first point take the first one. The last point is
            // not reached by the loop's exact-match test, so it is handled here.
            if (topSoil == 0)
            {
                int j = pitTopSoilOld.PL.Count - 1;
                if (station >= pitTopSoilOld.PL[j].X)
                {
                    topSoil = pitTopSoilOld.PL[j].Y;
                }
                else if (station <= pitTopSoilOld.PL[0].X)
                {
                    topSoil = pitTopSoilOld.PL[0].Y;
                }
            }

            // The pipe bottom is the return value; topSoil goes out rounded to three decimals.
            double pipebottom = getPipeBottomAtStation(station);
            topSoil = Math.Round(topSoil, 3);
            return pipebottom;

        }

        public void refreshDrainageMethodeConn()
        {
            {
                if (this.linkedConnectors.Count > 0)
                {

                    foreach (var conn in this.linkedConnectors)
                    {

                        // Re-determines each connector's drainage type and rebuilds its 3D pipe
                        // only when the type changed.
                        entwTypeList hOld = conn.entwaesserungsType;
                        conn.SetEntwaesserungsType();
                        if (conn.entwaesserungsType != hOld)
                        {
                            conn.createREB_Pipe3D(false);
                        }
                    }
                }
            }
        }

        public bool createConnectorSnag(GarvotorHausanschlussIsybauImport hA, bool isReduction, ref int newConnCounter)
        {
            GeoPoint plCoord = null;
            GeoPoint p1 = new GeoPoint();
            double alpha = 0;
            double beta = 0;

            double vStation = hA.Station;   // für die Info weiter unten        

            // hA.orientation Winkelbereich in Gon. Rechts sind das die Werte 1-6 (also über 0 und bis einschliesslich 6), links sind 7-15 Gon und geradeaus 0
            if (hA.orientation > 0)
            {
                // Orientation 0 leaves IsRight untouched; values up to 6 mean right, anything
                // above 6 means left.
                if (hA.orientation > 0 && hA.orientation <= 6)
                {
                    hA.IsRight = true;
                }
                else
                {
                    hA.IsRight = false;
                }
            }

            // With reduction the imported station is rescaled from the measured length to this
            // pipe's length, depending on the reference point type.
            if (isReduction)
            {
                if (hA.lengthMeasured > 0)
                {
                    // Pipe geometry is calculated first when Rohrlaenge is still 0, otherwise the
                    // scale factor would be 0.
                    if (Rohrlaenge == 0) CalcPipeGeometry();


                    if (hA.BezugspunktLage == 1)
                    {
                        // Reference type 1: the measured length runs between manhole centres, so
                        // both radii are added to the pipe length. Example: station 12, measured
                        // 40, diameters 1.0 each, Rohrlaenge 38, so 12 × 39 / 40 = 11.7.
                        var mH1Radius = this.Manhole1.BasisDurchmesser / 2.0d;
                        var mH2Radius = this.Manhole2.BasisDurchmesser / 2.0d;
                        var effPipeReduction = mH1Radius + mH2Radius + Rohrlaenge;
                        hA.Station = Math.Round(hA.Station * effPipeReduction / hA.lengthMeasured, 3);
                    }
                    else if (hA.BezugspunktLage == 2)
                    {
                        // Reference type 2: scaled to Rohrlaenge, then the lengthInManhole of the
                        // manhole where counting starts is added. Example: 20 × 36 / 40 = 18, plus
                        // 0.5 gives 18.5.
                        hA.Station = Math.Round(hA.Station * Rohrlaenge / hA.lengthMeasured, 3);

                        if (hA.IsInGARVOTORDirection) //From north-manhole to south or south towards north
                        {
                            hA.Station += this.manhole1.lengthInManhole;
                        }
                        else
                        {
                            hA.Station += this.manhole2.lengthInManhole;
                        }
                    }
                    else
                    {
                        // Any other reference type leaves the station unscaled and only writes an
                        // info entry.
                        GARVOTOR_errorList._Instance.addInfo(hA.Haltung.ToString() + "; SA-Station: " + garvotorFormat.format(vStation, 2) + " Haltungsbezugspunkt unbekannt: " + hA.BezugspunktLage.ToString() + ". Relativstation unverändert");
                    }

                    if (hA.IsInGARVOTORDirection)
                    {
                        GARVOTOR_errorList._Instance.addInfo(hA.Haltung.ToString() + "; SA-Station: " + garvotorFormat.format(vStation, 2) + " in GARVOTOR-Haltungsrichtung verändert auf " + garvotorFormat.format(hA.Station, 2));
                    }
                }
                else
                {
                    // A measured length of 0 or less skips scaling; the station keeps its imported
                    // value.
                    GARVOTOR_errorList._Instance.addError(hA.Haltung.ToString() + "; gemessene Haltungslänge nicht größer als 0. Umrechung nicht möglich bzw. löst ggf. Fehler aus.");
                }
            }


            if (!hA.IsInGARVOTORDirection)
            {
                // Stations counted against the pipe direction are mirrored, with or without
                // reduction. Example: haltungslaenge 50, station 18.5 becomes 31.5. vStation still
                // holds the imported value for the messages.
                hA.Station = Math.Round(haltungslaenge - hA.Station, 3);

                string mess;

                if (isReduction)
                {
                    mess = hA.Haltung.ToString() + "; SA-Station: " + garvotorFormat.format(vStation, 2) + ", Stationsumrechnung nach Reduzierung und Stationsumrechung entgegen der Haltungsrichtung erfolgt. Station neu: " + garvotorFormat.format(hA.Station, 2);
                }
                else
                {
                    mess = hA.Haltung.ToString() + "; SA-Station: " + garvotorFormat.format(vStation, 2) + ", Stationsumrechnung entgegen der Haltungsrichtung erfolgt. Station neu: " + garvotorFormat.format(hA.Station, 2);
                }
                GARVOTOR_errorList._Instance.addInfo(mess);
            }

            // Position SA auf der Haltung 
            plCoord = GetCoordByStation(hA.Station);

            // The pipe angle is taken in the counting direction of the import, so right and left
            // refer to that direction.
            if (!hA.IsInGARVOTORDirection)
            {
                alpha = this.HaltungsWinkelS2_S1;
            }
            else
            {
                alpha = this.HaltungsWinkelS1_S2;
            }

            if (hA.IsRight)
            {
                // Right subtracts π/2 and left adds π/2. Example: alpha 1.0 gives beta −0.5708 for
                // right and 2.5708 for left.
                beta = alpha - Math.PI / 2;         // rechts 90°, links 270
            }
            else
            {
                beta = alpha + Math.PI / 2;
            }

            // The new connector takes number, station (already converted), material and this pipe;
            // the diameter is truncated to an int.
            GarvotorHausanschluss iC = new GarvotorHausanschluss();
            iC.Nummer = hA.Nummer;
            iC.Bezeichnung = string.Empty;
            iC.Station = hA.Station;
            iC.Haltung = this;
            iC.Durchmesser = (int)hA.Durchmesser;
            iC.Material = hA.material;

            iC.ConnectingPoint.X = plCoord.X;
            iC.ConnectingPoint.Y = plCoord.Y;

            // p1 lies one unit from the connection point along beta and marks the connector's
            // direction away from the pipe.
            GeoTool.Get().CalculatePointVector(plCoord, 1, beta, ref p1);  // p1 Mittelpunkt des last-pick Punkts

            iC.EndPoint.X = Math.Round(p1.X, 3);                          // x und y sind .... ums verrecken nur relativ zum connecting Point
            iC.EndPoint.Y = Math.Round(p1.Y, 3);                          // sie gewinnen erst landläufige Bedeutung nach der Verschiebung der connecting pts (setConnectingPoints)


            // The drainage type is determined before the connector is registered.
            iC.SetEntwaesserungsType();

            // Registers the connector and increments the caller's counter; every path that reaches
            // the end returns true.
            WeldeLin.Get().AddConnector(iC);
            newConnCounter++;


            return true;
        }

        public bool PickPipeEnds()
        {
            GeoPoint tempPoint = null;
            double z = -999;
            // The interactive context is closed on every exit path below.
            graphicInteractiveContext context = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            bool newInput = true;

            // The prompt repeats as long as the user gives no input.
            while (newInput)
            {
                context.DisplayText("Anfangs- bzw. Endpunkt wählen oder Koordinate eingeben...");
                newInput = false;
                context.AddSelectionByType(typeof(InterfacePointBase));

                InputKind input = context.InputCoordAndSelect();
                if (input == InputKind.InputNothing)
                {
                    newInput = true;
                }
                else if (input == InputKind.InputNothing)
                {
                    try
                    {
                        InterfacePointBase ipb = (InterfacePointBase)context.SelectedObject;
                        tempPoint = new GeoPoint(ipb.X, ipb.Y);
                        if (ipb.Is3D) z = ipb.Z;
                    }
                    catch
                    {
                        context.CloseContext();
                        return false;
                    }

                }

                // A typed coordinate supplies only X and Y, so z stays at −999 and no height is
                // written.
                if (input == InputKind.InputCoord)
                {
                    tempPoint = new GeoPoint(context.SelectedCoordX, context.SelectedCoordY);
                }
            }


            if (tempPoint == null)
            {
                context.CloseContext();
                return false;
            }

            // The picked point replaces the end nearer to its manhole centre in 2D; a tie goes to
            // the pipe end.
            if (GeoTool.Get().CoordDistance2D(tempPoint.X, tempPoint.Y, manhole1.Schachtmitte.X, manhole1.Schachtmitte.Y) < GeoTool.Get().CoordDistance2D(tempPoint.X, tempPoint.Y, manhole2.Schachtmitte.X, manhole2.Schachtmitte.Y))
            {
                haltungsanfang.X = tempPoint.X;
                haltungsanfang.Y = tempPoint.Y;
                // A z above −999 comes only from a selected 3D point; the edit form then
                // recalculates bottom heights, false for the start and true for the end.
                if (z > -999)
                {
                    haltungsanfang.Z = z;
                    frmEditPipeDX.Get().updateBottomHeigths(false);
                }
            }
            else
            {
                haltungsende.X = tempPoint.X;
                haltungsende.Y = tempPoint.Y;
                if (z > -999)
                {
                    haltungsende.Z = z;
                    frmEditPipeDX.Get().updateBottomHeigths(true);
                }
            }
            context.CloseContext();
            // Redraws the temporary pipe so the moved end becomes visible.
            WeldeLin.Get().drawTempStandardPipe(this, true);
            return true;
        }


        public void setPipeCoordsBySpecialManhole(GarvotorSchacht manHole)
        {
            // Makes sure the pipe polylines exist before the centreline is intersected with the
            // manhole outline.
            testAndCreatePipePolylines();

            // Only when the centreline meets the manhole outline within 0.05 is the first meet
            // point used; otherwise the coordinates stay unchanged. Which end moves depends on
            // whether the manhole is manhole1.
            if (this.plCenter.GetMeetCounter(manHole.polyShape.Create2DPolyline(), 0.05d) > 0)
            {
                // Kontaktpunkt
                GeoObjectPolyline temp = new GeoObjectPolyline();
                int counter = plCenter.GetMeetPoints(manHole.polyShape.Create2DPolyline(), false, false, ref temp);

                if (manHole.Equals(manhole1))
                {
                    this.haltungsanfang.X = temp.PL[0].X;
                    this.haltungsanfang.Y = temp.PL[0].Y;
                }
                else
                {
                    this.haltungsende.X = temp.PL[0].X;
                    this.haltungsende.Y = temp.PL[0].Y;
                }
            }
        }

        /// <summary>
        /// Löscht alle Mengenobjekte einer Haltung
        /// </summary>
        public void clear3DQuantityObjects()
        {
            this.AushubObjekte.Clear();
            this.VerfuellObjekte.Clear();
            this.VerbauObjekte.Clear();
        }

        public bool TestCrossinglayers()
        {
            // One edge list per soil layer; layers without vertices are skipped.
            List<List<Edge>> lsts = new List<List<Edge>>();

            foreach (soilLayer sl in this.layerList)
            {
                if (sl.VertexList.Count == 0) continue;

                List<Edge> lst = clsSoilLayers.GetAsEdges(sl);
                lsts.Add(lst);
            }

            // Each layer's edges are tested against the edges of all other layers combined;
            // List.Equals compares references, so only the layer itself is excluded. Any
            // intersection returns false; true means no two layers cross.
            foreach (List<Edge> ll in lsts)
            {
                List<Edge> ll1 = ll;
                List<Edge> llRest = new List<Edge>();
                foreach (List<Edge> l2 in lsts)
                {
                    if (!ll1.Equals(l2))
                    {
                        llRest.AddRange(l2);
                    }
                }
                if (solvino.zalroRia.MeshMedic.IntersectsPoly(ll1, llRest)) return false;
            }

            return true;
        }

        public soilLayer GetLayerFromPitTopSoil(bool isFill = false, bool onlyPipeSection = true)
        {
            // The layer gets the standard-cut oZ for this pipe's dewatering type.
            soilLayer csl = new soilLayer(WeldeLin.Get().GetStandardCutOzPipe(this.GetDewateringTypeParent()), false);
            GeoObjectPolyline tempPitTopSoil = isFill ? this.pitTopSoilFill : this.pitTopSoilCut;
            string s = isFill ? "Auffüllung" : "Aushub";

            // A missing cut or fill profile throws, with a message naming which profile must be
            // updated first.
            if (null == tempPitTopSoil)
            {
                throw new Exception("Das Profil des " + s + " ist nicht verfügbar, bitte " + s + " vor der Mengenermittlung aktualisieren");
            }

            foreach (GeoPoint gp in tempPitTopSoil.PL)
            {
                // With onlyPipeSection, points outside StartStatPitCalc..EndStatPitCalc are
                // dropped, then the first and last kept vertices get exactly those stations. Their
                // elevations are not changed. Example: points at 2 and 47, bounds 1.5 and 48.5, so
                // stations become 1.5 and 48.5.
                if (onlyPipeSection)
                {
                    if (gp.X < this.StartStatPitCalc) continue;
                    if (gp.X > this.EndStatPitCalc) continue;
                }
                csl.addVertex(gp.X, gp.Y);
            }
            if (onlyPipeSection)
            {
                if (csl.VertexList.Count > 0)
                {
                    csl.VertexList[0].Station = this.StartStatPitCalc;
                    csl.VertexList.Last().Station = this.EndStatPitCalc;
                }
            }

            return csl;
        }

        public void create3DVolumes()
        {
            Create3DCutVolumes();
        }

        private List<soilLayer> GetLimitsAsLayers(soilLayer topLayer)
        {
            List<soilLayer> limitLayerListLocal = new List<soilLayer>();
            // One layer per billing limit from the LV for this depth and dewatering type, each
            // parallel to the top and lowered by that limit's maxDepth.
            double maxDepthStandardCut = GetMaxDepthStandardCut(topLayer);
            List<BillingLimit> limits = WeldeLin.Get().GetBillingLimitsFromLv(maxDepthStandardCut, this.GetDewateringTypeParent(), true);
            for (int i = 0; i < limits.Count; i++)
            {
                limitLayerListLocal.Add(CreateParallelLayerTop(topLayer, limits[i]));
            }
            return limitLayerListLocal;
        }

        private double GetMaxDepthStandardCut(soilLayer topLayer)
        {
            // The greatest top-minus-bottom depth, measured at the vertices of both layers. It
            // starts at double.MinValue and is returned as such when no station yields a nonzero
            // elevation. Example: top 102.0, bottom 99.5 at one station gives 2.5.
            double maxDepthStandardCut = double.MinValue;
            soilLayer bottomLayerStandardCut;

            // With no soil layers the pit bottom is the reference bottom; otherwise the last soil
            // layer is.
            if (this.LayerList.Count == 0)
            {
                bottomLayerStandardCut = new soilLayer("", false);
                bottomLayerStandardCut.VertexList.AddRange(this.GetPitBottomAsLayer().VertexList);
            }
            else
            {
                bottomLayerStandardCut = this.LayerList.Last();
            }

            if (bottomLayerStandardCut == null) { throw new Exception("Normaltiefe kann nicht bestimmt werden"); }

            //Deepeest cut depth bottom-top
            double depthTop = 0;
            double depth = 0;
            foreach (layerVertex item in bottomLayerStandardCut.VertexList)
            {
                depthTop = topLayer.getElevationAtStation(item.Station);
                // An elevation of 0 from getElevationAtStation is treated as no value and skipped.
                if (depthTop != 0)
                {
                    depth = depthTop - item.Elevation;
                    if (depth > maxDepthStandardCut)
                    {
                        maxDepthStandardCut = depth;
                    }
                }
            }
            //Deepeest cut depth top-bottom
            foreach (layerVertex item in topLayer.VertexList)
            {
                depthTop = bottomLayerStandardCut.getElevationAtStation(item.Station);
                if (depthTop != 0)
                {
                    depth = item.Elevation - depthTop;
                    if (depth > maxDepthStandardCut)
                    {
                        maxDepthStandardCut = depth;
                    }
                }
            }
            return (maxDepthStandardCut);
        }

        public bool CreateLayersByLimits(soilLayer topLayer)
        {
            // Previous limit layers are always cleared, but new ones are built only in
            // horizontal-cut mode. The return value tells Create3DCutVolumes whether limit volumes
            // follow. sortIndex continues after the soil layers.
            limitLayerList.Clear();
            int sortIndexStart = this.LayerList.Count;
            if (WeldeLin.Get().IsHorizontalCut)
            {
                List<soilLayer> slStandardList = GetLimitsAsLayers(topLayer);
                slStandardList.Reverse();
                foreach (soilLayer sl in slStandardList)
                {
                    sl.sortIndex = sortIndexStart;
                    sl.IsLimit = true;
                    this.limitLayerList.Add(sl);
                    sortIndexStart++;
                }
                return true;
            }
            return false;
        }

        private void Create3DCutVolumes()
        {
            // Pipes without their own trench get no cut volumes.
            if (!this.HasOwnTrench()) return;

            //Unsinnige vertizes da Schichten löschen
            for (int i = this.LayerList.Count - 1; i > -1; i--)
            {
                if (this.LayerList[i].VertexList.Count < 2)
                {
                    this.LayerList.RemoveAt(i);
                }
            }

            // OZ für Volumenberechnung bestimmen 
            for (int i = this.LayerList.Count - 1; i > -1; i--)
            {
                // Layers with a matching row get oZ for the dewatering type and isZulage. A value
                // that does not parse gives false; layers without a row keep their values.
                DataRow layerRow = WeldeLin.Get().GetLayerRow(this.LayerList[i].typeID);
                if (layerRow != null)
                {
                    this.LayerList[i].oZ = WeldeLin.Get().GetOZFromRowByType(layerRow, this.GetDewateringTypeParent());
                    bool isZulage;
                    bool isZulageSuccess = bool.TryParse(layerRow["isZulage"].ToString(), out isZulage);
                    this.LayerList[i].isZulage = isZulage;
                }
            }

            soilLayer topLayer = null;
            // The first soil layer's volume reaches down to the pit bottom and each later one down
            // to the previous layer, so LayerList is read bottom to top.
            soilLayer bottomLayer = this.GetPitBottomAsLayer();
            soilLayer topLayerStandardCut = GetLayerFromPitTopSoil(false, true);

            int volumeCounter = 0;
            List<areaAtStation> areaList = null;
            //Create Layer
            if (this.LayerList.Count > 0)
            {
                for (int i = 0; i < this.LayerList.Count; i++)
                {
                    topLayer = this.LayerList[i];
                    if (i > 0)
                    {
                        bottomLayer = this.LayerList[i - 1];
                    }
                    areaList = clsSoilLayers._Instance.CreateAreaList(this, topLayer, bottomLayer);
                    clsSoilLayers._Instance.CreateVolume(this, topLayer, areaList, cutTypes.layer);
                    volumeCounter++;
                }
                // The topmost soil layer becomes the bottom for the limit and standard-cut
                // volumes.
                bottomLayer = this.LayerList.Last();
            }

            if (this.CreateLayersByLimits(topLayerStandardCut))
            {
                soilLayer bottomLayerUpperLimit;
                // bottomLayer is replaced by the stretched copy that includes the crossing points,
                // and each limit volume then sits on the one below.
                List<soilLayer> limitLayer = GetResultLayer(bottomLayer, out bottomLayerUpperLimit);
                bottomLayer = bottomLayerUpperLimit;
                for (int i = 0; i < limitLayer.Count; i++)
                {
                    areaList = clsSoilLayers._Instance.CreateAreaList(this, limitLayer[i], bottomLayer);
                    clsSoilLayers._Instance.CreateVolume(this, limitLayer[i], areaList, cutTypes.standard);
                    bottomLayer = limitLayer[i];
                }
            }

            //Create standard cut layer
            topLayer = topLayerStandardCut;
            // The standard cut comes last, from the top-soil profile down to the current bottom,
            // with a fresh layerID.
            topLayer.sortIndex = this.LayerList.Count;
            topLayer.layerID = System.Guid.NewGuid();
            areaList = clsSoilLayers._Instance.CreateAreaList(this, topLayer, bottomLayer);
            clsSoilLayers._Instance.CreateVolume(this, topLayer, areaList, cutTypes.standard);

        }

        private List<layerVertex> GetCutPoints(soilLayer topLayer, soilLayer bottomLayerIn)
        {
            List<Edge> topEdgeList = clsSoilLayers.GetAsEdges(topLayer);
            List<Edge> bottomEdgeList = clsSoilLayers.GetAsEdges(bottomLayerIn);
            List<layerVertex> lst = new List<layerVertex>();

            // Every top edge is intersected in the station/elevation plane with every bottom edge,
            // and each hit is collected as a vertex.
            for (int i = 0; i < topEdgeList.Count; i++)
            {
                for (int j = 0; j < bottomEdgeList.Count; j++)
                {
                    valtenia.VectorGeometry.Point p = topEdgeList[i].IntersectXY(bottomEdgeList[j]);
                    if (p != null)
                    {
                        lst.Add(new layerVertex(p.X, p.Y));
                    }
                }
            }
            return lst;
        }

        private List<layerVertex> GetUpperPoints(soilLayer layer, soilLayer bottomLayer)
        {
            List<layerVertex> lst = new List<layerVertex>();
            // Keeps createCopy results of the vertices lying strictly above the other layer at the
            // same station; stations where that layer returns 0 are skipped.
            for (int i = 0; i < layer.VertexList.Count; i++)
            {
                layerVertex vertLayer = layer.VertexList[i];
                double bottomElev = bottomLayer.getElevationAtStation(vertLayer.Station);
                if (bottomElev != 0)
                {
                    if (vertLayer.Elevation > bottomElev)
                    {
                        lst.Add((vertLayer.createCopy()));
                    }
                }

            }
            return lst;
        }

        private List<soilLayer> GetResultLayer(soilLayer bottomLayer, out soilLayer bottomLayerOut)
        {
            // The bottom is stretched to StartStatPitCalc..EndStatPitCalc so crossings near the
            // pit ends are found.
            bottomLayerOut = bottomLayer.CreateCopy();
            bottomLayerOut.VertexList.First().Station = this.StartStatPitCalc;
            bottomLayerOut.VertexList.Last().Station = this.EndStatPitCalc;

            List<soilLayer> resultList = new List<soilLayer>();
            // Each result combines the limit's crossings with the bottom, the limit points above
            // the bottom and the bottom points above the limit, which is the higher of both lines.
            // A limit lying wholly below the bottom produces no points and is skipped. Crossings
            // are also merged into bottomLayerOut.
            foreach (soilLayer cl in this.limitLayerList)
            {
                soilLayer crossingPoints = new soilLayer(cl.oZ, cl.isZulage);
                List<layerVertex> lst = GetCutPoints(cl, bottomLayerOut);
                if (lst.Count > 0)
                {
                    crossingPoints.VertexList.AddRange(lst);
                    bottomLayerOut.VertexList.AddRange(lst);
                    bottomLayerOut.VertexList.Sort();
                }
                crossingPoints.VertexList.AddRange(this.GetUpperPoints(cl, bottomLayer));

                if (crossingPoints.VertexList.Count > 0)
                {
                    crossingPoints.VertexList.AddRange(this.GetUpperPoints(bottomLayer, cl));
                    crossingPoints.VertexList.Sort();
                    resultList.Add(crossingPoints);
                }
            }
            return resultList;
        }

        public soilLayer GetPitBottomAsLayer()
        {
            // Pit bottom profile from basePolyLineCalc, with X as station and Y as elevation.
            soilLayer csl = new soilLayer("", false);

            for (int i = 0; i < this.basePolyLineCalc.PL.Count; i++)
            {
                bool b = csl.addVertex(this.basePolyLineCalc.PL[i].X, this.basePolyLineCalc.PL[i].Y);
            }

            return csl;
        }

        public void delAllLayers()
        {
            this.LayerList.Clear();
        }

        /// <summary>
        /// Die aus dem Standardaufbau bestimmte OK Geländehöhe (TopLayer) wird für die Loimes-Kostentabelle um ein Stockwerk nach unten verschoben
        /// </summary>
        /// <param name="topLayer"></param>
        /// <returns></returns>
        public soilLayer CreateParallelLayerTop(soilLayer topLayer, BillingLimit limit)
        {
            // Each vertex keeps its station and is lowered by maxDepth; oZ and isZulage come from
            // the limit. Example: 101.20 with maxDepth 1.75 gives 99.45.
            soilLayer parallelLayer = new soilLayer(limit.oZ, limit.isZulage);
            foreach (layerVertex item in topLayer.VertexList)
            {
                parallelLayer.VertexList.Add(new layerVertex(item.Station, item.Elevation - limit.maxDepth));
            }
            return parallelLayer;
        }
    }
}
