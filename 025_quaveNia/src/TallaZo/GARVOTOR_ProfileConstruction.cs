/*
 * Computes where one point of a road cross profile lies at a given station, using one of many
 * construction types, and stores any extra points the construction produces as secondary points.
 * Each construction keeps up to four reference point names and five string value slots, which the
 * paired get…/set… methods read and write, plus a type, side, units and a horizon code.
 * calculateConstruction(station) stores the station, empties the secondary point list and
 * dispatches on the type. The chosen routine resolves reference points and values through the
 * shared dynamicCrossProfile singleton, writes y and z, and reports problems to the parent point.
 * The planum routines set the singleton's pavementSlopeType, and calculateOKFrostschutz refuses to
 * run while it is undefined, so a planum construction must be calculated before it at the same
 * station. calcTopSoilCut builds a separate topsoil horizon from the ground horizon and registers
 * it with the profile.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraSplashScreen;
using GeometrieManager;
using zendaZa;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using static zendeRa.lineSegment;
using veltaNia;
using caltaBex;
using fennoNor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
namespace TallaZo
{
    public class GARVOTOR_ProfileConstruction
    {
        #region Fields

        /// <summary>
        /// Parent point that owns this construction. It collects error entries and receives the
        /// hasTrackWidth, slope and hasSolpe flags, and its name and horizon code label every
        /// secondary point created here. createCopy passes the same parent object on to the copy.
        /// </summary>
        private GARVOTOR_ProfilePoint myPoint;
        /// <summary>
        /// Geometry helper obtained once from GeoTool.Get(). It is used for vector points,
        /// parallels, meet points and line lengthening.
        /// </summary>
        private GeometrieManager.GeoTool geo = GeometrieManager.GeoTool.Get();

        private string name = "";
        private bool isRounded;
        private bool isV5Calculation = false;
        /// <summary>
        /// Reference point names are resolved to (y, z) only at calculation time, against the
        /// current cross profile. An empty string marks an unused slot, and showRefPoints skips
        /// such slots. The meaning of each slot depends on the construction type; for example,
        /// PolarLinienschnitt keeps its line points in slots 3 and 4.
        /// </summary>
        private string refPointName1 = "";
        private string refPointName2 = "";
        private string refPointName3 = "";
        private string refPointName4 = "";
        /// <summary>
        /// Value slots hold either a numeric literal or the name of a variable, and
        /// getValueOfVariables resolves each one for the current station. Their meaning depends on
        /// the type; for Graben, for instance, value1 is the top width, value2 the bottom width,
        /// value3 the depth and value4 the topsoil thickness.
        /// </summary>
        private string value1 = "" ;
        private string value2 = "";
        private string value3 = "";
        private string value4 = "";
        private string value5 = "";
        /// <summary>
        /// Only calculatePolarDistanceAndHeight reads this flag, and it acts only when
        /// myPoint.hasTrackWidth is also set.
        /// </summary>
        private bool isSpecialCaseConstruction = false;
        /// <summary>
        /// Secondary points produced by the last calculation. calculateConstruction clears the list
        /// before dispatching, so each run rebuilds it from scratch.
        /// </summary>
        private List<GARVOTOR_secondaryPoint> listOfSecondaryPoints = new List<GARVOTOR_secondaryPoint>();
        private GARVOTOR_profilePointConstrType constructionType = GARVOTOR_profilePointConstrType.Absolut;
        private GARVOTOR_profileSide side = GARVOTOR_profileSide.rechts;
        private GARVOTOR_profileUnit unit1 = GARVOTOR_profileUnit.Prozent;
        private GARVOTOR_profileUnit unit2 = GARVOTOR_profileUnit.Prozent;
        private GARVOTOR_CutLocation cutLocation;
        /// <summary>
        /// Horizon code used by the horizon-cut, perpendicular, elongation-to-horizon and slope
        /// constructions. It starts at 10 until a setter changes it.
        /// </summary>
        private int cutHorizonID = 10;
        /// <summary>
        /// Result of the last calculation, kept at full precision. The calculate routines mostly
        /// write these fields directly through out arguments.
        /// </summary>
        private double y, z;
        /// <summary>
        /// Station of the last calculateConstruction or calcTopSoilCut call, and 0 before either
        /// has run. Station lookups and error entries use it, and preview recalculates with it.
        /// </summary>
        private double actStation;
        /// <summary>
        /// Read only by calculateBankett, where true makes the shoulder point measure from the
        /// reference point itself rather than from the offset point.
        /// </summary>
        private bool constructionOption;
        public int id;

        #endregion Fields
        #region Constructors

        /// <summary>
        /// Only the parent point is set here. Every other field keeps its declared default: type
        /// Absolut, side rechts, both units Prozent and horizon code 10.
        /// </summary>
        public GARVOTOR_ProfileConstruction(GARVOTOR_ProfilePoint parentPoint)
        {
            this.myPoint = parentPoint;
        }

        #endregion Constructors
        #region Properties

        public string _Name { get => name; set => name = value; }
        public bool IsV5Calculation { get => isV5Calculation; set => isV5Calculation = value; }
        public bool _IsRounded { get => isRounded; set => isRounded = value; }

        public GARVOTOR_ProfilePoint _MyPoint
        {
            get => myPoint;
            set => myPoint = value;
        }
        public GARVOTOR_CutLocation _CutLocation
        {
            get => cutLocation;
            set => cutLocation = value;
        }
        /// <summary>
        /// Reading rounds to three decimals, for example 1.23456 reads as 1.235. Writing stores the
        /// value unrounded, so the y field can differ from what _Y returns.
        /// </summary>
        public double _Y { get => Math.Round(y,3); set => y = value; }
        public double _Z { get => Math.Round(z,3); set => z = value; }
        public string _Value1 { get => value1; set => value1 = value; }
        public string _Value2 { get => value2; set => value2 = value; }
        public string _Value3 { get => value3; set => value3 = value; }
        public string _Value4 { get => value4; set => value4 = value; }
        public string _Value5 { get => value5; set => value5 = value; }

        public GARVOTOR_profileUnit _Unit1 { get => unit1; set => unit1 = value; }

        public GARVOTOR_profileUnit _Unit2 { get => unit2; set => unit2 = value; }

        public string _RefPointName1 { get => refPointName1; set => refPointName1 = value; }

        public string _RefPointName2 { get => refPointName2; set => refPointName2 = value; }

        public string _RefPointName3 { get => refPointName3; set => refPointName3 = value; }

        public string _RefPointName4 { get => refPointName4; set => refPointName4 = value; }

        /// <summary>
        /// Each read asks the cross profile for the horizon of the point currently named in the
        /// slot, so the result follows later renames or profile changes and is not cached.
        /// </summary>
        public int _RefP1Horizon { get => dynamicCrossProfile._Instance.getRefPointHorizon(refPointName1); }
        public int _RefP2Horizon { get => dynamicCrossProfile._Instance.getRefPointHorizon(refPointName2); }
        public int _RefP3Horizon { get => dynamicCrossProfile._Instance.getRefPointHorizon(refPointName3); }
        public int _RefP4Horizon { get => dynamicCrossProfile._Instance.getRefPointHorizon(refPointName4); }

        public int _CutHorizonID { get => cutHorizonID; set => cutHorizonID = value; }
        /// <summary>
        /// Only a getter is declared, but it returns the live list, so callers can see and change
        /// its contents. The next calculation discards whatever the list holds.
        /// </summary>
        public List<GARVOTOR_secondaryPoint> _ListOfSecondaryPoints { get => listOfSecondaryPoints; }

        public GARVOTOR_profilePointConstrType _ConstructionType
        {
            get => constructionType;
            set => constructionType = value;
        }

        public GARVOTOR_profileSide _Side { get => side; set => side = value; }

        public bool _ConstructionOption { get => constructionOption; set => constructionOption = value; }
        public bool IsSpecialCaseConstruction { get => isSpecialCaseConstruction; set => isSpecialCaseConstruction = value; }

        #endregion Properties
        #region Methods
        #region getterMethods

        /// <summary>
        /// Each get… method copies the slots of one construction type into out parameters and
        /// returns true; nothing is resolved or checked here. The slot layout must match the
        /// matching set… method: here value1 holds the axis distance and value2 the height, exactly
        /// as setAbsolutConstruction writes them and calculateAbsolut reads them.
        /// </summary>
        public bool getAbsolutConstruction(out string varAxisDistance, out string varHight)
        {
            varAxisDistance = this._Value1;
            varHight = this._Value2;
            return true;
        }

        public bool getReferenceConstruction(out string refPointName)
        {
            refPointName = this._RefPointName1;
            return true;
        }

        /// <summary>
        /// Side decides the direction of the horizontal offset in calculateRelativ: links subtracts
        /// value1 from the reference y, any other side adds it.
        /// </summary>
        public bool getRelativConstruction(out GARVOTOR_profileSide side, out string refPointName, out string varRelativDistance, out string varRelativHight)
        {
            side = this._Side;
            refPointName = this._RefPointName1;

            varRelativDistance = this._Value1;
            varRelativHight = this._Value2;
            return true;
        }

        /// <summary>
        /// The type comes from the stored construction type, which tells Verlängern (length) and
        /// Verlängern_Achsabstand (axis distance) apart; both read their distance from value1.
        /// </summary>
        public bool getElongationConstruction(out GARVOTOR_profilePointConstrType type, out string refPointName1, out string refPointName2, out string varDistance)
        {
            type = this._ConstructionType;
            refPointName1 = this.refPointName1;
            refPointName2 = this.refPointName2;
            varDistance = this._Value1;
            return true;
        }

        public bool getElongationToLineConstruction(out string refPointName1, out string refPointName2, out string refPointName3, out string refPointName4, out string refParallelDistance)
        {
            refPointName1 = this._RefPointName1;
            refPointName2 = this._RefPointName2;
            refPointName3 = this._RefPointName3;
            refPointName4 = this._RefPointName4;
            refParallelDistance = this.value1;
            return true;
        }

        public bool getElongationToPointConstruction(out string refPointName1, out string refPointName2, out string refPointName3)
        {
            refPointName1 = this._RefPointName1;
            refPointName2 = this._RefPointName2;
            refPointName3 = this._RefPointName3;
            return true;
        }

        public bool getElongationToHorizonConstruction(out string refPointName1, out string refPointName2, out int cutHorizonKZ, out GARVOTOR_CutLocation cutLocation)
        {
            refPointName1 = this._RefPointName1;
            refPointName2 = this._RefPointName2;
            refPointName3 = this._RefPointName3 ;
            cutHorizonKZ = this._CutHorizonID;
            cutLocation = this._CutLocation;
            return true;
        }

        /// <summary>
        /// The slope sits in value2 with unit1 and the distance in value1, the same slots
        /// calculatePolarDistanceAndHeight resolves.
        /// </summary>
        public bool getPolarDistanceConstruction(out GARVOTOR_profilePointConstrType type, out GARVOTOR_profileSide side, out string refPointName1, out string distance, out string slope, out GARVOTOR_profileUnit unit)
        {
            refPointName1 = this._RefPointName1;
            type = this._ConstructionType;
            side = this.side;
            distance = this.value1;
            slope = this.value2;
            unit = this.unit1;
            return true;
        }

        public bool getPolarHightConstruction(out GARVOTOR_profilePointConstrType type, out string refPointName1, out string hight, out string slope, out GARVOTOR_profileUnit unit)
        {
            refPointName1 = this._RefPointName1;
            type = this._ConstructionType;
            hight = this.value1;
            slope = this.value2;
            unit = this.unit1;
            return true;
        }

        /// <summary>
        /// value1 is not part of this layout. The slope stays in value2, as in the other polar
        /// types, and the line group and line names move to value3 and value4, which
        /// calculatePolar3D matches by name.
        /// </summary>
        public bool getPolar3DConstruction(out string refPointName, out string lineGroupName, out string lineName, out string slope, out GARVOTOR_profileUnit unit)
        {
            refPointName = this._RefPointName1;
            slope = this._Value2;
            lineGroupName = this._Value3;
            lineName = this._Value4;
            unit = this.unit1;
            return true;
        }

        /// <summary>
        /// The line points sit in reference slots 3 and 4 while slot 2 stays empty.
        /// calculatePolarLineCut mirrors this by resolving reference points 1, 3 and 4.
        /// </summary>
        public bool getPolarLineCutConstruction(out GARVOTOR_profileSide side, out string refPointName, out string linePointName1, out string linePointName2, out string parallelDist, out string slope, out GARVOTOR_profileUnit unit)
        {
            side = this.side;
            refPointName = this.refPointName1;
            linePointName1 = this.refPointName3;
            linePointName2 = this.refPointName4;
            parallelDist = this.value1;
            slope = this.value2;
            unit = this.unit1;
            return true;
        }

        public bool getPolarHorizonCutConstruction(out GARVOTOR_profileSide side, out string refPointName, out int cutHorizonKZ, out string slope, out GARVOTOR_profileUnit unit)
        {
            side = this.side;
            refPointName = this.refPointName1;
            slope = this.value2;
            unit = this.unit1;
            cutHorizonKZ = this.cutHorizonID;
            return true;
        }

        /// <summary>
        /// The two parallel distances sit in value1 and value3, on either side of the slope in
        /// value2.
        /// </summary>
        public bool getCutLineSlopeConstruction(out string startPointLine, out string endPointLine, out string refPointNameSlope, out string slope, out string parallelDist1, out string parallelDist2, out GARVOTOR_profileUnit unit)
        {
            startPointLine = this.refPointName1;
            endPointLine = this.refPointName2;
            refPointNameSlope = this.refPointName3;
            parallelDist1 = this.value1;
            parallelDist2 = this.value3;
            slope = this.value2;
            unit = this.unit1;
            return true;
        }

        /// <summary>
        /// The isV5Calculation flag is handed unchanged to getPointByTwoSlopes during the
        /// calculation.
        /// </summary>
        public bool getCutTwoLinesConstruction(out string refPointName1, out string refPointName2, out string refPointName3, out string refPointName4, out string parallelDist1, out string parallelDist2, out bool isV5Calculation)
        {
            refPointName1 = this.refPointName1;
            refPointName2 = this.refPointName2;
            refPointName3 = this.refPointName3;
            refPointName4 = this.refPointName4;
            parallelDist1 = this.value1;
            parallelDist2 = this.value3;
            isV5Calculation = this.isV5Calculation;
            return true;
        }

        /// <summary>
        /// The two slopes use value1 and value3, each with its own unit, which
        /// calculateSP_2_Neigungen reads when calcTwoPoints is true.
        /// </summary>
        public bool getCutTwoPointsConstruction(out string refPointName1, out string refPointName2, out string slope1, out string slope2, out GARVOTOR_profileUnit unit1, out GARVOTOR_profileUnit unit2)
        {
            refPointName1 = this.refPointName1;
            refPointName2 = this.refPointName2;
            slope1 = this.value1;
            slope2 = this.value3;
            unit1 = this.unit1;
            unit2 = this.unit2;
            return true;
        }

        public bool getPerpendicularToHorizonConstruction(out GARVOTOR_profileSide side, out string refPointName, out int cutHorizonKZ)
        {
            side = this.side;
            refPointName = this.refPointName1;
            cutHorizonKZ = this.cutHorizonID;
            return true;
        }

        /// <summary>
        /// In the Bankett layout the high track uses value1 (width) and value2 (slope), the deep
        /// track uses value3 and value4, and the offset is in value5. The pavement edge points sit
        /// in reference slots 2 and 3.
        /// </summary>
        public bool getBankettConstruction(out GARVOTOR_profileSide side, out string refPointName, out string leftPavementPointName, out string rightPavementPointName, out string widthHighTrack, out string widthDeepTrack, out string slopeHighTrack, out string slopeDeepTrack, out string offset, out GARVOTOR_profileUnit unit, out bool constructionOption)
        {
            side = this.side;
            refPointName = this.refPointName1;
            leftPavementPointName = this.refPointName2;
            rightPavementPointName = this.refPointName3;
            widthHighTrack = this.value1;
            slopeHighTrack = this.value2;
            widthDeepTrack = this.value3;
            slopeDeepTrack = this.value4;
            offset = this.value5;
            unit = this.unit1;
            constructionOption = this._ConstructionOption;
            return true;
        }

        /// <summary>
        /// The slope is in value2 and the topsoil thickness in value3. value1 is not part of the
        /// slope layout.
        /// </summary>
        public bool getSlopeConstruction(out GARVOTOR_profileSide side, out GARVOTOR_profilePointConstrType type, out string refPointName, out int cutHorizonKZ, out string slope, out GARVOTOR_profileUnit unit, out string topSoilThickness, out bool isRounded)
        {
            type = this.constructionType;
            side = this.side;
            refPointName = this.refPointName1;
            slope = this.value2;
            unit = this.unit1;
            cutHorizonKZ = this.cutHorizonID;
            topSoilThickness = this.value3;
            isRounded = this.isRounded;
            return true;
        }

        public bool getPitConstruction(out GARVOTOR_profileSide side, out string refPointName, out string widthTop, out string widthBottom, out string depth, out string topSoilThickness)
        {
            side = this.side;
            refPointName = this.refPointName1;
            widthTop = this.value1;
            widthBottom = this.value2;
            depth = this.value3;
            topSoilThickness = this.value4;
            return true;
        }

        public bool getRoundedPitConstruction(out GARVOTOR_profileSide side, out string refPointName, out string width, out string depth, out string topSoilThickness)
        {
            side = this.side;
            refPointName = this.refPointName1;
            width = this.value1;
            depth = this.value2;
            topSoilThickness = this.value3;
            return true;
        }

        /// <summary>
        /// The thickness unit string is stored in value4, after the left and right slopes in value2
        /// and value3.
        /// </summary>
        public bool getParallelConstruction(out GARVOTOR_profilePointConstrType type, out string startPointName, out string endPointName, out string thickness, out string thicknessUnit, out string slopeLeft, out string slopeRight)
        {
            type = this.constructionType;
            startPointName = this.refPointName1;
            endPointName = this.refPointName2;
            thickness = this.value1;
            thicknessUnit = this.value4;
            slopeLeft = this.value2;
            slopeRight = this.value3;
            return true;
        }

        /// <summary>
        /// The four kink parameters occupy value1 to value4 in the order distance, minimum
        /// thickness, minimum slope and kink slope. calculatePlanumWithKink reads value2 as the
        /// upper edge offset and value3 and value4 as percentages.
        /// </summary>
        public bool getPlanumWithKink(out string leftPavementPointName, out string rightPavementPointName, out string kinkDistance, out string minThickness, out string minSlope, out string kinkSlope)
        {
            leftPavementPointName = this.refPointName1;
            rightPavementPointName = this.refPointName2;
            kinkDistance = this.value1;
            minThickness = this.value2;
            minSlope = this.value3;
            kinkSlope = this.value4;
            return true;
        }

        /// <summary>
        /// The line group name goes in value1 and the line name in value2. calculateLine3D looks up
        /// value2 as a station-dependent variable.
        /// </summary>
        public bool get3DLlineConstruction(out string lineGroupName, out string lineName)
        {
            lineGroupName = this.value1;
            lineName = this.value2;
            return true;
        }
        public bool getRectangularConstruction(out string startPointName, out string endPointName, out string distance)
        {
            startPointName = this.refPointName1;
            endPointName = this.refPointName2;
            distance = this.value1;
            return true;
        }
        #endregion getterMethods
        #region setterMthods

        /// <summary>
        /// Each set… method writes the slots its get… counterpart reads and returns true. Slots it
        /// does not name keep their earlier contents. The parallel, slope, polar height and polar
        /// distance setters also set _ConstructionType; for the other setters the caller must set
        /// it separately.
        /// </summary>
        public bool setRectangularConstruction(GARVOTOR_ProfilePoint locPoint, string startPointName, string endPointName, string distance)
        {
            this._Side = GARVOTOR_profileSide.keine;

            this._RefPointName1 = startPointName; ;
            this._RefPointName2 = endPointName;
            this._Value1 =  distance;
            return true;

        }

        public bool set3DLlineConstruction(GARVOTOR_ProfilePoint locPoint, string lineGroupName, string lineName)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._Value1 = lineGroupName;
            this._Value2 = lineName;

            return true;
        }

        public bool setPlanumWithKink(GARVOTOR_ProfilePoint locPoint, string leftPavementPointName, string rightPavementPointName, string kinkDistance, string minThickness, string minSlope, string kinkSlope)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = leftPavementPointName; ;
            this._RefPointName2 = rightPavementPointName;
            this._Value1 = kinkDistance;
            this._Value2 = minThickness;
            this._Value3 = minSlope;
            this._Value4 = kinkSlope;
            return true;
        }

        public bool setParallelConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profilePointConstrType type, string startPointName, string endPointName, string thickness, string thicknessUnit, string slopeLeft, string slopeRight)
        {
            this._ConstructionType = type;
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = startPointName; ;
            this._RefPointName2 = endPointName;
            this._Value1 = thickness;
            this._Value4 = thicknessUnit;
            this._Value2 = slopeLeft;
            this._Value3 = slopeRight;
            return true;
        }

        /// <summary>
        /// The pit setters keep the given side because calculatePitch and calculateRoundedPitch
        /// mirror the widths to negative y when the side is links.
        /// </summary>
        public bool setRoundedPitConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profileSide side, string refPointName, string width, string depth, string topSoilThickness)
        {
            this.side = side;
            this.refPointName1 = refPointName;
            this.value1 = width;
            this.value2 = depth;
            this.value3 = topSoilThickness;
            return true;
        }

        public bool setPitConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profileSide side, string refPointName, string widthTop, string widthBottom, string depth, string topSoilThickness)
        {
            this.side = side;
            this.refPointName1 = refPointName;
            this.value1 = widthTop;
            this.value2 = widthBottom;
            this.value3 = depth;
            this.value4 = topSoilThickness;
            return true;
        }

        /// <summary>
        /// Besides the slope data, this stores the rounding flag passed on to getSlopePoint and the
        /// topsoil thickness in value3.
        /// </summary>
        public bool setSlopeConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profileSide side, GARVOTOR_profilePointConstrType type, string refPointName, int cutHorizonKZ, string slope, GARVOTOR_profileUnit unit, string topSoilThickness, bool isRounded)
        {
            this._ConstructionType = type;
            this._Side = side;
            this._RefPointName1 = refPointName;
            this._Value2 = slope;
            this._Unit1 = unit;
            this._CutHorizonID = cutHorizonKZ;
            this.value3 = topSoilThickness;
            this.isRounded = isRounded;
            return true;
        }

        /// <summary>
        /// The parameter order differs from the slot order: slopeHighTrack goes to value2 and
        /// widthDeepTrack to value3, matching how getHighLaneVal and getDeepLaneVal read them.
        /// </summary>
        public bool setBankett(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profileSide side, string refPointName, string leftPavementPointName, string rightPavementPointName, string widthHighTrack, string widthDeepTrack, string slopeHighTrack, string slopeDeepTrack, string offset, GARVOTOR_profileUnit unit, bool constOption)
        {
            this._Side = side;
            this._RefPointName1 = refPointName;
            this._RefPointName2 = leftPavementPointName;
            this._RefPointName3 = rightPavementPointName;
            this._Value1 = widthHighTrack;
            this._Value2 = slopeHighTrack;
            this._Value3 = widthDeepTrack;
            this._Value4 = slopeDeepTrack;
            this._Value5 = offset;
            this._Unit1 = unit;
            this._ConstructionOption = constOption;
            return true;
        }

        public bool setPerpendicularToHorizonConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profileSide side, string refPointName, int cutHorizonKZ)
        {

            this._Side = side;
            this._RefPointName1 = refPointName;
            this._CutHorizonID = cutHorizonKZ;
            return true;
        }

        public bool setCutTwoLinesConstruction(GARVOTOR_ProfilePoint locPoint, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string parallelDist1, string parallelDist2, bool isV5logic)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = refPointName1;
            this._RefPointName2 = refPointName2;
            this._RefPointName3 = refPointName3;
            this._RefPointName4 = refPointName4;
            this._Value1 = parallelDist1;
            this._Value3 = parallelDist2;
            this.isV5Calculation = isV5logic;
            return true;
        }

        /// <summary>
        /// The slopes go to value1 and value3 with separate units. value2 is left alone, because
        /// SP_Neigung_polar reads its own third slope from there.
        /// </summary>
        public bool setCutTwoPointsConstruction(GARVOTOR_ProfilePoint locPoint, string refPointName1, string refPointName2, string neigung1, string neigung2, GARVOTOR_profileUnit einheit1, GARVOTOR_profileUnit einheit2)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = refPointName1;
            this._RefPointName2 = refPointName2;
            this._Value1 = neigung1;
            this._Value3 = neigung2;
            this._Unit1 = einheit1;
            this._Unit2 = einheit2;
            return true;
        }

        public bool setCutLineSlopeConstruction(GARVOTOR_ProfilePoint locPoint, string startPointLine, string endPointLine, string refPointNameSlope, string slope, string parallelDist1, string parallelDist2, GARVOTOR_profileUnit unit)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = startPointLine;
            this._RefPointName2 = endPointLine;
            this._RefPointName3 = refPointNameSlope;
            this._Value1 = parallelDist1;
            this._Value2 = slope;
            this._Unit1 = unit;
            this._Value3 = parallelDist2;
            return true;
        }

        public bool setPolarHorizonCutConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profileSide side, string refPointName, int cutHorizonKZ, string slope, GARVOTOR_profileUnit unit)
        {
            this._Side = side;
            this._RefPointName1 = refPointName;
            this._Value2 = slope;
            this._Unit1 = unit;
            this._CutHorizonID = cutHorizonKZ;
            return true;
        }

        public bool setPolarLineCutConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profileSide side, string refPointName, string linePointName1, string linePointName2, string parallelDist, string slope, GARVOTOR_profileUnit unit)
        {
            this._Side = side;
            this._RefPointName1 = refPointName;
            this._RefPointName3 = linePointName1;
            this._RefPointName4 = linePointName2;
            this._Value1 = parallelDist;
            this._Value2 = slope;
            this._Unit1 = unit;
            return true;
        }

        public bool setPolar3DConstruction(GARVOTOR_ProfilePoint locPoint, string refPointName, string lineGroupName, string lineName, string slope, GARVOTOR_profileUnit unit)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = refPointName;
            this._Value2 = slope;
            this._Value3 = lineGroupName;
            this._Value4 = lineName;
            this._Unit1 = unit;
            return true;
        }

        public bool setPolarHightConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profilePointConstrType type, string refPointName1, string hight, string slope, GARVOTOR_profileUnit unit)
        {
            this._ConstructionType = type;
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = refPointName1;
            this._Value1 = hight;
            this._Value2 = slope;
            this._Unit1 = unit;
            return true;
        }

        /// <summary>
        /// When the special flag is set, the parent point is marked as having a track width right
        /// away. For the Polar, PolarAchsabstand and PolarAchsabstand_absolut types,
        /// calculateConstruction overwrites that mark from isVariableTrackWidth(value1) before each
        /// calculation.
        /// </summary>
        public bool setPolarDistanceConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profilePointConstrType type, GARVOTOR_profileSide side, string refPointName1, string distance, string slope, GARVOTOR_profileUnit unit, bool isSpecialConstuction)
        {
            this._ConstructionType = type;
            this._Side = side;
            this._RefPointName1 = refPointName1;
            this._Value1 = distance;
            this._Value2 = slope;
            this._Unit1 = unit;
            this.IsSpecialCaseConstruction = isSpecialConstuction;
            if (isSpecialConstuction)
            {
                myPoint.hasTrackWidth = true;
            }


            return true;
        }

        /// <summary>
        /// The cut location and horizon code stay alongside the two reference names, which
        /// calculateElongationToHorizon passes to getPointByElongationToHZ.
        /// </summary>
        public bool setElongationToHorizonConstruction(GARVOTOR_ProfilePoint locPoint, string refPointName1, string refPointName2, GARVOTOR_CutLocation cutLocation, int cutHorizonKZ)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = refPointName1;
            this._RefPointName2 = refPointName2;
            this._CutHorizonID = cutHorizonKZ;
            this._CutLocation = cutLocation;

            return true;
        }

        public bool setElongationToPointConstruction(GARVOTOR_ProfilePoint locPoint, string refPointName1, string refPointName2, string refPointName3)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = refPointName1;
            this._RefPointName2 = refPointName2;
            this._RefPointName3 = refPointName3;
            return true;
        }

        public bool setElongationToLineConstruction(GARVOTOR_ProfilePoint locPoint, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string parallelDistance)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = refPointName1;
            this._RefPointName2 = refPointName2;
            this._RefPointName3 = refPointName3;
            this._RefPointName4 = refPointName4;
            this._Value1 = parallelDistance;

            return true;
        }

        public bool setElongationConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profilePointConstrType type, string refPointName1, string refPointName2, string varDistance)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = refPointName1;
            this._RefPointName2 = refPointName2;
            this._Value1 = varDistance;

            return true;
        }

        public bool setRelativConstruction(GARVOTOR_ProfilePoint locPoint, GARVOTOR_profileSide side, string refPointName, string varRelativDistance, string varRelativHight)
        {
            this._Side = side;
            this._RefPointName1 = refPointName;

            this._Value1 = varRelativDistance;
            this._Value2 = varRelativHight;

            return true;
        }

        public bool setReferenceConstruction(GARVOTOR_ProfilePoint locPoint, string refPointName)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._RefPointName1 = refPointName;
            return true;
        }

        public bool setAbsolutConstruction(GARVOTOR_ProfilePoint locPoint, string varAxisDistance, string varHight)
        {
            this._Side = GARVOTOR_profileSide.keine;
            this._Value1 = varAxisDistance;
            this._Value2 = varHight;
            return true;
        }
        #endregion setterMthods

        /// <summary>
        /// Draws each non-empty reference point that the profile can resolve, as a 2D point of the
        /// given size with a red pen. A name that does not resolve is skipped without an error
        /// entry, unlike the private getCoordinatesOfReferencePoint, which tries a substitute point
        /// and logs.
        /// </summary>
        public void showRefPoints(localDisplayList GL, double pointSize)
        {
            Brush blackBrush = Brushes.Black;

            Pen ridRedPen = new Pen(Color.Red);
            GL.AddPenBrush(ridRedPen, blackBrush);

            double refY, refZ;
            if (this.refPointName1 != "")
            {
                if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(this.refPointName1, out refY, out refZ))
                {
                    GL.AddPoint2D(refY, refZ, pointSize);
                }
            }

            if (this.refPointName2 != "")
            {

                if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(this.refPointName2, out refY, out refZ))
                {
                    GL.AddPoint2D(refY, refZ, pointSize);
                }

            }

            if (this.refPointName3 != "")
            {

                if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(this.refPointName3, out refY, out refZ))
                {
                    GL.AddPoint2D(refY, refZ, pointSize);
                }

            }
            if (this.refPointName4 != "")
            {

                if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(this.refPointName4, out refY, out refZ))
                {
                    GL.AddPoint2D(refY, refZ, pointSize);
                }

            }

        }

        /// <summary>
        /// Recalculates at the stored actStation before drawing the result point in magenta. As a
        /// side effect it rebuilds the secondary points and may add error entries. Before any
        /// station has been set, it calculates at station 0.
        /// </summary>
        public void preview(localDisplayList GL, double pointSize)
        {
            Brush blackBrush = Brushes.Black;
            Pen PreViewPen = new Pen(Color.Magenta);

            this.calculateConstruction(this.actStation);

            GL.AddPenBrush(PreViewPen, blackBrush);
            GL.AddPoint2D(this.y, this.z, pointSize);
        }

        /// <summary>
        /// The copy gets the same parent point and the names, values, type, side and units. The cut
        /// horizon, cut location, rounding, option, special-case and V5 flags, the id, the
        /// coordinates and the secondary points are not assigned, so they start at their declared
        /// defaults.
        /// </summary>
        public GARVOTOR_ProfileConstruction createCopy()
        {
            return new GARVOTOR_ProfileConstruction(this.myPoint)
            {
                name = this.name,
                refPointName1 = this.refPointName1,
                refPointName2 = this.refPointName2,
                refPointName3 = this.refPointName3,
                refPointName4 = this.refPointName4,
                value1 = this.value1,
                value2 = this.value2,
                value3 = this.value3,
                value4 = this.value4,
                value5 = this.value5,
                constructionType = this.constructionType,
                side = this.side,
                unit1 = this.unit1,
                unit2 = this.unit2
            };
        }

        /// <summary>
        /// Returns the stored name, which is empty unless _Name was set.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }

        public void clearSecPointList()
        {
            listOfSecondaryPoints.Clear();
        }

        /// <summary>
        /// Shorthand for a secondary point that is not flagged as a slope point.
        /// </summary>
        private void addSecPoint(string name, double y, double z, int kz)
        {
            addSecPoint(name, y, z, kz, false);
        }

        /// <summary>
        /// kz is the horizon code the secondary point is created with. Points are appended in call
        /// order, and nothing checks for duplicate names or coordinates.
        /// </summary>
        private void addSecPoint(string name, double y, double z, int kz, bool isSlope)
        {
            GARVOTOR_secondaryPoint a = new GARVOTOR_secondaryPoint(kz);
            a._PointName = name;
            a._Y = y;
            a._Z = z;
            a.isSlope = isSlope;
            this.listOfSecondaryPoints.Add(a);
        }

        private void addSecPoint(GARVOTOR_secondaryPoint p)
        {
            this.listOfSecondaryPoints.Add(p);
        }

        /// <summary>
        /// Maps a slot number from 1 to 4 to the stored reference name. Any other number leaves the
        /// name empty, and the lookup then runs with an empty name. The outputs start at 0 so that
        /// every failing path still assigns them.
        /// </summary>
        private bool getCoordinatesOfReferencePoint(int pointCounter, out double y, out double z)
        {
            y = 0;
            z = 0;

            string name = "";
            switch (pointCounter)
            {
                case (1):
                    {
                        name = this.refPointName1;
                        break;
                    }
                case (2):
                    {
                        name = this.refPointName2;
                        break;
                    }
                case (3):
                    {
                        name = this.refPointName3;
                        break;
                    }
                case (4):
                    {
                        name = this.refPointName4;
                        break;
                    }
            }

            // A direct hit in the cross profile returns at once, with no error entry.
            if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(name, out y, out z))
            {
                return true;
            }
            else
            {
                // If the name does not resolve, the profile is asked for a replacement name. When
                // that replacement resolves, its coordinates are used, and an entry naming both
                // points is still added to the parent's errors, but the method returns true.
                string refName = dynamicCrossProfile._Instance.getRefPoint1Name(name);

                if (refName != "")
                {
                    if (dynamicCrossProfile._Instance.getCoordinatesOfReferencePoint(refName, out y, out z))
                    {
                        myPoint.addError(actStation, "Der Referenzpunkt " + name + " kann nicht gefunden werden, nutze stattdessen Punkt " + refName, "", "Ersatzpunkt verwendet.");
                        return true;
                    }
                }

                // Reached when neither the name nor any replacement resolves. y and z are whatever
                // the failed lookups assigned.
                myPoint.addError(actStation, "Der Referenzpunkt " + name + " kann nicht gefunden werden.", "", "");
                return false;
            }
        }

        /// <summary>
        /// Finds the point at a perpendicular offset from p1, relative to the direction p1 to p2.
        /// The sign of distance picks the side: a quarter turn is added for positive values and
        /// subtracted for negative ones, and the absolute value is used as the length. A distance
        /// of 0 gives Math.Sign 0, so there is no turn and a zero length.
        /// </summary>
        public bool getRectangularPoint(double p1Y, double p1Z, double p2Y, double p2Z, double distance, out double newY, out double newZ)
        {
            double vectorDirection;
            GeoPoint newLevelPoint = new GeoPoint();
            newY = 0;
            newZ = 0;
            try
            {
                //point 0
                GeoPoint p0 = new GeoPoint();
                // GeoPoint X carries the profile axis distance y and GeoPoint Y carries the height
                // z, throughout this class.
                p0.X = p1Y;
                p0.Y = p1Z;
                vectorDirection = geo.CoordDirection(p1Y, p1Z, p2Y, p2Z);
                vectorDirection = vectorDirection + ((Math.PI / 2) * Math.Sign(distance));
                distance = Math.Abs(distance);
                bool success = geo.CalculatePointVector(p0, distance, vectorDirection, ref newLevelPoint);
                newY = newLevelPoint.X;
                newZ = newLevelPoint.Y;
            }
            catch
            {
                // Any exception thrown by the geometry calls is turned into a false result. newY
                // and newZ then keep whatever was assigned before the exception.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Entry point for one station. It records the station for every lookup that follows,
        /// clears the secondary points so stale ones from the previous station cannot remain, and
        /// dispatches on the construction type. The result is left in y and z and any secondary
        /// points in the list, and the boolean reports whether the chosen routine succeeded.
        /// </summary>
        public bool calculateConstruction(double station)
        {
            this.actStation = station;
            this.clearSecPointList();
            switch (this._ConstructionType)
            {
                case GARVOTOR_profilePointConstrType.Absolut:
                    {
                        return this.calculateAbsolut();
                    }
                case GARVOTOR_profilePointConstrType.Bankett:
                    {
                        return this.calculateBankett();
                    }
                case GARVOTOR_profilePointConstrType.Böschung:
                    {
                        return this.calculateSlope(false);
                    }
                case GARVOTOR_profilePointConstrType.BöschungRASQ:
                    {
                        return this.calculateSlope(true);
                    }
                case GARVOTOR_profilePointConstrType.Graben:
                    {
                        return this.calculatePitch();
                    }
                case GARVOTOR_profilePointConstrType.Linie3D:
                    {
                        return this.calculateLine3D();
                    }
                case GARVOTOR_profilePointConstrType.Lot_auf_Horizont:
                    {
                        return this.calculatePerpendicualarToHorizon();
                    }
                case GARVOTOR_profilePointConstrType.Mulde:
                    {
                        return this.calculateRoundedPitch();
                    }
                case GARVOTOR_profilePointConstrType.ParalleleDicke:
                    {
                        return this.calculateParallel(GARVOTOR_parallelType.thickness);
                    }
                case GARVOTOR_profilePointConstrType.ParalleleDZ:
                    {
                        return this.calculateParallel(GARVOTOR_parallelType.deltaZ);
                    }
                case GARVOTOR_profilePointConstrType.Planum:
                    {
                        return this.calculatePlanum();
                    }
                case GARVOTOR_profilePointConstrType.Planumsknick:
                    {
                        return this.calculatePlanumWithKink();
                    }
                // These three polar types refresh the parent's track width mark from value1 before
                // calculating, replacing whatever setPolarDistanceConstruction set.
                case GARVOTOR_profilePointConstrType.PolarAchsabstand:
                case GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut:
                case GARVOTOR_profilePointConstrType.Polar:
                    {
                        this.myPoint.hasTrackWidth = dynamicCrossProfile._Instance.isVariableTrackWidth(this.value1);
                        return this.calculatePolarDistanceAndHeight();
                    }
                case GARVOTOR_profilePointConstrType.Polar3D:
                    {
                        return this.calculatePolar3D();
                    }
                case GARVOTOR_profilePointConstrType.PolarHorizontschnitt:
                    {
                        return this.calculatePolarHorizon();
                    }
                case GARVOTOR_profilePointConstrType.PolarLinienschnitt:
                    {
                        return this.calculatePolarLineCut();
                    }
                case GARVOTOR_profilePointConstrType.PolarAbsoluthöhe:
                case GARVOTOR_profilePointConstrType.PolarRelativhöhe:
                    {
                        return this.calculatePolarHight();
                    }
                case GARVOTOR_profilePointConstrType.Rechtwinklig:
                    {
                        return this.calculateRectangular();
                    }
                case GARVOTOR_profilePointConstrType.Referenz:
                    {
                        return this.calculateReference();
                    }
                case GARVOTOR_profilePointConstrType.Relativ:
                    {
                        return this.calculateRelativ();
                    }
                // SP_2_Neigungen takes its fourth point from reference slot 4, SP_Neigung_polar
                // builds it from a slope, and SP_2_Neigungen_Punkte builds two auxiliary points
                // from the slopes.
                case GARVOTOR_profilePointConstrType.SP_2_Neigungen:
                    {
                        return this.calculateSP_2_Neigungen(false, false);
                    }
                case GARVOTOR_profilePointConstrType.SP_Neigung_polar:
                    {
                        return this.calculateSP_2_Neigungen(true, false);
                    }
                case GARVOTOR_profilePointConstrType.SP_2_Neigungen_Punkte:
                    {
                        return this.calculateSP_2_Neigungen(false, true);
                    }
                case GARVOTOR_profilePointConstrType.Verlängern:
                    {
                        return this.calculateElongationByLength();
                    }
                case GARVOTOR_profilePointConstrType.Verlängern_Achsabstand:
                    {
                        return this.calculateElongationByAbsolut();
                    }
                case GARVOTOR_profilePointConstrType.Verlängern_bis_HZ:
                    {
                        return this.calculateElongationToHorizon();
                    }
                case GARVOTOR_profilePointConstrType.Verlängern_bis_Linie:
                    {
                        return this.calculateElongationToLine();
                    }
                case GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt:
                    {
                        return this.calculateElongationToPoint();
                    }
                case GARVOTOR_profilePointConstrType.OK_Frostschutz:
                    {
                        return this.calculateOKFrostschutz();
                    }
                // Any type without a case ends here with an error entry and a false result.
                default:
                    {
                        myPoint.addError("Diese Konstruktionsmethode wird noch nicht unterstuetzt");
                        return false;
                    }
            }
        }

        /// <summary>
        /// Both coordinates come straight from the resolved variables, with no reference point. A
        /// value that does not resolve still yields the baseValue of the value object returned
        /// after the error entry.
        /// </summary>
        private bool calculateAbsolut()
        {
            this.y = this.getValueOfVariables(this.value1).baseValue;
            this.z = this.getValueOfVariables(this.value2).baseValue;

            return true;
        }

        /// <summary>
        /// Offsets from reference point 1. For example, a reference at (5, 100) with value1 = 2,
        /// value2 = -0.5 and side links gives y = 3, z = 99.5. Any side other than links adds
        /// value1 to y. The height offset is always added, whatever the side.
        /// </summary>
        private bool calculateRelativ()
        {
            double refY = 0, refZ = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out refY, out refZ))
            {
                return false;
            }

            if (this.side == GARVOTOR_profileSide.links)
            {
                this.y = refY - this.getValueOfVariables(this.value1).baseValue;
            }
            else
            {
                this.y = refY + this.getValueOfVariables(this.value1).baseValue;
            }

            this.z = refZ + this.getValueOfVariables(this.value2).baseValue;

            return true;
        }

        /// <summary>
        /// Places the point perpendicular to the line from reference point 1 to reference point 2,
        /// at the signed distance in value1.
        /// </summary>
        private bool calculateRectangular()
        {
            double rPY1 = 0, rPZ1 = 0, rPDistance = 0;

            if (!getCoordinatesOfReferencePoint(1, out rPY1, out rPZ1))
            {
                this.myPoint.addError("Der erste Referenzpunkt für diesen Punkt konnte nicht gefunden werden.");
                return false;
            }
            
            
            double rPY2 = 0, rPZ2=0;
            if (!getCoordinatesOfReferencePoint(2, out rPY2, out rPZ2))
            {
                this.myPoint.addError("Der zweite Referenzpunkt für diesen Punkt konnte nicht gefunden werden.");
                return false;
            }

            bool validVar;

            // y and z are recomputed only when the distance resolves. Otherwise they keep their
            // earlier values and the method still returns true.
            rPDistance = this.getValueOfVariables(this.value1,out validVar).baseValue;
            if (validVar)
            {
                bool successValue = this.getRectangularPoint(rPY1, rPZ1, rPY2, rPZ2, rPDistance, out this.y, out this.z);
            }
            return true;
        }

        /// <summary>
        /// Copies reference point 1 straight into y and z, using the substitute lookup when needed.
        /// </summary>
        private bool calculateReference()
        {
            if (!this.getCoordinatesOfReferencePoint(1, out this.y, out this.z))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes the axis distance from a named 3D line at the current station and places the point
        /// on the slope line through reference point 1 at that distance. The slope comes from
        /// value2, with the group and line names in value3 and value4.
        /// </summary>
        private bool calculatePolar3D()
        {
            double refY = 0, refZ = 0;
            double outY = 0, newHight = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out refY, out refZ))
            {
                return false;
            }
            // The parent point keeps the raw slope value in its unit. Only the local copy is
            // converted to an angle and negated for the links side.
            double slope = this.getValueOfVariables(this.value2).baseValue;
            myPoint.slope = slope;
            myPoint.hasSolpe = true;

            slope = this.getSlopeAsRadWithSide(slope, this.unit1);

            CommonDataNamedLine line = new CommonDataNamedLine();
            // A linear search that takes the first group named value3 and, within it, the first
            // line named value4. If no match is found, line stays a new empty CommonDataNamedLine
            // and the station lookup below decides the outcome.
            foreach(CommonDataLineGroupBase group in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                if (group.Name == this.value3)
                {
                    foreach(CommonDataNamedLine loopLine in ((CommonDataLineGroupInternal)group).LineList)
                    {
                        if (loopLine.Name == this.value4)
                        {
                            line = loopLine;
                            break;
                        }
                    }
                    break;
                }
            }

            // outY is the line's axis distance at the station. newHight is fetched as well but not
            // used in placing the point, which is computed with the absolute flag set to true.
            if (dynamicCrossProfile._Instance._MainAxis.get3DDistanceHeightAtStation(line,actStation,out outY,out newHight))
            {
                return dynamicCrossProfileFunctions._Instance.getPointPolarAxisDist(refY, refZ, slope, outY, true, out this.y, out this.z);
            }
            else
            {
                myPoint.addError("Der Wert am Stationierungswert " + actStation.ToString() + " konnte nicht gefunden werden.");
            }
            
            return false;


        }

        /// <summary>
        /// Handles the Polar, PolarAchsabstand and PolarAchsabstand_absolut types: a slope from
        /// value2 applied at reference point 1, and a distance from value1. The special track width
        /// case either intersects or copies coordinates; the normal case delegates to the polar
        /// helpers by type.
        /// </summary>
        private bool calculatePolarDistanceAndHeight()
        {
            double refY = 0, refZ = 0;
            double outY = 0, outZ = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out refY, out refZ))
            {
                return false;
            }

            // The raw slope goes to the parent before conversion. getSlopeAsRadWithSide then turns
            // it into an angle and negates it for links.
            var polarVal = this.getValueOfVariables(this.value2);
            double slope = polarVal.baseValue;
            myPoint.slope = slope;
            myPoint.hasSolpe = true;
            slope = this.getSlopeAsRadWithSide(slope, this.unit1);

            bool success;
            // value1 is resolved with the out overload so that a missing variable returns false.
            // The value's height is kept too, because the special track width case uses it as z.
            polarVal = this.getValueOfVariables(this.value1, out success);

            outY = polarVal.baseValue;           

            outZ = polarVal.height;
                        
            if (!success)
            {
                return false;
            }
            // Distances below 1 mm in absolute value are rejected as zero, with an error entry on
            // the profile's active object instead of the parent point.
            if (Math.Abs(outY) < 0.001)
            {
                dynamicCrossProfile._Instance._ActiveObject.addError("Wert 1 der Polarkonstruktion ist null.");
                return false;
            }
            // For the links side the distance is negated, so the point moves toward negative y.
            // PolarAbsoluthöhe and Polar3D are excluded from the negation.
            if (this.side == GARVOTOR_profileSide.links)
            {
                if (this._ConstructionType != GARVOTOR_profilePointConstrType.PolarAbsoluthöhe && this._ConstructionType != GARVOTOR_profilePointConstrType.Polar3D)
                {
                    outY = outY * -1;
                }
            }
            // The special track width path runs only when the construction was set as a special
            // case and the parent currently has a track width. additionalData is cast to
            // valTrackWidthType to choose between intersecting and copying coordinates.
            if (this.isSpecialCaseConstruction && this.myPoint.hasTrackWidth)
            {
                if ((valTrackWidthType)polarVal.additionalData == valTrackWidthType.slopePT1Point)
                {
                    GeoPoint pv1 = new GeoPoint();
                    GeoPoint pv2 = new GeoPoint();
                    GeoPoint pl1 = new GeoPoint();
                    GeoPoint pl2 = new GeoPoint();
                    GeoPoint outPoint = new GeoPoint();

                    // A vertical line at y = outY, from refZ - 100 to refZ + 100, is met with the
                    // slope line through the reference point, where pl2 lies 100 to the right and
                    // 100·tan(slope) higher. For example, reference (2, 100), tan(slope) = -0.025
                    // and outY = 5 give the point (5, 99.925).
                    pv1.Y = refZ - 100d;
                    pv2.Y = refZ + 100d;
                    pv1.X = outY;
                    pv2.X = outY;
                    pl1.X = refY;
                    pl1.Y = refZ;
                    try
                    {
                        pl2.X = pl1.X + 100;
                        pl2.Y = pl1.Y + 100 * Math.Tan(slope);
                        GeoTool.MeetPointDef result = geo.GetMeetPoint(pv1, pv2, pl1, pl2, ref outPoint);

                        this.y = outPoint.X;
                        this.z = outPoint.Y;
                    }
                    catch (Exception err)
                    {
                        dynamicCrossProfile._Instance._ActiveObject.addError(err.Message);


                        return false;
                    }
                }
                else
                {
                    // Without the intersection, y is either the value itself (absolute) or added
                    // to the reference y (relative to the reference point), and z is the height
                    // carried by the value.
                    if (this.constructionType == GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut)
                    {
                        this.y = outY;
                    }
                    else if (this.constructionType == GARVOTOR_profilePointConstrType.PolarAchsabstand)
                    {
                        this.y = refY + outY;
                    }
                    this.z = outZ;
                }
            }
            else
            {
                // The normal path. The two axis distance types differ only in the absolute flag
                // given to getPointPolarAxisDist, while Polar measures outY along the slope with
                // getPointPolar. The helper results are not checked, and the method returns true.
                switch (this._ConstructionType)
                {
                    case GARVOTOR_profilePointConstrType.PolarAchsabstand:
                        {
                            dynamicCrossProfileFunctions._Instance.getPointPolarAxisDist(refY, refZ, slope, outY, false, out this.y, out this.z);

                            break;
                        }
                    case GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut:
                        {
                            dynamicCrossProfileFunctions._Instance.getPointPolarAxisDist(refY, refZ, slope, outY, true, out this.y, out this.z);

                            break;
                        }
                    case GARVOTOR_profilePointConstrType.Polar:
                        {
                            dynamicCrossProfileFunctions._Instance.getPointPolar(refY, refZ, outY, slope, out this.y, out this.z);

                            break;
                        }
                }
            }
            return true;
        }

        /// <summary>
        /// Places the point on the slope through reference point 1, with its height taken from
        /// value1. PolarAbsoluthöhe passes the height as absolute and PolarRelativhöhe as relative
        /// to the reference point.
        /// </summary>
        private bool calculatePolarHight()
        {
            double rPY = 0, rPZ = 0;
            double outZ = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out rPY, out rPZ))
            {
                return false;
            }

            double slope = this.getValueOfVariables(this.value2).baseValue;
            myPoint.slope = slope;
            myPoint.hasSolpe = true;
            slope = this.getSlopeAsRadWithSide(slope, this.unit1);

            outZ = this.getValueOfVariables(this.value1).baseValue;

            switch (this._ConstructionType)
            {
                case GARVOTOR_profilePointConstrType.PolarAbsoluthöhe:
                    {
                        dynamicCrossProfileFunctions._Instance.getPointPolarHeigth(rPY, rPZ, slope, outZ, true, out this.y, out this.z);

                        break;
                    }
                case GARVOTOR_profilePointConstrType.PolarRelativhöhe:
                    {
                        dynamicCrossProfileFunctions._Instance.getPointPolarHeigth(rPY, rPZ, slope, outZ, false, out this.y, out this.z);
                        break;
                    }
            }

            return true;
        }

        /// <summary>
        /// Extends the line from reference point 1 through reference point 2 by the distance in
        /// value1. The helper's result becomes the method's result.
        /// </summary>
        private bool calculateElongationByLength()
        {
            double rPY1 = 0, rPZ1 = 0;
            double rPY2 = 0, rPZ2 = 0;
            double distance = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out rPY1, out rPZ1))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(2, out rPY2, out rPZ2))
            {
                return false;
            }

            distance = this.getValueOfVariables(this.value1).baseValue;

            return dynamicCrossProfileFunctions._Instance.getPointByElongation(rPY1, rPZ1, rPY2, rPZ2, distance, out this.y, out this.z);
        }

        /// <summary>
        /// Same inputs as elongation by length, but value1 is passed to getPointByElongationAbsolut
        /// as the target measure.
        /// </summary>
        private bool calculateElongationByAbsolut()
        {
            double rPY1 = 0, rPZ1 = 0;
            double rPY2 = 0, rPZ2 = 0;
            double elongation = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out rPY1, out rPZ1))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(2, out rPY2, out rPZ2))
            {
                return false;
            }

            elongation = this.getValueOfVariables(this.value1).baseValue;

            return dynamicCrossProfileFunctions._Instance.getPointByElongationAbsolut(rPY1, rPZ1, rPY2, rPZ2, elongation, out this.y, out this.z);
        }

        /// <summary>
        /// Needs all four reference points: 1 and 2 give the line to extend, and 3 and 4 give the
        /// target line, which is offset by the parallel distance in value1. Any missing point stops
        /// the calculation before the helper runs.
        /// </summary>
        private bool calculateElongationToLine()
        {
            double rPY1 = 0, rPZ1 = 0;
            double rPY2 = 0, rPZ2 = 0;
            double rPY3 = 0, rPZ3 = 0;
            double rPY4 = 0, rPZ4 = 0;
            double distance;


            if (!this.getCoordinatesOfReferencePoint(1, out rPY1, out rPZ1))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(2, out rPY2, out rPZ2))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(3, out rPY3, out rPZ3))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(4, out rPY4, out rPZ4))
            {
                return false;
            }

            distance = this.getValueOfVariables(this.value1).baseValue;

            return dynamicCrossProfileFunctions._Instance.getPointByElongationToLine(rPY1, rPZ1, rPY2, rPZ2, rPY3, rPZ3, rPY4, rPZ4, distance, out this.y, out this.z);
        }

        /// <summary>
        /// Extends the line from reference point 1 through reference point 2 toward reference point
        /// 3, which is passed to the helper as the target point.
        /// </summary>
        private bool calculateElongationToPoint()
        {
            double rPY1 = 0, rPZ1 = 0;
            double rPY2 = 0, rPZ2 = 0;
            double horY = 0, horZ = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out rPY1, out rPZ1))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(2, out rPY2, out rPZ2))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(3, out horY, out horZ))
            {
                return false;
            }

            return dynamicCrossProfileFunctions._Instance.getPointByElongationToPoint(rPY1, rPZ1, rPY2, rPZ2, horY, horZ, out this.y, out this.z);
        }

        /// <summary>
        /// Extends the line from reference point 1 through reference point 2 until it reaches the
        /// horizon with code cutHorizonID, at the stored cut location.
        /// </summary>
        private bool calculateElongationToHorizon()
        {
            double rPY1 = 0, rPZ1 = 0;
            double rPY2 = 0, rPZ2 = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out rPY1, out rPZ1))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(2, out rPY2, out rPZ2))
            {
                return false;
            }

            return dynamicCrossProfileFunctions._Instance.getPointByElongationToHZ(rPY1, rPZ1, rPY2, rPZ2, this.cutHorizonID, this.cutLocation, out this.y, out this.z);
        }

        /// <summary>
        /// Intersects two lines, one starting at reference point 1 and one at a second start point.
        /// The flags decide where the lines' second points come from. Every branch ends in
        /// getPointByTwoSlopes, and its result is not checked.
        /// </summary>
        private bool calculateSP_2_Neigungen(bool calcFourthPoint, bool calcTwoPoints)
        {
            double refPY1 = 0, refPZ1 = 0;
            double refSP1Y = 0, refSP1Z = 0;
            double refSP2Y = 0, refSP2Z = 0;
            double refSP3Y = 0, refSP3Z = 0;
            double slope1 = 0, slope2 = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out refPY1, out refPZ1))
            {
                return false;
            }

            // With two points, each line gets an auxiliary end 100 away along its own slope:
            // value1 with unit1 from point 1, and value3 with unit2 from point 2. slope1 and
            // slope2 stay 0 in this branch, so the line directions come only from these auxiliary
            // points.
            if (calcTwoPoints)
            {
                if (!this.getCoordinatesOfReferencePoint(2, out refSP2Y, out refSP2Z))
                {
                    return false;
                }

                double firstSlope = this.getValueOfVariables(this.value1).baseValue;
                firstSlope = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(firstSlope, this.unit1);
                bool success = dynamicCrossProfileFunctions._Instance.getPointPolar(refPY1, refPZ1, 100d, firstSlope, out refSP1Y, out refSP1Z);

                double secondSlope = this.getValueOfVariables(this.value3).baseValue;
                secondSlope = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(secondSlope, this.unit2);
                success = dynamicCrossProfileFunctions._Instance.getPointPolar(refSP2Y, refSP2Z, 100d, secondSlope, out refSP3Y, out refSP3Z);
            }
            else
            {
                // Without the two-point mode, reference points 2 and 3 are the second point of
                // line one and the start of line two.
                if (!this.getCoordinatesOfReferencePoint(2, out refSP1Y, out refSP1Z))
                {
                    return false;
                }
                if (!this.getCoordinatesOfReferencePoint(3, out refSP2Y, out refSP2Z))
                {
                    return false;
                }

                //Hilfspunkt 1 berechnen
                if (!calcFourthPoint)
                {
                    if (!this.getCoordinatesOfReferencePoint(4, out refSP3Y, out refSP3Z))
                    {
                        return false;
                    }
                }
                else
                {
                    // SP_Neigung_polar builds the end of line two 100 away from reference point 3,
                    // along the slope in value2, negated for links. Otherwise reference point 4
                    // supplies that end.
                    double slope = getValueOfVariables(this.value2).baseValue;
                    slope = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(slope, unit1);
                    if (side == (GARVOTOR_profileSide.links))
                    {
                        slope = -1 * slope;
                    }
                    bool success = dynamicCrossProfileFunctions._Instance.getPointPolar(refSP2Y, refSP2Z, 100, slope, out refSP3Y, out refSP3Z);
                }

                // The slopes in value1 and value3 are resolved but not converted to angles before
                // being passed on.
                slope1 = this.getValueOfVariables(this.value1).baseValue;
                slope2 = this.getValueOfVariables(this.value3).baseValue;
            }

            //Konstruktion berechnen
            dynamicCrossProfileFunctions._Instance.getPointByTwoSlopes(refPY1, refPZ1, refSP1Y, refSP1Z, refSP2Y, refSP2Z, refSP3Y, refSP3Z, slope1, slope2, out this.y, out this.z, this.isV5Calculation);
            return true;
        }

        /// <summary>
        /// Drops a vertical from reference point 1 onto the horizon cutHorizonID, using the
        /// horizon's height at the reference axis distance. y is shifted 1 mm to the chosen side,
        /// so the point does not share its axis distance with the reference point; for example,
        /// reference y 4.0 on links gives 3.999.
        /// </summary>
        public bool calculatePerpendicualarToHorizon()
        {
            double refPY = 0, refPZ = 0;
            double cutHorZ = 0;
            GARVOTOR_Horizon cutHor;
            if (!this.getCoordinatesOfReferencePoint(1, out refPY, out refPZ))
            {
                return false;
            }

            // A null horizon ends the calculation with false and no error entry from this method.
            cutHor = dynamicCrossProfile._Instance.getHorizonByKZ(this.cutHorizonID,true);

           
            if (cutHor == null)
            {
                return false;
            }
            cutHorZ = cutHor.getElevationAtAxisDistance(refPY);

            this.z = cutHorZ;
            if (this.side == GARVOTOR_profileSide.links)
            {
                this.y = refPY - 0.001;
            }
            else
            {
                this.y = refPY + 0.001;
            }

            return true;
        }

        /// <summary>
        /// Casts a ray of length 100 from reference point 1 along the side-adjusted slope, then
        /// replaces y and z with the ray's intersection with horizon cutHorizonID. The temporary
        /// ray end is stored in y and z first and read back as endPoint.
        /// </summary>
        public bool calculatePolarHorizon()
        {
            double refY = 0, refZ = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out refY, out refZ))
            {
                return false;
            }

            double slope = this.getValueOfVariables(this.value2).baseValue;
            myPoint.slope = slope;
            myPoint.hasSolpe = true;
            slope = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(slope, this.unit1);
            if (side == GARVOTOR_profileSide.links)
            {
                slope = slope * -1;
            }
            // Left sides negate the angle before the ray is built, as in the other polar routines.
            dynamicCrossProfileFunctions._Instance.getPointPolar(refY, refZ, 100, slope, out y, out z);
            GeoPoint startPoint = new GeoPoint(refY, refZ);
            GeoPoint endPoint = new GeoPoint(this.y, this.z);
            GARVOTOR_Horizon cutHor = dynamicCrossProfile._Instance.getHorizonByKZ(this.cutHorizonID,true);

            if (cutHor == null)
            {
                return false;
            }

            // The side is passed to the horizon's intersection search. Its boolean result becomes
            // the method's result, and it writes y and z.
            return cutHor.findIntersectToHorizon(startPoint, endPoint, true, true, side, out y, out z);
        }

        /// <summary>
        /// Casts a polar ray from reference point 1 and extends it to a line parallel to the one
        /// from reference point 3 to reference point 4, offset by the distance in value1.
        /// </summary>
        public bool calculatePolarLineCut()
        {
            double initY = 0, initZ = 0;
            double rPY1 = 0, rPZ1 = 0;
            double rPY2 = 0, rPZ2 = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out initY, out initZ))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(3, out rPY1, out rPZ1))
            {
                return false;
            }
            if (!this.getCoordinatesOfReferencePoint(4, out rPY2, out rPZ2))
            {
                return false;
            }

            double distance = this.getValueOfVariables(this.value1).baseValue;
            double slope = this.getValueOfVariables(this.value2).baseValue;
            myPoint.slope = slope;
            myPoint.hasSolpe = true;
            slope = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(slope, this.unit1);

            if (this.side == GARVOTOR_profileSide.links)
            {
                slope = slope * -1;
            }
            // The temporary ray end of length 100 is stored in y and z and then copied into
            // polarPoint2, before the final call overwrites y and z.
            if (!dynamicCrossProfileFunctions._Instance.getPointPolar(initY, initZ, 100d, slope, out this.y, out this.z))
            {
                return false;

            }

            GeoPoint polarPoint2 = new GeoPoint(this.y, this.z);

            GeoPoint parLine1 = new GeoPoint();
            GeoPoint parLine2 = new GeoPoint();

            GeoPoint point1 = new GeoPoint(rPY1, rPZ1);
            GeoPoint point2 = new GeoPoint(rPY2, rPZ2);

            // parLine1 and parLine2 are passed in as new points and then used as the parallel
            // line's ends, so CalculateParallelLine is expected to fill these objects in place.
            this.geo.CalculateParallelLine(point1, point2, parLine1, parLine2, distance);

            return dynamicCrossProfileFunctions._Instance.getPointByElongationToLine(initY, initZ, polarPoint2.X, polarPoint2.Y, parLine1.X, parLine1.Y, parLine2.X, parLine2.Y, out this.y, out this.z);
        }

        /// <summary>
        /// Builds a topsoil horizon with code topSoilKZ: it takes the part of the ground horizon
        /// between the profile's widest points, offsets it down by the station's topsoil thickness,
        /// trims it back to the ground horizon's ends and registers the result with the profile. It
        /// also sets actStation, which later calculations and preview use.
        /// </summary>
        public bool calcTopSoilCut(int topSoilKZ, double station)
        {
            bool isSuccess = false;
            actStation  = station;
            // Code 0 is rejected with an error entry. A code that is a DGM horizon counts as
            // success without building anything.
            if (topSoilKZ == 0)
            {
                this.myPoint.addError("Der Oberbodenhorizont ist 0. Erwartet wird eine vergebene Kennziffer (nicht 0).");
                return false;
            }
            if (horizonTools._Instance.isDGMHorizon(topSoilKZ))
            {
                return true;
            }

            string error;
            double leftLimit, rightLimit;
            string remark = "";
            if (!dynamicCrossProfile._Instance.getWidestPoints(out leftLimit, out rightLimit))
            {
                return false;
            }

            GARVOTOR_Horizon actualGroundHor;
            // A failed ground horizon lookup only adds the error. The work continues when a
            // horizon object was still returned, and otherwise the method returns false.
            if (!dynamicCrossProfile._Instance.getGroundHorizon(out actualGroundHor, out error))
            {
                myPoint.addError(error);
            }

            if (actualGroundHor != null)
            {
                // The limits move 1 mm inward on each side, for example widest points -12.5 and
                // 13.0 become -12.499 and 12.999, before the part is cut. A null part returns
                // false.
                GARVOTOR_Horizon resultHor = actualGroundHor.getPartOfHorizon(leftLimit + 0.001, rightLimit - 0.001, out remark);
                if (resultHor == null)
                {
                    return isSuccess;
                }
                resultHor._HorizonKZ = topSoilKZ;
                double topSoilThickness = dynamicCrossProfile._Instance.getTopSoilThickness(this.actStation);

                GeometrieManager.GeoObjectPolyline topSoilCut = resultHor.createPolylineFromHorizon("").polyLine;
                // The horizon polyline is offset by the negated topsoil thickness to form the cut
                // line.
                topSoilCut = topSoilCut.CreateParallel(-1 * topSoilThickness);

                double rightEnd = resultHor._ListOfHorizonPointsSortet[resultHor._ListOfHorizonPointsSortet.Count - 1].y;
                double leftEnd = resultHor._ListOfHorizonPointsSortet[0].y;

                GeometrieManager.GeoToolIntersectionPoint start = null, end = null;
                GeometrieManager.GeoToolIntersection toolInter = new GeometrieManager.GeoToolIntersection();
                toolInter.Clear();
                toolInter.CurrentPerformMode = GeometrieManager.GeoToolIntersection.PerformMode.AllPoints;
                // A line running 100 straight down from the first horizon point is intersected
                // with the first segment of the offset line. The first cut point becomes the new
                // start, and if there is no cut the start stays as offset. The next block does the
                // same at the last point with the last segment.
                toolInter.SetData(new GeoLine(resultHor._ListOfHorizonPointsSortet[0].y,
                                                        resultHor._ListOfHorizonPointsSortet[0].z,
                                                        resultHor._ListOfHorizonPointsSortet[0].y,
                                                        resultHor._ListOfHorizonPointsSortet[0].z - 100),
                                  new GeoLine(topSoilCut.PL[0].X,
                                                        topSoilCut.PL[0].Y,
                                                        topSoilCut.PL[1].X,
                                                        topSoilCut.PL[1].Y));
                bool anyIntersecFirsttPoint = toolInter.Perform();
                if (toolInter.GetCutCount() > 0)
                {
                    start = toolInter.GetCutPoint(0);
                }



                toolInter.Clear();
                toolInter.CurrentPerformMode = GeometrieManager.GeoToolIntersection.PerformMode.AllPoints;
                toolInter.SetData(new GeoLine(resultHor._ListOfHorizonPointsSortet[resultHor._ListOfHorizonPointsSortet.Count - 1].y,
                                                        resultHor._ListOfHorizonPointsSortet[resultHor._ListOfHorizonPointsSortet.Count - 1].z,
                                                        resultHor._ListOfHorizonPointsSortet[resultHor._ListOfHorizonPointsSortet.Count - 1].y,
                                                        resultHor._ListOfHorizonPointsSortet[resultHor._ListOfHorizonPointsSortet.Count - 1].z - 100),
                                 new GeoLine(topSoilCut.PL[topSoilCut.PL.Count - 2].X,
                                                        topSoilCut.PL[topSoilCut.PL.Count - 2].Y,
                                                        topSoilCut.PL[topSoilCut.PL.Count - 1].X,
                                                        topSoilCut.PL[topSoilCut.PL.Count - 1].Y));


                bool anyIntersecLasttPoint = toolInter.Perform();
                if (toolInter.GetCutCount() > 0)
                {
                    end = toolInter.GetCutPoint(0);
                }
                // Interior vertices outside the horizon's y range are removed, walking backward so
                // removals do not shift indices still to be visited. Indices 0, 1 and the last
                // vertex are never removed here.
                for (int i = topSoilCut.PL.Count - 2; i > 1; i--)
                {
                    if (topSoilCut.PL[i].X > rightEnd)
                    {
                        bool removed = topSoilCut.PL.Remove(topSoilCut.PL[i]);
                        continue;
                    }
                    if (topSoilCut.PL[i].X < leftEnd)
                    {
                        topSoilCut.PL.Remove(topSoilCut.PL[i]);
                        continue;
                    }

                }
                // The ends snap to the vertical intersections where one was found.
                if (start != null)
                {
                    topSoilCut.PL[0].X = ((GeoPoint)start).X;
                    topSoilCut.PL[0].Y = ((GeoPoint)start).Y;
                }
                if (end != null)
                {
                    topSoilCut.PL[topSoilCut.PL.Count - 1].X = ((GeoPoint)end).X;
                    topSoilCut.PL[topSoilCut.PL.Count - 1].Y = ((GeoPoint)end).Y;
                }
                // The horizon's sorted points are replaced by the trimmed polyline. It is then
                // closed against the ground horizon, its dictionary heights are rounded to three
                // decimals, it is named from its code and it is added to the profile.
                resultHor._ListOfHorizonPointsSortet.Clear();
                foreach (GeoPoint geoPoint in topSoilCut.PL)
                {
                    resultHor._ListOfHorizonPointsSortet.Add(new GARVOTOR_HorizonPoint(geoPoint.X, geoPoint.Y));
                }

                resultHor.closeToSecondHorizon(actualGroundHor);
                foreach (GARVOTOR_HorizonPoint point in resultHor._DictOfHorizonPoints.Values)
                {
                    point.z = Math.Round(point.z, 3);
                }
                resultHor.HorizonName = horizonTools._Instance.getHorizonNameAsStringByKZ(resultHor._HorizonKZ);
                dynamicCrossProfile._Instance.addHorizon(resultHor);
                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// Places a shoulder point from reference point 1, using the high or deep track width and
        /// slope chosen by which pavement edge (reference points 2 and 3) is higher and by the
        /// side. An optional offset first moves the start point down a 1:2 slope.
        /// </summary>
        private bool calculateBankett()
        {
            double refP1Y = 0, refP1Z = 0;
            double refP2Y = 0, refP2Z = 0;
            double refP3Y = 0, refP3Z = 0;
            double rightPavementZ = 0;
            double offset = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out refP1Y, out refP1Z))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(2, out refP2Y, out refP2Z))
            {
                return false;
            }

            if (!this.getCoordinatesOfReferencePoint(3, out refP3Y, out refP3Z))
            {
                return false;
            }

            // An empty offset slot means no offset, rather than a failed lookup.
            if (this.value5 != "")
            {
                offset = this.getValueOfVariables(this.value5).baseValue;
            }
            GeoPoint betPoint = new GeoPoint(refP1Y, refP1Z);
            // -atan(0.5) is the 1:2 downward direction to the right. For links it becomes π +
            // atan(0.5), which points down to the left. Offsets up to 0.0001 are treated as none,
            // and the start point stays at reference point 1.
            double newSlope = -1 * Math.Atan(0.5);
            double betweenValue = 0;
            if (offset > 0.0001)
            {
                GeoPoint dummyPoint = new GeoPoint();
                dummyPoint.X = refP1Y;
                dummyPoint.Y = refP1Z;
                if (this.side == GARVOTOR_profileSide.links)
                {
                    newSlope = Math.PI + Math.Atan(0.5);
                }
                bool success = this.geo.CalculatePointVector(dummyPoint, offset, newSlope, ref betPoint);
                this.addSecPoint(this.myPoint._Name + "_offset", betPoint.X, betPoint.Y, this.myPoint._HorizonKZ);
            }
            // If the left edge (reference point 2) is higher, links uses the high track and the
            // right side the deep track. If the right edge is higher, the choice is reversed.
            // Equal heights use the deep track.
            if (refP2Z > refP3Z)
            {
                if (this.side == GARVOTOR_profileSide.links)
                {
                    this.getHighLaneVal(ref rightPavementZ, ref betweenValue);
                }
                else
                {
                    this.getDeepLaneVal(ref rightPavementZ, ref betweenValue);
                }
            }
            else if (refP2Z < refP3Z)
            {
                if (this.side == GARVOTOR_profileSide.links)
                {
                    this.getDeepLaneVal(ref rightPavementZ, ref betweenValue);
                }
                else
                {
                    this.getHighLaneVal(ref rightPavementZ, ref betweenValue);
                }
            }
            else
            {
                if (Math.Abs(refP2Z - refP3Z) < 0.0001)
                {
                    this.getDeepLaneVal(ref rightPavementZ, ref betweenValue);
                }
            }

            // The side-adjusted slope is already negated inside the lane helpers, and here the
            // width is negated for links too.
            if (this.side == GARVOTOR_profileSide.links)
            {
                betweenValue = betweenValue * -1;
            }

            double tempBetweenVal = betweenValue;



            // The horizontal share of the offset is taken off the width, so the shoulder end stays
            // at the same axis distance from the reference point. For example, on the right side,
            // width 1.5 and offset 1 give cos(-atan 0.5) ≈ 0.894 and a remaining width of 0.606.
            // On links, cos is negative, so -1.5 becomes -0.606.
            if (offset > 0.0001)
            {
                double distance = Math.Cos(newSlope) * offset;

                if (this.side == GARVOTOR_profileSide.links)
                {
                    tempBetweenVal = betweenValue - distance;
                }
                else
                {
                    tempBetweenVal = betweenValue - distance;
                }
            }

            // With the option cleared, the point is measured from the offset point with the
            // reduced width. With it set, the point is measured from reference point 1 with the
            // full width, and any offset secondary point added above remains in the list.
            if (!this._ConstructionOption)
            {
                dynamicCrossProfileFunctions._Instance.getPointPolarAxisDist(betPoint.X, betPoint.Y, rightPavementZ, tempBetweenVal, false, out this.y, out this.z);
            }
            else
            {
                dynamicCrossProfileFunctions._Instance.getPointPolarAxisDist(refP1Y, refP1Z, rightPavementZ, betweenValue, false, out this.y, out this.z);
            }
            return true;
        }

        /// <summary>
        /// Reads the high track width from value1 and its slope from value2, and converts the slope
        /// to a side-adjusted angle with unit1. The results are returned through the ref
        /// parameters.
        /// </summary>
        private void getHighLaneVal(ref double slope, ref double dist)
        {
            dist = this.getValueOfVariables(this.value1).baseValue;
            slope = this.getValueOfVariables(this.value2).baseValue;
            slope = this.getSlopeAsRadWithSide(slope, this.unit1);
        }

        /// <summary>
        /// The deep track counterpart of getHighLaneVal, reading value3 and value4 with the same
        /// unit1.
        /// </summary>
        private void getDeepLaneVal(ref double slope, ref double dist)
        {
            dist = this.getValueOfVariables(this.value3).baseValue;
            slope = this.getValueOfVariables(this.value4).baseValue;
            slope = this.getSlopeAsRadWithSide(slope, this.unit1);
        }

        /// <summary>
        /// Builds a parallel to the horizon between reference points 1 and 2, extends its ends by
        /// the slopes times the thickness, and makes the last vertex the main point and all earlier
        /// vertices secondary points.
        /// </summary>
        private bool calculateParallel(GARVOTOR_parallelType pType)
        {
            double thickness = getValueOfVariables(this.value1).baseValue;
            double slopeLeft = getValueOfVariables(this.value2).baseValue;
            double slopeRight = getValueOfVariables(this.value3).baseValue;
            GeometrieManager.GeoObjectPolyline polyLine = dynamicCrossProfileFunctions._Instance.parallelHorizon(this.refPointName1, this.refPointName2, thickness, slopeLeft, slopeRight, pType);


            if (polyLine == null)
            {
                return false;
            }

            if (polyLine.PL.Count == 0)
            {
                return false;
            }



            // The extension is |slope × thickness|, for example slope 1.5 and thickness 0.5 extend
            // that end by 0.75. A zero slope leaves that end unchanged.
            double extendLeft = Math.Abs(slopeLeft * thickness);
            double extendRight = Math.Abs(slopeRight * thickness);

            this.extendLine(ref polyLine, extendLeft, extendRight);


            // The point is written through the _Y/_Z setters, which store the value unrounded.
            this._Y = polyLine.PL.Last().X;
            this._Z = polyLine.PL.Last().Y;
            int cnt;
            // Vertices get the names P1 to P(n-1) with the parent's horizon code. The last vertex
            // is not added, because it is the construction point itself.
            for (int i = 0; i < polyLine.PL.Count - 1; i++)
            {
                cnt = i + 1;
                this.addSecPoint(this.myPoint._Name + "_P" + cnt.ToString(), polyLine.PL[i].X, polyLine.PL[i].Y, this.myPoint._HorizonKZ);
            }
            return true;
        }

        /// <summary>
        /// LineChangeLength is asked to lengthen the first segment at its start and the last
        /// segment at its end. pointQty is the index of the last vertex.
        /// </summary>
        private void extendLine(ref GeoObjectPolyline polyLinePar, double extendLeft, double extendRight)
        {
            GeoPoint startPoint = new GeoPoint();
            GeoPoint endPoint = new GeoPoint();
            int pointQty = polyLinePar.PL.Count - 1;
            if (extendLeft > 0)
            {
                startPoint = polyLinePar.PL[0];
                endPoint = polyLinePar.PL[1];

                bool success = this.geo.LineChangeLength(ref startPoint, ref endPoint, extendLeft, 0);
            }
            if (extendRight > 0)
            {
                startPoint = polyLinePar.PL[pointQty - 1];
                endPoint = polyLinePar.PL[pointQty];

                bool success = this.geo.LineChangeLength(ref startPoint, ref endPoint, 0, extendRight);
            }
        }

        /// <summary>
        /// Builds a rounded trough of the given width from reference point 1: a chord from the
        /// reference to reference + width at the same height, with its lowest point at the
        /// midpoint, depth below. For example, a reference at (10, 100), width 4 and depth 1 on the
        /// right side give (10, 100), (12, 99) and (14, 100), and the main point is (14, 100).
        /// </summary>
        private bool calculateRoundedPitch()
        {
            double refPY = 0, refPZ = 0;

            //Breite
            double width = (getValueOfVariables(this.value1).baseValue);
            if (this.side == GARVOTOR_profileSide.links)
            {
                width = width * -1;
            }
            //Tiefe
            double depth = getValueOfVariables(this.value2).baseValue;

            // The depth may not exceed 49.9 % of the width. For a width of 4 the limit is 1.996,
            // and a larger depth adds an error entry and returns false.
            if (depth > Math.Abs(width * 0.499))
            {
                this.myPoint.addError(this.actStation, "Die maximale Tiefe einer gerundeten Mulde, bei Breite" + string.Format("{0:f3}",width*0.499) +" beträg 49,9% der Breite", "", "Die Raumekonstruktion übernimmt die Breite bzw. Tiefe der vorherigen Konstruktion");
                return false;
            }

            double thickness = 0;
            // An empty thickness slot means no topsoil layer, rather than a lookup error.
            if (this.value3 != "")
            {
                thickness = getValueOfVariables(this.value3).baseValue;
            }

            if (!this.getCoordinatesOfReferencePoint(1, out refPY, out refPZ))
            {
                return false;
            }

            GeoPoint outerPoint = new GeoPoint();
            GeoPoint newPoint1 = new GeoPoint();
            GeoPoint newPoint2 = new GeoPoint();
            GeoPoint newPoint3 = new GeoPoint();

            newPoint1.X = refPY;
            newPoint1.Y = refPZ;
            newPoint3.X = refPY + width;
            newPoint3.Y = refPZ;

            newPoint2.X = ((newPoint1.X + newPoint3.X) / 2);
            newPoint2.Y = (refPZ - depth);

            // CalculateCavityPoints receives the side as the enum's name, for example "links",
            // along with the value 8 as its last argument.
            ArrayList cavityLinePoints = this.geo.CalculateCavityPoints(newPoint1, newPoint2, newPoint3, ref outerPoint, this.side.ToString(), 8);

            GeoPoint secPoint = null;
            // The first and last curve points are skipped, because they coincide with the
            // reference point and the main point.
            for (int i = 1; i < cavityLinePoints.Count - 1; i++)
            {
                secPoint = (GeoPoint)cavityLinePoints[i];
                this.addSecPoint(this.myPoint._Name + "_P" + i.ToString(), secPoint.X, secPoint.Y, this.myPoint._HorizonKZ);
            }
            this._Y = newPoint3.X;
            this._Z = newPoint3.Y;


            // A topsoil layer is added only for thicknesses above 1 mm in absolute value. links
            // keeps the thickness positive and uses the mubolo code, while the right side negates
            // it and uses murelo, so the parallel falls on the matching side of the curve.
            if (Math.Abs(thickness) > 0.001)
            {
                int topSoilKZ = 0;
                if (this.side == GARVOTOR_profileSide.links)
                {
                    topSoilKZ = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.mubolo);

                }
                else
                {
                    thickness = thickness * -1;
                    topSoilKZ = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.murelo);
                }
                GeoObjectPolyline polyLine = new GeoObjectPolyline();
                GeoObjectPolyline parLine;
                foreach (object item in cavityLinePoints)
                {
                    polyLine.AddPoint((GeoPoint)item);
                }
                if (polyLine.PL.Count > 1)
                {


                    // Every point of the offset curve is added with the topsoil code. Numbering
                    // restarts at P1, so these names repeat the curve points' names and differ
                    // only by horizon code.
                    parLine = polyLine.CreateParallel(thickness);
                    int count = 0;
                    foreach (GeoPoint point in parLine.PL)
                    {
                        count++;
                        this.addSecPoint(this.myPoint._Name + "_P" + count.ToString(), point.X, point.Y, topSoilKZ);
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Builds a trapezoid ditch from reference point 1: two bottom corners at depth, then the
        /// far top edge as the main point. For example, a reference at (10, 100), top width 6,
        /// bottom width 2 and depth 1 on the right side give (12, 99), (14, 99) and the main point
        /// (16, 100). On links the same values give (8, 99), (6, 99) and (4, 100).
        /// </summary>
        private bool calculatePitch()
        {
            double refPY = 0, refPZ = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out refPY, out refPZ))
            {
                return false;
            }

            double widthTop = this.getValueOfVariables(this.value1).baseValue;
            double widthBottom = this.getValueOfVariables(this.value2).baseValue;

            // The bottom width is centred under the top width, so each side slope covers (top -
            // bottom) / 2 horizontally.
            double xCorBott1 = (widthTop - widthBottom) / 2;
            GeoPoint secPoint1, secPoint2;
            GeoPoint outerPointXcor = new GeoPoint();
            GeoPoint refPoint = new GeoPoint(refPY, refPZ);

            double thickness = 0;
            if (this.value4 != "")
            {
                thickness = this.getValueOfVariables(this.value4).baseValue;
            }

            if (this.side == GARVOTOR_profileSide.links)
            {
                widthTop = widthTop * -1;
                xCorBott1 = xCorBott1 * -1;
                widthBottom = widthBottom * -1;
            }
            double depth = this.getValueOfVariables(this.value3).baseValue;
            secPoint1 = new GeoPoint(refPY + xCorBott1, refPZ - depth);
            secPoint2 = new GeoPoint(refPY + xCorBott1 + widthBottom, refPZ - depth);
            this.addSecPoint(this.myPoint._Name + "_P1", secPoint1.X, secPoint1.Y, this.myPoint._HorizonKZ);
            this.addSecPoint(this.myPoint._Name + "_P2", secPoint2.X, secPoint2.Y, this.myPoint._HorizonKZ);


            this.y = refPY + widthTop;
            this.z = refPZ;

            outerPointXcor.X = this.y;
            outerPointXcor.Y = this.z;

            // The same topsoil rule as for the rounded trough applies, using the polyline
            // reference, bottom corners and outer point, with numbering restarting at P1.
            if (Math.Abs(thickness) > 0.001)
            {
                int topSoilKZ = 0;
                if (this.side == GARVOTOR_profileSide.links)
                {
                    topSoilKZ = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.mubolo);

                }
                else
                {
                    thickness = thickness * -1;
                    topSoilKZ = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.murelo);
                }
                GeoObjectPolyline polyLine = new GeoObjectPolyline();
                GeoObjectPolyline parLine;
                polyLine.AddPoint(refPoint);
                polyLine.AddPoint(secPoint1);
                polyLine.AddPoint(secPoint2);
                polyLine.AddPoint(outerPointXcor);
                if (polyLine.PL.Count > 1)
                {


                    parLine = polyLine.CreateParallel(thickness);
                    int count = 0;
                    foreach (GeoPoint point in parLine.PL)
                    {
                        count++;
                        this.addSecPoint(this.myPoint._Name + "_P" + count.ToString(), point.X, point.Y, topSoilKZ);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a station-dependent value named in value2 and uses its baseValue as y and its
        /// height as z. No reference point is involved.
        /// </summary>
        private bool calculateLine3D()
        {
            bool hasValue;
            garvotor_varValue val = dynamicCrossProfile._Instance.getValueAtStation(this.value2, this.actStation, out hasValue);
            if (hasValue)
            {
                this.y = val.baseValue;
                this.z = val.height;
            }
            else
            {
                this.myPoint.addError("Der Wert von " + this.value2 + " konnte nicht gefunden werden.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs a slope from reference point 1 to a cut horizon. For the horizon with code 100 it
        /// also adds a digging point on the ground horizon. For other horizons it adds intermediate
        /// slope points and, when a planum exists and a topsoil thickness is given, several topsoil
        /// boundary points that depend on how the slope meets the horizon.
        /// </summary>
        private bool calculateSlope(bool isRASQ)
        {
            double refP1Y = 0, refP1Z = 0;

            if (!this.getCoordinatesOfReferencePoint(1, out refP1Y, out refP1Z))
            {
                return false;
            }
            string error;
            GARVOTOR_relationToHorizon rel2hor;
            double slope = this.getValueOfVariables(this.value2).baseValue;
            slope = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(slope, this.unit1);
            double diggingPointY = 0;
            double diggingPointZ = 0;
            GARVOTOR_Horizon horizon = null;
            // A topsoil code is replaced by the profile's total topsoil underside horizon, and any
            // other code is looked up directly.
            if (horizonTools._Instance.isHorizonTopSoil(this.cutHorizonID))
            {
                horizon = dynamicCrossProfile._Instance.ukMuboTotalHorizon;
            }
            else
            {
                horizon = dynamicCrossProfile._Instance.getHorizonByKZ(cutHorizonID,true);
            }
            if (horizon == null)
            {
                return false;
            }

            List<GARVOTOR_secondaryPoint> sics;
            // For code 100 the slope targets the total topsoil underside horizon. A vertical from
            // the slope foot upward is then intersected with the ground horizon, and that point,
            // shifted 1 mm outward (minus on links, plus on the right), becomes the _Digging
            // secondary point.
            if (horizon._HorizonKZ == 100)
            {
                bool success = dynamicCrossProfileFunctions._Instance.getSlopePoint(refP1Y, refP1Z, dynamicCrossProfile._Instance.ukMuboTotalHorizon, this.side, ref slope, isRASQ, this.isRounded, out this.y, out this.z, out rel2hor, out sics);
                if (!success)
                {
                    return false;
                }
                GeoPoint startPoint = new GeoPoint(this.y, this.z);
                GeoPoint endPoint = new GeoPoint(this.y, this.z+100);
                GARVOTOR_Horizon gHorizon;
                if (!dynamicCrossProfile._Instance.getGroundHorizon(out gHorizon, out error))
                {
                    this.myPoint.addError(error);
                }
                // Without a ground horizon only the error message is added and the point is not
                // calculated.
                if (gHorizon == null)
                {
                    return false;
                }
                // The intersection result is not checked, so on a miss the digging point takes
                // whatever the search wrote.
                bool success2 = gHorizon.findIntersectToHorizon(startPoint, endPoint, true, false, side, out diggingPointY, out diggingPointZ);
                if (this.side == GARVOTOR_profileSide.links)
                {
                    diggingPointY = diggingPointY - 0.001;
                }
                else
                {
                    diggingPointY = diggingPointY + 0.001;
                }
                this.addSecPoint(this.myPoint._Name + "_Digging", diggingPointY, diggingPointZ, this.myPoint._HorizonKZ);
            }
            else
            {
                // getSlopePoint may adjust slope through ref and reports the relation to the
                // horizon and any intermediate points in sics.
                bool success = dynamicCrossProfileFunctions._Instance.getSlopePoint(refP1Y, refP1Z, horizon, this.side, ref slope, isRASQ, this.isRounded, out this.y, out this.z, out rel2hor, out sics);
                if (!success)
                {
                    return false;
                }

                double topSoilThickness = 0;
                if (this.value3 != "")
                {
                    topSoilThickness = this.getValueOfVariables(this.value3).baseValue;
                }


                // All intermediate points except the last become P1 to P(n-1) with the parent's
                // horizon code, and the last one replaces the main point.
                if (sics != null)
                {
                    if (sics.Count > 0)
                    {
                        int cnt;
                        for (int i = 0; i < sics.Count - 1; i++)
                        {
                            cnt = i + 1;
                            sics[i]._PointName = this.myPoint._Name + "_P" + cnt.ToString();
                            sics[i].horizonKZ = this.myPoint._HorizonKZ;
                            this.addSecPoint(sics[i]);
                        }
                        this.y = sics.Last()._Y;
                        this.z = sics.Last()._Z;
                    }

                }


                // Topsoil points are built only when the profile has a planum and the thickness is
                // non-zero. The slope angle is turned a quarter turn toward the outside (plus for
                // links, minus for the right side), so the thickness can be stepped off
                // perpendicular to the slope from both the reference point and the slope foot.
                if (dynamicCrossProfile._Instance.hasPlanum() && topSoilThickness != 0)
                {
                    int topSoilKZ = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.topsoil);
                    int topSoilTempKZ = 0;
                    if (this.side == GARVOTOR_profileSide.links)
                    {
                        slope = slope + (Math.PI / 2);
                        topSoilTempKZ = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.mubolo);
                    }
                    else
                    {
                        slope = slope - (Math.PI / 2);
                        topSoilTempKZ = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.murelo);
                    }

                    GeoPoint refPoint = new GeoPoint(refP1Y, refP1Z);
                    GeoPoint innerPoint = new GeoPoint(this.y, this.z);
                    GeoPoint outerPoint1 = new GeoPoint();
                    GeoPoint outerPoint2 = new GeoPoint();

                    bool success1 = this.geo.CalculatePointVector(refPoint, topSoilThickness, slope, ref outerPoint1);
                    bool success2 = this.geo.CalculatePointVector(innerPoint, topSoilThickness, slope, ref outerPoint2);
                    // The offset slope line is lengthened by 10 at its outer end before any
                    // intersection with the topsoil side.
                    bool success3 = this.geo.LineChangeLength(ref outerPoint1, ref outerPoint2, 0, 10);

                    bool anyIntSec = false;
                    // The intersection with the topsoil side is tried only when no secondary
                    // points exist yet, so a slope that produced intermediate points skips it and
                    // anyIntSec stays false.
                    if (this.listOfSecondaryPoints.Count == 0)
                    {
                        anyIntSec = dynamicCrossProfileFunctions._Instance.getCutWithMuboSide(this.actStation, outerPoint1, outerPoint2, innerPoint, out diggingPointY, out diggingPointZ);
                    }

                    double uperTempHorY, uperTempHorZ;
                    // slope2 is the fixed direction used for the helper rays below: the 1:2 angle
                    // plus three quarter turns on links, and the 1:0.5 angle plus a half turn on
                    // the right side.
                    double slope2 = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(2, GARVOTOR_profileUnit.einsZuN);
                    if (this.side == GARVOTOR_profileSide.links)
                    {
                        slope2 = slope2 + (Math.PI + Math.PI / 2);
                    }
                    else
                    {
                        slope2 = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(0.5, GARVOTOR_profileUnit.einsZuN) + Math.PI;
                    }
                    // When the slope ends outside the horizon, the branches depend on whether the
                    // planum lies above the horizon. The P1 to P4 points here are placed in pairs
                    // at the same coordinates, one with the topsoil code and one with the
                    // side-specific code, so both horizons share that vertex. A non-empty error
                    // from the first check aborts with false.
                    if (rel2hor == GARVOTOR_relationToHorizon.outside)
                    {
                        bool isPlanumOverHor = dynamicCrossProfileFunctions._Instance.isPlanumOverHorizon(this.side, false, out error);
                        if (error != "")
                        {
                            dynamicCrossProfile._Instance.addError(error, "", "");
                            return false;
                        }
                        if (isPlanumOverHor)
                        {
                            if (dynamicCrossProfileFunctions._Instance.isPlanumOverHorizon(this.side, true, out error))
                            {

                                if (dynamicCrossProfileFunctions._Instance.getPlanumElongation(outerPoint1, outerPoint2, this.side, out uperTempHorY, out uperTempHorZ))
                                {
                                    this.addSecPoint(this.myPoint._Name + "_P1", uperTempHorY, uperTempHorZ, topSoilKZ);
                                    this.addSecPoint(this.myPoint._Name + "_P2", outerPoint1.X, outerPoint1.Y, topSoilTempKZ, true);

                                    if (anyIntSec)
                                    {
                                        this.addSecPoint(this.myPoint._Name + "_P3", diggingPointY, diggingPointZ, topSoilKZ, true);
                                        this.addSecPoint(this.myPoint._Name + "_P4", diggingPointY, diggingPointZ, topSoilTempKZ, true);
                                    }
                                }

                            }
                            else
                            {
                                // When the first check succeeds but the planum is not over the
                                // horizon on the second one, a vertical down by the station's
                                // topsoil thickness from the slope foot is extended to the planum.
                                // Only an intersection above the foot triggers the full set of
                                // points; otherwise only P1 is added.
                                GeoPoint nachsPoint = new GeoPoint(this.y, this.z - dynamicCrossProfile._Instance.getTopSoilThickness(this.actStation));
                                if (dynamicCrossProfileFunctions._Instance.getPlanumElongation(new GeoPoint(this.y, this.z), nachsPoint, this.side, out uperTempHorY, out uperTempHorZ))
                                {
                                    if (uperTempHorZ > this.z)
                                    {
                                        if (dynamicCrossProfileFunctions._Instance.getPlanumElongation(outerPoint1, outerPoint2, this.side, out uperTempHorY, out uperTempHorZ))
                                        {
                                            this.addSecPoint(this.myPoint._Name + "_P1", uperTempHorY, uperTempHorZ, topSoilKZ);
                                            this.addSecPoint(this.myPoint._Name + "_P2", outerPoint1.X, outerPoint1.Y, topSoilTempKZ, true);

                                            if (anyIntSec)
                                            {
                                                this.addSecPoint(this.myPoint._Name + "_P3", diggingPointY, diggingPointZ, topSoilKZ, true);
                                                this.addSecPoint(this.myPoint._Name + "_P4", diggingPointY, diggingPointZ, topSoilTempKZ, true);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.addSecPoint(this.myPoint._Name + "_P1", uperTempHorY, uperTempHorZ, topSoilKZ);
                                    }
                                }


                            }
                        }
                        else
                        {

                            // When the planum is not over the horizon, P3 sits 1 mm inside the
                            // slope foot (plus on links, minus on the right) and one topsoil
                            // thickness lower. P1 comes from extending the line from P3 to a point
                            // 100 from the reference point along slope2.
                            if (this.side == GARVOTOR_profileSide.links)
                            {
                                diggingPointY = this.y + 0.001;
                            }
                            else
                            {
                                diggingPointY = this.y - 0.001;
                            }
                            diggingPointZ = this.z - dynamicCrossProfile._Instance.getTopSoilThickness(this.actStation);
                            this.addSecPoint(this.myPoint._Name + "_P3", diggingPointY, diggingPointZ, topSoilKZ, true);
                            GeoPoint newOuterPoint = new GeoPoint();

                            bool success4 = GeoTool.Get().CalculatePointVector(refPoint, 100, slope2, ref newOuterPoint);
                            if (dynamicCrossProfileFunctions._Instance.getPlanumElongation(new GeoPoint(diggingPointY, diggingPointZ), newOuterPoint, this.side, out uperTempHorY, out uperTempHorZ))
                            {
                                this.addSecPoint(this.myPoint._Name + "_P1", uperTempHorY, uperTempHorZ, topSoilKZ);
                            }
                        }
                    }
                    else
                    {
                        // When the slope does not end outside the horizon, P1 is found along
                        // slope2 from the reference point, and P2 is added twice with the same
                        // name under the two codes when the topsoil side was hit.
                        GeoPoint newOuterPoint = new GeoPoint();
                        bool success4 = GeoTool.Get().CalculatePointVector(refPoint, 100, slope2, ref newOuterPoint);
                        if (dynamicCrossProfileFunctions._Instance.getPlanumElongation(refPoint, newOuterPoint, this.side, out uperTempHorY, out uperTempHorZ))
                        {

                            this.addSecPoint(this.myPoint._Name + "_P3", outerPoint1.X, outerPoint1.Y, topSoilKZ, true);

                            this.addSecPoint(this.myPoint._Name + "_P4", outerPoint1.X, outerPoint1.Y, topSoilTempKZ, true);
                            if (anyIntSec)
                            {
                                this.addSecPoint(this.myPoint._Name + "_P2", diggingPointY, diggingPointZ, topSoilKZ, true);
                                this.addSecPoint(this.myPoint._Name + "_P2", diggingPointY, diggingPointZ, topSoilTempKZ, true);
                            }
                            this.addSecPoint(this.myPoint._Name + "_P1", uperTempHorY, uperTempHorZ, topSoilKZ);
                        }
                    }
                    // The intermediate slope points without the last are offset by the topsoil
                    // thickness (positive on links, negative on the right). Each offset vertex is
                    // added once with the side code and once with the topsoil code, the second
                    // name ending in _2.
                    if (sics != null)
                    {
                        if (sics.Count > 0)
                        {
                            GeometrieManager.GeoObjectPolyline shape = new GeoObjectPolyline();
                            for (int i = 0; i < sics.Count - 1; i++)
                            {
                                GeoPoint point = shape.AddPoint(sics[i]._Y, sics[i]._Z);
                            }

                            GeometrieManager.GeoObjectPolyline parallel;
                            if (this.side == GARVOTOR_profileSide.links)
                            {
                                parallel = shape.CreateParallel(topSoilThickness);
                            }
                            else
                            {
                                parallel = shape.CreateParallel(topSoilThickness * -1);
                            }
                            int count = 1;
                            foreach (GeoPoint point in parallel.PL)
                            {
                                this.addSecPoint(this.myPoint._Name + "_P" + count.ToString(), point.X, point.Y, topSoilTempKZ);
                                this.addSecPoint(this.myPoint._Name + "_P" + count.ToString() + "_2", point.X, point.Y, topSoilKZ);
                                count++;
                            }
                            // Without an intersection on the topsoil side, P3 and P4 close the
                            // layer straight below the main point at one topsoil thickness.
                            if (!anyIntSec)
                            {
                                this.addSecPoint(this.myPoint._Name + "_P3", this.y, this.z - topSoilThickness, topSoilKZ, true);
                                this.addSecPoint(this.myPoint._Name + "_P4", this.y, this.z - topSoilThickness, topSoilTempKZ, true);
                            }

                        }
                    }



                }
            }
            return true;
        }

        /// <summary>
        /// Places the top of the frost protection layer at the edge of the Frostschutz horizon. It
        /// needs a non-zero horizon code on the parent, an existing Frostschutz horizon and a
        /// pavementSlopeType already set, which the planum constructions do during the same station
        /// run.
        /// </summary>
        public bool calculateOKFrostschutz()
        {
            if (this.myPoint._HorizonKZ == 0)
            {
                dynamicCrossProfile._Instance.addError("Der Oberkantenhorizont (OK-Frostschutz) muss ungleich 0 sein.", "", "");
                return false;
            }
            GARVOTOR_Horizon fssHor = (dynamicCrossProfile._Instance.getHorizonByKZ(horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.Frostschutz),true));

            if (fssHor == null)
            {
                dynamicCrossProfile._Instance.addError("Der zu berechnende Horizont ist 'null'.", "", "");
                return false;
            }
            if (dynamicCrossProfile._Instance.pavementSlopeType == dynamicCrossProfile.pavementSlopeTypes.undefined)
            {
                dynamicCrossProfile._Instance.addError("Die Art der Fahrbahnoberfläche konnte nicht ermittelt werden. Konstruktion kann nicht ausgeführt werden.", "", "");
                return false;
            }

            // A roof profile uses the point's own side. Otherwise the side flag passed to
            // calculateOkFssNormal is true when this side is the lower one, for example links
            // while rightHigh, and false when it is the higher one.
            if (dynamicCrossProfile._Instance.pavementSlopeType == dynamicCrossProfile.pavementSlopeTypes.roof)
            {
                bool success = this.calculateOkFssNormal(ref fssHor, this.side, true);



                return true;
            }
            else if ((this.side == GARVOTOR_profileSide.links))
            {
                if (dynamicCrossProfile._Instance.pavementSlopeType == dynamicCrossProfile.pavementSlopeTypes.leftHigh)
                {
                    bool success = this.calculateOkFssNormal(ref fssHor, GARVOTOR_profileSide.links, false);
                }
                else if (dynamicCrossProfile._Instance.pavementSlopeType == dynamicCrossProfile.pavementSlopeTypes.rightHigh)
                {
                    bool success = this.calculateOkFssNormal(ref fssHor, GARVOTOR_profileSide.links, true);

                }

            }
            else if (this.side == GARVOTOR_profileSide.rechts)
            {
                if (dynamicCrossProfile._Instance.pavementSlopeType == dynamicCrossProfile.pavementSlopeTypes.leftHigh)
                {
                    bool success = this.calculateOkFssNormal(ref fssHor, GARVOTOR_profileSide.rechts, true);

                }
                else if (dynamicCrossProfile._Instance.pavementSlopeType == dynamicCrossProfile.pavementSlopeTypes.rightHigh)
                {
                    bool success = this.calculateOkFssNormal(ref fssHor, GARVOTOR_profileSide.rechts, false);

                }
            }
            return true;
        }

        /// <summary>
        /// Extends the outermost Frostschutz segment 0.2 outward to give the main point, then casts
        /// a 1:1.5 ray from there toward the pavement horizon and stores the hit as secondary point
        /// _P1_ followed by the side name.
        /// </summary>
        private bool calculateOkFssNormal(ref GARVOTOR_Horizon fssHor, GARVOTOR_profileSide side, bool isZunge)
        {

            GeoPoint startPoint;
            GeoPoint endPoint;
            double distFrozenToMuboPointY;
            double distFrozenToMuboPointZ;
            double slopeOKFS = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian( 1.5, GARVOTOR_profileUnit.einsZuN);
            

            if (fssHor == null)
            {
                return false;
            }
            // At least two horizon points are needed to form the outer segment. The points are
            // sorted before the first two or last two are picked.
            if (fssHor._ListOfHorizonPointsSortet.Count < 2)
            {
                return false;
            }

            fssHor.sortHorizonPoints();
            // links uses the segment from the second point to the first and turns the ray angle by
            // a half turn. The right side uses the last two points and mirrors the angle as 2π
            // minus the slope.
            if (side == GARVOTOR_profileSide.links)
            {
                //verbindung zur FSS-Schulter
                #region MuboVerbindungFSSSchulter

                startPoint = new GeoPoint(fssHor._ListOfHorizonPointsSortet[1].y, fssHor._ListOfHorizonPointsSortet[1].z);
                endPoint = new GeoPoint(fssHor._ListOfHorizonPointsSortet[0].y, fssHor._ListOfHorizonPointsSortet[0].z);
                slopeOKFS = Math.PI + slopeOKFS;
                #endregion
            }
            else
            {
                //verbindung zur FSS-Schulter
                #region MuboVerbindungFSSSchulter

                startPoint = new GeoPoint(fssHor._ListOfHorizonPointsSortet[fssHor._ListOfHorizonPointsSortet.Count - 2].y,
                                           fssHor._ListOfHorizonPointsSortet[fssHor._ListOfHorizonPointsSortet.Count - 2].z);
                endPoint = new GeoPoint(
                    fssHor._ListOfHorizonPointsSortet[fssHor._ListOfHorizonPointsSortet.Count - 1].y,
                    fssHor._ListOfHorizonPointsSortet[fssHor._ListOfHorizonPointsSortet.Count - 1].z);
                slopeOKFS = Math.PI * 2 - slopeOKFS;
                #endregion
            }
            // The segment is lengthened only at its end, which is the outer horizon point, so y
            // and z land 0.2 beyond the shoulder along the segment direction.
            bool success = this.geo.LineChangeLength(ref startPoint, ref endPoint, 0, 0.2);
            this.y = endPoint.X;
            this.z = endPoint.Y;
            // The horizon found by the pavement type is the one the ray is intersected with, and a
            // missing horizon returns false after y and z are already set.
            int mubo = horizonTools._Instance.getHorizonKZbyType(GARVOTOR_horizonType.pavement);
            GARVOTOR_Horizon muboHorizon = dynamicCrossProfile._Instance.getHorizonByKZ(mubo,true);
            if (muboHorizon == null)
            {
                return false;
            }
            GeoPoint slopePoint = new GeoPoint();
            bool success2 = GeoTool.Get().CalculatePointVector(endPoint, 100, slopeOKFS, ref slopePoint);

            // The intersection result is not checked, and the secondary point takes whatever the
            // search wrote.
            muboHorizon.findIntersectToHorizon(endPoint, slopePoint, true, false, side, out distFrozenToMuboPointY, out distFrozenToMuboPointZ);
            this.addSecPoint(this.myPoint._Name + "_P1_" + side.ToString(), distFrozenToMuboPointY, distFrozenToMuboPointZ, this.myPoint._HorizonKZ);
            return true;
        }

        /// <summary>
        /// Builds the planum under the pavement between reference points 1 (left) and 2 (right). It
        /// lowers the pavement by the upper edge offset in value2 and enforces at least the minimum
        /// slope in value3, which is given in percent. The left outer point becomes the main point
        /// and the right one a secondary point. It also records the pavement slope type that
        /// calculateOKFrostschutz reads.
        /// </summary>
        private bool calculatePlanum()
        {
            double refXCoordinateA, refZA, refXCoordinateB, refZB;

            if (!getCoordinatesOfReferencePoint(1, out refXCoordinateA, out refZA))
            {
                return false;
            }

            if (!getCoordinatesOfReferencePoint(2, out refXCoordinateB, out refZB))
            {
                return false;
            }

            double outPPYLinks;
            double outPPZLinks;
            double leftRoofSlope = 0;
            double rightRoofSlope = 0;

            double refZUpperEdge = this.getValueOfVariables(this.value2).baseValue;
            double planumSlopeMax = this.getValueOfVariables(this.value3).baseValue; //in Prozent!
            planumSlopeMax = (planumSlopeMax / 100.0);

            double planumSlope = 0;
            GARVOTOR_secondaryPoint rightOuterPoint = new GARVOTOR_secondaryPoint(this.myPoint._HorizonKZ);

            // Equal axis distances would divide by zero, so a zero pavement width is reported and
            // the calculation stops.
            if (refXCoordinateB - refXCoordinateA != 0)
            {
                planumSlope = (refZB - refZA) / (refXCoordinateB - refXCoordinateA);
            }
            else
            {
                this.myPoint.addError(this.actStation, "Die Breite der Fahrbahndecke in dem angegebenen Konstruktionspunkte ist 0m");
                return false;
            }

            double calculatedSlope = 0;
            // Slopes flatter than the minimum are raised to the minimum while keeping their
            // direction. A perfectly flat pavement has Math.Sign 0 and gets the positive minimum.
            // For example, (-3, 100.06) to (3, 99.94) is a slope of -0.02, which a 2.5 % minimum
            // raises to -0.025.
            if (Math.Abs(planumSlope) < Math.Abs(planumSlopeMax))
            {
                calculatedSlope = planumSlopeMax * Math.Sign(planumSlope);
                if (calculatedSlope == 0)
                {
                    calculatedSlope = planumSlopeMax;
                }
            }
            else
            {
                calculatedSlope = planumSlope;
            }

            // With a roof slope the pavement type is set to roof, and the heights are measured
            // down from the main pavement's axis height minus the upper edge offset.
            if (this.myPoint._MyPavement.hasRoofSlope(this.actStation))
            {
                GARVOTOR_secondaryPoint leftOuterPoint = new GARVOTOR_secondaryPoint(this.myPoint._HorizonKZ);
                dynamicCrossProfile._Instance.pavementSlopeType = dynamicCrossProfile.pavementSlopeTypes.roof;

                leftOuterPoint._Y = 0;
                if (this.myPoint._MyPavement is GARVOTOR_mainPavement)
                {
                    GARVOTOR_mainPavement a = (GARVOTOR_mainPavement)this.myPoint._MyPavement;

                    leftOuterPoint._Z = a._AxisHigth - refZUpperEdge;
                }

                double axisHight = leftOuterPoint._Z;
                outPPYLinks = refXCoordinateA;
                outPPZLinks = axisHight - Math.Abs(outPPYLinks) * Math.Abs(leftRoofSlope);

                rightOuterPoint._Y = refXCoordinateB;
                rightOuterPoint._Z = axisHight - rightOuterPoint._Y * Math.Abs(rightRoofSlope);

                leftOuterPoint._PointName = myPoint._Name + "_P1";
                this.addSecPoint(leftOuterPoint);

                rightOuterPoint._PointName = myPoint._Name + "_P2";
                this.addSecPoint(rightOuterPoint);

            }
            else
            {
                // Without a roof, the higher edge fixes the start height and the other side falls
                // by the width times |calculatedSlope|. For example, the left edge at 100.06 with
                // an upper edge offset of 0.5 gives 99.56 on the left and 99.56 - 6 × 0.025 =
                // 99.41 on the right, with the type set to leftHigh.
                if (refZA < refZB)
                {
                    dynamicCrossProfile._Instance.pavementSlopeType = dynamicCrossProfile.pavementSlopeTypes.rightHigh;
                    rightOuterPoint._Y = refXCoordinateB;
                    rightOuterPoint._Z = refZB - refZUpperEdge;

                    outPPYLinks = refXCoordinateA;
                    outPPZLinks = rightOuterPoint._Z - (rightOuterPoint._Y - outPPYLinks) * Math.Abs(calculatedSlope);
                }
                else
                {
                    dynamicCrossProfile._Instance.pavementSlopeType = dynamicCrossProfile.pavementSlopeTypes.leftHigh;
                    outPPYLinks = refXCoordinateA;
                    outPPZLinks = refZA - refZUpperEdge;

                    rightOuterPoint._Y = refXCoordinateB;
                    rightOuterPoint._Z = outPPZLinks - (rightOuterPoint._Y - outPPYLinks) * Math.Abs(calculatedSlope);
                }
                rightOuterPoint._PointName = myPoint._Name + "_P1";
                this.addSecPoint(rightOuterPoint);

            }

            this.y = outPPYLinks;
            this.z = outPPZLinks;

            return true;
        }

        /// <summary>
        /// Like calculatePlanum but with a kink: value1 is the kink distance, value2 the upper edge
        /// offset, value3 the minimum slope in percent and value4 the slope beyond the kink in
        /// percent. The kink point and the right outer point become P1 and P2, and the left outer
        /// point is the main point.
        /// </summary>
        private bool calculatePlanumWithKink()
        {
            double refXCoordinateA, refZA, refXCoordinateB, refZB;

            if (!getCoordinatesOfReferencePoint(1, out refXCoordinateA, out refZA))
            {
                return false;
            }

            if (!getCoordinatesOfReferencePoint(2, out refXCoordinateB, out refZB))
            {
                return false;
            }

            double kinkDistance = this.getValueOfVariables(this.value1).baseValue;
            double refZUpperEdge = this.getValueOfVariables(this.value2).baseValue;
            double planumSlopeMax = this.getValueOfVariables(this.value3).baseValue; //in Prozent!
            planumSlopeMax = (planumSlopeMax / 100.0);
            double planumSlopeInv = this.getValueOfVariables(this.value4).baseValue; //in Prozent!
            planumSlopeInv = (planumSlopeInv / 100.0);

            string error;

            double trackWidth = 0;
            // The track width between the two reference points at this station feeds the kink
            // recalculation. Any error text stops the calculation.
            trackWidth = dynamicCrossProfile._Instance.getTrackWidthAtStation(this.actStation, this.refPointName1, this.refPointName2, out error);
            if (error != "")
            {
                myPoint.addError(error);
                return false;
            }
            double outPPYLinks;
            double outPPZLinks;

            double planumSlope = 0;

            double recalcSlope = 0, recalcInvSlope = 0;
            bool normalCalc = false;
            GARVOTOR_secondaryPoint leftPoint = new GARVOTOR_secondaryPoint(this.myPoint._HorizonKZ);
            GARVOTOR_secondaryPoint rightOuterPoint = new GARVOTOR_secondaryPoint(this.myPoint._HorizonKZ);

            if (refXCoordinateB - refXCoordinateA != 0)
            {
                planumSlope = (refZB - refZA) / (refXCoordinateB - refXCoordinateA);
            }
            else
            {
                this.myPoint.addError(this.actStation, "Die Breite der Fahrbahndecke in dem angegebenen Konstruktionspunkte ist 0m");
                return false;
            }

            double calculatedSlope = 0;
            if (Math.Abs(planumSlope) < Math.Abs(planumSlopeMax))
            {
                calculatedSlope = planumSlopeMax * Math.Sign(planumSlope);
                if (calculatedSlope == 0)
                {
                    calculatedSlope = planumSlopeMax;
                }
            }
            else
            {
                calculatedSlope = planumSlope;
            }

            string errorText;
            GARVOTOR_slopeChangePlanum kinkSlope = null;
            // Slope change data comes from the main pavement's left slope. With no pavement, it
            // comes from the value pair table named in value2 of the first construction of the
            // point named by reference slot 1.
            if (this.myPoint._MyPavement is GARVOTOR_mainPavement)
            {
                GARVOTOR_mainPavement pavement = (GARVOTOR_mainPavement)this.myPoint._MyPavement;



                if (!dynamicCrossProfileFunctions._Instance.getSlopeType(pavement._LeftSlope, this.actStation, out kinkSlope, out errorText))
                {
                    this.myPoint.addError(this.actStation, errorText);
                    return false;
                }
            }
            else if (this.myPoint._MyPavement == null)
            {
                GARVOTOR_ProfilePoint outerRefPoint = dynamicCrossProfile._Instance.getPointObjektByName(this.refPointName1, out errorText);

                if (outerRefPoint == null)
                {
                    this.myPoint.addError(this.actStation, errorText);
                    return false;
                }
                GARVOTOR_valuePairVariable val = dynamicCrossProfile._Instance.getvalPairVarByName(outerRefPoint._Constructions[0]._Value2);
                if (val == null)
                {
                    this.myPoint.addError(this.actStation, "Keine Wertepaar-Tabelle mit dem Namen " + outerRefPoint._Constructions[0]._Value2 + " gefunden.");
                    return false;
                }
                if (!dynamicCrossProfileFunctions._Instance.getSlopeType(val, this.actStation, out kinkSlope, out errorText))
                {
                    this.myPoint.addError(this.actStation, errorText);
                    return false;
                }
            }

            // For a range before, after or at zero, or an unknown range, getKinkDistance
            // recomputes the kink distance and both slopes. At exactly zero the kink lies at half
            // the track width and both slopes equal the minimum. normalCalc stays false for
            // other ranges and when there is no slope-change data (a pavement that is not a main
            // pavement); the kink then follows value1 and value4.
            if (kinkSlope != null && (kinkSlope._Range == GARVOTOR_slopeChangeRange.bevorZero || kinkSlope._Range == GARVOTOR_slopeChangeRange.afterZero || kinkSlope._Range == GARVOTOR_slopeChangeRange.unknown))
            {
                normalCalc = true;
                // The current kink distance goes in as the starting value, and the returned
                // distance replaces it along with both recalculated slopes.
                kinkDistance = kinkSlope.getKinkDistance(this.actStation, trackWidth, kinkDistance, planumSlopeInv, calculatedSlope, planumSlopeMax, out recalcSlope, out recalcInvSlope, this.refPointName1, this.refPointName2);

            }
            else if (kinkSlope != null && kinkSlope._Range == GARVOTOR_slopeChangeRange.excatlyZero)
            {
                normalCalc = true;
                recalcSlope = planumSlopeMax;
                recalcInvSlope = planumSlopeMax;
                kinkDistance = trackWidth / 2;
            }

            // A roof profile measures both outer heights down from the axis height using the
            // recalculated slopes, whatever the kink range.
            if (this.myPoint._MyPavement != null && this.myPoint._MyPavement.hasRoofSlope(this.actStation))
            {
                dynamicCrossProfile._Instance.pavementSlopeType = dynamicCrossProfile.pavementSlopeTypes.roof;
                leftPoint._Y = 0;
                if (this.myPoint._MyPavement is GARVOTOR_mainPavement)
                {
                    GARVOTOR_mainPavement a = (GARVOTOR_mainPavement)this.myPoint._MyPavement;

                    leftPoint._Z = a._AxisHigth - refZUpperEdge;
                }

                outPPYLinks = refXCoordinateA;
                outPPZLinks = leftPoint._Z - Math.Abs(outPPYLinks) * Math.Abs(recalcSlope);

                rightOuterPoint._Y = refXCoordinateB;
                rightOuterPoint._Z = leftPoint._Z - rightOuterPoint._Y * Math.Abs(recalcInvSlope);
            }
            else if (!normalCalc)
            {
                // Without slope change data the kink sits kinkDistance in from the higher edge.
                // For example, edges (-3, 100.06) and (3, 99.94), kink 1, offset 0.5, a 2.5 %
                // minimum and a 4 % inverse slope give the kink at (-2, 99.54), the right point at
                // 99.54 - 5 × 0.025 = 99.415 and the left point at 99.54 - 0.04 = 99.50.
                if (refZA < refZB)
                {
                    dynamicCrossProfile._Instance.pavementSlopeType = dynamicCrossProfile.pavementSlopeTypes.rightHigh;
                    leftPoint._Y = refXCoordinateB - kinkDistance;
                    leftPoint._Z = refZB - kinkDistance * Math.Abs(planumSlope) - refZUpperEdge;

                    outPPYLinks = refXCoordinateA;
                    outPPZLinks = leftPoint._Z - (leftPoint._Y - outPPYLinks) * Math.Abs(calculatedSlope);

                    rightOuterPoint._Y = refXCoordinateB;
                    rightOuterPoint._Z = leftPoint._Z - kinkDistance * planumSlopeInv;
                }
                else
                {
                    dynamicCrossProfile._Instance.pavementSlopeType = dynamicCrossProfile.pavementSlopeTypes.leftHigh;
                    leftPoint._Y = refXCoordinateA + kinkDistance;
                    leftPoint._Z = refZA - kinkDistance * Math.Abs(planumSlope) - refZUpperEdge;

                    rightOuterPoint._Y = refXCoordinateB;
                    rightOuterPoint._Z = leftPoint._Z - (rightOuterPoint._Y - leftPoint._Y) * Math.Abs(calculatedSlope);

                    outPPYLinks = refXCoordinateA;
                    outPPZLinks = leftPoint._Z - kinkDistance * planumSlopeInv;
                }
            }
            else if (kinkSlope._Type == GARVOTOR_slopeChangeType.leftToRight)
            {
                // For a left-to-right change, the kink is measured from the left edge using the
                // signed pavement slope. The right point falls by the recalculated inverse slope
                // and the left point by the recalculated slope.
                leftPoint._Y = refXCoordinateA + kinkDistance;
                leftPoint._Z = refZA + kinkDistance * planumSlope - refZUpperEdge;

                rightOuterPoint._Y = refXCoordinateB;
                rightOuterPoint._Z = leftPoint._Z - (rightOuterPoint._Y - leftPoint._Y) * recalcInvSlope;

                outPPYLinks = refXCoordinateA;
                outPPZLinks = leftPoint._Z - kinkDistance * recalcSlope;
            }
            else
            {
                // Any other change type measures the kink from the right edge with the signed
                // slope, applying the recalculated slope to the left part and the inverse slope to
                // the right part.
                leftPoint._Y = refXCoordinateB - kinkDistance;
                leftPoint._Z = refZB - kinkDistance * planumSlope - refZUpperEdge;

                outPPYLinks = refXCoordinateA;
                outPPZLinks = leftPoint._Z - (leftPoint._Y - outPPYLinks) * recalcSlope;

                rightOuterPoint._Y = refXCoordinateB;
                rightOuterPoint._Z = leftPoint._Z - kinkDistance * recalcInvSlope;
            }

            leftPoint._PointName = myPoint._Name + "_P1";
            rightOuterPoint._PointName = myPoint._Name + "_P2";
            this.addSecPoint(leftPoint);
            this.addSecPoint(rightOuterPoint);

            this.y = outPPYLinks;
            this.z = outPPZLinks;
            return true;
        }

        /// <summary>
        /// Wraps the out overload for callers that do not check success. A null result adds an
        /// error entry on the active object and returns a new value object, so the calculation
        /// continues with that object's values.
        /// </summary>
        public garvotor_varValue getValueOfVariables(string variable)
        {
            bool success;

            garvotor_varValue result = this.getValueOfVariables(variable, out success);
            if (result == null)
            {
                dynamicCrossProfile._Instance._ActiveObject.addError("Fehler bei der Berechnung - variable nicht gefunden");

                return new garvotor_varValue();
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Resolves a value slot: blank text gives an error entry and hasValue false; text that
        /// parses as a number is used directly; anything else is looked up as a variable at
        /// actStation. Parsing follows the current culture, so a decimal separator that culture
        /// does not accept sends the text to the variable lookup instead.
        /// </summary>
        public garvotor_varValue getValueOfVariables(string variable, out bool hasValue)
        {
            garvotor_varValue value = new garvotor_varValue();

            double result = 0;
            hasValue = false;

            if (variable.Trim() == "")
            {
                this.myPoint.addError(this.actStation, "Keine Variable bei der Konstruktion angegeben.");
                return value;
            }

            if (double.TryParse(variable, out result))
            {
                hasValue = true;
                value.baseValue = result;
                // A numeric literal whose text the profile classes as a track width variable is
                // tagged valueType, which calculatePolarDistanceAndHeight uses to avoid the
                // intersection path.
                if (dynamicCrossProfile._Instance.getVariableType(variable) == valType.trackWidth)
                {
                    value.additionalData = valTrackWidthType.valueType;
                }
                return value;
            }
            else
            {
                // A failed lookup adds an error entry, and the value object returned by
                // getValueAtStation is passed back with hasValue false.
                value = dynamicCrossProfile._Instance.getValueAtStation(variable, this.actStation, out hasValue);
                if (!hasValue)
                {
                    this.myPoint.addError(this.actStation, "Der Wert von " + variable + " konnte nicht gefunden werden.");

                }
            }
            return value;
        }

        /// <summary>
        /// Converts a slope in the given unit to an angle and negates it for links, so one stored
        /// slope mirrors to the left side.
        /// </summary>
        private double getSlopeAsRadWithSide(double slope, GARVOTOR_profileUnit unit)
        {
            slope = dynamicCrossProfileFunctions._Instance.getSlopeAsRadian(slope, unit);
            if (this.side == GARVOTOR_profileSide.links)
            {
                slope = slope * -1;
            }

            return slope;
        }
        #endregion
    }
}
