/*
 * Holds the data model for calculating a cross profile at a station: a macro keeps named profile
 * points, and each point keeps one or more constructions. When a point has several constructions,
 * it picks one either by station range or by a condition. Calculation runs from the macro's
 * calculate through each point's calculate to the chosen construction. A point that succeeds takes
 * over the construction's Y and Z and is added, together with the construction's secondary points,
 * to the horizons of the shared dynamicCrossProfile._Instance. That shared instance also carries
 * the per-run state _IsFirstPointInMacro, _ActivePointName and _ActiveObject, which the macro and
 * the points set before each point is calculated. The station-range, error, distance and
 * horizon-point classes are small helpers; the ranges sort by start station and the horizon points
 * sort by Y.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TallaZo
{
    /// <summary>
    /// haelt den Punkt des Macros (Muster) welcher im occurence-Fenster aktiv geschaltet wurde. 
    /// </summary>
    /// 
    public class GARVOTOR_ProfileMacro : GARVOTOR_ProfileObject
    {
        /// <summary>
        /// Keyed by point name. addPointByName and addMacroPoint both refuse a name that is already
        /// present, so each key matches the _Name its point had when it was added. calculate and
        /// getMacroPoints walk the values of this dictionary.
        /// </summary>
        private Dictionary<string, GARVOTOR_ProfilePoint> _dictPoints = new Dictionary<string, GARVOTOR_ProfilePoint>();
        /// <summary>
        /// Filled only by addPolylineToList. The property exposes just a getter, so callers change
        /// this same list in place rather than replacing it.
        /// </summary>
        private List<GARVOTOR_ProfilePolyline> listOfProfilePolyline = new List<GARVOTOR_ProfilePolyline>();

        public GARVOTOR_ProfileMacro()
        {
        }
        #region Properties
      
        /// <summary>
        /// alle Punkte des Polylines
        /// </summary>
        public Dictionary<string, GARVOTOR_ProfilePoint> _DictPoints
        {
            // Replacing the dictionary takes effect at once, because every method of the macro
            // reads the field directly.
            set => _dictPoints = value;
            get => _dictPoints;
        }

        /// <summary>
        /// alle Polylines die bei "AddLine" im Macro hinzugefügt wurden
        /// </summary>
        public List<GARVOTOR_ProfilePolyline> _ListOfProfilePolyline
        {
            get => listOfProfilePolyline;
        }

        #endregion
        /// <summary>
        /// generiert die Punktdatentabelle auf Basis des Punkte-Dictionarys.
        /// </summary>
        /// 
      public DataTable getMacroPoints()
        {
            // A new table is built on each call, so it is a snapshot: later changes to the points
            // do not show up in it. The column order fixes the indexes 0 to 4 used below, and KZ
            // is declared as a string column.
            DataTable dt = new DataTable();
            DataColumn dcName = dt.Columns.Add("Name", typeof(string));
            DataColumn dcKZ = dt.Columns.Add("KZ", typeof(string));
            DataColumn dcY = dt.Columns.Add("Y", typeof(double));
            DataColumn dcZ = dt.Columns.Add("Z", typeof(double));
            DataColumn dcObjectIsActiv = dt.Columns.Add("isActive", typeof(bool));

            DataRow dr;
            // Adds one row per point in the dictionary's enumeration order. An empty dictionary
            // gives a table with the five columns and no rows.
            foreach (GARVOTOR_ProfilePoint profilePoint in _dictPoints.Values)
            {
                GARVOTOR_ProfilePoint newProfilePoint = profilePoint;
                dr = dt.NewRow();
                dr[0] = newProfilePoint._Name;
                dr[1] = newProfilePoint._HorizonKZ;
                dr[2] = newProfilePoint._Y;
                dr[3] = newProfilePoint._Z;
                dr[4] = newProfilePoint._ObjectIsActiv;
                dt.Rows.Add(dr);
            }

            return dt;
        }
        /// <summary>
        /// Diese Methode Generiert eine Profilpolyline aus einem Horizont und fügt sie in die ProfilListe ein.
        /// durch die Liste ergibt sich ein neuer Liniendialog, der dann die gemeinsame Berechnung abschließt.
        /// Es wird für jede Linie ein neuer Dialog erzeugt.
        /// </summary>
        /// <param name="horizon">Der Höhenkennzeichnungsschlüssel</param>
        /// <param name="lineName">Der Name der Linie</param>
        /// 
        public void addPolylineToList(int horizon, string lineName)
        {
            // The horizon number selects the entry in _ListOfActiveHorizons of the shared
            // instance, and that horizon builds the polyline. Each call appends a further
            // polyline, even for a horizon that was used before.
            GARVOTOR_ProfilePolyline polyline = dynamicCrossProfile._Instance._ListOfActiveHorizons[horizon].createPolylineFromHorizon(lineName);
            //erzeuge eine eigene Liste gefüllt mit ProfileLinien in dynamicCrossprofile
            listOfProfilePolyline.Add(polyline);
           
        }
        /// <summary>
        /// erzeugt einen Punkt mit einer Konstruktion und fuegt beides dem Macro hinzu.
        /// </summary>
        /// <param name="pointName"></param>
        /// <param name="pointType"></param>
        /// <param name="side"></param>
        /// <param name="refPointName1"></param>
        /// <param name="refPointName2"></param>
        /// <param name="refPointName3"></param>
        /// <param name="refPointName4"></param>
        /// <param name="val11"></param>
        /// <param name="val12"></param>
        /// <param name="val21"></param>
        /// <param name="val22"></param>
        /// <param name="unit1"></param>
        /// <param name="unit2"></param>
        /// <returns></returns>
        public bool addMacroPointWithConstructionByName(string pointName, GARVOTOR_profilePointConstrType pointType, GARVOTOR_profileSide side, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string val11, string val12, string val21, string val22, GARVOTOR_profileUnit unit1, GARVOTOR_profileUnit unit2)
        {
            // The result of addPointByName is not checked. When the name already exists, the
            // construction is added to the existing point instead of failing. The value returned
            // comes from addConstructionByRefpointNames, which returns true in every overload
            // shown.
            bool result = addPointByName(pointName);
            return _dictPoints[pointName].addConstructionByRefpointNames(pointType, side, refPointName1, refPointName2, refPointName3, refPointName4, val11, val12, val21, val22, unit1, unit2);
        }
        /// <summary>
        ///fügt dem Punkt eine Konstruktion hinzu
        /// </summary>
        /// <param name="pointName"></param>
        /// <param name="pointType"></param>
        /// <param name="side"></param>
        /// <param name="refPointName1"></param>
        /// <param name="refPointName2"></param>
        /// <param name="refPointName3"></param>
        /// <param name="refPointName4"></param>
        /// <param name="val11"></param>
        /// <param name="val12"></param>
        /// <param name="val21"></param>
        /// <param name="val22"></param>
        /// <param name="unit1"></param>
        /// <param name="unit2"></param>
        /// <returns></returns>
        public bool addConstructionToMacroPointByName(string pointName, GARVOTOR_profilePointConstrType pointType, GARVOTOR_profileSide side, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string val11, string val12, string val21, string val22, GARVOTOR_profileUnit unit1, GARVOTOR_profileUnit unit2)
        {
            // The point must already exist; the dictionary indexer throws KeyNotFoundException for
            // an unknown name. addPointByName, by contrast, reports a problem through its return
            // value.
            return _dictPoints[pointName].addConstructionByRefpointNames(pointType, side, refPointName1, refPointName2, refPointName3, refPointName4, val11,  val12, val21, val22, unit1, unit2);
        }
       /// <summary>
        /// erzeugt einen leeren ProfilPunkt mit dem Namen 'pointName' im Macro unter
        /// Berücksichtigung von eindeutigen Namen
        /// </summary>
        /// <param name="pointName"></param>
        /// <returns></returns>
        public bool addPointByName(string pointName)
        {

            // A duplicate name returns false and leaves the existing point untouched. Points
            // created here get no _ID, unlike those added through addMacroPoint.
            if (_dictPoints.ContainsKey(pointName))
            {
                return false;
            }
            GARVOTOR_ProfilePoint newProfilePoint = new GARVOTOR_ProfilePoint();
            newProfilePoint._Name = pointName;
            _dictPoints.Add(pointName, newProfilePoint);
            return true;
        }
        /// <summary>
        /// fügt einen fertigen erzeugten Punkt dem Macro Hinzu
        /// </summary>
        /// <param name="macroPoint"></param>
        /// <returns></returns>
        public bool addMacroPoint(GARVOTOR_ProfilePoint macroPoint)
        {

            if (_dictPoints.ContainsKey(macroPoint._Name))
            {
                return false;
            }
            // The ID is assigned only after the duplicate check, so a rejected point keeps
            // whatever _ID it had.
            macroPoint._ID = dynamicCrossProfile._Instance.getNewObjectID();
            _dictPoints.Add(macroPoint._Name, macroPoint);
            return true;
        }
        /// <summary>
        /// sucht nach einem Punkt im dictPoints-Dictionary. dieses wird generiert, wenn ein Macro geladen wurde.
        /// </summary>
        /// <param name="pointName"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public GARVOTOR_ProfilePoint getPointObjektByName(string pointName, out string errorMsg)
        {
            GARVOTOR_ProfilePoint profilePoint = null;
            errorMsg = "";
            // A blank or whitespace-only name returns null with an empty errorMsg, while an
            // unknown name returns null with a message. Callers can therefore tell "no name given"
            // from "not found" by checking errorMsg.
            if (pointName.Trim() != "")
            {
                if (_dictPoints.ContainsKey(pointName))
                {
                    profilePoint = _dictPoints[pointName];
                }
                else
                {
                    errorMsg = "Der Punkt \"" + pointName + "\" wurde im Muster nicht gefunden.";
                }
            }
            return profilePoint;
        }
        /// <summary>
        /// The station test uses the inherited isPointActive. When the macro is not active at the
        /// station, none of its points are calculated and the macro is marked inactive.
        /// </summary>
        public override bool calculate(double station)
        {
            //macro ist nun der Haupttreiber im KZ-System
            _ObjectIsActiv = true;
            if (!isPointActive(station))
            {
                _ObjectIsActiv = false;
                return false;
            }
            int j = 0;
            // The flag is set before the loop and cleared from the second point on, using the
            // counter j. With three points, the first sees true and the next two see false.
            // _ActivePointName is set just before each point, so the point's own calculation can
            // read it.
            dynamicCrossProfile._Instance._IsFirstPointInMacro = true;
            foreach (GARVOTOR_ProfilePoint profpoint in _dictPoints.Values)
            {
                if (j > 0)
                {
                    dynamicCrossProfile._Instance._IsFirstPointInMacro = false;
                }
                j++;
                dynamicCrossProfile._Instance._ActivePointName = profpoint._Name;
                // The result of each point is not used. A failure is kept on the point itself in
                // _PointHasError, and the macro returns true whenever it is active.
                bool resp = profpoint.calculate(station);
            }
                return true;
        }
    }
    //------------
    /// <summary>
    /// klasse Enthält alle informationen von einer Ausbildung im Querprofil 
    /// einschließlich einer Liste von Stationsbereichen für LFB Übersichten mit vielen Punkten
    /// </summary>
    public class GARVOTOR_ProfilePoint : GARVOTOR_ProfileObject
    { 
        /// <summary>
        /// Hold the result of the last successful calculation. Only caculateActiveConstruction
        /// writes them, and only when the construction succeeds, so a failed run leaves the
        /// previous values in place.
        /// </summary>
        private double y = 0, z = 0;
        /// <summary>
        /// Stores the station passed to the most recent calculate call.
        /// </summary>
        private double actStation = 0;
        /// <summary>
        /// Reset to false at the start of each calculate call.
        /// </summary>
        public bool hasSolpe = false;
        public double slope = 0;
        public bool hasTrackWidth = false;
        private bool pointHasError = false;
        
        
        private GARVOTOR_profilePointType pointType;
        /// <summary>
        /// Schlüsselzahl welche Ebene/Horizont der Punkt am En
        /// </summary>
        private int HorizonKZ = 10; //Front 10
        private GARVOTOR_profileCondition myCondition;
        private GARVOTOR_Pavement myPavement = null;
        /// <summary>
        /// Set to "" when the point has one construction. With several, it becomes "_" plus the
        /// chosen construction's name, and it stays unchanged when no construction is selected.
        /// </summary>
        public string nameOfActiveConstr = "";
        //Name of TOP-Point for Slope calculation
        public string firstRefOfActiveContuction = "";
        /// <summary>
        /// isFirstIfTrue decides which of the first two constructions a true condition selects.
        /// condtionStatus is the condition result a single-construction point needs in order to be
        /// calculated.
        /// </summary>
        private bool isFirstIfTrue = true;
        private bool condtionStatus = true;

       
        // Neue Klasse mit objecten anstelle Listen SlistOfConstructionStationRanges
        private List<GARVOTOR_ProfileConstruction>listConstructions = new List<GARVOTOR_ProfileConstruction>();
       
        /// <summary>
        /// Kept sorted by start station by addConstructionStationRange and
        /// editConstructionStationRange, because getActiveConstructionByStation returns the first
        /// range that contains the station.
        /// </summary>
        private List<GARVOTOR_ConstructionStationRange> listOfStationRanges = new List<GARVOTOR_ConstructionStationRange>();

        /// <summary>
        /// Stationsbereiche by default. getActiveConstructionByStation switches it to Bedingung,
        /// and the change persists, when there are exactly two constructions and a condition is
        /// set.
        /// </summary>
        private GARVOTOR_multiConstructionType multiConstructionType = GARVOTOR_multiConstructionType.Stationsbereiche;

        #region Constructors
        /// <summary>
        /// Erzeugt einen Leeren Prfoilpunkt
        /// </summary>
        public GARVOTOR_ProfilePoint()
        {

        }
        #endregion
        #region Properties
        [Browsable(false), Category("Punktdaten")]
        public GARVOTOR_profilePointType _PointType
        {

            set => pointType = value;
            get => pointType;
        }
        
      
        [Browsable(false), Category("Punktdaten")]
        public GARVOTOR_Pavement _MyPavement
        {
            get => myPavement;
        }
        /// <summary>
        /// Horizontalabstand
        /// </summary>
        [ReadOnly(true), Browsable(true), DisplayName("Achsabstand"), Category("Punktdaten"),
        Description("seitlicher Abstand von der Achse")]
        public double _Y
        {
            set => y = value;
            get => y;
        }
        /// <summary>
        /// Hoehe des Profilpunktes
        /// </summary>
        [ReadOnly(true), Browsable(true), DisplayName("Höhe"), Category("Punktdaten"),
        Description("Höhe des Punktes")]
        public double _Z
        {
            set => z = value;
            get => z;
        }
       
        [Browsable(false), Category("Punktdaten")]
        public GARVOTOR_multiConstructionType _MultiConstructionType
        {
            get => multiConstructionType;
            set => multiConstructionType = value;
        }
        [Browsable(false), Category("Punktdaten")]
        public List<GARVOTOR_ProfileConstruction> _Constructions
        {
            get => listConstructions;
            // This is the same list as listConstructions, so removing through this property also
            // changes which construction calculate finds at index 0 or 1.
            set => listConstructions = value;
        }
        /// <summary>
        /// Kennzeichnungsschlüssel
        /// </summary>
        [DisplayName("KZ"), Browsable(true), Description("Kennzeichen des Horizontes"), ReadOnly(false), Category("Punktdaten")]
       
        public int _HorizonKZ
        {
            get => HorizonKZ;
            set => HorizonKZ = value;
        }
        /// <summary>
        /// Fehlerstatus des Profilpunktes
        /// </summary>
        [DisplayName("Fehlerstatus"), ReadOnly(true), Description("zeigt an, ob der Punkt Fehler in der Berechnung hat"),
        Browsable(true), Category("Punktdaten")]
        public bool _PointHasError
        {
            get => pointHasError;
            set => pointHasError = value;
        }
        /// <summary>
        /// Liste mit Ranges
        /// </summary>
        [ReadOnly(true), Browsable(false), Description("Liste der Stationsbereiche der Konstruktionen"), DisplayName("Fehlerstatus"), Category("Punktdaten")]
      
        public List<GARVOTOR_ConstructionStationRange> _ListOfConstructionStationRanges
        {
          // Returns the live list. Adding to it directly skips the overlap test and the sorting
          // done by addConstructionStationRange.
          get =>listOfStationRanges;
        }
        public GARVOTOR_profileCondition _Condition
        {
            get => myCondition;
            set => myCondition = value;
        }
        public bool _IsFirstIfTrue
        {
            get => isFirstIfTrue;
            set => isFirstIfTrue = value;
        }
        public bool _CondtionStatus
        {
            get => condtionStatus;
            set => condtionStatus = value;
        }
        #endregion

        public override string ToString()
        {
            return _Name;
        }
        /// <summary>
        /// Methode DEPRECATED, hier wird immer FALSE zurückgegeben!!!
        /// ermittelt den letzten Stationsbereich, in dem die übergebene Konstruktion vorhanden ist.
        /// </summary>
        private bool getStationRangeOfContruction(GARVOTOR_ProfileConstruction localConstruction, out double startStat, out double endStat)
        {
            // Both outputs stay 0 when no range refers to the construction; otherwise they hold
            // the stations of the last matching range.
            startStat = 0;
            endStat = 0;
            foreach (GARVOTOR_ConstructionStationRange constrRange in listOfStationRanges)
            {
                if (constrRange.construction.Equals(localConstruction))
                {
                    startStat = constrRange.startStation;
                    endStat = constrRange.endStation;
                }
            }
            return false;
        }
        /// <summary>
        /// weist dem Punkte ein Pavement zu
        /// </summary>
        /// <param name="pavement"></param>
        public void setPavement(GARVOTOR_Pavement pavement)
        {
            myPavement = pavement;
        }
        /// <summary>
        /// Each addConstruction overload appends at the end of the list. Order matters, because
        /// index 0 is the fallback and the only construction used for firstRefOfActiveContuction,
        /// and indexes 0 and 1 are the two choices in condition mode.
        /// </summary>
        public bool addConstruction()
        {
            try
            {
                GARVOTOR_ProfileConstruction newProfileConstr = new GARVOTOR_ProfileConstruction(this);
                listConstructions.Add(newProfileConstr);
            }
            catch
            {
                return false;
            }
            return true;

        }
        public bool addConstruction(GARVOTOR_ProfileConstruction newConstruction)
        {
            try
            {
                listConstructions.Add(newConstruction);
            }
            catch
            {
                return false;
            }
            return true;
        }
        public bool addConstruction(GARVOTOR_profilePointConstrType constrType)
        {
            try
            {
                GARVOTOR_ProfileConstruction newProfileConstr = new GARVOTOR_ProfileConstruction(this);
                newProfileConstr._ConstructionType = constrType;
                listConstructions.Add(newProfileConstr);
            }
            catch
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Fügt eine Konstruktion aus den Parametern die mit addMacroPointByName übergeben werden.
        /// </summary>
        /// <param name="pointType"></param>
        /// <param name="side"></param>
        /// <param name="refPointName1"></param>
        /// <param name="refPointName2"></param>
        /// <param name="refPointName3"></param>
        /// <param name="refPointName4"></param>
        /// <param name="val11"></param>
        /// <param name="val12"></param>
        /// <param name="val21"></param>
        /// <param name="val22"></param>
        /// <param name="unit1"></param>
        /// <param name="unit2"></param>
        /// <returns></returns>
        public bool addConstructionByRefpointNames(GARVOTOR_profilePointConstrType pointType, GARVOTOR_profileSide side, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string val11, string val12, string val21, string val22, GARVOTOR_profileUnit unit1, GARVOTOR_profileUnit unit2)
        {
            return addConstructionByRefpointNames(pointType, side, refPointName1, refPointName2, refPointName3, refPointName4, val11, val12, val21, val22, "", unit1, unit2);

        }
        public bool addConstructionByRefpointNames(GARVOTOR_profilePointConstrType pointType, GARVOTOR_profileSide side, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string val11, string val12, string val21, string val22)
        {
            return addConstructionByRefpointNames(pointType, side, refPointName1, refPointName2, refPointName3, refPointName4, val11, val12, val21, val22, "", GARVOTOR_profileUnit.leer, GARVOTOR_profileUnit.leer);
        }
        /// <summary>
        /// The values map as val11 to _Value1, val12 to _Value2, val21 to _Value3, val22 to _Value4
        /// and val3 to _Value5; the shorter overloads pass "" for val3 and leer for both units.
        /// Every construction made here is named "constructionDefault", so when one is selected
        /// among several, nameOfActiveConstr becomes "_constructionDefault". This overload always
        /// returns true.
        /// </summary>
        public bool addConstructionByRefpointNames(GARVOTOR_profilePointConstrType pointType, GARVOTOR_profileSide side, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string val11, string val12, string val21, string val22, string val3, GARVOTOR_profileUnit unit1, GARVOTOR_profileUnit unit2)
        {
            GARVOTOR_ProfileConstruction newProfileConstr = new GARVOTOR_ProfileConstruction(this);
            newProfileConstr._ConstructionType = pointType;
            newProfileConstr._RefPointName1 = refPointName1;
            newProfileConstr._RefPointName2 = refPointName2;
            newProfileConstr._RefPointName3 = refPointName3;
            newProfileConstr._RefPointName4 = refPointName4;
            newProfileConstr._Name = "constructionDefault";
            newProfileConstr._Value1 = val11;
            newProfileConstr._Value2 = val12;
            newProfileConstr._Value3 = val21;
            newProfileConstr._Value4 = val22;
            newProfileConstr._Value5 = val3;
            newProfileConstr._Unit1 = unit1;
            newProfileConstr._Unit2 = unit2;
            newProfileConstr._Side = side;
            listConstructions.Add(newProfileConstr);
            return true;
        }
        /// <summary>
        /// Berechnet das Sortiment auf Grundlage des aufgesuchten Stationsbereichs.
        /// </summary>
        /// <param name="activeStation"></param>
        public override bool calculate(double activeStation)
        {
            //hier berechnet man erstmal nur einen konstruktionspunkt im Aufgesuchten Stationsbereich.
            //Bei Durchkonstruktion (z.B. Böschung liefert man die ganzen Zwischenpunkte)
            //
            hasSolpe = false;
            // Error and active state are reset before any check, so every exit path below starts
            // from a cleared state. The point also registers itself as _ActiveObject on the shared
            // instance before the calculation begins.
            _ObjectIsActiv = true;
            pointHasError = false;
            dynamicCrossProfile._Instance._ActiveObject = this;
            bool calcOk = false;
            GARVOTOR_ProfileConstruction tempConstruction = null;
            actStation = activeStation;
            //---
            //Anfang 2 Fälle
            //
            //1. eine Konstruktion -> und die brauche ich
            if(listConstructions.Count == 0)
            {
                addError(activeStation, "Konstruktion fehlt im Punkt : " + _Name,"","");
                pointHasError = true;
                _ObjectIsActiv = false;
                return false;
            }
            // Being inactive at the station is not treated as an error, so the error flag stays
            // false.
            if (!isPointActive(activeStation))
            {
                //funkt auch schon mit konstruktionswechsel
                pointHasError = false;
                _ObjectIsActiv = false;
                return false;
            }
            if (listConstructions.Count == 1)
            {
                // The condition is checked here only in the single-construction case. The point is
                // skipped, without an error, when the condition contradicts condtionStatus. For
                // example, with condtionStatus true and a condition that reports falsch, the point
                // is skipped; with condtionStatus false and wahr, it is skipped too. Any other
                // status calculates normally.
                if (myCondition != null)
                {
                    if ((myCondition.getStatus() == conditionStatus.wahr) && !condtionStatus)
                    {
                        pointHasError = false;
                        _ObjectIsActiv = false;
                        return false;
                    }
                    if ((myCondition.getStatus() == conditionStatus.falsch) && condtionStatus)
                    {
                        pointHasError = false;
                        _ObjectIsActiv = false;
                        return false;
                    }
                }
                firstRefOfActiveContuction = listConstructions[0]._RefPointName1;
                tempConstruction = listConstructions[0];
                calcOk = caculateActiveConstruction(tempConstruction, activeStation);
                nameOfActiveConstr = "";
            }
            //2. mehr als eine
            //--> a. abhängig von der Station
            //b. von einer Bedingung
            //c. eine Bedingung für ein oder mehrere Stationsbereiche
            else
            {
                // With several constructions, the selection can return null when the matching
                // range has no construction. calcOk then stays false and the point is flagged as
                // faulty below.
                tempConstruction = getActiveConstructionByStation(activeStation);
                if (tempConstruction != null)
                {
                    firstRefOfActiveContuction = listConstructions[0]._RefPointName1;
                    nameOfActiveConstr = "_" + tempConstruction._Name;
                    calcOk = caculateActiveConstruction(tempConstruction, activeStation);
                }
            }
            // On failure, y and z keep their previous values, because caculateActiveConstruction
            // copies them only on success.
            if (!calcOk)
            {
                pointHasError = true;
                _ObjectIsActiv = false;
            }
            else
            {
                //beim Horizont einreihen
                switch (tempConstruction._ConstructionType)
                {
                    
                    //Versatz jetzt als Slope behandeln
                    case GARVOTOR_profilePointConstrType.Böschung:
                    case GARVOTOR_profilePointConstrType.BöschungRASQ:
                        // Only the two slope construction types enter the horizon with the slope
                        // flag set; every other type is added with false.
                        dynamicCrossProfile._Instance.addPointToHorizon(this, true);
                        break;
                    default:
                        dynamicCrossProfile._Instance.addPointToHorizon(this, false);
                        break;
                }
                //04/08/2025 Hinzufünge einzelner Zwischenpunkte
                foreach (GARVOTOR_secondaryPoint secPoint in tempConstruction._ListOfSecondaryPoints)
                {
                    // Secondary points are added after the main point, each with its own isSlope
                    // flag.
                    dynamicCrossProfile._Instance.addSecondaryPointToHorizon(secPoint, secPoint.isSlope);

                }
            }
            return calcOk;
        }
        /// <summary>
        /// calculates the cuntruction-object either it is simple of it is complicated by an construction path.
        /// </summary>
        /// <param name="tempConstruction"></param>
        /// <param name="activeStation"></param>
        private bool caculateActiveConstruction(GARVOTOR_ProfileConstruction tempConstruction, double activeStation)
        {
            // The construction computes its own _Y and _Z, and the point copies them only when
            // that calculation reports success.
            if (tempConstruction.calculateConstruction(activeStation))
            {
                y = tempConstruction._Y;
                z = tempConstruction._Z;
                return true;
            }
            return false;
        }
        public GARVOTOR_ProfilePoint createCopy()
        {
            GARVOTOR_ProfilePoint pointCopy = new GARVOTOR_ProfilePoint();
            // The copy keeps the ID, shares the pavement object and gets copies of the
            // constructions. _Condition, _IsFirstIfTrue, _CondtionStatus, slope data and
            // nameOfActiveConstr are not carried over, so the copy starts with their defaults.
            pointCopy._ID = _ID;
            // The copy gets its own construction list; the loop below fills it with copies of
            // the constructions.
            pointCopy._Constructions = new List<GARVOTOR_ProfileConstruction>();
            pointCopy._HorizonKZ = _HorizonKZ;
            pointCopy._MultiConstructionType = _MultiConstructionType;
            pointCopy._Name = _Name;
            pointCopy._PointHasError = _PointHasError;
            pointCopy._ObjectIsActiv = _ObjectIsActiv;
            pointCopy._Y = _Y;
            pointCopy._Z = _Z;
            pointCopy.myPavement = myPavement;
            foreach (GARVOTOR_ProfileConstruction tempConstr in listConstructions)
            {
                pointCopy.listConstructions.Add(tempConstr.createCopy());

            }
            foreach (GARVOTOR_ConstructionStationRange constrList in listOfStationRanges)
            {
                // The range copies keep a reference to the original construction object rather
                // than to the copied constructions (see
                // GARVOTOR_ConstructionStationRange.createCopy).
                pointCopy.listOfStationRanges.Add((GARVOTOR_ConstructionStationRange)constrList.createCopy());
            }
            // Inherited point station ranges are copied one by one through createCopy and added
            // through addPointStationRange.
            foreach (GARVOTOR_PointStationRange constrPointRange in _ListOfPointStationRanges)
            {
                pointCopy.addPointStationRange(constrPointRange.createCopy());
            }

            return pointCopy;

        }
        public bool removeConstructionStationRange(GARVOTOR_ConstructionStationRange rangeToRemove, bool removeAllEntrys)
        {
            
            // The construction is captured before any list changes, because the later steps need
            // it after the range is gone.
            GARVOTOR_ProfileConstruction constrToRemove = rangeToRemove.construction;
            try
            {
                bool boolrem = listOfStationRanges.Remove(rangeToRemove);

            }
            catch (Exception ex)
            {
                return false;
            }
            // List.Remove drops only the first matching entry and does not throw when the item is
            // absent. A construction passed to addConstructionStationRange for several ranges is
            // listed once per range, so each Remove call here takes out one entry.
            try
            {
                //entfernt gleichzeitig die Konstruktion wenn sie nicht
                //in einem anderen Stationsbereich referenziert wird
                bool boolrem = _Constructions.Remove(rangeToRemove.construction);
            }
            catch (Exception ex)
            {
                return false;
            }
            if (!removeAllEntrys)
            {
                if (!isConstructionInOtherRange(constrToRemove))
                {
                    //wird nicht mehr gebraucht
                    bool boobool = listConstructions.Remove(constrToRemove);
                }
            }
            else
            {
                // Every range whose construction Equals the removed range's construction is
                // dropped. After that, one more list entry of the construction is removed.
                removeAllStationragnesOfConstruction(rangeToRemove);
                //jetzt aud alle Stationen ohne prüfug general entfernen
                bool boobool = listConstructions.Remove(constrToRemove);

            }
            return true;
        }
        /// <summary>
        /// remove every StationRange of the same constructiontype
        /// </summary>
        /// <param name="rangeToRemove"></param>
        private void removeAllStationragnesOfConstruction(GARVOTOR_ConstructionStationRange rangeToRemove)
        {
            // The loop runs backwards so that RemoveAt does not shift indexes the loop has not yet
            // visited.
            for (int i = listOfStationRanges.Count - 1; i > -1; i--) 
            {
                if(listOfStationRanges[i].construction.Equals(rangeToRemove.construction))
                {
                    listOfStationRanges.RemoveAt(i);
                }
            }   
        }

        /// <summary>
        /// Returns false as soon as any range refers to the construction, and true when none does.
        /// </summary>
        public bool isConstructionInOtherRange(GARVOTOR_ProfileConstruction tempConstr)
        {
            foreach (GARVOTOR_ConstructionStationRange tempRange in listOfStationRanges)
            {
                if (tempRange.construction.Equals(tempConstr))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Appends without an overlap test and without sorting.
        /// </summary>
        public bool addConstructionStationRange(GARVOTOR_ConstructionStationRange newStation)
        {
            listOfStationRanges.Add(newStation);
            return true;
        }
        public bool addConstructionStationRange(double startStation, double endStation, out string msgText)
        {
            // Passes a null construction, so the new range has none. In station mode, a station
            // inside this range selects null and calculate flags the point as faulty.
            return addConstructionStationRange(startStation, endStation, null, out msgText);
        }
        public bool addConstructionStationRange(double startStation, double endStation, GARVOTOR_ProfileConstruction construction, out string msgText)
        {
            msgText = "";
            // The range constructor creates a construction bound to this point, which the next
            // lines immediately replace with the argument, including when that argument is null.
            GARVOTOR_ConstructionStationRange newStation = new GARVOTOR_ConstructionStationRange(this);
            newStation.startStation = startStation;
            newStation.endStation = endStation;
            newStation.construction = construction;
            // An overlapping range is not added, and neither is its construction. msgText then
            // explains the conflict.
            if (isConstrStationRangeOverlapping(newStation, out msgText))
            {
                return false;
            }
            listOfStationRanges.Add(newStation);
            if (construction != null)
            {
                listConstructions.Add(construction);
            }
            // Sorts by start station through GARVOTOR_PointStationRange.CompareTo; the end
            // stations do not affect the order.
            listOfStationRanges.Sort();
            return true;
        }
        public bool editConstructionStationRange(double startStation, double endStation, GARVOTOR_ConstructionStationRange editStationRange, out string msgText)
        {
            msgText = "";
            // The new stations are written before the test; if the test fails, the old stations
            // are restored. The test does not compare the range with itself.
            double oldStart = editStationRange.startStation;
            double oldEnd = editStationRange.endStation;
            editStationRange.startStation = startStation;
            editStationRange.endStation = endStation;
            if (isConstrStationRangeOverlapping(editStationRange, out msgText))
            {
                editStationRange.startStation = oldStart;
                editStationRange.endStation = oldEnd;
                return false;
            }
            // The start may have moved, so the list is sorted again to keep the first-match lookup
            // in getActiveConstructionByStation correct.
            listOfStationRanges.Sort();
            return true;
        }
        private bool isConstrStationRangeOverlapping(GARVOTOR_ConstructionStationRange newStation, out string msgText)
        {
            var result = false;
            msgText = "";
            foreach (GARVOTOR_ConstructionStationRange localStatRange in listOfStationRanges)
            {
                if (ReferenceEquals(localStatRange, newStation))
                {
                    continue;
                }
                // Ranges are closed at both ends. With an existing range from 0 to 100, a new
                // start of 100 lies inside it and produces the start message. This assignment
                // replaces any text from earlier ranges in the loop.
                if (newStation.startStation >= localStatRange.startStation)
                {
                    if (newStation.startStation <= localStatRange.endStation)
                    {
                        msgText = "Anfangsstation (" + String.Format("{0:0.000}", newStation.startStation) + ") liegt" + System.Environment.NewLine +
                            "im Bereich der ausgewählte Station " + String.Format("{0:0.000}", localStatRange.startStation) + " bis " + String.Format("{0:0.000}", localStatRange.endStation);
                        result = true;
                    }
                }
                // This test catches every intersection, including ranges that only touch. For
                // example, a new range from 100 to 200 against one from 0 to 100 meets it because
                // 200 >= 0 and 100 <= 100, and a new range from 0 to 300 that encloses one from
                // 100 to 200 is caught here too. The end message is appended after any start
                // message.
                if (newStation.endStation >= localStatRange.startStation && newStation.startStation <= localStatRange.endStation)
                {
                    if (msgText != "")
                    {
                        msgText = msgText + System.Environment.NewLine;
                    }
                    msgText = msgText + "Endstation (" + String.Format("{0:0.000}", newStation.endStation) + ") liegt" + System.Environment.NewLine +
                        "im Bereich der ausgewählte Station " + String.Format("{0:0.000}", localStatRange.startStation) + " bis " + String.Format("{0:0.000}", localStatRange.endStation);
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// searches if there is an aktive construction by station
        /// </summary>
        /// <param name="station"></param>
        /// <returns></returns>
        private GARVOTOR_ProfileConstruction getActiveConstructionByStation(double station)
        {
            // With a single construction, neither ranges nor the condition are consulted.
            if (listConstructions.Count == 1)
            {
                return listConstructions[0];
            }
            else if (listConstructions.Count == 2)
            {
                //kann sein dass das Macro falsch konstruiert ist. also vorsichtshalber
                if (myCondition != null)
                {
                    // Writes the mode field, so the switch to condition mode also holds for later
                    // calls.
                    multiConstructionType = GARVOTOR_multiConstructionType.Bedingung;
                }
            }
            if (multiConstructionType == GARVOTOR_multiConstructionType.Bedingung)
            {
                // In condition mode there must be a condition object and at least two
                // constructions. The first construction is used if the condition is true and
                // isFirstIfTrue is set, or if it is false and isFirstIfTrue is not set; otherwise
                // the second is used.
                if (isFirstIfTrue ? (myCondition.getStatus() == conditionStatus.wahr) : (myCondition.getStatus() == conditionStatus.falsch))
                {
                    return listConstructions[0];
                }
                else
                {
                    return listConstructions[1];
                }
            }
            else if (multiConstructionType == GARVOTOR_multiConstructionType.Stationsbereiche)
            {
                // The first range in list order whose closed interval contains the station wins,
                // and its construction is returned even when it is null. With ranges 0 to 100 (A)
                // and 100.001 to 200 (B), station 150 gives B.
                foreach (GARVOTOR_ConstructionStationRange staRange in listOfStationRanges)
                {
                    if (station >= staRange.startStation && station <= staRange.endStation)
                    {
                        return staRange.construction;
                    }
                }
            }
            // Fallback when no range matches, for example station 250 in the case above, or when
            // neither mode applies.
            return listConstructions[0];
        }
    }
    /// <summary>
    /// Klasse, die ein Stationsbereich enthält
    /// </summary>
    public class GARVOTOR_PointStationRange : IComparable<GARVOTOR_PointStationRange>
    {
        public double startStation;
        public double endStation;
        /// <summary>
        /// Kontruktor 
        /// </summary>
        public GARVOTOR_PointStationRange()
        {
        }
        public override string ToString()
        {
            return startStation.ToString() + "-" + endStation.ToString();
        }
        /// <summary>
        /// Compares start stations only. Two ranges with the same start compare as 0 whatever their
        /// ends are.
        /// </summary>
        public int CompareTo(GARVOTOR_PointStationRange otherRange)
        {
            int result = 0;
            if(startStation < otherRange.startStation)
            {
                result = -1;
            }
            else if (startStation > otherRange.startStation)
            {
                result = 1;
            }
            return result;
        }
        public virtual GARVOTOR_PointStationRange createCopy()
        {   
            return new GARVOTOR_PointStationRange { startStation = startStation, endStation = endStation};
        }
    }
    public class GARVOTOR_ConstructionStationRange : GARVOTOR_PointStationRange
    {
        public GARVOTOR_ProfileConstruction construction;
        /// <summary>
        /// Kontruktor 
        /// </summary>
        public GARVOTOR_ConstructionStationRange()
        {
        }

        public GARVOTOR_ConstructionStationRange(GARVOTOR_ProfilePoint point)
        {
            // This constructor gives the range a new construction bound to the point; the
            // parameterless one leaves construction null.
            construction = new GARVOTOR_ProfileConstruction(point);
        }
        public override GARVOTOR_PointStationRange createCopy()
        {
            // Returns the base type, so callers cast the result back to
            // GARVOTOR_ConstructionStationRange as createCopy of the point does.
            return new GARVOTOR_ConstructionStationRange { construction = construction, startStation = startStation, endStation = endStation };
        }
    }

    public class GARVOTOR_errorMessage
    {
        public double station = 0.0;
        public string message = "";
        public string pointName = "";
        public string macroName = "";
        public string description = "";
        public GARVOTOR_errorMessage()
        {
        }
        public override string ToString()
        {
            // A message "Konstruktion fehlt" for point P1 is shown as "Konstruktion fehlt --> P1".
            return message + " --> " + pointName;
        }
    }
    public class GARVOTOR_sortPointDist
    {
        private double xc = 0;
        private double yc = 0;
        private double dist = 0;

        /// <summary>
        /// The first coordinate is exposed as Y and the second as Z.
        /// </summary>
        public GARVOTOR_sortPointDist(double xc, double yc, double distance)
        { 
            this.xc = xc; 
            this.yc = yc;
            dist = distance;        
        }
        public double Dist
        {
            get => dist;
            set => dist = value;
        }
        public double Y
        {
            get => xc;
            set => xc = value;
        }
        public double Z
        {
            get => yc;
            set => yc = value;
        }
        public static int CompareGeoPointDist(GARVOTOR_sortPointDist firstPoint, GARVOTOR_sortPointDist
secondPoint)
        {
            // Fits List.Sort as a Comparison and orders by ascending distance. For example,
            // distances 2.5 and 4.0 give a negative result, so the 2.5 point comes first.
            return firstPoint.dist.CompareTo(secondPoint.dist);
        }
    }

    /// <summary>
    /// Klasse für die Sekundären Konstruktionspfunkte, die bei Durchkonstruktion z.B. einer weiteren 
    /// Böschung erstellt werden.
    /// </summary>
    public class GARVOTOR_secondaryPoint
    {
        private double y = 0, z = 0;
        /// <summary>
        /// Passed as the slope flag when calculate adds the point to a horizon.
        /// </summary>
        public bool isSlope = false;
        private string pName = "";
        public int horizonKZ = 10;
        /// <summary>
        /// The horizon key is given at construction and replaces the default of 10.
        /// </summary>
        public GARVOTOR_secondaryPoint(int kz)
        {
            horizonKZ = kz;
        }
        public double _Y
        {
            set => y = value;
            get => y;
        }
        /// <summary>
        /// Hoehe des Profilpunktes
        /// </summary>
        public double _Z
        {
            set => z = value;
            get => z;
        }
        public string _PointName
        {
            get => pName;
            set => pName = value;
        }
    }
    /// <summary>
    /// A point of a horizon that sorts by lateral Y and can draw itself into a display list.
    /// </summary>
    public class GARVOTOR_HorizonPoint : IComparable<GARVOTOR_HorizonPoint>, lorlaZa.garvotor_interface_drawable
    {
        public string name = "";
        public double y = 0, z = 0;
        //for make polyline
        public bool hasSolpe = false;
        public double slope = 0;
        public double width = 0;
        public double deltaZ = 0;
        public bool hasTrackWidth = false;
        public int horizonKZ = 0;
        public bool isSlope = false;
        public bool isSecodary = false;
        public GARVOTOR_horizonPointType pointType = GARVOTOR_horizonPointType.construction;
       
        #region Constructors
        /// <summary>
        /// Erzeugt ein PointHorizonObjekt
        /// </summary>
        public GARVOTOR_HorizonPoint()
        {
        }
        public GARVOTOR_HorizonPoint(double y, double z)
        {
            this.y = y;
            this.z = z;
        }
        #endregion
        #region subRoutines
        /// <summary>
        /// Implementierung des IComparables, um eine Sortierung nach y-Werte zu erlauben.
        /// </summary>
        /// <param name="otherPoint"></param>
        /// <returns></returns>
        public int CompareTo(GARVOTOR_HorizonPoint otherPoint)
        {
            int result = 0;
            // Sorts ascending by Y. For example, Y values -3.5 and 2.0 give -1, so the left point
            // comes first; equal Y gives 0, whatever Z is.
            if (y < otherPoint.y)
            {
                result = -1;
            }
            else if (y > otherPoint.y)
            {
                result = 1;
            }
            return result;
        }
        /// <summary>
        /// Erzeugt ein identisches Objekt
        /// </summary>
        /// <returns></returns>
        public GARVOTOR_HorizonPoint createCopy()
        {
            // Copies every public field, so the copy can be changed without affecting this point.
            return new GARVOTOR_HorizonPoint { name = name, y = y, z = z, pointType = pointType, horizonKZ= horizonKZ,isSecodary = isSecodary, isSlope = isSlope,
                hasSolpe = hasSolpe, slope = slope, width = width, deltaZ = deltaZ, hasTrackWidth = hasTrackWidth};
        }
        public override string ToString()
        {
            return name;
        }

        public void drawMe(lorlaZa.localDisplayList TGL, double textSize, double textAngle, bool isText)
        {
           
            System.Drawing.Pen userpen;
            userpen = new System.Drawing.Pen(System.Drawing.Color.Red);
           
            // Draws the point and, when isText is set, its name with a red pen and a point size of
            // 0.03.
            drawMe(TGL, textSize, textAngle, 0.03, isText, true, userpen);
        }

        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            System.Drawing.Pen userpen;
            userpen = new System.Drawing.Pen(System.Drawing.Color.Magenta);
            // Draws the point only, without text, in magenta; it always returns true.
            drawMe(GL, 1.0, 0.0, 0.03, false, true, userpen);
            return true;
        }

        public void drawMe(lorlaZa.localDisplayList GL, double textSize, double textAngle, double pointSize, bool isText, bool isPoint, System.Drawing.Pen userpen)
        {
            System.Drawing.Brush myBrush = System.Drawing.Brushes.Black;
            GL.AddPenBrush(userpen, myBrush);
            if (isPoint)
            {
                // Secondary points are drawn at half size, so the default 0.03 becomes 0.015.
                if (isSecodary)
                {
                    GL.AddPoint2D(y, z, pointSize / 2);
                }
                else
                {
                    GL.AddPoint2D(y, z, pointSize);
                }
                // Links the drawn point to this object. The call is made again at the end, so it
                // happens once when only text is drawn and twice when a point is drawn.
                GL.SetConnectedObject(this);
            }
            if (isText)
            {
                // The text uses the same color as the pen.
                GL.AddColorDef(userpen.Color);
                GL.AddText2D(this.name, y, z, textSize, textAngle);
            }
            GL.SetConnectedObject(this);
        }
        #endregion
    }
}
