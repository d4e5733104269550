/*
 * Lets the user drag and rotate a connection's label, draws the pipe and trench as a longitudinal
 * profile, and computes trench quantities and fitting counts. CalculateQuantities drives the
 * calculation: it clears earlier results, refreshes soil elevations and stations, builds cut
 * sections through IniPitValues, then fill sections, and derives volumes, support, cover, pavement
 * and shoring from them. The cut and fill section lists are shared fields; a flag of true selects
 * the cut list and false selects the fill list. drawProfileFromList recalculates quantities before
 * it draws. A cost-bearer station splits the connection into a public part and a private part.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using solvino;
using zendaZa;
using fennoNor;
using solvino.CalleVia;
using lorlaZa;
using static lorlaZa.graphicInteractiveGripTool;
using GeometrieManager;
using solsaBex;
using ObreDex;
using zalroRia;
using callator;

namespace WeldeLin
{
    public partial class GarvotorHausanschluss : weldelinObjekt, lorlaZa.garvotor_interface_drawable, dalbetia.dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorHausanschluss>, IGlobalChangeable, IRegenerateLocalGraphic, ICalleViaImportUpdatable
    {
        #region Graphic tools

        /// <summary>
        /// Runs in two phases that must use the same grip indices. On init it adds grip 0 for the
        /// station label, then either grips 5 and 6 (label position and rotation handle) or grips 7
        /// and 8 (offset points on the longest pipe segment). On close it writes each moved grip
        /// back to its field by that index.
        /// </summary>
        public void GripFunction(GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == CurrentFunctionDef.InitGripFunction)
            {
                SizeF textSize = kanalModuleInterface.GraficSoureSewerModule.MeasureText(WeldeLin.Get().ModuleOptions.TextHeightConnector, _ConnText);
                double halfTextLength = textSize.Width / 2;

                // In the default position grip 0 sits on the pipe at Station. If Haltung is null
                // the call is skipped, so xc and yc stay 0 and the grip is placed at the origin.
                if (IsDefaultStationPostion())
                {
                    double xc = 0, yc = 0, a;
                    Haltung?.GetCoordAndAngleAtStation(Station, out xc, out yc, out a);
                    grip.AddGripPoint(new GeoPoint(xc, yc), 0);
                }
                else
                {
                    grip.AddGripPoint(beschriftungStation, 0);
                }

                GeoPoint tempBeschriftung = new GeoPoint();

                // A positive X is taken to mean the label has already been placed. Otherwise the
                // grips are derived from the longest segment: grip 7 is offset sideways from the
                // segment midpoint by textOffset, and grip 8 is also moved half the text length
                // along the segment.
                if (beschriftung.X > 0)
                {
                    grip.AddGripPoint(Beschriftung, 5, Color.Red);
                    grip.AddGripPointRotationAngle(beschriftung, beschriftungWinkelRad, halfTextLength, 6);
                }
                else
                {
                    GeoTool gTool = GeoTool.Get();
                    GeoPoint offsetPoint = new GeoPoint();

                    GeoPoint segStart, segEnd;
                    getLongestPipeSegment(out segStart, out segEnd);

                    bool okMidPoint = gTool.CalculateMidPoint(segStart, segEnd, ref offsetPoint);

                    // The side-offset point is written into the offsetTextPoint field, so grip 7
                    // and the stored text point are the same value.
                    bool okOffset = gTool.GetPointOnLineBySideOffset(segStart, segEnd, offsetPoint, textOffset, ref offsetTextPoint);

                    bool okLenSide = gTool.GetPointOnLineByLengthAndSideOffset(segStart, segEnd, offsetPoint, halfTextLength, textOffset, ref tempBeschriftung);

                    grip.AddGripPoint(offsetTextPoint, 7);
                    grip.AddGripPoint(tempBeschriftung, 8);
                }
            }

            if (grip.gripTool.currentFunction == CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                foreach (var settingsGrips in grip.ChangedGrippoints)
                {
                    if (settingsGrips.index == 0)
                    {
                        beschriftungStation.X = settingsGrips.xcoord;
                        beschriftungStation.Y = settingsGrips.ycoord;
                    }
                    else if (settingsGrips.index == 5)
                    {
                        Beschriftung.X = settingsGrips.xcoord;
                        Beschriftung.Y = settingsGrips.ycoord;
                    }
                    else if (settingsGrips.index == 6)
                    {
                        // The label angle becomes the direction from the label point to the
                        // dragged handle, so only the handle's direction matters, not its
                        // distance.
                        beschriftungWinkelRad = GeoTool.Get().PointDirection(Beschriftung, settingsGrips);
                    }
                    else if (settingsGrips.index == 7)
                    {
                        GeoTool gTool = GeoTool.Get();
                        GeoPoint offsetPoint = new GeoPoint();

                        GeoPoint segStart, segEnd;
                        getLongestPipeSegment(out segStart, out segEnd);
                        // Moving grip 7 stores no point. It is turned back into a side offset and
                        // a lengthwise offset from the segment middle, so the label follows the
                        // segment if the pipe changes.
                        bool okOffset = gTool.GetSideOffsetByPointOnLine(segStart, segEnd, settingsGrips, out textOffset);

                        bool okOffsetQ = gTool.GetMiddleLengthwiseOffsetByPointOnLine(segStart, segEnd, settingsGrips, out textOffsetQuer);
                    }
                    else if (settingsGrips.index == 8)
                    {
                        // Placing grip 8 sets the label directly. With a positive X, the next init
                        // shows grips 5 and 6 instead of 7 and 8.
                        Beschriftung.X = settingsGrips.xcoord;
                        Beschriftung.Y = settingsGrips.ycoord;
                    }
                }
            }
        }

        public void RegenerateLocalGraphic()
        {
            WeldeLin.Get().drawNetWithoutRedrawAll();
        }

        /// <summary>
        /// Defaults to the straight line from ConnectingPoint to EndPoint. Once the 3D axis has
        /// inner points, the longest of its segments is used instead.
        /// </summary>
        private void getLongestPipeSegment(out GeoPoint longestSegmentStart, out GeoPoint longestSegmentEnd)
        {
            longestSegmentStart = ConnectingPoint;
            longestSegmentEnd = EndPoint;

            if (pipeAxis3D.innerPointCounter > 0)
            {
                GeoLine glg = pipeAxis3D.getMostLenSegment();
                longestSegmentStart = glg.SP;
                longestSegmentEnd = glg.EP;
            }
        }

        /// <summary>
        /// Exaggerates heights around the deepest point, which stays fixed. For example, z = 102,
        /// deepest = 100 and factor = 2 give (2 · 2) + 100 = 104.
        /// </summary>
        public double getZtransformed(double z, double deepest, double factor)
        {
            return ((z - deepest) * factor) + deepest;
        }

        /// <summary>
        /// Draws in station/elevation coordinates: pipe invert and crown, cut-section pit bottoms
        /// with labels, the planum and the ground line. The list is cleared first, so a null
        /// EndPoint leaves it empty.
        /// </summary>
        public void drawProfileFromList(localDisplayList GL, bool valuesHaveChanged, double factor)
        {
            GL.Clear();
            if (EndPoint == null)
            {
                return;
            }

            GL.AddBorderFillModes(true, false);
            Pen profileTextPen = WeldeLin.Get().getPenBySewerType(entwaesserungsType);
            GL.AddPenBrush(profileTextPen, Brushes.Black);
            GL.AddAdaptiveModesOff();

            this.CalculateQuantities();
            double deepest = pipeAxis3D.getDeepestZ();

            // A diameter of 0 is overwritten on the object itself, not just for drawing. The crown
            // line is the invert plus the diameter divided by 1000, so 150 adds 0.15.
            if (Durchmesser == 0)
            {
                Durchmesser = 100;
            }

            for (int i = 1; i < pipeAxis3D.PipePolygon.Count; i++)
            {
                GL.AddLine2D(pipeAxis3D.PipePolygon[i - 1].vStation,
                    getZtransformed(pipeAxis3D.PipePolygon[i - 1].Z, deepest, factor),
                    pipeAxis3D.PipePolygon[i].vStation, getZtransformed(pipeAxis3D.PipePolygon[i].Z, deepest, factor), 0.001);

                GL.AddLine2D(pipeAxis3D.PipePolygon[i - 1].vStation,
                    getZtransformed(pipeAxis3D.PipePolygon[i - 1].Z + (Durchmesser / 1000.0), deepest, factor),
                    pipeAxis3D.PipePolygon[i].vStation,
                    getZtransformed(pipeAxis3D.PipePolygon[i].Z + (Durchmesser / 1000.0), deepest, factor), 0.001);
            }

            GL.AddColorDef(Color.Brown);
            if (quantityStationListCut != null)
            {
                double pitY;
                double soilY;
                double textBottom = 0;
                // The loop starts at 1 and draws from the previous section's pit elevation to the
                // current one. textBottom is fixed from the first drawn section, 0.5 below its
                // pit, so every label hangs at the same height.
                for (int i = 1; i < quantityStationListCut.Count; i++)
                {
                    double stat = quantityStationListCut[i].station;
                    pitY = getZtransformed(quantityStationListCut[i].PitElevation, deepest, factor);
                    if (i == 1)
                    {
                        textBottom = pitY - 0.5;
                    }

                    double gelY = getZtransformed(quantityStationListCut[i].soilElevation, deepest, factor);
                    soilY = getZtransformed(quantityStationListCut[i - 1].PitElevation, deepest, factor);
                    GL.AddLine2D(quantityStationListCut[i - 1].station, soilY, stat, pitY, 0.001);
                    // Each label reads "station/ pit elevation" with two decimals. It is rotated
                    // 270 and joined to the pit point by a leader line.
                    string fullDescr = (garvotorFormat.format(stat, 2) + "/ " + garvotorFormat.format(quantityStationListCut[i].PitElevation, 2));
                    GL.AddText2D(fullDescr, stat, textBottom, 0.2, 270);
                    GL.AddLine2D(stat, pitY, stat, textBottom, 0.01);
                }
            }

            GL.AddColorDef(Color.Magenta);
            GeoObjectPolyline gg = null;
            if (planumCut != null)
            {
                // Only the points of the copy get the exaggerated Y before drawing.
                gg = planumCut.CreateCopy();
                foreach (GeoPoint gp in gg.PL)
                {
                    gp.Y = getZtransformed(gp.Y, deepest, factor);
                }

                GL.AddPolyline2D(gg);
            }

            GL.AddColorDef(Color.Green);
            // The ground line is straight, from the connecting point's ground height at station 0
            // to the end point's at haLaenge2D.
            gg = new GeoObjectPolyline();
            GeoPoint id = gg.AddPoint(0, getZtransformed(ConnectingPoint.GelHoehe, deepest, factor));
            gg.AddPoint(haLaenge2D, getZtransformed(EndPoint.GelHoehe, deepest, factor));

            GL.AddPolyline2D(gg);
        }

        #endregion Graphic tools

        #region methods

        /// <summary>
        /// Returns the pipe elevation itself when isPipe is set or excavation stops at the invert.
        /// Otherwise it returns the pit bottom: for example, 100.00 minus a dickeUnterSohle of 0.15
        /// gives 99.85.
        /// </summary>
        public double getPitOrPipeElevationAtStation(double stat, bool isPipe = false)
        {
            var pipeElev = pipeAxis3D.getPipeElevationAtStation(stat);
            if (isPipe)
            {
                return pipeElev;
            }

            // bei Reliningverfahren ohne Bodenaushub
            if (WeldeLin.Get().optIsAushubNurBisSohle)
            {
                return pipeElev;
            }

            return (pipeElev - dickeUnterSohle);
        }

        public bool addElevation(double stat, double elevation, bool isSort)
        {
            stationState state;
            return addElevation(stat, elevation, isSort, out state);
        }

        /// <summary>
        /// Rejects a station more than 1 mm beyond the 2D length (notInRange) or within 2 mm of an
        /// existing vertex (existing). Otherwise it rounds station and elevation to millimetres,
        /// locates the plan coordinate and adds the elevation to the axis. A negative station is
        /// not rejected here.
        /// </summary>
        public bool addElevation(double stat, double elevation, bool isSort, out stationState state)
        {
            state = stationState.ok;

            if (stat > PipeAxis3D.getLength2D() + 0.001)
            {
                state = stationState.notInRange;
                return false;
            }

            foreach (connVertex cv in pipeAxis3D.PipePolygon)
            {
                if (Math.Abs(cv.vStation - stat) < 0.002)
                {
                    state = stationState.existing;
                    return false;
                }
            }

            stat = Math.Round(stat, 3);
            elevation = Math.Round(elevation, 3);

            GeoPoint gLoc = new GeoPoint();
            getCoordAtStation(stat, ref gLoc);

            pipeAxis3D.addOnlyElevation(gLoc, stat, elevation, isSort);

            return true;
        }

        /// <summary>
        /// A height is accepted when it lies between ConnectingPoint.Z and HoeheSohleEnde, both
        /// ends included. Otherwise mssg names which bound failed.
        /// </summary>
        public bool testElevValue(double Height, out string mssg)
        {
            mssg = "";
            if (Height < ConnectingPoint.Z)
            {
                mssg = 246816.xl();
                return false;
            }

            if (Height > HoeheSohleEnde)
            {
                mssg =
                    246956.xl();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clamps the station to the range 0 to length3Dgeom and shows a message whenever it
        /// clamps. For example, -1 returns 0, and any value past the length returns the length.
        /// </summary>
        public double testElevStation(double stat)
        {
            if (stat < 0.0)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage((195888).xl(), 117.xl());
                return 0.0;
            }

            if (stat > length3Dgeom)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(247088.xl() + length3Dgeom + 196108.xl(), 117.xl());
                return length3Dgeom;
            }

            return stat;
        }

        /// <summary>
        /// Returns the depth of the cut section within 2 mm of the cost-bearer station. It returns
        /// 0 when there are no sections or none matches.
        /// </summary>
        public double getDepthAtKostentraegerStat()
        {
            if (quantityStationListCut == null)
            {
                return 0;
            }

            foreach (quantityObjAtStation qO in quantityStationListCut)
            {
                if (Math.Abs(qO.station - kostentraegerStation) < 0.002)
                {
                    return qO.Depth;
                }
            }

            return 0;
        }

        /// <summary>
        /// Leaves both section lists non-null and empty, so the creation steps can add to them
        /// without null checks.
        /// </summary>
        public void clear3DQuantityObjects()
        {
            AushubObjekte.Clear();
            VerfuellObjekte.Clear();
            VerbauObjekte.Clear();

            if (quantityStationListCut == null)
            {
                quantityStationListCut = new List<quantityObjAtStation>();
            }
            else
            {
                quantityStationListCut.Clear();
            }

            if (quantityStationListFill == null)
            {
                quantityStationListFill = new List<quantityObjAtStation>();
            }
            else
            {
                quantityStationListFill.Clear();
            }
        }

        public bool isSoilLevelExisting()
        {
            if (planumCut != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sorts the chosen list. When the trench has no extension at the start, sections before
        /// PitSub are dropped. Other holders of the field see the result because the list object
        /// itself is refilled.
        /// </summary>
        private void testQSandSort(bool isOld)
        {
            List<quantityObjAtStation> qoLoc = quantityStationListCut;
            if (!isOld)
            {
                qoLoc = quantityStationListFill;
            }

            qoLoc.Sort();

            List<quantityObjAtStation> newQOs = new List<quantityObjAtStation>();

            foreach (var qO in qoLoc)
            {
                if (GrabenverlaengerungAnfang == 0)
                {
                    if (qO.station < PitSub)
                    {
                        continue;
                    }
                }

                newQOs.Add(qO);
            }

            // The field list is refilled in place with the filtered sections.
            qoLoc.Clear();
            qoLoc.AddRange(newQOs);
        }

        /// <summary>
        /// Sections come from the limit rules first, then from breaks in pipe geometry, soil
        /// geometry and pavement. Sorting and filtering run before the cost station and pit widths
        /// are set, so those two steps work on the final ordered list.
        /// </summary>
        private void createQuantityStations(List<CalculationLimit> stationList, bool isOld)
        {
            foreach (CalculationLimit stl in stationList)
            {
                if (isOld)
                {
                    createPitSectionsbyRules(stl, quantityStationListCut, isOld);
                }
                else
                {
                    createPitSectionsbyRules(stl, quantityStationListFill, isOld);
                }
            }

            createPitSectionsByPipeGeometry(isOld);
            createPitSectionsBySoilGeometry(isOld);
            createPitSectionsByPavement(isOld);

            testQSandSort(isOld);
            createPitSectionCostStation(isOld);
            setPitWidthOfSections(isOld);
        }

        /// <summary>
        /// Builds the planum lines and both planum cut and fill, then the cut sections. It returns
        /// the limits so the caller can build the fill sections from the same list.
        /// </summary>
        public List<CalculationLimit> IniPitValues()
        {
            List<CalculationLimit> stationList = WeldeLin.Get().getStationsOfLimits(_isNormWidth);

            iniPlanumLines();
            createPlanumCutFill(true);
            createPlanumCutFill(false);

            createQuantityStations(stationList, true);

            return stationList;
        }

        /// <summary>
        /// Existing connections only get cleared lists, refreshed soil elevations and refreshed
        /// stations. Connections without their own pit get a warning but still get the pipe REB
        /// object, the planum and dewatering. Only connections with their own pit get sections and
        /// volumes.
        /// </summary>
        public void CalculateQuantities()
        {
            clear3DQuantityObjects();
            numericQuantities.Clear();

            RefreshSoilElevation();

            pipeAxis3D.refreshStations();
            if (!isExisting)
            {
                calcPitSub();
                setlength2D();

                if (HasOwnPit)
                {
                    List<CalculationLimit> stationList = IniPitValues();

                    pipeAxis3D.CreateMiddleAxis();

                    GeoObjectPolyline3D locAxis;
                    locAxis = createMiddleAxisCutFill();
                    CreatePavement(cutOrFill.Aushub);
                    CreateCut(locAxis);
                    // The same shoring sections are used for two calls, once with true and once
                    // with false.
                    List<quantityObjAtStation> quantityObjAtStations = getQuantStatTrenchShoring();
                    CreateTrenchShoring(quantityObjAtStations, WeldeLin.Get().optVerbaustaerke, true);
                    CreateTrenchShoring(quantityObjAtStations, WeldeLin.Get().optVerbaustaerke, false);

                    // The recess area is later used for the pipe cover, and the circle area for
                    // the pipe support.
                    double planumArea = quantityTools._Instance.GetAreaOfPipeRecess(AussenDurchmesserInM, durchmesser,
                        pipeID, ProfilePipeTypes.Kreis, out double circleArea);

                    // Fill sections are built only after the cut and shoring steps. The
                    // width-change flags are set on them before support and cover use them.
                    createQuantityStations(stationList, false);
                    setSuppotCoverStatFilter();

                    CreatePipeSupport(circleArea, out double backfillThickness, out double supportThickness);
                    CreatePipeCover(planumArea, backfillThickness, supportThickness);
                    CreateFill(locAxis);
                    CreatePavement(cutOrFill.Einbau);

                    // Soil exchange masses are computed only when exchange entries exist.
                    if (bodenAustausch.Count > 0)
                    {
                        CalcCutExCangeMasses(GetQuantStatExChange());
                    }
                }
                else
                {
                    GARVOTOR_errorList._Instance.addWarning(ToString() + 247209.xl());
                }

                createREB_Pipe3D(true);
                CreatePlanum();

                CreatePitDeWatering();
            }
        }

        /// <summary>
        /// False at a manhole or without a Haltung. Otherwise true if this connection is new, or if
        /// it is existing while its Haltung is not.
        /// </summary>
        public bool hasPipeBranch()
        {
            if (isAtManhole)
            {
                return false;
            }

            if (haltung == null)
            {
                return false;
            }

            if (!isExisting ||
                (isExisting && !haltung.IsExisting))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The first and last fill sections are always flagged. For each neighbouring pair whose
        /// total widths differ by more than 1 mm, both are flagged and the index skips ahead. For
        /// example, widths 1.0, 1.0, 1.2, 1.2 flag sections 1 and 2, plus 0 and 3 at the ends.
        /// </summary>
        private void setSuppotCoverStatFilter()
        {
            if (quantityStationListFill.Count > 1)
            {
                quantityStationListFill[0].hasFollowWidthChange = true;
                for (int i = 1; i < quantityStationListFill.Count - 1; i++)
                {
                    if (Math.Abs(quantityStationListFill[i].totalWidth - quantityStationListFill[i + 1].totalWidth) >
                        0.001)
                    {
                        quantityStationListFill[i].hasFollowWidthChange = true;
                        quantityStationListFill[i + 1].hasFollowWidthChange = true;
                        i++;
                    }
                }

                quantityStationListFill.Last().hasFollowWidthChange = true;
            }
        }

        /// <summary>
        /// Without a spigot or with a drilled one, the text combines the Haltung width (or the
        /// parent connector's diameter), this diameter and the Haltung material. The drilled and
        /// factory types then replace that text completely. oz is always filled.
        /// </summary>
        public string GetStutzenDescr(out string oz)
        {
            string beschriftung = "";
            if (Haltung != null)
            {
                if (stutzenType == formStueckTypeList.kein || (stutzenType == formStueckTypeList.Anbohr))
                {
                    if (ParentConnector == null)
                    {
                        beschriftung = 247339.xl() + Haltung.Breite + "/" + Durchmesser + " " + Haltung.Material;
                    }
                    else
                    {
                        beschriftung = 247339.xl() + ParentConnector.Durchmesser + "/" + Durchmesser + " " +
                                       Haltung.Material;
                    }
                }
            }

            if (stutzenType == formStueckTypeList.Anbohr)
            {
                beschriftung = 247356.xl() + Durchmesser;
            }
            else if (stutzenType == formStueckTypeList.werkseitig)
            {
                beschriftung = 247385.xl() + Durchmesser;
            }

            oz = WeldeLin.Get().GetSpigotOz(this);
            return beschriftung;
        }

        /// <summary>
        /// Every fitting is keyed as a bend, together with its description and station, to look up
        /// its OZ.
        /// </summary>
        public void setFormstueckOZ()
        {
            foreach (formstuecke fst in formstuckList)
            {
                string formKey = createFormStueckKey(formStueckTypeList.bogen, fst.Bezeichnung, fst.Station);
                fst.OZ = WeldeLin.Get().getOzByFormStKey(formKey);
            }
        }

        /// <summary>
        /// Mit Zähler pro Bezeichnung und BRZ-Ort
        /// </summary>
        public List<formstueckZaehler> getFormstueckList(exportD11Option expOption)
        {
            // Counts fittings grouped by description and location. privatePart takes only fittings
            // at or after a set cost station. notPrivatePart takes those before it, or all of them
            // when no cost station is set. Any other option takes everything.
            setFormstueckOZ();

            List<formstueckZaehler> boegen = new List<formstueckZaehler>();
            foreach (formstuecke f in formstuckList)
            {
                if (expOption == exportD11Option.privatePart)
                {
                    if (KostentraegerStation > 0.0001 && f.Station >= KostentraegerStation)
                    {
                        addToList(ref boegen, f.OZ, f, expOption);
                    }
                }
                else if (expOption == exportD11Option.notPrivatePart)
                {
                    if (KostentraegerStation > 0.0001)
                    {
                        if (f.Station < KostentraegerStation)
                        {
                            addToList(ref boegen, f.OZ, f, expOption);
                        }
                    }
                    else
                    {
                        if (KostentraegerStation < 0.0001)
                        {
                            addToList(ref boegen, f.OZ, f, expOption);
                        }
                    }
                }
                else
                {
                    addToList(ref boegen, f.OZ, f, expOption);
                }
            }

            return boegen;
        }

        /// <summary>
        /// A fitting with the same description and location as an existing entry adds its Anzahl to
        /// that entry. Otherwise a new entry starts with this fitting's OZ.
        /// </summary>
        private void addToList(ref List<formstueckZaehler> boegen, string oz, formstuecke f, exportD11Option expOption)
        {
            string brzFormat = getBrzOrtIDbrzFormat(f.Station);

            foreach (var item in boegen)
            {
                if (item.bezeichnung == f.Bezeichnung)
                {
                    if (item.brzOrtID == brzFormat)
                    {
                        item.counter = item.counter + f.Anzahl;
                        return;
                    }
                }
            }

            formstueckZaehler news = new formstueckZaehler(oz);
            news.bezeichnung = f.Bezeichnung;
            news.counter = f.Anzahl;
            news.oz = oz;
            news.brzOrtID = brzFormat;
            boegen.Add(news);
        }

        /// <summary>
        /// HelpValue  für Hohlraum darunter
        /// </summary>
        public QuantityContainer GetPipeZoneHelpValue(QuantityContainer quantity, quantityObjAtStation qO)
        {
            // Creates the deduction for the pipe zone below the fill. Under the
            // excavate-only-to-invert option it comes from the diameter and wall thickness (both
            // divided by 1000) and the thickness above the crown. Otherwise it is the cover
            // thickness at the section.
            QuantityContainer qHelp = quantity.CreateBaseCopy(QtoTypes.pipeZone);

            if (WeldeLin.Get().optIsAushubNurBisSohle)
            {
                qHelp.SetFormulas("1 * (D + 2*W + E)", WeldeLin.F(durchmesser / 1000.0) + "+" + WeldeLin.F(wandstaerke / 1000.0) + "+" +
                                                       WeldeLin.F(WeldeLin.Get().optDickeUeberScheitel));
            }
            else
            {
                double backFillStatThick = GetCoverThickness(qO, true, out string formulaValue, out string formula2);
                qHelp.SetFormulas(formula2, formulaValue);
                qHelp.SetFirstResult(backFillStatThick);
            }

            qHelp.D11CommentRow.position.ShortText = 225220.xl();

            return qHelp;
        }

        /// <summary>
        /// Creates one fill volume between sections qO1 and qO2. It builds a cross section at each,
        /// triangulates them, sets the formula for the unit and adds the result to kv3d. tool is
        /// replaced with a new instance for the caller.
        /// </summary>
        private void AddRebFillVolume(ref VolumenObjektSewer kv3d, ref VolumeWiederlagerTool tool,
            GeoObjectPolyline3D locAxis,
            quantityObjAtStation qO1, quantityObjAtStation qO2, string OZ, solvino.Einheiten.Einheit unit,
            bool isProlongation)
        {
            clsCalculationLink cl = GetCalculationValuesByStation(qO1.station);
            QuantityContainer qc = new QuantityContainer(OZ, unit, string.Format((247513).xl(), this),
                QtoTypes.Verfuellung, cl, false);
            qc.IsPrivate = IsPrivatePart(qO1.station);

            GeoObjectPolyline bq = null;
            string name = "";
            WidthPair width = null;

            width = qO1.GetMaxWidth(qO2);

            tool = new VolumeWiederlagerTool();
            tool.CreateAxisDataByPolyline3D(locAxis);

            name = 247554.xl() + nummer + 237524.xl() +
                   WeldeLin.F(qO1.station);
            tool.StartObjectCreation(name, Color.Brown, null);

            double stationValue = qO2.station;

            double stationValue2 = qO1.station;

            bq = qO1.getFillAreaAsPoly(width);
            // Shifts the section station by the trench extension at the start. For example, 3.0
            // with an extension of 0.5 gives 3.5.
            double stationAbsolut = qO1.station + GrabenverlaengerungAnfang;
            bool okCS1 = tool.CreateCrossSectionAtStationValue(
                tool.CreateCrossSectionCreationByPolyline(bq, new GeoPoint(0, 0), stationAbsolut.ToString(), 1),
                stationAbsolut, VolumeWiederlagerTool.crossSectionType.inner, qO1.PitWidth.leftWidth,
                qO1.PitWidth.rightWidth);
            if (!okCS1)
            {
                // A failed cross section is recorded as a local error, and the volume is still
                // created.
                addLocalError(qO1.station);
            }

            bq = qO2.getFillAreaAsPoly(width);
            stationAbsolut = qO2.station + GrabenverlaengerungAnfang;
            bool okCS2 = tool.CreateCrossSectionAtStationValue(
                tool.CreateCrossSectionCreationByPolyline(bq, new GeoPoint(0, 0), stationAbsolut.ToString(), 1),
                stationAbsolut, VolumeWiederlagerTool.crossSectionType.inner, qO2.PitWidth.leftWidth,
                qO2.PitWidth.rightWidth);
            if (!okCS2)
            {
                addLocalError(qO2.station);
            }

            tool.CreateTriangulation(false);

            // Planum fill heights above the pit bottom, never below 0.
            double dY1 = Math.Max(qO1.planumElevationFill - qO1.PitElevation, 0);
            double dY2 = Math.Max(qO2.planumElevationFill - qO2.PitElevation, 0);

            QuantityContainer qHelp = null;
            if (unit == solvino.Einheiten.Einheit.m3 || unit == solvino.Einheiten.Einheit.t)
            {
                if (!isProlongation)
                {
                    double pipePartVol = 0;
                    double hFillHigh = qO2.FillBase - qO2.PitElevation;
                    // pipePartVol is still 0 here, so the volume is skipped when qO1 has no planum
                    // height and qO2's height does not exceed its fill base.
                    if (dY1 - pipePartVol < 0.0001 && dY2 - hFillHigh < 0.0001)
                    {
                        return;
                    }

                    qHelp = GetPipeZoneHelpValue(qc, qO1);

                    pipePartVol = qHelp.FirstResult;
                    // Length times (total width minus the mean planum height), minus the pipe
                    // zone. For example, L = 2, width 1.2 and heights 0.2 and 0.4 give 2 · 0.9 =
                    // 1.8 before the deduction. A prolongation has no pipe deduction.
                    qc.SetFormulas("1*(L)*((0.5*(hL+hR)) - h1 + 0.5*(" + WeldeLin.F(dY1) + "+" + WeldeLin.F(dY2) + ") - W)",
                        WeldeLin.F(qO2.station - qO1.station) + "*(" + WeldeLin.F(width.TotalWidth) + " - (" + WeldeLin.F(dY1) + "+" + WeldeLin.F(dY2) +
                        ")/2)-(" + WeldeLin.F(pipePartVol) + ")");
                }
                else
                {
                    qc.SetFormulas("1*(L)*((0.5*(hL+hR)) - h1 + 0.5*(" + WeldeLin.F(dY1) + "+" + WeldeLin.F(dY2) + "))",
                        WeldeLin.F(qO2.station - qO1.station) + "*(" + WeldeLin.F(width.TotalWidth) + " - (" + WeldeLin.F(dY1) + "+" + WeldeLin.F(dY2) +
                        ")/2)");
                }

                if (qc.IsWeight())
                {
                    qc.AddWeightFactor();
                }
            }
            else if (unit == solvino.Einheiten.Einheit.Stck)
            {
                // For pieces, the count is the section length.
                qc.AddSingleQuantity("Anzahl", qO2.station - qO1.station);
            }

            // Any semicolons in the value text become plus signs.
            if (qc.D11valueRow.strValue.Contains(";"))
            {
                qc.D11valueRow.strValue = qc.D11valueRow.strValue.Replace(";", "+");
            }

            // The pipe-zone help value is attached only when qO2 lies no more than 1 mm past the
            // pipe's end station.
            if (qO2.station <= pipeAxis3D.EndPoint.vStation + 0.001)
            {
                if (qHelp != null)
                {
                    qc.AddHelpValue(qHelp, solvino.Einheiten.Einheit.Stck);
                }
            }

            kv3d.AddCalcVolume(tool.CurrentVolumeObject, qc);
        }

        #endregion methods


        #region IGarvotorSpartenDataImportUpdatable

        /// <summary>
        /// Private only when a cost station of at least 1 mm is set and Station lies above it less
        /// 5 mm. For a cost station of 10.0, 9.996 is private and 9.99 is not.
        /// </summary>
        public bool IsPrivatePart(double Station)
        {
            if (kostentraegerStation < 0.001)
            {
                return false;
            }

            if (Station > kostentraegerStation - 0.005)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Selects the private or public cost bearer by the station's side of the cost station.
        /// </summary>
        public Guid GetSignificantCostID(double Station)
        {
            return GetSignificantCostBearerID(IsPrivatePart(Station));
        }

        /// <summary>
        /// Reads the ID from cLinkPrivate for the private part, otherwise from cLink.
        /// </summary>
        public override Guid GetSignificantCostBearerID(bool isPrivate = false)
        {
            if (isPrivate)
            {
                return cLinkPrivate.KtID;
            }

            return cLink.KtID;
        }

        /// <summary>
        /// Writes the ID to the same link that GetSignificantCostBearerID reads for that flag.
        /// </summary>
        public override void SetSignificantCostID(Guid IdToSet, bool isPrivate = false)
        {
            if (isPrivate)
            {
                cLinkPrivate.KtID = IdToSet;
            }
            else
            {
                cLink.KtID = IdToSet;
            }
        }

        #endregion IGarvotorSpartenDataImportUpdatable
    }
}
