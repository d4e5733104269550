/*
 * Checks a group of imported points against the point names already in the project, picks for each
 * point a new name or an existing point to update, and applies that choice; it also stores the
 * project's point filters and applies them to point groups. CheckAndImportPointgroup or
 * CallSetPointNamesNew put the import group, an optional target group and the new-group flag into
 * static fields, then hand over to the UI. EstablishConnection registers the instance and loads
 * and classifies the points in a fixed order. CheckPointNames sets names by the chosen modes, and
 * CallPerformFunction writes them back. The filter classes serialize their settings and select
 * points by code, number range and height.
 */
using solvino;
using System;
using System.Collections.Generic;
using System.Linq;
using caldero;
using talneRa;
using valtenia.VectorGeometry;

namespace torvaRel
{
    /// <summary>
    /// Holds the state of one point check. Static entry points set the groups, the UI sets the
    /// modes and the prefix, and the instance methods compute the names and then apply them.
    /// </summary>
    public class CommonDataPointCheckDialog
    {
        /// <summary>
        /// Mode for points whose name is not yet used in the project, and for every point when
        /// existing names are not tested. With Undefined, CheckPointNames leaves the name as read
        /// and the add flag as set.
        /// </summary>
        public enum PerformModeNewPointDef
        {
            Undefined,
            ImportWithoutChanges,                           //Übernehme bestehende Namen
            ImportWithNewNumbersWithPrefix,
            ImportWithoutChangesWithPrefix,                 //Punktkennzeichnung definiert, Präfix definiert
            ImportCancelled
        }

        /// <summary>
        /// Mode for points that have no name in the source. Any value other than CreateNewNumbers
        /// keeps the point out of the group.
        /// </summary>
        public enum PerformModeUnnamedPointDef
        {
            Undefined,
            CreateNewNumbers,                               //Erstelle neue Punktkennzeichen
            ImportCancelled
        }

        /// <summary>
        /// Mode for points whose name already exists. Any value not handled explicitly, including
        /// Undefined, cancels the point and marks it for removal.
        /// </summary>
        public enum PerformModeUsedPointDef
        {
            Undefined,
            OverwriteExistingPoints,
            OverwriteExistingPointsWithPrefix,
            CreateNewNumbersWithPrefix,
            ImportWithPrefixOnly,
            ImportCancelled
        }

        /// <summary>
        /// Working record for one imported point, which carries its classification and the name and
        /// action that CallPerformFunction will apply.
        /// </summary>
        private class LocalPointData
        {
            public bool AddToPointGroup = false;
            public bool RemoveFromPointGroup = false;
            public bool SetNewPointName = false;
            /// <summary>
            /// The imported point itself. CallPerformFunction renames this object in place when no
            /// Existing point is set.
            /// </summary>
            public CommonDataNamedPoint Original;
            /// <summary>
            /// Point in FilterPointGroup with the same name. When it is set, CallPerformFunction
            /// copies the data into it instead of adding Original.
            /// </summary>
            public CommonDataNamedPoint Existing;
            public bool IsNew = true;
            public bool HasOriginalPointNumber = true;
            public string NewPointName = string.Empty;

            public LocalPointData()
            {
            }
        }

        /// <summary>
        /// Starts as the project's highest point number and is raised by the numeric names of new
        /// imported points. FindNextPointnumber continues counting from it.
        /// </summary>
        private int heighestNumber;

        /// <summary>
        /// Name-to-point lookup of the project's named points. The first point with a given name
        /// wins, and unnamed points are not included.
        /// </summary>
        private Dictionary<string, CommonDataNamedPoint> ExistingPoints = new Dictionary<string, CommonDataNamedPoint>();

        private List<LocalPointData> LocalPointList = new List<LocalPointData>();

        /// <summary>
        /// When existing names are tested, TotalPointCount equals NewPointCount + UsedPointCount +
        /// UnnamedPointCount. For example, 10 points of which 6 are new, 3 used and 1 unnamed.
        /// </summary>
        public int TotalPointCount;

