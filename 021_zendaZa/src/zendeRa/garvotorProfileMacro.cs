/*
 * Holds a cross-section profile template built from named points whose Y/Z positions come from
 * formula strings, line segments tagged with a horizon type, coloured parts built from points, and
 * numeric user variables that formulas may use. A macro is filled either by
 * DefineSerializationData (used by saveData/openData through SerializationTool) or by
 * createObjectsFromDataSet, and the Connect* methods then turn stored names back into object
 * links. refreshAllCoordinates orders the points with sortPointByRef and calls calcCoords on each
 * one. calculateFormula replaces variable names with their values before the Parser evaluates the
 * text. The draw methods write parts, segments and points into a localDisplayList, and the
 * constructor and clearAll seed a start point and two fixed variables.
 */
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino.zalroRia;
using zalroRia;
using lorlaZa;
using telsaLor;
using caldero;
using fennoNor;
using galnono;
using ObreDex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;

namespace zendeRa
{
    public class garvotorProfileMacro : SerializationInterface, InterfaceReferenceGUID, garvotor_interface_transformable,
        solsaBex.garvotor_interface_node_iconname
    {
        /// <summary>
        /// Overwritten by each call of the six-argument drawGrafic and keeps 0.1 until the first
        /// such call; TempLastDrawingTextSize below follows the same rule.
        /// </summary>
        public double TempLastDrawingPointSize { get; private set; } = 0.1;
        public double TempLastDrawingTextSize { get; private set; } = 0.1;
        /// <summary>
        /// Same text as the literal name that createFixValues gives einfuegePunkt, so a lookup with
        /// this constant finds the start point only while the two stay equal.
        /// </summary>
        public const string START_POINT_NAME = "Startpunkt";
        /// <summary>
        /// Backing field of _UseHoherAuftritt, true by default; DefineSerializationData neither
        /// writes nor reads it.
        /// </summary>
        private bool useHoherAuftritt = true;
        private bool isBordsteinMakro = false;
        public macroPoint einfuegePunkt2;
        /// <summary>
        /// Created and added to variables by createFixValues. A read in DefineSerializationData
        /// replaces a dictionary entry of the same name, and this field then still holds the object
        /// that createFixValues built; auftrittAbsenker behaves the same way.
        /// </summary>
        public userVariable auftrittBord;
        public userVariable auftrittAbsenker;
        private string name = "";
        private string saveFileName = string.Empty;
        /// <summary>
        /// Part names are kept unique only by the checks in addPart and addPartWithStringList;
        /// GetAllMacroParts uses ToDictionary and throws on a duplicate name.
        /// </summary>
        private List<partOfMacro> macroParts = new List<partOfMacro>();
        private Dictionary<string, userVariable> variables = new Dictionary<string, userVariable>();
        /// <summary>
        /// Keyed by each point's _PointName at the time it was added, and its enumeration order
        /// decides the order used by sortPointByRef and getRefpoint(false).
        /// </summary>
        private Dictionary<string, macroPoint> macroPoints = new Dictionary<string, macroPoint>();
        private Dictionary<string, horizon> horizons = new Dictionary<string, horizon>();
        private Dictionary<string, lineSegment> segments = new Dictionary<string, lineSegment>();
        private garvotorProfileMacroType macroType = garvotorProfileMacroType.Normal;
        /// <summary>
        /// This initial object is replaced at once, because the constructor calls createFixValues,
        /// which assigns a new start point.
        /// </summary>
        public macroPoint einfuegePunkt = new macroPoint();
        protected TriangulationContainer tList = new TriangulationContainer();
        /// <summary>
        /// Written and read only in serialization versions 2 and 3; GetID returns it and
        /// CreateNewIds renews it.
        /// </summary>
        GUIDReferenceID InternalReferenceID = new GUIDReferenceID();

        /// <summary>
        /// A new macro therefore starts with one point ("Startpunkt" at 0,0) and two variables, not
        /// with empty collections.
        /// </summary>
        public garvotorProfileMacro()
        {
            createFixValues();
        }

        /// <summary>
        /// One method serves both directions: the callback either writes the referenced fields and
        /// lists or fills them while reading, so the calls in each version block must stay in the
        /// same order. HandleVersion(3) declares the current layout, and SerializationVersion
        /// selects the block: version 3 adds saveFileName, version 2 starts with the reference id,
        /// version 1 holds only the name. Dictionaries travel as value lists and are rebuilt from
        /// those lists by key.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // These start empty so the callback has lists to fill in read mode; in write mode they
            // are replaced with snapshots of the dictionaries.
            List<macroPoint> list_points = new List<macroPoint>();
            List<lineSegment> list_segments = new List<lineSegment>();
            List<userVariable> list_vars = new List<userVariable>();

            cb.HandleVersion(3);
            if (cb.SerializationVersion >= 3)
            {
                cb.AddString(ref this.saveFileName);
                cb.AddObject(InternalReferenceID);
                cb.AddString(ref this.name);
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                {
                    list_points = _MacroPoints.Values.ToList();
                    list_segments = _Segments.Values.ToList();
                    list_vars = _Variables.Values.ToList();
                }
                // The stream layout is points, parts, segments, variables; points, parts and
                // segments go through the referenced-object list, and variables through the plain
                // object list.
                cb.AddGenericReferencedObjectList(list_points);
                cb.AddGenericReferencedObjectList(_MacroParts);
                cb.AddGenericReferencedObjectList(list_segments);
                cb.AddGenericObjectList(list_vars);
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    // The point dictionary is cleared because the constructor already added
                    // "Startpunkt"; the loaded points replace it. _Segments is not cleared, so a
                    // loaded name that is already present makes Dictionary.Add throw, and the same
                    // happens with duplicate point names inside the file.
                    _MacroPoints.Clear();
                    foreach (macroPoint p in list_points)
                    {
                        _MacroPoints.Add(p._PointName, p);
                    }
                    foreach (lineSegment lS in list_segments)
                    {
                        _Segments.Add(lS._Name, lS);
                    }
                    // The constructor already holds the two fixed variables, so a loaded variable
                    // with the same name replaces the seeded one instead of making Add throw.
                    foreach (userVariable v in list_vars)
                    {
                        if (_Variables.ContainsKey(v._Name))
                            _Variables.Remove(v._Name);
                        _Variables.Add(v._Name, v);
                    }
                }
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddObject(InternalReferenceID);
                cb.AddString(ref this.name);

                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                {
                    list_points = _MacroPoints.Values.ToList();
                    list_segments = _Segments.Values.ToList();
                    list_vars = _Variables.Values.ToList();
                }
                cb.AddGenericReferencedObjectList(list_points);
                cb.AddGenericReferencedObjectList(_MacroParts);
                cb.AddGenericReferencedObjectList(list_segments);
                cb.AddGenericObjectList(list_vars);
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    _MacroPoints.Clear();
                    foreach (macroPoint p in list_points)
                    {
                        _MacroPoints.Add(p._PointName, p);
                    }
                    foreach (lineSegment lS in list_segments)
                    {
                        _Segments.Add(lS._Name, lS);
                    }
                    foreach (userVariable v in list_vars)
                    {
                        if (_Variables.ContainsKey(v._Name))
                            _Variables.Remove(v._Name);
                        _Variables.Add(v._Name, v);
                    }
                }
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref this.name);
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                {
                    list_points = _MacroPoints.Values.ToList();
                    list_segments = _Segments.Values.ToList();
                    list_vars = _Variables.Values.ToList();
                }
                cb.AddGenericReferencedObjectList(list_points);
                cb.AddGenericReferencedObjectList(_MacroParts);
                cb.AddGenericReferencedObjectList(list_segments);
                cb.AddGenericObjectList(list_vars);
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    _MacroPoints.Clear();
                    foreach (macroPoint p in list_points)
                    {
                        _MacroPoints.Add(p._PointName, p);
                    }
                    foreach (lineSegment lS in list_segments)
                    {
                        _Segments.Add(lS._Name, lS);
                    }
                    foreach (userVariable v in list_vars)
                    {
                        if (_Variables.ContainsKey(v._Name))
                            _Variables.Remove(v._Name);
                        _Variables.Add(v._Name, v);
                    }
                }
            }

            // This runs after whichever version block was used, so it sees the complete point
            // dictionary, and a reference to a point that comes later in the file still resolves.
            // Only points with a reference name and no restored _RefPoint are linked. An unknown
            // name shows a message box, leaves _RefPoint null, and loading continues.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                foreach (macroPoint p_ in list_points)
                {
                    if (p_._RefPointName.Length > 0)
                    {
                        if (p_._RefPoint == null)
                        {
                            if (_MacroPoints.ContainsKey(p_._RefPointName))
                            {
                                p_._RefPoint = _MacroPoints[p_._RefPointName];
                            }
                            else
                            {
                                var result = garvotorMessageBox.ShowMessage("Referenzpunkt nicht gefunden \"" + p_._RefPointName + "\"", null);
                            }
                        }
                    }
                }
            }
        }

        public string GetNodeIconName()
        {
            return "ProfileMacroIcon";
        }

        public bool TempLastAdaptiveSizeMode { get; private set; }
        public bool TempLastAdaptiveTextMode { get; private set; }
        public bool IsBordsteinMakro { get => isBordsteinMakro; set => isBordsteinMakro = value; }
        internal garvotorProfileMacroType _MacroType { get => macroType; set => macroType = value; }

        /// <summary>
        /// Builds a new read-only snapshot on each access, ordered as parts, then segments, then
        /// points; later changes to the macro do not show up in a list already returned.
        /// </summary>
        [Browsable(false)]
        public IReadOnlyList<macroObjectBase> AllParts
        {
            get { return _MacroParts.Cast<macroObjectBase>().Concat(_Segments.Values).Concat(_MacroPoints.Values).ToList().AsReadOnly(); }
        }

        /// <summary>
        /// Replacing the dictionary through this setter does not update auftrittBord or
        /// auftrittAbsenker.
        /// </summary>
        public Dictionary<string, userVariable> _Variables { get => variables; set => variables = value; }

        [Description("Name des Macros")]
        [Category("Macrodaten")]
        [DefaultValue("Test")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string _Name { get => name; set => name = value; }
        [Category("Macrodaten")]
        [Description("Liste der Teile")]
        [Browsable(false)]
        [ReadOnly(true)]
        [DefaultValue("Test")]
        public List<partOfMacro> _MacroParts { get => macroParts; set => macroParts = value; }
        [DefaultValue("Test")]
        [Browsable(false)]
        [Description("Liste der Punkte")]
        [ReadOnly(true)]
        [Category("Macrodaten")]
        public Dictionary<string, macroPoint> _MacroPoints { get => macroPoints; set => macroPoints = value; }
        [Description("Liste der Segemte")]
        [ReadOnly(true)]
        [DefaultValue("Test")]
        [Category("Macrodaten")]
        [Browsable(false)]
        public Dictionary<string, lineSegment> _Segments { get => segments; set => segments = value; }

        [ReadOnly(true)]
        [Browsable(false)]
        [DefaultValue("Test")]
        [Category("Macrodaten")]
        [Description("Benutze den hohen Auftritt")]

        public bool _UseHoherAuftritt { get => useHoherAuftritt; set => useHoherAuftritt = value; }

        /// <summary>
        /// Falls back to the save file name when no macro name is set; GetDisplayName returns the
        /// same text.
        /// </summary>
        public override string ToString()
        {
            if (name == string.Empty)
            {
                return saveFileName;
            }
            return name;
        }
        /// <summary>
        /// Hands the whole macro to SerializationTool for writing; the returned status is not
        /// passed to the caller.
        /// </summary>
        public void saveData(string filename)
        {
            SerializationTool st = new SerializationTool();
            bool status = st.WriteToFile(this, filename);
        }

        /// <summary>
        /// Reads into this existing instance instead of creating a new macro; as in saveData, the
        /// returned status is dropped.
        /// </summary>
        public void openData(string filename)
        {
            SerializationTool st = new SerializationTool();
            bool result = st.ReadFromFile(this, filename);
        }

        /// <summary>
        /// Flattens the macro into rows of five tables that must already exist with the named
        /// columns. Points store formulas and the reference name but no computed coordinates, the
        /// part colour is stored as an ARGB int, and membership rows are keyed by part or segment
        /// name only, without MacroID. Variables are not exported. Table names differ in case from
        /// those that createObjectsFromDataSet reads; DataSet lookup ignores case when only one
        /// table matches.
        /// </summary>
        public void addObjectsToDataset(DataSet ds, int macroID)
        {

            DataRow dr;
            foreach (macroPoint p in macroPoints.Values)
            {
                dr = ds.Tables["Macro_points"].NewRow();
                dr["MacroID"] = macroID;
                dr["PointID"] = p._PointName;
                dr["isFirstPoint"] = p._IsFirst;
                dr["RefPointID"] = p._RefPointName;
                dr["PointFormulaY"] = p._FormulaY;
                dr["PointFormulaZ"] = p._FormulaZ;

                ds.Tables["Macro_points"].Rows.Add(dr);
            }

            foreach (partOfMacro p in macroParts)
            {
                dr = ds.Tables["Macro_macroParts"].NewRow();
                dr["MacroID"] = macroID;
                dr["macroPartID"] = p._Name;
                dr["Farbe"] = p._AreaColor.ToArgb();

                ds.Tables["Macro_macroParts"].Rows.Add(dr);

                // Member rows come from _PointList, so a part that holds only names (from
                // addPartWithStringList) exports no members until ConnectPartOfMacroPoints has
                // resolved them.
                foreach (macroPoint p2 in p._PointList)
                {
                    dr = ds.Tables["Macro_pointsInPart"].NewRow();
                    dr["macroPartID"] = p._Name;
                    dr["PointID"] = p2._PointName;

                    ds.Tables["Macro_pointsInPart"].Rows.Add(dr);
                }
            }

            foreach (lineSegment ls in segments.Values)
            {
                dr = ds.Tables["Macro_segments"].NewRow();
                dr["MacroID"] = macroID;
                dr["segmentID"] = ls._Name;
                dr["segmentType"] = getSegmentTypeAsString(ls);

                ds.Tables["Macro_segments"].Rows.Add(dr);

                foreach (macroPoint p in ls._PointList)
                {
                    dr = ds.Tables["macro_pointsInSegment"].NewRow();
                    dr["segmentID"] = ls._Name;
                    dr["PointID"] = p._PointName;

                    ds.Tables["macro_pointsInSegment"].Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Keeps the text after the last dot of the enum's ToString. A plain member name has no
        /// dot, LastIndexOf gives -1, and Substring(0) returns the whole name; "A.B" would give
        /// "B".
        /// </summary>
        private string getSegmentTypeAsString(lineSegment lS)
        {
            string st = lS._HorizonType.ToString();

            int idx = st.LastIndexOf('.');

            return st.Substring(idx + 1);
        }

        /// <summary>
        /// Adds to the current content without clearing it, so the seeded "Startpunkt" stays and a
        /// row with that name is ignored by addPoint. It returns false only when the points table
        /// is missing; the three other tables are read without that check. The order matters:
        /// points go in first, because segments look up point objects by name while they are built.
        /// </summary>
        public bool createObjectsFromDataSet(DataSet ds, int macroID)
        {

            if (!ds.Tables.Contains("macro_points"))
            {
                return false;
            }

            // macroID is an int, so the filter needs no quoting; the name filters below do.
            DataRow[] dr = ds.Tables["macro_points"].Select("MacroID=" + macroID.ToString() + "");

            bool isFirstPoint = false;

            foreach (DataRow r in dr)
            {
                macroPoint p = new macroPoint();
                p._FormulaY = r["PointFormulaY"].ToString();
                p._FormulaZ = r["PointFormulaZ"].ToString();
                // _IsFirst is set only when the cell text parses as a bool such as "True" or
                // "False"; otherwise the point keeps its default.
                if (bool.TryParse(r["isFirstPoint"].ToString(), out isFirstPoint))
                {
                    p._IsFirst = isFirstPoint;
                }
                p._PointName = r["PointID"].ToString();
                // Only the reference name is stored here. _RefPoint stays unlinked until
                // ConnectRefPointsByName runs, and sortPointByRef treats points with a null
                // _RefPoint as having no reference.
                p._RefPointName = r["RefPointID"].ToString();

                addPoint(p);
            }

            dr = ds.Tables["macro_macroParts"].Select("MacroID=" + macroID.ToString() + "");

            string partName = "";
            string pointName = "";
            // Declared outside the loop, so a row whose Farbe does not parse keeps the colour of
            // the previous row. For example, the rows -65536, then blank, give red for both parts;
            // a blank first row gives Gray.
            Color partColor = Color.Gray;
            int ic = 0;

            foreach (DataRow r in dr)
            {
                partName = r["macroPartID"].ToString();
                if (int.TryParse(r["Farbe"].ToString(), out ic))
                {
                    partColor = Color.FromArgb(ic);
                }

                // Single quotes are doubled to escape them inside the filter expression, so the
                // part name a'b becomes 'a''b'.
                DataRow[] drr = ds.Tables["macro_pointsInPart"].Select("macroPartID='" + partName.Replace("'", "''") + "'");

                List<string> pList = new List<string>();

                foreach (DataRow r1 in drr)
                {
                    pointName = r1["PointID"].ToString();
                    pList.Add(pointName);
                }
                // The part receives point names only; its _PointList stays empty until
                // ConnectPartOfMacroPoints. A duplicate part name makes this return false, and
                // that row is dropped.
                addPartWithStringList(partName, pList, partColor);
            }

            dr = ds.Tables["macro_segments"].Select("MacroID=" + macroID.ToString() + "");

            lineSegment ls;

            foreach (DataRow r in dr)
            {
                ls = new lineSegment();
                ls._Name = r["segmentID"].ToString();
                ls._HorizonType = macroManager._Instance.getSegmentTypeFromString(r["segmentType"].ToString());

                DataRow[] drr = ds.Tables["macro_pointsInSegment"].Select("segmentID='" + ls._Name.Replace("'", "''") + "'");
                foreach (DataRow r1 in drr)
                {
                    pointName = r1["PointID"].ToString();
                    // getRefPointByName returns null for a name that is not in macroPoints, and
                    // that value is passed on to the segment unchanged.
                    macroPoint p = getRefPointByName(pointName);
                    ls.addPointToList(p);
                }

                // A duplicate segment name makes addSegment return false, and that segment is
                // dropped.
                bool status = addSegment(ls);
            }

            return true;
        }

        /// <summary>
        /// Linear scan with an exact, case-sensitive name comparison.
        /// </summary>
        public bool isPartExisting(string name)
        {
            foreach (var v in macroParts)
            {
                if (v._Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        public bool isVariableExisting(string name)
        {
            if (variables.ContainsKey(name))
            {
                return true;
            }
            return false;
        }

        public bool isPointExisting(string name)
        {
            if (macroPoints.ContainsKey(name))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A duplicate name returns false with a German message in mssg. An exception raised while
        /// the variable is created or added is returned as its message instead of being thrown.
        /// </summary>
        public bool addVariable(string name, double val, out string mssg)
        {
            mssg = "";
            if (variables.ContainsKey(name))
            {
                mssg = "Variable \"" + name + "\"ist schon vorhanden";
                return false;
            }

            try
            {
                userVariable v = new userVariable(this);

                v._Name = name;
                v._Value = val;

                variables.Add(name, v);
                return true;
            }
            catch (Exception ex)
            {
                mssg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Rejects null and duplicate names without a message; the object itself is stored, not a
        /// copy.
        /// </summary>
        public bool addVariable(userVariable var)
        {
            if (var == null)
            {
                return false;
            }
            if (variables.ContainsKey(var._Name))
            {
                return false;
            }
            variables.Add(var._Name, var);
            return true;
        }

        /// <summary>
        /// The point objects are copied into the part's own _PointList, so later changes to
        /// listPoint do not affect the part, while the points themselves are shared.
        /// </summary>
        public bool addPart(string name, List<macroPoint> listPoint, Color farbe, GARVOTORMaterial material = null, garvotor_ComponentType componentType = null)
        {
            if (isPartExisting(name))
            {
                return false;
            }
            partOfMacro p = new partOfMacro(this);
            p._Name = name;
            p._AreaColor = farbe;
            p._Material = material;
            p.ComponentType = componentType;
            foreach (macroPoint pL in listPoint)
            {
                p._PointList.Add(pL);
            }

            macroParts.Add(p);
            return true;
        }

        /// <summary>
        /// Stores only point names in _Punktnamen; ConnectPartOfMacroPoints must run before the
        /// part has point objects.
        /// </summary>
        public bool addPartWithStringList(string name, List<string> listPoint, Color farbe)
        {
            if (isPartExisting(name))
            {
                return false;
            }
            partOfMacro p = new partOfMacro(this);
            p._Name = name;
            p._AreaColor = farbe;
            foreach (string pL in listPoint)
            {
                p._Punktnamen.Add(pL);
            }

            macroParts.Add(p);
            return true;
        }

        /// <summary>
        /// Returns right after Remove, so the list is not enumerated again after it changed; only
        /// the first part with that name is removed.
        /// </summary>
        public bool removePart(string name)
        {

            foreach (partOfMacro p in macroParts)
            {
                if (p._Name == name)
                {
                    return macroParts.Remove(p);
                }
            }
            return false;

        }

        /// <summary>
        /// _MyParent is set only for a point that is accepted; null and duplicate names return
        /// false and leave the point untouched.
        /// </summary>
        public bool addPoint(macroPoint newPoint)
        {
            if (newPoint == null)
            {
                return false;
            }
            if (macroPoints.ContainsKey(newPoint._PointName))
            {
                return false;
            }

            newPoint._MyParent = this;

            macroPoints.Add(newPoint._PointName, newPoint);
            return true;
        }

        /// <summary>
        /// Unlike addPoint there is no null check and no parent assignment; a duplicate name
        /// returns false.
        /// </summary>
        public bool addSegment(lineSegment newSeg)
        {
            if (segments.ContainsKey(newSeg._Name))
            {
                return false;
            }

            segments.Add(newSeg._Name, newSeg);
            return true;
        }

        /// <summary>
        /// Registers the point under the given name and links the reference object directly; an
        /// existing name returns false and creates nothing.
        /// </summary>
        public bool addPointByName(string name, string formulaY, string formulaZ, macroPoint refP)
        {
            if (macroPoints.ContainsKey(name))
            {
                return false;
            }
            macroPoint newP = new macroPoint();

            newP._PointName = name;
            newP._FormulaY = formulaY;
            newP._FormulaZ = formulaZ;
            newP._MyParent = this;

            newP._RefPoint = refP;

            macroPoints.Add(name, newP);
            return true;
        }

        /// <summary>
        /// Renames only the dictionary key through garvotor_DictionaryEdit.ChangeKey and returns
        /// its result.
        /// </summary>
        public bool editPoint(string oldPointName, string newPointName)
        {
            return garvotor_DictionaryEdit.ChangeKey(macroPoints, oldPointName, newPointName);
        }

        /// <summary>
        /// Returns 0 when there are no points. The search starts at -999, so if every Y is below
        /// that, for example -1200 and -1500, the result is -999.
        /// </summary>
        public double GetMaxPointRightY()
        {
            if (macroPoints.Count == 0) return 0;

            double max = -999;

            foreach (var p in macroPoints.Values)
            {
                if (p._Y > max)
                {
                    max = p._Y;
                }
            }

            return max;
        }

        public macroPoint GetPointByName(string name)
        {
            if (macroPoints.ContainsKey(name))
            {
                return macroPoints[name];
            }
            return null;
        }

        public lineSegment GetSegmentByName(string name)
        {
            if (segments.ContainsKey(name))
            {
                return segments[name];
            }
            return null;
        }

        public partOfMacro GetPartByName(string name)
        {
            foreach (partOfMacro p in macroParts)
            {
                if (p._Name == name)
                {
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the point only from the dictionary; parts and segments that hold it keep their
        /// references.
        /// </summary>
        public bool removePointByName(string name)
        {
            if (macroPoints.ContainsKey(name))
            {
                bool b = macroPoints.Remove(name);
                return true;
            }
            return false;
        }

        private macroPoint getRefPointByName(string pointName)
        {
            if (macroPoints.ContainsKey(pointName))
            {
                return macroPoints[pointName];
            }
            return null;
        }

        /// <summary>
        /// Re-resolves every non-empty reference name on each call, overwriting _RefPoint, and
        /// unknown names give null. It must run before refreshAllCoordinates for data that holds
        /// only names, because sortPointByRef treats a null _RefPoint as having no reference.
        /// </summary>
        public void ConnectRefPointsByName()
        {
            foreach (var point in _MacroPoints.Values)
            {
                if (point._RefPointName.Length > 0)
                {
                    point._RefPoint = getRefPointByName(point._RefPointName);
                }
                point._MyParent = this;
            }
        }

        /// <summary>
        /// Rebuilds each part's _PointList from _Punktnamen in name order. Names without a point
        /// are skipped silently, so a part with four names, one of them unknown, ends up with three
        /// points.
        /// </summary>
        public void ConnectPartOfMacroPoints()
        {
            foreach (var region in _MacroParts)
            {
                region._PointList.Clear();
                foreach (var pointName in region._Punktnamen)
                {
                    if (_MacroPoints.ContainsKey(pointName))
                    {
                        region._PointList.Add(_MacroPoints[pointName]);
                    }
                }
                region._myParent = this;
            }
        }

        /// <summary>
        /// The optional dictionary lets a caller build the name lookup once and pass it both here
        /// and to ConnectPointParts. Point and part lists are cleared first, then refilled from the
        /// stored names, and unknown names are skipped.
        /// </summary>
        internal void ConnectSegmentPoints(Dictionary<string, partOfMacro> macroPartNames = null)
        {
            var allMacroParts = macroPartNames ?? GetAllMacroParts();

            foreach (var segment in _Segments.Values)
            {
                segment._PointList.Clear();
                foreach (var pointName in segment._Punktnamen)
                {
                    if (_MacroPoints.ContainsKey(pointName))
                    {
                        segment._PointList.Add(_MacroPoints[pointName]);
                    }
                }

                segment._FlaechenList.Clear();

                foreach (var partName in segment._FlaechenNamen)
                {
                    if (allMacroParts.ContainsKey(partName))
                    {
                        segment._FlaechenList.Add(allMacroParts[partName]);
                    }
                }
            }
        }

        /// <summary>
        /// ToDictionary throws ArgumentException when two parts share a _Name.
        /// </summary>
        internal Dictionary<string, partOfMacro> GetAllMacroParts()
        {
            return _MacroParts.ToDictionary(m => m._Name);
        }

        /// <summary>
        /// Rebuilds each point's FlaechenList from its FlaechenNamen; names with no matching part
        /// are skipped.
        /// </summary>
        internal void ConnectPointParts(Dictionary<string, partOfMacro> macroPartNames = null)
        {
            var allMacroParts = macroPartNames ?? GetAllMacroParts();

            foreach (var point in _MacroPoints.Values)
            {
                point.FlaechenList.Clear();

                foreach (var partName in point.FlaechenNamen)
                {
                    partOfMacro macroPartsFlaeche;
                    if (allMacroParts.TryGetValue(partName, out macroPartsFlaeche))
                    {
                        point.FlaechenList.Add(macroPartsFlaeche);
                    }
                }
            }
        }

        public void ConnectVariales()
        {
            foreach (var variable in _Variables.Values)
            {
                variable._myParent = this;
            }
        }

        /// <summary>
        /// Renews the macro's id and the ids of every point, segment and part; variables are not
        /// included.
        /// </summary>
        internal void CreateNewIds()
        {
            InternalReferenceID.CreateNewID();
            foreach (var point in macroPoints.Values)
            {
                point.CreateNewId();
            }
            foreach (var segment in segments.Values)
            {
                segment.CreateNewId();
            }
            foreach (var part in macroParts)
            {
                part.CreateNewId();
            }
        }


        public bool HasAnyLineSegment(lineSegment.GARVOTOR_horizonType horizonType)
        {
            return segments.Values.Any(x => x._HorizonType == horizonType);
        }

        public void createAllPolyLines()
        {
            foreach (partOfMacro p in macroParts)
            {
                p.createPolylinie();
            }
        }

        /// <summary>
        /// Expects empty collections: it always builds new objects, but addPoint and addVariable
        /// reject names that already exist, so a second call would leave the fields pointing at
        /// objects that are not in the dictionaries. The variable names come from the enum names
        /// with underscores turned into spaces, so Auftritt_Bord becomes "Auftritt Bord".
        /// </summary>
        private void createFixValues()
        {
            einfuegePunkt = new macroPoint();
            einfuegePunkt._Y = 0.0;
            einfuegePunkt._Z = 0.0;
            einfuegePunkt._IsFirst = true;
            einfuegePunkt._PointName = "Startpunkt";
            bool istOK11 = addPoint(einfuegePunkt);

            auftrittBord = new userVariable(this);
            auftrittBord._Value = 0.120;
            auftrittBord._Name = userVariable.variableTyp.Auftritt_Bord.ToString().Replace("_", " ");
            auftrittBord._Typ = userVariable.variableTyp.Auftritt_Bord;
            bool istOK12 = addVariable(auftrittBord);

            auftrittAbsenker = new userVariable(this);
            auftrittAbsenker._Value = 0.050;
            auftrittAbsenker._Name = userVariable.variableTyp.Auftritt_Absenker.ToString().Replace("_", " ");
            auftrittAbsenker._Typ = userVariable.variableTyp.Auftritt_Absenker;
            bool istOK13 = addVariable(auftrittAbsenker);

        }

        /// <summary>
        /// Resets parts, segments, points and variables to the constructor's state, with new
        /// start-point and variable objects. The name, saveFileName, macro type and
        /// _UseHoherAuftritt are left as they are.
        /// </summary>
        public void clearAll()
        {
            macroParts.Clear();
            segments.Clear();
            macroPoints.Clear();
            variables.Clear();
            createFixValues();
        }

        /// <summary>
        /// Splits the formula at ( ) * + - /; addFormulaPart turns each piece between operators
        /// into a number or a variable value and appends the operator. If "Auftritt Bord" held 2,
        /// then "Auftritt Bord*3" becomes "2*3" and evaluates to 6. A leading "-3" splits into an
        /// empty piece plus "-" and "3", so it stays "-3". An empty formula returns 0 with no error
        /// text.
        /// </summary>
        public double calculateFormula(string formula, out string errText)
        {
            errText = "";
            string newFormula = "";
            if (formula == string.Empty)
            {
                return 0;
            }

            char[] formelInChars = formula.ToCharArray();

            string tempStr = "";
            for (int i = 0; i < formelInChars.Length; i++)
            {
                if (formelInChars[i] == '(' || formelInChars[i] == ')' || formelInChars[i] == '*' || formelInChars[i] == '+'
                    || formelInChars[i] == '-' || formelInChars[i] == '/')
                {
                    addFormulaPart(ref tempStr, ref newFormula, formelInChars[i].ToString());
                    tempStr = "";
                }
                else
                {
                    tempStr = tempStr + formelInChars[i].ToString();
                }
            }
            addFormulaPart(ref tempStr, ref newFormula, "");

            double dResult;
            // The text "-( 0 )" is removed only for this evaluation; the zero check below uses
            // newFormula without that removal.
            if (Parser.TryEvaluate(newFormula.Replace("-( 0 )", ""), out dResult))
            {
                // A result of 0 is ambiguous here: either the formula really is zero, or the
                // parser could not read it. The second evaluation checks whether the formula is
                // unequal to zero, and only a readable result of 0 returns 0 without an error text.
                if (dResult == 0)
                {
                    double dBoolResult;
                    bool bSuccess0 = Parser.TryEvaluate(newFormula + " <> ( 0 )", out dBoolResult);
                    if (bSuccess0 && dBoolResult == 0)
                    {
                        return 0;
                    }
                }
                else
                {
                    return dResult;
                }
            }

            // Reached when the Parser fails, or when a result of 0 fails the second check; the
            // caller gets 0 with "Eingabefehler".
            errText = "Eingabefehler";
            return 0;
        }

        /// <summary>
        /// Valid exactly when calculateFormula leaves errText empty, so an empty formula counts as
        /// valid.
        /// </summary>
        public bool validateFormula(string formula, out string errText)
        {
            double d = calculateFormula(formula, out errText);
            if (errText != string.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends one piece plus the following operator. Numbers (double.TryParse in the current
        /// culture) are kept as typed, and variable names, exact or trimmed, are replaced by their
        /// value. For any other piece, digits, commas and periods are stripped: if nothing but
        /// whitespace remains, the piece is kept verbatim, otherwise tempValue, still 0, is
        /// written. So an unknown name "abc" becomes "0", and a blank piece " " stays as it is.
        /// </summary>
        private void addFormulaPart(ref string tempStr, ref string newFormula, string sign)
        {
            double tempValue = 0;
            if (tempStr == "")
            {
                newFormula = newFormula + sign;
                return;
            }
            if (!double.TryParse(tempStr, out tempValue))
            {
                string test = tempStr;

                if (variables.ContainsKey(tempStr))
                {
                    tempValue = getValue(tempStr);
                }
                else if (variables.ContainsKey(tempStr.Trim()))
                {
                    tempValue = getValue(tempStr.Trim());
                }
                else
                {

                    for (int i = 0; i < 10; i++)
                    {
                        test = test.Replace(i.ToString(), "");
                    }
                    test = test.Replace(",", "");
                    test = test.Replace(".", "");
                }

                // For a variable found above, test still holds the name and is not blank, so the
                // variable's value is written in the else branch.
                if (test.Trim().Length == 0)
                {
                    newFormula = newFormula + tempStr + sign;
                    return;
                }
                else
                {
                    newFormula = newFormula + tempValue.ToString() + sign;
                    return;
                }
            }
            newFormula = newFormula + tempStr + sign;
            return;
        }

        /// <summary>
        /// An unknown name gives 0, the same as a variable whose value is 0.
        /// </summary>
        public double getValue(string varName)
        {
            if (variables.ContainsKey(varName))
            {
                return variables[varName]._Value;
            }
            return 0;
        }

        /// <summary>
        /// Points are computed in the order of sortPointByRef, so a reference point is meant to
        /// have its coordinates before the points that depend on it.
        /// </summary>
        public void refreshAllCoordinates()
        {
            Queue<macroPoint> queue = sortPointByRef();

            while (queue.Count > 0)
            {
                macroPoint p = queue.Dequeue();
                p.calcCoords();
            }
        }

        /// <summary>
        /// One pass in dictionary order. Points without a reference, or whose reference was already
        /// queued directly, go straight into the queue; the rest are deferred. setP0 holds deferred
        /// names and setP1 holds the names they reference. A deferred point is put behind its
        /// deferred reference, put at the front if other deferred points need it, or appended. For
        /// the order C→B, B→D, D (no reference), the pass gives newList [B, C] and queues D
        /// directly, so the result is D, B, C.
        /// </summary>
        public Queue<macroPoint> sortPointByRef()
        {
            Queue<macroPoint> returnQueue = new Queue<macroPoint>();
            HashSet<string> existingNames = new HashSet<string>();
            List<macroPoint> newList = new List<macroPoint>();

            HashSet<string> setP0 = new HashSet<string>();
            HashSet<string> setP1 = new HashSet<string>();

            foreach (macroPoint p in this.macroPoints.Values)
            {
                if (p._RefPoint == null || p._RefPointName == string.Empty)
                {
                    returnQueue.Enqueue(p);
                    existingNames.Add(p._PointName);
                    continue;
                }
                if (existingNames.Contains(p._RefPointName))
                {
                    returnQueue.Enqueue(p);
                    existingNames.Add(p._PointName);
                    continue;
                }
                if (setP1.Contains((p._PointName)) && setP0.Contains(p._RefPointName))
                {
                    int insertIndex = 0;
                    insertIndex = newList.FindIndex(y => y._PointName == p._RefPointName) + 1;
                    if (newList.Count > insertIndex)
                    {
                        newList.Insert(insertIndex, p);
                    }
                    else
                    {
                        newList.Add(p);
                    }
                    setP0.Add(p._PointName);
                    setP1.Add(p._RefPointName);
                    continue;
                }
                if (setP1.Contains(p._PointName) && !setP1.Contains(p._RefPointName))
                {
                    newList.Insert(0, p);
                    setP0.Add(p._PointName);
                    setP1.Add(p._RefPointName);
                    continue;
                }
                newList.Add(p);
                setP0.Add(p._PointName);
                setP1.Add(p._RefPointName);
                continue;
            }

            foreach (macroPoint p in newList)
            {
                returnQueue.Enqueue(p);
            }
            return returnQueue;
        }

        /// <summary>
        /// Holds one entry for every horizon type, even when no segment uses it. The points of all
        /// segments of that type are listed once each by reference, in order of first appearance,
        /// and the start point is left out.
        /// </summary>
        public Dictionary<lineSegment.GARVOTOR_horizonType, List<macroPoint>> getHorizonPointsDictionary()
        {
            Dictionary<lineSegment.GARVOTOR_horizonType, List<macroPoint>> dict = new Dictionary<lineSegment.GARVOTOR_horizonType, List<macroPoint>>();

            foreach (var en in Enum.GetValues(typeof(lineSegment.GARVOTOR_horizonType)))
            {
                lineSegment.GARVOTOR_horizonType hHead = (lineSegment.GARVOTOR_horizonType)en;

                List<macroPoint> list = new List<macroPoint>();
                foreach (lineSegment lS in _Segments.Values)
                {
                    if (lS._HorizonType == (lineSegment.GARVOTOR_horizonType)en)
                    {
                        foreach (macroPoint p in lS._PointList)
                        {
                            if (!list.Contains(p))
                            {
                                if (p != einfuegePunkt)
                                {
                                    list.Add(p);
                                }
                            }

                        }
                    }
                }

                dict.Add(hHead, list);
            }
            return dict;
        }

        /// <summary>
        /// For false, returns the last point in the dictionary's enumeration order; Last throws
        /// InvalidOperationException on an empty dictionary.
        /// </summary>
        public macroPoint getRefpoint(bool isFirst)
        {
            if (isFirst)
            {
                return einfuegePunkt;
            }
            else
            {
                return macroPoints.Values.Last();
            }
        }

        /// <summary>
        /// Returns the smaller side of the points' bounding box: points (0,0) and (4,1) give min(4,
        /// 1) = 1, and points on one horizontal line give 0. With no points, MinValue minus
        /// MaxValue overflows to negative infinity.
        /// </summary>
        public double getMinSize()
        {
            double minY = Double.MaxValue;
            double maxY = Double.MinValue;
            double minZ = Double.MaxValue;
            double maxZ = Double.MinValue;

            foreach (macroPoint p in macroPoints.Values)
            {
                if (p._Y < minY)
                {
                    minY = p._Y;
                }
                if (p._Y > maxY)
                {
                    maxY = p._Y;
                }
                if (p._Z < minZ)
                {
                    minZ = p._Z;
                }
                if (p._Z > maxZ)
                {
                    maxZ = p._Z;
                }
            }
            return Math.Min(maxY - minY, maxZ - minZ);
        }

        /// <summary>
        /// Each part's polyline is closed before create3D is called; the result of Close is
        /// ignored.
        /// </summary>
        public void create3DObjects()
        {
            foreach (partOfMacro p in macroParts)
            {
                bool bResult = p._PolyLine.Close();
                p.create3D();
            }
        }

        public void drawGrafic3d(localDisplayList GL)
        {
            GL.Clear();
            foreach (partOfMacro p in macroParts)
            {
                bool returnBool = p.draw3DObject(GL);
            }
        }

        /// <summary>
        /// Appends to the display list without clearing it and records zero sizes in the TempLast*
        /// properties.
        /// </summary>
        public void drawGraficExternal(localDisplayList GL)
        {
            drawGrafic(GL, 0, 0, false);
        }

        public void drawGrafic(localDisplayList GL)
        {
            drawGrafic(GL, 0, 0, true);
        }

        /// <summary>
        /// The sizes and adaptive flags are only stored in the TempLast* properties here and are
        /// not passed on to the objects being drawn. Entries are appended as parts, then segments
        /// (each with a 0.005 line width), then points after black colour and a 0.001 width are
        /// set.
        /// </summary>
        public void drawGrafic(localDisplayList GL, double pointsize, double textSize, bool clearExistingGrafic, bool adaptiveSizeMode = false, bool adaptiveTextMode = false)
        {
            TempLastAdaptiveSizeMode = adaptiveSizeMode;
            TempLastAdaptiveTextMode = adaptiveTextMode;
            TempLastDrawingPointSize = pointsize;
            TempLastDrawingTextSize = textSize;
            if (clearExistingGrafic)
            {
                GL.Clear();
            }

            foreach (partOfMacro p in macroParts)
            {
                bool returnBool = p.drawObject(GL);
            }


            foreach (lineSegment ls in this.segments.Values)
            {
                GL.AddBorderFillModes(true, false);
                GL.AddLineWidth(0.005);
                GL.AddPolyline2D(ls._Polyline);
            }
            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(Color.Black);
            GL.AddLineWidth(0.001);

            foreach (macroPoint p in this.macroPoints.Values)
            {
                bool returnBool = p.drawObject(GL);
            }
        }

        /// <summary>
        /// Types are compared exactly, so an instance of a derived class draws nothing beyond the
        /// magenta setup. For a part, the first polyline point is added again to close the outline,
        /// so four points give five; an empty polyline makes PL[0] throw.
        /// </summary>
        public void drawSelectedObject(localDisplayList GL, object tempObject)
        {
            GL.Clear();
            if (tempObject != null)
            {
                GL.AddAdaptiveModesOff();
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Magenta);

                if (tempObject.GetType() == typeof(partOfMacro))
                {
                    partOfMacro p = (partOfMacro)tempObject;
                    GeoObjectPolyline pL = new GeoObjectPolyline();

                    foreach (GeoPoint gP in p._PolyLine.PL)
                    {
                        pL.AddPoint(gP);
                    }
                    pL.AddPoint(p._PolyLine.PL[0]);
                    GL.AddLineWidth(0.0025);
                    GL.AddPolyline2D(pL);
                }
                else if (tempObject.GetType() == typeof(lineSegment))
                {
                    lineSegment l = (lineSegment)tempObject;
                    GL.AddLineWidth(0.005);
                    GL.AddPolyline2D(l._Polyline);
                }
                else if (tempObject.GetType() == typeof(macroPoint))
                {
                    macroPoint p = (macroPoint)tempObject;
                    GL.AddLineWidth(0.001);
                    bool result = p.drawObject(GL);
                }
            }
        }

        /// <summary>
        /// Toggles the sign of every Y formula: "a+b" becomes "-(a+b)", and a formula already
        /// wrapped as "-(…)" is unwrapped. An empty formula is left unchanged.
        /// </summary>
        public void mirrorHorizontal()
        {
            foreach (macroPoint item in macroPoints.Values)
            {
                if (item._FormulaY.StartsWith("-(") && item._FormulaY.EndsWith(")"))
                {
                    item._FormulaY = item._FormulaY.TrimStart('-').TrimStart('(').TrimEnd(')');
                }
                else if (item._FormulaY != "")
                {
                    item._FormulaY = "-(" + item._FormulaY + ")";
                }

                refreshAllCoordinates();
            }
        }

        public GUIDReferenceID GetID()
        {
            return InternalReferenceID;
        }

        public string GetDisplayName()
        {
            if (name == string.Empty)
            {
                return saveFileName;
            }
            return name;
        }

        public string GetSaveFileName()
        {
            return this.saveFileName;
        }

        /// <summary>
        /// The name is serialized only in the version 3 layout of DefineSerializationData.
        /// </summary>
        public void SetSaveFileNameBevorSerialization(string filename_without_ext)
        {
            this.saveFileName = filename_without_ext;
        }

        /// <summary>
        /// An empty name is ignored, so a load without a file name keeps the stored one.
        /// </summary>
        internal void UpdateFileNameAfterLoading(string filename_without_ext)
        {
            if (filename_without_ext != string.Empty)
            {
                if (this.saveFileName != filename_without_ext)
                {
                    this.saveFileName = filename_without_ext;
                }
            }
        }

        /// <summary>
        /// Applies the transformation to every point; segments and parts are not transformed here.
        /// TransformProject below does the same with TransformProject.
        /// </summary>
        public void Transform(transformationDefinitionBase transformation)
        {
            foreach (var p in this.macroPoints)
            {
                p.Value.Transform(transformation);
            }
        }

        public void TransformProject(transformationDefinitionBase transformation)
        {
            foreach (var p in this.macroPoints)
            {
                p.Value.TransformProject(transformation);
            }
        }

        /// <summary>
        /// Mirrors about the current coordinates of the start point.
        /// </summary>
        public garvotorProfileMacro mirrorMacro()
        {
            GeoPoint p = new GeoPoint(this.einfuegePunkt._Y, this.einfuegePunkt._Z);

            return mirrorMacro(p);
        }

        public garvotorProfileMacro mirrorMacro(macroPoint point)
        {
            GeoPoint p = new GeoPoint(point._Y, point._Z);
            return mirrorMacro(p);
        }

        /// <summary>
        /// The coordinates are copied into p0, so the caller's GeoPoint is not handed on. The
        /// mirroring is applied to the deep clone m after createInternalReferences, and m is
        /// returned.
        /// </summary>
        public garvotorProfileMacro mirrorMacro(GeoPoint mirrorPoint)
        {
            GeoPoint p0 = new GeoPoint(mirrorPoint.X, mirrorPoint.Y);

            garvotorProfileMacro m = SerializationTool.DeepClone(this);
            macroManager.createInternalReferences(m);


            transformationDefinitionSimpleMirroring2D.PerformMirroring(m, p0);

            return m;
        }

        /// <summary>
        /// Collects, in this order, the points, segments and parts that have at least one
        /// _ListLvPos entry.
        /// </summary>
        internal List<macroObjectBase> GetAllmacroObjectBaseWithLvPos()
        {
            List<macroObjectBase> lvPosObjects = new List<macroObjectBase>();
            AddMacroObjects(lvPosObjects, _MacroPoints.Values.ToList<macroObjectBase>());
            AddMacroObjects(lvPosObjects, _Segments.Values.ToList<macroObjectBase>());
            AddMacroObjects(lvPosObjects, _MacroParts.ToList<macroObjectBase>());

            return lvPosObjects;
        }

        /// <summary>
        /// Flattens _NodeLvPos of the collected objects; an object with an empty _ListLvPos is
        /// skipped even if _NodeLvPos holds entries.
        /// </summary>
        public List<CommonDataPosition_Macro> GetAllMacroPositionForNodeDisplay()
        {
            List<CommonDataPosition_Macro> all = new List<CommonDataPosition_Macro>();
            foreach (macroObjectBase macroObject in GetAllmacroObjectBaseWithLvPos())
            {
                all.AddRange(macroObject._NodeLvPos);
            }
            return all;
        }

        /// <summary>
        /// Returns one ValueOZ string per _ListLvPos entry, in the same object order.
        /// </summary>
        public IList<string> GetPositions()
        {
            var allPositions = new List<string>();
            foreach (macroObjectBase macroObject in GetAllmacroObjectBaseWithLvPos())
            {
                foreach (var pos in macroObject._ListLvPos)
                {
                    allPositions.Add(pos.GetInternalPosition().ValueOZ);
                }
            }
            return allPositions;
        }

        public void Get2DVisiblePoints()
        {
            macroPoints.Values.Where(x => x._VisableIn2D == InterfaceOptionsGlobal.YesNoDef.ja).ToArray();
        }

        public void Get2DVisibleLiniesegments()
        {
            segments.Values.Where(x => x._VisableIn2D == InterfaceOptionsGlobal.YesNoDef.ja).ToArray();
        }

        /// <summary>
        /// Copies only objects whose _ListLvPos has at least one entry; the target list is extended
        /// in place.
        /// </summary>
        internal static void AddMacroObjects(List<macroObjectBase> lvPosObjects, List<macroObjectBase> macroObjects)
        {
            foreach (var macroObject in macroObjects)
            {
                if (macroObject._ListLvPos.Count > 0)
                {
                    lvPosObjects.Add(macroObject);
                }
            }
        }
    }
}
