/*
 * Derives an axis from a measured point polyline by analysing how fast the heading changes per
 * metre. findElementTypes runs a fixed pipeline over shared static state. Raw points in PL_Ori get
 * stations and a heading change per metre, and a filtered, smoothed subset goes into PL. Each
 * point is typed straight or arc, runs of similar values become curve bands in cbContainer, and
 * zero bands are added where the curvature changes sign. createAxis fits arcs and lines to those
 * bands, inserts clothoid transitions and hands the resulting DataTable to an EQPTAxisDef, whose
 * stations exportD40 writes as fixed-width text. Draw and pick methods need setGraphics first.
 */
using static dalnoRix.EQPAxisTool;
using solsaBex;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using GeometrieManager;

#pragma warning disable CS0168 // Remove unused variable

namespace AchsManager
{
    /// <summary>
    /// Everything here is static, so one point set, one band list and one parameter set exist per
    /// process, and each run of findElementTypes overwrites the previous results.
    /// </summary>
    public static class clsAxisFinder
    {
        /// <summary>
        /// Graphics module used by every draw and pick method; it stays null until setGraphics
        /// assigns it, and those methods dereference it without a check.
        /// </summary>
        private static graphicDataSourceModule GI = null;
        public static GeoExtents ext = new GeoExtents();

        /// <summary>
        /// Colours by point type: drawMeasurePolyline picks colorSpiral for any type other than
        /// straight or arc, and createAxis uses the first two for the elements it draws.
        /// </summary>
        public static Color colorStraight = Color.Blue;
        public static Color colorArc = Color.Red;
        public static Color colorSpiral = Color.Green;

        /// <summary>
        /// Minimum element size with several roles: the window length for means and regression
        /// lines, the Length below which a type run is dropped in findCurveband, and the index gap
        /// a band needs before findCurveBandSubElements closes it.
        /// </summary>
        public static int elemMinLength = 5;
        /// <summary>
        /// Half-width of the tolerance band around a band's running mean of changeAnglePerMeter; a
        /// point outside it may end the band. It is in the unit of changeAnglePerMeter, radians per
        /// metre, and TolNewElementGon converts it as if it were an angle: 0.00016 gives about
        /// 0.0101859.
        /// </summary>
        private static double tolernaceBeginNewElement = 0.00016;
        /// <summary>
        /// A point whose absolute changeAnglePerMeter is below this counts as straight; the same
        /// value also serves as the closeness limit when two means are compared and as the width of
        /// the near-maximum window in findNewStartIndex.
        /// </summary>
        private static double tolIsStraigt = 0.0001;
        private static double tolIsArc = 0.001;
        /// <summary>
        /// Limit for the slope of a regression line through changeAnglePerMeter over station; a
        /// slope smaller in magnitude counts as flat. Unlike the other tolerances it is exchanged
        /// as a plain number, not in gon.
        /// </summary>
        private static double tolSlopeCurveBand = 0.0000001;

        /// <summary>
        /// isKinkBand switches whether drawPlAsCurveBand draws the per-point value line and its
        /// pick points; both flags are written and read by saveParam and loadParam.
        /// </summary>
        public static bool isKinkBand = true;
        public static bool isCurveBand = true;

        /// <summary>
        /// The getter converts radians to gon with 400 gon per full turn, value * 400 / (2π). The
        /// setter parses with the current culture and converts back; a string that doesn't parse
        /// leaves d at 0, which sets the tolerance to 0.
        /// </summary>
        public static string TolNewElementGon
        {
            get { return formatTool.formatedStr(tolernaceBeginNewElement * 400 / (Math.PI * 2), 7); }
            set
            {
                double d = 0.0;
                double.TryParse(value, out d);
                tolernaceBeginNewElement = d * (Math.PI * 2) / 400;
            }
        }
        /// <summary>
        /// Same conversion as TolNewElementGon, for the straight limit; a tolerance of 0 means no
        /// point is typed straight, since an absolute value can't be below 0.
        /// </summary>
        public static string TolIsStraigtGon
        {
            get { return formatTool.formatedStr(tolIsStraigt * 400 / (Math.PI * 2), 7); }
            set
            {
                double d = 0.0;
                double.TryParse(value, out d);
                tolIsStraigt = d * (Math.PI * 2) / 400;
            }
        }
        /// <summary>
        /// Same gon conversion in both directions, for tolIsArc.
        /// </summary>
        public static string TolIsArcGon
        {
            get { return formatTool.formatedStr(tolIsArc * 400 / (Math.PI * 2), 7); }
            set
            {
                double d = 0.0;
                double.TryParse(value, out d);
                tolIsArc = d * (Math.PI * 2) / 400;
            }
        }
        /// <summary>
        /// Parses straight into the field without conversion; TryParse writes 0 into it when the
        /// text doesn't parse.
        /// </summary>
        public static string TolSlopeCurveBand
        {
            get { return tolSlopeCurveBand.ToString(); }
            set
            {
                double.TryParse(value, out tolSlopeCurveBand);
            }
        }

        /// <summary>
        /// Raw points in input order, filled by addVertex. findAnglesAndStat writes Station,
        /// changeAnglePerMeter and mySide into these objects, and PL later holds references to the
        /// same objects, so smoothing through PL also changes them here.
        /// </summary>
        public static List<mVertex> PL_Ori = new List<mVertex>();
        /// <summary>
        /// Working subset of PL_Ori after filterOutliers; the band search, axis creation and
        /// drawing all index into this list, so band indices refer to PL positions, not PL_Ori
        /// positions.
        /// </summary>
        public static List<mVertex> PL = new List<mVertex>();

        /// <summary>
        /// Holds the curve bands; findElementTypes rebuilds it, deleteCurveBandItem,
        /// mergeCurveBandItems and addCurvebandItem edit it, and createAxis stores the fitted arc
        /// or line in each entry.
        /// </summary>
        public static curveBeltListCcontainer cbContainer = new curveBeltListCcontainer();


        /// <summary>
        /// Vertical exaggeration for the band drawing: a value is plotted at offset.Y +
        /// changeAnglePerMeter * bandScale, so 0.002 rad/m with 100000 lands 200 units above the
        /// base line.
        /// </summary>
        public static double bandScale = 100000.0;
        /// <summary>
        /// filterOutliers allows a deviation of pointDivergence / pointDistance; with both at their
        /// defaults the limit is 1.
        /// </summary>
        private static double pointDivergence = 100000.0;
        private static double pointDistance = 100000.0;
        /// <summary>
        /// A string that doesn't parse sets bandScale to 0, which flattens every band drawing onto
        /// the base line.
        /// </summary>
        public static string BandScale
        {
            get { return bandScale.ToString(); }
            set
            {
                double result = 0;
                bool valueParsed =  double.TryParse(value, out result);
                bandScale = result;
            }
        }
        /// <summary>
        /// A failed parse writes 0 into the field; a pointDivergence of 0 makes the outlier limit
        /// 0, so filterOutliers keeps only its four fixed end points.
        /// </summary>
        public static string PointDvivergence
        {
            get { return pointDivergence.ToString(); }
            set
            {
                double.TryParse(value, out pointDivergence);
            }
        }
        /// <summary>
        /// A pointDistance of 0 makes the outlier limit infinite, keeping every point, or NaN when
        /// pointDivergence is 0 as well, in which case no comparison succeeds and only the four end
        /// points stay.
        /// </summary>
        public static string PointDistance
        {
            get { return pointDistance.ToString(); }
            set
            {
                double.TryParse(value, out pointDistance);
            }
        }
        /// <summary>
        /// Items handed to drawExceedingPoints, which makes one display group per entry.
        /// </summary>
        public static List<limitExceedVertex> exceedingPoints = new List<limitExceedVertex>();

        /// <summary>
        /// Shared regression helper; createBalancingLine fits a line to the given (station, value)
        /// points and reports a slope value through its out parameter, which callers compare with
        /// tolSlopeCurveBand.
        /// </summary>
        private static balancingToolLine bT = new balancingToolLine();
        /// <summary>
        /// Origin of the band drawing, set by setOffset from the first raw point; stations are
        /// added to X and scaled values to Y.
        /// </summary>
        public static GeoPoint offset = null;
        /// <summary>
        /// Horizontal line at value 0 from the first to the last station of PL in the (station,
        /// value) plane, built by iniNullLine and used by AddZeroPoint to find sign changes.
        /// </summary>
        public static GeoLine nullInie = null;
        /// <summary>
        /// Axis definition built at the end of createAxis; exportD40 reads its AxisStations, so
        /// createAxis has to run successfully first.
        /// </summary>
        public static EQPTAxisDef ad = null;
        #region************************************ establishing and calculation of elements *****************
        /// <summary>
        /// Has to be called before any draw or pick method, since they all go through GI.
        /// </summary>
        public static void setGraphics(graphicDataSourceModule GIext)
        {
            GI = GIext;
        }