        public int NewPointCount;

        public int UsedPointCount;

        public int UnnamedPointCount;

        public int NextNewPointnumber;

        /// <summary>
        /// Counts generated names (prefix plus new number) that collide with an existing name.
        /// </summary>
        public int ErrorPointCountName;

        /// <summary>
        /// Counts names built from the original name, with or without a prefix, that collide with
        /// an existing name.
        /// </summary>
        public int ErrorPointCountPrefix;


        public string NewPointPrefix = "";

        public PerformModeNewPointDef PerformModeNewPoint = PerformModeNewPointDef.Undefined;

        public PerformModeUsedPointDef PerformModeUsedPoint = PerformModeUsedPointDef.Undefined;

        public PerformModeUnnamedPointDef PerformModeUnnamedPoint = PerformModeUnnamedPointDef.Undefined;

        /// <summary>
        /// Result that the static entry points return. It stays true unless CallCancelFunction
        /// runs.
        /// </summary>
        public bool PerformFunction = true;

        public bool IsRenamingFunction = false;



        private static CommonDataPointCheckDialog _instance = null;

        /// <summary>
        /// Lets the static entry points reach the instance that EstablishConnection registered.
        /// </summary>
        public static CommonDataPointCheckDialog _Instance { get => _instance; set => _instance = value; }


        /// <summary>
        /// The order matters: the highest project number must be read before CheckPointNames raises
        /// it, and both lists must be filled before CheckPointNames reads them. CurrentPointGroup
        /// and IsNewGroupAdded must already be set by a static entry point, otherwise the group
        /// access fails.
        /// </summary>
        public void EstablishConnection(bool testExistingNumber)
        {
            _instance = this;

            heighestNumber = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber();
            LoadExistingPointData(IsNewGroupAdded);
            LoadNewPointData();
            CheckPointNames(testExistingNumber);
            DisplayGroupData(CurrentPointGroup.GetOriginalPointCount());
        }

        /// <summary>
        /// Does nothing here. A subclass can override it to show the counts after the check.
        /// </summary>
        public virtual void DisplayGroupData(int pointcount)
        {
        }




