/*
 * Models road pavements in a cross section and prints per-station mass results as a PDF report. A
 * base pavement holds left and right edge points, a planum point whose first construction stores
 * the planum values as text, and an ordered list of layers; the main pavement adds an axis point
 * with left and right width and cross-slope variables, and the secondary pavement adds a single
 * width and slope. setRefPoints either names the points and registers them with the shared
 * dynamicCrossProfile instance, or takes points already registered there by name. calculate then
 * evaluates the points at a station, stacks the layer depths and evaluates each layer and the
 * planum. The report class walks a list of station areas, writes a column header on each page, and
 * starts a new page when the next rows would pass the template's last row.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Rows;
using RalleVia;
using Root;
using Root.Reports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.Security.Cryptography;
using DevExpress.XtraGrid;
using TallaZo.Properties;

namespace TallaZo
{
    /// <summary>
    /// Common state and default behaviour for a pavement; most virtual members here are no-ops or
    /// return fixed values, and the derived pavements replace them.
    /// </summary>
    public class GARVOTOR_Pavement
    {
        /// <summary>Type tag of the main pavement in a saved cross section.</summary>
        public const string typeMainPavement = "mainPavement";

        /// <summary>
        /// Stays null until setActivePavementLayerByName finds a layer with the requested name.
        /// </summary>
        private GARVOTOR_PavementLayer activeLayer;
        private List<GARVOTOR_PavementLayer> layerList = new List<GARVOTOR_PavementLayer>();
        /// <summary>
        /// Filled by addError; each entry is tagged with the pavement name that is current when the
        /// error is added.
        /// </summary>
        private List<GARVOTOR_errorMessage> listOfErrors = new List<GARVOTOR_errorMessage>();

        private string pavementName = "";

        /// <summary>
        /// The edge points created here are replaced by registered profile objects when
        /// setRefPoints runs with addToList false.
        /// </summary>
        private GARVOTOR_ProfilePoint leftPoint = new GARVOTOR_ProfilePoint();
        private GARVOTOR_ProfilePoint rightPoint = new GARVOTOR_ProfilePoint();
        private GARVOTOR_ProfilePoint planum = new GARVOTOR_ProfilePoint();

        private GARVOTOR_Horizon partOfUpperHorizon = new GARVOTOR_Horizon();

        /// <summary>
        /// Default cross slopes; the main pavement's calculate writes them as text into every
        /// layer's second and third construction values before the layer is evaluated.
        /// </summary>
        private double slopeLeft = 0.5;
        private double slopeRight = 0.5;

        public GARVOTOR_Pavement()
        {
            // The planum gets a Planumsknick construction here, so _Constructions[0] exists for
            // the planum properties and planumsTyp that index it directly.
            this.planum._Name = Resources.strPointNamePlanum;
            bool x = this.planum.addConstruction(GARVOTOR_profilePointConstrType.Planumsknick);
        }
        public GARVOTOR_Horizon _PartOfUpperHorizon
        {
            get { return this.partOfUpperHorizon; }
        }
        public GARVOTOR_PavementLayer _Activelayer
        {
            get { return this.activeLayer; }
        }
        public GARVOTOR_ProfilePoint _RightPoint
        {
            get { return this.rightPoint; }
            set { this.rightPoint = value; }
        }
        public GARVOTOR_ProfilePoint _LeftPoint
        {
            get { return this.leftPoint; }
            set { this.leftPoint = value; }
        }
        public GARVOTOR_ProfilePoint _Planum
        {
            get { return this.planum; }
            set { this.planum = value; }
        }
        /// <summary>
        /// The four planum properties map to Value1 to Value4 of the planum's first construction:
        /// kink distance, planum thickness, minimum slope and kink slope. Each getter passes the
        /// stored text to getValueOfVariables and returns its baseValue. Each setter stores the
        /// number through ToString, so the current culture's number format is used.
        /// </summary>
        public double _KinkDistance
        {
            get { return this.planum._Constructions[0].getValueOfVariables(this.planum._Constructions[0]._Value1).baseValue; }
            set { this.planum._Constructions[0]._Value1 = value.ToString(); }
        }
        public double _PlanumThickness
        {
            get { return this.planum._Constructions[0].getValueOfVariables(this.planum._Constructions[0]._Value2).baseValue; }
            set { this.planum._Constructions[0]._Value2 = value.ToString(); }
        }
        public double _MinSlope
        {
            get { return this.planum._Constructions[0].getValueOfVariables(this.planum._Constructions[0]._Value3).baseValue; }
            set { this.planum._Constructions[0]._Value3 = value.ToString(); }
        }
        public double _KinkSlope
        {
            get { return this.planum._Constructions[0].getValueOfVariables(this.planum._Constructions[0]._Value4).baseValue; }
            set { this.planum._Constructions[0]._Value4 = value.ToString(); }
        }

        public double SlopeLeft
        {
            get { return this.slopeLeft; }
            set { this.slopeLeft = value; }
        }
        public double SlopeRight
        {
            get { return this.slopeRight; }
            set { this.slopeRight = value; }
        }

        /// <summary>
        /// Maps between construction types and planum types: Planumsknick to Planumsknick, Planum
        /// to parallel. Any other construction type reads as ohne, and setting ohne, or any other
        /// value, writes None.
        /// </summary>
        public GARVOTOR_planumType planumsTyp
        {
            get
            {
                if (this.planum._Constructions[0]._ConstructionType == GARVOTOR_profilePointConstrType.Planumsknick)
                {
                    return GARVOTOR_planumType.Planumsknick;
                }
                else if (this.planum._Constructions[0]._ConstructionType == GARVOTOR_profilePointConstrType.Planum)
                {
                    return GARVOTOR_planumType.parallel;
                }
                else
                {
                    return GARVOTOR_planumType.ohne;
                }
            }
            set
            {
                if (value == GARVOTOR_planumType.Planumsknick)
                {
                    this.planum._Constructions[0]._ConstructionType = GARVOTOR_profilePointConstrType.Planumsknick;
                }
                else if (value == GARVOTOR_planumType.parallel)
                {
                    this.planum._Constructions[0]._ConstructionType = GARVOTOR_profilePointConstrType.Planum;
                }
                else
                {
                    this.planum._Constructions[0]._ConstructionType = GARVOTOR_profilePointConstrType.None;
                }
            }
        }

        public string _PavementName
        {
            get { return this.pavementName; }
            set { this.pavementName = value; }
        }
        public List<GARVOTOR_PavementLayer> _LayerList
        {
            get { return this.layerList; }
            set { this.layerList = value; }
        }

        public virtual void fillPartOfUpperHor()
        {

        }

        public virtual void fillVariablesByName(DataSet ds, string name)
        {

        }

        /// <summary>
        /// Linear search in list order, so with duplicate layer names the first match becomes
        /// active; on no match it returns false and the previous active layer is kept.
        /// </summary>
        public bool setActivePavementLayerByName(string pavementLayerName)
        {
            foreach (GARVOTOR_PavementLayer A in this.layerList)
            {
                if (A._Name == pavementLayerName)
                {
                    this.activeLayer = A;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The base pavement reports no errors; the list is newly created on each call.
        /// </summary>
        public virtual List<GARVOTOR_errorMessage> getErrors()
        {
            return new List<GARVOTOR_errorMessage>();
        }
        /// <summary>
        /// The base pavement reports a roof slope for any station.
        /// </summary>
        public virtual bool hasRoofSlope(double actStation)
        {
            return true;
        }
        /// <summary>
        /// The base pavement computes nothing and reports success.
        /// </summary>
        public virtual bool calculate(double station)
        {
            return true;
        }
        public void addError(double station, string message, string macroName, string description)
        {
            GARVOTOR_errorMessage err = new GARVOTOR_errorMessage();
            err.station = station;
            err.message = message;
            err.pointName = this.pavementName;
            err.macroName = macroName;
            err.description = description;

            listOfErrors.Add(err);
        }
        /// <summary>
        /// The base version changes nothing and returns true; derived pavements name and register
        /// their points here.
        /// </summary>
        public virtual bool setRefPoints(int pavementKZ, string pNameStart, string pNameEnd, string pNameInsertPoint, bool addToList)
        {
            return true;
        }
        public void setLeftPointName(string pNameStart)
        {
        }
        public virtual void setAxisPointName(string pNameInsertPoint)
        {
        }
        public void setRightPointName(string pNameEnd)
        {
        }
        public virtual void setUpperKZ(int pavementKZ)
        {
        }

        public string getLeftPointName()
        {
            return this.leftPoint._Name;
        }


        public virtual string getAxisPointName()
        {
            return "";
        }
        public string getRightPointName()
        {
            return this._RightPoint._Name;
        }

        /// <summary>
        /// Reads only the left point's horizon KZ; setRefPoints and setUpperKZ give the left and
        /// right points (and the main pavement's axis) the same value.
        /// </summary>
        public int getUpperKZ()
        {
            return this.leftPoint._HorizonKZ;
        }
        /// <summary>
        /// The new layer gets a ParalleleDZ construction that refers to the left and right point
        /// names current at the time of the call, so layers should be added after the point names
        /// are set. The thickness passed here becomes Value1 as text, and the main pavement's
        /// calculate later overwrites it with the layer's cumulative depth. setPavement links the
        /// layer back to this pavement before the layer is appended at the bottom of the stack.
        /// </summary>
        public void addlayer(string layerName, double thickness, int kzID)
        {
            GARVOTOR_PavementLayer l = new GARVOTOR_PavementLayer();
            l._HorizonKZ = kzID;
            l._Name = layerName;
            l._LayerThickness = thickness;
            l.addConstructionByRefpointNames(GARVOTOR_profilePointConstrType.ParalleleDZ, GARVOTOR_profileSide.rechts, this.leftPoint._Name, this.rightPoint._Name, null, null, thickness.ToString(), "", "", "", "", GARVOTOR_profileUnit.leer, GARVOTOR_profileUnit.leer);
            l.setPavement(this);
            this.layerList.Add(l);
        }
    }
    /// <summary>
    /// Main carriageway built around an axis point, with the left and right edge points constructed
    /// polar from it using a width and a cross-slope variable on each side.
    /// </summary>
    public class GARVOTOR_mainPavement : GARVOTOR_Pavement
    {
        private GARVOTOR_ProfilePoint axisPoint = new GARVOTOR_ProfilePoint();

        /// <summary>
        /// The names given here are replaced in the constructor by the track names passed to it.
        /// </summary>
        private GARVOTOR_TrackWidth leftWidth = new GARVOTOR_TrackWidth("Breite links", Guid.Empty);
        private GARVOTOR_TrackWidth rightWidth = new GARVOTOR_TrackWidth("Breite rechts", Guid.Empty);

        private GARVOTOR_valuePairVariable leftSlope = new GARVOTOR_valuePairVariable();
        private GARVOTOR_valuePairVariable rightSlope = new GARVOTOR_valuePairVariable();

        /// <summary>
        /// A new pavement gets starting slope entries. A loaded one (isNewPavement false) starts
        /// with empty slope variables, which are expected to be filled afterwards, for example
        /// through fillVariablesByName.
        /// </summary>
        public GARVOTOR_mainPavement(string leftTrackName, string rightTrackName, bool isNewPavement)
        {
            this.leftWidth.name = leftTrackName;
            this.rightWidth.name = rightTrackName;
            this.leftSlope.name = "Quer links";
            this.rightSlope.name = "Quer rechts";

            this.axisPoint._Name = Resources.strPointNameAchse;

            // Both entries are at station 0: left 3, right -3. Because the signs differ,
            // hasRoofSlope returns false for a new pavement until these are changed.
            if (isNewPavement == true)
            {
                this.leftSlope.addEntry(0, 3);
                this.rightSlope.addEntry(0, -1 * 3);
            }

            // The axis point is placed absolutely; the edge points that follow refer to it by its
            // name at this moment, and setRefPoints later repoints them if the axis is renamed.
            bool x = this.axisPoint.addConstructionByRefpointNames(GARVOTOR_profilePointConstrType.Absolut, GARVOTOR_profileSide.keine, "", "", "", "", "0,0", "0,0", "", "");

            // The edge point's offset comes from the width variable and its height from the slope
            // variable, both referenced by name with percent units; the right point mirrors this
            // on the right side.
            bool y = this._LeftPoint.addConstructionByRefpointNames(GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut, GARVOTOR_profileSide.links, this.axisPoint._Name, "", "", "", this.leftWidth.name, this.leftSlope.name, "", "", GARVOTOR_profileUnit.Prozent, GARVOTOR_profileUnit.Prozent);
            bool z = this._RightPoint.addConstructionByRefpointNames(GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut, GARVOTOR_profileSide.rechts, this.axisPoint._Name, "", "", "", this.rightWidth.name, this.rightSlope.name, "", "", GARVOTOR_profileUnit.Prozent, GARVOTOR_profileUnit.Prozent);
        }
        public GARVOTOR_ProfilePoint _AxisPoint
        {
            get { return this.axisPoint; }
            set { this.axisPoint = value; }
        }
        public GARVOTOR_valuePairVariable _RightSlope
        {
            get { return rightSlope; }
            set { this.rightSlope = value; }
        }
        public GARVOTOR_valuePairVariable _LeftSlope
        {
            get { return leftSlope; }
            set { this.leftSlope = value; }
        }
        public GARVOTOR_TrackWidth _RightWidth
        {
            get { return rightWidth; }
            set { this.rightWidth = value; }
        }
        public GARVOTOR_TrackWidth _LeftWidth
        {
            get { return leftWidth; }
            set { this.leftWidth = value; }
        }

        /// <summary>
        /// The variable is chosen by comparing against these literal names. Width names go to
        /// createTrackEntrys, and every other name goes to createValPairEntrys. An unknown name
        /// leaves the freshly created empty variable and is sent down the value-pair path.
        /// </summary>
        public override void fillVariablesByName(DataSet ds, string name)
        {
            GARVOTOR_Variable variable = new GARVOTOR_Variable();
            bool isWidth = false;

            switch (name)
            {
                case "Breite links":
                    variable = this.leftWidth;
                    isWidth = true;
                    break;
                case "Breite rechts":
                    variable = this.rightWidth;
                    isWidth = true;
                    break;
                case "Quer links":
                    variable = this.leftSlope;
                    break;
                case "Quer rechts":
                    variable = this.rightSlope;
                    break;
            }

            if (isWidth == true)
            {
                dynamicCrossProfile._Instance.createTrackEntrys(ds, variable);
            }
            else
            {
                dynamicCrossProfile._Instance.createValPairEntrys(ds, variable);
            }
        }

        /// <summary>
        /// Rebuilds the upper horizon segment from left to axis to right using the points' current
        /// Y and Z, so it is meaningful only after calculate has set those coordinates.
        /// </summary>
        public override void fillPartOfUpperHor()
        {
            this._PartOfUpperHorizon.clearHorizonData();

            this._PartOfUpperHorizon.addPoint(this._LeftPoint._Y, this._LeftPoint._Z, this._LeftPoint._Name, GARVOTOR_horizonPointType.construction);
            this._PartOfUpperHorizon.addPoint(this.axisPoint._Y, this.axisPoint._Z, this.axisPoint._Name, GARVOTOR_horizonPointType.construction);
            this._PartOfUpperHorizon.addPoint(this._RightPoint._Y, this._RightPoint._Z, this._RightPoint._Name, GARVOTOR_horizonPointType.construction);
        }



        /// <summary>
        /// Gathers the error lists of the axis, planum, left and right points in that order, taking
        /// each list only when its point flags an error; the layers are not examined.
        /// </summary>
        public override List<GARVOTOR_errorMessage> getErrors()
        {
            List<GARVOTOR_errorMessage> errorList = new List<GARVOTOR_errorMessage>();

            if (this.axisPoint._PointHasError)
            {
                foreach (GARVOTOR_errorMessage ist in this.axisPoint._ListOfErrors)
                {
                    errorList.Add(ist);
                }
            }
            if (this._Planum._PointHasError)
            {
                foreach (GARVOTOR_errorMessage ist in this._Planum._ListOfErrors)
                {
                    errorList.Add(ist);
                }
            }
            if (this._LeftPoint._PointHasError)
            {
                foreach (GARVOTOR_errorMessage ist in this._LeftPoint._ListOfErrors)
                {
                    errorList.Add(ist);
                }
            }
            if (this._RightPoint._PointHasError)
            {
                foreach (GARVOTOR_errorMessage ist in this._RightPoint._ListOfErrors)
                {
                    errorList.Add(ist);
                }
            }

            return errorList;
        }

        /// <summary>
        /// With addToList true, the points are renamed, given the horizon KZ and pavement point
        /// type, and registered with the shared profile. The axis is registered first, then left
        /// and right. With addToList false, the points are replaced by objects already registered
        /// under the given names, and only their point type is set.
        /// </summary>
        public override bool setRefPoints(int pavementKZ, string pNameStart, string pNameEnd, string pNameAxisPoint, bool addToList)
        {
            if (addToList == true)
            {
                this._LeftPoint._HorizonKZ = pavementKZ;
                this._RightPoint._HorizonKZ = pavementKZ;
                this._LeftPoint._Name = pNameStart;
                this._RightPoint._Name = pNameEnd;

                this.axisPoint._HorizonKZ = pavementKZ;
                this.axisPoint._Name = pNameAxisPoint;

                this._LeftPoint._PointType = GARVOTOR_profilePointType.pavement;
                this._RightPoint._PointType = GARVOTOR_profilePointType.pavement;
                this.axisPoint._PointType = GARVOTOR_profilePointType.pavement;

                // Needed because the edge constructions were created with the constructor's axis
                // name; without this they would still refer to that name after the axis is
                // renamed.
                this._LeftPoint._Constructions[0]._RefPointName1 = pNameAxisPoint;
                this._RightPoint._Constructions[0]._RefPointName1 = pNameAxisPoint;

                bool x = dynamicCrossProfile._Instance.addProfileObject(this.axisPoint);
                bool z = dynamicCrossProfile._Instance.addProfileObject(this._LeftPoint);
                bool y = dynamicCrossProfile._Instance.addProfileObject(this._RightPoint);
            }
            else
            {
                this._LeftPoint = (GARVOTOR_ProfilePoint)dynamicCrossProfile._Instance._ListConstructionObjects[pNameStart];
                this._RightPoint = (GARVOTOR_ProfilePoint)dynamicCrossProfile._Instance._ListConstructionObjects[pNameEnd];
                this.axisPoint = (GARVOTOR_ProfilePoint)dynamicCrossProfile._Instance._ListConstructionObjects[pNameAxisPoint];

                this._LeftPoint._PointType = GARVOTOR_profilePointType.pavement;
                this._RightPoint._PointType = GARVOTOR_profilePointType.pavement;
                this.axisPoint._PointType = GARVOTOR_profilePointType.pavement;
            }
            return true;
        }

        public override void setAxisPointName(string pNameInsertPoint)
        {
            this.axisPoint._Name = pNameInsertPoint;
        }

        public override string getAxisPointName()
        {
            return this.axisPoint._Name;
        }

        public override void setUpperKZ(int pavementKZ)
        {
            this.axisPoint._HorizonKZ = pavementKZ;
            this._LeftPoint._HorizonKZ = pavementKZ;
            this._RightPoint._HorizonKZ = pavementKZ;
        }

        /// <summary>
        /// The axis is evaluated before the edge points that are constructed from it. The upper
        /// horizon is cleared here but not refilled; fillPartOfUpperHor does that. With no layers,
        /// the method returns false after the points are computed, and neither layers nor planum
        /// are evaluated. Otherwise it returns true whatever the individual calculate calls return.
        /// </summary>
        public override bool calculate(double station)
        {
            bool x = this.axisPoint.calculate(station);
            bool y = this._LeftPoint.calculate(station);
            bool z = this._RightPoint.calculate(station);

            this._PartOfUpperHorizon.clearHorizonData();

            if (this._LayerList.Count == 0)
            {
                return false;
            }

            // Depths are negative and cumulative. For thicknesses 0.04, 0.08 and 0.30, the totals
            // become -0.04, -0.12 and -0.42, each written as text into the layer's Value1.
            this._LayerList[0]._TotalThickness = this._LayerList[0]._LayerThickness * -1;
            this._LayerList[0]._Constructions[0]._Value1 = this._LayerList[0]._TotalThickness.ToString();

            for (int i = 1; i < this._LayerList.Count; i++)
            {
                this._LayerList[i]._TotalThickness = this._LayerList[i - 1]._TotalThickness - this._LayerList[i]._LayerThickness;
                this._LayerList[i]._Constructions[0]._Value1 = this._LayerList[i]._TotalThickness.ToString();
            }

            // Each layer gets the pavement's left and right slope before it is evaluated, so
            // changes to SlopeLeft or SlopeRight take effect on the next calculate.
            foreach (GARVOTOR_PavementLayer L in this._LayerList)
            {
                L._Constructions[0]._Value2 = this.SlopeLeft.ToString();
                L._Constructions[0]._Value3 = this.SlopeRight.ToString();
                bool b = L.calculate(station);
            }
            // The planum is evaluated last, after all layers have their new depths.
            bool planumCalc = this._Planum.calculate(station);
            return true;
        }
        /// <summary>
        /// Height of the axis point as last computed by calculate.
        /// </summary>
        public double _AxisHigth
        {
            get { return this.axisPoint._Z; }
        }

        /// <summary>
        /// Looks up both cross slopes at the station. It returns false when the lookup fails or
        /// both slopes are zero, and true only when they share a sign. For example, 2.5 and 2.5
        /// give true; 3 and -3 give false; 0 and 2 give false because Math.Sign yields 0 against 1.
        /// </summary>
        public override bool hasRoofSlope(double actStation)
        {
            bool isOk = false;
            double leftSlope = this.leftSlope.getValAtStat(actStation, out isOk).baseValue;
            double rightSlope = this.rightSlope.getValAtStat(actStation, out isOk).baseValue;

            if (isOk == false)
            {
                return false;
            }

            if (rightSlope == 0 & leftSlope == 0)
            {
                return false;
            }

            if (Math.Sign(leftSlope) == Math.Sign(rightSlope))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// A secondary lane with one width and one cross slope, and edge points but no axis point.
    /// </summary>
    public class GARVOTOR_secondaryPavement : GARVOTOR_Pavement
    {
        private GARVOTOR_TrackWidth pavementWidth = new GARVOTOR_TrackWidth("Breite Nebenfahrstreifen", Guid.Empty);

        private GARVOTOR_valuePairVariable pavementSlope = new GARVOTOR_valuePairVariable();

        /// <summary>
        /// Each construction registers a track named after the width with value 2.0 on the shared
        /// profile, and starts the slope at -3 from station 0.
        /// </summary>
        public GARVOTOR_secondaryPavement()
        {
            this.pavementWidth.name = "Breite Nebenfahrstreifen";
            this.pavementSlope.name = "Quer Standstreifen";

            dynamicCrossProfile._Instance.addTrack("Breite Nebenfahrstreifen", 2.0);

            this.pavementSlope.addEntry(0, -1 * 3);
        }

        public GARVOTOR_TrackWidth _PavementWidth
        {
            get { return this.pavementWidth; }
            set { this.pavementWidth = value; }
        }
        public GARVOTOR_valuePairVariable _PavementSlope
        {
            get { return pavementSlope; }
            set { pavementSlope = value; }
        }

        /// <summary>
        /// Same two paths as the main pavement, but with no axis point: pNameAxisPoint is not used,
        /// and the edge constructions' reference names are left as they are.
        /// </summary>
        public override bool setRefPoints(int pavementKZ, string pNameStart, string pNameEnd, string pNameAxisPoint, bool addToList)
        {
            if (addToList == true)
            {
                this._LeftPoint._HorizonKZ = pavementKZ;
                this._RightPoint._HorizonKZ = pavementKZ;
                this._LeftPoint._Name = pNameStart;
                this._RightPoint._Name = pNameEnd;

                this._LeftPoint._PointType = GARVOTOR_profilePointType.pavement;
                this._RightPoint._PointType = GARVOTOR_profilePointType.pavement;

                bool z = dynamicCrossProfile._Instance.addProfileObject(this._LeftPoint);
                bool y = dynamicCrossProfile._Instance.addProfileObject(this._RightPoint);
            }
            else
            {
                this._LeftPoint = (GARVOTOR_ProfilePoint)dynamicCrossProfile._Instance._ListConstructionObjects[pNameStart];
                this._RightPoint = (GARVOTOR_ProfilePoint)dynamicCrossProfile._Instance._ListConstructionObjects[pNameEnd];
            }
            return true;
        }
        /// <summary>
        /// Same routing as the main pavement: the width name goes to createTrackEntrys, and the
        /// slope name or any unknown name goes to createValPairEntrys.
        /// </summary>
        public override void fillVariablesByName(DataSet ds, string name)
        {
            GARVOTOR_Variable variable = new GARVOTOR_Variable();
            bool isWidth = false;

            switch (name)
            {
                case "Breite Nebenfahrstreifen":
                    variable = this.pavementWidth;
                    isWidth = true;
                    break;
                case "Quer Standstreifen":
                    variable = this.pavementSlope;
                    break;
            }

            if (isWidth == true)
            {
                dynamicCrossProfile._Instance.createTrackEntrys(ds, variable);
            }
            else
            {
                dynamicCrossProfile._Instance.createValPairEntrys(ds, variable);
            }
        }
    }
    /// <summary>
    /// A layer is a profile point that carries its own thickness and its cumulative depth. The
    /// attributes group and label both values for property-grid display, with the total shown
    /// read-only because calculate derives it.
    /// </summary>
    public class GARVOTOR_PavementLayer : GARVOTOR_ProfilePoint
    {
        private double layerThickness;
        private double totalThickness;

        private ellingArea area = new ellingArea();

        public GARVOTOR_PavementLayer()
        {
        }
        public ellingArea Area
        {
            get { return area; }
            set { area = value; }
        }

        [Category("Schichtdaten"), Description("Gesamtstärke unter Decke"), DisplayName("Gesamtstärke"), Browsable(true), ReadOnly(true)]
        public double _TotalThickness
        {
            get { return this.totalThickness; }
            set { this.totalThickness = value; }
        }

        [Category("Schichtdaten"), Description("Dicke dieser Schicht"), DisplayName("Schichtdicke"), Browsable(true), ReadOnly(false)]
        public double _LayerThickness
        {
            get { return this.layerThickness; }
            set { this.layerThickness = value; }
        }
    }

    /// <summary>
    /// Builds the mass-calculation report with one block per station: a title line, one line per
    /// layer area, then one summary line per non-empty result list.
    /// </summary>
    internal class printMassCalculationResults : Report
    {
        string datum;

        List<stationEllingAreas> areaList = new List<stationEllingAreas>();

        /// <summary>
        /// pageCounter numbers the pages passed to the template. rowCounter counts lines printed in
        /// the current station block and is reset for each station and on each new page.
        /// </summary>
        private int pageCounter = 0;
        private int rowCounter = 0;

        private Page page;

        private FontDef fd;
       
        private FontProp fp;
        private FontProp fp_Title;


        /// <summary>
        /// rY is the current vertical position in millimetres. firstRowY and lastRowY come from the
        /// template and bound the printable area.
        /// </summary>
        private double rY = 0;
        private double firstRowY;
        private double lastRowY;

        /// <summary>
        /// rX is the left text column; the numeric columns are right-aligned at 120, 150 and 180
        /// mm.
        /// </summary>
        private double rX = 27;
        private double rXTab = 120;
        private double rXTab1 = 150;
        private double rXTab2 = 180;

        public printMassCalculationResults(List<stationEllingAreas> tempAreaList, string datum)
        {
            this.areaList = tempAreaList;
            this.datum = datum;
        }
        protected override void Create()
        {
            this.fd = new FontDef(this, FontDef.StandardFont.Helvetica);

            this.fp = new FontPropMM(this.fd, (double)Convert.ToDecimal(1.9));
            this.fp_Title = new FontPropMM(this.fd, 2.5);
            this.fp_Title.bBold = true;

            int TotalRows = 0;
            string errortext = "";
            // A result of 2 from readTemplateFromFile is treated as failure: the message is shown
            // and no page is created.
            if ((int)pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.A4_Projektblatt_Querprofil, out firstRowY, out lastRowY, out errortext) == 2)
            {
                System.Windows.Forms.MessageBox.Show(errortext);
                return;
            }

            // Leaves one and a half title line feeds below the template's first row before the
            // first page header.
            firstRowY += fp_Title.rLineFeedMM * 1.5;
            newPage();

            int ctn = 0;
            foreach (stationEllingAreas A in areaList)
            {
                // TotalRows counts the station title, its layer lines and one extra line. Asking
                // for that many body lines plus one title line before printing moves a block that
                // does not fit to a new page.
                TotalRows = 2 + A._LayerList.Count;
                testPageBreak(TotalRows, 1);
                rowCounter = 0;

                page.AddMM(rX, rY, new RepString(fp_Title, Resources.strStation + string.Format("{0:0.000}", A._Station)));
                rY += fp_Title.rLineFeedMM;

                foreach (ellingArea B in A._LayerList)
                {


                    page.AddMM(rX, rY, new RepString(fp, B._Name));
                    page.AddRightMM(rXTab, rY, new RepString(fp, string.Format("{0:0.000}", B._Area)));

                    // ctn counts stations already printed, so the first station shows only areas
                    // and the volume columns start with the second station.
                    if (ctn > 0)
                    {
                        page.AddRightMM(rXTab1, rY, new RepString(fp, string.Format("{0:0.000}", B._VolumeToPrevius)));
                        page.AddRightMM(rXTab2, rY, new RepString(fp, string.Format("{0:0.000}", B._TotalVolume)));
                    }

                    rY += fp.rLineFeedMM;

                    rowCounter++;
                    // Checks whether the rest of the block still fits. For example, with TotalRows
                    // 5 and two rows printed, room for 3 more body lines is required.
                    testPageBreak(TotalRows - rowCounter, 0);
                }

                // Each result list adds one summary line only when it has entries; these lines are
                // not included in TotalRows.
                if (A._CutList.Count > 0)
                {


                    printResult(A._CutList, Resources.strResultTypeCut, ctn, TotalRows);
                }
                if (A._FillList.Count > 0)
                {

                    printResult(A._FillList, Resources.strResultTypeFill, ctn, TotalRows);
                }
                if (A.FssList.Count > 0)
                {


                    printResult(A.FssList, Resources.strResultTypeFss, ctn, TotalRows);
                }
                if (A.MuboListCut.Count > 0)
                {


                    printResult(A.MuboListCut, Resources.strResultTypeMuboCut, ctn, TotalRows);
                }
                if (A.MuboListFillLeft.Count > 0)
                {

                    printResult(A.MuboListFillLeft, Resources.strResultTypeMuboFillL, ctn, TotalRows);
                }

                if (A.MuboListFillRight.Count > 0)
                {


                    printResult(A.MuboListFillRight, Resources.strResultTypeMuboFillR, ctn, TotalRows);
                }
                if (A.AfbList.Count > 0)
                {

                    printResult(A.AfbList, Resources.strResultTypeAFB, ctn, TotalRows);
                }

                if (A.BinderList.Count > 0)
                {

                    printResult(A.BinderList, Resources.strResultTypeBinder, ctn, TotalRows);
                }
                if (A.TragSchichtList.Count > 0)
                {
                    printResult(A.TragSchichtList, Resources.strResultTypeTS, ctn, TotalRows);
                }
                // Two empty lines separate stations and are counted as rows of the block.
                rY += fp.rLineFeedMM;
                rY += fp.rLineFeedMM;
                rowCounter += 2;
                testPageBreak(TotalRows - rowCounter, 0);
                ctn++;
            }
        }

        /// <summary>
        /// Prints a label and the last entry's TotalArea. From the second station on, it also
        /// prints that entry's volume to the previous station and its total volume. The callers
        /// pass only non-empty lists.
        /// </summary>
        private void printResult(List<ellingArea> areaList, string type, int stationCounter, int totalRows)
        {
            page.AddMM(rX, rY, new RepString(fp, type));
            page.AddRightMM(rXTab, rY, new RepString(fp, string.Format("{0:0.000}", areaList.Last().TotalArea)));
            if (areaList.Count > 0)
            {
                if (stationCounter > 0)
                {
                    page.AddRightMM(rXTab1, rY, new RepString(fp, string.Format("{0:0.000}", areaList.Last()._VolumeToPrevius)));
                    page.AddRightMM(rXTab2, rY, new RepString(fp, string.Format("{0:0.000}", areaList.Last()._TotalVolume)));
                }
            }
            rY += fp.rLineFeedMM;

            rowCounter++;
            testPageBreak(totalRows - rowCounter, 0);
        }

        /// <summary>
        /// Starts a page: the template is printed with the page number, date and heading, then the
        /// four column titles are placed 10 mm left of their right-aligned tab positions, and rY
        /// moves one and a half title line feeds down.
        /// </summary>
        private void newPage()
        {
            page = new Page(this);
            pageCounter++;
            rowCounter = 0;
            pdfTools._Instance._A4Page.printTemplate(this.page, pageCounter, this.datum, Resources.strMassResultHead);

            rY = firstRowY;

            page.AddMM(rX, rY, new RepString(fp_Title, Resources.strSpecification));
            page.AddMM(rXTab - (10), rY, new RepString(fp_Title, Resources.strCountIn));
            page.AddMM(rXTab1 - 10, rY, new RepString(fp_Title, Resources.strTotalVolPreviusStat));
            page.AddMM(rXTab2 - 10, rY, new RepString(fp_Title, Resources.strTotalVolCurStat));

            rY += fp_Title.rLineFeedMM * 1.5;
        }

        /// <summary>
        /// The space required is body lines times the body line feed plus title lines times the
        /// title line feed, and a page break happens when that space, added to rY, would pass
        /// lastRowY.
        /// </summary>
        private void testPageBreak(int normalRows, int headerRows)
        {
            double restSpace = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;

            if ((rY + restSpace) > lastRowY)
            {
                newPage();
            }
        }
    }
}