        /*********************************************************************
         * ********************************************************************
         * parameters
         * ********************************************************************
         * *******************************************************************/
        public static void saveParam(string path)
        {
            StreamWriter sW = new StreamWriter(path + "\\curveBandParam.txt");
            sW.WriteLine("rangeMinLength:" + elemMinLength.ToString());
            sW.WriteLine("tolBeginNewElem:" + tolernaceBeginNewElement.ToString());
            sW.WriteLine("tol_IsStraigt:" + tolIsStraigt.ToString());
            sW.WriteLine("tol_IsArc:" + tolIsArc.ToString());
            sW.WriteLine("tolSlopeCurveBand:" + tolSlopeCurveBand.ToString());
            sW.WriteLine("isKinkBand:" + isKinkBand.ToString());
            sW.WriteLine("isCurveBand:" + isCurveBand.ToString());
            sW.WriteLine("bandScale:" + bandScale.ToString());
            sW.WriteLine("pointDistance:" + pointDistance.ToString());
            sW.WriteLine("pointDivergence:" + pointDivergence.ToString());
            sW.Close();
        }
        /// <summary>
        /// Restores the settings written by saveParam; when the file is missing nothing changes and
        /// no error is raised.
        /// </summary>
        public static void loadParam(string path)
        {
            string filePath = path + "\\curveBandParam.txt";
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }
            using (StreamReader sR = new StreamReader(filePath))
            {
                int i = 0;
                string rStr = "";
                int indexP = 0;
                while (!sR.EndOfStream)
                {
                    rStr = sR.ReadLine();
                    // Keeps the text after the first colon, so "bandScale:100000" yields "100000";
                    // a line without a colon gives IndexOf -1 and is kept whole.
                    indexP = rStr.IndexOf(":");
                    rStr = rStr.Substring(indexP + 1, rStr.Length - (indexP + 1));

                    // The line number, not the name before the colon, picks the setting, and lines
                    // past the tenth are ignored. A value that doesn't parse is written as 0 or
                    // false, because TryParse sets its out argument on failure.
                    switch (i)
                    {
                        case 0:
                            int.TryParse(rStr, out elemMinLength);
                            break;
                        case 1:
                            double.TryParse(rStr, out tolernaceBeginNewElement);
                            break;
                        case 2:
                            double.TryParse(rStr, out tolIsStraigt);
                            break;
                        case 3:
                            double.TryParse(rStr, out tolIsArc);
                            break;
                        case 4:
                            double.TryParse(rStr, out tolSlopeCurveBand);
                            break;
                        case 5:
                            bool.TryParse(rStr, out isKinkBand);
                            break;
                        case 6:
                            bool.TryParse(rStr, out isCurveBand);
                            break;
                        case 7:
                            double.TryParse(rStr, out bandScale);
                            break;
                        case 8:
                            double.TryParse(rStr, out pointDistance);
                            break;
                        case 9:
                            double.TryParse(rStr, out pointDivergence);
                            break;
                        default:
                            break;
                    }
                    i++;
                }
            }
        }
        /*********************************************************************
         * ********************************************************************
         * read points from geo data source
         * ********************************************************************
         * *******************************************************************/
        public static void addVertex(double x, double y)
        {
            // Appends one raw point; nothing in this class clears PL_Ori, so points accumulate
            // across calls.
            mVertex mV = new mVertex(x, y);
            PL_Ori.Add(mV);
        }
        /// <summary>
        /// Removes the band found by getCurveBandIndex; returns false for null or for a band not in
        /// the list.
        /// </summary>
        public static bool deleteCurveBandItem(curveBeltObject cO)
        {
            if(cO == null) { return false; }
            int cOIndex = getCurveBandIndex(cO);
            if(cOIndex > -1)
            {
                cbContainer.curveBeltList.RemoveAt(cOIndex);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Joins a band with the one right after it in the list: the first takes over the second's
        /// end index and end station, and the second is removed. The last band has no successor,
        /// and bands of different types are refused; in both cases mssg gets the reason and false
        /// is returned. curveBandValue of the first band stays as it was.
        /// </summary>
        public static bool mergeCurveBandItems(curveBeltObject cOFirst, out string mssg)
        {
            mssg = "";
            if (cOFirst == null) { return false; }
            int cOFirstIndex = getCurveBandIndex(cOFirst);
            if (cOFirstIndex == cbContainer.curveBeltList.Count-1)
            {
                mssg = "der letzte Element kann nicht mit dem leeren Element gemerget werden";
                return false;
            }
            curveBeltObject cOSecond = cbContainer.curveBeltList[cOFirstIndex + 1];
            if(cOFirst.Type != cOSecond.Type)
            {
                mssg = "beide Elemente sollen vom gleichen Typ sein";
                return false;
            }
            cOFirst.endIndex = cOSecond.endIndex;
            cOFirst.endStat = cOSecond.endStat;
            cbContainer.curveBeltList.RemoveAt(cOFirstIndex + 1);
            return true;
        }
        /// <summary>
        /// Starts an interactive pick restricted to InterfacePointBase objects and returns the
        /// picked station formatted to three decimals, with its PL index in index. The object is
        /// cast to PickPoint, the type drawPlAsCurveBand places on each vertex. Only when
        /// SelectObject returns 4 and an object is selected are station and index read; otherwise
        /// both stay 0.
        /// </summary>
        public static string getPickedStationAsString(out int index)
        {
            double result = 0;
            index = 0;
            GI.TGL.AddAdaptiveModesOn();
            graphicInteractiveContext gIC = GI.CreateInteractiveContext();
            gIC.InitSelection();
            gIC.AddSelectionByType(typeof(InterfacePointBase));
            gIC.DisplayText("Punkt auswählen");
            int selectedObjects = (int)gIC.SelectObject();
            if (selectedObjects == 4)
            {
                if (gIC.SelectedObject != null)
                {
                    PickPoint pP = (PickPoint)gIC.SelectedObject;
                    index = pP.index;
                    result = pP.Station;
                }
            }
            // The interaction context is closed on both paths before the string is built.
            gIC.CloseContextOnly();
            
            return formatTool.formatedStr(result, 3);
        }
        /*********************************************************************
         * ********************************************************************
         * methods of appoitments
         * ********************************************************************
         * *******************************************************************/
        private static int getCurveBandIndex(curveBeltObject cO)
        {
            int index = 0;
            bool gefunden = false;
            foreach (curveBeltObject cOGroup in cbContainer.curveBeltList)
            {
                if (cO.Equals(cOGroup)) { gefunden = true; break; }
                index++;
            }
            if (!gefunden) { index = -1; }
            return index;
        }
        /// <summary>
        /// Rebuilds PL from PL_Ori. The first two and last two points are always kept; an inner
        /// point stays only if its value differs by less than pointDivergence / pointDistance from
        /// the mean of the values two positions before and after. Those neighbours are read from
        /// PL_Ori, so a dropped point still counts in its neighbours' reference. Example:
        /// neighbours 0.001 and 0.003 give 0.002; with a limit of 0.001, a value of 0.0035
        /// (deviation 0.0015) is dropped and 0.0025 stays.
        /// </summary>
        private static void filterOutliers()
        {
            PL.Clear();
            double referenceVal = 0.0;
            double maxDeviationVal = pointDivergence/pointDistance;
            PL.Add(PL_Ori[0]);
            PL.Add(PL_Ori[1]);
            for (int Index = 2; Index < PL_Ori.Count - 2; Index++)
            {
                referenceVal = (PL_Ori[Index - 2].changeAnglePerMeter + PL_Ori[Index + 2].changeAnglePerMeter) / 2;
                if (Math.Abs(PL_Ori[Index].changeAnglePerMeter - referenceVal) < maxDeviationVal)
                {
                    PL.Add(PL_Ori[Index]);
                }
            }
            PL.Add(PL_Ori[PL_Ori.Count - 2]);
            PL.Add(PL_Ori[PL_Ori.Count - 1]);
        }
        /// <summary>
        /// Averages each value in place with the already smoothed value before it, so the effect
        /// carries forward: 0, 4, 4 become 0, 2, 3. The first value is not changed. Because PL
        /// holds PL_Ori's objects, the raw list sees the smoothed values too.
        /// </summary>
        private static void smoothPolyline()
        {
            for (int Index = 1; Index < PL.Count; Index++)
            {
                PL[Index].changeAnglePerMeter = (PL[Index - 1].changeAnglePerMeter + PL[Index].changeAnglePerMeter) / 2;
            }
        }
        /*********************************************************************
         * ********************************************************************
         * Haupt - Interface
         * ********************************************************************
         * *******************************************************************/
        public static bool findElementTypes(out string mssg)
        {
            if(PL_Ori.Count < 3)
            {
                mssg = "Keine genügende Punktdaten zum Bilden von SAchsen";
                return false;
            }
            cbContainer.curveBeltList.Clear();
            setOffset();
            findAnglesAndStat();
            filterOutliers();
            smoothPolyline();
            findTypeByAngle();
            findCurveband();
            iniNullLine();
            findZeroRanges();

            cbContainer.curveBeltList.Sort();

            mssg = "";
            return true;
        }
        /// <summary>
        /// Built from PL, so it has to follow filterOutliers.
        /// </summary>
        private static void iniNullLine()
        {
            nullInie = new GeoLine(PL[0].Station,0,PL[PL.Count - 1].Station,0);
        }
        /// <summary>
        /// Looks at each pair of neighbouring arc bands whose mySide differs and searches the gap
        /// between them for a zero crossing. Count is read on each pass, so zero bands appended by
        /// AddZeroPoint enter the range, but their type is zero and they never match.
        /// </summary>
        private static void findZeroRanges()
        {
            for(int indexCB = 0; indexCB<cbContainer.curveBeltList.Count-1;indexCB++)
            {
                if(cbContainer.curveBeltList[indexCB].Type == elementType.arc)
                {
                    if(cbContainer.curveBeltList[indexCB+1].Type == elementType.arc)
                    {
                        if(cbContainer.curveBeltList[indexCB].mySide != cbContainer.curveBeltList[indexCB+1].mySide)
                        {
                            AddZeroPoint(
                                cbContainer.curveBeltList[indexCB].endIndex,
                                cbContainer.curveBeltList[indexCB+1].startIndex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Treats each segment between consecutive PL points from start to end as a line in the
        /// (station, value) plane and collects those that GetMeetPoint reports as MeetAbsolute
        /// against nullInie. If any are found, one zero band runs from the station of the first
        /// such segment's start to the point after the last one, with value 0 and cause "Nullband".
        /// Example: hits at 40 and 44 give indexEnd 45 and indexhalf (45 - 40) / 2 = 2.5, truncated
        /// to 2, which becomes both start and end index.
        /// </summary>
        private static void AddZeroPoint(int start, int end)
        {
            GeoPoint p0 = null;
            GeoPoint p1 = null;
            GeoPoint schnitt = new GeoPoint();
            List<int> zeroElements = new List<int>();
            for (int index = start; index < end; index++)
            {
                p0 = new GeoPoint(PL[index].Station, PL[index].changeAnglePerMeter);
                p1 = new GeoPoint(PL[index+1].Station, PL[index+1].changeAnglePerMeter);
                if (GeoTool.Get().GetMeetPoint(nullInie.SP, nullInie.EP, p0, p1, ref schnitt) == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    zeroElements.Add(index);
                }
            }
            if(zeroElements.Count > 0)
            {
                double startstat = PL[zeroElements[0]].Station;
                int indexEnd = zeroElements[zeroElements.Count - 1] + 1;
                double endStat = PL[indexEnd].Station;
                int indexhalf = (int)((indexEnd - zeroElements[0]) / 2.0);
                addCurvebandItem(indexhalf, indexhalf, 0, startstat, endStat, elementType.zero, "Nullband");
            }
        }

        /*********************************************************************
         * ********************************************************************
         * winkel der Neigung Radius Stationenwerte werden ermittelt
         * ********************************************************************
         * *******************************************************************/
        private static void findAnglesAndStat()
        {
            if(PL_Ori.Count < 3) { return; }
            double directionBF = 0, directionAF = 0, distance = 0;
            // Point 1's station is set here; the Station of point 0 is not written in this method.
            PL_Ori[1].Station = GeoTool.Get().PointDistance(PL_Ori[0], PL_Ori[1]);
            for(int index = 1; index < PL_Ori.Count - 1; index++)
            {
                directionBF = turnebackWardAngle(GeoTool.Get().PointDirection(PL_Ori[index], PL_Ori[index - 1]));
                directionAF = GeoTool.Get().PointDirection(PL_Ori[index], PL_Ori[index + 1]);
                distance = GeoTool.Get().PointDistance(PL_Ori[index], PL_Ori[index + 1]);
                // The difference is brought into the range from -π to π, so a heading that crosses
                // zero produces no jump. Two identical consecutive points give a distance of
                // zero and an infinite value.
                double diff = directionAF - directionBF;
                if (diff > Math.PI) { diff -= Math.PI * 2; }
                else if (diff < -Math.PI) { diff += Math.PI * 2; }
                PL_Ori[index].changeAnglePerMeter = diff / distance;
                if (diff > 0)
                {
                    PL_Ori[index].mySide = side.left;
                }
                else
                {
                    PL_Ori[index].mySide = side.right;
                }
                // Sets the next point's station before its own turn, so the following pass already
                // has the current station.
                PL_Ori[index + 1].Station = PL_Ori[index].Station + distance;
            }
            // The first point has no predecessor, so it copies the value of point 1; the last
            // point gets no value in this method.
            PL_Ori[0].changeAnglePerMeter = PL_Ori[1].changeAnglePerMeter;
        }
        /// <summary>
        /// Reverses a direction by subtracting π and wraps negative results up by 2π; for inputs
        /// from 0 to 2π the result stays in that range. Example: 0.5 gives 0.5 - π &lt; 0, then 0.5
        /// + π ≈ 3.6416.
        /// </summary>
        private static double turnebackWardAngle(double arcback)
        {
            double result = arcback - Math.PI;
            if (result < 0)
            {
                result += (Math.PI * 2);
            }
            return result;
        }
        // old implementation
        public static GeoObjectPolyline curveBandPL = new GeoObjectPolyline();
        /// <summary>
        /// Fills curveBandPL with points at (offset.X + station, offset.Y + value * factor): the
        /// first and last PL points plus each point where the type changes or, within a curve, the
        /// value jumps by at least tolernaceBeginNewElement from its predecessor. indexBeginNewElem
        /// stays 0, so the two-point minimum only suppresses a curve point at index 1.
        /// </summary>
        private static void findCurveBandOld(double factor)
        {
            curveBandPL.PL.Clear();
            curveBandPL.PL.Add(new GeoPoint(offset.X + PL[0].Station, offset.Y + PL[0].changeAnglePerMeter * factor));
            int indexBeginNewElem = 0;
            bool isNewElem = false;
            for (int index = 1; index < PL.Count - 1;index++)
            {
                isNewElem = false;
                if (PL[index].eType != PL[index-1].eType)
                {
                    isNewElem = true;
                }
                else if (PL[index].eType != elementType.straigt)
                {
                    if (Math.Abs(PL[index].changeAnglePerMeter - PL[index-1].changeAnglePerMeter) >= tolernaceBeginNewElement)
                    {
                        isNewElem = true;
                    }
                }
                if (PL[index].eType != elementType.straigt)
                {
                    if (index - indexBeginNewElem < 2)
                    {
                        isNewElem = false;
                    }
                }
                if(isNewElem)
                {
                    curveBandPL.PL.Add(new GeoPoint(
                        offset.X + PL[index].Station,
                        offset.Y + (PL[index].changeAnglePerMeter) * factor));
                }
            }
            curveBandPL.PL.Add(new GeoPoint(offset.X + PL[PL.Count - 1].Station, offset.Y + PL[PL.Count - 1].changeAnglePerMeter * factor));
        }
        /// <summary>
        /// Types every inner PL point: straight when its absolute value is below tolIsStraigt, with
        /// side reset to undefined, otherwise arc with the side from findAnglesAndStat. Example
        /// with tolIsStraigt 0.0001: 0.00005 is straight, -0.0003 is arc. index records the
        /// position in PL. The first point copies the type of the second; the last point is not
        /// typed here.
        /// </summary>
        private static void findTypeByAngle()
        {
            for(int index = 1; index < PL.Count-1; index++)
            {
                if (Math.Abs(PL[index].changeAnglePerMeter) < tolIsStraigt)
                { 
                    PL[index].eType = elementType.straigt;
                    PL[index].mySide = side.undefined;
                }
                else
                {
                    PL[index].eType = elementType.arc;
                }
                PL[index].index = index;
            }
            PL[0].eType = PL[1].eType;
        }
        /// <summary>
        /// Splits PL into runs of equal type, then passes each run that is long enough and not
        /// accepted by isSpiralrange to findCurveBandSubElements, which adds the actual bands; the
        /// run objects themselves are not stored. A run opens at a point whose type differs from
        /// its predecessor and is closed at a point before a type change, with endIndex one less
        /// than that point. Example: types S S A A A S record a run 0 to 0 at i = 1 and a run
        /// opened at 2 that closes at i = 4 with endIndex 3.
        /// </summary>
        private static void findCurveband()
        {
            cbContainer.curveBeltList.Clear();
            List<curveBeltObject> newcBL = new List<curveBeltObject>();
            curveBeltObject cBObj = new curveBeltObject(0, 0);
            cBObj.Type = PL[0].eType;
            for (int i = 1; i< PL.Count-1;i++)
            {
                if (PL[i].eType != PL[i-1].eType)
                {
                    cBObj = new curveBeltObject(i, PL[i].Station);
                    cBObj.Type = PL[i].eType;
                }
                if (PL[i].eType != PL[i+1].eType)
                {
                    cBObj.endIndex = i-1;
                    newcBL.Add(cBObj);
                }
            }
            foreach (curveBeltObject aCB in newcBL)
            {
                if (aCB.Length < elemMinLength) { continue; }
                if (isSpiralrange(aCB.startIndex, aCB.endIndex)) { continue; }
                bool res = findCurveBandSubElements(aCB.startIndex,aCB.endIndex);
            }
        }
        /// <summary>
        /// While this is 0, each findNewStartIndexOld call clears regressSlope and records its
        /// slopes; the first scan that finds no flat window increments it, after which nothing more
        /// is recorded.
        /// </summary>
        static int debugCounter = 0;
        /// <summary>
        /// Points of (station, regression slope) drawn by drawRegress.
        /// </summary>
        public static GeoObjectPolyline regressSlope = new GeoObjectPolyline();
        /// <summary>
        /// Fits regression lines over the first and the last elemMinLength points of the range.
        /// When their slopes have the same sign, both zero included, the range is accepted only if
        /// every value from startIndex to endIndex - 1 lies between the smaller and the larger end
        /// value, each multiplied by 1.3. Example: end values 0.002 and 0.001 give 0.0013 to
        /// 0.0026, so an inner 0.0012 returns false. A true result makes callers skip building a
        /// band.
        /// </summary>
        private static bool isSpiralrange(int startIndex, int endIndex)
        {
            double regAngleStart = 0.0;
            double regAngleEnd = 0.0;
            GeoLine startLine = bT.createBalancingLine(getCurvePointList(startIndex, startIndex + elemMinLength), out regAngleStart);
            GeoLine endLine = bT.createBalancingLine(getCurvePointList(endIndex-elemMinLength, endIndex), out regAngleEnd);
            // Ausgangsbeding: gleiches Vorzeichen
            if (Math.Sign(regAngleStart) == Math.Sign(regAngleEnd))
            {
                double startVal = PL[startIndex].changeAnglePerMeter;
                double endVal = PL[endIndex].changeAnglePerMeter;
                double minVal = Math.Min(startVal, endVal) * 1.3;
                double maxVal = Math.Max(startVal, endVal) * 1.3;
                double curVal = 0;
                for(int index = startIndex; index < endIndex;index++)
                {
                    curVal = PL[index].changeAnglePerMeter;
                    if(curVal > maxVal || curVal < minVal) { return false; }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Mean of length values from start; when PL ends first, it divides by the count actually
        /// read. Example: Count 10, start 8 and length 5 read 8 and 9 and return their sum / 2. A
        /// length of 0, or a start at or past the end, divides 0 by 0 and gives NaN.
        /// </summary>
        private static double getMidValRange(int start, int length)
        {
            double result = 0;
            for (int index = start; index < start + length; index++)
            {
                if (index > PL.Count - 1) { return result / (index - start); }
                result += PL[index].changeAnglePerMeter;
            }
            return result / length;
        }
        /// <summary>
        /// Builds (station, value) points for start to end - 1, cut off at the end of PL; the end
        /// bound is exclusive.
        /// </summary>
        private static List<GeoPoint> getCurvePointList(int start, int end)
        {
            List<GeoPoint> result = new List<GeoPoint>();
            for (int index = start; index < end; index++)
            {
                if (index > PL.Count - 1) { break; }
                result.Add(new GeoPoint(PL[index].Station, PL[index].changeAnglePerMeter));
            }
            return result;
        }
        /// <summary>
        /// Narrows the range to points near its peak. It finds the largest absolute value, keeps
        /// indices whose absolute value is below that maximum but above maximum - tolIsStraigt, and
        /// sets start and end to the first and last of them; the peak point itself fails the strict
        /// test. Example with tolIsStraigt 0.0005 and values 0.0010, 0.0030, 0.0032, 0.0031, 0.0010
        /// at indices 0 to 4: the limit is 0.0027, indices 1 and 3 qualify, so start becomes 1 and
        /// end 3. With no qualifying index, both stay.
        /// </summary>
        private static void findNewStartIndex(ref int start, ref int end)
        {
            double maxVal = -99999;
            for (int index = start; index < end; index++)
            {
                if(Math.Abs(PL[index].changeAnglePerMeter) > maxVal)
                {
                    maxVal = Math.Abs(PL[index].changeAnglePerMeter);
                }
            }
            List<int> liMax = new List<int>();
            for(int index = start;  index < end; index++)
            {
                if (Math.Abs(PL[index].changeAnglePerMeter) < maxVal)
                {
                    if(Math.Abs(PL[index].changeAnglePerMeter) > maxVal - tolIsStraigt)
                    {
                        liMax.Add(index);
                    }
                }
            }
            if(liMax.Count>0)
            {
                liMax.Sort();
                start = liMax[0];
                end = liMax[liMax.Count - 1];
            }
        }
        /// <summary>
        /// Slides a window of elemMinLength points from start and moves start to the first index
        /// whose regression slope is smaller in magnitude than tolSlopeCurveBand; if no window
        /// qualifies, start is unchanged.
        /// </summary>
        private static void findNewStartIndexOld(ref int start, int end)
        {

            double regAngle = 0.0;
            double minSlope = 9999999;
            if (debugCounter == 0) { regressSlope.PL.Clear(); }
            for (int index = start; index < end; index++)
            {
                GeoLine line = bT.createBalancingLine(getCurvePointList(index, index + elemMinLength), out regAngle);
                if (minSlope > Math.Abs(regAngle)) { minSlope = Math.Abs(regAngle); }
                if (debugCounter == 0) { regressSlope.PL.Add(new GeoPoint(PL[index].Station, regAngle)); }
                if (Math.Abs(regAngle) < tolSlopeCurveBand)
                {
                    start = index;
                    return;
                }
            }
            debugCounter++;
        }
        
        /// <summary>
        /// Walks the range and splits it into bands of near-constant value. startStation holds the
        /// running sum of values since lastIndex and curMidValRange their mean, and after each
        /// point the tolerance band is re-centred on that mean. When a value leaves the band, the
        /// point counts as an outlier if the regression slope before it and the slope over the next
        /// elemMinLength points match within tolSlopeCurveBand and the next window's mean stays
        /// within tolIsStraigt of the current mean. Otherwise a band from lastIndex to index is
        /// stored when long enough and flat. Always returns true.
        /// </summary>
        private static bool findCurveBandSubElements(int start, int end)
        {
            double curMidValRange = 0;
            double tolMin = 0;
            double tolMax = 0;

            double regAngle = 0.0;
            double regAngleNext = 0.0;

            double regAngleRange = 0.0;

            // Only ranges that don't begin at the first point are narrowed to their peak by
            // findNewStartIndex; a range starting at 0 keeps its bounds.
            if (start > 0)
            {
                findNewStartIndex(ref start, ref end);
            }
            // Seeds the running sum in startStation with the start value; startPointStation holds
            // the station where the current band begins.
            double startStation = PL[start].changeAnglePerMeter;
            double startPointStation = PL[start].Station;

            // The first tolerance band comes from the mean of up to elemMinLength values from
            // start, since nothing has been summed yet.
            calcTolerances(getMidValRange(start, elemMinLength), ref tolMin, ref tolMax);
            int lastIndex = start;
            string causeOfEnd = "";

            bool bandEnd = false;
            for (int index = start; index < end; index++)
            {
                // The start point only seeds the sum and is not tested against the band.
                if (index > start)
                {
                    bandEnd = false;
                    if (PL[index].changeAnglePerMeter > tolMax)
                    {
                        bandEnd = true;
                        causeOfEnd = "Band Endet im Index:" + formatTool.formatedStr(PL[index].changeAnglePerMeter, 7) + " ist gröpßer als:" + formatTool.formatedStr(tolMax,7);
                    }
                    if (PL[index].changeAnglePerMeter < tolMin)
                    {
                        bandEnd = true;
                        causeOfEnd = "Band Endet im Index:" + formatTool.formatedStr(PL[index].changeAnglePerMeter, 7) + " ist kleiner als:" + formatTool.formatedStr(tolMin, 7);
                    }
                    if (bandEnd)
                    {
                        // The regression before the break runs from start, not lastIndex, up to
                        // index - 2, since the end bound is exclusive; the second one covers index
                        // + 1 to index + elemMinLength.
                        GeoLine regressionsLine = bT.createBalancingLine(getCurvePointList(start, index - 1), out regAngle);
                        bT.createBalancingLine(getCurvePointList(index + 1, index + 1 + elemMinLength), out regAngleNext);
                        regAngleRange = getMidValRange(index + 1, elemMinLength);
                        // Outlier case: the value is added to the sum, but continue skips the mean
                        // and tolerance update for this point, so the next point is tested against
                        // the same band.
                        if (Math.Abs(regAngle - regAngleNext) < tolSlopeCurveBand)
                        {
                            if (Math.Abs(regAngleRange - curMidValRange) < tolIsStraigt)
                            {
                                startStation += PL[index].changeAnglePerMeter;
                                continue;
                            }
                        }
                        // A band needs at least elemMinLength points since lastIndex; a shorter
                        // one keeps growing, and a sloped regression (isSpiral true) also keeps it
                        // open.
                        if (index - lastIndex >= elemMinLength)
                        {
                            if (!isSpiral(regAngle))
                            {
                                // The band takes its type from the point before the break. The sum
                                // is reset to 0 and the new band starts at index, whose value is
                                // added right below, so the count in the mean starts at 1.
                                addCurvebandItem(lastIndex, index, curMidValRange, startPointStation, PL[index].Station, PL[index - 1].eType, causeOfEnd);
                                lastIndex = index;
                                startPointStation = PL[index].Station;
                                startStation = 0.0;
                            }
                        }

                    }
                    startStation += PL[index].changeAnglePerMeter;
                    // Counts the points from lastIndex to index: lastIndex 10, index 14 and a sum
                    // of 0.010 give 0.010 / 5 = 0.002, so the band becomes 0.00184 to 0.00216 with
                    // the default tolerance 0.00016.
                    curMidValRange = startStation / (index - (lastIndex - 1));
                    calcTolerances(curMidValRange,ref tolMin,ref tolMax);
                }
            }
            // The remainder after the last break becomes a band only with more than elemMinLength
            // points and when isSpiralrange doesn't accept it; it takes the type of lastIndex and
            // ends at the station of end.
            if (end - lastIndex > elemMinLength)
            {
                if(!isSpiralrange(lastIndex, end))
                {
                    addCurvebandItem(lastIndex, end, curMidValRange, startPointStation, PL[end].Station, PL[lastIndex].eType, "ZUGFALL");
                }
                
            }
            return true;
        }
        /// <summary>
        /// True when the slope magnitude reaches tolSlopeCurveBand: with 0.0000001, a slope of
        /// 0.00000005 counts as flat and gives false, while 0.0000003 gives true.
        /// </summary>
        private static bool isSpiral(double slope)
        {
            if (Math.Abs(slope) < tolSlopeCurveBand) { return false; }
            return true;
        }
        
        /// <summary>
        /// Adds a band chosen by the user: its value is the mean of the values from startIndex to
        /// endIndex - 1, and its type is that of the start point. The band is appended, and the
        /// list isn't re-sorted here.
        /// </summary>
        public static void addCurvebandItem(int startIndex, int endIndex, double startStation, double endStation)
        {
            double curVal = getMidValRange(startIndex, endIndex - startIndex);
            addCurvebandItem(startIndex, endIndex, curVal, startStation, endStation, PL[startIndex].eType, "Benutzereingabe");
        }
        /// <summary>
        /// Builds and appends one band. mySide is set to right only for a positive value; otherwise
        /// it keeps what the curveBeltObject constructor gives, and findZeroRanges compares these
        /// sides.
        /// </summary>
        private static void addCurvebandItem(int startIndex, int endIndex, double curveBandValue, double startStation, double endStation, elementType eType, string causeOfEnd)
        {
            curveBeltObject curBel = new curveBeltObject(startIndex, startStation);
            curBel.endIndex = endIndex;
            curBel.endStat = endStation;
            curBel.Type = eType;
            curBel.curveBandValue = curveBandValue;
            if (curveBandValue > 0) { curBel.mySide = side.right; }
            curBel.causeOfEnd = causeOfEnd;
            cbContainer.curveBeltList.Add(curBel);
        }
        /// <summary>
        /// Symmetric band of ±tolernaceBeginNewElement: a mean of 0.002 with 0.00016 gives 0.00184
        /// to 0.00216.
        /// </summary>
        private static void calcTolerances(double middelValue, ref double minValTolerance, ref double maxValTolerance)
        {
            minValTolerance = middelValue - tolernaceBeginNewElement;
            maxValTolerance = middelValue + tolernaceBeginNewElement;
        }
        /*********************************************************************
         * ********************************************************************
         * Anzeige logischer Punkte als Achsenelemente
         * ********************************************************************
         * *******************************************************************/
        private static void setOffset()
        {
            offset = new GeoPoint(PL_Ori[0]);
            offset.Y = offset.Y - 20;
        }
        /// <summary>
        /// Clears the temporary list and draws only the PL segments from start to end in magenta
        /// with width 3, in map coordinates; end may be at most PL.Count - 2 here, since each step
        /// also reads index + 1.
        /// </summary>
        public static void highlightSection(int start, int end)
        {
            GI.TGL.Clear();
            GI.TGL.AddColorDef(Color.Magenta);
            for (int index = start; index < end; index++)
            {
                GI.TGL.AddLine2D(new GeoPoint(PL[index].X, PL[index].Y), new GeoPoint(PL[index + 1].X, PL[index + 1].Y), 3);
            }
            GI.RedrawTemp();
        }
        /// <summary>
        /// Adds regressSlope to the temporary list, with stations on X and slopes scaled by
        /// bandScale on Y; it neither clears the list nor redraws.
        /// </summary>
        public static void drawRegress()
        {
            GI.TGL.AddColorDef(Color.Magenta);
            for (int index = 1; index < regressSlope.PL.Count; index++)
            {
                GI.TGL.AddLine2D(offset.X + regressSlope.PL[index - 1].X, offset.Y + regressSlope.PL[index - 1].Y * bandScale, offset.X + regressSlope.PL[index].X, offset.Y + regressSlope.PL[index].Y * bandScale, 5);
            }
        }
        /// <summary>
        /// Resets offset and draws the zero base line from offset to the last station. When
        /// isKinkBand is set, it also draws the scaled value line plus one PickPoint per PL vertex,
        /// each in its own display group. Each PickPoint carries the vertex's station and PL index,
        /// which getPickedStationAsString reads back after a pick.
        /// </summary>
        public static void drawPlAsCurveBand()
        {
            GI.GL.AddColorDef(Color.Black);
            setOffset();
            GeoPoint xPointEnd = new GeoPoint(offset.X + PL[PL.Count - 1].Station, offset.Y);
            GI.GL.AddLine2D(offset, xPointEnd, 0.1);
            if (isKinkBand)
            {
                GI.GL.AddColorDef(Color.Red);
                int index = 0;
                for (index = 1; index < PL.Count; index++)
                {
                    GI.GL.AddLine2D(
                        offset.X + PL[index-1].Station, offset.Y + (PL[index-1].changeAnglePerMeter) * bandScale,
                        offset.X + PL[index].Station, offset.Y + (PL[index].changeAnglePerMeter) * bandScale);
                }
                for (index = 0; index < PL.Count; index++)
                {
                    PickPoint pP = new PickPoint(
                        offset.X + PL[index].Station,
                        offset.Y + (PL[index].changeAnglePerMeter) * bandScale,
                        PL[index].Station,
                        index);
                    displayObjectGroup dOG = GI.GL.StartGroup(pP);
                    GI.GL.AddPoint2D(pP, 0.01, 0.1);
                    GI.GL.StopGroup();
                }
            }
        }
        /// <summary>
        /// Opens and closes one display group per entry in exceedingPoints, with the entry as its
        /// key.
        /// </summary>
        public static void drawExceedingPoints()
        {
            foreach (limitExceedVertex lEV in exceedingPoints)
            {
                displayObjectGroup dOG = GI.GL.StartGroup(lEV);
                GI.GL.StopGroup();

            }
        }
        /// <summary>
        /// Draws each band in its own display group keyed by the band, so picking a drawn band
        /// returns its curveBeltObject. Each group holds a line at the band value, a tick of ±10
        /// units at the end station, and grey lines at value ± tolernaceBeginNewElement. Example:
        /// value 0.002 with bandScale 100000 sits 200 units above offset.Y, with the grey lines at
        /// 216 and 184. The grey lines use the current tolerance, which may differ from the one in
        /// force when the band was found.
        /// </summary>
        public static void drawCurvebandSection()
        {
            foreach (curveBeltObject cO in cbContainer.curveBeltList)
            {
                displayObjectGroup dOG = GI.GL.StartGroup(cO);
                GI.GL.AddColorDef(Color.BlueViolet);
                GI.GL.AddLine2D(
                    offset.X + cO.startStat,
                    offset.Y + (cO.curveBandValue ) * bandScale,
                    offset.X + cO.endStat,
                    offset.Y + (cO.curveBandValue ) * bandScale,
                    1);
                GI.GL.AddLine2D(
                    offset.X + cO.endStat,
                    offset.Y + (cO.curveBandValue) * bandScale + 10,
                    offset.X + cO.endStat,
                    offset.Y + (cO.curveBandValue) * bandScale - 10,
                    0.1);
                GI.GL.AddColorDef(Color.Gray);
                GI.GL.AddLine2D(
                    offset.X + cO.startStat,
                    offset.Y + (cO.curveBandValue + tolernaceBeginNewElement) * bandScale,
                    offset.X + cO.endStat,
                    offset.Y + (cO.curveBandValue + tolernaceBeginNewElement) * bandScale,
                    1);
                GI.GL.AddLine2D(
                    offset.X + cO.startStat,
                    offset.Y + (cO.curveBandValue - tolernaceBeginNewElement) * bandScale,
                    offset.X + cO.endStat,
                    offset.Y + (cO.curveBandValue - tolernaceBeginNewElement) * bandScale,
                    1);
                GI.GL.StopGroup();
            }
            GI.RedrawAll();
        }
        /// <summary>
        /// Draws the point polyline segment by segment in map coordinates, coloured by the type of
        /// each segment's first point.
        /// </summary>
        public static void drawMeasurePolyline()
        {
            for (int index = 0; index < PL.Count - 1; index++)
            {
                if (PL[index].eType == elementType.straigt)
                {
                    GI.TGL.AddColorDef(colorStraight);
                }
                else if (PL[index].eType == elementType.arc)
                {
                    GI.TGL.AddColorDef(colorArc);
                }
                else
                {
                    GI.TGL.AddColorDef(colorSpiral);
                }
                GI.GL.AddLine2D(new GeoPoint(PL[index].X, PL[index].Y), new GeoPoint(PL[index + 1].X, PL[index + 1].Y), 0.10);
            }
        }
        /*********************************************************************
         * ********************************************************************
         * Berechnung der Werte
         * ********************************************************************
         * *******************************************************************/
        static double startStationAxisElem = 0;
        /// <summary>
        /// Builds the axis table in two passes over the bands. The first fits geometry: an arc
        /// through start, middle and end point for arc bands, a start-to-end line for straight
        /// bands; zero bands get neither. The second writes one row per element and adds a
        /// transition where the next band needs one: an end clothoid of |R| / 3 from an arc to a
        /// zero or straight band, a start clothoid of |R| into an arc, and an S-shaped pair of |R|
        /// / 5 each between arcs of opposite radius sign. A failing transition returns null with
        /// its message.
        /// </summary>
        public static DataTable createAxis(out string mssg)
        {
            double curveVal = 0, straigtVal = 0;
            int indexBegin = 0;
            int indexEnd = 0;
            GeoPoint startPoint = new GeoPoint(PL[0].X, PL[0].Y);
            GeoPoint endPoint = null;
            if(cbContainer.curveBeltList.Count < 1)
            {
                mssg = "es wurden keine Krümmungsbänder anerkannt";
                return null;
            }

            Data.AxisObject eqpAxis = new Data.AxisObject();

            DataTable dt = eqpAxis.initializeGeometry();

            GI.TGL.Clear();
            startStationAxisElem = 0;
            double actStationAxisElem = 0;
            for (int index = 0; index < cbContainer.curveBeltList.Count; index++)
            {
                indexBegin = cbContainer.curveBeltList[index].startIndex;
                indexEnd = cbContainer.curveBeltList[index].endIndex;
                startPoint = new GeoPoint(PL[indexBegin].X, PL[indexBegin].Y);
                if (cbContainer.curveBeltList[index].Type == elementType.arc)
                {
                    GeoArc arc = new GeoArc();
                    // Example: a band from 10 to 30 uses point 20 as the arc's middle point.
                    int middleIndex = (indexBegin + indexEnd) / 2;
                    bool resulit = arc.Create(startPoint, PL[middleIndex], PL[cbContainer.curveBeltList[index].endIndex], false);
                    cbContainer.curveBeltList[index].myArc = arc;
                    cbContainer.curveBeltList[index].calculatedLength = arc.GetArcLength();
                    GI.TGL.AddColorDef(colorArc);
                    GI.TGL.AddArc2D(arc);
                    GI.TGL.AddTextOnLine2D("R= " + formatTool.formatedStr(curveVal, 3), PL[indexBegin], PL[cbContainer.curveBeltList[index].endIndex], 2, 2, true);
                }
                else if (cbContainer.curveBeltList[index].Type == elementType.straigt)
                {
                    cbContainer.curveBeltList[index].myLine = new GeoLine(startPoint, PL[cbContainer.curveBeltList[index].endIndex]);
                }
            }
            for (int index = 0; index < cbContainer.curveBeltList.Count; index++)
            {
                indexBegin = cbContainer.curveBeltList[index].startIndex;
                indexEnd = cbContainer.curveBeltList[index].endIndex;
                if (cbContainer.curveBeltList[index].Type == elementType.arc)
                {
                    straigtVal = 0;
                    // RADIUS is signed; the sign comparison further down relies on it to detect
                    // S-shaped pairs.
                    curveVal = cbContainer.curveBeltList[index].myArc.RADIUS;
                    /*add to table*/
                    addAxisElemToTable(ref dt, startStationAxisElem, curveVal, straigtVal, cbContainer.curveBeltList[index].myArc.SP, "A");
                    actStationAxisElem = cbContainer.curveBeltList[index].myArc.GetArcLength();
                    // The station label is turned by textAngleStat from the direction of the first
                    // segment, and a 10-unit tick line is drawn along the same turned direction.
                    double direct = GeoTool.Get().CoordDirection(PL[indexBegin].X, PL[indexBegin].Y, PL[indexBegin + 1].X, PL[indexBegin + 1].Y);
                    GI.TGL.AddText2D("STA:" + formatTool.formatedStr(startStationAxisElem, 3), cbContainer.curveBeltList[index].myArc.SP.X, cbContainer.curveBeltList[index].myArc.SP.Y, 3, textAngleStat(direct, true));
                    endPoint = new GeoPoint();
                    GeoTool.Get().CalculatePointVector(cbContainer.curveBeltList[index].myArc.SP, 10, textAngleStat(direct, false), ref endPoint);
                    GI.TGL.AddLine2D(cbContainer.curveBeltList[index].myArc.SP, endPoint, 0.1);
                }
                else if (cbContainer.curveBeltList[index].Type == elementType.straigt)
                {
                    straigtVal = 0;
                    curveVal = 0;
                    actStationAxisElem = cbContainer.curveBeltList[index].myLine.GetLength();
                    GI.TGL.AddColorDef(colorStraight);
                    GI.TGL.AddLine2D(cbContainer.curveBeltList[index].myLine, 0.1);
                    GI.TGL.AddTextOnLine2D("g", cbContainer.curveBeltList[index].myLine.SP, cbContainer.curveBeltList[index].myLine.EP, 3, 2, true);
                    addAxisElemToTable(ref dt, startStationAxisElem, straigtVal, curveVal, cbContainer.curveBeltList[index].myLine.SP, "S");
                }
                if (index < cbContainer.curveBeltList.Count - 1)
                {
                    if (cbContainer.curveBeltList[index].Type == elementType.arc)
                    {
                        if (cbContainer.curveBeltList[index + 1].Type == elementType.zero || cbContainer.curveBeltList[index + 1].Type == elementType.straigt)
                        {
                            // Example: R = -600 gives a parameter of 200. The helper sets
                            // startStationAxisElem itself, so continue skips the normal advance.
                            if (addEndSpiral(ref dt, index, Math.Abs(cbContainer.curveBeltList[index].myArc.RADIUS)/3,out mssg))
                            { continue; }
                            return null;
                        }
                    }
                    if (cbContainer.curveBeltList[index].Type == elementType.zero || cbContainer.curveBeltList[index].Type == elementType.straigt)
                    {
                        if (cbContainer.curveBeltList[index + 1].Type == elementType.arc)
                        {
                            // The parameter is the full radius of the following arc; on success,
                            // continue again skips the normal station advance.
                            if (addStartSpiral(ref dt, index, Math.Abs(cbContainer.curveBeltList[index + 1].myArc.RADIUS),out mssg))
                            { continue; };
                            return null;
                        }
                    }
                    if (cbContainer.curveBeltList[index].Type == elementType.arc)
                    {
                        if (cbContainer.curveBeltList[index + 1].Type == elementType.arc)
                        {
                            if (Math.Sign(cbContainer.curveBeltList[index].myArc.RADIUS) != Math.Sign(cbContainer.curveBeltList[index + 1].myArc.RADIUS))
                            {
                                // Example: radii 450 and -300 give parameters 90 and 60.
                                double param1 = Math.Abs(cbContainer.curveBeltList[index].myArc.RADIUS) /5;
                                double param2 = Math.Abs(cbContainer.curveBeltList[index + 1].myArc.RADIUS) / 5;
                                if (addS_ShapedSpiral(ref dt, index, param1, param2, out mssg))
                                { continue; }
                                return null;
                            }
                        }
                    }
                    // Reached only when no transition helper ran, so the station moves on by the
                    // element's own length.
                    startStationAxisElem += actStationAxisElem;
                }
            }
            // Adds a closing row at the end point of the last element, with the station advanced
            // by its length.
            int indexLast = cbContainer.curveBeltList.Count - 1;
            if (cbContainer.curveBeltList[indexLast].Type == elementType.arc)
            {
                startStationAxisElem += cbContainer.curveBeltList[indexLast].myArc.GetArcLength();
                addAxisElemToTable(ref dt, startStationAxisElem, cbContainer.curveBeltList[indexLast].myArc.RADIUS, 0, cbContainer.curveBeltList[indexLast].myArc.EP, "A");
            }
            else
            {
                startStationAxisElem += cbContainer.curveBeltList[indexLast].myLine.GetLength();
                addAxisElemToTable(ref dt, startStationAxisElem, 0, 0, cbContainer.curveBeltList[indexLast].myLine.EP, "S");
            }

            GI.RedrawTemp();

            mssg = "";

            // ad is replaced on every successful run; exportD40 writes its AxisStations.
            ad = new EQPTAxisDef();
            bool calculated = ad.CalculateDataToTable(dt);
            return dt;
        }
        /// <summary>
        /// Fits a start clothoid between the line of band curvebandIndex and the arc of the next
        /// band. createByLineAndArc receives the local sLk and the next band's myArc by ref and may
        /// adjust them and param. The row is written at the line's end station,
        /// startStationAxisElem plus the line length, with the arc radius and param at sLk.EP. The
        /// next element then starts after the clothoid length. K1 marks the arc start and K2 the
        /// line end.
        /// </summary>
        private static bool addStartSpiral(ref DataTable dT, int curvebandIndex, double param, out string mssg)
        {
            GI.GL.AddColorDef(Color.Green);
            GeoLine sLk = cbContainer.curveBeltList[curvebandIndex].myLine;
            GI.GL.AddLine2D(sLk.SP, sLk.EP, 0.5);
            displayObjectArc2D sLka = GI.GL.AddArc2D(cbContainer.curveBeltList[curvebandIndex + 1].myArc);
            GeoToolClothoid gTC = new GeoToolClothoid();
            mssg = "";
            if (!gTC.createByLineAndArc(ref sLk, ref cbContainer.curveBeltList[curvebandIndex + 1].myArc, ref param, GeoToolClothoid.TypeDef.StartClothoid, out mssg)) { return false; }
            GI.GL.AddColorDef(Color.Magenta);
            GI.GL.AddLine2D(sLk.SP, sLk.EP, 0.01);
            GI.GL.AddArc2D(cbContainer.curveBeltList[curvebandIndex + 1].myArc);
            GI.GL.AddPoint2D(cbContainer.curveBeltList[curvebandIndex + 1].myArc.SP, 1, 0.01);
            GI.GL.AddText2D("K1", cbContainer.curveBeltList[curvebandIndex + 1].myArc.SP.X, cbContainer.curveBeltList[curvebandIndex + 1].myArc.SP.Y, 5);

            double len = gTC.LENGTH;
            double stationEndArc = startStationAxisElem + sLk.GetLength();
            addAxisElemToTable(ref dT, stationEndArc, cbContainer.curveBeltList[curvebandIndex + 1].myArc.RADIUS, param, sLk.EP, "K-band");

            startStationAxisElem = stationEndArc + len;

            GI.GL.AddPoint2D(sLk.EP, 1, 0.01);
            GI.GL.AddText2D("K2", sLk.EP.X, sLk.EP.Y, 5);
            return true;
        }
        /// <summary>
        /// Fits an end clothoid between the arc of band curveBeltIndex and the line of the next
        /// band; a next band without a line returns false with a message. The row sits at the end
        /// station of the arc with param negated, and startStationAxisElem then moves past the
        /// clothoid length.
        /// </summary>
        private static bool addEndSpiral(ref DataTable dT, int curveBeltIndex, double param, out string mssg)
        {
            GeoLine sLk = cbContainer.curveBeltList[curveBeltIndex + 1].myLine;
            if (sLk == null) {
                mssg = "no line source found";
                return false;
                }
            GeoToolClothoid gTC = new GeoToolClothoid();
            mssg = "";
            if (!gTC.createByLineAndArc(ref sLk, ref cbContainer.curveBeltList[curveBeltIndex].myArc, ref param, GeoToolClothoid.TypeDef.EndClothoid, out mssg)) { return false; }
            double len = gTC.LENGTH;
            double stationEndArc = startStationAxisElem + cbContainer.curveBeltList[curveBeltIndex].myArc.GetArcLength();
            addAxisElemToTable(ref dT, stationEndArc, cbContainer.curveBeltList[curveBeltIndex].myArc.RADIUS, param*-1, cbContainer.curveBeltList[curveBeltIndex].myArc.EP, "K-band");

            startStationAxisElem = stationEndArc + len;

            GI.GL.AddPoint2D(cbContainer.curveBeltList[curveBeltIndex].myArc.EP, 1, 0.01);
            GI.GL.AddText2D("K2", cbContainer.curveBeltList[curveBeltIndex].myArc.EP.X, cbContainer.curveBeltList[curveBeltIndex].myArc.EP.Y, 5);
            return true;
        }
        /// <summary>
        /// Fits two clothoids between opposite-hand arcs through CreateByTwoArcsS_shaped, which may
        /// adjust both arcs and parameters by ref and returns their lengths and the meeting point
        /// newSP. Two rows follow: one at the first arc's end with -param1, and one after the first
        /// length with param2 at newSP. Example: station 100, arc length 50 and lengths 30 and 20
        /// give rows at 150 and 180, and the next element starts at 200.
        /// </summary>
        private static bool addS_ShapedSpiral(ref DataTable dT, int curvebandIndex, double param1, double param2, out string mssg)
        {
            mssg = "";
            double indexToAlign1 = 0;
            double indexToAlign2 = 0;
            GeoPoint newSP = null;
            if (!GeoToolClothoidPair.CreateByTwoArcsS_shaped(
                ref cbContainer.curveBeltList[curvebandIndex].myArc,
                ref cbContainer.curveBeltList[curvebandIndex + 1].myArc,
                ref param1, ref param2, out indexToAlign1, out indexToAlign2, out newSP, out mssg))
            { return false; }
            double stationEndArc = startStationAxisElem + cbContainer.curveBeltList[curvebandIndex].myArc.GetArcLength();
            GeoPoint wrkPoint = cbContainer.curveBeltList[curvebandIndex].myArc.EP.createCopy();
            addAxisElemToTable(ref dT, stationEndArc, cbContainer.curveBeltList[curvebandIndex].myArc.RADIUS, param1 * -1, wrkPoint, "K-band");
            stationEndArc += indexToAlign1;
            GI.GL.AddPoint2D(wrkPoint, 1, 0.01);
            GI.GL.AddText2D("K1", wrkPoint.X, wrkPoint.Y, 5);
            GI.GL.AddArc2D(cbContainer.curveBeltList[curvebandIndex].myArc);

            addAxisElemToTable(ref dT, stationEndArc, cbContainer.curveBeltList[curvebandIndex + 1].myArc.RADIUS, param2, newSP, "K-band");
            startStationAxisElem = stationEndArc + indexToAlign2;

            GI.GL.AddColorDef(Color.Blue);
            GeoPoint p2 = cbContainer.curveBeltList[curvebandIndex + 1].myArc.SP.createCopy();
            GI.GL.AddPoint2D(p2, 1, 0.01);
            GI.GL.AddText2D("K2:" + cbContainer.curveBeltList[curvebandIndex + 1].myArc.GetArcLength().ToString(), p2.X, p2.Y, 5);
            displayObjectArc2D arc2 = GI.GL.AddArc2D(cbContainer.curveBeltList[curvebandIndex + 1].myArc);



            return true;
        }
        private static void addEgg_ShapedSpiral()
        {

        }
        /// <summary>
        /// Adds one row; the column names have to match those created by initializeGeometry. Values
        /// are stored unrounded, unlike in createAxisOld.
        /// </summary>
        private static void addAxisElemToTable(ref DataTable dT, double startStation, double radius, double param, GeoPoint axisPoint, string Typ)
        {
            DataRow dR = dT.NewRow();
            dR["Station"] = startStation;
            dR["Radius"] = radius;
            dR["Param"] = param;
            dR["Rechtswert"] = axisPoint.X;
            dR["Hochwert"] = axisPoint.Y;
            dR["ElemTyp"] = Typ;
            dT.Rows.Add(dR);
        }
        /// <summary>
        /// Builds an axis table directly from point types without bands. A new element starts at a
        /// type change, or, inside a curve, when neighbouring values differ by at least
        /// tolernaceBeginNewElement. Curves need at least 2 points. Values are rounded and the
        /// stations are recalculated by updateStationTableValues.
        /// </summary>
        public static DataTable createAxisOld(out string mssg)
        {
            if (PL.Count < 3)
            {
                mssg = "es sind keine genügenden Punkte vorhanden";
                return null;
            }

            Data.AxisObject eqpAxis = new Data.AxisObject();

            DataTable dt = eqpAxis.initializeGeometry();

            GI.TGL.Clear();
            GeoPoint startPoint = new GeoPoint(PL[0].X, PL[0].Y);
            double stationStart = 0;
            double stationEnd = 0;
            double curveVal = 0, straigtVal = 0;
            string elemTyp = "";
            int indexBeginElement = 0;
            int indexEndElement = 0;
            bool isNewCurveElement = false;
            GeoPoint endPoint = null;
            // Elements are closed only inside this loop, when point index starts a new one; each
            // closed element ends at point index, which also starts the next, so neighbouring
            // elements share a point.
            for (int index = 1; index < PL.Count - 1; index++)
            {
                isNewCurveElement = false;
                if (PL[index].eType != PL[index - 1].eType)
                {
                    isNewCurveElement = true;
                }
                else if (PL[index].eType != elementType.straigt)
                {
                    if (Math.Abs(PL[index].changeAnglePerMeter - PL[index - 1].changeAnglePerMeter) >= tolernaceBeginNewElement)
                    {
                        isNewCurveElement = true;
                    }
                }
                // A curve element shorter than two points can't be closed: from indexBeginElement
                // 5, a curve point at index 6 never opens a new element.
                if (PL[index].eType != elementType.straigt)
                {
                    if (index - indexBeginElement < 2)
                    {
                        isNewCurveElement = false;
                    }
                }
                if (isNewCurveElement)
                {
                    indexEndElement = index - 1;
                    DataRow dR = dt.NewRow();
                    if (PL[indexEndElement].eType == elementType.straigt)
                    {
                        curveVal = 0;
                        stationEnd = stationStart + GeoTool.Get().CoordDistance2D(startPoint.X, startPoint.Y, PL[indexEndElement + 1].X, PL[indexEndElement + 1].Y);
                        elemTyp = "S";
                        GI.TGL.AddColorDef(colorStraight);
                        GI.TGL.AddLine2D(PL[indexBeginElement], PL[indexEndElement + 1], 0.10);
                        GI.TGL.AddTextOnLine2D("g", startPoint, PL[indexEndElement + 1], 3, 2, true);
                    }
                    else if (PL[index - 1].eType == elementType.arc)
                    {
                        elemTyp = "A";
                        GeoArc arc = new GeoArc();
                        // Example: begin 10 and index 21 give middle point 10 + 11 / 2 = 15, using
                        // integer division.
                        int middleIndex = indexBeginElement + (index - indexBeginElement) / 2;
                        bool resulit = arc.Create(startPoint, PL[middleIndex], PL[indexEndElement + 1], false);
                        curveVal = arc.RADIUS;
                        straigtVal = 0;
                        stationEnd = stationStart + arc.GetArcLength();
                        GI.TGL.AddColorDef(colorArc);
                        displayObjectArc2D aD = GI.TGL.AddArc2D(arc);
                        GI.TGL.AddTextOnLine2D("R= " + formatTool.formatedStr(curveVal, 3), startPoint, PL[indexEndElement + 1], 2, 2, true);
                    }
                    else
                    {
                        // Any other type yields a "K-band" row with the values left from the
                        // previous element and with stationEnd unchanged, so the next element
                        // starts at the same station.
                        elemTyp = "K-band";
                    }
                    double indexVectorDirect = GeoTool.Get().CoordDirection(PL[indexBeginElement].X, PL[indexBeginElement].Y, PL[indexBeginElement + 1].X, PL[indexBeginElement + 1].Y);
                    GI.TGL.AddText2D("STA:" + formatTool.formatedStr(stationStart, 3), startPoint.X, startPoint.Y, 3, textAngleStat(indexVectorDirect, true));
                    endPoint = new GeoPoint();
                    GeoTool.Get().CalculatePointVector(startPoint, 10, textAngleStat(indexVectorDirect, false), ref endPoint);
                    GI.TGL.AddLine2D(startPoint, endPoint, 0.1);
                    // Station is rounded to three decimals, and radius and parameter to whole
                    // numbers.
                    dR["Station"] = Math.Round(stationStart, 3);
                    dR["Radius"] = Math.Round(curveVal, 0);
                    dR["Param"] = Math.Round(straigtVal, 0);
                    dR["Rechtswert"] = startPoint.X;
                    dR["Hochwert"] = startPoint.Y;
                    dR["ElemTyp"] = elemTyp;
                    dt.Rows.Add(dR);
                    indexBeginElement = index;
                    stationStart = stationEnd;
                    startPoint = new GeoPoint(PL[index].X, PL[index].Y);

                }

            }
            GI.RedrawTemp();
            mssg = "";
            return eqpAxis.updateStationTableValues(dt);
        }
        /// <summary>
        /// Subtracts π/2 and wraps into 0 to 2π, returning degrees when returnGrad is set. Example:
        /// π/4 gives -π/4, wrapped to 7π/4, which is 315 degrees.
        /// </summary>
        private static double textAngleStat(double locArc, bool returnGrad)
        {
            double result = locArc - (Math.PI / 2);
            if (result < 0) { result += (Math.PI * 2); }
            
            if(returnGrad) { return result * 360 / (2 * Math.PI); }
            return result;
        }
        #endregion *****************************************************************************************

        #region ******************************************************* export Section *********************
        /// <summary>
        /// Writes one fixed-width line per station of ad: a fixed prefix, the axis type, then
        /// station, distance from the previous station, radius, parameter, angle and the two
        /// coordinates, each with its own width and decimals. The file is ISO-8859-1 and is
        /// overwritten; if it can't be opened, the method returns without a message. ad has to come
        /// from createAxis.
        /// </summary>
        public static void exportD40(string filePath)
        {
            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(filePath, false, Encoding.GetEncoding("ISO-8859-1"));
            }
            catch
            {
                return;
            }
            string mssg = "";
            string axisTyp = "AESK";
            // With isLeica false, formatStringASCII writes no decimal point, and the decimals are
            // implied by the field layout.
            bool isLeica = false;
            double stationBefore = 0, stationRange = 0;
            foreach (EQPTAxisStationDef aSD in clsAxisFinder.ad.AxisStations)
            {
                // The first range equals the first station, since stationBefore starts at 0.
                stationRange = aSD.StationValue - stationBefore;
                    // The numbers use ToString with the invariant culture and then go through
                    // formatStringASCII, which only splits on ".".
                    mssg =
                    "001AASP" +
                    "002" + axisTyp.PadLeft(2, ' ') +
                    formatStringASCII(aSD.StationValue.ToString(CultureInfo.InvariantCulture), 10, 3, isLeica) +
                    formatStringASCII(stationRange.ToString(CultureInfo.InvariantCulture), 8, 3, isLeica) +
                    formatStringASCII(aSD.Radius.ToString(CultureInfo.InvariantCulture), 12, 4, isLeica) +
                    formatStringASCII(aSD.Param.ToString(CultureInfo.InvariantCulture), 9, 3, isLeica) +
                    formatStringASCII(aSD.Angle.ToString(CultureInfo.InvariantCulture), 12, 7, isLeica) +
                    formatStringASCII(aSD.RightValue.ToString(CultureInfo.InvariantCulture), 12, 3, isLeica) +
                    formatStringASCII(aSD.HeightValue.ToString(CultureInfo.InvariantCulture), 12, 3, isLeica)
                    ;
                writer.WriteLine(mssg);
                stationBefore = aSD.StationValue;
            }
            writer.Close();
        }
        /// <summary>
        /// Right-aligns a number into lenVal characters with exactly decLen decimals, truncating
        /// extra decimals and padding missing ones with zeros. Example: "123.4567" with 10 and 3
        /// gives "    123456" without a point and "   123.456" with one, where the inserted point
        /// is balanced by dropping the first character. "150" gives "    150000". Longer values are
        /// not cut, so the field grows.
        /// </summary>
        private static string formatStringASCII(string inVal, int lenVal, int decLen, bool isKommaSeperated)
        {
            inVal = inVal.Trim();
            // Empty input becomes decLen + 1 zeros, right-aligned ("0000" for three decimals), or
            // a single "0" when a point is wanted.
            if (inVal == "")
            {
                inVal = inVal.PadRight(decLen + 1, '0');
                if (!isKommaSeperated)
                {
                    return inVal.Trim().PadLeft(lenVal, ' ');
                }
                else
                {
                    inVal = "0";
                    return inVal.Trim().PadLeft(lenVal, ' ');
                }
            }
            int Komma = inVal.IndexOf(".");
            string edVal = "";
            if (Komma > -1)
            {
                string val1 = inVal.Substring(0, Komma);
                val1 = val1.PadLeft(lenVal - decLen, ' ');
                if (inVal.Substring(Komma + 1).Length >= decLen)
                {
                    edVal = inVal.Substring(Komma + 1, decLen);
                }
                else
                {
                    edVal = inVal.Substring(Komma + 1);
                }
                edVal = edVal.PadRight(decLen, '0');
                if (isKommaSeperated)
                {
                    string retStr = val1 + edVal;
                    retStr = retStr.Insert(retStr.Length - decLen, ".");
                    retStr = retStr.Remove(0, 1);
                    return retStr;
                }
                else
                {
                    return val1 + edVal;
                }
            }
            else
            {
                edVal = edVal.PadRight(decLen, '0');
                if (isKommaSeperated)
                {
                    string retStr = inVal.PadLeft(lenVal - decLen, ' ') + edVal;
                    retStr = retStr.Insert(retStr.Length - decLen, ".");
                    retStr = retStr.Remove(0, 1);
                    return retStr;
                }
                else
                {
                    return inVal.PadLeft(lenVal - decLen, ' ') + edVal;
                }
            }

        }
        #endregion *****************************************************************************************

    }
}