        /// <summary>
        /// Rebuilds the lookup from every project group. When the import group is new, it is
        /// skipped, so its own points are not counted as existing names.
        /// </summary>
        public void LoadExistingPointData(bool isNewGroup)
        {
            ExistingPoints.Clear();
            foreach (CommonDataPointGroupBase pointgroup in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                if (pointgroup == CurrentPointGroup && isNewGroup)
                    continue;

                for (int i = 0; i < pointgroup.GetOriginalPointCount(); i++)
                {
                    CommonDataNamedPoint point = pointgroup.GetOriginalPointAt(i);
                    string pointname = point.IF_GetName();
                    if (pointname.Length > 0)
                    {
                        // A duplicate name in another group is ignored, so the lookup keeps the
                        // first point found.
                        if (!ExistingPoints.ContainsKey(pointname))
                            ExistingPoints.Add(pointname, point);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps each point of the import group in a fresh record. The records keep the group's
        /// order, which later decides the order in which new numbers are handed out.
        /// </summary>
        public void LoadNewPointData()
        {
            LocalPointList.Clear();
            for (int i = 0; i < CurrentPointGroup.GetOriginalPointCount(); i++)
            {
                LocalPointData data = new LocalPointData();
                data.Original = CurrentPointGroup.GetOriginalPointAt(i);
                LocalPointList.Add(data);
            }
        }

        /// <summary>
        /// Works in two passes. The first pass sorts each point into new, used or unnamed and
        /// updates the counters. The second pass chooses the add/remove flags and the target name
        /// from the three mode fields. Generated numbers are drawn from NextNewPointnumber in list
        /// order, so FindNextPointnumber must run first.
        /// </summary>
        public void CheckPointNames(bool testExistingNumber)
        {
            TotalPointCount = 0;
            NewPointCount = 0;
            UsedPointCount = 0;
            UnnamedPointCount = 0;
            ErrorPointCountName = 0;
            ErrorPointCountPrefix = 0;

            foreach (var point in LocalPointList)
            {
                point.NewPointName = point.Original.IF_GetName();
                if (point.NewPointName.Length > 0)
                    point.HasOriginalPointNumber = true;
                else
                    point.HasOriginalPointNumber = false;

                // Without the existence test, every point counts as new and named, even an empty
                // name. All of them are then handled by the new-point mode, and heighestNumber is
                // not raised.
                if (testExistingNumber)
                {
                    if (point.NewPointName.Length > 0)
                    {
                        point.NewPointName = point.Original.Name;
                        point.HasOriginalPointNumber = true;

                        if (ExistingPoints.ContainsKey(point.NewPointName))
                        {
                            point.IsNew = false;
                            UsedPointCount++;
                        }
                        else
                        {
                            point.IsNew = true;
                            NewPointCount++;
                        }
                    }
                    else
                    {
                        point.HasOriginalPointNumber = false;
                        UnnamedPointCount++;
                    }
                    // Only new points can raise heighestNumber, so names already in the project
                    // don't move the numbering.
                    CheckNextPointnumber(point);
                }
                else
                {
                    point.HasOriginalPointNumber = true;
                    point.IsNew = true;
                    NewPointCount++;
                }
                TotalPointCount++;
            }

            foreach (var data in LocalPointList)
            {
                data.RemoveFromPointGroup = false;

                // A new group already holds the points, so they are not added again. The rename
                // path also forces IsNew false, so every point there goes through the used-point
                // or unnamed-point modes.
                if (IsNewGroupAdded)
                {                                                                                           //Der Punkt wird direkt zur Punktgruppe hinzugefügt
                    data.AddToPointGroup = false;
                }
                else if (IsRenamingFunction)                                                                //die Funktion wird von der Rename-Dialogseite aufgerufen
                {
                    data.AddToPointGroup = false;
                    data.IsNew = false;
                }
                else
                {
                    data.AddToPointGroup = true;
                }

                // For example, with prefix "A" and NextNewPointnumber 58,
                // ImportWithNewNumbersWithPrefix gives "A58", the next such point gets "A59", and
                // each result is counted as an error if it is already taken.
                if (data.IsNew)
                {                                                                                           //Ist Neuimport bzw. PunktKZ ist in der vorhandenen PunktGruppe nicht vorhanden -> 
                    if (PerformModeNewPoint == PerformModeNewPointDef.ImportWithoutChanges)                 //alter Name wird übernommen
                    {
                        data.NewPointName = data.Original.Name;
                        if (ExistingPoints.ContainsKey(data.NewPointName))
                            ErrorPointCountPrefix++;
                    }
                    else if (PerformModeNewPoint == PerformModeNewPointDef.ImportWithoutChangesWithPrefix)
                    {
                        data.NewPointName = NewPointPrefix + data.Original.Name;
                        if (ExistingPoints.ContainsKey(data.NewPointName))
                            ErrorPointCountPrefix++;
                    }
                    else if (PerformModeNewPoint == PerformModeNewPointDef.ImportWithNewNumbersWithPrefix)
                    {
                        data.NewPointName = NewPointPrefix + GetNewPointnumber();
                        if (ExistingPoints.ContainsKey(data.NewPointName))
                            ErrorPointCountName++;
                    }
                    else if (PerformModeNewPoint == PerformModeNewPointDef.ImportCancelled)
                    {
                        data.AddToPointGroup = false;
                    }
                }
                else if (data.HasOriginalPointNumber)
                {
                    // Looks for a point with the same name in the target group. When one is found,
                    // Existing is set, so CallPerformFunction updates that point and does not add
                    // a copy.
                    if (PerformModeUsedPoint == PerformModeUsedPointDef.OverwriteExistingPoints)
                    {
                        bool found = false;
                        if (FilterPointGroup != null)
                        {
                            for (int i = 0; i < FilterPointGroup.originalPointList.Count; i++)
                            {
                                CommonDataNamedPoint point = FilterPointGroup.originalPointList[i];
                                if (point.Name == data.Original.Name)
                                {
                                    data.Existing = point;
                                    data.NewPointName = NewPointPrefix + data.Original.Name;
                                    found = true;
                                    break;
                                }
                            }
                        }

                        if (!found)
                            data.NewPointName = NewPointPrefix + data.Original.Name;
                    }
                    else if (PerformModeUsedPoint == PerformModeUsedPointDef.OverwriteExistingPointsWithPrefix)
                    {
                        bool found = false;
                        if (FilterPointGroup != null)
                        {
                            for (int i = 0; i < FilterPointGroup.originalPointList.Count; i++)
                            {
                                CommonDataNamedPoint point = FilterPointGroup.originalPointList[i];
                                if (point.Name == data.Original.Name)
                                {
                                    data.Existing = point;
                                    data.NewPointName = NewPointPrefix + GetNewPointnumber();
                                    found = true;
                                    break;
                                }
                            }
                        }

                        if (!found)
                            data.NewPointName = NewPointPrefix + GetNewPointnumber();
                    }
                    else if (PerformModeUsedPoint == PerformModeUsedPointDef.CreateNewNumbersWithPrefix)
                    {
                        data.NewPointName = NewPointPrefix + GetNewPointnumber();
                        if (ExistingPoints.ContainsKey(data.NewPointName))
                            ErrorPointCountName++;
                    }
                    else if (PerformModeUsedPoint == PerformModeUsedPointDef.ImportWithPrefixOnly)
                    {
                        data.NewPointName = NewPointPrefix + data.Original.Name;
                        if (ExistingPoints.ContainsKey(data.NewPointName))
                            ErrorPointCountPrefix++;
                    }
                    else                        //defaults to Cancel
                    {
                        data.AddToPointGroup = false;
                        data.RemoveFromPointGroup = true;
                    }
                }
                else
                {                                                                                           //PointName wurde im Ursprungsfile nicht definiert
                    // Unnamed points always get a generated number when numbers are created. With
                    // an empty prefix, for example, "58".
                    if (PerformModeUnnamedPoint == PerformModeUnnamedPointDef.CreateNewNumbers)
                    {
                        data.NewPointName = NewPointPrefix + GetNewPointnumber();
                        if (ExistingPoints.ContainsKey(data.NewPointName))
                            ErrorPointCountName++;
                    }
                    else        //defaults to Cancel
                    {
                        data.AddToPointGroup = false;
                    }
                }
            }
        }



        /// <summary>
        /// Raises heighestNumber to a new point's name if that name parses as an int. For example,
        /// with 57 the name "120" raises it to 120, while "P5" or an empty name leaves it at 57.
        /// </summary>
        private void CheckNextPointnumber(LocalPointData point)
        {
            if (point.IsNew)
            {
                int number;
                if (int.TryParse(point.Original.Name, out number))
                {
                    heighestNumber = Math.Max(heighestNumber, number);
                }
            }
        }

        /// <summary>
        /// The next free number is one above the highest known. For example, a highest number of 57
        /// gives 58.
        /// </summary>
        public void FindNextPointnumber(PerformModeNewPointDef tempModeNewPoint)
        {
            NextNewPointnumber = GetLocalHeighestPointnumber(tempModeNewPoint);
            NextNewPointnumber++;
        }

        public int GetLocalHeighestPointnumber()
        {
            return GetLocalHeighestPointnumber(PerformModeNewPoint);
        }

        /// <summary>
        /// Only ImportWithoutChangesWithPrefix rescans the local points. With any other mode it
        /// returns the value as last computed.
        /// </summary>
        public int GetLocalHeighestPointnumber(PerformModeNewPointDef tempModeNewPoint)
        {
            if (tempModeNewPoint == PerformModeNewPointDef.ImportWithoutChangesWithPrefix)
            {
                foreach (var point in LocalPointList)
                {
                    CheckNextPointnumber(point);
                }
            }
            return heighestNumber;
        }





        /// <summary>
        /// Runs once the names are decided. Points without an Existing match are renamed and added
        /// to the target group (the filter group when set, otherwise the import group). Matched
        /// points instead get their coordinates, code and new name copied into the existing point.
        /// </summary>
        public void CallPerformFunction()
        {
            foreach (var point in LocalPointList)
            {
                if (point.Existing == null)
                {
                    point.Original.Name = point.NewPointName;
                    if (point.AddToPointGroup)
                    {
                        if (FilterPointGroup == null)
                            CurrentPointGroup.AddNewPointWithPointnumberCheck(point.Original);
                        else
                            FilterPointGroup.AddNewPointWithPointnumberCheck(point.Original);
                    }
                    else if (IsNewGroupAdded && point.RemoveFromPointGroup)
                        CurrentPointGroup.RemovePoint(point.Original);
                }
                else
                {
                    // Original is not added in this case, so the existing point replaces it.
                    point.Existing.X = point.Original.X;
                    point.Existing.Y = point.Original.Y;
                    point.Existing.Z = point.Original.Z;
                    point.Existing.Code = point.Original.Code;
                    point.Existing.Name = point.NewPointName;
                }
            }
        }

        /// <summary>
        /// Returns the current counter as text and advances it. For example, 58 returns "58" and
        /// leaves 59 for the next call.
        /// </summary>
        private string GetNewPointnumber()
        {
            string nextnumber = NextNewPointnumber.ToString();
            NextNewPointnumber++;
            return nextnumber;
        }

        public void CallCancelFunction()
        {
            PerformFunction = false;
        }



        /// <summary>
        /// These static fields are shared by every instance. Each static entry point overwrites
        /// them before the UI call, and the instance methods read them.
        /// </summary>
        private static CommonDataNamedPointGroupInternal CurrentPointGroup = null;

        private static bool IsNewGroupAdded = true;

        public bool GetNewGroupFlag() => IsNewGroupAdded;

        private static CommonDataNamedPointGroupInternal FilterPointGroup = null;


        /// <summary>
        /// Short form that uses no filter group and always tests existing names.
        /// </summary>
        public static bool CheckAndImportPointgroup(CommonDataNamedPointGroupInternal importgroup, bool isNewGroupAdded = true)
        {
            return CheckAndImportPointgroup(importgroup, null, true, isNewGroupAdded);
        }

        /// <summary>
        /// Stores the groups and the flag, lets the UI run the check, then returns whether the
        /// import should go ahead. If anything throws, the exception is swallowed and true is
        /// returned.
        /// </summary>
        public static bool CheckAndImportPointgroup(CommonDataNamedPointGroupInternal importgroup, CommonDataNamedPointGroupInternal filtergroup, bool testExistingNumber, bool isNewGroupAdded = true)
        {
            try
            {
                CurrentPointGroup = importgroup;
                FilterPointGroup = filtergroup;
                IsNewGroupAdded = isNewGroupAdded;

                caltaBex.projectManagermentUI._Instance.CallCheckPointGroupData(testExistingNumber);
                return _Instance.PerformFunction;
            }
            catch
            {
            }
            return true;
        }





        /// <summary>
        /// Runs the rename path on an existing group. FilterPointGroup is not reset, so it keeps
        /// the value from the last CheckAndImportPointgroup call. There is no try/catch here, so
        /// exceptions reach the caller.
        /// </summary>
        public static bool CallSetPointNamesNew(CommonDataNamedPointGroupInternal importgroup)
        {
            CurrentPointGroup = importgroup;
            IsNewGroupAdded = false;

            caltaBex.projectManagermentUI._Instance.CallSetPointNamesNew();
            return _Instance.PerformFunction;
        }
    }



    /// <summary>
    /// Holds the project's list of named point filters and the currently selected one. Only the
    /// list is serialized.
    /// </summary>
    public class CommonDataPointFilterData : SerializationInterface
    {
        private CommonDataPointFilter currentPointFilter = null;
        private List<CommonDataPointFilter> pointFilterList = new List<CommonDataPointFilter>();



        public CommonDataPointFilterData()
        {
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 stores only the filter list, and each filter serializes itself through its
            // own DefineSerializationData.
            cb.HandleVersion(1);

            cb.AddGenericObjectList(this.pointFilterList);
        }

        public List<CommonDataPointFilter> PointFilterList { get => pointFilterList; set => pointFilterList = value; }
        public CommonDataPointFilter CurrentPointFilter { get => currentPointFilter; set => currentPointFilter = value; }


        /// <summary>
        /// Returns the first filter with this name, or appends a new one with default settings so
        /// that a later lookup finds it.
        /// </summary>
        public CommonDataPointFilter GetOrCreateByName(string name)
        {
            CommonDataPointFilter filter = GetByName(name);
            if (filter == null)
            {
                filter = new CommonDataPointFilter();
                filter.Name = name;
                this.pointFilterList.Add(filter);
            }
            return filter;
        }

        /// <summary>
        /// Linear search that stops at the first filter whose name compares equal. Returns null
        /// when there is no match.
        /// </summary>
        public CommonDataPointFilter GetByName(string name)
        {
            CommonDataPointFilter dataPointFilter = null;
            foreach (CommonDataPointFilter pointFilter in pointFilterList)
            {
                if (pointFilter.Name.CompareTo(name) == 0)
                {
                    dataPointFilter = pointFilter;
                    break;
                }
            }
            return dataPointFilter;
        }
    }

    /// <summary>
    /// Base that writes its own version marker after the fields of derived classes.
    /// </summary>
    public class CommonDataPointFilterBase : SerializationInterface
    {
        public CommonDataPointFilterBase()
        {
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }
    }


    /// <summary>
    /// One saved filter. Each criterion is active only when its Use flag is set, and IsEmptyFilter
    /// marks the choice that shows all points.
    /// </summary>
    public class CommonDataPointFilter : CommonDataPointFilterBase, SerializationInterface
    {
        public string Name = "";
        public string FilterCodes = "";
        public string FilterNumbers = "";
        public string FilterHorizon = "";
        public string FilterHeight = "";
        public bool UseFilterCodes = false;
        public bool UseFilterNumbers = false;
        public bool UseFilterHorizon = false;
        public bool UseFilterHeight = false;
        public bool IsEmptyFilter = false;

        public CommonDataPointFilter()
        {
        }

        /// <summary>
        /// The order of the Add calls defines the stored layout, so it must not change within a
        /// version. Version 1 data has no height fields, so FilterHeight stays "" and
        /// UseFilterHeight stays false when such data is read.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref this.Name);
                cb.AddString(ref this.FilterCodes);
                cb.AddBool(ref this.UseFilterCodes);
                cb.AddString(ref this.FilterNumbers);
                cb.AddBool(ref this.UseFilterNumbers);
                cb.AddString(ref this.FilterHorizon);
                cb.AddBool(ref this.UseFilterHorizon);
                cb.AddBool(ref this.IsEmptyFilter);

                cb.AddString(ref this.FilterHeight);
                cb.AddBool(ref this.UseFilterHeight);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref this.Name);
                cb.AddString(ref this.FilterCodes);
                cb.AddBool(ref this.UseFilterCodes);
                cb.AddString(ref this.FilterNumbers);
                cb.AddBool(ref this.UseFilterNumbers);
                cb.AddString(ref this.FilterHorizon);
                cb.AddBool(ref this.UseFilterHorizon);
                cb.AddBool(ref this.IsEmptyFilter);
            }
            base.DefineSerializationData(cb);
        }

        public override string ToString()
        {
            return Name;
        }





        /// <summary>
        /// The result is not added to any filter list. Callers decide where to keep it.
        /// </summary>
        public static CommonDataPointFilter CreateEmptyFilter()
        {
            CommonDataPointFilter filter = new CommonDataPointFilter()
            {
                Name = "Kein Filter",
                IsEmptyFilter = true
            };

            return filter;
        }

        /// <summary>
        /// Creates one filter per point code not yet known, looking at both the original and the
        /// filtered points of every group. Each filter goes into the project list at once, so a
        /// later point with the same code finds it through GetByName and yields null. Two points
        /// coded "K1", for example, give one filter.
        /// </summary>
        public static List<CommonDataPointFilter> CreateCodeFilterByAllPoints()
        {
            List<CommonDataPointFilter> filterlist = new List<CommonDataPointFilter>();
            CommonDataPointFilter filter;

            foreach (CommonDataNamedPointGroupInternal pointGroup in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                foreach (CommonDataNamedPoint point in pointGroup.originalPointList)
                {
                    filter = CreateCodeFilterByBoint(point);
                    if (filter != null)
                    {
                        filterlist.Add(filter);
                        caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.PointFilterList.Add(filter);
                    }
                }

                foreach (CommonDataNamedPoint point in pointGroup.filteredPointList)
                {
                    filter = CreateCodeFilterByBoint(point);
                    if (filter != null)
                    {
                        filterlist.Add(filter);
                        caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.PointFilterList.Add(filter);
                    }
                }
            }
            return filterlist;
        }

        /// <summary>
        /// Returns a new code filter only when the code is non-empty and the project has no filter
        /// with that name. It does not store the filter, which is left to the caller.
        /// </summary>
        public static CommonDataPointFilter CreateCodeFilterByBoint(CommonDataNamedPoint point)
        {
            CommonDataPointFilter filter = null;

            if (point.Code != "")
            {
                filter = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.GetByName(point.Code);
                if (filter == null)
                {
                    filter = new CommonDataPointFilter();
                    filter.Name = point.Code;
                    filter.FilterCodes = point.Code;
                    filter.UseFilterCodes = true;
                }
                else
                {
                    filter = null;
                }
            }
            return filter;
        }




        /// <summary>
        /// Clears the group's filtered list and marks the group unfiltered. A null group is
        /// ignored.
        /// </summary>
        public static void RemoveFilter(CommonDataNamedPointGroupInternal pointgroup)
        {
            if (pointgroup != null)
            {
                pointgroup.GetFilteredPointList().Clear();
                pointgroup.IsFiltered = false;
            }
        }

        /// <summary>
        /// Applies the same filter to every project group, each of which is redrawn.
        /// </summary>
        public static void PerformFilter(CommonDataPointFilter filter)
        {
            foreach (CommonDataNamedPointGroupInternal pointgroup in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                PerformFilter(pointgroup, filter);
            }
        }

        /// <summary>
        /// Always clears the old selection and redraws a non-null group. A null filter clears the
        /// selection without changing IsFiltered. An empty filter switches filtering off, and any
        /// other filter fills the filtered list from the original points.
        /// </summary>
        public static void PerformFilter(CommonDataNamedPointGroupInternal pointgroup, CommonDataPointFilter filter)
        {
            if (pointgroup != null)
            {
                pointgroup.GetFilteredPointList().Clear();
                if (filter != null)
                {
                    if (filter.IsEmptyFilter)
                    {
                        pointgroup.IsFiltered = false;
                    }
                    else
                    {
                        foreach (CommonDataNamedPoint point in pointgroup.GetOriginalPointList())
                        {
                            if (PerformFilter(point, filter))
                            {
                                pointgroup.GetFilteredPointList().Add(point);
                            }
                        }
                        pointgroup.IsFiltered = true;
                    }
                }
                pointgroup.GetDrawDataBuffer().Redraw();
            }
        }

        /// <summary>
        /// Same selection as above, but returned as a new list without touching the group. A null
        /// group, a null filter or an empty filter gives an empty list.
        /// </summary>
        public static List<CommonDataNamedPoint> PerformFilterToList(CommonDataNamedPointGroupInternal pointgroup, CommonDataPointFilter filter)
        {
            List<CommonDataNamedPoint> pointlist = new List<CommonDataNamedPoint>();

            if (pointgroup != null && filter != null && filter.IsEmptyFilter == false)
            {
                foreach (CommonDataNamedPoint point in pointgroup.GetOriginalPointList())
                {
                    if (PerformFilter(point, filter))
                    {
                        pointlist.Add(point);
                    }
                }
            }
            return pointlist;
        }

        /// <summary>
        /// The active criteria combine with AND, and a filter with no active criteria accepts every
        /// point. Codes are split on commas only and compared whole, so "A, B" holds " B", with its
        /// leading space.
        /// </summary>
        public static bool PerformFilter(CommonDataNamedPoint point, CommonDataPointFilter filter)
        {
            int dummy = 0;

            bool chk = true;
            bool fit;

            if (filter.UseFilterCodes)
            {
                fit = false;
                string[] arr = filter.FilterCodes.Split(',');
                foreach (string a in arr)
                {
                    if (a.CompareTo(point.Code) == 0)
                    {
                        fit = true;
                        break;
                    }
                }
                chk = fit;
            }

            if (chk == true)
            {
                if (filter.UseFilterNumbers)
                {
                    fit = false;
                    // Entries are split on commas and semicolons, and each entry is either a
                    // single number or a range. For example, "10-20;35" accepts a numeric part of
                    // 15 or 35, and "20-10" works the same as "10-20" because of
                    // Math.Min/Math.Max. Entries that do not parse, such as "-5" (which splits
                    // into "" and "5"), are skipped.
                    string[] arr = filter.FilterNumbers.Split(',', ';');
                    foreach (string a in arr)
                    {
                        bool ok = false;
                        int rangeStart = 0;
                        int rangeEnd = 0;
                        string[] r = a.Split('-');
                        if (r.Length == 1)
                        {
                            if (int.TryParse(r[0], out rangeStart))
                            {
                                rangeEnd = rangeStart;
                                ok = true;
                            }
                        }
                        else if (r.Length == 2)
                        {
                            if (int.TryParse(r[0], out rangeStart) && int.TryParse(r[1], out rangeEnd))
                            {
                                ok = true;
                            }
                        }

                        if (ok)
                        {
                            int min = Math.Min(rangeStart, rangeEnd);
                            int max = Math.Max(rangeStart, rangeEnd);

                            // Compares the numeric part that GetNumericPart extracts from the
                            // point name. If that call returns false, the entry cannot match.
                            if (dataFunctions.GetNumericPart(point.Name, out dummy))
                            {
                                if (dummy >= min && dummy <= max)
                                {
                                    fit = true;
                                    break;
                                }
                            }
                        }
                    }
                    chk = fit;
                }

                if (chk == true && filter.UseFilterHeight == true)
                {
                    fit = false;

                    // The comparison signs are collected from anywhere in the text, and the number
                    // is what remains after trimming them from the ends. For example, ">=12.5"
                    // gives the signs ">=" and the value 12.5, so a point at Z 12.5 passes through
                    // the '=' test. Parsing uses the current culture's number format.
                    string cmp = "";
                    if (filter.FilterHeight.Contains("<"))
                        cmp += "<";
                    if (filter.FilterHeight.Contains(">"))
                        cmp += ">";
                    if (filter.FilterHeight.Contains("="))
                        cmp += "=";

                    string test = filter.FilterHeight.Trim(' ').Trim('<').Trim('>').Trim('=');

                    double height = 0.0;
                    if (double.TryParse(test, out height))
                    {
                        if (cmp.Contains('<') && point.Z < height)
                        {
                            fit = true;
                        }
                        else if (cmp.Contains('>') && point.Z > height)
                        {
                            fit = true;
                        }
                        else if (cmp.Contains('=') && point.Z == height)
                        {
                            fit = true;
                        }
                        else if (cmp == "" && point.Z == height)
                        {
                            fit = true;
                        }
                    }
                    chk = fit;
                }
            }
            return chk;
        }
    }
}
