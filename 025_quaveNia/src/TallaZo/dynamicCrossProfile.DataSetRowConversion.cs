/*
 * Converts profile design objects to and from rows of a DataSet. On the read side,
 * getProfilePointFromRow builds a point from a "points" row. It attaches every "constructions" row
 * with the same punktID and, when a "pointRelations" table exists, the station ranges from
 * findConstrStationRanges and findPointStationRanges. Optional columns are checked before they are
 * read, so DataSets without them still load. The add…ToDataSet methods do the reverse: each fills
 * a new row in a table that must already hold the named columns. addFSSPoints creates a left and a
 * right frost-protection point and registers them on the shared instance.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using System.Data;
using zendeRa;
using DevExpress.XtraGrid.Views.Grid;
using TallaZo.Properties;

namespace TallaZo
{
    #region Hilfs- und Validierungsmethoden für das Laden der Entwurfselemente aus einem DataSet
    /// <summary>
    ///     <para>
    ///         Lädt bzw. validiert die Daten und bindet die Querprofilelementen aus einem DataTable an den Entwurf an.
    ///     </para>
    /// </summary>
    public sealed partial class dynamicCrossProfile
    {
        /// <summary>
        /// Required cells (id, horizon, y, z) are unboxed directly, so a DBNull or a differently
        /// typed value throws InvalidCastException; name goes through ToString and becomes "" when
        /// empty.
        /// </summary>
        private GARVOTOR_ProfilePoint getProfilePointFromRow(DataSet ds, DataRow drPunkt)
        {
            var newPoint = new GARVOTOR_ProfilePoint();
            newPoint._ID = (int)drPunkt["id"];
            newPoint._Name = drPunkt["name"].ToString();
            newPoint._HorizonKZ = (int)drPunkt["horizon"];
            newPoint._Y = (double)drPunkt["y"];
            newPoint._Z = (double)drPunkt["z"];
            // sortIndex is optional; without the column the point keeps its default sort index.
            if (ds.Tables["points"].Columns.Contains("sortIndex"))
            {
                newPoint._SortIndex = (int)drPunkt["sortIndex"];
            }

            // A condition is resolved by GUID first. An empty cell skips the lookup, a malformed
            // string makes new Guid throw FormatException, and the two status flags are read only
            // for a non-empty GUID.
            if (ds.Tables["points"].Columns.Contains("conditionID"))
            {
                string condStr = drPunkt["conditionID"].ToString();

                if (condStr != "")
                {
                    Guid id = new Guid(condStr);
                    if (id != Guid.Empty)
                    {
                        newPoint._Condition = getConditionByID(id);

                        newPoint._CondtionStatus = bool.Parse(drPunkt["conditionCurrentStatus"].ToString());
                        newPoint._IsFirstIfTrue = bool.Parse(drPunkt["conditionIsTrue"].ToString());
                    }
                }
                // falls nach ID nicht gefunden → direkt übergebene ID ist falsch
                if (newPoint._Condition == null)
                {
                    // The name lookup runs only when the column exists; otherwise the point stays
                    // without a condition.
                    if (ds.Tables["points"].Columns.Contains("conditionName"))
                    {
                        newPoint._Condition = getConditionByName(drPunkt["conditionName"].ToString());
                    }

                }
            }
            GARVOTOR_ProfileConstruction newConstruction = null;
            // Linear scan over all construction rows: a point gets one construction per matching
            // punktID row, so a point with three matching rows ends up with three constructions.
            for (int n = 0; n < ds.Tables["constructions"].Rows.Count; n++)
            {
                if ((int)ds.Tables["constructions"].Rows[n]["punktID"] == newPoint._ID)
                {
                    newConstruction = new GARVOTOR_ProfileConstruction(newPoint);

                    // IndexOf(...) > -1 is the same existence test as Columns.Contains used
                    // elsewhere.
                    if (ds.Tables["constructions"].Columns.IndexOf("name") > -1)
                    {
                        newConstruction._Name = ds.Tables["constructions"].Rows[n]["name"].ToString();
                    }
                    // Unboxing to an enum only succeeds when the cell holds a boxed value of the
                    // enum's underlying type; other numeric column types throw.
                    newConstruction._ConstructionType = (TallaZo.GARVOTOR_profilePointConstrType)ds.Tables["constructions"].Rows[n]["type"];
                    newConstruction._Side = (TallaZo.GARVOTOR_profileSide)ds.Tables["constructions"].Rows[n]["side"];
                    newConstruction._Y = (double)ds.Tables["constructions"].Rows[n]["y"];
                    newConstruction._Z = (double)ds.Tables["constructions"].Rows[n]["z"];
                    newConstruction._Value1 = ds.Tables["constructions"].Rows[n]["value1"].ToString();
                    newConstruction._Value2 = ds.Tables["constructions"].Rows[n]["value2"].ToString();
                    newConstruction._Value3 = ds.Tables["constructions"].Rows[n]["value3"].ToString();
                    newConstruction._Value4 = ds.Tables["constructions"].Rows[n]["value4"].ToString();

                    if (ds.Tables["constructions"].Columns.Contains("value5"))
                        newConstruction._Value5 = ds.Tables["constructions"].Rows[n]["value5"].ToString();

                    // An empty wizard cell leaves the default option; any other text must be
                    // "True" or "False" (case-insensitive) or bool.Parse throws.
                    if (ds.Tables["constructions"].Columns.Contains("wizard"))
                    {
                        if (ds.Tables["constructions"].Rows[n]["wizard"].ToString() != "")
                        {
                            newConstruction._ConstructionOption = bool.Parse(ds.Tables["constructions"].Rows[n]["wizard"].ToString());
                        }
                    }
                    newConstruction._Unit1 = (GARVOTOR_profileUnit)ds.Tables["constructions"].Rows[n]["unit1"];
                    newConstruction._Unit2 = (GARVOTOR_profileUnit)ds.Tables["constructions"].Rows[n]["unit2"];
                    newConstruction._RefPointName1 = ds.Tables["constructions"].Rows[n]["refPointName1"].ToString();
                    newConstruction._RefPointName2 = ds.Tables["constructions"].Rows[n]["refPointName2"].ToString();
                    newConstruction._RefPointName3 = ds.Tables["constructions"].Rows[n]["refPointName3"].ToString();
                    newConstruction._RefPointName4 = ds.Tables["constructions"].Rows[n]["refPointName4"].ToString();
                    // id is parsed from its string form, so the column may be typed as int or as
                    // string; it must be set before findConstrStationRanges, which matches
                    // relations on it.
                    newConstruction.id = int.Parse(ds.Tables["constructions"].Rows[n]["id"].ToString());
                    if (ds.Tables["constructions"].Columns.IndexOf("cutHorizonID") > -1)
                        newConstruction._CutHorizonID = int.Parse(ds.Tables["constructions"].Rows[n]["cutHorizonID"].ToString());

                    if (ds.Tables["constructions"].Columns.IndexOf("cutLocation") > -1)
                        newConstruction._CutLocation = getCutLocationByString(ds.Tables["constructions"].Rows[n]["cutLocation"].ToString());

                    if (ds.Tables["constructions"].Columns.IndexOf("isRounded") > -1)
                        newConstruction._IsRounded = bool.Parse(ds.Tables["constructions"].Rows[n]["isRounded"].ToString());

                    if (ds.Tables["constructions"].Columns.IndexOf("isV5CalculationMethod") > -1)
                        newConstruction.IsV5Calculation = bool.Parse(ds.Tables["constructions"].Rows[n]["isV5CalculationMethod"].ToString());

                    if (ds.Tables["constructions"].Columns.IndexOf("isSpecialCaseConstruction") > -1)
                        newConstruction.IsSpecialCaseConstruction = bool.Parse(ds.Tables["constructions"].Rows[n]["isSpecialCaseConstruction"].ToString());


                    newPoint._Constructions.Add(newConstruction);

                    // Construction-level ranges are read only when the optional pointRelations
                    // table is present.
                    if (ds.Tables.IndexOf("pointRelations") > -1)
                        findConstrStationRanges(ds, newPoint, newConstruction);

                }
            }


            // Point-level ranges are collected once, after all constructions have been attached.
            if (ds.Tables.IndexOf("pointRelations") > -1)
                findPointStationRanges(ds, newPoint);


            return newPoint;
        }

        /// <summary>
        /// Numeric fields are parsed from text with double.Parse/int.Parse, which use the current
        /// culture, so a "1.5" cell reads differently under a culture with a decimal comma; CType
        /// and unit1 must hold boxed enum-compatible values.
        /// </summary>
        private GARVOTOR_profileCondition getConditionFromRow(DataSet ds, DataRow drCondition)
        {
            return new GARVOTOR_profileCondition
                {
                    _Name = drCondition["name"].ToString(),
                    _Point1 = drCondition["Position1"].ToString(),
                    _Point2 = drCondition["Position2"].ToString(),
                    _SlopeVal = double.Parse(drCondition["Slope"].ToString()),
                    _HorizonKZ = int.Parse(drCondition["horizon"].ToString()),
                    _Type = (conditionType)drCondition["CType"],
                    _Unit = (TallaZo.GARVOTOR_profileUnit)drCondition["unit1"],
                    _Variable1 = drCondition["Variable1"].ToString(),
                    _Variable2 = drCondition["Variable2"].ToString(),
                    _Value1 = double.Parse(drCondition["Value"].ToString())
                };
        }


        #region Hilfsmethoden für das Einlesen der Zuordnungen (relations)
        /// <summary>
        /// A relation row applies only when both punktID equals the point's ID and constrID equals
        /// the construction's id; for point 7 and construction 3 only rows with punktID 7 and
        /// constrID 3 become ranges.
        /// </summary>
        private void findConstrStationRanges(DataSet ds, GARVOTOR_ProfilePoint newPoint, GARVOTOR_ProfileConstruction newConstruction)
        {
            for (int i = 0; i < ds.Tables["pointRelations"].Rows.Count; i++)
            {
                if ((int)ds.Tables["pointRelations"].Rows[i]["punktID"] == newPoint._ID)
                {
                    if ((int)ds.Tables["pointRelations"].Rows[i]["constrID"] == newConstruction.id)
                    {
                        GARVOTOR_ConstructionStationRange newRange = new GARVOTOR_ConstructionStationRange();
                        newRange.construction = newConstruction;
                        newRange.startStation = (double)ds.Tables["pointRelations"].Rows[i]["sta_from"];
                        newRange.endStation = (double)ds.Tables["pointRelations"].Rows[i]["sta_to"];

                        var test = newPoint.addConstructionStationRange(newRange);
                    }
                }
            }
        }
        /// <summary>
        /// Collects station ranges that belong to the object as a whole, marked by constrID -1, for
        /// either a point or a macro.
        /// </summary>
        private void findPointStationRanges(DataSet ds, GARVOTOR_ProfileObject newProfileObjekt)
        {
            // The column is added to the caller's DataSet, so the table is changed as a side
            // effect; the new cells are empty.
            if (!ds.Tables["pointRelations"].Columns.Contains("macroPointId"))
            {
                DataColumn dc = ds.Tables["pointRelations"].Columns.Add("macroPointId", typeof(short));
            }

            GARVOTOR_PointStationRange newRange;
            for (int i = 0; i < ds.Tables["pointRelations"].Rows.Count; i++)
            {
                // Because && binds tighter than ||, this is two alternatives: a point matched by
                // punktID, or a macro matched by a non-empty macroPointId with punktID also -1.
                // Rows with empty macroPointId, including those in a just-added column, are
                // excluded by the Trim() check before the unboxing cast runs.
                if ((newProfileObjekt is GARVOTOR_ProfilePoint) && ((int)ds.Tables["pointRelations"].Rows[i]["punktID"] == newProfileObjekt._ID) && (int)ds.Tables["pointRelations"].Rows[i]["constrID"] == -1 || (ds.Tables["pointRelations"].Columns.Contains("macroPointId") && newProfileObjekt is GARVOTOR_ProfileMacro && ds.Tables["pointRelations"].Rows[i]["macroPointId"].ToString().Trim() != "" && (int)ds.Tables["pointRelations"].Rows[i]["macroPointId"] == newProfileObjekt._ID && (int)ds.Tables["pointRelations"].Rows[i]["constrID"] == -1 && (int)ds.Tables["pointRelations"].Rows[i]["punktID"] == -1))
                {
                    newRange = new GARVOTOR_PointStationRange();
                    newRange.startStation = (double)ds.Tables["pointRelations"].Rows[i]["sta_from"];
                    newRange.endStation = (double)ds.Tables["pointRelations"].Rows[i]["sta_to"];
                    newProfileObjekt.addPointStationRange(newRange);
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes one pavement row; the left point, right point and planum must be set, since their
        /// names are read without null checks.
        /// </summary>
        private void addPavementToDataSet(DataSet ds, GARVOTOR_Pavement p)
        {
            DataRow dr = ds.Tables["pavements"].NewRow();
            dr["name"] = p._PavementName;
            dr["leftPointName"] = p._LeftPoint._Name;
            dr["rightPointName"] = p._RightPoint._Name;
            dr["planum_name"] = p._Planum._Name;
            // Object_Typ stores the short class name so the pavement kind can be recognised from
            // the row.
            dr["Object_Typ"] = getObjektTypeAsString(p);
            dr["planum_Typ"] = p.planumsTyp.ToString();
            dr["minSlope"] = p._MinSlope;
            dr["kinkSlope"] = p._KinkSlope;
            dr["kinkDistance"] = p._KinkDistance;
            dr["PlanumCoverThickness"] = p._PlanumThickness;

            // An exact type comparison is used here, so subclasses of GARVOTOR_mainPavement do not
            // get their axis and width columns written.
            if (p.GetType() == typeof(GARVOTOR_mainPavement))
            {
                GARVOTOR_mainPavement mp = (GARVOTOR_mainPavement)p;
                dr["axisPoint"] = mp._AxisPoint._Name;
                dr["leftWidth"] = mp._LeftWidth.name;
                dr["rightWidth"] = mp._RightWidth.name;

            }
            ds.Tables["pavements"].Rows.Add(dr);
        }

        /// <summary>
        /// Writes one variable row; parent is stored as passed and links the variable to its owner
        /// by name.
        /// </summary>
        private void addVariableToDataSet(DataSet ds, GARVOTOR_Variable v, string parent)
        {
            DataRow dr = ds.Tables["variables"].NewRow();
            dr["name"] = v.name;
            dr["Object_Typ"] = getObjektTypeAsString(v);
            dr["parent"] = parent;

            ds.Tables["variables"].Rows.Add(dr);
        }

        /// <summary>
        /// liest den Namen des Objekts (ohne Namespace)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string getObjektTypeAsString(object obj)
        {
            var type = obj.GetType().ToString();

            // ersten Punkt rückwärts vom Ende suchen
            var lastInd = type.LastIndexOf('.');

            // For "TallaZo.GARVOTOR_mainPavement" the last dot is at index 7, giving
            // "GARVOTOR_mainPavement"; with no dot LastIndexOf returns -1 and the whole string is
            // returned, and a nested type such as "A.Outer+Inner" yields "Outer+Inner".
            return type.Substring(lastInd + 1);
        }

        /// <summary>
        /// Rows in variables_values are tied to their variable only through the name column.
        /// </summary>
        private void addValuePairToDataSet(DataSet ds, string varName, garvotor_ValuePair vP)
        {
            DataRow dr = ds.Tables["variables_values"].NewRow();
            dr["name"] = varName;
            dr["startStation"] = vP.startStation;
            dr["endStation"] = vP.wert;

            ds.Tables["variables_values"].Rows.Add(dr);
        }
        private void addTrackValToDataSet(DataSet ds, string varName, garvotor_variableEntry vE)
        {
            DataRow dr = ds.Tables["variables_trackVal"].NewRow();
            dr["name"] = varName;

            // Exact type comparisons: subclasses and any other entry type still add a row, but
            // with only the name filled.
            if (vE.GetType() == typeof(garvotor_ValuePair))
            {
                garvotor_ValuePair vP = (garvotor_ValuePair)vE;
                dr["startStation"] = vP.startStation;
                dr["endStation"] = vP.wert;

            }
            else if (vE.GetType() == typeof(garvotor_TrackVariable))
            {
                garvotor_TrackVariable tV = (garvotor_TrackVariable)vE;
                dr["startStation"] = tV.startStation;
                dr["endStation"] = tV.endStation;
                // AxisID is written only for track variables and stays empty for value pairs.
                dr["AxisID"] = tV._AxisID;
            }
            ds.Tables["variables_trackVal"].Rows.Add(dr);
        }

        /// <summary>
        /// The layer row refers to its pavement by pavement name, matching the name column written
        /// by addPavementToDataSet.
        /// </summary>
        private void addPavementLayerToDataSet(DataSet ds, GARVOTOR_PavementLayer l)
        {
            DataRow dr = ds.Tables["pavementLayers"].NewRow();

            dr["pavementName"] = l._MyPavement._PavementName;
            dr["name"] = l._Name;
            dr["layerThickness"] = l._LayerThickness;
            dr["horizon"] = l._HorizonKZ;

            ds.Tables["pavementLayers"].Rows.Add(dr);
        }

        /// <summary>
        /// Creates two points with fixed names on the FSS horizon, one per side, each carrying a
        /// single OK_Frostschutz construction.
        /// </summary>
        public void addFSSPoints()
        {
            // The horizon number is looked up once and shared by both points.
            var HorizonKZ_FSS = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.FSS);
            var newPointLeft = new GARVOTOR_ProfilePoint();
            bool test = newPointLeft.addConstruction(GARVOTOR_profilePointConstrType.OK_Frostschutz);
            // Index 0 relies on addConstruction having appended the construction to the previously
            // empty list.
            newPointLeft._Constructions[0]._Side = GARVOTOR_profileSide.links;
            newPointLeft._Name = "FSS_PKT_A_L";
            newPointLeft._HorizonKZ = HorizonKZ_FSS;
            // Registration goes through the static _Instance rather than the current object, so
            // the points land in that shared instance.
            dynamicCrossProfile._Instance.addConstruktionObject(newPointLeft);

            var newPointRight = new GARVOTOR_ProfilePoint();
            bool testRight = newPointRight.addConstruction(GARVOTOR_profilePointConstrType.OK_Frostschutz);
            newPointRight._Constructions[0]._Side = GARVOTOR_profileSide.rechts;
            newPointRight._Name = "FSS_PKT_A_R";
            newPointRight._HorizonKZ = HorizonKZ_FSS;
            bool res = dynamicCrossProfile._Instance.addConstruktionObject(newPointRight);
        }

        #endregion
    }
}
