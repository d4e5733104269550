/*
 * Holds the shared state of a cross-section model in one lazily created object: construction
 * objects keyed by name, pavements, active horizons, variables, conditions, stations, error lists
 * and an undo list. Callers reach it through _Instance, and most properties hand out the live
 * collections, so edits through them change the shared model directly.
 * setActiveStationAndCalculate stores a station and runs calculate, and calcAllStations walks
 * every stored station that way before restoring the original one. Errors gather in a staging list
 * and on the construction objects until refreshErrorList merges them into the global list that
 * hasError reads. Point lookups search the name-keyed objects first, then the points inside
 * macros, then the pavement points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraNavBar;


namespace TallaZo
{
    public sealed partial class dynamicCrossProfile
    {
        #region *** public lists ***

        /// <summary>
        /// Backing field for _Instance; it stays null until the first read of that property.
        /// </summary>
        private static dynamicCrossProfile instance;
        /// <summary>
        /// Entries are appended by addToUndoList and taken back from the end by undoLastChange, so
        /// the most recent change is undone first.
        /// </summary>
        private List<undoObject> unDoList = new List<undoObject>();
        private AchsManager.Data.AxisObject mainAxis = new AchsManager.Data.AxisObject();
        public Guid _MainAxisGuid;
        /// <summary>
        /// Left and right widths start at -100 and 100 and keep those values until they are set
        /// through _BreiteLinks and _BreiteRechts.
        /// </summary>
        private double breiteLinks = -100;
        private double breiteRechts = 100;
        private GARVOTOR_ProfilePoint ukMubo = new GARVOTOR_ProfilePoint();
        public GARVOTOR_Horizon ukMuboTotalHorizon = new GARVOTOR_Horizon();

        private int newID = -99;

        private double textSize = 0.05;
        private double textSizeSaved = 0.05;
        private double textOffset = 0.05;
        private double firstAxisStation;
        private double lastAxisStation;

        private string activeMakroName = "";
        private string activePointName = "";
        public int _Abschnittsnummer;

        /// <summary>
        /// globalErroList is the list that hasError and _ErrorList expose. tempErrorList is a
        /// staging list: refreshErrorList copies it in and empties it, and clearOldErrors also
        /// empties it.
        /// </summary>
        private List<GARVOTOR_errorMessage> globalErroList = new List<GARVOTOR_errorMessage>();
        private List<GARVOTOR_errorMessage> tempErrorList = new List<GARVOTOR_errorMessage>();
        private string globalErrorMssg = "";

        private bool isTopSoilDGM;
        private List<internalDGMHorizon> dgmHorizonList = new List<internalDGMHorizon>();

        private double activeStation;
        private double textAngle;
        private bool isSlopeText;
        /// <summary>
        /// Keyed by object name and holding profile points and macros. findPointByName indexes it
        /// by name before it searches inside the macros.
        /// </summary>
        private Dictionary<string, GARVOTOR_ProfileObject> listConstructionObjects = new Dictionary<string, GARVOTOR_ProfileObject>();
        private List<GARVOTOR_Pavement> pavements = new List<GARVOTOR_Pavement>();
        private List<componentMacroConnector> listMacros3D = new List<componentMacroConnector>();
        /// <summary>
        /// Source for _ListOfActiveHorizonsNotDGM, _ListOfRefPoints, hasPlanum and
        /// refreshSortedHorionList.
        /// </summary>
        private Dictionary<int, GARVOTOR_Horizon> listOfActiveHorizons = new Dictionary<int, GARVOTOR_Horizon>();
        /// <summary>
        /// Rebuilt from listOfActiveHorizons by refreshSortedHorionList; the public setter can also
        /// replace it wholesale.
        /// </summary>
        private List<GARVOTOR_Horizon> listOfSortedActiveHorizons = new List<GARVOTOR_Horizon>();
        /// <summary>
        /// Reused buffer that is cleared and refilled on every read of _ListOfActiveHorizonsNotDGM,
        /// so a list returned earlier changes under its holder.
        /// </summary>
        private List<GARVOTOR_Horizon> listOfHorizonsNotDGM = new List<GARVOTOR_Horizon>();
        private Dictionary<string, GARVOTOR_Variable> variablesDict = new Dictionary<string, GARVOTOR_Variable>();
        /// <summary>
        /// getStationValues reads only this list, not variablesDict.
        /// </summary>
        private List<GARVOTOR_Variable> listUserVars = new List<GARVOTOR_Variable>();

        private List<GARVOTOR_profileCondition> listOfConditions = new List<GARVOTOR_profileCondition>();
        private Dictionary<string, GARVOTOR_refPoint> varRefPointDict = new Dictionary<string, GARVOTOR_refPoint>();
        private List<profileStation> stationList = new List<profileStation>();
        /// <summary>
        /// Reused buffer in the same way as listOfHorizonsNotDGM, refilled on each read of
        /// _ListOfRefPoints.
        /// </summary>
        private List<GARVOTOR_HorizonPoint> listOfRefoints = new List<GARVOTOR_HorizonPoint>();

        private GARVOTOR_ProfileObject activeObject;
        private GARVOTOR_Pavement activePavement;
        private lorlaZa.localDisplayList GLlocal;
        private double lineWidthLoc;
        private bool drawTextLoc;
        private bool drawPointsLoc;

        private bool isOutsourced;
        private bool isFirstPointInMacro;
        private int outsourcedLocationX = 999999999;
        private int outsourcedLocationY = 999999999;
        /// <summary>
        /// Working list filled by filltempList or filltempListMacro and then indexed by
        /// moveFromIndex and moveUp. Its contents hold only right after such a fill.
        /// </summary>
        private List<GARVOTOR_ProfileObject> tempList;
        public pavementSlopeTypes pavementSlopeType = pavementSlopeTypes.undefined;
      
        #endregion

        
        /// <summary>
        /// The constructor is private, so code outside the class must go through _Instance.
        /// </summary>
        private dynamicCrossProfile()
        {
        }
        public static dynamicCrossProfile _Instance
        {
            get
            {
                // The object is created on first access, and every later access returns the same
                // one.
                if (instance == null)
                {
                    instance = new dynamicCrossProfile();
                }
                return instance;
            }
        }

        public bool _IsSlopeText
        {
            get { return isSlopeText; }
            set { isSlopeText = value; }
        }
        public double _TextOffset
        {
            get { return textOffset; }
            set { textOffset = value; }
        }
        public double _TextSizeGrafic
        {
            get { return textSize; }
            set { textSize = value; }
        }
        public double _TextSizeGraficSaved
        {
            get { return textSizeSaved; }
            set { textSizeSaved = value; }
        }
        public double _TextAngleGrafic
        {
            get { return textAngle; }
            set { textAngle = value; }
        }
        /// <summary>
        /// Looks only at globalErroList. Errors still waiting in tempErrorList or on objects count
        /// only after refreshErrorList has copied them in.
        /// </summary>
        public bool hasError
        {
            get 
            {
                if (globalErroList.Count == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }


        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<GARVOTOR_errorMessage> _ErrorList
        {
            get
            {
                return globalErroList;
            }
        }

        public AchsManager.Data.AxisObject _MainAxis
        {
            get { return mainAxis; }
            set { mainAxis = value; }
        }

        public GARVOTOR_ProfileObject _ActiveObject
        {
            get { return activeObject; }
            set { activeObject = value; }
        }
        public GARVOTOR_Pavement _ActivePavement
        {
            get { return activePavement; }
        }
        public List<GARVOTOR_Pavement> _Pavements
        {
            get { return pavements; }
            set { pavements = value; }
        }

        public double _BreiteLinks
        {
            get { return breiteLinks; }
            set { breiteLinks = value; }
        }

        public double _BreiteRechts
        {
            get { return breiteRechts; }
            set { breiteRechts = value; }
        }

        public bool _IsFirstPointInMacro
        {
            get { return isFirstPointInMacro; }
            set { isFirstPointInMacro = value; }
        }
        public string _ActivePointName
        {
            get { return activePointName; }
            set { activePointName = value; }
        }
        public double _ActiveStation
        {
            get { return activeStation; }
            set { activeStation = value; }
        }
        public bool _IsOutsourced
        {
            get { return isOutsourced; }
            set { isOutsourced = value; }
        }
        public int _OutsourcedLocationX
        {
            get { return outsourcedLocationX; }
            set { outsourcedLocationX = value; }
        }
        public int _OutsourcedLocationY
        {
            get { return outsourcedLocationY; }
            set { outsourcedLocationY = value; }
        }
        public Dictionary<int, GARVOTOR_Horizon> _ListOfActiveHorizons
        {
            get { return listOfActiveHorizons; }
        }
        public List<GARVOTOR_Horizon> _ListOfActiveHorizonsNotDGM
        {
            get
            {
                // Filters the active horizons with horizonTools, keeping those whose horizon code
                // is not a DGM horizon.
                listOfHorizonsNotDGM.Clear();
                foreach (GARVOTOR_Horizon item in listOfActiveHorizons.Values)
                {
                    GARVOTOR_Horizon h = (GARVOTOR_Horizon)item;
                    if (!horizonTools._Instance.isDGMHorizon(h._HorizonKZ))
                    {
                        listOfHorizonsNotDGM.Add(h);
                    }
                }
                return listOfHorizonsNotDGM;
            }
        }
        public List<GARVOTOR_Variable> _ListOfVariables
        {
            get
            {
                // Builds a new list on each call, sorted by variable name with the
                // culture-sensitive string.CompareTo.
                List<GARVOTOR_Variable> tempList = variablesDict.Values.ToList();
                tempList.Sort((x, y) => x.name.CompareTo(y.name));
                return tempList;
            }
        }

        public List<GARVOTOR_Variable> _listOfUserVariables
        {
            get
            {
                // Only value-pair and reference-point variables are kept. The result is a fresh
                // list sorted by name on every call.
                List<GARVOTOR_Variable> tempList = new List<GARVOTOR_Variable>();
                foreach (GARVOTOR_Variable item in variablesDict.Values)
                {
                    if (item is GARVOTOR_valuePairVariable || item is GARVOTOR_refPoint)
                    {
                        tempList.Add(item);
                    }
                }
                tempList.Sort((x, y) => x.name.CompareTo(y.name));
                return tempList;
            }
        }

        /// <summary>
        /// Rebuilds and sorts the user-variable list on each call and returns the first match by
        /// exact name. When nothing matches it returns a new empty GARVOTOR_Variable, not null, so
        /// callers cannot detect a miss with a null check.
        /// </summary>
        public GARVOTOR_Variable getUserVariableByName(String variableName)
        {
            foreach (GARVOTOR_Variable item in _listOfUserVariables)
            {
                if (item.name == variableName)
                {
                    return item;
                }
            }
            return new GARVOTOR_Variable();
        }

        public List<GARVOTOR_profileCondition> _ListOfConditions
        {
            get { return listOfConditions; }
        }
        public Dictionary<string, GARVOTOR_refPoint> _VarRefPointDict
        {
            get { return varRefPointDict; }
        }

        public Dictionary<string, GARVOTOR_ProfileObject> _ListConstructionObjects
        {
            get { return listConstructionObjects; }
            set { listConstructionObjects = value; }
        }
        /// <summary>
        /// The getter sorts the list in place on every access, using profileStation's own ordering.
        /// The setter adopts the caller's list itself and sorts it in place when it is non-empty.
        /// </summary>
        public List<profileStation> _StationenList
        {
            get
            {
                stationList.Sort();
                return stationList;
            }
            set
            {
                stationList = value;
                if (stationList.Count > 0)
                {
                    stationList.Sort();
                }
            }
        }
        public List<GARVOTOR_Horizon> _ListOfSortedActiveHorizons
        {
            get { return listOfSortedActiveHorizons; }
            set { listOfSortedActiveHorizons = value; }
        }
        public List<GARVOTOR_HorizonPoint> _ListOfRefPoints
        {
            get
            {
                // Flattens the sorted points of every active horizon into one list, in the
                // enumeration order of the horizon dictionary.
                listOfRefoints.Clear();
                foreach (GARVOTOR_Horizon item in listOfActiveHorizons.Values)
                {
                    foreach (GARVOTOR_HorizonPoint p in item._ListOfHorizonPointsSortet)
                    {
                        listOfRefoints.Add(p);
                    }
                }
                return listOfRefoints;
            }
        }

        /// <summary>
        /// Resolves the two named points and reads the first construction's _Value1 of each. A
        /// numeric value is used as the distance directly; any other text is treated as the name of
        /// an axis track width, whose distance at currentStation comes from the main axis. The
        /// result is the plain sum, so values 3 and 4 give 7. The second lookup overwrites
        /// errorMessage from the first, so only its message survives.
        /// </summary>
        public double getTrackWidthAtStation(double currentStation, string FBRL, string FBRR, out string errorMessage)
        {
            errorMessage = "";
            double distL;
            double distR;
            GARVOTOR_ProfilePoint pFBRL = getPointObjektByName(FBRL, out errorMessage);
            GARVOTOR_ProfilePoint pFBRR = getPointObjektByName(FBRR, out errorMessage);
            string nameL = "";
            string nameR = "";

            if (pFBRL != null)
            {
                // Only the first construction is read, so a found point must have at least one
                // construction entry.
                nameL = pFBRL._Constructions[0]._Value1;
            }
            if (pFBRR != null)
            {
                nameR = pFBRR._Constructions[0]._Value1;
            }

            double height;
            // Passed by ref to both axis queries, so whatever the left query writes into it is
            // what the right query receives.
            AchsManager.Data.AxisTrackWidthItem.ItemType type = AchsManager.Data.AxisTrackWidthItem.ItemType.isValue;
            //load the values
            if (!double.TryParse(nameL, out distL))
            {
                AchsManager.Data.AxisTrackWidth objectLeft = mainAxis.getAxisTrackWidthByName(nameL);
                if (objectLeft == null)
                {
                    // The method returns 0.0 on this path. Callers must check errorMessage,
                    // because 0 is also a possible valid sum.
                    errorMessage = "tallaZo::getTrackWidthAtStation : Achsfahrbahnbreite nicht vorhanden";
                    return 0.0;
                }
                objectLeft.getDistanceAndHeightAtStation(mainAxis.ID, currentStation, out distL, out height, ref type);
            }

            if (!double.TryParse(nameR, out distR))
            {
                AchsManager.Data.AxisTrackWidth objectRight = mainAxis.getAxisTrackWidthByName(nameR);
                if (objectRight == null)
                {
                    errorMessage = "tallaZo::getTrackWidthAtStation : Achsfahrbahnbreite nicht vorhanden";
                    return 0.0;
                }
                objectRight.getDistanceAndHeightAtStation(mainAxis.ID, currentStation, out distR, out height, ref type);
            }
            return (distL + distR);
        }

        public bool hasPlanum()
        {
            // Returns true as soon as any active horizon's code maps to the Planum horizon type,
            // and false when none does or when there are no horizons.
            foreach (GARVOTOR_Horizon item in listOfActiveHorizons.Values)
            {
                if (horizonTools._Instance.getHorizonTypeByKZ(item._HorizonKZ) == zendeRa.lineSegment.GARVOTOR_horizonType.Planum)
                {
                    return true;
                }
            }
            return false;
        }
        public List<stationValues> getStationValues()
        {
            // Produces one entry per value pair, labelled with its variable's name and carrying
            // that pair's start station. A value-pair variable with three entries yields three
            // entries, and variables of any other kind are skipped.
            List<stationValues> l = new List<stationValues>();
            foreach (GARVOTOR_Variable item in listUserVars)
            {
                if (item is GARVOTOR_valuePairVariable)
                {
                    GARVOTOR_valuePairVariable v = (GARVOTOR_valuePairVariable)item;
                    foreach (garvotor_ValuePair vp in v._EntryList)
                    {
                        stationValues s = new stationValues();
                        s.description = v.name;
                        s.Station = vp.startStation;
                        l.Add(s);
                    }
                }
            }
            return l;
        }

        public String getCutLocationAsString(GARVOTOR_CutLocation type)
        {
            // Maps the enum to display text. Any value other than first or last falls back to the
            // text for first, and this text must match getCutLocationByString exactly for the
            // value to map back.
            switch (type)
            {
                case GARVOTOR_CutLocation.first:
                    {
                        return "erster Schnitt";
                    }
                case GARVOTOR_CutLocation.last:
                    {
                        return "letzter Schnitt";
                    }
            }
            return "erster Schnitt";
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bezeichnung"></param>
        /// <returns></returns>
        public GARVOTOR_CutLocation getCutLocationByString(String bezeichnung)
        {
            // Exact, case-sensitive match. Any other text, including text with different spacing,
            // yields first.
            switch (bezeichnung)
            {
                case "erster Schnitt":
                    {
                        return GARVOTOR_CutLocation.first;
                    }
                case "letzter Schnitt":
                    {
                        return GARVOTOR_CutLocation.last;
                    }
            }
            return GARVOTOR_CutLocation.first;
        }
        #region *** Conditions ***
        /// <summary>
        /// adds a new condition
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="variable1"></param>
        /// <param name="variable2"></param>
        /// <param name="horizonKZ"></param>
        /// <param name="slopeValue"></param>
        /// <param name="value1"></param>
        /// <param name="unit"></param>
        /// <param name="condOperator"></param>
        public void addCondition(conditionType type, string name, string point1,
                        string point2, string variable1, string variable2, int horizonKZ,
                        double slopeValue, double value1, GARVOTOR_profileUnit unit, conditionOperator condOperator)
        {
            // Creates a new Guid and delegates to the Guid overload. That overload adds without
            // checking name uniqueness.
            addCondition(Guid.NewGuid(), type, name, point1, point2, variable1, variable2, horizonKZ, slopeValue, value1, unit, condOperator);
        }
        /// <summary>
        /// adds a new condition with a guid
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="variable1"></param>
        /// <param name="variable2"></param>
        /// <param name="horizonKZ"></param>
        /// <param name="slopeValue"></param>
        /// <param name="value1"></param>
        /// <param name="unit"></param>
        /// <param name="condOperator"></param>
        public void addCondition(Guid ID, conditionType type, string name, string point1,
                        string point2, string variable1, string variable2,
                        int horizonKZ, double slopeValue, double value1, GARVOTOR_profileUnit unit, conditionOperator condOperator)
        {
            // The condition is appended without any check for an existing name or ID, so
            // duplicates are possible through this path.
            GARVOTOR_profileCondition c = new GARVOTOR_profileCondition();
            c._ID = ID;
            c._Type = type;
            c._Name = name;
            c._Point1 = point1;
            c._Point2 = point2;
            c._Variable1 = variable1;
            c._Variable2 = variable2;
            c._HorizonKZ = horizonKZ;
            c._Unit = unit;
            c._SlopeVal = slopeValue;
            c._CondOperator = condOperator;
            c._Value1 = value1;
            listOfConditions.Add(c);
        }

        /// <summary>
        /// checks the input condition name for valid name in the condition list
        /// </summary>
        /// <param name="conditionName"></param>
        /// <returns></returns>
        public bool checkForValidCondition(string conditionName)
        {
            // Returns true when no existing condition has exactly this name, meaning the name is
            // free to use.
            foreach (GARVOTOR_profileCondition item in listOfConditions)
            {
                if (item._Name == conditionName)
                {
                    //condition with same name allready exists
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// adds a new condition
        /// </summary>
        /// <param name="condition"></param>
        public void addCondition(GARVOTOR_profileCondition condition)
        {
            // A condition whose name already exists is silently ignored, and the caller gets no
            // signal that it was skipped.
            foreach (GARVOTOR_profileCondition item in listOfConditions)
            {
                if (item._Name == condition._Name)
                {
                    //condition with same name allready exists
                    return;
                }
            }
            listOfConditions.Add(condition);
        }
        /// <summary>
        /// deletes a determind condition
        /// </summary>
        /// <param name="cond"></param>
        public void deleteCondition(GARVOTOR_profileCondition cond)
        {
            // List.Remove drops the first entry equal to cond. The result is discarded, so
            // removing a condition that is not in the list does nothing visible.
            bool success = listOfConditions.Remove(cond);
        }

        public GARVOTOR_profileCondition getConditionByID(Guid ID)
        {
            // Returns the first condition with this ID, or null when none has it.
            foreach (GARVOTOR_profileCondition item in listOfConditions)
            {
                if (item._ID == ID)
                {
                    return item;
                }
            }
            return null;
        }
        public GARVOTOR_profileCondition getConditionByName(string name)
        {
            // Returns the first condition with an exactly matching name, or null.
            foreach (GARVOTOR_profileCondition item in listOfConditions)
            {
                if (item._Name == name)
                {
                    return item;
                }
            }
            return null;
        }
        public Guid getConditionIdByName(string name)
        {
            // Returns the ID of the first condition with this name, or Guid.Empty when none
            // matches.
            foreach (GARVOTOR_profileCondition item in listOfConditions)
            {
                if (item._Name == name)
                {
                    return item._ID;
                }
            }
            return Guid.Empty;
        }
        #endregion

        public GARVOTOR_ProfilePoint getPickedPoint(lorlaZa.graphicInteractiveContext gic, lorlaZa.localDisplayList TGL, out string pointName)
        {
            pointName = "";
            // Limits selection to horizon points and prompts the user. The context is closed on
            // every path before the method returns.
            gic.AddSelectionByType(typeof(GARVOTOR_HorizonPoint));
            gic.DisplayText("Punkt wählen");
            GARVOTOR_HorizonPoint p = null;
            if (lorlaZa.InputKind.InputSelect == gic.SelectObject())
            {
                try
                {
                    // If the selected object is not a horizon point, the cast fails and the method
                    // returns null.
                    p = (GARVOTOR_HorizonPoint)gic.SelectedObject;
                }
                catch
                {
                    gic.CloseContext();
                    return null;
                }
            }
            gic.CloseContext();
            if (p != null)
            {
                pointName = p.name;
                // The picked point is drawn into TGL before its construction point is looked up.
                p.drawMe(TGL, 1.0, 0.0, false);
                string nameNew = "";
                if (pointName.Contains("@@0"))
                {
                    // Cuts the name at the first "@@0", so a picked name "A12@@0" is looked up as
                    // "A12".
                    nameNew = pointName.Substring(0, pointName.IndexOf("@@0"));
                }
                return findPointByName(nameNew);
            }
            return null;
        }
        
        public GARVOTOR_Horizon getPickedHorizon(lorlaZa.graphicInteractiveContext gic, lorlaZa.localDisplayList TGL)
        {
            // Same pick pattern as getPickedPoint. It returns the selected horizon, or null when
            // nothing was selected or the selection was not a horizon.
            gic.AddSelectionByType(typeof(GARVOTOR_Horizon));
            gic.DisplayText("Horizont wählen");
            GARVOTOR_Horizon h = null;
            if (lorlaZa.InputKind.InputSelect == gic.SelectObject())
            {
                try
                {
                    h = (GARVOTOR_Horizon)gic.SelectedObject;
                }
                catch
                {
                    gic.CloseContext();
                    return null;
                }
            }
            gic.CloseContext();
            if (h != null)
            {
                return h;
            }
            return null;
        }

        private string getBasicPointName(string pointName)
        {
            // Cuts at the last "@@0", while getPickedPoint cuts at the first. A name without the
            // marker gives an index of -1, and Substring then throws.
            int index = pointName.LastIndexOf("@@0");
            return pointName.Substring(0, index);
        }
        public GARVOTOR_ProfilePoint findPointByName(string pointName)
        {
            // Search order is top-level objects, then points inside macros, then pavement points,
            // and the first match wins. A top-level object therefore shadows a macro point or
            // pavement point with the same name.
            if (listConstructionObjects.ContainsKey(pointName))
            {
                try
                {
                    return (GARVOTOR_ProfilePoint)listConstructionObjects[pointName];
                }
                catch (Exception ex)
                {
                    // A non-point object stored under this key makes the cast fail. A message box
                    // is shown and the search goes on into the macros and pavements.
                    DialogResult d = garvotorMessageBox.ShowMessage("Error in findPointByName 1 ... " + pointName + "\n" + ex.Message);
                }
            }

            foreach (GARVOTOR_ProfileObject item in listConstructionObjects.Values)
            {
                if (item is GARVOTOR_ProfileMacro)
                {
                    if (((GARVOTOR_ProfileMacro)item)._DictPoints.ContainsKey(pointName))
                    {
                        return ((GARVOTOR_ProfileMacro)item)._DictPoints[pointName];
                    }
                }
            }
            //test if name exist in pavement
            foreach (GARVOTOR_Pavement p in pavements)
            {
                // Within each pavement, the check order is the axis point (main pavements only),
                // then the left and right edge points, then the layers, then the planum.
                if (p is GARVOTOR_mainPavement)
                {
                    if (((GARVOTOR_mainPavement)p)._AxisPoint._Name == pointName)
                    {
                        return ((GARVOTOR_mainPavement)p)._AxisPoint;
                    }
                }
                if (p._LeftPoint._Name == pointName)
                {
                    return p._LeftPoint;
                }
                if (p._RightPoint._Name == pointName)
                {
                    return p._RightPoint;
                }
                foreach (GARVOTOR_PavementLayer layer in p._LayerList)
                {
                    if (layer._Name == pointName)
                    {
                        return layer;
                    }
                }
                if (p._Planum._Name == pointName)
                {
                    return p._Planum;
                }
            }
            return null;
        }




        /// <summary>
        /// erzeugt eine entsprechende Liste mit den zulässigen Einheiten für die Paarkategorie
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<varUnit> getVariableUnits(valPairType type)
        {
            // Lists the units allowed for a value-pair category. Slope allows four units, each
            // other listed category allows one, and any unlisted category gives an empty list.
            List<varUnit> l = new List<varUnit>();
            switch (type)
            {
                case valPairType.higthDiff:
                    {
                        l.Add(varUnit.m);
                    }
                    break;
                case valPairType.higth:
                    {
                        l.Add(varUnit.mNN);
                    }
                    break;
                case valPairType.slope:
                    {
                        l.Add(varUnit.einsZuN);
                        l.Add(varUnit.proz);
                        l.Add(varUnit.grad);
                        l.Add(varUnit.gon);
                    }
                    break;
                case valPairType.trackSlope:
                    {
                        l.Add(varUnit.proz);
                    }
                    break;
                case valPairType.width:
                    {
                        l.Add(varUnit.m);
                    }
                    break;
            }
            return l;
        }

        public void calcAllStations(out  int errorCounter, out int profilCounter)
        {
            // Saves the active station, then calculates each station in the list's current order.
            // Stations that end with errors are counted in profilCounter, and their error counts
            // are added to errorCounter. If three stations run and the second ends with 2 errors
            // and the third with 1, the result is profilCounter 2 and errorCounter 3.
            errorCounter = 0;
            profilCounter = 0;
            double aktS = activeStation;
            foreach (profileStation item in stationList)
            {
                _Instance.setActiveStationAndCalculate(item._Station);
                // Reads the error list exactly as calculate left it for this station.
                if (hasError)
                {
                    profilCounter++;
                    errorCounter += globalErroList.Count;
                }
            }
            // Every loop call overwrote activeStation, so the saved station is restored and
            // recalculated to leave the model as it was before.
            this.activeStation = aktS;
            _Instance.setActiveStationAndCalculate(this.activeStation);
        }

        /// <summary>
        /// global function
        /// </summary>
        /// <param name="station"></param>
        public void setActiveStationAndCalculate(double station)
        {
            // The bool result of calculate is discarded here, so callers should check hasError or
            // _ErrorList afterwards.
            activeStation = station;
            calculate();
        }
        public void refreshErrorList()
        {
            // Rebuilds the global list in this order: staged errors first, then each top-level
            // object's own errors, then, for macros, the errors of each contained point. The
            // staging list is emptied, so staged errors are copied only once.
            globalErroList.Clear();
            foreach (GARVOTOR_errorMessage item in tempErrorList)
            {
                globalErroList.Add(item);
            }
            tempErrorList.Clear();

            foreach (GARVOTOR_ProfileObject item in listConstructionObjects.Values)
            {
                foreach (GARVOTOR_errorMessage error in item._ListOfErrors)
                {
                    globalErroList.Add(error);
                }
                if (item is GARVOTOR_ProfileMacro)
                {
                    GARVOTOR_ProfileMacro macro = item as GARVOTOR_ProfileMacro;
                    foreach (GARVOTOR_ProfilePoint point in macro._DictPoints.Values)
                    {
                        foreach (GARVOTOR_errorMessage error in point._ListOfErrors)
                        {
                            globalErroList.Add(error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// resets the refpoint of construction if needed
        /// </summary>
        public void repairLinksToParallel()
        {
            // Walks every point, including those inside macros. Any top-level object that is not a
            // macro is cast to a profile point.
            foreach (GARVOTOR_ProfileObject item in listConstructionObjects.Values)
            {
                if (item is GARVOTOR_ProfileMacro)
                {
                    foreach (GARVOTOR_ProfileObject item2 in ((item as GARVOTOR_ProfileMacro)._DictPoints).Values)
                    {
                        testAndRepairRefPoints((GARVOTOR_ProfilePoint)item2);
                    }
                }
                else
                {
                    testAndRepairRefPoints((GARVOTOR_ProfilePoint)item);
                }
            }
        }

        private void testAndRepairRefPoints(GARVOTOR_ProfilePoint p)
        {
            // Each construction is checked in all four of its reference-point name slots.
            foreach (GARVOTOR_ProfileConstruction item in p._Constructions)
            {
                testSingleRefPoint(item, 1);
                testSingleRefPoint(item, 2);
                testSingleRefPoint(item, 3);
                testSingleRefPoint(item, 4);
            }
        }

        private void testSingleRefPoint(GARVOTOR_ProfileConstruction pc, int i)
        {
            // Any slot number outside 1 to 4 leaves the name blank, so the method returns without
            // changing anything.
            string name = "";
            switch (i)
            {
                case 1: name = pc._RefPointName1; break;
                case 2: name = pc._RefPointName2; break;
                case 3: name = pc._RefPointName3; break;
                case 4: name = pc._RefPointName4; break;
            }
            // A blank slot has nothing to repair.
            if (name.Trim() == "")
            {
                return;
            }
            GARVOTOR_HorizonPoint p = getRefPointByName(name);
            // A name changes only when it contains "@@0" and getRefPointByName finds no reference
            // point for it. In that case the last three characters are dropped, so "K5@@0" becomes
            // "K5". Names without the marker, or whose reference point still exists, are left as
            // they are.
            if (name.Contains("@@0"))
            {
                if (p == null)
                {
                    name = name.Substring(0, name.Length - 3);
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }
            switch (i)
            {
                // Writes the shortened name back into the same slot it was read from.
                case 1: pc._RefPointName1 = name; break;
                case 2: pc._RefPointName2 = name; break;
                case 3: pc._RefPointName3 = name; break;
                case 4: pc._RefPointName4 = name; break;
            }
            return;
        }

        /// <summary>
        /// if the user has changed any data the old errors of the construction objects have to be cleared
        /// </summary>
        private void clearOldErrors()
        {
            // Clears the error lists of top-level points and of the points inside macros, then
            // empties the staging list. A macro's own error list is not cleared here, only those
            // of its points.
            foreach (GARVOTOR_ProfileObject item in listConstructionObjects.Values)
            {
                if (item is GARVOTOR_ProfilePoint)
                {
                    item._ListOfErrors.Clear();
                }
                else
                {
                    if (item is GARVOTOR_ProfileMacro)
                    {
                        foreach (GARVOTOR_ProfilePoint point in (item as GARVOTOR_ProfileMacro)._DictPoints.Values)
                        {
                            point._ListOfErrors.Clear();
                        }
                    }
                }
            }
            tempErrorList.Clear();
        }

        /// <summary>
        /// Ueberprueft die Priorität aller aktiven Horizonte erneut.
        /// Wird beim Editieren / Neuaufbau der Horizontliste aufgerufen.
        /// </summary>
        public void refreshSortedHorionList()
        {
            // Rebuilds the sorted list from the active horizons, sorts the points within each
            // horizon, and then sorts the horizons using their own comparison.
            listOfSortedActiveHorizons.Clear();
            foreach (GARVOTOR_Horizon item in listOfActiveHorizons.Values)
            {
                listOfSortedActiveHorizons.Add(item);
                item.sortHorizonPoints();
            }
            listOfSortedActiveHorizons.Sort();
        }

        /// <summary>
        /// protokolls all performed changes for undo function
        /// isDeleted also allways true at the moment still no redo function
        /// </summary>
        /// <param name="pO"></param>
        /// <param name="description"></param>
        /// <param name="isDeleted"></param>
        private void addToUndoList(GARVOTOR_ProfileObject pO, string description, bool isDeleted)
        {
            // Appends to the end of the list; undoLastChange consumes entries from that end.
            undoObject u = new undoObject(description, pO, isDeleted);
            unDoList.Add(u);
        }

        /// <summary>
        /// last change will be undone and removed from list
        /// </summary>
        /// <returns></returns>
        public bool undoLastChange(out string errMssg, out int undoCounter)
        {
            // undoCounter starts as the count before the undo, and an empty list returns true with
            // 0. Points and macros are re-added, the sort indices are shifted from the object's
            // saved _SortIndex, and the objects are re-sorted. Stations are re-added and sorted.
            // Objects of any other kind are only dropped from the list.
            errMssg = "";
            undoCounter = unDoList.Count;
            if (unDoList.Count == 0)
            {
                return true;
            }
            try
            {
                object item = unDoList[unDoList.Count - 1].internalObject;
                if (item is GARVOTOR_ProfilePoint)
                {
                    GARVOTOR_ProfilePoint p = (GARVOTOR_ProfilePoint)item;
                    bool successMove1 = this.addProfileObject(p);
                    bool successMove2 = this.moveFromIndex(p._SortIndex);
                    this.sortProfileObjects();
                }
                else
                {
                    if (item is GARVOTOR_ProfileMacro)
                    {
                        GARVOTOR_ProfileMacro p = (GARVOTOR_ProfileMacro)item;
                        bool successMove2 = this.addProfileObject(p);
                        bool successMove = this.moveFromIndex(p._SortIndex);
                        this.sortProfileObjects();
                    }
                    else
                    {
                        if (item is profileStation)
                        {
                            this.stationList.Add((profileStation)item);
                            stationList.Sort();
                        }
                    }
                }
                // The entry is removed only after its restore succeeds. If an exception occurs,
                // the entry stays in place, errMssg carries the message, and the method returns
                // false.
                unDoList.RemoveAt(unDoList.Count - 1);
                undoCounter = unDoList.Count;
                bool successCalc = calculate();
            }
            catch (Exception ex)
            {
                errMssg = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// SortIndex ab einer bestimmten stelle der aktiven Liste um eins erhoehen, damit wird die Position frei
        /// und ein neues Objekt kann eingefügt werden.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool moveFromIndex(int index)
        {
            // Returns false when there are no construction objects.
            if (listConstructionObjects.Count < 1)
            {
                return false;
            }

            // Raises the one-based sort index of entries starting at position index-1. With index
            // 3 and five entries, tempList[2] gets 4 and tempList[3] gets 5. The loop reads
            // tempList[i-1], so index must be at least 1.
            filltempList(true);
            for (int i = index; i < tempList.Count; i++)
            {
                tempList[i - 1]._SortIndex = i + 1;
            }
            return true;
        }

        private bool refreshSortIndex()
        {
            // Returns false when there are no objects. Otherwise it refills tempList through
            // filltempList(true) and returns true.
            if (listConstructionObjects.Count < 1)
            {
                return false;
            }

            filltempList(true);
            return true;
        }

        public bool moveUp(GARVOTOR_ProfileMacro currentMacro, string objektName)
        {
            // The emptiness check looks at the top-level objects even when a macro is given.
            if (listConstructionObjects.Count < 1)
            {
                return false;
            }
            // With a macro, the working list holds that macro's points; without one, it holds the
            // top-level objects.
            if (currentMacro != null)
            {
                filltempListMacro(currentMacro);
            }
            else
            {
                filltempList(true);
            }
            // The search starts at the second entry because the first has no predecessor to swap
            // with. The named entry trades sort indices with its predecessor, so indices 3 and 2
            // become 2 and 3.
            for (int i = 1; i < tempList.Count; i++)
            {
                if (tempList[i]._Name == objektName)
                {
                    tempList[i]._SortIndex = tempList[i]._SortIndex - 1;
                    tempList[i - 1]._SortIndex = tempList[i - 1]._SortIndex + 1;
                    break;
                }
            }
            // The collection that was edited is re-sorted. The method returns true whenever the
            // list was non-empty, even if no name matched and nothing moved.
            if (currentMacro != null)
            {
               this.sortProfileObjectsMacro(currentMacro, false);
            }
            else
            {
                this.sortProfileObjects();
            }
            return true;
        }
        
    }
}
