using solsaBex;
using caldero;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using res = AchsManager.Properties.Resources;
using GeometrieManager;
using lorlaZa;
using ixderen.LayerFunctions;
using static dalnoRix.EQPAxisTool;
using talneRa;
using caltaBex;
using BralaVel;
using telsaLor;
using torvaRel;
using System.Windows.Forms;

namespace ellaLio
{
    #region properties

    public enum pavementDrawModeDef
    {
        Symbols, Lines3D, Volumes
    }

    #endregion
    public class ellaLio : garvotor_interface_drawable, garvotor_interface_bufferedDrawable, SerializationInterface
    {
        /// <summary>
        /// das Grossprofilobjet auf dem die Parameter the Profiles basiert
        /// </summary>
        garvotor_interface_oberbauten3D_oberbau pavementMain = null;

        polylineToolCut internalCutTool;

        /// <summary>
        /// horizon fot the planum
        /// </summary>
        isl_interface_dgmHorizon planumHorizon = null;

        /// <summary>
        /// horizon for surface
        /// </summary>
        isl_interface_dgmHorizon surfaceHorizon = null;

        Pen axisPen = new Pen(Color.Red);

        /// <summary>
        /// gibt an, wie the pavement by immer möglickeit darzustellen is
        /// auswahlmöglichen, nur die Emblem, nur Lnien, oder would dreidimensionalen Volumens would dreidimensionalen Volumens
        /// </summary>
        public pavementDrawModeDef pavementDrawMode = pavementDrawModeDef.Volumes;
        EQPTAxisDef internalAxis = null; //axisdefintion, generated about die Linienges would





        /// <summary>
        /// Buffer for the internal Draw logic
        /// </summary>
        DrawDataBuffer LocalDrawDataBuffer = new DrawDataBuffer();

        /// <summary>
        /// the internal interpretation of the polyline3d
        /// </summary>
        public CommonDataLineGroupBase lineGroup;

        /// <summary>
        /// the link on the given polyline
        /// </summary>
        private CommonDataLineLinkGUID lineLINK = null;

        #region publicProperties
        /// <summary>
        /// the given Polylinie3D would calculate for the Axis of the DGMObject and the Stationing
        /// </summary>
        public torvaRel.CommonDataNamedLine Line3D
        {
            get
            {
                return (lineLINK == null) ? null : lineLINK.GetOriginal();
            }
            set
            {
                // The link object is created only on first assignment, so the getter returns null
                // until a line has been set.
                if (lineLINK == null)
                    lineLINK = new CommonDataLineLinkGUID();

                lineLINK.SetLink(value);
                internalAxis = null;
            }
        }

        /// <summary>
        /// thickness of the Planums would centimetern
        /// </summary>
        private double planumThickness = 0.7;
        /// <summary>
        /// the Neigungge would the Sub Base
        /// </summary>
        private double planumMinSlopePercent = 2.5;
        /// <summary>
        /// the Querneigung would the roadways
        /// </summary>
        private double kinkSlopePercent = 4;
        /// <summary>
        /// gives of the profile kink once would the pavement on side or whether optimizing, therefore compensating
        /// would both sides
        /// </summary>
        private bool isKink = true;

        /// <summary>
        /// Querneigung would    the Fahrbahnen would Standardnorm
        /// </summary>
        public double PlanumSlope
        {
            get
            {
                return planumMinSlopePercent;
            }
            set
            {
                planumMinSlopePercent = value;
            }
        }

        /// <summary>
        /// the Neiguung would the Sub Base
        /// </summary>
        public double KinkSlope
        {
            get
            {
                return kinkSlopePercent;
            }
            set
            {
                kinkSlopePercent = value;
            }
        }

        /// <summary>
        /// wahr, whether Knick would einer Seit lagt, falsch wenn he would the Mitte einer Straße liegt
        /// </summary>
        public bool IsKink
        {
            get { return isKink; }
            set { isKink = value; }
        }

        /// <summary>
        /// the Dicke would the Sub Base im Meter
        /// </summary>
        public double PlanumThickness
        {
            get
            {
                return planumThickness;
            }
            set
            {
                planumThickness = value;
            }
        }

        /// <summary>
        /// the Profiles on that die Pavementdefinition beruht, um Neigungen, How would nd Breiten abzuleiten
        /// </summary>
        public solsaBex.garvotor_interface_oberbauten3D_oberbau PavementMain { get => pavementMain; set => pavementMain = value; }

        #endregion

        #region hilfsExports
        /// <summary>
        /// Buffer for the internal Stations computation logic
        /// </summary>
        DataTable axisStationTable = new DataTable();

        /// <summary>
        /// Name of the Pavement
        /// </summary>
        public string _Name = "";

        /// <summary>
        /// ToString Konvertierungsfkt. overloaded
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _Name;
        }
        Dictionary<string, garvotorTrack3D> trackDict = new Dictionary<string, garvotorTrack3D>();

        Dictionary<double, ellaLioStation> stationDict = new Dictionary<double, ellaLioStation>();

        List<stationLineDouble> stationLineList = new List<stationLineDouble>();

        public List<ellaLioStation> StationList
        {
            get
            {
                return stationDict.Values.ToList();
            }
        }

        public List<garvotorTrack3D> TrackList
        {
            get
            {
                return trackDict.Values.ToList();
            }
        }

        garvotorTrack3D mainLeft = new garvotorTrack3D(res.resImportIni3DPavmLeft, sideDefs.left);
        garvotorTrack3D mainRight = new garvotorTrack3D(res.resImportIni3DPavmRight, sideDefs.right);

        /// <summary>
        /// The two main tracks are registered under their resource names. rebuildLinkedData and
        /// deleteTrack rely on these entries.
        /// </summary>
        public ellaLio()
        {
            trackDict.Add(mainLeft.Name, mainLeft);
            trackDict.Add(mainRight.Name, mainRight);
        }
        #endregion

        /// <summary>
        /// Neigung der fahrbahn from Target line aus
        /// </summary>
        /// <param name="anglePercent">the Angle would which the road slopes</param>
        /// <returns>Winkel would man the Verrechnung benötigt</returns>
        public double leftAngleRAD(double anglePercent)
        {
            // The percent value is used directly as radians and added to π. For small slopes
            // tan(a) ≈ a, so 2.5% gives π + 0.025, where the exact angle is atan(0.025) ≈ 0.02499.
            // The error grows with steeper slopes.
            return (Math.PI + anglePercent / 100);
        }

        /// <summary>
        /// Neigung der Straße from Target line aus
        /// </summary>
        /// <param name="anglePercent">the Neigung der Straße</param>
        /// <returns>Winkel would man the Verrechnung benötigt</returns>
        public double rightAngleRAD(double anglePercent)
        {
            // This is the mirror of leftAngleRAD below the 2π direction. 2.5% gives 2π - 0.025.
            return (2 * Math.PI - anglePercent / 100);
        }

        #region serialization

        /// <summary>
        /// Read and write pass through the same sequence of calls, so fields may only be appended
        /// after the existing ones, and any reorder needs a new HandleVersion. Files already
        /// written with version 1 depend on this order.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddString(ref _Name);

            cb.AddDouble(ref planumThickness);
            cb.AddDouble(ref planumMinSlopePercent);
            cb.AddDouble(ref kinkSlopePercent);
            cb.AddBool(ref isKink);

            string pavementMainName = "";
            List<garvotorTrack3D> locTrackList = new List<garvotorTrack3D>();
            // In write mode the current tracks and the pavement name are collected. In read mode
            // the same call fills the empty list from the stream.
            if (cb.IsWriteMode())
            {
                locTrackList = getTrackList();
                if (pavementMain != null)
                    pavementMainName = pavementMain.Name;
            }
            cb.AddGenericObjectList(locTrackList);

            cb.AddString(ref pavementMainName);
            if (cb.IsReadMode())
            {
                // Errors while rebuilding tracks or resolving the pavement by name are swallowed,
                // so a loaded object may keep its constructor tracks or have no pavementMain.
                try
                {
                    reBuildDict(locTrackList);

                    // An empty name means no pavement was linked when the object was saved.
                    if (pavementMainName != string.Empty)
                        pavementMain = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_GetPavementByName(pavementMainName);
                }
                catch (Exception)
                {
                }
            }

