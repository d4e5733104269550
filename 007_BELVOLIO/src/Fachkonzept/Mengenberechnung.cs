/*
 * Computes cross-section areas, their centroid offsets and curve corrections for the stations of
 * an axis, and turns them into volumes between stations. calculatePosSurfaces drives a run: for
 * each station it loads the horizons named in fdValues and either records the station as missing
 * or calls calculateEllingPointsAndSurface. That method lets Calc build the bounded polygon, takes
 * area and centroid from shoelace sums and asks calculateRadiusAndCorrection for the radius there
 * and the factor (R − e)/R. correctCenterDistanceValues fills centroid offsets marked −9999 from
 * neighbouring stations, and calculatePosVolume or caluclateSurfaceAreaProfiles average
 * neighbouring areas over the station distance. Much state lives in fields and survives between
 * calls, so results depend on call order: lastStoredYS as fallback offset, the range memory of
 * calculatePosVolume, the live result lists behind the properties and per-method scratch fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using A;
using BELVOLIO.Util;
using BELVOLIO.Visualisierung;
using DevExpress.XtraEditors;
using GeometrieManager;
using solsaBex;
using fennoNor;
using SurfaceTool;

namespace BELVOLIO.Fachkonzept;

public class Mengenberechnung
{
    /// <summary>
    /// One straight horizon segment. X1 holds the start X negated, slope is its gradient and
    /// totalOffset = slope·X1 + Y1, which is the line's y-intercept, so the line reads y = slope·x
    /// + totalOffset; nextXVal and nextYVal are the end point. For a segment from (2,5) to (4,6):
    /// slope 0.5, X1 = −2, totalOffset = 0.5·(−2) + 5 = 4, and x = 4 gives back 6.
    /// </summary>
    private struct Formula
    {
        public double Y1;

        public double X1;

        public double totalOffset;

        public double slope;

        public double nextXVal;

        public double nextYVal;

        /// <summary>
        /// Set on the second half of a split segment, whose start is the inserted point;
        /// isSecondTmpPoint marks the first half, whose end is the inserted point. fillFormulaList
        /// sets both to false.
        /// </summary>
        public bool isFirstTmpPoint;

        public bool isSecondTmpPoint;

        public Formula(double Y1, double X1, double slope, double totalOffset, double nextXVal, double nextYVal, bool isFirstTmpPoint, bool isSecondTmpPoint)
        {
            this.Y1 = Y1;
            this.X1 = X1;
            this.slope = slope;
            this.totalOffset = totalOffset;
            this.nextXVal = nextXVal;
            this.nextYVal = nextYVal;
            this.isFirstTmpPoint = isFirstTmpPoint;
            this.isSecondTmpPoint = isSecondTmpPoint;
        }
    }

    /// <summary>
    /// Messages added by calculateRadiusAndCorrection when a clothoid row's computed length differs
    /// from its range length or its two radii have opposite signs; nothing in this class removes
    /// entries.
    /// </summary>
    private ArrayList clothoideErrorList = new ArrayList();

    /// <summary>
    /// When true, calculateRadiusAndCorrection keeps only the first radius row whose range contains
    /// the station. Ranges are compared inclusively at both ends, so a station on a shared boundary
    /// matches two rows, and without this flag the later row's result is the one returned.
    /// </summary>
    private bool isLastStationOfActRange = false;

    /// <summary>
    /// Last centroid offset taken from a positive area or stored by calculateRadiusAndCorrection.
    /// It is the fallback offset for zero or negative areas and for stations without horizons, so
    /// its value depends on which station was computed just before.
    /// </summary>
    private double lastStoredYS;

    private ArrayList al = new ArrayList();

    /// <summary>
    /// Result of calculateEllingPointsAndSurface. It is cleared at the start of every call and the
    /// same instance is returned, so callers must copy its entries before calling again, as
    /// calculatePosSurfaces does.
    /// </summary>
    private ArrayList surfaceList = new ArrayList();

    /// <summary>
    /// Points placed between the bottom-left and top-left intersections when a left region's
    /// outline is built; rightMarginPoints plays the same part between the top-right and
    /// bottom-right intersections.
    /// </summary>
    private ArrayList leftMarginPoints = new ArrayList();

    private ArrayList rightMarginPoints = new ArrayList();

    /// <summary>
    /// Intersections collected through checkForNewEntryIntersect, each list free of exact
    /// duplicates and kept in insertion order. retrieveTopBottomHorizonPoints walks interSect
    /// pairwise; the left pair of lists is read from its last entries and the right pair from its
    /// first.
    /// </summary>
    private ArrayList interSect = new ArrayList();

    private ArrayList interSectBottomLeft = new ArrayList();

    private ArrayList interSectTopLeft = new ArrayList();

    private ArrayList interSectTopRight = new ArrayList();

    private ArrayList interSectBottomRight = new ArrayList();

    /// <summary>
    /// Flat records of five values each: station ID, station name, first horizon, second horizon,
    /// position. calculatePosSurfaces clears it when a run starts.
    /// </summary>
    private ArrayList KOELList = new ArrayList();

    /// <summary>
    /// Flat records of four values: position, station name, missing top horizon name, missing
    /// bottom horizon name. Only clearMissingHorList empties it.
    /// </summary>
    private ArrayList missingHorizons = new ArrayList();

    /// <summary>
    /// Flat records of three values: position, station name, station ID, for stations whose area
    /// came out as zero or could not be computed. Only clearMissingSurfaceList empties it.
    /// </summary>
    private ArrayList missingSurfaceList = new ArrayList();

    /// <summary>
    /// Flat list of reported intersections. calculateEllingPointsAndSurface appends five values per
    /// point (station ID, station name, position, Y, Z), checkIntersectForHorizonPoint seven (both
    /// horizon names inserted before X and Y), so a reader must know which writer produced a
    /// record. calculatePosSurfaces clears it.
    /// </summary>
    private ArrayList totalIntersectList = new ArrayList();

    /// <summary>
    /// Outline assembled by calculateSurfaceAreaParts: top points of each positive part in order,
    /// with bottomPartPoints holding the matching bottom points reversed, while nullPartPoints
    /// buffers top points of zero or negative parts until the next positive part arrives.
    /// </summary>
    private ArrayList topPartPoints = new ArrayList();

    private ArrayList nullPartPoints = new ArrayList();

    private ArrayList bottomPartPoints = new ArrayList();

    private ArrayList totalSurfacePoints = new ArrayList();

    /// <summary>
    /// Area of the current station. calculateEllingPointsAndSurface sets it,
    /// calculateSurfaceAreaParts adds positive parts to it, and calculateRadiusAndCorrection reads
    /// it: zero there makes a volume calculation use lastStoredYS as offset.
    /// </summary>
    private double totalSurfaceArea;

    /// <summary>
    /// Memory kept by calculatePosVolume between calls: last station ID and name of the previous
    /// range and the position it belonged to. They let the next call for the same position add the
    /// volume across the gap between two ranges.
    /// </summary>
    private string lastStatRangeLastStatID = "";

    private string lastStatRangeLastStatName = "";

    private string lastPosName = "";

    /// <summary>
    /// Supplies filtered tables, the selected axis, the main data set and the station list; set by
    /// the constructor and never replaced here.
    /// </summary>
    private Visualisierung.easyQP mainForm;

    /// <summary>
    /// Data set read for settings, stations and radii. It starts without tables, which makes
    /// calculateRadiusAndCorrection switch to mainForm.MainDataSet; several public methods replace
    /// it.
    /// </summary>
    private DataSet ds = new DataSet();

    /// <summary>
    /// Scratch values of insertTmpPointsToHorizon, assigned before each use, so they carry nothing
    /// from one call to the next; the ...Sec values describe the second half of a split segment.
    /// </summary>
    private double insertTmpPointsDistance;

    private double insertTmpPointsHeightDiff;

    private double insertTmpPointsWidthDiff;

    private double insertTmpPointsSlope;

    private double insertTmpPointsXVal;

    private double insertTmpPointsYVal;

    private double insertTmpPointsTotOffset;

    private double insertTmpPointsHeightDiffSec;

    private double insertTmpPointsWidthDiffSec;

    private double insertTmpPointsSlopeSec;

    private double insertTmpPointsXValSec;

    private double insertTmpPointsYValSec;

    private double insertTmpPointsTotOffsetSec;

    private float insertTmpPointsfirstX;

    private float insertTmpPointsfirstY;

    private float insertTmpPointsnextX;

    private float insertTmpPointsnextY;

    /// <summary>
    /// The point being inserted and the start and end points of the two segment halves it creates.
    /// </summary>
    private PointF insertTmpPointstmpPoint;

    private PointF insertTmpPointsfirstPoint;

    private PointF insertTmpPointssecondPoint;

    private PointF insertTmpPointsfirstPointSec;

    private PointF insertTmpPointssecondPointSec;

    private PointF insertTmpPointsactPoint;

    private PointF insertTmpPointsnextPoint;

    /// <summary>
    /// Scratch values of getMarginHorizonPoints; the direction flag is reset at the top of each
    /// call and the bounding points are set before the filter reads them.
    /// </summary>
    private bool getMarginHorizonPointscounterclock;

    private PointF getMarginHorizonPointstmpSmallerMarginPoint;

    private PointF getMarginHorizonPointstmpBiggerMarginPoint;

    private PointF getMarginHorizonPointstmpTopMarginPoint;

    private PointF getMarginHorizonPointstmpBottomMarginPoint;

    private PointF getMarginHorizonPointstmpPoint;

    /// <summary>
    /// Scratch values of retrieveLeftHorizonPoints: the break point and the last top-left and
    /// bottom-left intersections frame the region, the rest are loop temporaries.
    /// </summary>
    private PointF retrieveLeftHorizonPointsactInterSectPoint;

    private PointF retrieveLeftHorizonPointsactInterTopLeft;

    private PointF retrieveLeftHorizonPointsactInterBottomLeft;

    private PointF retrieveLeftHorizonPointslastPoint;

    private PointF retrieveLeftHorizonPointsactPoint;

    private PointF retrieveLeftHorizonPointsnextPoint;

    private PointF retrieveLeftHorizonPointstmpP;

    private PointF retrieveLeftHorizonPointstmpSecP;

    /// <summary>
    /// Scratch values of retrieveRightHorizonPoints: the break point and the first top-right and
    /// bottom-right intersections frame the region.
    /// </summary>
    private PointF retrieveRightHorizonPointsactInterTopRight;

    private PointF retrieveRightHorizonPointsactInterBottomRight;

    private PointF retrieveRightHorizonPointsactInterSectPoint;

    private PointF retrieveRightHorizonPointslastPoint;

    private PointF retrieveRightHorizonPointsactPoint;

    private PointF retrieveRightHorizonPointsnextPoint;

    private PointF retrieveRightHorizonPointstmpP;

    private PointF retrieveRightHorizonPointstmpSecP;

    /// <summary>
    /// Scratch values of retrieveLeftRightHorizonPoints: the four corner intersections framing the
    /// region between both margins.
    /// </summary>
    private PointF retrieveLeftRightHorizonPointsactInterTopLeft;

    private PointF retrieveLeftRightHorizonPointsactInterBottomLeft;

    private PointF retrieveLeftRightHorizonPointsactInterTopRight;

    private PointF retrieveLeftRightHorizonPointsactInterBottomRight;

    private PointF retrieveLeftRightHorizonPointsactPoint;

    private PointF retrieveLeftRightHorizonPointstmpP;

    private PointF retrieveLeftRightHorizonPointstmpSecP;

    /// <summary>
    /// The pair of consecutive interSect points bounding the part retrieveTopBottomHorizonPoints is
    /// currently building.
    /// </summary>
    private PointF retrieveTopBottomHorizonPointsfirstISPoint;

    private PointF retrieveTopBottomHorizonPointssecondISPoint;

    /// <summary>
    /// Per-method flags and outline lists. Each retrieve method clears its two lists before filling
    /// them, and calculateSurfaceAreaParts copies their elements, so clearing them later leaves
    /// earlier results intact.
    /// </summary>
    private bool retrieveLeftHorizonPointsisNew = true;

    private ArrayList retrieveLeftHorizonPointsalSurfacePointsTop = new ArrayList();

    private ArrayList retrieveLeftHorizonPointsalSurfacePointsBottom = new ArrayList();

    private bool retrieveRightHorizonPointsisNew = true;

    private ArrayList retrieveRightHorizonPointsalSurfacePointsTop = new ArrayList();

    private ArrayList retrieveRightHorizonPointsalSurfacePointsBottom = new ArrayList();

    private bool retrieveLeftRightHorizonPointsisNew = true;

    private ArrayList retrieveLeftRightHorizonPointsalSurfacePointsTop = new ArrayList();

    private ArrayList retrieveLeftRightHorizonPointsalSurfacePointsBottom = new ArrayList();

    private bool retrieveTopBottomHorizonPointsisNew = true;

    private ArrayList retrieveTopBottomHorizonPointsalSurfacePointsTop = new ArrayList();

    private ArrayList retrieveTopBottomHorizonPointsalSurfacePointsBottom = new ArrayList();

    /// <summary>
    /// These properties hand out the live lists rather than copies, so a reader sees later
    /// additions and clears.
    /// </summary>
    public ArrayList MissingHorizons => missingHorizons;

    public ArrayList MissingSurfaces => missingSurfaceList;

    public ArrayList ActKOELList => KOELList;

    public ArrayList TotalIntersectList => totalIntersectList;

    /// <summary>
    /// Setting it changes the fallback offset for the next station with zero or negative area or
    /// without horizons.
    /// </summary>
    public double LastStoredYS
    {
        get
        {
            return lastStoredYS;
        }
        set
        {
            lastStoredYS = value;
        }
    }

    public Mengenberechnung(Visualisierung.easyQP mainForm)
    {
        this.mainForm = mainForm;
    }

    /// <summary>
    /// Only these two lists have public clear methods; KOELList and totalIntersectList are reset by
    /// calculatePosSurfaces instead.
    /// </summary>
    public void clearMissingHorList()
    {
        missingHorizons.Clear();
    }

    public void clearMissingSurfaceList()
    {
        missingSurfaceList.Clear();
    }

    /// <summary>
    /// Adds to secondHorizon each point of firstHorizon that lies on one of its segments without
    /// being a vertex, then sorts secondHorizon by X. Coordinates are read with Y across and Z up.
    /// A point is inserted at most once, at the first segment that accepts it. Called in both
    /// directions, it leaves both horizons with vertices where they touch, such as a margin and the
    /// top horizon.
    /// </summary>
    private void insertTemporaryPointsToHorizon(System.Collections.Generic.List<namedGeopoint> firstHorizon, System.Collections.Generic.List<namedGeopoint> secondHorizon)
    {
        GeoTool geoTool = GeoTool.Get();
        new GeoPoint();
        new GeoPoint();
        GeoPoint actPoint = new GeoPoint();
        GeoPoint perpendicularPoint = new GeoPoint();
        double lineDistance = 0.0;
        double distToStart = 0.0;
        double distToEnd = 0.0;
        for (int i = 0; i < firstHorizon.Count; i++)
        {
            actPoint = new GeoPoint(firstHorizon[i].Y, firstHorizon[i].Z);
            for (int j = 0; j < secondHorizon.Count - 1; j++)
            {
                // Only lineDistance from this call feeds the tests below; the distances to both
                // segment ends let cases next to a vertex be told apart.
                GeometrieManager.GeoTool.MeetPointDef meetPointDef = geoTool.CheckPointOnLineDistance(new GeoPoint(secondHorizon[j].Y, secondHorizon[j].Z), new GeoPoint(secondHorizon[j + 1].Y, secondHorizon[j + 1].Z), actPoint, ref perpendicularPoint, out lineDistance);
                distToStart = geoTool.CoordDistance2D(secondHorizon[j].Y, secondHorizon[j].Z, actPoint.X, actPoint.Y);
                distToEnd = geoTool.CoordDistance2D(secondHorizon[j + 1].Y, secondHorizon[j + 1].Z, actPoint.X, actPoint.Y);
                // Height filter: for a rising segment the point's Z must lie between start and
                // end, for a falling one between end and start, each bound loosened by 0.001. A
                // level segment passes straight to the next test.
                if (secondHorizon[j + 1].Z > secondHorizon[j].Z)
                {
                    if (actPoint.Y > secondHorizon[j + 1].Z && Math.Abs(actPoint.Y - secondHorizon[j + 1].Z) > 0.001)
                    {
                        continue;
                    }
                    if (actPoint.Y < secondHorizon[j].Z && Math.Abs(actPoint.Y - secondHorizon[j].Z) > 0.001)
                    {
                        continue;
                    }
                }
                else if (secondHorizon[j + 1].Z < secondHorizon[j].Z && ((actPoint.Y > secondHorizon[j].Z && Math.Abs(actPoint.Y - secondHorizon[j].Z) > 0.001) || (actPoint.Y < secondHorizon[j + 1].Z && Math.Abs(actPoint.Y - secondHorizon[j + 1].Z) > 0.001)))
                {
                    continue;
                }
                // The point is rejected if it equals either vertex, lies outside the segment's Y
                // span, is 0.001 or more from the line, shares its Y exactly with either end, or
                // has a distance to an end that matches its line distance within 0.0003, which
                // with a line distance under 0.001 puts it right beside that end.
                if ((firstHorizon[i].Y == secondHorizon[j].Y && firstHorizon[i].Z == secondHorizon[j].Z) || (firstHorizon[i].Y == secondHorizon[j + 1].Y && firstHorizon[i].Z == secondHorizon[j + 1].Z) || firstHorizon[i].Y < secondHorizon[j].Y || firstHorizon[i].Y > secondHorizon[j + 1].Y || !(lineDistance < 0.001) || Math.Abs(lineDistance - distToStart) < 0.0003 || Math.Abs(lineDistance - distToEnd) < 0.0003 || actPoint.X == secondHorizon[j].Y || actPoint.X == secondHorizon[j + 1].Y)
                {
                    continue;
                }
                // The new vertex gets empty name strings and the point's own coordinates; break
                // ends the search for this point.
                secondHorizon.Add(new namedGeopoint(string.Empty, actPoint.X, actPoint.Y, string.Empty));
                break;
            }
        }
        // Appended points sit at the end until this sort puts them back in X order;
        // CompareGeoPointXValues decides the order of points with equal X.
        secondHorizon.Sort(namedGeopoint.CompareGeoPointXValues);
    }

    /// <summary>
    /// Splits segments of formulaList at points of bottomPointList lying on them and inserts each
    /// such point into topPointList too. Segments are tested in list order; a hit replaces the
    /// segment by two Formula entries meeting at the point, and the next one tested is the new
    /// second half, which starts at the point and is skipped. Because of the X range test, a
    /// segment only accepts points when its start X is not above its end X.
    /// </summary>
    private void insertTmpPointsToHorizon(ArrayList bottomPointList, ArrayList formulaList, ArrayList topPointList)
    {
        for (int i = 0; i < bottomPointList.Count; i++)
        {
            insertTmpPointstmpPoint = (PointF)bottomPointList[i];
            for (int j = 0; j < formulaList.Count; j++)
            {
                // The start is restored from the negated X1, and all four coordinates are rounded
                // to 3 decimals and narrowed to float so they compare exactly with the PointF
                // values.
                insertTmpPointsfirstX = (float)Math.Round(-((Formula)formulaList[j]).X1, 3);
                insertTmpPointsfirstY = (float)Math.Round(((Formula)formulaList[j]).Y1, 3);
                insertTmpPointsnextX = (float)Math.Round(((Formula)formulaList[j]).nextXVal, 3);
                insertTmpPointsnextY = (float)Math.Round(((Formula)formulaList[j]).nextYVal, 3);
                if (insertTmpPointstmpPoint.X == insertTmpPointsfirstX && insertTmpPointstmpPoint.Y == insertTmpPointsfirstY)
                {
                    continue;
                }
                if (insertTmpPointstmpPoint.X == insertTmpPointsnextX && insertTmpPointstmpPoint.Y == insertTmpPointsnextY)
                {
                    continue;
                }
                if (insertTmpPointstmpPoint.X < insertTmpPointsfirstX || insertTmpPointstmpPoint.X > insertTmpPointsnextX)
                {
                    continue;
                }
                // Perpendicular distance |m·x − y + c| / √(1 + m²) from the point to the segment's
                // line. For y = 0.5x + 4 and point (4, 6.0005): |2 − 6.0005 + 4| / √1.25 ≈
                // 0.00045, below 0.001, so the point counts as on the line.
                insertTmpPointsDistance = Math.Abs((((Formula)formulaList[j]).slope * (double)insertTmpPointstmpPoint.X + -1.0 * (double)insertTmpPointstmpPoint.Y + ((Formula)formulaList[j]).totalOffset) / Math.Sqrt(1.0 + ((Formula)formulaList[j]).slope * ((Formula)formulaList[j]).slope));
                if (!(insertTmpPointsDistance < 0.001))
                {
                    continue;
                }
                // Segments narrower than 0.001 in X are never split, which also excludes vertical
                // ones.
                if (!(Math.Abs(insertTmpPointsnextX - insertTmpPointsfirstX) > 0.001f))
                {
                    continue;
                }
                // The height must also lie between the two ends, with 0.0005 slack, in the order
                // given by the slope's sign; a zero slope skips both height checks.
                if (((Formula)formulaList[j]).slope > 0.0)
                {
                    if ((float)insertTmpPointstmpPoint.Y < insertTmpPointsfirstY - 0.0005f)
                    {
                        continue;
                    }
                    if ((float)insertTmpPointstmpPoint.Y > insertTmpPointsnextY + 0.0005f)
                    {
                        continue;
                    }
                }
                if (((Formula)formulaList[j]).slope < 0.0)
                {
                    if ((float)insertTmpPointstmpPoint.Y > insertTmpPointsfirstY + 0.0005f)
                    {
                        continue;
                    }
                    if ((float)insertTmpPointstmpPoint.Y < insertTmpPointsnextY - 0.0005f)
                    {
                        continue;
                    }
                }
                // First half, from segment start to the point. A zero width gives slope 999999
                // instead of dividing by zero. Worked: start (2,5) and point (4,6) give slope (5 −
                // 6)/(2 − 4) = 0.5, X1 = −2 and offset 0.5·(−2) + 5 = 4.
                insertTmpPointsfirstPoint = new PointF(insertTmpPointsfirstX, insertTmpPointsfirstY);
                insertTmpPointssecondPoint = insertTmpPointstmpPoint;
                insertTmpPointsHeightDiff = insertTmpPointsfirstPoint.Y - insertTmpPointssecondPoint.Y;
                insertTmpPointsWidthDiff = insertTmpPointsfirstPoint.X - insertTmpPointssecondPoint.X;
                if (insertTmpPointsWidthDiff == 0.0)
                {
                    insertTmpPointsSlope = 999999.0;
                }
                else
                {
                    insertTmpPointsSlope = insertTmpPointsHeightDiff / insertTmpPointsWidthDiff;
                }
                insertTmpPointsYVal = insertTmpPointsfirstPoint.Y;
                insertTmpPointsXVal = 0.0 - (double)insertTmpPointsfirstPoint.X;
                insertTmpPointsTotOffset = insertTmpPointsSlope * insertTmpPointsXVal + insertTmpPointsYVal;
                Formula value = new Formula(insertTmpPointsYVal, insertTmpPointsXVal, insertTmpPointsSlope, insertTmpPointsTotOffset, insertTmpPointssecondPoint.X, insertTmpPointssecondPoint.Y, isFirstTmpPoint: false, isSecondTmpPoint: true);
                // Second half, from the point to the original end, built the same way.
                insertTmpPointsfirstPointSec = insertTmpPointstmpPoint;
                insertTmpPointssecondPointSec = new PointF(insertTmpPointsnextX, insertTmpPointsnextY);
                insertTmpPointsHeightDiffSec = insertTmpPointsfirstPointSec.Y - insertTmpPointssecondPointSec.Y;
                insertTmpPointsWidthDiffSec = insertTmpPointsfirstPointSec.X - insertTmpPointssecondPointSec.X;
                if (insertTmpPointsWidthDiffSec == 0.0)
                {
                    insertTmpPointsSlopeSec = 999999.0;
                }
                else
                {
                    insertTmpPointsSlopeSec = insertTmpPointsHeightDiffSec / insertTmpPointsWidthDiffSec;
                }
                insertTmpPointsYValSec = insertTmpPointsfirstPointSec.Y;
                insertTmpPointsXValSec = 0.0 - (double)insertTmpPointsfirstPointSec.X;
                insertTmpPointsTotOffsetSec = insertTmpPointsSlopeSec * insertTmpPointsXValSec + insertTmpPointsYValSec;
                Formula value2 = new Formula(insertTmpPointsYValSec, insertTmpPointsXValSec, insertTmpPointsSlopeSec, insertTmpPointsTotOffsetSec, insertTmpPointssecondPointSec.X, insertTmpPointssecondPointSec.Y, isFirstTmpPoint: true, isSecondTmpPoint: false);
                // The original entry is replaced in place, so j now addresses the first half and j
                // + 1 the second, where the loop continues.
                formulaList.RemoveAt(j);
                formulaList.Insert(j, value);
                formulaList.Insert(j + 1, value2);
                // Places the point into topPointList: between two neighbours whose X values
                // straddle it; after a vertex with its X when the point's height lies between that
                // vertex and the next; before such a vertex when both it and the next are on the
                // same side in height; or at the end when the last two points share an X. If none
                // applies, it is not inserted.
                for (int k = 0; k < topPointList.Count - 1; k++)
                {
                    insertTmpPointsactPoint = (PointF)topPointList[k];
                    insertTmpPointsnextPoint = (PointF)topPointList[k + 1];
                    if (insertTmpPointsactPoint.X < insertTmpPointstmpPoint.X && insertTmpPointsnextPoint.X > insertTmpPointstmpPoint.X)
                    {
                        topPointList.Insert(k + 1, insertTmpPointstmpPoint);
                        break;
                    }
                    if ((insertTmpPointsactPoint.X == insertTmpPointstmpPoint.X && insertTmpPointstmpPoint.Y > insertTmpPointsactPoint.Y && insertTmpPointstmpPoint.Y < insertTmpPointsnextPoint.Y) || (insertTmpPointsactPoint.X == insertTmpPointstmpPoint.X && insertTmpPointstmpPoint.Y < insertTmpPointsactPoint.Y && insertTmpPointstmpPoint.Y > insertTmpPointsnextPoint.Y))
                    {
                        topPointList.Insert(k + 1, insertTmpPointstmpPoint);
                        break;
                    }
                    if (insertTmpPointsactPoint.X == insertTmpPointstmpPoint.X && insertTmpPointstmpPoint.Y < insertTmpPointsactPoint.Y && insertTmpPointstmpPoint.Y < insertTmpPointsnextPoint.Y)
                    {
                        topPointList.Insert(k, insertTmpPointstmpPoint);
                        break;
                    }
                    if (insertTmpPointsactPoint.X == insertTmpPointstmpPoint.X && insertTmpPointstmpPoint.Y > insertTmpPointsactPoint.Y && insertTmpPointstmpPoint.Y > insertTmpPointsnextPoint.Y)
                    {
                        topPointList.Insert(k, insertTmpPointstmpPoint);
                        break;
                    }
                    if (k == topPointList.Count - 2 && insertTmpPointsactPoint.X == insertTmpPointsnextPoint.X)
                    {
                        topPointList.Insert(k + 2, insertTmpPointstmpPoint);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns consecutive points into Formula segments and lengthens the polyline at its two outer
    /// ends by a distance d read from row 0 of a setting table, moving along the end segments' own
    /// direction. Inner vertices are used as given.
    /// </summary>
    private ArrayList fillFormulaList(ArrayList horizonPoints)
    {
        double startX = 0.0;
        double startY = 0.0;
        double endX = 0.0;
        double endY = 0.0;
        ArrayList formulaList = new ArrayList();
        for (int i = 0; i < horizonPoints.Count - 1; i++)
        {
            PointF actPoint = (PointF)horizonPoints[i];
            PointF nextPoint = (PointF)horizonPoints[i + 1];
            double heightDiff = actPoint.Y - nextPoint.Y;
            double widthDiff = actPoint.X - nextPoint.X;
            double slope = heightDiff / widthDiff;
            // The degree factors cancel, leaving the angle in radians as Math.Cos and Math.Sin
            // expect. Because atan stays within ±90°, cos is never negative, so the start moves
            // toward smaller X and the end toward larger X.
            double angle = Math.Atan(slope) * 180.0 / Math.PI * Math.PI / 180.0;
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            // offsetX and offsetY split d along the segment: for slope 0.75 and d = 1, cos 0.8 and
            // sin 0.6 give a shift of (0.8, 0.6).
            double offsetX = cos * double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1474)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1501)].ToString());
            double offsetY = sin * double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1474)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1501)].ToString());
            // A single segment is lengthened at both ends; with more points only the first
            // segment's start and the last segment's end move. The offset still uses the shifted
            // start, which stays on the same line because the shift follows the slope.
            if (i == 0 && horizonPoints.Count == 2)
            {
                startX = actPoint.X - offsetX;
                startY = actPoint.Y - offsetY;
                endX = nextPoint.X + offsetX;
                endY = nextPoint.Y + offsetY;
                double yVal = startY;
                double xVal = 0.0 - startX;
                double totalOffset = slope * xVal + yVal;
                Formula value = new Formula(yVal, xVal, slope, totalOffset, endX, endY, isFirstTmpPoint: false, isSecondTmpPoint: false);
                formulaList.Add(value);
                continue;
            }
            if (i == 0 && horizonPoints.Count > 2)
            {
                startX = actPoint.X - offsetX;
                startY = actPoint.Y - offsetY;
                double yVal2 = startY;
                double xVal2 = 0.0 - startX;
                double totalOffset2 = slope * xVal2 + yVal2;
                Formula value2 = new Formula(yVal2, xVal2, slope, totalOffset2, nextPoint.X, nextPoint.Y, isFirstTmpPoint: false, isSecondTmpPoint: false);
                formulaList.Add(value2);
                continue;
            }
            if (i == horizonPoints.Count - 2 && horizonPoints.Count > 2)
            {
                endX = nextPoint.X + offsetX;
                endY = nextPoint.Y + offsetY;
                double y = actPoint.Y;
                double xVal3 = 0.0 - (double)actPoint.X;
                double totalOffset3 = slope * xVal3 + y;
                Formula value3 = new Formula(y, xVal3, slope, totalOffset3, endX, endY, isFirstTmpPoint: false, isSecondTmpPoint: false);
                formulaList.Add(value3);
                continue;
            }
            double y2 = actPoint.Y;
            double xVal4 = 0.0 - (double)actPoint.X;
            double totalOffset4 = slope * xVal4 + y2;
            Formula value4 = new Formula(y2, xVal4, slope, totalOffset4, nextPoint.X, nextPoint.Y, isFirstTmpPoint: false, isSecondTmpPoint: false);
            formulaList.Add(value4);
        }
        return formulaList;
    }

    /// <summary>
    /// Appends one record in the order station ID, station name, first horizon, second horizon,
    /// position, which differs from the parameter order.
    /// </summary>
    private void addKOELToArrayList(string horFirst, string horSecond, string statID, string statName, string posName)
    {
        KOELList.Add(statID);
        KOELList.Add(statName);
        KOELList.Add(horFirst);
        KOELList.Add(horSecond);
        KOELList.Add(posName);
    }

    /// <summary>
    /// Computes the area polygon of one position at one station and returns surfaceList with a
    /// single entry [Surface, position name from fdValues, stationID]. It loads the horizons named
    /// in fdValues, combines or shifts them, adds shared vertices, lets Calc bound and intersect
    /// them, takes area and centroid offset from the resulting points, and gets radius and
    /// correction from calculateRadiusAndCorrection. A null ds keeps the data set already in the
    /// field.
    /// </summary>
    public ArrayList calculateEllingPointsAndSurface(string stationID, Hashtable fdValues, DataSet ds)
    {
        bool firstHorLeftFixpoint = false;
        bool firstHorRightFixpoint = false;
        // calc is initialised with the data set in effect and the selected axis before any of its
        // methods run.
        Calc calc = new Calc();
        if (ds != null)
        {
            this.ds = ds;
        }
        calc.initialize(this.ds, mainForm.ActSelectedAxisID);
        surfaceList.Clear();
        double yCoordCenter = 0.0;
        nullPartPoints.Clear();
        // Counts horizon-based margins: 1 left only, 2 right only, 3 both, 0 none. Fixed-position
        // margins do not count.
        int marginMode = 0;
        System.Collections.Generic.List<namedGeopoint> topHorizon = new System.Collections.Generic.List<namedGeopoint>();
        System.Collections.Generic.List<namedGeopoint> topFirstHorizon = new System.Collections.Generic.List<namedGeopoint>();
        System.Collections.Generic.List<namedGeopoint> topSecondHorizon = new System.Collections.Generic.List<namedGeopoint>();
        System.Collections.Generic.List<namedGeopoint> bottomFirstHorizon = new System.Collections.Generic.List<namedGeopoint>();
        System.Collections.Generic.List<namedGeopoint> bottomHorizon = new System.Collections.Generic.List<namedGeopoint>();
        System.Collections.Generic.List<namedGeopoint> bottomSecondHorizon = new System.Collections.Generic.List<namedGeopoint>();
        System.Collections.Generic.List<namedGeopoint> leftHorizon = new System.Collections.Generic.List<namedGeopoint>();
        System.Collections.Generic.List<namedGeopoint> rightHorizon = new System.Collections.Generic.List<namedGeopoint>();
        System.Collections.Generic.List<namedGeopoint> ellingPoints = new System.Collections.Generic.List<namedGeopoint>();
        // Station name from the first row of the filtered table; a station with no row makes
        // Rows[0] throw.
        string stationName = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1510), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + stationID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1557), "", null).Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1590)].ToString();
        // The horizon row for this station and the first top horizon gives an ID that selects the
        // point rows, each read as name, Y, Z and a further text value.
        DataTable topFirstHorTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + stationID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1632) + fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1677)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
        if (topFirstHorTable.Rows.Count > 0)
        {
            DataTable topFirstPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + topFirstHorTable.Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
            for (int i = 0; i < topFirstPointTable.Rows.Count; i++)
            {
                topFirstHorizon.Add(new namedGeopoint(topFirstPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1791)].ToString(), double.Parse(topFirstPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), double.Parse(topFirstPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()), topFirstPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString()));
            }
        }
        // A second top horizon is read only when its fdValues entry is not empty.
        if (fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1849)].ToString() != "")
        {
            DataTable topSecondHorTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + stationID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1632) + fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1849)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
            if (topSecondHorTable.Rows.Count > 0)
            {
                DataTable topSecondPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + topSecondHorTable.Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                for (int j = 0; j < topSecondPointTable.Rows.Count; j++)
                {
                    topSecondHorizon.Add(new namedGeopoint(topSecondPointTable.Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1791)].ToString(), double.Parse(topSecondPointTable.Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), double.Parse(topSecondPointTable.Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()), topSecondPointTable.Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString()));
                }
            }
        }
        // Without a second top horizon the first is used directly and each point is raised by the
        // offset from fdValues, or by 0 when that entry does not parse. topHorizon is then the
        // same list object as topFirstHorizon.
        if (topSecondHorizon.Count == 0)
        {
            topHorizon = topFirstHorizon;
            double result = 0.0;
            if (double.TryParse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1856)].ToString().Trim(), out result))
            {
                result = double.Parse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1856)].ToString());
            }
            for (int k = 0; k < topHorizon.Count; k++)
            {
                // The offset is added to the loaded namedGeopoint objects themselves.
                topHorizon[k].Z += result;
            }
        }
        else
        {
            double result2 = 0.0;
            if (double.TryParse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1856)].ToString().Trim(), out result2))
            {
                result2 = double.Parse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1856)].ToString());
            }
            // With two top horizons Calc merges them using the mode entry and the offset. If only
            // the second has points, topHorizon stays the empty list created above.
            if (topFirstHorizon.Count > 0 && topSecondHorizon.Count > 0)
            {
                topHorizon = calc.createKoppelHor(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1865)].ToString(), topFirstHorizon, topSecondHorizon, result2);
            }
        }
        DataTable bottomFirstHorTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + stationID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1632) + fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1872)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
        if (bottomFirstHorTable.Rows.Count > 0)
        {
            DataTable bottomFirstPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + bottomFirstHorTable.Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
            for (int l = 0; l < bottomFirstPointTable.Rows.Count; l++)
            {
                bottomFirstHorizon.Add(new namedGeopoint(bottomFirstPointTable.Rows[l][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1791)].ToString(), double.Parse(bottomFirstPointTable.Rows[l][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), double.Parse(bottomFirstPointTable.Rows[l][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()), bottomFirstPointTable.Rows[l][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString()));
            }
        }
        if (fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1877)].ToString() != "")
        {
            DataTable bottomSecondHorTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + stationID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1632) + fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1877)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
            if (bottomSecondHorTable.Rows.Count > 0)
            {
                DataTable bottomSecondPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + bottomSecondHorTable.Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                for (int m = 0; m < bottomSecondPointTable.Rows.Count; m++)
                {
                    bottomSecondHorizon.Add(new namedGeopoint(bottomSecondPointTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1791)].ToString(), double.Parse(bottomSecondPointTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), double.Parse(bottomSecondPointTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()), bottomSecondPointTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString()));
                }
            }
        }
        // Bottom horizons follow the same rule, except that createKoppelHor is called even when
        // the first bottom horizon has no points.
        if (bottomSecondHorizon.Count == 0)
        {
            bottomHorizon = bottomFirstHorizon;
            double result3 = 0.0;
            if (double.TryParse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1884)].ToString().Trim(), out result3))
            {
                result3 = double.Parse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1884)].ToString());
            }
            for (int n = 0; n < bottomHorizon.Count; n++)
            {
                bottomHorizon[n].Z += result3;
            }
        }
        else
        {
            double result4 = 0.0;
            if (double.TryParse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1884)].ToString().Trim(), out result4))
            {
                result4 = double.Parse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1884)].ToString());
            }
            bottomHorizon = calc.createKoppelHor(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1893)].ToString(), bottomFirstHorizon, bottomSecondHorizon, result4);
        }
        // A fixed left position takes the place of a left horizon: a two-point line from height
        // 1000 down to −1000, its lower point 0.001 further left, with a flag telling
        // getEllingPoints about it. Only without it is a named left horizon loaded, coordinates
        // rounded to 3 decimals.
        if (fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1900)].ToString() != "")
        {
            leftHorizon.Add(new namedGeopoint(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1909), Math.Round(double.Parse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1900)].ToString()), 3), 1000.0, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1912)));
            leftHorizon.Add(new namedGeopoint(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1919), Math.Round(double.Parse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1900)].ToString()), 3) - 0.001, -1000.0, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1922)));
            firstHorLeftFixpoint = true;
        }
        else if (fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1929)].ToString() != "")
        {
            marginMode++;
            DataTable leftHorTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + stationID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1632) + fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1929)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
            if (leftHorTable.Rows.Count > 0)
            {
                DataTable leftPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + leftHorTable.Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                for (int i = 0; i < leftPointTable.Rows.Count; i++)
                {
                    leftHorizon.Add(new namedGeopoint(leftPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1791)].ToString(), Math.Round(double.Parse(leftPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), 3), Math.Round(double.Parse(leftPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()), 3), leftPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString()));
                }
            }
        }
        // The right side mirrors it, the lower fixed point 0.001 further right. The ternary turns
        // marginMode 1 into 3 and 0 into 2.
        if (fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1934)].ToString() != "")
        {
            rightHorizon.Add(new namedGeopoint(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1909), Math.Round(double.Parse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1934)].ToString()), 3), 1000.0, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1912)));
            rightHorizon.Add(new namedGeopoint(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1919), Math.Round(double.Parse(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1934)].ToString()), 3) + 0.001, -1000.0, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1922)));
            firstHorRightFixpoint = true;
        }
        else if (fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1943)].ToString() != "")
        {
            marginMode = ((marginMode != 1) ? 2 : 3);
            DataTable rightHorTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + stationID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1632) + fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1943)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
            if (rightHorTable.Rows.Count > 0)
            {
                DataTable rightPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + rightHorTable.Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                for (int i = 0; i < rightPointTable.Rows.Count; i++)
                {
                    rightHorizon.Add(new namedGeopoint(rightPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1791)].ToString(), Math.Round(double.Parse(rightPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), 3), Math.Round(double.Parse(rightPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()), 3), rightPointTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString()));
                }
            }
        }
        // Shared vertices are added between each horizon-based margin and the top horizon in both
        // directions; without such a margin, between the top and bottom horizons instead.
        if (marginMode == 1)
        {
            insertTemporaryPointsToHorizon(leftHorizon, topHorizon);
            insertTemporaryPointsToHorizon(topHorizon, leftHorizon);
        }
        else if (marginMode == 2)
        {
            insertTemporaryPointsToHorizon(rightHorizon, topHorizon);
            insertTemporaryPointsToHorizon(topHorizon, rightHorizon);
        }
        else if (marginMode == 3)
        {
            insertTemporaryPointsToHorizon(leftHorizon, topHorizon);
            insertTemporaryPointsToHorizon(topHorizon, leftHorizon);
            insertTemporaryPointsToHorizon(rightHorizon, topHorizon);
            insertTemporaryPointsToHorizon(topHorizon, rightHorizon);
        }
        else
        {
            insertTemporaryPointsToHorizon(topHorizon, bottomHorizon);
            insertTemporaryPointsToHorizon(bottomHorizon, topHorizon);
        }
        calc.extendKOELHorizons(topHorizon, bottomHorizon, leftHorizon, rightHorizon);
        bool sameMarginHorizon = false;
        // Both margins count as one horizon when their trimmed names match and are not empty;
        // getEllingPoints receives this flag.
        if (fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1929)].ToString() != "" && fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1943)].ToString() != "" && fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1929)].ToString().Trim() == fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1943)].ToString().Trim())
        {
            sameMarginHorizon = true;
        }
        System.Collections.Generic.List<namedGeopoint> intersectPoints = new System.Collections.Generic.List<namedGeopoint>();
        // getEllingPoints returns the polygon points and fills intersectPoints; each intersection
        // is reported as station ID, station name, position, Y, Z.
        ellingPoints = calc.getEllingPoints(topHorizon, bottomHorizon, leftHorizon, rightHorizon, firstHorLeftFixpoint, firstHorRightFixpoint, sameMarginHorizon, ref intersectPoints);
        for (int i = 0; i < intersectPoints.Count; i++)
        {
            totalIntersectList.Add(stationID);
            totalIntersectList.Add(stationName);
            totalIntersectList.Add(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString());
            totalIntersectList.Add(intersectPoints[i].Y.ToString());
            totalIntersectList.Add(intersectPoints[i].Z.ToString());
        }
        // Shoelace sums with Y across and Z up: area = ½ Σ (Yi + Yi+1)(Zi − Zi+1), centroid Y = Σ
        // (Yi² + Yi·Yi+1 + Yi+1²)(Zi − Zi+1) / (6·area). No closing edge from the last point back
        // to the first is added. Worked: (0,0),(0,1),(2,1),(2,0),(0,0) give area 4/2 = 2 and
        // centroid 12/(6·2) = 1.
        totalSurfaceArea = 0.0;
        for (int i = 0; i < ellingPoints.Count - 1; i++)
        {
            totalSurfaceArea += ((double)ellingPoints[i].Y + (double)ellingPoints[i + 1].Y) * ((double)ellingPoints[i].Z - (double)ellingPoints[i + 1].Z);
            yCoordCenter += (double)(ellingPoints[i].Y * ellingPoints[i].Y + ellingPoints[i].Y * ellingPoints[i + 1].Y + ellingPoints[i + 1].Y * ellingPoints[i + 1].Y) * (ellingPoints[i].Z - ellingPoints[i + 1].Z);
        }
        totalSurfaceArea = Math.Round(totalSurfaceArea / 2.0, 3);
        // The centroid sum is divided by the area after rounding to 3 decimals. A negative area is
        // set to 0; zero or negative areas take lastStoredYS as offset, and only a positive area
        // updates lastStoredYS.
        if (totalSurfaceArea != 0.0)
        {
            if (totalSurfaceArea < 0.0)
            {
                yCoordCenter = lastStoredYS;
                totalSurfaceArea = 0.0;
            }
            else
            {
                yCoordCenter /= 6.0 * totalSurfaceArea;
                lastStoredYS = yCoordCenter;
            }
        }
        else
        {
            yCoordCenter = lastStoredYS;
        }
        yCoordCenter = Math.Round(yCoordCenter, 8);
        // An empty name is passed, so the name is looked up from stationID; with
        // isVolumeCalculation true, a zero totalSurfaceArea makes the offset fall back to
        // lastStoredYS.
        double[] radiusAndCorrection = calculateRadiusAndCorrection(isVolumeCalculation: true, mainForm.ActSelectedAxisID, stationID, "", yCoordCenter);
        Surface surface = new Surface(ellingPoints, totalSurfaceArea, yCoordCenter, radiusAndCorrection[0], radiusAndCorrection[1]);
        // Zero-area stations are still returned, and also reported in missingSurfaceList.
        if (surface.SurfaceArea == 0.0)
        {
            missingSurfaceList.Add(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString());
            missingSurfaceList.Add(stationName);
            missingSurfaceList.Add(stationID);
        }
        ArrayList surfaceEntry = new ArrayList();
        surfaceEntry.Add(surface);
        surfaceEntry.Add(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString());
        surfaceEntry.Add(stationID);
        surfaceList.Add(surfaceEntry);
        return surfaceList;
    }

    /// <summary>
    /// Adds (x, y) to the list chosen by location unless an exactly equal point is already there;
    /// an unknown location adds nothing. Callers round to 3 decimals before narrowing to float, so
    /// repeated intersections compare equal.
    /// </summary>
    private void checkForNewEntryIntersect(float x, float y, string location)
    {
        bool isNew = true;
        if (location == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1963))
        {
            for (int j = 0; j < interSectBottomLeft.Count; j++)
            {
                PointF point = (PointF)interSectBottomLeft[j];
                if (point.X == x && point.Y == y)
                {
                    isNew = false;
                    break;
                }
            }
            if (isNew)
            {
                interSectBottomLeft.Add(new PointF(x, y));
            }
        }
        else if (location == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1968))
        {
            for (int i = 0; i < interSectTopLeft.Count; i++)
            {
                PointF point = (PointF)interSectTopLeft[i];
                if (point.X == x && point.Y == y)
                {
                    isNew = false;
                    break;
                }
            }
            if (isNew)
            {
                interSectTopLeft.Add(new PointF(x, y));
            }
        }
        else if (location == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1973))
        {
            for (int k = 0; k < interSect.Count; k++)
            {
                PointF point = (PointF)interSect[k];
                if (point.X == x && point.Y == y)
                {
                    isNew = false;
                    break;
                }
            }
            if (isNew)
            {
                interSect.Add(new PointF(x, y));
            }
        }
        else if (location == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1978))
        {
            for (int l = 0; l < interSectTopRight.Count; l++)
            {
                PointF point = (PointF)interSectTopRight[l];
                if (point.X == x && point.Y == y)
                {
                    isNew = false;
                    break;
                }
            }
            if (isNew)
            {
                interSectTopRight.Add(new PointF(x, y));
            }
        }
        else if (location == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1983))
        {
            for (int m = 0; m < interSectBottomRight.Count; m++)
            {
                PointF point = (PointF)interSectBottomRight[m];
                if (point.X == x && point.Y == y)
                {
                    isNew = false;
                    break;
                }
            }
            if (isNew)
            {
                interSectBottomRight.Add(new PointF(x, y));
            }
        }
    }

    /// <summary>
    /// Reports each intersection that is not exactly a vertex of either horizon, appending station
    /// ID, station name, position, both horizon names, X and Y to totalIntersectList. The
    /// comparison is exact on float values.
    /// </summary>
    private void checkIntersectForHorizonPoint(ArrayList firstHorizon, string posName, string firstHorName, ArrayList secondHorizon, string secondHorName, ArrayList Intersections, string stationName, string stationsID)
    {
        bool foundInFirst = false;
        bool foundInSecond = false;
        for (int i = 0; i < Intersections.Count; i++)
        {
            foundInFirst = false;
            foundInSecond = false;
            for (int j = 0; j < firstHorizon.Count; j++)
            {
                if (((PointF)Intersections[i]).X == ((PointF)firstHorizon[j]).X && ((PointF)Intersections[i]).Y == ((PointF)firstHorizon[j]).Y)
                {
                    foundInFirst = true;
                    break;
                }
            }
            if (!foundInFirst)
            {
                for (int k = 0; k < secondHorizon.Count; k++)
                {
                    if (((PointF)Intersections[i]).X == ((PointF)secondHorizon[k]).X && ((PointF)Intersections[i]).Y == ((PointF)secondHorizon[k]).Y)
                    {
                        foundInSecond = true;
                        break;
                    }
                }
                if (!foundInSecond)
                {
                    totalIntersectList.Add(stationsID);
                    totalIntersectList.Add(stationName);
                    totalIntersectList.Add(posName);
                    totalIntersectList.Add(firstHorName);
                    totalIntersectList.Add(secondHorName);
                    totalIntersectList.Add(((PointF)Intersections[i]).X.ToString());
                    totalIntersectList.Add(((PointF)Intersections[i]).Y.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Tests every segment of one horizon table against every segment of the other and returns the
    /// points where GetMeetPoint reports MeetAbsolute, rounded to 3 decimals and named with a fixed
    /// prefix plus a counter starting at 1. Rows are taken in table order; a table with fewer than
    /// two rows has no segments and yields nothing.
    /// </summary>
    public System.Collections.Generic.List<namedGeopoint> retrieveInterSectPointsHorizons(DataTable firstHorizon, DataTable secondHorizon)
    {
        System.Collections.Generic.List<namedGeopoint> intersectPoints = new System.Collections.Generic.List<namedGeopoint>();
        GeoTool geoTool = GeoTool.Get();
        GeoPoint firstStart = new GeoPoint();
        GeoPoint firstEnd = new GeoPoint();
        GeoPoint secondStart = new GeoPoint();
        GeoPoint secondEnd = new GeoPoint();
        GeoPoint meetPoint = new GeoPoint();
        int intersectCounter = 1;
        for (int i = 0; i < firstHorizon.Rows.Count - 1; i++)
        {
            for (int j = 0; j < secondHorizon.Rows.Count - 1; j++)
            {
                firstStart = new GeoPoint(double.Parse(firstHorizon.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), double.Parse(firstHorizon.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()));
                firstEnd = new GeoPoint(double.Parse(firstHorizon.Rows[i + 1][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), double.Parse(firstHorizon.Rows[i + 1][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()));
                secondStart = new GeoPoint(double.Parse(secondHorizon.Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), double.Parse(secondHorizon.Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()));
                secondEnd = new GeoPoint(double.Parse(secondHorizon.Rows[j + 1][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), double.Parse(secondHorizon.Rows[j + 1][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString()));
                meetPoint = new GeoPoint();
                if (geoTool.GetMeetPoint(firstStart, firstEnd, secondStart, secondEnd, ref meetPoint) == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    // The counter only advances on a hit, so names are numbered without gaps.
                    intersectPoints.Add(new namedGeopoint(string.Empty, Math.Round(meetPoint.X, 3), Math.Round(meetPoint.Y, 3), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1988) + intersectCounter));
                    intersectCounter++;
                }
            }
        }
        return intersectPoints;
    }

    /// <summary>
    /// Same segment-against-segment test over Formula lists, with each start restored from the
    /// negated X1; hits go through checkForNewEntryIntersect into the list for location, so repeats
    /// are dropped.
    /// </summary>
    private void retrieveInterSectPoints(ArrayList firstFormula, ArrayList secondFormula, string location)
    {
        GeoTool geoTool = GeoTool.Get();
        GeoPoint firstStart = new GeoPoint();
        GeoPoint firstEnd = new GeoPoint();
        GeoPoint secondStart = new GeoPoint();
        GeoPoint secondEnd = new GeoPoint();
        GeoPoint meetPoint = new GeoPoint();
        for (int i = 0; i < firstFormula.Count; i++)
        {
            Formula formula = (Formula)firstFormula[i];
            for (int j = 0; j < secondFormula.Count; j++)
            {
                Formula formula2 = (Formula)secondFormula[j];
                firstStart = new GeoPoint(0.0 - formula.X1, formula.Y1);
                firstEnd = new GeoPoint(formula.nextXVal, formula.nextYVal);
                secondStart = new GeoPoint(0.0 - formula2.X1, formula2.Y1);
                secondEnd = new GeoPoint(formula2.nextXVal, formula2.nextYVal);
                meetPoint = new GeoPoint();
                if (geoTool.GetMeetPoint(firstStart, firstEnd, secondStart, secondEnd, ref meetPoint) == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    checkForNewEntryIntersect((float)Math.Round(meetPoint.X, 3), (float)Math.Round(meetPoint.Y, 3), location);
                }
            }
        }
    }

    /// <summary>
    /// Computes volumes along a list of profiles. dataList is flat with five values per station:
    /// name at index 0, ID at 1, area as a boxed double at 3 and an ArrayList of string[] segments
    /// at 4. Each station is paired with the next, and a part volume is the mean area times the
    /// station distance times the mean correction of both stations.
    /// </summary>
    public ArrayList caluclateSurfaceAreaProfiles(DataSet ds, string axisID, ArrayList dataList)
    {
        ArrayList result = new ArrayList();
        this.ds = ds;
        double totalVolume = 0.0;
        double bottomCenterDist = 0.0;
        double partVolume = 0.0;
        int i = 0;
        // The loop stops before the last station, so n stations give n − 1 pairs; fewer than two
        // stations give an empty result.
        while (i < dataList.Count - 5)
        {
            string topStationName = dataList[i].ToString();
            string topStationID = dataList[i + 1].ToString();
            double topArea = (double)dataList[i + 3];
            string bottomStationName = dataList[i + 5].ToString();
            string bottomStationID = dataList[i + 6].ToString();
            double bottomArea = (double)dataList[i + 8];
            ArrayList topSegments = (ArrayList)dataList[i + 4];
            ArrayList bottomSegments = (ArrayList)dataList[i + 9];
            double topCenterDist;
            // Offset of the profile line: the length-weighted mean of segment midpoint X, Σ (x1 +
            // x2)·len / (2·Σ len), with x1, y1 in fields 7, 8 and x2, y2 in 9, 10. One segment
            // from (2,0) to (4,0) gives (6·2)/(2·2) = 3. A zero area skips this and uses 0.
            if (topArea != 0.0)
            {
                double weightedSum = 0.0;
                double segmentLength = 0.0;
                double totalLength = 0.0;
                double weightedLength = 0.0;
                for (int j = 0; j < topSegments.Count; j++)
                {
                    string[] segment = (string[])topSegments[j];
                    segmentLength = Math.Sqrt(Math.Pow(double.Parse(segment[9].ToString()) - double.Parse(segment[7].ToString()), 2.0) + Math.Pow(double.Parse(segment[10].ToString()) - double.Parse(segment[8].ToString()), 2.0));
                    weightedLength = (double.Parse(segment[7].ToString()) + double.Parse(segment[9].ToString())) * segmentLength;
                    totalLength += segmentLength;
                    weightedSum += weightedLength;
                }
                topCenterDist = 1.0 / (2.0 * totalLength) * weightedSum;
            }
            else
            {
                topCenterDist = 0.0;
            }
            if (bottomArea != 0.0)
            {
                double weightedSum2 = 0.0;
                double segmentLength2 = 0.0;
                double totalLength2 = 0.0;
                double weightedLength2 = 0.0;
                for (int k = 0; k < bottomSegments.Count; k++)
                {
                    string[] segment2 = (string[])bottomSegments[k];
                    segmentLength2 = Math.Sqrt(Math.Pow(double.Parse(segment2[9].ToString()) - double.Parse(segment2[7].ToString()), 2.0) + Math.Pow(double.Parse(segment2[10].ToString()) - double.Parse(segment2[8].ToString()), 2.0));
                    weightedLength2 = (double.Parse(segment2[7].ToString()) + double.Parse(segment2[9].ToString())) * segmentLength2;
                    totalLength2 += segmentLength2;
                    weightedSum2 += weightedLength2;
                }
                bottomCenterDist = 1.0 / (2.0 * totalLength2) * weightedSum2;
            }
            else
            {
                bottomCenterDist = 0.0;
            }
            // Both calls pass isVolumeCalculation false, so the computed offsets are used as
            // given; each call also overwrites lastStoredYS.
            double[] topRadiusAndCorrection = calculateRadiusAndCorrection(isVolumeCalculation: false, axisID, topStationID, topStationName, topCenterDist);
            double[] bottomRadiusAndCorrection = calculateRadiusAndCorrection(isVolumeCalculation: false, axisID, bottomStationID, bottomStationName, bottomCenterDist);
            double meanCorrection = (topRadiusAndCorrection[1] + bottomRadiusAndCorrection[1]) / 2.0;
            // Station names are parsed as numbers and the distance is bottom minus top, so a
            // descending list produces negative volumes.
            double stationDistance = double.Parse(bottomStationName) - double.Parse(topStationName);
            // Worked: areas 10 and 14, distance 20, corrections 0.99 and 1.01 give (24/2)·20·1.0 =
            // 240.
            partVolume = (topArea + bottomArea) / 2.0 * stationDistance * meanCorrection;
            // Each pair adds a five-value row for its top station: name, part volume, correction,
            // area, segments. The pair at i = Count − 10 also adds a row for the final station
            // holding the running total instead of a part volume. With three stations (15 values)
            // the pairs are i = 0 and 5, and the closing row follows at i = 5.
            result.Add(dataList[i]);
            result.Add(partVolume);
            result.Add(topRadiusAndCorrection[1]);
            result.Add(dataList[i + 3]);
            result.Add(dataList[i + 4]);
            totalVolume += partVolume;
            if (i == dataList.Count - 10)
            {
                result.Add(dataList[i + 5]);
                result.Add(totalVolume);
                result.Add(topRadiusAndCorrection[1]);
                result.Add(dataList[i + 8]);
                result.Add(dataList[i + 9]);
            }
            i += 5;
        }
        return result;
    }

    /// <summary>
    /// Returns [radius, correction] for a station on axisID: the radius from the matching radius
    /// rows, interpolated with linearly changing curvature inside clothoid rows, and correction =
    /// (radius − centerDist) / radius rounded to 8 decimals, or 1 for radius 0. Worked: radius 500
    /// and offset 2.5 give 0.995; radius −500 gives 1.005. It also stores the offset in
    /// lastStoredYS and may add to clothoideErrorList.
    /// </summary>
    public double[] calculateRadiusAndCorrection(bool isVolumeCalculation, string axisID, string stationID, string paramStationName, double centerDist)
    {
        double radius = 0.0;
        double correction = 1.0;
        double[] result = new double[2];
        string stationName = string.Empty;
        // A data set without tables, such as the empty one the field starts with, is replaced by
        // the main data set.
        if (ds.Tables.Count == 0)
        {
            ds = mainForm.MainDataSet;
        }
        // A stationID equal to a fixed key means the caller supplies the name; otherwise the name
        // comes from the station row found by primary key, and an unknown ID makes Find return
        // null and the indexer throw.
        stationName = ((!(stationID != A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1995))) ? paramStationName : ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1510)].Rows.Find(stationID)[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1590)].ToString());
        DataTable radiusTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2021) + axisID, "", "", null);
        // No radius rows for the axis: radius 0 and correction 1, with lastStoredYS untouched.
        if (radiusTable.Rows.Count == 0)
        {
            radius = 0.0;
            result[0] = 0.0;
            result[1] = 1.0;
        }
        else
        {
            ArrayList matchingRows = new ArrayList();
            // Station names are compared as numbers against each row's range, both ends included.
            for (int i = 0; i < radiusTable.Rows.Count; i++)
            {
                if (!(double.Parse(stationName) >= double.Parse(radiusTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2054)].ToString().Trim())) || !(double.Parse(stationName) <= double.Parse(radiusTable.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2071)].ToString().Trim())))
                {
                    continue;
                }
                if (!isLastStationOfActRange)
                {
                    matchingRows.Add(i);
                }
                else if (matchingRows.Count < 1)
                {
                    matchingRows.Add(i);
                }
            }
            // No row contains the station: the result is [0, 1] and lastStoredYS is reset to 0.
            if (matchingRows.Count == 0)
            {
                radius = 0.0;
                centerDist = (lastStoredYS = 0.0);
                correction = 1.0;
                correction = Math.Round(correction, 8);
                centerDist = Math.Round(centerDist, 3);
                result[0] = radius;
                result[1] = correction;
                return result;
            }
            int rowIndex = 0;
            // Every matching row is evaluated in turn, so when several match, the last one's
            // radius and correction are returned.
            for (int j = 0; j < matchingRows.Count; j++)
            {
                rowIndex = int.Parse(matchingRows[j].ToString());
                // The table's first and last rows, and rows whose clothoid parameter is 0, have a
                // constant radius; other rows interpolate toward the radius of the next row.
                if (rowIndex == 0 || rowIndex == radiusTable.Rows.Count - 1)
                {
                    radius = double.Parse(radiusTable.Rows[rowIndex][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                }
                else if (double.Parse(radiusTable.Rows[rowIndex][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2097)].ToString().Trim()) == 0.0)
                {
                    radius = double.Parse(radiusTable.Rows[rowIndex][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                }
                else
                {
                    double rangeLength = double.Parse(radiusTable.Rows[rowIndex][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2071)].ToString()) - double.Parse(radiusTable.Rows[rowIndex][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2054)].ToString());
                    double distInRange = double.Parse(stationName) - double.Parse(radiusTable.Rows[rowIndex][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2054)].ToString().Trim());
                    double startRadius = Math.Round(double.Parse(radiusTable.Rows[rowIndex][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim()), 3);
                    double endRadius = Math.Round(double.Parse(radiusTable.Rows[rowIndex + 1][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim()), 3);
                    double clothoidParam = double.Parse(radiusTable.Rows[rowIndex][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2097)].ToString().Trim());
                    double clothoidLength = 0.0;
                    // At the start of the row's range the start radius applies unchanged.
                    if (distInRange == 0.0)
                    {
                        radius = startRadius;
                    }
                    else if (startRadius == 0.0 && endRadius != 0.0)
                    {
                        clothoidLength = Math.Abs(clothoidParam * clothoidParam / endRadius);
                        if (Math.Abs(clothoidLength - rangeLength) > 0.009999999776482582)
                        {
                            int rowNumber = rowIndex + 1;
                            clothoideErrorList.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2116) + rowNumber + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2179) + clothoidLength + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2222) + rangeLength);
                        }
                        radius = endRadius * rangeLength / distInRange;
                    }
                    else if (startRadius != 0.0 && endRadius == 0.0)
                    {
                        if (rangeLength - distInRange == 0.0)
                        {
                            radius = 0.0;
                        }
                        else
                        {
                            double clothoidLength2 = clothoidParam * clothoidParam / startRadius;
                            if (Math.Abs(clothoidLength2 - rangeLength) > 0.009999999776482582)
                            {
                                int rowNumber2 = rowIndex + 1;
                                clothoideErrorList.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2116) + rowNumber2 + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2179) + clothoidLength2 + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2222) + rangeLength);
                            }
                            radius = startRadius * rangeLength / (rangeLength - distInRange);
                        }
                    }
                    else if (startRadius != 0.0 && endRadius != 0.0)
                    {
                        // Between two radii of equal sign, the clothoid is measured from its
                        // virtual start, L0 = A^2 / |Rstart| away. Then R = A^2 / (s + L0), or
                        // A^2 / (L0 - s) when the radius grows. For example, A^2 = 40000 and
                        // Rstart = 400 give L0 = 100; at s = 100 with a shrinking radius, R = 200.
                        clothoidLength = Math.Abs(clothoidParam * clothoidParam / startRadius);
                        // With opposite signs nothing is interpolated: a message is added and
                        // radius keeps its previous value, 0 unless an earlier matching row set
                        // it. A start radius within 0.0001 of zero also leaves it unchanged.
                        if (Math.Sign(startRadius) == Math.Sign(endRadius))
                        {
                            if (Math.Abs(startRadius) > 0.0001)
                            {
                                double shiftedLength = (Math.Abs(endRadius) > Math.Abs(startRadius)) ? clothoidLength - distInRange : distInRange + clothoidLength;
                                radius = clothoidParam * clothoidParam / shiftedLength;
                                // Both radii negative: the formula yields a positive magnitude, so
                                // the sign is restored here.
                                if (startRadius < 0.0 && endRadius < 0.0)
                                {
                                    radius *= -1.0;
                                }
                            }
                        }
                        else
                        {
                            int rowNumber3 = rowIndex + 1;
                            clothoideErrorList.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2116) + rowNumber3 + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2271));
                        }
                    }
                    else
                    {
                        radius = 0.0;
                    }
                }
                radius = Math.Round(radius, 3);
                // For a volume calculation whose station area is zero, the passed offset is
                // replaced by lastStoredYS.
                if (isVolumeCalculation && totalSurfaceArea == 0.0)
                {
                    centerDist = lastStoredYS;
                }
                if (radius == 0.0)
                {
                    correction = 1.0;
                }
                else
                {
                    correction = (radius - centerDist) / radius;
                }
                correction = Math.Round(correction, 8);
                // lastStoredYS takes the unrounded offset on every evaluated row, whichever caller
                // is running.
                lastStoredYS = centerDist;
                centerDist = Math.Round(centerDist, 3);
                result[0] = radius;
                result[1] = correction;
            }
        }
        return result;
    }

    /// <summary>
    /// Closes one partial region from its top and bottom chains and accumulates it. The polygon is
    /// the top points followed by the bottom points from index 1, since callers start the bottom
    /// chain with the top chain's last point; a one-point bottom chain is used whole. The shoelace
    /// sum uses X across and Y up with no closing edge. Worked: top (0,0),(1,1),(2,0) and bottom
    /// (2,0),(1,−1),(0,0) give −1 + 3 + 3 − 1 = 4, area 2.
    /// </summary>
    private void calculateSurfaceAreaParts(ArrayList alSurfaceTop, ArrayList alSurfaceBottom, string stationID)
    {
        double area = 0.0;
        PointF[] points = new PointF[0];
        ArrayList polygon = new ArrayList();
        for (int i = 0; i < alSurfaceTop.Count; i++)
        {
            polygon.Add(alSurfaceTop[i]);
        }
        if (alSurfaceBottom.Count == 1)
        {
            polygon.Add(alSurfaceBottom[0]);
        }
        else
        {
            for (int j = 1; j < alSurfaceBottom.Count; j++)
            {
                polygon.Add(alSurfaceBottom[j]);
            }
        }
        points = (PointF[])polygon.ToArray(typeof(PointF));
        for (int k = 0; k < points.Length - 1; k++)
        {
            area += ((double)points[k].X + (double)points[k + 1].X) * ((double)points[k].Y - (double)points[k + 1].Y);
        }
        area /= 2.0;
        // Only positive parts, where the top chain lies above the bottom chain in this ordering,
        // add to totalSurfaceArea and to the outline lists.
        if (area > 0.0)
        {
            totalSurfaceArea += area;
            // Buffered null-part points are attached to both outlines, first point skipped, only
            // once a positive part exists; before the first positive part they are discarded.
            if (nullPartPoints.Count > 0)
            {
                if (topPartPoints.Count == 0)
                {
                    nullPartPoints.Clear();
                }
                else
                {
                    for (int l = 1; l < nullPartPoints.Count; l++)
                    {
                        topPartPoints.Add((PointF)nullPartPoints[l]);
                        bottomPartPoints.Add((PointF)nullPartPoints[l]);
                    }
                    nullPartPoints.Clear();
                }
            }
            // The first positive part is copied whole; later parts skip the point that repeats the
            // previous part's end. The bottom chain is appended reversed, so bottomPartPoints runs
            // in the same direction as topPartPoints.
            if (topPartPoints.Count == 0)
            {
                for (int m = 0; m < alSurfaceTop.Count; m++)
                {
                    topPartPoints.Add(alSurfaceTop[m]);
                }
            }
            else
            {
                for (int n = 1; n < alSurfaceTop.Count; n++)
                {
                    topPartPoints.Add(alSurfaceTop[n]);
                }
            }
            if (bottomPartPoints.Count == 0)
            {
                for (int p = 0; p < alSurfaceBottom.Count; p++)
                {
                    bottomPartPoints.Add(alSurfaceBottom[alSurfaceBottom.Count - p - 1]);
                }
            }
            else
            {
                for (int q = 1; q < alSurfaceBottom.Count; q++)
                {
                    bottomPartPoints.Add(alSurfaceBottom[alSurfaceBottom.Count - q - 1]);
                }
            }
        }
        else if (nullPartPoints.Count == 0)
        {
            for (int r = 0; r < alSurfaceTop.Count; r++)
            {
                nullPartPoints.Add(alSurfaceTop[r]);
            }
        }
        else
        {
            for (int s = 1; s < alSurfaceTop.Count; s++)
            {
                nullPartPoints.Add(alSurfaceTop[s]);
            }
        }
    }

    /// <summary>
    /// Replaces each centroid offset marked −9999 in mainForm.AllStations, whose entries hold the
    /// Surface at 0 and the position at 1, by the mean of its neighbours' offsets, by the one
    /// neighbour available, or by 0. Neighbours count only when they share the position and are not
    /// marked. Entries are fixed in list order, so a corrected entry serves as previous neighbour
    /// of the next: 5, marked, marked, 7 become 5, 5, 6, 7.
    /// </summary>
    public void correctCenterDistanceValues()
    {
        double? prevCenterDist = null;
        double? nextCenterDist = null;
        for (int i = 0; i < mainForm.AllStations.Count; i++)
        {
            ArrayList station = (ArrayList)mainForm.AllStations[i];
            if (!(((Surface)station[0]).CenterDist == -9999.0))
            {
                continue;
            }
            prevCenterDist = null;
            nextCenterDist = null;
            string posName = station[1].ToString();
            if (i > 0)
            {
                ArrayList prevStation = (ArrayList)mainForm.AllStations[i - 1];
                if (posName == prevStation[1].ToString() && ((Surface)prevStation[0]).CenterDist != -9999.0)
                {
                    prevCenterDist = ((Surface)prevStation[0]).CenterDist;
                }
            }
            if (i < mainForm.AllStations.Count - 1)
            {
                ArrayList nextStation = (ArrayList)mainForm.AllStations[i + 1];
                if (posName == nextStation[1].ToString() && ((Surface)nextStation[0]).CenterDist != -9999.0)
                {
                    nextCenterDist = ((Surface)nextStation[0]).CenterDist;
                }
            }
            if (prevCenterDist.HasValue)
            {
                if (nextCenterDist.HasValue)
                {
                    ((Surface)station[0]).CenterDist = (prevCenterDist.GetValueOrDefault() + nextCenterDist.GetValueOrDefault()) / 2.0;
                }
                else
                {
                    ((Surface)station[0]).CenterDist = prevCenterDist.GetValueOrDefault();
                }
            }
            else if (nextCenterDist.HasValue)
            {
                ((Surface)station[0]).CenterDist = nextCenterDist.GetValueOrDefault();
            }
            else
            {
                ((Surface)station[0]).CenterDist = 0.0;
            }
            // Control value uses the same formula as calculateRadiusAndCorrection, here without
            // rounding.
            if (((Surface)station[0]).Radius == 0.0)
            {
                ((Surface)station[0]).ControlValue = 1.0;
            }
            else
            {
                ((Surface)station[0]).ControlValue = (((Surface)station[0]).Radius - ((Surface)station[0]).CenterDist) / ((Surface)station[0]).Radius;
            }
        }
    }

    /// <summary>
    /// Builds surface entries [Surface, position name, station ID] for all stations of one
    /// position. statIDs alternates station ID and station name. Stations get either a placeholder
    /// without area, when the top horizon entry holds a fixed key, or are resolved through their
    /// horizons. KOELList and totalIntersectList are cleared first and the data set field is
    /// switched to mainForm.MainDataSet.
    /// </summary>
    public ArrayList calculatePosSurfaces(string[] statIDs, Hashtable fdValues)
    {
        double radius = 0.0;
        double centerDist = 0.0;
        double controlValue = 0.0;
        string topHorID = "";
        string bottomHorID = "";
        string leftHorID = "";
        string rightHorID = "";
        string missingTopHor = "";
        string stationName = "";
        string posName = "";
        string missingBottomHor = "";
        ArrayList result = new ArrayList();
        ArrayList topPoints = new ArrayList();
        ArrayList bottomPoints = new ArrayList();
        ArrayList leftPoints = new ArrayList();
        ArrayList rightPoints = new ArrayList();
        KOELList.Clear();
        totalIntersectList.Clear();
        ds = mainForm.MainDataSet;
        ArrayList surfaceEntry = new ArrayList();
        System.Collections.Generic.List<namedGeopoint> emptyPoints = new System.Collections.Generic.List<namedGeopoint>();
        // The body never reads i; it runs once per started block of 13 fdValues entries, twice for
        // 14 entries for example, and each pass reads the same keys.
        for (int i = 0; i < fdValues.Count; i += 13)
        {
            // Placeholder branch: only the radius is worked out from the axis's radius rows.
            // Unlike calculateRadiusAndCorrection, a row's range excludes its end here, except
            // that the end of the last row still matches.
            if (fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1677)].ToString() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2342))
            {
                for (int j = 0; j < statIDs.Length; j += 2)
                {
                    surfaceEntry = new ArrayList();
                    stationName = statIDs[j + 1].ToString();
                    DataTable radiusTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2021) + mainForm.ActSelectedAxisID, "", "", null);
                    // radius is not reset per station, so a station matching no row keeps the
                    // value of the one before, 0 at first.
                    for (int k = 0; k < radiusTable.Rows.Count; k++)
                    {
                        if (double.Parse(stationName) >= double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2054)].ToString()) && double.Parse(stationName) < double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2071)].ToString()))
                        {
                            if (k == 0 || k == radiusTable.Rows.Count - 1)
                            {
                                radius = double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                            }
                            else if (radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2097)].ToString() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2347))
                            {
                                radius = double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                            }
                            else
                            {
                                double rangeLength = double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2071)].ToString()) - double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2054)].ToString());
                                double distInRange = double.Parse(stationName) - double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2054)].ToString().Trim());
                                double startRadius = Math.Round(double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim()), 3);
                                double endRadius = Math.Round(double.Parse(radiusTable.Rows[k + 1][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim()), 3);
                                double clothoidParam = double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2097)].ToString().Trim());
                                double clothoidLength = 0.0;
                                if (distInRange == 0.0)
                                {
                                    radius = startRadius;
                                }
                                else if (startRadius == 0.0 && endRadius != 0.0)
                                {
                                    radius = endRadius * rangeLength / distInRange;
                                }
                                else if (startRadius != 0.0 && endRadius == 0.0)
                                {
                                    radius = startRadius * rangeLength / (rangeLength - distInRange);
                                }
                                else if (startRadius != 0.0 && endRadius != 0.0)
                                {
                                    clothoidLength = Math.Abs(clothoidParam * clothoidParam / Math.Min(Math.Abs(endRadius), Math.Abs(startRadius)));
                                    if (Math.Abs(startRadius) < Math.Abs(endRadius))
                                    {
                                        radius = Math.Sign(startRadius) * clothoidParam * clothoidParam / (clothoidLength - distInRange);
                                    }
                                    else if (Math.Abs(endRadius) < Math.Abs(startRadius))
                                    {
                                        radius = Math.Sign(startRadius) * clothoidParam * clothoidParam / (clothoidLength - (rangeLength - distInRange));
                                    }
                                }
                                else
                                {
                                    radius = 0.0;
                                }
                            }
                            radius = Math.Round(radius, 3);
                            break;
                        }
                        if (k == radiusTable.Rows.Count - 1 && double.Parse(stationName) == double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2071)].ToString()))
                        {
                            radius = double.Parse(radiusTable.Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                            break;
                        }
                    }
                    // −9999 marks the offset as unknown; correctCenterDistanceValues replaces it
                    // from neighbouring stations and recomputes the control value. controlValue
                    // here is whatever an earlier pass left, 0 at first.
                    centerDist = -9999.0;
                    surfaceEntry = new ArrayList
                    {
                        new Surface(emptyPoints, 0.0, centerDist, radius, controlValue),
                        fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString(),
                        statIDs[j].ToString()
                    };
                    result.Add(surfaceEntry);
                }
            }
            else
            {
                DataTable horizonTable = new DataTable();
                DataTable topPointTable = new DataTable();
                DataTable bottomPointTable = new DataTable();
                DataTable leftPointTable = new DataTable();
                DataTable rightPointTable = new DataTable();
                ArrayList stationSurfaces = new ArrayList();
                // Horizon branch: each station's horizon rows are matched by name against the top,
                // bottom, left and right entries of fdValues; if a name appears twice, the later
                // row's ID wins.
                for (int l = 0; l < statIDs.Length; l += 2)
                {
                    topHorID = "";
                    bottomHorID = "";
                    leftHorID = "";
                    rightHorID = "";
                    horizonTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2350) + statIDs[l], A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
                    for (int m = 0; m < horizonTable.Rows.Count; m++)
                    {
                        if (horizonTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() == fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1677)].ToString())
                        {
                            topHorID = horizonTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString();
                        }
                        if (horizonTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() == fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1872)].ToString())
                        {
                            bottomHorID = horizonTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString();
                        }
                        if (horizonTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() == fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1929)].ToString())
                        {
                            leftHorID = horizonTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString();
                        }
                        if (horizonTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377)].ToString() == fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1943)].ToString())
                        {
                            rightHorID = horizonTable.Rows[m][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757)].ToString();
                        }
                    }
                    // Points are read into PointF lists, cleared before each fill and again after
                    // a computed station.
                    if (topHorID != "")
                    {
                        topPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2402) + topHorID, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                        topPoints.Clear();
                        for (int n = 0; n < topPointTable.Rows.Count; n++)
                        {
                            topPoints.Add(new PointF(float.Parse(topPointTable.Rows[n][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), float.Parse(topPointTable.Rows[n][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString())));
                        }
                    }
                    if (bottomHorID != "")
                    {
                        bottomPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2402) + bottomHorID, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                        bottomPoints.Clear();
                        for (int n = 0; n < bottomPointTable.Rows.Count; n++)
                        {
                            bottomPoints.Add(new PointF(float.Parse(bottomPointTable.Rows[n][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), float.Parse(bottomPointTable.Rows[n][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString())));
                        }
                    }
                    if (leftHorID != "")
                    {
                        leftPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2402) + leftHorID, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                        leftPoints.Clear();
                        for (int n = 0; n < leftPointTable.Rows.Count; n++)
                        {
                            leftPoints.Add(new PointF(float.Parse(leftPointTable.Rows[n][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), float.Parse(leftPointTable.Rows[n][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString())));
                        }
                    }
                    if (rightHorID != "")
                    {
                        rightPointTable = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2402) + rightHorID, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                        rightPoints.Clear();
                        for (int n = 0; n < rightPointTable.Rows.Count; n++)
                        {
                            rightPoints.Add(new PointF(float.Parse(rightPointTable.Rows[n][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1810)].ToString()), float.Parse(rightPointTable.Rows[n][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1813)].ToString())));
                        }
                    }
                    // Without both top and bottom horizon the station is reported in
                    // missingHorizons and gets a zero-area surface. missingTopHor and
                    // missingBottomHor live outside the loop and are only assigned for the missing
                    // side, so the other keeps what an earlier station left, empty at first.
                    if (topHorID == "" || bottomHorID == "")
                    {
                        posName = fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString();
                        // Find returns null for an unknown id. The name is then left empty.
                        DataRow stationRow = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1510)].Rows.Find(statIDs[l].ToString());
                        stationName = (stationRow != null) ? stationRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1590)].ToString() : string.Empty;
                        if (topHorID == "" && bottomHorID != "")
                        {
                            missingTopHor = fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1677)].ToString();
                        }
                        else if (topHorID == "")
                        {
                            if (bottomHorID == "")
                            {
                                missingTopHor = fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1677)].ToString();
                                missingBottomHor = fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1872)].ToString();
                            }
                        }
                        else if (bottomHorID == "")
                        {
                            missingBottomHor = fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1872)].ToString();
                        }
                        missingHorizons.Add(posName);
                        missingHorizons.Add(stationName);
                        missingHorizons.Add(missingTopHor);
                        missingHorizons.Add(missingBottomHor);
                        surfaceEntry = new ArrayList();
                        // The radius lookup needs a station name that parses as a number, so it
                        // runs only when the station row exists; otherwise radius keeps its
                        // previous value.
                        if (stationRow != null)
                        {
                            for (int k = 0; k < ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows.Count; k++)
                            {
                                if (double.Parse(stationName) >= double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2054)].ToString()) && double.Parse(stationName) < double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2071)].ToString()))
                                {
                                    if (k == 0 || k == ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows.Count - 1)
                                    {
                                        radius = double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                                    }
                                    else if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2097)].ToString() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2347))
                                    {
                                        radius = double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                                    }
                                    else
                                    {
                                        double rangeLength2 = double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2071)].ToString()) - double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2054)].ToString());
                                        double distInRange2 = double.Parse(stationName) - double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2054)].ToString().Trim());
                                        double startRadius2 = double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                                        double endRadius2 = double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k + 1][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                                        double clothoidParam2 = double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2097)].ToString().Trim());
                                        if (distInRange2 == 0.0)
                                        {
                                            radius = startRadius2;
                                        }
                                        else if (startRadius2 == 0.0 && endRadius2 != 0.0)
                                        {
                                            radius = endRadius2 * rangeLength2 / distInRange2;
                                        }
                                        else if (startRadius2 != 0.0 && endRadius2 == 0.0)
                                        {
                                            radius = startRadius2 * rangeLength2 / (rangeLength2 - distInRange2);
                                        }
                                        else if (startRadius2 != 0.0 && endRadius2 != 0.0)
                                        {
                                            // This variant divides A² by the smaller of the two
                                            // signed radii and applies no sign factor.
                                            double clothoidLength2 = clothoidParam2 * clothoidParam2 / (double)Math.Min(endRadius2, startRadius2);
                                            if (Math.Abs(startRadius2) < Math.Abs(endRadius2))
                                            {
                                                radius = clothoidParam2 * clothoidParam2 / (clothoidLength2 - distInRange2);
                                            }
                                            else if (Math.Abs(endRadius2) < Math.Abs(startRadius2))
                                            {
                                                radius = clothoidParam2 * clothoidParam2 / (clothoidLength2 - (rangeLength2 - distInRange2));
                                            }
                                        }
                                        else
                                        {
                                            radius = 0.0;
                                        }
                                    }
                                    radius = Math.Round(radius, 3);
                                    break;
                                }
                                if (k == ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows.Count - 1 && double.Parse(stationName) == double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2071)].ToString()))
                                {
                                    radius = double.Parse(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2000)].Rows[k][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2084)].ToString().Trim());
                                    break;
                                }
                            }
                        }
                        // No polygon exists for this station, so the last stored offset is used.
                        centerDist = lastStoredYS;
                        if (radius == 0.0)
                        {
                            controlValue = 1.0;
                        }
                        else
                        {
                            controlValue = (radius - centerDist) / radius;
                        }
                        controlValue = Math.Round(controlValue, 8);
                        centerDist = Math.Round(centerDist, 3);
                        Surface surface = new Surface(emptyPoints, 0.0, centerDist, radius, controlValue);
                        surfaceEntry.Add(surface);
                        surfaceEntry.Add(fdValues[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString());
                        surfaceEntry.Add(statIDs[l].ToString());
                        result.Add(surfaceEntry);
                        missingSurfaceList.Add(posName);
                        missingSurfaceList.Add(stationName);
                        missingSurfaceList.Add(statIDs[l].ToString());
                    }
                    else
                    {
                        if (l == statIDs.Length - 1)
                        {
                            isLastStationOfActRange = true;
                        }
                        else
                        {
                            isLastStationOfActRange = false;
                        }
                        // A null data set makes calculateEllingPointsAndSurface keep
                        // mainForm.MainDataSet set above; its entries are copied out because the
                        // list it returns is cleared on its next call.
                        stationSurfaces = calculateEllingPointsAndSurface(statIDs[l], fdValues, null);
                        for (int n = 0; n < stationSurfaces.Count; n++)
                        {
                            result.Add(stationSurfaces[n]);
                        }
                        topPoints.Clear();
                        leftPoints.Clear();
                        bottomPoints.Clear();
                        rightPoints.Clear();
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Computes Volume records for one station range of a position. posValues[1] is a string[]
    /// alternating station ID and name; statSurfaces holds entries [Surface, position, station ID]
    /// as built by calculatePosSurfaces. Each record carries mean area times station distance,
    /// rounded to 3 decimals, and separately the mean control value (1 when useCurveband is false);
    /// the control value is not applied to the volume here.
    /// </summary>
    public ArrayList calculatePosVolume(ArrayList posValues, string posName, ArrayList statSurfaces, bool useCurveband)
    {
        double volume = 0.0;
        double distance = 0.0;
        double firstArea = 0.0;
        double secondArea = 0.0;
        double firstControlValue = 0.0;
        double secondControlValue = 0.0;
        double meanControlValue = 0.0;
        ArrayList result = new ArrayList();
        string[] stationValues = (string[])posValues[1];
        // Consecutive calls for the same position are linked: if the previous range ended at a
        // lower station than this range's first, a record spanning that gap is added first, from
        // the surfaces of those two stations.
        if (posName == lastPosName)
        {
            if (lastStatRangeLastStatName != "")
            {
                if (double.Parse(lastStatRangeLastStatName) < double.Parse(stationValues[1].ToString()))
                {
                    for (int i = 0; i < statSurfaces.Count; i++)
                    {
                        ArrayList surfaceEntry = (ArrayList)statSurfaces[i];
                        if (surfaceEntry[surfaceEntry.Count - 2].ToString() == posName && surfaceEntry[surfaceEntry.Count - 1].ToString() == lastStatRangeLastStatID)
                        {
                            Surface surface = (Surface)surfaceEntry[0];
                            firstArea = surface.SurfaceArea;
                            firstControlValue = surface.ControlValue;
                            continue;
                        }
                        if (surfaceEntry[surfaceEntry.Count - 2].ToString() == posName && surfaceEntry[surfaceEntry.Count - 1].ToString() == stationValues[0])
                        {
                            Surface surface2 = (Surface)surfaceEntry[0];
                            secondArea = surface2.SurfaceArea;
                            secondControlValue = surface2.ControlValue;
                            break;
                        }
                    }
                    double meanArea = (firstArea + secondArea) / 2.0;
                    firstArea = 0.0;
                    secondArea = 0.0;
                    if (!useCurveband)
                    {
                        meanControlValue = 1.0;
                    }
                    else
                    {
                        meanControlValue = (firstControlValue + secondControlValue) / 2.0;
                    }
                    distance = Math.Abs(double.Parse(lastStatRangeLastStatName) - double.Parse(stationValues[1].ToString()));
                    volume = meanArea * distance;
                    volume = Math.Round(volume, 3);
                    // The gap record runs from the previous range's last station to this range's
                    // first station.
                    Volume value = new Volume(lastStatRangeLastStatID, stationValues[0].ToString(), volume, meanControlValue, posName);
                    result.Add(value);
                }
            }
            // Either way the last station of this range is remembered for the next call; a range
            // with fewer than two values leaves the earlier memory in place.
            lastPosName = posName;
            if (stationValues.Length > 1)
            {
                lastStatRangeLastStatID = stationValues[stationValues.Length - 2].ToString();
                lastStatRangeLastStatName = stationValues[stationValues.Length - 1].ToString();
            }
        }
        else
        {
            lastPosName = posName;
            if (stationValues.Length > 1)
            {
                lastStatRangeLastStatID = stationValues[stationValues.Length - 2].ToString();
                lastStatRangeLastStatName = stationValues[stationValues.Length - 1].ToString();
            }
        }
        bool sameStation = false;
        // Station j is paired with station j + 2 by finding two adjacent statSurfaces entries for
        // them. A station listed twice in a row first yields a record from itself to itself with
        // distance 0; j then steps back so the same station is paired again, and sameStation stops
        // the duplicate from matching twice. Entries [A, A', B] thus give A→A with 0 and A'→B.
        for (int j = 0; j < stationValues.Length - 2; j += 2)
        {
            for (int k = 0; k < statSurfaces.Count - 1; k++)
            {
                ArrayList actEntry = (ArrayList)statSurfaces[k];
                ArrayList nextEntry = (ArrayList)statSurfaces[k + 1];
                if (actEntry[1].ToString() == posName && actEntry[2].ToString() == stationValues[j] && nextEntry[1].ToString() == posName && nextEntry[2].ToString() == stationValues[j + 2])
                {
                    Surface surface3 = (Surface)actEntry[0];
                    firstArea = surface3.SurfaceArea;
                    if (!useCurveband)
                    {
                        firstControlValue = 1.0;
                    }
                    else
                    {
                        firstControlValue = surface3.ControlValue;
                    }
                    Surface surface4 = (Surface)nextEntry[0];
                    secondArea = surface4.SurfaceArea;
                    if (!useCurveband)
                    {
                        secondControlValue = 1.0;
                    }
                    else
                    {
                        secondControlValue = surface4.ControlValue;
                    }
                    sameStation = false;
                    break;
                }
                if (actEntry[1].ToString() == posName && actEntry[2].ToString() == stationValues[j] && nextEntry[1].ToString() == posName && nextEntry[2].ToString() == stationValues[j] && !sameStation)
                {
                    Surface surface5 = (Surface)actEntry[0];
                    firstArea = surface5.SurfaceArea;
                    firstControlValue = surface5.ControlValue;
                    Surface surface6 = (Surface)nextEntry[0];
                    secondArea = surface6.SurfaceArea;
                    secondControlValue = surface6.ControlValue;
                    sameStation = true;
                    break;
                }
            }
            // Without matching entries both areas are 0 and the record's volume is 0, while the
            // control values keep those of the previous pair.
            double meanArea2 = (firstArea + secondArea) / 2.0;
            firstArea = 0.0;
            secondArea = 0.0;
            if (!useCurveband)
            {
                meanControlValue = 1.0;
            }
            else
            {
                meanControlValue = (firstControlValue + secondControlValue) / 2.0;
            }
            // Distance between the pair's names, stationValues[j + 1] and [j + 3], parsed as
            // numbers. Worked: names 100 and 120 with areas 8 and 12 give 10·20 = 200.
            distance = ((!sameStation) ? Math.Abs(double.Parse(stationValues[j + 3].ToString()) - double.Parse(stationValues[j + 1].ToString())) : 0.0);
            volume = meanArea2 * distance;
            volume = Math.Round(volume, 3);
            Volume value2;
            if (sameStation)
            {
                value2 = new Volume(stationValues[j].ToString(), stationValues[j].ToString(), volume, meanControlValue, posName);
            }
            else
            {
                value2 = new Volume(stationValues[j].ToString(), stationValues[j + 2].ToString(), volume, meanControlValue, posName);
            }
            result.Add(value2);
            if (sameStation && j >= 0)
            {
                j -= 2;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the points of marginList inside the box spanned by one side's top and bottom
    /// intersections, in list order or reversed. The left key uses the last top-left and
    /// bottom-left intersections, any other key the first top-right and bottom-right ones. The
    /// order is reversed on the left when the top intersection is not right of the bottom one, and
    /// on the right when it is. An empty intersection list gives an empty result.
    /// </summary>
    private ArrayList getMarginHorizonPoints(string locationString, ArrayList marginList)
    {
        getMarginHorizonPointscounterclock = false;
        ArrayList marginPoints = new ArrayList();
        if (locationString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2431))
        {
            if (interSectTopLeft.Count <= 0 || interSectBottomLeft.Count <= 0)
            {
                return marginPoints;
            }
            getMarginHorizonPointstmpTopMarginPoint = (PointF)interSectTopLeft[interSectTopLeft.Count - 1];
            getMarginHorizonPointstmpBottomMarginPoint = (PointF)interSectBottomLeft[interSectBottomLeft.Count - 1];
            if (((PointF)interSectTopLeft[interSectTopLeft.Count - 1]).X > ((PointF)interSectBottomLeft[interSectBottomLeft.Count - 1]).X)
            {
                getMarginHorizonPointstmpSmallerMarginPoint = (PointF)interSectBottomLeft[interSectBottomLeft.Count - 1];
                getMarginHorizonPointstmpBiggerMarginPoint = (PointF)interSectTopLeft[interSectTopLeft.Count - 1];
            }
            else
            {
                getMarginHorizonPointstmpSmallerMarginPoint = (PointF)interSectTopLeft[interSectTopLeft.Count - 1];
                getMarginHorizonPointstmpBiggerMarginPoint = (PointF)interSectBottomLeft[interSectBottomLeft.Count - 1];
                getMarginHorizonPointscounterclock = true;
            }
        }
        else
        {
            if (interSectTopRight.Count <= 0 || interSectBottomRight.Count <= 0)
            {
                return marginPoints;
            }
            getMarginHorizonPointstmpTopMarginPoint = (PointF)interSectTopRight[0];
            getMarginHorizonPointstmpBottomMarginPoint = (PointF)interSectBottomRight[0];
            if (((PointF)interSectTopRight[0]).X > ((PointF)interSectBottomRight[0]).X)
            {
                getMarginHorizonPointstmpSmallerMarginPoint = (PointF)interSectBottomRight[0];
                getMarginHorizonPointstmpBiggerMarginPoint = (PointF)interSectTopRight[0];
                getMarginHorizonPointscounterclock = true;
            }
            else
            {
                getMarginHorizonPointstmpSmallerMarginPoint = (PointF)interSectTopRight[0];
                getMarginHorizonPointstmpBiggerMarginPoint = (PointF)interSectBottomRight[0];
            }
        }
        if (getMarginHorizonPointscounterclock)
        {
            for (int i = marginList.Count - 1; i > -1; i--)
            {
                getMarginHorizonPointstmpPoint = (PointF)marginList[i];
                // The box spans X from the smaller to the larger intersection and Y from the
                // bottom intersection's height up to the top one's, all bounds inclusive.
                if (getMarginHorizonPointstmpPoint.X >= getMarginHorizonPointstmpSmallerMarginPoint.X && getMarginHorizonPointstmpPoint.Y <= getMarginHorizonPointstmpTopMarginPoint.Y && getMarginHorizonPointstmpPoint.X <= getMarginHorizonPointstmpBiggerMarginPoint.X && getMarginHorizonPointstmpPoint.Y >= getMarginHorizonPointstmpBottomMarginPoint.Y)
                {
                    marginPoints.Add(getMarginHorizonPointstmpPoint);
                }
            }
        }
        else
        {
            for (int j = 0; j < marginList.Count; j++)
            {
                getMarginHorizonPointstmpPoint = (PointF)marginList[j];
                if (getMarginHorizonPointstmpPoint.X >= getMarginHorizonPointstmpSmallerMarginPoint.X && getMarginHorizonPointstmpPoint.Y <= getMarginHorizonPointstmpTopMarginPoint.Y && getMarginHorizonPointstmpPoint.X <= getMarginHorizonPointstmpBiggerMarginPoint.X && getMarginHorizonPointstmpPoint.Y >= getMarginHorizonPointstmpBottomMarginPoint.Y)
                {
                    marginPoints.Add(getMarginHorizonPointstmpPoint);
                }
            }
        }
        return marginPoints;
    }

    /// <summary>
    /// Cuts the space between the top and bottom chains into parts at consecutive interSect points
    /// and hands each to calculateSurfaceAreaParts. For a pair (P, Q) the top chain is P, top
    /// vertices within their X span, Q; the bottom chain is Q, bottom vertices in reverse, P.
    /// directionString and the break points limit the pairs used; a break point of 999999 in both
    /// coordinates counts as absent.
    /// </summary>
    private void retrieveTopBottomHorizonPoints(string stationID, ArrayList pArrHorTop, ArrayList pArrHorBottom, PointF intersectBreakPointLeft, PointF intersectBreakPointRight, string directionString)
    {
        for (int i = 0; i < interSect.Count - 1; i++)
        {
            retrieveTopBottomHorizonPointsisNew = true;
            retrieveTopBottomHorizonPointsfirstISPoint = (PointF)interSect[i];
            retrieveTopBottomHorizonPointssecondISPoint = (PointF)interSect[i + 1];
            retrieveTopBottomHorizonPointsalSurfacePointsTop.Clear();
            retrieveTopBottomHorizonPointsalSurfacePointsBottom.Clear();
            // With one key, pairs starting left of a present left break point and pairs starting
            // at or right of the right break point are skipped; with a second key only the left
            // break applies; with a third the walk stops at the pair starting exactly at a present
            // right break point.
            if (directionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2440) && intersectBreakPointLeft.X != 999999f && intersectBreakPointLeft.Y != 999999f && intersectBreakPointLeft.X > retrieveTopBottomHorizonPointsfirstISPoint.X)
            {
                continue;
            }
            if (directionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2440) && retrieveTopBottomHorizonPointsfirstISPoint.X >= intersectBreakPointRight.X)
            {
                continue;
            }
            if (directionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2431) && intersectBreakPointLeft.X != 999999f && intersectBreakPointLeft.Y != 999999f && intersectBreakPointLeft.X > retrieveTopBottomHorizonPointsfirstISPoint.X)
            {
                continue;
            }
            if (directionString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2459) && intersectBreakPointRight.X != 999999f && intersectBreakPointRight.Y != 999999f && intersectBreakPointRight.X == retrieveTopBottomHorizonPointsfirstISPoint.X && intersectBreakPointRight.Y == retrieveTopBottomHorizonPointsfirstISPoint.Y)
            {
                break;
            }
            retrieveTopBottomHorizonPointsalSurfacePointsTop.Add(retrieveTopBottomHorizonPointsfirstISPoint);
            // The loop ends at Count − 2, so the last top vertex is only read as nextPoint;
            // lastPoint stays (0,0) for j = 0, which is why its tests also require j > 0.
            for (int j = 0; j < pArrHorTop.Count - 1; j++)
            {
                PointF lastPoint = new PointF(0f, 0f);
                PointF actPoint = (PointF)pArrHorTop[j];
                PointF nextPoint = (PointF)pArrHorTop[j + 1];
                if (j > 0)
                {
                    lastPoint = (PointF)pArrHorTop[j - 1];
                }
                // A vertex equal to P or Q or outside their X span is left out, as is one at P's
                // or Q's X lying on a vertical step (neighbour within 0.001 in X) that crosses
                // that intersection's height.
                if ((actPoint.X == retrieveTopBottomHorizonPointsfirstISPoint.X && actPoint.Y == retrieveTopBottomHorizonPointsfirstISPoint.Y) || (actPoint.X == retrieveTopBottomHorizonPointssecondISPoint.X && actPoint.Y == retrieveTopBottomHorizonPointssecondISPoint.Y) || actPoint.X > retrieveTopBottomHorizonPointssecondISPoint.X || actPoint.X < retrieveTopBottomHorizonPointsfirstISPoint.X)
                {
                    retrieveTopBottomHorizonPointsisNew = false;
                }
                else if ((actPoint.X == retrieveTopBottomHorizonPointsfirstISPoint.X && actPoint.Y > retrieveTopBottomHorizonPointsfirstISPoint.Y && nextPoint.Y <= retrieveTopBottomHorizonPointsfirstISPoint.Y && Math.Abs(actPoint.X - nextPoint.X) < 0.001) || (actPoint.X == retrieveTopBottomHorizonPointsfirstISPoint.X && actPoint.Y < retrieveTopBottomHorizonPointsfirstISPoint.Y && nextPoint.Y >= retrieveTopBottomHorizonPointsfirstISPoint.Y && Math.Abs(actPoint.X - nextPoint.X) < 0.001) || (actPoint.X == retrieveTopBottomHorizonPointssecondISPoint.X && actPoint.Y > retrieveTopBottomHorizonPointssecondISPoint.Y && lastPoint.Y <= retrieveTopBottomHorizonPointssecondISPoint.Y && j > 0 && Math.Abs(actPoint.X - lastPoint.X) < 0.001) || (actPoint.X == retrieveTopBottomHorizonPointssecondISPoint.X && actPoint.Y < retrieveTopBottomHorizonPointssecondISPoint.Y && lastPoint.Y >= retrieveTopBottomHorizonPointssecondISPoint.Y && j > 0 && Math.Abs(actPoint.X - lastPoint.X) < 0.001))
                {
                    retrieveTopBottomHorizonPointsisNew = false;
                }
                else
                {
                    retrieveTopBottomHorizonPointsisNew = true;
                }
                if (retrieveTopBottomHorizonPointsisNew)
                {
                    retrieveTopBottomHorizonPointsalSurfacePointsTop.Add(actPoint);
                }
            }
            retrieveTopBottomHorizonPointsalSurfacePointsTop.Add(retrieveTopBottomHorizonPointssecondISPoint);
            // Removes later exact duplicates and keeps the first occurrence; l steps back after
            // each removal so the shifted element is checked too.
            for (int k = 0; k < retrieveTopBottomHorizonPointsalSurfacePointsTop.Count; k++)
            {
                PointF tmpP = (PointF)retrieveTopBottomHorizonPointsalSurfacePointsTop[k];
                for (int l = k + 1; l < retrieveTopBottomHorizonPointsalSurfacePointsTop.Count; l++)
                {
                    PointF tmpSecP = (PointF)retrieveTopBottomHorizonPointsalSurfacePointsTop[l];
                    if (tmpP.X == tmpSecP.X && tmpP.Y == tmpSecP.Y)
                    {
                        retrieveTopBottomHorizonPointsalSurfacePointsTop.RemoveAt(l);
                        l--;
                    }
                }
            }
            retrieveTopBottomHorizonPointsalSurfacePointsBottom.Add(retrieveTopBottomHorizonPointssecondISPoint);
            // The bottom chain is walked from its last vertex down to index 1, index 0 only being
            // read as nextPoint; here nextPoint has the lower index and lastPoint the higher one.
            for (int m = 0; m < pArrHorBottom.Count - 1; m++)
            {
                PointF lastPoint = new PointF(0f, 0f);
                PointF actPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - m - 1];
                PointF nextPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - m - 2];
                if (m > 0)
                {
                    lastPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - m];
                }
                if ((actPoint.X == retrieveTopBottomHorizonPointsfirstISPoint.X && actPoint.Y == retrieveTopBottomHorizonPointsfirstISPoint.Y) || (actPoint.X == retrieveTopBottomHorizonPointssecondISPoint.X && actPoint.Y == retrieveTopBottomHorizonPointssecondISPoint.Y) || actPoint.X > retrieveTopBottomHorizonPointssecondISPoint.X || actPoint.X < retrieveTopBottomHorizonPointsfirstISPoint.X)
                {
                    retrieveTopBottomHorizonPointsisNew = false;
                }
                else if ((actPoint.X == retrieveTopBottomHorizonPointssecondISPoint.X && actPoint.Y > retrieveTopBottomHorizonPointssecondISPoint.Y && nextPoint.Y <= retrieveTopBottomHorizonPointssecondISPoint.Y && Math.Abs(actPoint.X - nextPoint.X) < 0.001) || (actPoint.X == retrieveTopBottomHorizonPointssecondISPoint.X && actPoint.Y < retrieveTopBottomHorizonPointssecondISPoint.Y && nextPoint.Y >= retrieveTopBottomHorizonPointssecondISPoint.Y && Math.Abs(actPoint.X - nextPoint.X) < 0.001) || (actPoint.X == retrieveTopBottomHorizonPointsfirstISPoint.X && actPoint.Y > retrieveTopBottomHorizonPointsfirstISPoint.Y && lastPoint.Y <= retrieveTopBottomHorizonPointsfirstISPoint.Y && m > 0 && Math.Abs(actPoint.X - lastPoint.X) < 0.001) || (actPoint.X == retrieveTopBottomHorizonPointsfirstISPoint.X && actPoint.Y < retrieveTopBottomHorizonPointsfirstISPoint.Y && lastPoint.Y >= retrieveTopBottomHorizonPointsfirstISPoint.Y && m > 0 && Math.Abs(actPoint.X - lastPoint.X) < 0.001))
                {
                    retrieveTopBottomHorizonPointsisNew = false;
                }
                else
                {
                    retrieveTopBottomHorizonPointsisNew = true;
                }
                if (retrieveTopBottomHorizonPointsisNew)
                {
                    retrieveTopBottomHorizonPointsalSurfacePointsBottom.Add(actPoint);
                }
            }
            retrieveTopBottomHorizonPointsalSurfacePointsBottom.Add(retrieveTopBottomHorizonPointsfirstISPoint);
            for (int n = 0; n < retrieveTopBottomHorizonPointsalSurfacePointsBottom.Count; n++)
            {
                PointF tmpP = (PointF)retrieveTopBottomHorizonPointsalSurfacePointsBottom[n];
                for (int q = n + 1; q < retrieveTopBottomHorizonPointsalSurfacePointsBottom.Count; q++)
                {
                    PointF tmpSecP = (PointF)retrieveTopBottomHorizonPointsalSurfacePointsBottom[q];
                    if (tmpP.X == tmpSecP.X && tmpP.Y == tmpSecP.Y)
                    {
                        retrieveTopBottomHorizonPointsalSurfacePointsBottom.RemoveAt(q);
                        q--;
                    }
                }
            }
            // Each pair is closed and accumulated on its own; positive parts add to
            // totalSurfaceArea.
            calculateSurfaceAreaParts(retrieveTopBottomHorizonPointsalSurfacePointsTop, retrieveTopBottomHorizonPointsalSurfacePointsBottom, stationID);
        }
    }

    /// <summary>
    /// Builds the part between the left margin and a break point. Top chain: last bottom-left
    /// intersection, leftMarginPoints, last top-left intersection, top vertices between that
    /// intersection and the break point in X, the break point. Bottom chain: the break point,
    /// bottom vertices in reverse between the bottom-left intersection and the break point, the
    /// bottom-left intersection. Nothing happens when either left list is empty.
    /// </summary>
    private void retrieveLeftHorizonPoints(string stationID, ArrayList pArrHorTop, ArrayList pArrHorBottom, PointF intersectBreakPointLeft)
    {
        if (interSectBottomLeft.Count <= 0 || interSectTopLeft.Count <= 0)
        {
            return;
        }
        retrieveLeftHorizonPointsactInterSectPoint = intersectBreakPointLeft;
        retrieveLeftHorizonPointsactInterTopLeft = (PointF)interSectTopLeft[interSectTopLeft.Count - 1];
        retrieveLeftHorizonPointsactInterBottomLeft = (PointF)interSectBottomLeft[interSectBottomLeft.Count - 1];
        retrieveLeftHorizonPointsalSurfacePointsTop.Clear();
        retrieveLeftHorizonPointsalSurfacePointsBottom.Clear();
        retrieveLeftHorizonPointsalSurfacePointsTop.Add((PointF)interSectBottomLeft[interSectBottomLeft.Count - 1]);
        for (int i = 0; i < leftMarginPoints.Count; i++)
        {
            retrieveLeftHorizonPointsalSurfacePointsTop.Add((PointF)leftMarginPoints[i]);
        }
        retrieveLeftHorizonPointsalSurfacePointsTop.Add(retrieveLeftHorizonPointsactInterTopLeft);
        for (int j = 0; j < pArrHorTop.Count - 1; j++)
        {
            retrieveLeftHorizonPointslastPoint = new PointF(0f, 0f);
            retrieveLeftHorizonPointsactPoint = (PointF)pArrHorTop[j];
            retrieveLeftHorizonPointsnextPoint = (PointF)pArrHorTop[j + 1];
            if (j > 0)
            {
                retrieveLeftHorizonPointslastPoint = (PointF)pArrHorTop[j - 1];
            }
            // Same selection rule as in retrieveTopBottomHorizonPoints, with the top-left
            // intersection as left end and the break point as right end.
            if ((retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterTopLeft.X && retrieveLeftHorizonPointsactPoint.Y == retrieveLeftHorizonPointsactInterTopLeft.Y) || (retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterSectPoint.X && retrieveLeftHorizonPointsactPoint.Y == retrieveLeftHorizonPointsactInterSectPoint.Y) || retrieveLeftHorizonPointsactPoint.X > retrieveLeftHorizonPointsactInterSectPoint.X || retrieveLeftHorizonPointsactPoint.X < retrieveLeftHorizonPointsactInterTopLeft.X)
            {
                retrieveLeftHorizonPointsisNew = false;
            }
            else if ((retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterTopLeft.X && retrieveLeftHorizonPointsactPoint.Y > retrieveLeftHorizonPointsactInterTopLeft.Y && retrieveLeftHorizonPointsnextPoint.Y <= retrieveLeftHorizonPointsactInterTopLeft.Y && Math.Abs(retrieveLeftHorizonPointsactPoint.X - retrieveLeftHorizonPointsnextPoint.X) < 0.001) || (retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterTopLeft.X && retrieveLeftHorizonPointsactPoint.Y < retrieveLeftHorizonPointsactInterTopLeft.Y && retrieveLeftHorizonPointsnextPoint.Y >= retrieveLeftHorizonPointsactInterTopLeft.Y && Math.Abs(retrieveLeftHorizonPointsactPoint.X - retrieveLeftHorizonPointsnextPoint.X) < 0.001) || (retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterSectPoint.X && retrieveLeftHorizonPointsactPoint.Y > retrieveLeftHorizonPointsactInterSectPoint.Y && retrieveLeftHorizonPointslastPoint.Y <= retrieveLeftHorizonPointsactInterSectPoint.Y && j > 0 && Math.Abs(retrieveLeftHorizonPointsactPoint.X - retrieveLeftHorizonPointslastPoint.X) < 0.001) || (retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterSectPoint.X && retrieveLeftHorizonPointsactPoint.Y < retrieveLeftHorizonPointsactInterSectPoint.Y && retrieveLeftHorizonPointslastPoint.Y >= retrieveLeftHorizonPointsactInterSectPoint.Y && j > 0 && Math.Abs(retrieveLeftHorizonPointsactPoint.X - retrieveLeftHorizonPointslastPoint.X) < 0.001))
            {
                retrieveLeftHorizonPointsisNew = false;
            }
            else
            {
                retrieveLeftHorizonPointsisNew = true;
            }
            if (retrieveLeftHorizonPointsisNew)
            {
                retrieveLeftHorizonPointsalSurfacePointsTop.Add(retrieveLeftHorizonPointsactPoint);
            }
        }
        retrieveLeftHorizonPointsalSurfacePointsTop.Add(retrieveLeftHorizonPointsactInterSectPoint);
        for (int k = 0; k < retrieveLeftHorizonPointsalSurfacePointsTop.Count; k++)
        {
            retrieveLeftHorizonPointstmpP = (PointF)retrieveLeftHorizonPointsalSurfacePointsTop[k];
            for (int l = k + 1; l < retrieveLeftHorizonPointsalSurfacePointsTop.Count; l++)
            {
                retrieveLeftHorizonPointstmpSecP = (PointF)retrieveLeftHorizonPointsalSurfacePointsTop[l];
                if (retrieveLeftHorizonPointstmpP.X == retrieveLeftHorizonPointstmpSecP.X && retrieveLeftHorizonPointstmpP.Y == retrieveLeftHorizonPointstmpSecP.Y)
                {
                    retrieveLeftHorizonPointsalSurfacePointsTop.RemoveAt(l);
                    l--;
                }
            }
        }
        retrieveLeftHorizonPointsalSurfacePointsBottom.Add(retrieveLeftHorizonPointsactInterSectPoint);
        for (int m = 0; m < pArrHorBottom.Count - 1; m++)
        {
            retrieveLeftHorizonPointslastPoint = new PointF(0f, 0f);
            retrieveLeftHorizonPointsactPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - m - 1];
            retrieveLeftHorizonPointsnextPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - m - 2];
            if (m > 0)
            {
                retrieveLeftHorizonPointslastPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - m];
            }
            // Bottom vertices are bounded by the bottom-left intersection on the left and the
            // break point on the right.
            if ((retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterBottomLeft.X && retrieveLeftHorizonPointsactPoint.Y == retrieveLeftHorizonPointsactInterBottomLeft.Y) || (retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterSectPoint.X && retrieveLeftHorizonPointsactPoint.Y == retrieveLeftHorizonPointsactInterSectPoint.Y) || retrieveLeftHorizonPointsactPoint.X > retrieveLeftHorizonPointsactInterSectPoint.X || retrieveLeftHorizonPointsactPoint.X < retrieveLeftHorizonPointsactInterBottomLeft.X)
            {
                retrieveLeftHorizonPointsisNew = false;
            }
            else if ((retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterSectPoint.X && retrieveLeftHorizonPointsactPoint.Y > retrieveLeftHorizonPointsactInterSectPoint.Y && retrieveLeftHorizonPointsnextPoint.Y <= retrieveLeftHorizonPointsactInterSectPoint.Y && Math.Abs(retrieveLeftHorizonPointsactPoint.X - retrieveLeftHorizonPointsnextPoint.X) < 0.001) || (retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterSectPoint.X && retrieveLeftHorizonPointsactPoint.Y < retrieveLeftHorizonPointsactInterSectPoint.Y && retrieveLeftHorizonPointsnextPoint.Y >= retrieveLeftHorizonPointsactInterSectPoint.Y && Math.Abs(retrieveLeftHorizonPointsactPoint.X - retrieveLeftHorizonPointsnextPoint.X) < 0.001) || (retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterBottomLeft.X && retrieveLeftHorizonPointsactPoint.Y > retrieveLeftHorizonPointsactInterBottomLeft.Y && retrieveLeftHorizonPointslastPoint.Y <= retrieveLeftHorizonPointsactInterBottomLeft.Y && m > 0 && Math.Abs(retrieveLeftHorizonPointsactPoint.X - retrieveLeftHorizonPointslastPoint.X) < 0.001) || (retrieveLeftHorizonPointsactPoint.X == retrieveLeftHorizonPointsactInterBottomLeft.X && retrieveLeftHorizonPointsactPoint.Y < retrieveLeftHorizonPointsactInterBottomLeft.Y && retrieveLeftHorizonPointslastPoint.Y >= retrieveLeftHorizonPointsactInterBottomLeft.Y && m > 0 && Math.Abs(retrieveLeftHorizonPointsactPoint.X - retrieveLeftHorizonPointslastPoint.X) < 0.001))
            {
                retrieveLeftHorizonPointsisNew = false;
            }
            else
            {
                retrieveLeftHorizonPointsisNew = true;
            }
            if (retrieveLeftHorizonPointsisNew)
            {
                retrieveLeftHorizonPointsalSurfacePointsBottom.Add(retrieveLeftHorizonPointsactPoint);
            }
        }
        retrieveLeftHorizonPointsalSurfacePointsBottom.Add(retrieveLeftHorizonPointsactInterBottomLeft);
        for (int n = 0; n < retrieveLeftHorizonPointsalSurfacePointsBottom.Count; n++)
        {
            retrieveLeftHorizonPointstmpP = (PointF)retrieveLeftHorizonPointsalSurfacePointsBottom[n];
            for (int q = n + 1; q < retrieveLeftHorizonPointsalSurfacePointsBottom.Count; q++)
            {
                retrieveLeftHorizonPointstmpSecP = (PointF)retrieveLeftHorizonPointsalSurfacePointsBottom[q];
                if (retrieveLeftHorizonPointstmpP.X == retrieveLeftHorizonPointstmpSecP.X && retrieveLeftHorizonPointstmpP.Y == retrieveLeftHorizonPointstmpSecP.Y)
                {
                    retrieveLeftHorizonPointsalSurfacePointsBottom.RemoveAt(q);
                    q--;
                }
            }
        }
        calculateSurfaceAreaParts(retrieveLeftHorizonPointsalSurfacePointsTop, retrieveLeftHorizonPointsalSurfacePointsBottom, stationID);
    }

    /// <summary>
    /// Mirror of the left part, between a break point and the right margin. Top chain: break point,
    /// top vertices up to the first top-right intersection, that intersection, rightMarginPoints,
    /// the first bottom-right intersection. Bottom chain: that bottom-right intersection, bottom
    /// vertices in reverse, the break point. Nothing happens when either right list is empty.
    /// </summary>
    private void retrieveRightHorizonPoints(string stationID, ArrayList pArrHorTop, ArrayList pArrHorBottom, PointF intersectBreakPointRight)
    {
        if (interSectBottomRight.Count <= 0 || interSectTopRight.Count <= 0)
        {
            return;
        }
        retrieveRightHorizonPointsactInterTopRight = (PointF)interSectTopRight[0];
        retrieveRightHorizonPointsactInterBottomRight = (PointF)interSectBottomRight[0];
        retrieveRightHorizonPointsactInterSectPoint = intersectBreakPointRight;
        retrieveRightHorizonPointsalSurfacePointsTop.Clear();
        retrieveRightHorizonPointsalSurfacePointsBottom.Clear();
        retrieveRightHorizonPointsalSurfacePointsTop.Add(retrieveRightHorizonPointsactInterSectPoint);
        for (int i = 0; i < pArrHorTop.Count - 1; i++)
        {
            retrieveRightHorizonPointslastPoint = new PointF(0f, 0f);
            retrieveRightHorizonPointsactPoint = (PointF)pArrHorTop[i];
            retrieveRightHorizonPointsnextPoint = (PointF)pArrHorTop[i + 1];
            if (i > 0)
            {
                retrieveRightHorizonPointslastPoint = (PointF)pArrHorTop[i - 1];
            }
            // Top vertices must lie between the break point and the top-right intersection in X;
            // equality and vertical-step rules match the left side.
            if ((retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterSectPoint.X && retrieveRightHorizonPointsactPoint.Y == retrieveRightHorizonPointsactInterSectPoint.Y) || (retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterTopRight.X && retrieveRightHorizonPointsactPoint.Y == retrieveRightHorizonPointsactInterTopRight.Y) || retrieveRightHorizonPointsactPoint.X > retrieveRightHorizonPointsactInterTopRight.X || retrieveRightHorizonPointsactPoint.X < retrieveRightHorizonPointsactInterSectPoint.X)
            {
                retrieveRightHorizonPointsisNew = false;
            }
            else if ((retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterSectPoint.X && retrieveRightHorizonPointsactPoint.Y > retrieveRightHorizonPointsactInterSectPoint.Y && retrieveRightHorizonPointsnextPoint.Y <= retrieveRightHorizonPointsactInterSectPoint.Y && Math.Abs(retrieveRightHorizonPointsactPoint.X - retrieveRightHorizonPointsnextPoint.X) < 0.001) || (retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterSectPoint.X && retrieveRightHorizonPointsactPoint.Y < retrieveRightHorizonPointsactInterSectPoint.Y && retrieveRightHorizonPointsnextPoint.Y >= retrieveRightHorizonPointsactInterSectPoint.Y && Math.Abs(retrieveRightHorizonPointsactPoint.X - retrieveRightHorizonPointsnextPoint.X) < 0.001) || (retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterTopRight.X && retrieveRightHorizonPointsactPoint.Y > retrieveRightHorizonPointsactInterTopRight.Y && retrieveRightHorizonPointslastPoint.Y <= retrieveRightHorizonPointsactInterTopRight.Y && i > 0 && Math.Abs(retrieveRightHorizonPointsactPoint.X - retrieveRightHorizonPointslastPoint.X) < 0.001) || (retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterTopRight.X && retrieveRightHorizonPointsactPoint.Y < retrieveRightHorizonPointsactInterTopRight.Y && retrieveRightHorizonPointslastPoint.Y >= retrieveRightHorizonPointsactInterTopRight.Y && i > 0 && Math.Abs(retrieveRightHorizonPointsactPoint.X - retrieveRightHorizonPointslastPoint.X) < 0.001))
            {
                retrieveRightHorizonPointsisNew = false;
            }
            else
            {
                retrieveRightHorizonPointsisNew = true;
            }
            if (retrieveRightHorizonPointsisNew)
            {
                retrieveRightHorizonPointsalSurfacePointsTop.Add(retrieveRightHorizonPointsactPoint);
            }
        }
        retrieveRightHorizonPointsalSurfacePointsTop.Add(retrieveRightHorizonPointsactInterTopRight);
        for (int j = 0; j < rightMarginPoints.Count; j++)
        {
            retrieveRightHorizonPointsalSurfacePointsTop.Add((PointF)rightMarginPoints[j]);
        }
        retrieveRightHorizonPointsalSurfacePointsTop.Add(retrieveRightHorizonPointsactInterBottomRight);
        for (int k = 0; k < retrieveRightHorizonPointsalSurfacePointsTop.Count; k++)
        {
            retrieveRightHorizonPointstmpP = (PointF)retrieveRightHorizonPointsalSurfacePointsTop[k];
            for (int l = k + 1; l < retrieveRightHorizonPointsalSurfacePointsTop.Count; l++)
            {
                retrieveRightHorizonPointstmpSecP = (PointF)retrieveRightHorizonPointsalSurfacePointsTop[l];
                if (retrieveRightHorizonPointstmpP.X == retrieveRightHorizonPointstmpSecP.X && retrieveRightHorizonPointstmpP.Y == retrieveRightHorizonPointstmpSecP.Y)
                {
                    retrieveRightHorizonPointsalSurfacePointsTop.RemoveAt(l);
                    l--;
                }
            }
        }
        retrieveRightHorizonPointsalSurfacePointsBottom.Add(retrieveRightHorizonPointsactInterBottomRight);
        for (int m = 0; m < pArrHorBottom.Count - 1; m++)
        {
            retrieveRightHorizonPointslastPoint = new PointF(0f, 0f);
            retrieveRightHorizonPointsactPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - m - 1];
            retrieveRightHorizonPointsnextPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - m - 2];
            if (m > 0)
            {
                retrieveRightHorizonPointslastPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - m];
            }
            if ((retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterSectPoint.X && retrieveRightHorizonPointsactPoint.Y == retrieveRightHorizonPointsactInterSectPoint.Y) || (retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterBottomRight.X && retrieveRightHorizonPointsactPoint.Y == retrieveRightHorizonPointsactInterBottomRight.Y) || retrieveRightHorizonPointsactPoint.X > retrieveRightHorizonPointsactInterBottomRight.X || retrieveRightHorizonPointsactPoint.X < retrieveRightHorizonPointsactInterSectPoint.X)
            {
                retrieveRightHorizonPointsisNew = false;
            }
            else if ((retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterBottomRight.X && retrieveRightHorizonPointsactPoint.Y > retrieveRightHorizonPointsactInterBottomRight.Y && retrieveRightHorizonPointsnextPoint.Y <= retrieveRightHorizonPointsactInterBottomRight.Y && Math.Abs(retrieveRightHorizonPointsactPoint.X - retrieveRightHorizonPointsnextPoint.X) < 0.001) || (retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterBottomRight.X && retrieveRightHorizonPointsactPoint.Y < retrieveRightHorizonPointsactInterBottomRight.Y && retrieveRightHorizonPointsnextPoint.Y >= retrieveRightHorizonPointsactInterBottomRight.Y && Math.Abs(retrieveRightHorizonPointsactPoint.X - retrieveRightHorizonPointsnextPoint.X) < 0.001) || (retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterSectPoint.X && retrieveRightHorizonPointsactPoint.Y > retrieveRightHorizonPointsactInterSectPoint.Y && retrieveRightHorizonPointslastPoint.Y <= retrieveRightHorizonPointsactInterSectPoint.Y && m > 0 && Math.Abs(retrieveRightHorizonPointsactPoint.X - retrieveRightHorizonPointslastPoint.X) < 0.001) || (retrieveRightHorizonPointsactPoint.X == retrieveRightHorizonPointsactInterSectPoint.X && retrieveRightHorizonPointsactPoint.Y < retrieveRightHorizonPointsactInterSectPoint.Y && retrieveRightHorizonPointslastPoint.Y >= retrieveRightHorizonPointsactInterSectPoint.Y && m > 0 && Math.Abs(retrieveRightHorizonPointsactPoint.X - retrieveRightHorizonPointslastPoint.X) < 0.001))
            {
                retrieveRightHorizonPointsisNew = false;
            }
            else
            {
                retrieveRightHorizonPointsisNew = true;
            }
            if (retrieveRightHorizonPointsisNew)
            {
                retrieveRightHorizonPointsalSurfacePointsBottom.Add(retrieveRightHorizonPointsactPoint);
            }
        }
        retrieveRightHorizonPointsalSurfacePointsBottom.Add(retrieveRightHorizonPointsactInterSectPoint);
        for (int n = 0; n < retrieveRightHorizonPointsalSurfacePointsBottom.Count; n++)
        {
            retrieveRightHorizonPointstmpP = (PointF)retrieveRightHorizonPointsalSurfacePointsBottom[n];
            for (int q = n + 1; q < retrieveRightHorizonPointsalSurfacePointsBottom.Count; q++)
            {
                retrieveRightHorizonPointstmpSecP = (PointF)retrieveRightHorizonPointsalSurfacePointsBottom[q];
                if (retrieveRightHorizonPointstmpP.X == retrieveRightHorizonPointstmpSecP.X && retrieveRightHorizonPointstmpP.Y == retrieveRightHorizonPointstmpSecP.Y)
                {
                    retrieveRightHorizonPointsalSurfacePointsBottom.RemoveAt(q);
                    q--;
                }
            }
        }
        calculateSurfaceAreaParts(retrieveRightHorizonPointsalSurfacePointsTop, retrieveRightHorizonPointsalSurfacePointsBottom, stationID);
    }

    /// <summary>
    /// Builds the single part enclosed by both margins. Top chain: last bottom-left,
    /// leftMarginPoints, last top-left, top vertices strictly between top-left and top-right in X,
    /// first top-right. Bottom chain: top-right, rightMarginPoints, first bottom-right, bottom
    /// vertices in reverse strictly between bottom-left and bottom-right, bottom-left. All four
    /// intersection lists must be non-empty.
    /// </summary>
    private void retrieveLeftRightHorizonPoints(string stationID, ArrayList pArrHorTop, ArrayList pArrHorBottom)
    {
        if (interSectBottomLeft.Count <= 0 || interSectTopLeft.Count <= 0 || interSectTopRight.Count <= 0 || interSectBottomRight.Count <= 0)
        {
            return;
        }
        retrieveLeftRightHorizonPointsactInterTopLeft = (PointF)interSectTopLeft[interSectTopLeft.Count - 1];
        retrieveLeftRightHorizonPointsactInterBottomLeft = (PointF)interSectBottomLeft[interSectBottomLeft.Count - 1];
        retrieveLeftRightHorizonPointsactInterTopRight = (PointF)interSectTopRight[0];
        retrieveLeftRightHorizonPointsactInterBottomRight = (PointF)interSectBottomRight[0];
        retrieveLeftRightHorizonPointsalSurfacePointsTop.Clear();
        retrieveLeftRightHorizonPointsalSurfacePointsBottom.Clear();
        retrieveLeftRightHorizonPointsalSurfacePointsTop.Add(retrieveLeftRightHorizonPointsactInterBottomLeft);
        for (int i = 0; i < leftMarginPoints.Count; i++)
        {
            retrieveLeftRightHorizonPointsalSurfacePointsTop.Add((PointF)leftMarginPoints[i]);
        }
        retrieveLeftRightHorizonPointsalSurfacePointsTop.Add(retrieveLeftRightHorizonPointsactInterTopLeft);
        for (int j = 0; j < pArrHorTop.Count - 1; j++)
        {
            retrieveLeftRightHorizonPointsactPoint = (PointF)pArrHorTop[j];
            // Selection here is a plain open X interval with no vertical-step rule, and the loop
            // still leaves out the last top vertex.
            retrieveLeftRightHorizonPointsisNew = retrieveLeftRightHorizonPointsactPoint.X > retrieveLeftRightHorizonPointsactInterTopLeft.X && retrieveLeftRightHorizonPointsactPoint.X < retrieveLeftRightHorizonPointsactInterTopRight.X;
            if (retrieveLeftRightHorizonPointsisNew)
            {
                retrieveLeftRightHorizonPointsalSurfacePointsTop.Add(retrieveLeftRightHorizonPointsactPoint);
            }
        }
        retrieveLeftRightHorizonPointsalSurfacePointsTop.Add(retrieveLeftRightHorizonPointsactInterTopRight);
        for (int k = 0; k < retrieveLeftRightHorizonPointsalSurfacePointsTop.Count; k++)
        {
            retrieveLeftRightHorizonPointstmpP = (PointF)retrieveLeftRightHorizonPointsalSurfacePointsTop[k];
            for (int l = k + 1; l < retrieveLeftRightHorizonPointsalSurfacePointsTop.Count; l++)
            {
                retrieveLeftRightHorizonPointstmpSecP = (PointF)retrieveLeftRightHorizonPointsalSurfacePointsTop[l];
                if (retrieveLeftRightHorizonPointstmpP.X == retrieveLeftRightHorizonPointstmpSecP.X && retrieveLeftRightHorizonPointstmpP.Y == retrieveLeftRightHorizonPointstmpSecP.Y)
                {
                    retrieveLeftRightHorizonPointsalSurfacePointsTop.RemoveAt(l);
                    l--;
                }
            }
        }
        // Starts with the top chain's last point, which calculateSurfaceAreaParts drops when
        // joining the two chains.
        retrieveLeftRightHorizonPointsalSurfacePointsBottom.Add(retrieveLeftRightHorizonPointsactInterTopRight);
        for (int m = 0; m < rightMarginPoints.Count; m++)
        {
            retrieveLeftRightHorizonPointsalSurfacePointsBottom.Add((PointF)rightMarginPoints[m]);
        }
        retrieveLeftRightHorizonPointsalSurfacePointsBottom.Add(retrieveLeftRightHorizonPointsactInterBottomRight);
        for (int n = 0; n < pArrHorBottom.Count - 1; n++)
        {
            retrieveLeftRightHorizonPointsactPoint = (PointF)pArrHorBottom[pArrHorBottom.Count - n - 1];
            retrieveLeftRightHorizonPointsisNew = retrieveLeftRightHorizonPointsactPoint.X > retrieveLeftRightHorizonPointsactInterBottomLeft.X && retrieveLeftRightHorizonPointsactPoint.X < retrieveLeftRightHorizonPointsactInterBottomRight.X;
            if (retrieveLeftRightHorizonPointsisNew)
            {
                retrieveLeftRightHorizonPointsalSurfacePointsBottom.Add(retrieveLeftRightHorizonPointsactPoint);
            }
        }
        retrieveLeftRightHorizonPointsalSurfacePointsBottom.Add(retrieveLeftRightHorizonPointsactInterBottomLeft);
        for (int p = 0; p < retrieveLeftRightHorizonPointsalSurfacePointsBottom.Count; p++)
        {
            retrieveLeftRightHorizonPointstmpP = (PointF)retrieveLeftRightHorizonPointsalSurfacePointsBottom[p];
            for (int q = p + 1; q < retrieveLeftRightHorizonPointsalSurfacePointsBottom.Count; q++)
            {
                retrieveLeftRightHorizonPointstmpSecP = (PointF)retrieveLeftRightHorizonPointsalSurfacePointsBottom[q];
                if (retrieveLeftRightHorizonPointstmpP.X == retrieveLeftRightHorizonPointstmpSecP.X && retrieveLeftRightHorizonPointstmpP.Y == retrieveLeftRightHorizonPointstmpSecP.Y)
                {
                    retrieveLeftRightHorizonPointsalSurfacePointsBottom.RemoveAt(q);
                    q--;
                }
            }
        }
        calculateSurfaceAreaParts(retrieveLeftRightHorizonPointsalSurfacePointsTop, retrieveLeftRightHorizonPointsalSurfacePointsBottom, stationID);
    }
}