            // This line returns the read link, so it must stay after the track data to keep the
            // stream order.
            lineLINK = cb.AddObjectNullable<CommonDataLineLinkGUID>(lineLINK);
            // lineGroup is derived from the link after every read or write and is not stored
            // itself.
            if (Line3D != null)
            {
                lineGroup = Line3D.ParentLinegroup;
            }
        }

        /// <summary>
        /// Helpfunktion generates one Track-List & the Track-Stations-List
        /// </summary>
        /// <returns>TrackList</returns>
        private List<garvotorTrack3D> getTrackList()
        {
            List<garvotorTrack3D> newList = trackDict.Values.ToList();

            return newList;
        }

        /// <summary>
        /// function for the serialization pombs the internal Dictionaries, and List wanted
        /// </summary>
        /// <param name="LocalTrackList">Array for all Tracks, a Track is list of the pavem Stations</param>
        private void reBuildDict(List<garvotorTrack3D> LocalTrackList)
        {
            // Tracks are keyed by name. A duplicate name in the list throws from Dictionary.Add,
            // which the serialization catch absorbs.
            trackDict.Clear();
            foreach (garvotorTrack3D loc3DTrack in LocalTrackList)
            {
                trackDict.Add(loc3DTrack.Name, loc3DTrack);
            }
        }

        public void rebuildLinkedData()
        {
            // Every station of every track is registered again in stationDict. setStation ignores
            // duplicates.
            foreach (garvotorTrack3D loc3DTrack in TrackList)
            {
                foreach (garvotorTrack3DStation loc3dS in loc3DTrack.TrackStationDict.Values)
                    setStation(loc3dS.StationValue);
            }
            // After deserialization the dictionary holds new track objects, so the two main fields
            // are re-bound by their resource names. A missing main track throws
            // KeyNotFoundException here.
            mainLeft = trackDict[res.resImportIni3DPavmLeft];
            mainRight = trackDict[res.resImportIni3DPavmRight];
        }
        #endregion
        #region Achsordinaten und Stationen Berechnung
        /// <summary>
        /// creates the internal axis from the given polyline
        /// </summary>
        private void iniAxisByLine()
        {
            internalAxis = new EQPTAxisDef();
            Line3D.AddLineDataToAxis(internalAxis);
        }

        /// <summary>
        /// searches the axis pint of the given station, and calculates the left and right wdth of the pavement
        ///
        /// </summary>
        /// <param name="atStation">the bezugstation</param>
        /// <param name="leftWidth">the left width in true horizontal distance</param>
        /// <param name="rightWidth">the right width n true horizontal distance</param>
        /// <param name="axisP">the found axis point as return value</param>
        /// <returns>the calculated left and right pavement point would the target station</returns>
        private GeoLine getAxisLine(double atStation, double leftWidth, double rightWidth, out GeoPoint axisP)
        {
            axisP = new GeoPoint();
            GeoLine retval = new GeoLine();
            // Without a linked line the empty line and the default axis point are returned. The
            // axis is built lazily on first use.
            if (lineLINK != null)
            {
                if (internalAxis == null)
                    iniAxisByLine();

                bool pant = internalAxis.CreateLineAtStationWithBiSection(
                atStation, leftWidth, rightWidth, ref retval, ref axisP);
            }

            return retval;
        }

        /// <summary>
        /// function tests whether a Polyline would newly placed.
        /// </summary>
        /// <returns></returns>
        private bool testInternalAxis()
        {
            // iniAxisByLine always assigns a new axis before it calls into Line3D, so the null
            // check below only triggers if that assignment did not happen.
            if (internalAxis == null)
            {
                iniAxisByLine();
            }

            if (internalAxis == null)
            {
                garvotorMessageBox.ShowMessage("es war kein Polygon zur Berechnung der Stationen und der Lage der Fahrbahnobjekts verfügbar!", "Data Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// this function searches first from the actual station the distance und
        /// deselected then from between looked below too requested with the distance found Z coordinate,
        /// and supplies an object of the type line-double back.
        /// this line would between Ursprungstation and found Z coordinate point
        /// </summary>
        /// <param name="atStation">the base station to calculate a point</param>
        /// <param name="leftWidth">the left width on the horizontal</param>
        /// <param name="rightWidth">the right width on the horizontal</param>
        /// <param name="axisP"></param>
        /// <returns>the calculated line, the Z point would in the Polyline is found</returns>
        private stationLineDouble getAxisCoordLine(double atStation, double midPointZ, double leftWidth,
            double rightWidth, GeoPoint axisP, GeoLine gLine)
        {
            // Only the axis point, the centre height and the side line are set here. The edge
            // heights are set by the caller.
            stationLineDouble retval = new stationLineDouble();

            if (lineLINK != null)
            {
                testInternalAxis();
            }

            retval.setMidPointPavemXY(axisP);
            retval.setMidPointPavemZ(midPointZ);
            retval.setsidePointsPavmXY(gLine);
            return retval;
        }

        /// <summary>
        /// this function satisfies a list of the keystations
        /// The keystations are defined as the least point of the polyline, the intersection point
        /// betweend two Polyliniesegmenten, and the point where the slope of a roadway changes
        /// </summary>
        /// <returns>List of the keystations</returns>
        private List<double> getCalcStations()
        {
            List<calcStation> locList = new List<calcStation>();
            //how for the Distanz has to become a point added would plumber-Maxima linie
            double plumbProvidedPointMinus = 0;
            //increments would with which steps a Punkt added Maxima would Strecke
            //beschreib
            double stationIncrement = 2;

            if (lineLINK != null)
                //Punkte added plumberen
                plumbProvidedPointMinus = Line3D.CalculateLength2D();

            double stp = 0.0;
            // Stations are sampled every 2.5 m of 2D length, starting at 0 and staying below the
            // length. A length of 10 gives 0, 2.5, 5 and 7.5.
            for (; stp < plumbProvidedPointMinus; stp += 2.5)
            {
                locList.Add(new calcStation(stp));
            }

            if (locList.Count > 0)
            {
                //only, if the Provider is present
                if (Math.Abs(plumbProvidedPointMinus - locList.Last().statVal) < 0.001)
                {
                    locList.Add(new calcStation(plumbProvidedPointMinus));
                }
            }

            //CALCULATION OF THE KEY POINT LIST
            stp = 0.0;
            // Each vertex after the first adds its cumulative distance along the line as a main
            // point, so breaks in the alignment always get a cross section. This loop reads Line3D
            // even when lineLINK is null.
            for (int i = 1; i < Line3D.VertexList.Count; i++)
            {
                stp += GeoTool.Get().PointDistance(Line3D.VertexList[i], Line3D.VertexList[i - 1]);
                calcStation newListEntry = new calcStation(stp);
                newListEntry.isMainPoint = true;
                locList.Add(newListEntry);
            }

            // Sorting merges the 2.5 m samples with the vertex stations. The thinning below
            // depends on ascending order, because it compares each entry only with its lower
            // neighbour.
            locList.Sort();
            //delete points if they are too close
            bool lastPointDel = false;
            // The thinning runs from the second-last entry down to index 1, so the first and the
            // last station are never removed. A non-main station that lies less than
            // stationIncrement (2) after its predecessor is removed. A main station that is too
            // close sets lastPointDel, and the next lower entry is removed instead, so vertex
            // stations are kept. Example: 0, 2.5, 5, 5.8 (vertex), 7.5. At i = 3, 5.8 - 5 = 0.8 <
            // 2 and 5.8 is a vertex, so the flag is set. At i = 2, station 5 is removed, which
            // leaves 0, 2.5, 5.8, 7.5.
            for (int i = locList.Count - 2; i > 0; i--)
            {
                if (lastPointDel)
                {
                    locList.RemoveAt(i);
                    lastPointDel = false;
                    continue;
                }
                if (locList[i].statVal - locList[i - 1].statVal < stationIncrement)
                {
                    if (locList[i].isMainPoint == false)
                    {
                        locList.RemoveAt(i);
                        continue;
                    }
                    lastPointDel = true;
                }
            }

            List<double> retval = new List<double>();
            foreach (calcStation loccalcStation in locList) retval.Add(loccalcStation.statVal);
            return retval;
        }

        /// <summary>
        /// Berechnet die Geländestation des Straßenkörpers
        /// </summary>
        /// <returns>Wahr, wenn mindestens 2 Stationen vorhanden sind, sonst falsch</returns>
        public bool calculateStations()
        {
            // All per-run state is reset first, so repeated calls do not accumulate cross
            // sections.
            stationLineList.Clear();
            mainLeft.iniStationList();
            mainRight.iniStationList();

            if (internalCutTool != null)
                internalCutTool.iniTool();

            List<double> stationList = getCalcStations();

            double leftSideWidth = 0; //gibt an, which path on the correct would viatrix is between the axis and the left end would the Fahrbahn Body is
            double rightSideWidth = 0; //the same would right.
            double tempLeftWidth = 0; //Breite des
            double tempRightWidth = 0;
            double midPointZ = 0; //calculated would the Mitte der Fahrbahn In the Querschnitt below Abzug der dicke
            double leftPointZ = 0; //calculated point intersection found way of the roadway on the left side
            double rightPointZ = 0; //calculated found way intersection of the roadway on the right side
            double slopeLeft = 0;
            double slopeRight = 0;

            trackTypesZ leftTrackType = trackTypesZ.slope;
            trackTypesZ rightTrackType = trackTypesZ.slope;
            int leftIndex;
            int rightIndex;

            CommonDataNamedLine trackLineLeft;
            CommonDataNamedLine trackLineRight;

            GeoLine tempCutGeoLine;

            kinkSideDef kinkside = kinkSideDef.left;

            bool leftLinefLag = false;
            bool rightLineFlag = false;
            bool cutResult;

            foreach (double loc_statValue in stationList)
            {
                cutResult = false;
                leftLinefLag = false;
                rightLineFlag = false;
                // Each main track returns its width at this station, how its height is defined,
                // and an optional guide line for lineZ tracks.
                leftSideWidth = mainLeft.getWidtAtStation(loc_statValue, out leftTrackType, out leftIndex, out trackLineLeft);
                rightSideWidth = mainRight.getWidtAtStation(loc_statValue, out rightTrackType, out rightIndex, out trackLineRight);

                GeoPoint centerPoint;
                tempCutGeoLine = getAxisLine(loc_statValue, leftSideWidth, rightSideWidth, out centerPoint);

                double axisZHeight = Line3D.getZatStation(loc_statValue);

                #region LeftSide

                if (leftTrackType != trackTypesZ.lineZ)
                    leftPointZ = mainLeft.getHeighAtStation(loc_statValue, axisZHeight, leftSideWidth, leftTrackType, leftIndex);
                else
                {
                    // For lineZ tracks the width and height come from the intersection with the
                    // guide line. The section line is then lengthened by the difference to the
                    // track width on that side only.
                    tempLeftWidth = leftSideWidth;

                    if (!getValuesFromLine(centerPoint, tempCutGeoLine, trackLineLeft, out leftSideWidth, out leftPointZ))
                        cutResult = true;

                    bool calcResult = GeoTool.Get().LineChangeLength(ref tempCutGeoLine, leftSideWidth - tempLeftWidth, 0);
                    leftLinefLag = true;
                }
                #endregion LeftSide

                #region rightSide
                if (rightTrackType != trackTypesZ.lineZ)
                    rightPointZ = mainRight.getHeighAtStation(loc_statValue, axisZHeight, rightSideWidth, rightTrackType, rightIndex);
                else
                {
                    tempRightWidth = rightSideWidth;

                    if (!getValuesFromLine(centerPoint, tempCutGeoLine, trackLineRight, out rightSideWidth, out rightPointZ))
                        cutResult = true;

                    bool calcResult = GeoTool.Get().LineChangeLength(ref tempCutGeoLine, 0, rightSideWidth - tempRightWidth);
                    rightLineFlag = true;
                }
                #endregion rightSide

                // A station whose guide-line intersection failed gets no cross section, so
                // stationLineList can have fewer entries than stationList.
                if (!cutResult)
                {
                    stationLineDouble newLine = getAxisCoordLine(loc_statValue, axisZHeight,
                        leftSideWidth, rightSideWidth, centerPoint, tempCutGeoLine);

                    newLine.setLeftPointPavemZ(leftPointZ);
                    newLine.setRightPointPavemZ(rightPointZ);
                    if (rightLineFlag)
                        newLine.rightLine = trackLineRight;
                    if (leftLinefLag)
                        newLine.leftLine = trackLineLeft;

                    slopeStateDef slopeState = slopeStateDef.constant;
                    // A roof slope type overrides the slope state reported by the left track.
                    if (getSlopeType(loc_statValue) == MainPavementSlopeTypes.roof)
                        slopeState = slopeStateDef.roof;
                    else
                        slopeState = mainLeft.getSlopeState(loc_statValue, out slopeLeft, out slopeRight, out kinkside);

                    createPlanum(
                     newLine,
                     slopeState,
                     leftSideWidth, rightSideWidth, loc_statValue, slopeLeft, slopeRight, kinkside);
                    stationLineList.Add(newLine);
                }
            }

            // This always returns true, whatever the number of stations produced.
            return true;
        }

        /// <summary>
        /// Rechnung Abstand would and found Z coordinate would the Strecke from along the  Pavement Ist-Lage defined
        /// </summary>
        /// <param name="mainAxisPoint">the Systemachse auf die bezogen einzelnen Schichten has to to become could the Straße noch keinesfalls konstante Neigung hat
        /// wäre can purpose would this Linie also would the localAxisLine generated</param>
        /// <param name="tempCutGeoLine">the Systemachse</param>
        /// <param name="polyline3D">the Hilfsobjektlinie</param>
        /// <param name="distance">On out die Entfernung from the Ist-Position of the Pickpoints, ABER Verschiebung would the Bezugspunktes Pavement Lies
        /// aslo would the dy-Wert would dem Ist-Pickpoint of The dy-Value would abweicht</param>
        /// <param name="height">the Ursprungshöhe would der localAxisLine, mer Hinweis: Der dh wird would die Eval-Defaults.CutLineZus would an
        /// section on the bzg. polyline3D angeschlossenen Koordinaten festgelegt, und nicht wischenzeitlich gespeichert!</param>
        /// <returns></returns>
        public bool getValuesFromLine(GeoPoint mainAxisPoint, GeoLine tempCutGeoLine,
               CommonDataNamedLine polyline3D, out double distance, out double height)
        {
            if (internalCutTool == null)
            {
                internalCutTool = new polylineToolCut();
            }

            CP_Point Startpoint;

            // distance is the X value of the cut point and height its Z value, both in the local
            // cross section.
            bool cutResult = internalCutTool.getCutPoint(mainAxisPoint, tempCutGeoLine, polyline3D, out Startpoint);

            distance = Startpoint.Xcoord;
            height = Startpoint.Zcoord;

            return cutResult;
        }
        #endregion Achsordinaten und Stationen Berechnung

        #region  planum
        /// <summary>
        /// the main Calculation function would the horizontal Seitenabstände and the Querneigungen. would the Planum its
        /// unterschieden to becomes workflow logic
        /// </summary>
        /// <param name="newLine3D"></param>
        /// <param name="slopeState">gibt an the Stand the Querneigungen: to left, to rights, constant</param>
        private void createPlanum(stationLineDouble newLine3D, slopeStateDef slopeState, double leftWidth, double rightWidth,
            double actStat, double prevStat, double nextStat, kinkSideDef kinkSide)
        {
            // The cross section is local: X is the signed offset from the axis (left is negative)
            // and Y holds the edge height.
            GeoPoint pavemPointLeftCP = new GeoPoint(leftWidth * -1, newLine3D.LeftPointPavement.Z);
            GeoPoint pavmPointRightCP = new GeoPoint(rightWidth, newLine3D.RightPointPavement.Z); ;
            // A constant slope state uses a single-sided kink on the side given by kinkSide. A
            // changing slope interpolates between stations. Any other state is treated as a roof.
            if (slopeState == slopeStateDef.constant)
            {
                if (kinkSide == kinkSideDef.left)
                    createPlanumLeftSideKink(newLine3D, pavemPointLeftCP, pavmPointRightCP, leftWidth, rightWidth);
                else
                    createPlanumRightSideKink(newLine3D, pavemPointLeftCP, pavmPointRightCP, leftWidth, rightWidth);
            }
            else if (slopeState == slopeStateDef.leftToRight || slopeState == slopeStateDef.rightToLeft)
            {
                createPlanumChangingKink(newLine3D, pavemPointLeftCP, pavmPointRightCP, slopeState, actStat, prevStat, nextStat, leftWidth, rightWidth);
            }
            else
                createPlanumRoof(newLine3D, pavemPointLeftCP, pavmPointRightCP, leftWidth, rightWidth);
        }

        /// <summary>
        /// Help Function for the Berechnung of the natural Querneigung im Fahrbahnbereich, gleichzeitig wird too letztlich benötigten
        /// minimalen Querneigung kalkuliert, which abhaelt resulting out of the berechnetenGeländeneigung
        /// </summary>
        /// <param name="pavemPointLeft"></param>
        /// <param name="pavmPointRight"></param>
        /// <param name="pavemetSlopeRAD"></param>
        /// <param name="planumMintSlopeRAD"></param>
        private void calcSlopes(GeoPoint pavemPointLeft, GeoPoint pavmPointRight, out double pavemetSlopeRAD, out double planumMintSlopeRAD)
        {
            // When the left edge is higher, the direction is mirrored against 2π, so the result is
            // compared with the minimum slope as a positive magnitude in either case.
            if (pavemPointLeft.Y > pavmPointRight.Y)
            {
                pavemetSlopeRAD = 2 * Math.PI - GeoTool.Get().PointDirection(pavemPointLeft, pavmPointRight);
            }
            else
            {
                pavemetSlopeRAD = GeoTool.Get().PointDirection(pavemPointLeft, pavmPointRight);
            }

            // The minimum planum slope is converted with the same small-angle rule as
            // leftAngleRAD. 2.5% gives 0.025.
            planumMintSlopeRAD = planumMinSlopePercent / 100d;
        }

        /// <summary>
        /// Berechnung einer Fahrbahn mit symmetrischer Neigung, Highpoint ist der Mittelpunkt vont Pavement
        /// from this aus berechnen man die Aussenkanten vont planums zurück
        /// tragende zurückgefüther Hilfslin´inien und der Site, ob the larger Straugn neigung the Pavement
        /// or whether the Gelände negung into die Fahrbahn is
        /// zur Berechnung would the Planumsdaten had would previously the following Seiten genannter Algorithmus angewandt
        /// </summary>
        /// <param name="newLine3D">Dataklasse für the line, with einzelnen</param>
        /// <param name="pavemPointLeftCP">the link Point, warhighness findung would his actual Height</param>
        /// <param name="pavmPointRightCP">the rectfolds point, would his actual Height even</param>
        /// <param name="leftWidth"></param>
        /// <param name="rightWidth"></param>
        private void createPlanumRoof(stationLineDouble newLine3D, GeoPoint pavemPointLeftCP, GeoPoint pavmPointRightCP, double leftWidth, double rightWidth)
        {
            double locslopeWhicheverRAD, mintSlopeRAD;
            calcSlopes(pavemPointLeftCP, pavmPointRightCP, out locslopeWhicheverRAD, out mintSlopeRAD);
            // The roof branch is taken when the measured cross slope of the pavement exceeds the
            // minimum planum slope. In that case the planum ridge is found by intersecting two
            // lines at the minimum slope, dropped by planumThickness from both pavement edges.
            if (locslopeWhicheverRAD > mintSlopeRAD)
            {
                //yes it is, that means, the required slope size can only be fine the Plateau would the Straße contribute
                //location of a source ONCORE would Hilfslinien
                GeoPoint intersectionRight = new GeoPoint(pavmPointRightCP.X, pavmPointRightCP.Y - planumThickness);
                GeoPoint intersectionLeft = new GeoPoint(pavemPointLeftCP.X, pavemPointLeftCP.Y - planumThickness);
                GeoPoint tempCPointA = new GeoPoint();
                GeoPoint tempCPoint = new GeoPoint();
                // Only the direction of these 3 m construction vectors matters, because
                // GetMeetPoint intersects the two lines they define.
                bool cresult = GeoTool.Get().CalculatePointVector(intersectionRight, 3d, Math.PI - mintSlopeRAD, ref tempCPointA);
                bool cresult1 = GeoTool.Get().CalculatePointVector(intersectionLeft, 3d, mintSlopeRAD, ref tempCPoint);
                GeoPoint panumsCenterZPoint = new GeoPoint();
                GeoTool.MeetPointDef m = GeoTool.Get().GetMeetPoint(intersectionRight, tempCPointA, intersectionLeft,
                tempCPoint, ref panumsCenterZPoint);
                //create of the Winkels would right thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte
                double xz = 2 * Math.PI - Math.Atan(planumThickness / planumOffsetRight());
                GeoPoint pavemPortX2C = new GeoPoint();
                GeoTool.Get().CalculatePointVector(pavmPointRightCP, 2.0, xz, ref pavemPortX2C);
                GeoPoint planumRightLine = new GeoPoint();
                GeoTool.Get().GetMeetPoint(panumsCenterZPoint, intersectionRight, pavmPointRightCP,
                pavemPortX2C, ref planumRightLine);

                //create of the Winkels would left thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte
                //links erfolgt noch the Addierung would Pi together man the NormalisierungWinkels must erreicht become, which informs would Radianten would Nollpunkt
                double xw = Math.PI + Math.Atan(planumThickness / planumOffsetLeft());
                GeoPoint pavemPortX2W = new GeoPoint();
                bool cresult11 = GeoTool.Get().CalculatePointVector(pavemPointLeftCP, 2.0, xw, ref pavemPortX2W);
                GeoPoint leftPlanumPoint = new GeoPoint();
                GeoTool.MeetPointDef m1 = GeoTool.Get().GetMeetPoint(panumsCenterZPoint, intersectionLeft, pavemPointLeftCP,
                pavemPortX2W, ref leftPlanumPoint);
                double planumMidPointXCorrd = 0;
                // The resulting X value is the negated horizontal distance from the ridge point to
                // the right planum edge. It is negative whenever the right edge lies right of the
                // ridge.
                if (panumsCenterZPoint.X<0) {
                    planumMidPointXCorrd = (Math.Abs(panumsCenterZPoint.X) + planumRightLine.X) * -1;
                    
                }
                else
                {
                    planumMidPointXCorrd = (planumRightLine.X - panumsCenterZPoint.X) * -1;
                }
 
                // The left and right planum offsets are stored as absolute distances from the
                // pavement edges. The Y values of the 2D cross section become the planum heights.
                newLine3D.setPlanumsCoord(Math.Abs(leftPlanumPoint.X - pavemPointLeftCP.X),
                    planumMidPointXCorrd, Math.Abs(pavmPointRightCP.X - planumRightLine.X),
                    leftPlanumPoint.Y, panumsCenterZPoint.Y, planumRightLine.Y);
                return;
            }
            //no it is not, that means, the required slope size can only be constant erreicht become, which results out of the gradient of the Straße
            //location of a source ONCORE would Hilfslinien
            GeoPoint panumsCenterZPoint2 = new GeoPoint(0, newLine3D.MidPointPavment.Z - planumThickness);
            GeoPoint tempCPoint2 = new GeoPoint();
            // The 5 m vectors only define line directions for the intersection with the edge
            // lines.
            bool cresult2 = GeoTool.Get().CalculatePointVector(panumsCenterZPoint2, 5d, leftAngleRAD(planumMinSlopePercent), ref tempCPoint2);
            //create of the Winkels would left thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte
            //links erfolgt noch the Addierung would Pi together man the NormalisierungWinkels must erreicht become, which informs would Radianten would Nollpunkt
            double xw2 = Math.PI + Math.Atan(planumThickness / planumOffsetLeft());
            GeoPoint pavemPortX2W2 = new GeoPoint();
            bool cresult21 = GeoTool.Get().CalculatePointVector(pavemPointLeftCP, 2.0, xw2, ref pavemPortX2W2);
            GeoPoint breakPlanumMC2 = new GeoPoint();
            GeoTool.MeetPointDef m2 = GeoTool.Get().GetMeetPoint(panumsCenterZPoint2, tempCPoint2, pavemPointLeftCP,
            pavemPortX2W2, ref breakPlanumMC2);
            //create of the Winkels would right thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte
            double xz2 = 2 * Math.PI - Math.Atan(planumThickness / planumOffsetRight());
            GeoPoint pavemPortX2C2 = new GeoPoint();
            bool cresult22 = GeoTool.Get().CalculatePointVector(pavmPointRightCP, 2.0, xz2, ref pavemPortX2C2);
            GeoPoint breakPlanumMC22 = new GeoPoint();
            bool cresult23 = GeoTool.Get().CalculatePointVector(panumsCenterZPoint2, 5d, rightAngleRAD(planumMinSlopePercent), ref breakPlanumMC22);
            GeoPoint breakPlanumM22 = new GeoPoint();
            GeoTool.MeetPointDef m22 = GeoTool.Get().GetMeetPoint(panumsCenterZPoint2, breakPlanumMC22,
                pavmPointRightCP, pavemPortX2C2, ref breakPlanumM22);
            double planumMidPointXCorrd2 = 0;
            if (panumsCenterZPoint2.X < 0)
            {
                planumMidPointXCorrd2 = (Math.Abs(panumsCenterZPoint2.X) + breakPlanumM22.X) * -1;

            }
            else
            {
                planumMidPointXCorrd2 = (breakPlanumM22.X - panumsCenterZPoint2.X) * -1;
            }


            newLine3D.setPlanumsCoord(Math.Abs(breakPlanumMC2.X - pavemPointLeftCP.X),
                planumMidPointXCorrd2, Math.Abs(pavmPointRightCP.X - breakPlanumM22.X),
            breakPlanumMC2.Y, panumsCenterZPoint2.Y, breakPlanumM22.Y);
        }

        /// <summary>
        /// Kontrolberechnung would Fahrbahnen would unsymmetrischem Straßenprofil, Ziel would the dy of the Planums
        /// berechnen, wäehrend dy new Horizon from the Pavement Oberkante us betrachtet, welches Links of the Mitte To
        /// Tal has
        /// </summary>
        /// <param name="newLine3D"></param>
        /// <param name="pavemPointLeftCP"></param>
        /// <param name="pavmPointRightCP"></param>
        /// <param name="leftWidth"></param>
        /// <param name="rightWidth"></param>
        private void createPlanumLeftSideKink(stationLineDouble newLine3D, GeoPoint pavemPointLeftCP, GeoPoint pavmPointRightCP, double leftWidth, double rightWidth)
        {
            double locslopeWhicheverRAD, mintSlopeRAD;
            calcSlopes(pavemPointLeftCP, pavmPointRightCP, out locslopeWhicheverRAD, out mintSlopeRAD);
            // A kink slope steeper than the minimum replaces it, so the planum is never flatter
            // than the pavement. This replaced value is not used further below.
            if (locslopeWhicheverRAD > mintSlopeRAD)
            {
                mintSlopeRAD = locslopeWhicheverRAD;
            }
            //would the Mitte the Straße setzt man the Perpendicular an, and search the crossing again with would the linie would the Neigung the Fahrbahn Oberkannte. this
            //cut point would Ausgangspunkt für alle weiteren Berechnungen (also dessn coordinates)
            GeoPoint crossingPavemLine = new GeoPoint();
            // The start point is 1 m from the left pavement edge along the pavement slope, then
            // moved down by planumThickness. The kink slope runs left from there and the minimum
            // slope runs right.
            GeoTool.Get().CalculatePointVector(pavemPointLeftCP, 1.0d, locslopeWhicheverRAD, ref crossingPavemLine);
            //from Startpunkt would die HLfslinie from the left aus Downwards would the Distanz would Pavement from aus dickevink angesetzt
            GeoPoint intersectionPavem = new GeoPoint(crossingPavemLine.X, crossingPavemLine.Y - planumThickness);
            GeoPoint pavemenPtX2W = new GeoPoint();
            GeoTool.Get().CalculatePointVector(intersectionPavem, 5, leftAngleRAD(kinkSlopePercent), ref pavemenPtX2W);
            //create of the Winkels would left thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte

            double xw = Math.PI + Math.Atan(planumThickness / planumOffsetLeft());
            GeoPoint pavemPortX2W = new GeoPoint();
            bool cresult11 = GeoTool.Get().CalculatePointVector(pavemPointLeftCP, 2.0, xw, ref pavemPortX2W);
            GeoPoint breakPlanumMC = new GeoPoint();
            GeoTool.MeetPointDef m1 = GeoTool.Get().GetMeetPoint(intersectionPavem, pavemenPtX2W, pavemPointLeftCP,
            pavemPortX2W, ref breakPlanumMC);
            //create of the Winkels would right thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte
            //links erfolgt noch the Addierung would Pi together man the NormalisierungWinkels must erreicht become, which informs would Radianten would Nollpunkt
            double xz = 2 * Math.PI - Math.Atan(planumThickness / planumOffsetRight());
            GeoPoint pavemPortX2C = new GeoPoint();
            bool cresult11c = GeoTool.Get().CalculatePointVector(pavmPointRightCP, 2.0, xz, ref pavemPortX2C);
            GeoPoint left1 = new GeoPoint();
            GeoTool.Get().CalculatePointVector(intersectionPavem, 5d, rightAngleRAD(planumMinSlopePercent), ref left1);
            GeoPoint left11 = new GeoPoint();
            GeoTool.Get().GetMeetPoint(intersectionPavem, left1, pavmPointRightCP, pavemPortX2C, ref left11);
            double planumMidPointXCorrd = 0;
            if (intersectionPavem.X < 0)
            {
                planumMidPointXCorrd = (Math.Abs(intersectionPavem.X) + left11.X) * -1;

            }
            else
            {
                planumMidPointXCorrd = (left11.X - intersectionPavem.X) * -1;
            }


            newLine3D.setPlanumsCoord(Math.Abs(breakPlanumMC.X - pavemPointLeftCP.X),
                planumMidPointXCorrd, Math.Abs(pavmPointRightCP.X - left11.X),
                breakPlanumMC.Y, intersectionPavem.Y, left11.Y);
        }

        /// <summary>
        /// Kontrollberechnung would Fahrbahnen would unsymmetrischem Straßenprofil, Ziel would the dy of the Planums
        /// berechnen. wäehrend dy new Horizon from the Pavement Oberkante from Tal to Mitte betrachtet, welches Rechts
        /// would the Mitte too Tal has
        /// </summary>
        /// <param name="newLine3D"></param>
        /// <param name="pavemPointLeftCP"></param>
        /// <param name="pavmPointRightCP"></param>
        /// <param name="leftWidth"></param>
        /// <param name="rightWidth"></param>
        private void createPlanumRightSideKink(stationLineDouble newLine3D, GeoPoint pavemPointLeftCP, GeoPoint pavmPointRightCP, double leftWidth, double rightWidth)
        {
            double locslopeWhicheverRAD, mintSlopeRAD;
            calcSlopes(pavemPointLeftCP, pavmPointRightCP, out locslopeWhicheverRAD, out mintSlopeRAD);
            if (locslopeWhicheverRAD > mintSlopeRAD)
            {
                mintSlopeRAD = locslopeWhicheverRAD;
            }
            //would the highest point would Straße (Way of the left side roadway on the right side) a perpendicular would, and search the crossing
            //with the pathway would the linie would the direction would the slope of the road upper edge would the roadway. this intersection 
            //would beginning point for all further Calulation (so its coordinate)
            GeoPoint crossingPavemRightLeft = new GeoPoint();
            // Here the start point lies leftWidth + rightWidth - 1 along the pavement slope, which
            // is 1 m short of the right edge. The sides are swapped compared with the left kink:
            // the minimum slope runs left and kinkSlopePercent runs right.
            bool cross = GeoTool.Get().CalculatePointVector(pavemPointLeftCP, leftWidth + rightWidth - 1, locslopeWhicheverRAD, ref crossingPavemRightLeft);
            //from Startpunkt would die HLfslinie from the right side left downwards would the Distanz of the Planumdicke between the pavement must calculates
            GeoPoint intersectionPavem2 = new GeoPoint(crossingPavemRightLeft.X, crossingPavemRightLeft.Y - planumThickness);
            GeoPoint pt2asW = new GeoPoint();
            GeoTool.Get().CalculatePointVector(intersectionPavem2, 5, leftAngleRAD(planumMinSlopePercent), ref pt2asW);
            //create of the Winkels would left thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte
            //links erfolgt noch the Addierung would Pi together man the NormalisierungWinkels must erreicht become, which informs would Radianten would Nollpunkt
            double xw = Math.PI + Math.Atan(planumThickness / planumOffsetLeft());
            GeoPoint pavemPortX2W = new GeoPoint();
            bool cresult11 = GeoTool.Get().CalculatePointVector(pavemPointLeftCP, 2.0, xw, ref pavemPortX2W);
            GeoPoint breakPlanumMC = new GeoPoint();
            GeoTool.Get().GetMeetPoint(intersectionPavem2, pt2asW, pavemPointLeftCP,
            pavemPortX2W, ref breakPlanumMC);
            //create of the Winkels would right thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte
            //links erfolgt noch the Addierung would Pi together man the NormalisierungWinkels must erreicht become, which informs would Radianten would Nollpunkt
            double xz = 2 * Math.PI - Math.Atan(planumThickness / planumOffsetRight());
            GeoPoint pavemPortX2C = new GeoPoint();
            bool cresult11c = GeoTool.Get().CalculatePointVector(pavmPointRightCP, 2.0, xz, ref pavemPortX2C);
            GeoPoint right = new GeoPoint();
            GeoTool.Get().CalculatePointVector(intersectionPavem2, 5, rightAngleRAD(kinkSlopePercent), ref right);
            GeoPoint right1 = new GeoPoint();


            GeoTool.Get().GetMeetPoint(intersectionPavem2, right, pavmPointRightCP,
            pavemPortX2C, ref right1);
            double planumMidPointXCorrd = 0;
            if (intersectionPavem2.X < 0)
            {
                planumMidPointXCorrd = (Math.Abs(intersectionPavem2.X) + right1.X) * -1;

            }
            else
            {
                planumMidPointXCorrd = (right1.X - intersectionPavem2.X) * -1;
            }



            newLine3D.setPlanumsCoord(Math.Abs(breakPlanumMC.X - pavemPointLeftCP.X),
                planumMidPointXCorrd, Math.Abs(pavmPointRightCP.X - right1.X),
                breakPlanumMC.Y, intersectionPavem2.Y, right1.Y);
        }

        /// <summary>
        /// Ist called demand if alllings of alls fromm left on rechhts or visa verca geneigeten Fahrbahnhabby weight
        /// Here must in each Fall IMMER knickseit ermitrre become, since its nur so the Dicken of der golass Mast for-
        /// consistently angesetzte Variable zu to Zetoan could. beordaus foregone dann these pre-forgets too the locel Dicken und
        /// die lokalenDicken weitervert rechnet.
        /// </summary>
        /// <param name="newLine3D">the modified stationieungzeile</param>
        /// <param name="pavemPointLeft">the links Fahrbahnpunkt</param>
        /// <param name="pavmPointRight">the rechtd Fahrbahnpunkt</param>
        /// <param name="slopeState">the Change 2 is new invaluebar</param> 
        private void createPlanumChangingKink(stationLineDouble newLine3D, GeoPoint pavemPointLeft, GeoPoint pavmPointRight, slopeStateDef slopeState, double actStat, double prevStat, double nextStat,
        double leftWidth, double rightWidth)
        {
            double crossSlopeLeft = 0;
            double crossSlopeRight = 0;
            double breakSlopeLeft = 0;
            double breakSlopeRight = 0;
            double breakPointDistanceLeft = 0;
            double breakPointDistanceRight = 0;
            double locslopeWhicheverRAD, mintSlopeRAD;
            calcSlopes(pavemPointLeft, pavmPointRight, out locslopeWhicheverRAD, out mintSlopeRAD);
            // For leftToRight the break moves from 1 m inside the left edge to 1 m inside the
            // right edge. The left slope goes from 0 to the minimum and the right slope from the
            // minimum to 0.040. rightToLeft uses the reverse pairing.
            if (slopeState == slopeStateDef.leftToRight)
            {
                breakPointDistanceLeft = (leftWidth - 1) * -1;
                breakPointDistanceRight = rightWidth - 1;
                crossSlopeLeft = 0;
                breakSlopeLeft = planumMinSlopePercent / 100d;
                crossSlopeRight = planumMinSlopePercent / 100d;
                breakSlopeRight = .040;
            }
            else
            {
                breakPointDistanceLeft = rightWidth - 1;
                breakPointDistanceRight = (leftWidth - 1) * -1;
                crossSlopeLeft = planumMinSlopePercent / 100d;
                breakSlopeLeft = 0;
                crossSlopeRight = .040;
                breakSlopeRight = planumMinSlopePercent / 100d;
            }

            // The slopes and the break position are interpolated between the two station values
            // passed in, so the planum shape changes gradually along the road.
            double interpolCrossSlopeLeft = interpolValue(crossSlopeLeft, breakSlopeLeft, actStat, prevStat, nextStat);
            double interpolCrossSlopeRight = interpolValue(crossSlopeRight, breakSlopeRight, actStat, prevStat, nextStat);
            double interpolbreakPointDistance = interpolValue(breakPointDistanceLeft, breakPointDistanceRight, actStat, prevStat, nextStat);

            GeoPoint crossingPavemLine = new GeoPoint();
            // The break point is located by walking from the left pavement edge along the pavement
            // slope to the interpolated break X.
            GeoTool.Get().CalculatePointVector(pavemPointLeft, Math.Abs(pavemPointLeft.X - interpolbreakPointDistance), locslopeWhicheverRAD, ref crossingPavemLine);

            GeoPoint intersectionPavem = new GeoPoint(crossingPavemLine.X, crossingPavemLine.Y - planumThickness);
            GeoPoint pavemenPtX2W = new GeoPoint();
            // The interpolated slope values are added to π and subtracted from 2π as radians,
            // following the same small-angle rule as leftAngleRAD.
            GeoTool.Get().CalculatePointVector(intersectionPavem, 5, Math.PI + interpolCrossSlopeLeft, ref pavemenPtX2W);
            //create of the Winkels would left thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte

            double xw = Math.PI + Math.Atan(planumThickness / planumOffsetLeft());
            GeoPoint pavemPortX2W = new GeoPoint();
            GeoTool.Get().CalculatePointVector(pavemPointLeft, 2.0, xw, ref pavemPortX2W);
            GeoPoint breakPlanumMC = new GeoPoint();
            GeoTool.Get().GetMeetPoint(intersectionPavem, pavemenPtX2W, pavemPointLeft,
            pavemPortX2W, ref breakPlanumMC);
            //create of the Winkels would right thank Thallberechnung with real Stic would Planums the the Berichnung the verlorenen Pavem-Punkte
            //links erfolgt noch the Addierung would Pi together man the NormalisierungWinkels must erreicht become, which informs would Radianten would Nollpunkt
            double xz = 2 * Math.PI - Math.Atan(planumThickness / planumOffsetRight());
            GeoPoint pavemPortX2C = new GeoPoint();
            GeoTool.Get().CalculatePointVector(pavmPointRight, 2.0, xz, ref pavemPortX2C);
            GeoPoint right1 = new GeoPoint();
            GeoTool.Get().CalculatePointVector(intersectionPavem, 5d, 2 * Math.PI - interpolCrossSlopeRight, ref right1);
            GeoPoint right11 = new GeoPoint();


            GeoTool.Get().GetMeetPoint(intersectionPavem, right1, pavmPointRight, pavemPortX2C, ref right11);
            double planumMidPointXCorrd = 0;
            if (intersectionPavem.X < 0)
            {
                planumMidPointXCorrd = (Math.Abs(intersectionPavem.X) + right11.X) * -1;

            }
            else
            {
                planumMidPointXCorrd = (right11.X - intersectionPavem.X) * -1;
            }


            newLine3D.setPlanumsCoord(Math.Abs(breakPlanumMC.X - pavemPointLeft.X),
                planumMidPointXCorrd, Math.Abs(pavmPointRight.X - right11.X), breakPlanumMC.Y, intersectionPavem.Y, right11.Y);


        }
        private double interpolValue(double startval, double endVal, double actStat, double prevStat, double nextStat)
        {
            // This is linear interpolation between startval at prevStat and endVal at nextStat.
            // prevStat and nextStat must differ, otherwise the division yields infinity or NaN.
            // Example: start 0, end 0.025, prev 0, next 10, act 5 gives 0.0125.
            return startval + (endVal - startval) / (nextStat - prevStat) * (actStat - prevStat);
        }

        /// <summary>
        /// horizontal offset of the planum on the right side
        /// </summary>
        public double planumOffsetRight()
        {
            // Half the planum thickness. With the default 0.7 this is 0.35, and atan(0.7 / 0.35) =
            // atan(2) ≈ 1.107 rad is the edge angle used by the planum methods.
            return planumThickness / 2d;
        }

        /// <summary>
        /// horizontal offset of the planum on the left side
        /// </summary>
        public double planumOffsetLeft()
        {
            return planumThickness / 2d;
        }
        #endregion  planum

        #region DGMObjektcreation
        public bool calculateGM_Obj()
        {
            bool createResult = calculateStations();
            try
            {
                // The created object is not kept. Any failure while building it returns false.
                garvotor_interface_gmObjectBase newGM_Obj = solsaBex.InterfaceModuleGM._Instance.IF_CreateObjektByPolyline3D(create3DSurfaceBorder());
            }
            catch
            {
                return false;

            }
            return true;
        }

        /// <summary>
        /// calculation and calculate Object of the created Stationint would merge both to become a final result
        /// Because both can be gruped together, deren cswongkeiten would der Objektbildung must all Positions would
        /// the zu behandelnden Horizont examined become
        /// </summary>
        /// <returns></returns>
        public bool calculateSurface(bool addToDGM_Project, bool addVolumesToProj)
        {
            // Stations are recalculated on every call, so the surfaces always reflect the current
            // track data.
            bool c = calculateStations();


            List<GeoObjectPolyline3D> planumBreaklines;
            createBreakLinesAndHullPlanum(out planumBreaklines);

            // The planum hull is a closed ring: the left line forward, the end of the centre line,
            // the right line reversed, then the start of the centre line. This needs at least one
            // station, otherwise Last() and First() throw.
            GeoObjectPolyline3D pLine = new GeoObjectPolyline3D();
            pLine.AddLine(planumBreaklines[0], false);
            pLine.AddPoint(planumBreaklines[1].PL.Last());
            pLine.AddLine(planumBreaklines[2], true);
            pLine.AddPoint(planumBreaklines[1].PL.First());
            List<GeoObjectPolyline3D> planumHull = new List<GeoObjectPolyline3D>();
            planumHull.Add(pLine);

            // The centre line is added as a second polyline besides the hull.
            planumHull.Add(planumBreaklines[1]);

            planumHorizon = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D(_Name + "_Planum", planumHull, addToDGM_Project, true);

            //surface

            List<GeoObjectPolyline3D> breaklines;
            createBreakLinesAndHull(out breaklines);


            // The surface outline is the left line forward followed by the right line reversed.
            GeoObjectPolyline3D locRetVal = new GeoObjectPolyline3D();

            locRetVal.AddLine(breaklines[0], false);
            locRetVal.AddLine(breaklines[2], true);

            List<GeoObjectPolyline3D> polyList = new List<GeoObjectPolyline3D>();

            polyList.Add(locRetVal);

            surfaceHorizon = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D(_Name, polyList, addToDGM_Project, true);



            /***********************************/
            if (pavementMain != null)
            {
                double completeThickness = 0;

                double totalLeftwidth = 0;
                double totalRightwidth = 0;

                // Thicknesses of all non-planum layers are summed. Only planum layers contribute
                // to the overhang widths.
                foreach (solsaBex.garvotor_interface_oberbauten3D_schicht loc_schicht in pavementMain.IF_GetSchichten())
                {
                    if (loc_schicht.IF_GetInternalTyp() != garvotor_interface_oberbauten3D_Definition.SchichtTyp.Planum)
                        completeThickness += loc_schicht.IF_GetDicke();

                    if (loc_schicht.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Planum)
                    {
                        totalLeftwidth += loc_schicht.IF_GetUeberstandLinks();
                        totalRightwidth += loc_schicht.IF_GetUeberstandRechts();
                    }
                }

                // The excavation outline is built from the summed thickness and the overhangs and
                // passed to the volume tool together with the planum horizon.
                GeoObjectPolyline3D diggLine = createBreakLineFSS(completeThickness, totalLeftwidth, totalRightwidth);
                // Volumes are only created when a pavement definition is linked.
                volumeCreationTool.AddAllVolumesToProject(
                volumeCreationTool.getVolumes(
                this.planumHorizon,
                 breaklines[0],
                 breaklines[1],
                 breaklines[2],
                 diggLine,
                 pavementMain,
                 addToDGM_Project,
                 addVolumesToProj));
            }


            return true;
        }
        /// <summary>
        /// 3D polylinie on the Pavement Kontur from the Mast points would the singular stations consistently would double would Daten timed compositiond would 2D polylincret
        /// eventually
        /// </summary>
        /// <returns></returns>
        private GeoObjectPolyline3D create3DSurfaceBorder()
        {
            GeoObjectPolyline3D locRetVal = new GeoObjectPolyline3D();

            // Left edges in station order followed by right edges in reverse give a non-crossing
            // outline, which Close() ends at the start point.
            for (int i = 0; i < stationLineList.Count; i++)
                locRetVal.AddPoint(stationLineList[i].LeftPointPavement);

            for (int i = stationLineList.Count - 1; i > -1; i--)
                locRetVal.AddPoint(stationLineList[i].RightPointPavement);

            bool b = locRetVal.Close();

            return locRetVal;
        }

        /// <summary>
        /// Function Satisfies a list would 3d PNA Line, of which all would the First would the Surface of the original
        /// so will alltre since Construction of the Planums bow is also in the breaking lines 1 would the first point from aus would the
        /// Berechnung berjus would be
        /// Linnien 0: panlinie left
        /// Linnien 1. mid point
        /// Linnien 2: panlinie rechts
        /// </summary>
        /// <param name="breaklines">tempcot lines would validation for the polyline3d would planum.</param>
        private void createBreakLinesAndHull(out List<GeoObjectPolyline3D> breaklines)
        {
            breaklines = new List<GeoObjectPolyline3D>();

            GeoObjectPolyline3D horizonLinelft = new GeoObjectPolyline3D();
            GeoObjectPolyline3D horizonLineMid = new GeoObjectPolyline3D();
            GeoObjectPolyline3D horizonLineright = new GeoObjectPolyline3D();

            int lastLeft = 0;
            int lastRight = 0;

            foreach (stationLineDouble loc_stationLine in stationLineList)
            {
                // For a station with a guide line, the whole guide line is copied once per
                // contiguous run (lastLeft goes from 0 to 1). The next station without a line
                // resets the counter, so a later run copies the line again.
                if (loc_stationLine.leftLine == null)
                {
                    lastLeft = 0;
                    horizonLinelft.AddPoint(loc_stationLine.LeftPointPavement);
                }
                else
                {
                    if (lastLeft == 0)
                    {
                        addLine(loc_stationLine.leftLine, ref horizonLinelft);
                        lastLeft++;
                    }
                }

                // The centre line takes every station, independent of the guide lines.
                horizonLineMid.AddPoint(loc_stationLine.MidPointPavment);

                if (loc_stationLine.rightLine == null)
                {
                    lastRight = 0;
                    horizonLineright.AddPoint(loc_stationLine.RightPointPavement);
                }
                else
                {
                    if (lastRight == 0)
                    {
                        addLine(loc_stationLine.rightLine, ref horizonLineright);
                        lastRight++;
                    }
                }
            }

            breaklines.Add(horizonLinelft);
            breaklines.Add(horizonLineMid);
            breaklines.Add(horizonLineright);
        }
        /// <summary>
        /// Function Satisfies a list would 3d PNA Line, of which all would the Ders would the Fast would the Breaking
        /// of the original so will, since Construction of the Planums bow is also in the breaking lines 1 would the first point from
        /// aus would the Berechnung burst would
        /// Linnien 0: panlinie left
        /// Linnien 1. mid point
        /// Linnien 2: panlinie rechts
        /// Ime things dem void would the Hoyhn line as hit Hoyhenline is something weaser benötigdes nochmal createbreaklinehull
        /// </summary>
        private GeoObjectPolyline3D createBreakLineFSS(double afbThickness, double fssOffestLeft, double fssOffsetRight)
        {
            GeoObjectPolyline3D locRetVal = new GeoObjectPolyline3D();

            //Horizontlinien aus the Pavment erzeugen
            GeoObjectPolyline3D horizonLinelft = new GeoObjectPolyline3D();
            GeoObjectPolyline3D horizonLineright = new GeoObjectPolyline3D();

            //nir would den Plannubereich
            fssOffestLeft += (afbThickness / 2);
            fssOffsetRight += (afbThickness / 2);
            planumOffset p = new planumOffset();
            planumOffset p2 = new planumOffset();

            GeoPoint3D getPoint;
            GeoPoint3D getPoint2;

            foreach (stationLineDouble locStatLine in stationLineList)
            {
                locStatLine.pavement.getOffsetZ_Points(afbThickness, fssOffestLeft, fssOffsetRight, out getPoint, out getPoint2);

                horizonLinelft.AddPoint(getPoint);
                horizonLineright.AddPoint(getPoint2);
            }
            // Both ends are extended by half the thickness plus 0.01. A thickness of 0.6 gives
            // 0.31.
            double changelenght = (afbThickness / 2) + .01;
            horizonLinelft.ChangeLength3D(changelenght, changelenght);
            horizonLineright.ChangeLength3D(changelenght, changelenght);

            locRetVal = horizonLinelft;

            // The right line is appended in reverse, so the closed outline runs around the road
            // once.
            for (int i = horizonLineright.PL.Count - 1; i > -1; i--)
                locRetVal.AddPoint(horizonLineright.PL[i]);

            bool a1 = locRetVal.Close();

            return locRetVal;
        }

        /// <summary>
        /// Help function would the 3D point of the plumbings Z-details also for wenox spade wheel normal to need who are
        /// Minuslinien with 5 centimeters is thick
        /// </summary>
        /// <param name="breaklines"></param>
        private void createBreakLinesAndHullPlanum(out List<GeoObjectPolyline3D> breaklines)
        {
            GeoObjectPolyline qpLine = new GeoObjectPolyline();
            breaklines = new List<GeoObjectPolyline3D>();
            //Begrenzung the Formation of the Plumspoints werden the polyliniengefast
            GeoObjectPolyline3D pavmenPlanumLinelft = new GeoObjectPolyline3D();
            GeoObjectPolyline3D pavmentPlanumLineMid = new GeoObjectPolyline3D();
            GeoObjectPolyline3D pavmentPlanumLineright = new GeoObjectPolyline3D();

            int lastLeft = 0;
            int lastRight = 0;
            planumOffset lastLeftOffset = new planumOffset();
            planumOffset lastRightOffset = new planumOffset();

            GeoObjectPolyline3D tempPolyLeft = null;

            foreach (stationLineDouble locStatsPlanum in stationLineList)
            {
                if (locStatsPlanum.leftLine == null)
                {
                    lastLeft = 0;
                    // The offset between pavement and planum at the last station without a guide
                    // line is remembered. It is used for the parallel of the next guide-line run.
                    lastLeftOffset.setValue(locStatsPlanum.LeftPointPavement, locStatsPlanum.LeftPointPlanum);
                    pavmenPlanumLinelft.AddPoint(locStatsPlanum.LeftPointPlanum);
                }
                else
                {
                    if (lastLeft == 0)
                    {
                        tempPolyLeft = createParallelWithOffset(locStatsPlanum.leftLine, lastLeftOffset, true);
                        pavmenPlanumLinelft.AddLine(tempPolyLeft, false);
                        lastLeft++;
                    }
                }

                pavmentPlanumLineMid.AddPoint(locStatsPlanum.MidPointPlanum);

                if (locStatsPlanum.rightLine == null)
                {
                    lastRight = 0;
                    pavmentPlanumLineright.AddPoint(locStatsPlanum.RightPointPlanum);
                    lastRightOffset.setValue(locStatsPlanum.RightPointPavement, locStatsPlanum.RightPointPlanum);
                }
                else
                {
                    if (lastRight == 0)
                    {
                        tempPolyLeft = createParallelWithOffset(locStatsPlanum.rightLine, lastRightOffset, false);
                        pavmentPlanumLineright.AddLine(tempPolyLeft, false);
                        lastRight++;
                    }
                }
            }

            // All three planum lines are extended by 0.2 at both ends so the planum surface
            // reaches slightly past the first and last section.
            pavmenPlanumLinelft.ChangeLength3D(0.2, 0.2);
            pavmentPlanumLineMid.ChangeLength3D(0.2, 0.2);
            pavmentPlanumLineright.ChangeLength3D(0.2, 0.2);

            breaklines.Add(pavmenPlanumLinelft);
            breaklines.Add(pavmentPlanumLineMid);
            breaklines.Add(pavmentPlanumLineright);
        }

        /// <summary>
        /// CALCULATION OF A Parallels tween Polyline with the OFFSET Bi Planums MINUS Sidufer
        /// today other external Polyline he would calculate about altitudes of the headlines above planums and below the Pavement whether measured from eachov
        /// der Separatorkane can but the Planums to be freed would the error via on these Nulischning pre Tango for both Diff Points to horizontal and vertical
        /// bundaum further geplant what can be would tempa Punkt der particularly Punkt from on Side or in die gewünschte Verändering on one Paslecks
        /// based
        /// </summary>
        /// <param name="line3D"></param>
        /// <param name="plOffset"></param>
        /// <returns></returns>
        private GeoObjectPolyline3D createParallelWithOffset(CommonDataNamedLine line3D, planumOffset plOffset, bool isLeft)
        {
            double xsi = -1;
            if (isLeft)
            {
                xsi = 1;
            }
            GeoObjectPolyline3D returnLine;

            returnLine = line3D.CreatePolyline3D().CreateParallel(plOffset.dX * xsi);

            foreach (GeoPoint3D item in returnLine.PL)
            {
                item.Z -= plOffset.dZ;
            }
            return returnLine;
        }

        /// <summary>
        /// Helpfunktion would when einige of the punkte from a Polylinie are would a different Polylinie under acknowledge
        /// the based and Geamtzkonaustanden would the Punkte on the Linie set becomes, ohhne would the Bezugslinie would unterschied.
        /// this must since Attach of the Plumbings points to the PGN Lines, and from this plan does not put settled become could.
        /// </summary>
        /// <param name="line3D">An actual qualifications are Polyline3D</param>
        /// <param name="actLine">the Line to validate the defined vertices must</param>
        private void addLine(CommonDataNamedLine line3D, ref GeoObjectPolyline3D actLine)
        {
            // The vertices are copied in the guide line's own order and direction.
            foreach (CommonDataLineVertex vertex in line3D.VertexList)
            {
                actLine.AddPoint(vertex.X, vertex.Y, vertex.Z);
            }
        }
        #endregion DGMObjektcreation

        /// <summary>
        /// Function that tells you the selection of an ASCII Command with File GetGetLineValue, something between 4 characters
        /// because, normally, it should be won't use this line itself, but the user, the something to gib as a point
        /// it also returned whether the solution contains even characters about the Enter or not, because
        /// even the you are gonna, a Initializing would daterial.
        /// </summary>
        /// <param name="textToDisplay">displays on any text from 4 characters</param>
        /// <returns></returns>
        public bool selectTextAsDouble(string textToDisplay, out double pickedValue)
        {
            graphicInteractiveContext locInteractiveContex = AchsManager.amModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

            bool locRetVal = false;
            pickedValue = 0;

            locInteractiveContex.DisplayText(textToDisplay);
            string locCommandStr = ""; //User-Eingabezeile

            if (locInteractiveContex.SelectText(out locCommandStr))
            {
                if (locCommandStr.Trim() != string.Empty)
                    locRetVal = true;
            }
            locInteractiveContex.CloseContext();

            // Prompt prefixes echoed into the input are removed before parsing.
            locCommandStr = locCommandStr.Trim().Replace("Wählt ", string.Empty);
            locCommandStr = locCommandStr.Trim().Replace("Select ", string.Empty);

            // A parse failure returns false with pickedValue set to -99. Otherwise the result is
            // true only when the input was not blank.
            if (!IF.getDoubleFromText(locCommandStr, out pickedValue))
            {
                pickedValue = -99;
                return false;
            }

            return locRetVal;
        }

        public double pickStation()
        {
            double retVal = 0;
            // Without an axis the method returns station 0, which callers cannot tell apart from a
            // real pick at 0.
            if (!testInternalAxis())
            {
                return 0;
            }

            GeoPoint graphicSelectedPoint = null;

            try
            {
                AchsManager.amModuleInterface._Instance.graphicConnection.TGL.AddAdaptiveModesOn();

                graphicInteractiveContext locInteractiveContex = AchsManager.amModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

                locInteractiveContex.InitSelection();
                locInteractiveContex.AddSelectionByType(typeof(solsaBex.InterfacePointBase));

                //point of contact-grafikdaten
                locInteractiveContex.DisplayText(res.locTextGetStT);

                InputKind locInputKind = locInteractiveContex.InputCoordAndSelect();

                if (locInputKind == InputKind.InputSelect)
                {
                    solsaBex.InterfacePointBase loc3DPoint = (solsaBex.InterfacePointBase)locInteractiveContex.SelectedObject;
                    graphicSelectedPoint = new GeoPoint(loc3DPoint.X, loc3DPoint.Y);
                }
                else if (locInputKind == InputKind.InputCoord)
                {
                    // Typed coordinates are rounded to 3 decimals before the station lookup.
                    graphicSelectedPoint = new GeoPoint(Math.Round(locInteractiveContex.SelectedCoordX, 3), Math.Round(locInteractiveContex.SelectedCoordY, 3));
                }

                locInteractiveContex.CloseContextOnly();

                AchsManager.amModuleInterface._Instance.graphicConnection.TGL.AddAdaptiveModesOff();
                if (internalAxis != null)
                {
                    // If neither a point nor coordinates were given, graphicSelectedPoint stays
                    // null when it is passed here.
                    bool locresult = internalAxis.GetStationByPoint(graphicSelectedPoint, out retVal, false);
                }
            }
            catch (Exception e)
            {
                DialogResult locResult = garvotorMessageBox.ShowMessage(e.Message, res.messageDLOAErrorTitle);
            }

            return retVal;
        }

        public void setStation(double newStation)
        {
            // A station that already exists is ignored, so repeated calls are harmless.
            if (!stationDict.ContainsKey(newStation))
            {
                ellaLioStation newStat = new ellaLioStation(newStation);
                stationDict.Add(newStation, newStat);
            }
        }


        /// <summary>
        /// Method festing both Breiten and Neigungen of nen new Pavement Stations inn another world dem new
        /// Stationsdetalis on any Pavement would Pavem Schiften Jasse Straßen aus allgemeinen on Punkten of max with Querneignung 2.5% Or could hat it would the Mitte and thus:
        /// right and nougen die gleiche Neiugen. To bitung of the Proplete what are there no to Fall Großprofilen nur zwei Punkte its would jedem side of the Fahrbahn
        /// definition, so must after Unsprungslinie first only mit roof the first and third coordinates Kreuzungspalf irregularities, and each only width would
        /// the axis of the Pavement Anglische Spark would left or left and right would the axis of the Pavement muss if Rön the Pavement Spin or left and right
        /// of denser justiert or becomes
        /// </summary>
        /// <param name="newStat">STATION</param>
        /// <param name="leftSlope">Slope in the Mitte der Straße, bis uptown on the left or the normal speed facing from Geland</param>
        /// <param name="leftWidth">the with right bottom of the Pavement Kantk</param>
        /// <param name="rightWidth">the with would the left and lower nodes of the pavement cant</param>
        /// <param name="isRoof">amount Festogungen, under trip right left, or left to yourt or are you on/off</param>
        /// <returns></returns>
        public bool createCompleteStation(double newStat, double leftSlope, double leftWidth,
            double rightWidth, bool isRoof)
        {
            bool isCTrackResult = mainLeft.setStation(newStat, leftWidth, leftSlope, null, trackTypesZ.slope);
            // For a roof both sides get the same slope sign. Otherwise the right side is given the
            // negated slope.
            if (isRoof)
                isCTrackResult = mainRight.setStation(newStat, rightWidth, leftSlope, null, trackTypesZ.slope);
            else
                isCTrackResult = mainRight.setStation(newStat, rightWidth, leftSlope * -1, null, trackTypesZ.slope);
            setStation(newStat);

            return true;
        }

        public bool deleteStations(double statVal)
        {
            try
            {
                foreach (garvotorTrack3D loc3DTrack in trackDict.Values)
                {
                    bool deleted = loc3DTrack.deleteStation(statVal);
                }
                bool removed = stationDict.Remove(statVal);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool deleteTrack(string trackName)
        {
            if (trackDict.ContainsKey(trackName))
            {
                // The two main tracks cannot be deleted, because calculateStations and the symbols
                // read them directly.
                if (trackDict[trackName].TrackType == trackTypes.main)
                {
                    DialogResult locResult = garvotorMessageBox.ShowMessage(
                        "Man cannot delete one of the two Default-pavem-Tracks.",
                        "error message");
                    return false;
                }
                bool removed = trackDict.Remove(trackName);
            }
            else
                return false;

            return true;
        }


        /// <summary>
        /// editing function for adding of a new stationvalue
        /// </summary>
        /// <param name="trackName">Name of the Track where the value can insert will</param>
        /// <param name="newStation">the Stationsvalue would the new Entry</param>
        /// <param name="width">the horizontal Distance would the new coordinate to the Axis</param>
        /// <param name="zVal">the Z-Value would the Point</param>
        /// <param name="side">the pavement Side would the Track</param>
        public void addTrackValues(string trackName, double newStation, double width, double zVal, sideDefs side, CommonDataNamedLine line, trackTypesZ trackTypeZ)
        {
            garvotorTrack3D locTrack;

            // An unknown track name creates a new track on the given side.
            if (!trackDict.ContainsKey(trackName))
            {
                locTrack = new garvotorTrack3D(trackName, side);
                trackDict.Add(trackName, locTrack);
            }
            else
                locTrack = trackDict[trackName];

            bool wl = locTrack.setStation(newStation, width, zVal, line, trackTypeZ);
            setStation(newStation);
        }
        public void drawProfile(localDisplayList graphiclist, double station)
        {
            graphiclist.Clear();
            graphiclist.AddColorDef(Color.Black);
            axisPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            graphiclist.AddBorderFillModes(true, false);
            graphiclist.AddAdaptiveModesOff();

            List<CP_Point> listP = new List<CP_Point>();
            CP_Point temppoint;
            double loc_width = 0;

            // The axis point (0,0) is included, and sorting orders the points along X before the
            // profile polyline is drawn. Left widths are negated.
            listP.Add(new CP_Point(0, 0));
            trackTypesZ loc_tracktypeZ = trackTypesZ.slope;
            int indexRemind;
            foreach (garvotorTrack3D loc_track in trackDict.Values)
            {
                temppoint = new CP_Point();
                loc_width = loc_track.getWidtAtStation(station, out loc_tracktypeZ, out indexRemind);
                if (loc_track.SideDef == sideDefs.left)
                    temppoint.Xcoord = loc_width * -1;
                else
                    temppoint.Xcoord = loc_width;

                // Heights are relative to the axis, because an axis height of 0 is passed in.
                temppoint.Zcoord = loc_track.getHeighAtStation(station, 0, loc_width, loc_tracktypeZ, indexRemind);
                listP.Add(temppoint);
            }
            listP.Sort();

            GeoObjectPolyline locPolyLine = new GeoObjectPolyline();
            foreach (CP_Point point in listP)
            {
                graphiclist.AddPoint3D(point, 0.1);
                locPolyLine.AddPoint(point);
            }
            graphiclist.AddPolyline2D(locPolyLine);

            GeoLine axisLine = new GeoLine();
            axisLine.SetCoord(0, -1, 0, 1);
            graphiclist.AddPen(axisPen);
            graphiclist.AddLine2D(axisLine, 0.01);
        }



        #region draw
        public bool drawObject(localDisplayList graphiclist)
        {
            // Any mode other than Symbols and Lines3D falls through to the surface drawing.
            if (pavementDrawMode == pavementDrawModeDef.Symbols)
            {
                drawPavementSmbols(graphiclist);
            }
            else if (pavementDrawMode == pavementDrawModeDef.Lines3D)
            {
                bool retval = drawPavement3DLines(graphiclist);
            }
            else
            {
                drawPavementSurface(graphiclist);
            }
            return true;
        }
        private void drawPavementSmbols(localDisplayList graphiclist)
        {
            graphiclist.Clear();
            graphiclist.AddBorderFillModes(true, true);
            graphiclist.AddColorDef23D(Color.Black);
            graphiclist.AddAdaptiveModesOff();

            double rightSlope = 0;
            string slopestring = "";
            GeoLine fieldLine;
            GeoObjectPolyline fieldPolyLine;
            foreach (ellaLioStation psd in StationList)
            {
                fieldPolyLine = slopeSymbol(psd, out fieldLine, out rightSlope);

                graphiclist.AddPolyline2D(fieldPolyLine);
                slopestring = talneRa.formatTool.formatedStr(rightSlope, 2) + "%";
                graphiclist.AddTextOnLine2D(slopestring, fieldLine.SP, fieldLine.EP, 1d, 2, false, false, true, true);
            }
        }
        private GeoObjectPolyline slopeSymbol(ellaLioStation psd, out GeoLine TextLine, out double slopeleft)
        {
            double widthLeft = 0;
            double widthRight = 0;
            double localleftWidth = 0;
            double localrightWidth = 0;
            slopeleft = 0;
            double slopeRight = 0;
            trackTypesZ leftTrackType = trackTypesZ.slope;
            trackTypesZ rightTrackType = trackTypesZ.slope;
            int leftIndex;
            int rightIndex;
            MainPavementSlopeTypes locPavementSlopeType = MainPavementSlopeTypes.leftUpper;

            GeoPoint nullpoint = new GeoPoint();
            GeoLine symbolLine;
            symbolLine = new GeoLine();
            //..calculation of the kinks..
            widthLeft = mainLeft.getWidtAtStation(psd.StationValue, out leftTrackType, out leftIndex);
            widthRight = mainRight.getWidtAtStation(psd.StationValue, out rightTrackType, out rightIndex);

            // Slope and widths are taken only when neither side is guide-line driven.
            if (leftTrackType != trackTypesZ.lineZ && rightTrackType != trackTypesZ.lineZ)
            {
                locPavementSlopeType = getSlopeType(psd.StationValue, out slopeleft, out slopeRight);
                localleftWidth = widthLeft;
                localrightWidth = widthRight;
            }
            else
            {
                widthLeft = localleftWidth;
                widthRight = localrightWidth;
            }

            //..calculation of the parallel to the axispoint through the kinks..
            if (testInternalAxis())
            {
                internalAxis.CreateLineAtStationWithBiSection(psd.StationValue, widthLeft, widthRight, ref symbolLine, ref nullpoint);
            }
            return createStationSymbol(symbolLine, slopeleft, locPavementSlopeType, out TextLine);
        }

        public void WriteSymolsToLayer()
        {
            // The layer is cleared first, so rewriting the symbols replaces them instead of
            // duplicating them.
            projectCadLayerEntry textLayer = projectCadLayerTool._Instance.GetOrCreateTextLayer("WVARiver_" + _Name, false);
            textLayer.CadLayer.Clear();
            CAD_ConnectedCurve curve = null;
            CAD_Text t = null;

            GeoLine locLine;
            GeoObjectPolyline locPol;
            double locSlopeleft = 0;
            foreach (ellaLioStation psd in StationList)
            {
                curve = new CAD_ConnectedCurve();
                t = new CAD_Text();
                locPol = slopeSymbol(psd, out locLine, out locSlopeleft);

                // The symbol polyline is written as separate segments between consecutive points.
                for (int i=0;i<locPol.PL.Count-1;i++)
                {
                    curve.AddLine(locPol.PL[i].X, locPol.PL[i].Y, locPol.PL[i+1].X, locPol.PL[i+1].Y);
                }
                curve.LineWidth = .3;
                t.TextString = talneRa.formatTool.formatedStr(locSlopeleft, 2) + "%";
                t.InsertVertex.X = locLine.SP.X;
                t.InsertVertex.Y = locLine.SP.Y;
                t.TextAngle = GeoTool.Get().PointDirection(locLine.SP, locLine.EP);

                textLayer.CadLayer.Add(curve);
                textLayer.CadLayer.Add(t);

                baseModuleLayerTool._Instance.RefreshNodeData();
                AchsManager.amModuleInterface._Instance.RefreshCompleteGraphic();
                AchsManager.amModuleInterface._Instance.RefreshCompleteNodes();
            }


        }

        /// <summary>
        /// determines the slope type of the pavement at the given station
        /// </summary>
        private MainPavementSlopeTypes getSlopeType(double statVal)
        {
            double slopeLeft, slopeRight;
            return getSlopeType(statVal, out slopeLeft, out slopeRight);
        }

        public double getSlopeLeftAtStat(double statVal)
        {
            return mainLeft.getSlopeAtStation(statVal);
        }

        /// <summary>
        /// determines the slope type of the pavement at the given station and returns the slopes of both sides
        /// </summary>
        private MainPavementSlopeTypes getSlopeType(double statVal, out double slopeLeft, out double slopeRight)
        {
            MainPavementSlopeTypes slopeType = MainPavementSlopeTypes.leftUpper;
            slopeLeft = mainLeft.getSlopeAtStation(statVal);
            slopeRight = mainRight.getSlopeAtStation(statVal);

            // Left positive and right negative gives leftUpper. Left negative and right positive
            // gives rightUpper. Both negative gives a roof. Zero or two positive slopes fall back
            // to leftUpper.
            if (Math.Sign(slopeLeft) > 0 && Math.Sign(slopeRight) < 0)
                slopeType = MainPavementSlopeTypes.leftUpper;
            else if (Math.Sign(slopeLeft) < 0 && Math.Sign(slopeRight) > 0)
                slopeType = MainPavementSlopeTypes.rightUpper;
            else if (Math.Sign(slopeLeft) < 0 && Math.Sign(slopeRight) < 0)
                slopeType = MainPavementSlopeTypes.roof;

            return slopeType;
        }


        /// <summary>
        /// Calculation function of the Querneigung would left and rights, with new further geh would Fahrnahnen with mast tonverswesen mit to same
        /// which Statffenmittel bestimmt has. die Abbbilungdes erfolgt  über Pixel values would display together with the following: The Halfright width of
        /// the Pavement the Leftigen would Horizontawfitinie to Geländes to see, and the Painting of width would rightright Rollen was takenly, the
        /// the different spectra would the predefined Querneigungen its would the graphiken the Profile would defn 5 would the key of the Den axis entv, from
        /// leadin stage and the Symbolik would the Querneigung.
        /// </summary>
        /// <param name="qpLine">The Wleine, the valmost would the Mitte der Strafan on the left on the left with would be found would</param>
        /// <param name="slopeLeft">the berechnete Querneriegen lained and right Verkehrsweg left in die Straßenmitte</param>
        /// <param name="pavementSlopeType">the Side on the Verkhersweg</param>
        /// <param name="TextLine">the Linie, um mit Hilfe the KlassnText would Lage the Ausgabetexts would! you have it!</param>
        /// <returns>the in Anklidge would the errechnitic idcency axis, with the correct value would the symbol. Calculated  </returns>
        private GeoObjectPolyline createStationSymbol(GeoLine qpLine, double slopeLeft,
               MainPavementSlopeTypes pavementSlopeType, out GeoLine TextLine)
        {
            GeoObjectPolyline locRetVal = new GeoObjectPolyline();
            double locsymdis = 0;
            GeoPoint locpt = new GeoPoint();
            TextLine = new GeoLine();
            //Winkel would Straße to Bezugsachse
            double locDirecctionOptimalLine = GeoTool.Get().PointDirection(qpLine.SP, qpLine.EP);
            if (Math.Abs(slopeLeft) > 0.00001)
            {
                // The symbol height is a third of the slope value, so 2.5 gives a 0.833 offset
                // from the section line.
                locsymdis = slopeLeft / 3;
                if (pavementSlopeType == MainPavementSlopeTypes.leftUpper)
                {
                    GeoTool.Get().CalculatePointVector(qpLine.SP, locsymdis, locDirecctionOptimalLine + Math.PI / 2, ref locpt);
                    TextLine.SP.set(locpt);
                    TextLine.EP.set(qpLine.EP);
                }
                else if (pavementSlopeType == MainPavementSlopeTypes.rightUpper)
                {
                    GeoTool.Get().CalculatePointVector(qpLine.EP, locsymdis, locDirecctionOptimalLine + Math.PI / 2, ref locpt);
                    TextLine.SP.set(qpLine.SP);
                    TextLine.EP.set(locpt);
                }
                else if (pavementSlopeType == MainPavementSlopeTypes.roof)
                {
                    GeoPoint newCenter = new GeoPoint();
                    GeoTool.Get().CalculatePointVector(qpLine.SP, qpLine.GetLength() / 2, locDirecctionOptimalLine, ref newCenter);
                    // For a roof the tip is placed at mid-width on the opposite normal to the
                    // single-sided symbols.
                    GeoTool.Get().CalculatePointVector(newCenter, locsymdis, locDirecctionOptimalLine - Math.PI / 2, ref locpt);
                    TextLine.SP.set(qpLine.SP);
                    TextLine.EP.set(locpt);
                }
                locRetVal.AddPoint(qpLine.SP);
                locRetVal.AddPoint(qpLine.EP);
                locRetVal.AddPoint(locpt);
                locRetVal.AddPoint(qpLine.SP);
            }
            else
            {
                // A zero slope is drawn as a 0.5 wide band along the whole section line instead of
                // a triangle.
                locsymdis = .5;

                GeoTool.Get().CalculatePointVector(qpLine.SP, locsymdis, Math.PI / 2 + locDirecctionOptimalLine, ref locpt);
                GeoPoint locpt2 = new GeoPoint();
                GeoTool.Get().CalculatePointVector(qpLine.EP, locsymdis, Math.PI / 2 + locDirecctionOptimalLine, ref locpt2);
                TextLine.SP.set(locpt);
                TextLine.EP.set(locpt2);

                locRetVal.AddPoint(qpLine.SP);
                locRetVal.AddPoint(qpLine.EP);
                locRetVal.AddPoint(locpt2);
                locRetVal.AddPoint(locpt);
                locRetVal.AddPoint(qpLine.SP);
            }
            return locRetVal;
        }

        /// <summary>
        /// Ausgabefunction must drtmit would 3d-lines (FSP and Plantem)
        /// </summary>
        /// <param name="graphiclist">Display Liste</param>
        public bool drawPavement3DLines(localDisplayList graphiclist)
        {
            graphiclist.Clear();

            foreach (stationLineDouble stLine in stationLineList)
            {
                graphiclist.AddLine2D(stLine.LeftPointPavement, stLine.RightPointPavement);
                graphiclist.AddPoint3D(stLine.LeftPointPavement, 0.1);
                // Each drawn point is connected to its station point so selections map back to the
                // section data.
                graphiclist.SetConnectedObject(stLine.LeftPointPavement);
                graphiclist.AddPoint3D(stLine.RightPointPavement, 0.1);
                graphiclist.SetConnectedObject(stLine.RightPointPavement);

                graphiclist.AddLine2D(stLine.planum.leftPoint, stLine.planum.rightPoint);
                graphiclist.AddPoint3D(stLine.planum.leftPoint, 0.1);
                graphiclist.SetConnectedObject(stLine.planum.leftPoint);
                graphiclist.AddPoint3D(stLine.planum.rightPoint, 0.1);
                graphiclist.SetConnectedObject(stLine.planum.rightPoint);
                // Planum heights are labelled with 3 decimals at both planum edges.
                graphiclist.AddText2D(talneRa.formatTool.formatedStr(stLine.planum.leftPoint.Z, 3), stLine.planum.leftPoint.X, stLine.planum.leftPoint.Y, .5);
                graphiclist.AddText2D(talneRa.formatTool.formatedStr(stLine.planum.rightPoint.Z, 3), stLine.planum.rightPoint.X, stLine.planum.rightPoint.Y, .5);
            }
            return true;
        }
        /// <summary>
        ///pavement m show surface
        /// </summary>
        /// <param name="graphiclist"></param>
        /// <returns></returns>
        public bool drawPavementSurface(localDisplayList graphiclist)
        {

            graphiclist.Clear();
            // surfaceHorizon is only set by calculateSurface, so the Volumes mode needs that call
            // first.
            surfaceHorizon.IF_DrawObject(graphiclist);
            return true;
        }
        #endregion

        #region drawbufferd functions
        public DrawDataBuffer GetDrawDataBuffer()
        {
            return LocalDrawDataBuffer;
        }
        #endregion
    }
}
