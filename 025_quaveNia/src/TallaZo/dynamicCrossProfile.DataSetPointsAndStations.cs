/*
 * Copies a cross-profile's stations and profile points into rows of named tables in a DataSet,
 * along with each point's condition, constructions, the user variables those constructions name,
 * and station ranges. It also declares the typed columns of the points, construction, conditions
 * and variables tables. iniDataSetPointAndConstruction is meant to run first on the DataSet, so
 * that the add methods find their tables and columns by name; the add methods then work one point
 * or station at a time. Construction ids are taken from the construction table's row count and
 * written back onto each construction object, and the station-range rows of the same point read
 * them back afterwards. The variables table is shared across points and holds each name only once.
 */
namespace TallaZo
{
    using talneRa;
    using braleMex;
    using fennoNor;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using Microsoft.CSharp;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public sealed partial class dynamicCrossProfile
    {
        /// <summary>
        /// Appends one row holding the station value and topsoil thickness of s. The stations table
        /// must already exist in ds with columns of those names, or the access throws.
        /// </summary>
        private void addStationToDataSet(System.Data.DataSet ds, profileStation s)
        {
            var dr = ds.Tables["stations"].NewRow();

            dr["station"] = s._Station;
            dr["topSoilThickness"] = s._TopSoilThickness;

            ds.Tables["stations"].Rows.Add(dr);
        }

        /// <summary>
        /// Adds a point with makroID -1, the value this file writes when no makroID is given, to
        /// both its point row and its station-range rows.
        /// </summary>
        private void addProfilePointToDataSet(System.Data.DataSet ds, GARVOTOR_ProfilePoint point)
        {
            addProfilePointToDataSet(ds, point, -1);
        }

        /// <summary>
        /// Writes the point row, then its condition row if it has one, then one row per
        /// construction together with any user variables those constructions name, and finally its
        /// station ranges. Exceptions raised before the station-range block reach the caller, and
        /// rows already added stay in ds. The station-range block swallows its own exceptions.
        /// </summary>
        private void addProfilePointToDataSet(System.Data.DataSet ds, GARVOTOR_ProfilePoint point, int makroID)
        {
            var dr = ds.Tables["points"].NewRow();

            dr["id"] = point._ID;
            dr["makroID"] = makroID;
            dr["name"] = point._Name;
            dr["horizonKZ"] = point._HorizonKZ;
            dr["multiConstructionType"] = point._MultiConstructionType;
            dr["Y"] = point._Y;
            dr["Z"] = point._Z;
            dr["sortIndex"] = point._SortIndex;
            // Without a condition, the four condition columns are never assigned and stay DBNull,
            // so readers of the points table must allow nulls there.
            if (point._Condition != null)
            {
                dr["pointConditionID"] = point._Condition._ID;
                dr["pointConditionName"] = point._Condition._Name;
                dr["pointIsFirstIfTrue"] = point._IsFirstIfTrue;
                dr["pointConditionStatus"] = point._CondtionStatus;
            }
            ds.Tables["points"].Rows.Add(dr);


            // Besides the summary columns on the point row, the condition gets a row of its own,
            // linked back to the point by pointID.
            if (point._Condition != null)
            {
                dr = ds.Tables["conditions"].NewRow();

                dr["id"] = ds.Tables["construction"].Rows.Count;
                dr["pointID"] = point._ID;
                dr["name"] = point._Condition._Name;
                dr["Point1"] = point._Condition._Point1;
                dr["Point2"] = point._Condition._Point2;
                dr["slopeVal"] = point._Condition._SlopeVal;
                dr["horizonKZ"] = point._Condition._HorizonKZ;
                dr["type"] = point._Condition._Type;
                dr["unit1"] = point._Condition._Unit;
                dr["Variable1"] = point._Condition._Variable1;
                dr["Variable2"] = point._Condition._Variable2;
                dr["Value1"] = point._Condition._Value1;
                ds.Tables["conditions"].Rows.Add(dr);
            }

            foreach (GARVOTOR_ProfileConstruction c in point._Constructions)
            {
                dr = ds.Tables["construction"].NewRow();
                // The id is the construction table's row count before the add, so ids run 0, 1, 2
                // and so on across every point written to this DataSet. For example, with 3 rows
                // already present the construction gets id 3. Storing it on c lets the
                // station-range rows further down refer to it through csr.construction.id.
                c.id = ds.Tables["construction"].Rows.Count;
                dr["id"] = c.id;
                dr["name"] = c._Name;
                dr["pointID"] = point._ID;
                dr["constructionType"] = c._ConstructionType;
                dr["side"] = c._Side;
                dr["Y"] = c._Y;
                dr["Z"] = c._Z;
                dr["value1"] = c._Value1;
                dr["value2"] = c._Value2;
                dr["value3"] = c._Value3;
                dr["value4"] = c._Value4;
                dr["value5"] = c._Value5;
                dr["constructionOption"] = c._ConstructionOption;
                dr["unit1"] = c._Unit1;
                dr["unit2"] = c._Unit2;
                dr["refPointName1"] = c._RefPointName1;
                dr["refPointName2"] = c._RefPointName2;
                dr["refPointName3"] = c._RefPointName3;
                dr["refPointName4"] = c._RefPointName4;
                dr["refPointName4"] = c._RefPointName4;
                dr["cutHorizonID"] = c._CutHorizonID;
                dr["cutLocation"] = getCutLocationAsString(c._CutLocation);
                dr["isRounded"] = c._IsRounded;
                dr["isV5Calculation"] = c.IsV5Calculation;
                dr["isSpecialCaseConstruction"] = c.IsSpecialCaseConstruction;
                ds.Tables["construction"].Rows.Add(dr);

                // Copies only those user variables whose name equals value1, value2, value3 or
                // value4 of this construction; value5 is not compared.
                foreach (GARVOTOR_Variable v in _listOfUserVariables)
                {
                    // The cast throws InvalidCastException for any list entry that is not a
                    // GARVOTOR_valuePairVariable, and nothing in this method catches it.
                    GARVOTOR_valuePairVariable vp = (GARVOTOR_valuePairVariable)v;
                    if (vp.name != c._Value1 && vp.name != c._Value2 && vp.name != c._Value3 && vp.name != c._Value4) { continue; }
                    // Skips a name already in the variables table, so a variable used by several
                    // constructions or points is stored once. Single quotes are doubled because
                    // the name is embedded in a quoted DataTable filter literal, and a null name
                    // is searched as the empty string.
                    if (ds.Tables["variables"].Select("name='" + (vp.name ?? string.Empty).Replace("'", "''") + "'").Length > 0) { continue; }
                    dr = ds.Tables["variables"].NewRow();
                    // Whichever value matched holds the same text as vp.name, so the name written
                    // is vp.name in every case.
                    if (vp.name == c._Value1) { dr["name"] = c._Value1; }
                    if (vp.name == c._Value2) { dr["name"] = c._Value2; }
                    if (vp.name == c._Value3) { dr["name"] = c._Value3; }
                    if (vp.name == c._Value4) { dr["name"] = c._Value4; }
                    dr["valuePairUnit"] = vp.Art;
                    dr["varUnit"] = vp._Unit;
                    dr["type"] = vp._Type;
                    // Only the first entry of the variable's entry list is copied. With an empty
                    // list, the start station, value and displacement type stay DBNull.
                    if (vp._EntryList.Count > 0)
                    {
                        dr["startStation"] = vp._EntryList[0].startStation;
                        dr["value"] = vp._EntryList[0].wert;
                        dr["displacementType"] = vp._EntryList[0].type;
                    }
                    ds.Tables["variables"].Rows.Add(dr);
                }
            }
            // Adds a makroID column to an existing stationRange table that lacks one. It is typed
            // short, so the int makroID is converted to short when assigned below.
            if (ds.Tables["stationRange"] != null)
            {
                if (!ds.Tables["stationRange"].Columns.Contains("makroID"))
                {
                    ds.Tables["stationRange"].Columns.Add("makroID", typeof(short));
                }
            }
            // Any exception in this block, such as a missing stationRange table or a null range
            // list, ends the range export for this point without reaching the caller; rows added
            // before it remain.
            try
            {
                // Construction ranges refer to the construction id assigned in the loop above,
                // which is why this loop runs after that one.
                foreach (GARVOTOR_ConstructionStationRange csr in point._ListOfConstructionStationRanges)
                {
                    dr = ds.Tables["stationRange"].NewRow();
                    // Range ids count up from the table's current row count, as construction ids
                    // do.
                    dr["id"] = ds.Tables["stationRange"].Rows.Count;
                    dr["pointID"] = point._ID;
                    dr["makroID"] = makroID;
                    dr["constructionID"] = csr.construction.id;
                    dr["ConstrStartStation"] = csr.startStation;
                    dr["ConstrEndStation"] = csr.endStation;
                    ds.Tables["stationRange"].Rows.Add(dr);
                }
                // Point ranges belong to the point as a whole, and constructionID -1 is what tells
                // them apart from construction ranges in the same table.
                foreach (GARVOTOR_PointStationRange csr in point._ListOfPointStationRanges)
                {
                    dr = ds.Tables["stationRange"].NewRow();
                    dr["id"] = ds.Tables["stationRange"].Rows.Count;
                    dr["pointID"] = point._ID;
                    dr["makroID"] = makroID;
                    dr["constructionID"] = -1;
                    dr["ConstrStartStation"] = csr.startStation;
                    dr["ConstrEndStation"] = csr.endStation;
                    ds.Tables["stationRange"].Rows.Add(dr);
                }
            }
            catch (Exception e)
            {
                //Nicht tragisch. Es gibt nicht immer Kosntruktions- oder Punkt-StationRanges
            }
        }
        /// <summary>
        /// Declares the columns of the points, construction, conditions and variables tables on ds,
        /// with one talneRa.IF.initializeTableColumns call per table name. The names and types here
        /// must match what addProfilePointToDataSet writes: enum-typed columns receive the enum
        /// members of the point and construction objects, and pointConditionID receives the
        /// condition's Guid. Returns true when all four calls complete. On the first exception it
        /// shows the message and returns false, and calls that ran before the exception are not
        /// undone here.
        /// </summary>
        private bool iniDataSetPointAndConstruction(DataSet ds)
        {
            try
            {
                #region Profilpunkte

                // The add method fills these columns by name, so their order here does not matter
                // to it. multiConstructionType stores the enum value itself rather than its text.
                talneRa.IF.initializeTableColumns
                                                (new List<System.Data.DataColumn>
                                                    {
                                                        new System.Data.DataColumn("id", typeof(int)),
                                                        new System.Data.DataColumn("makroID", typeof(int)),
                                                        new System.Data.DataColumn("sortIndex", typeof(int)),
                                                        new System.Data.DataColumn("horizonKZ", typeof(int)),
                                                        new System.Data.DataColumn("name", typeof(string)),
                                                        new System.Data.DataColumn("multiConstructionType", typeof(GARVOTOR_multiConstructionType)),
                                                        new System.Data.DataColumn("Y", typeof(double)),
                                                        new System.Data.DataColumn("Z", typeof(double)),

                                                        new System.Data.DataColumn("pointConditionID", typeof(Guid)),
                                                        new System.Data.DataColumn("pointConditionName", typeof(string)),
                                                        new System.Data.DataColumn("pointIsFirstIfTrue", typeof(bool)),
                                                        new System.Data.DataColumn("pointConditionStatus", typeof(bool))

                                                    }
                                            , ref ds, "points");

                #endregion

                #region Konstruktionen
                // cutLocation is a string because the add method stores the text returned by
                // getCutLocationAsString. value1 to value5 are strings because their contents are
                // compared with user variable names when filling the variables table.
                talneRa.IF.initializeTableColumns
                                                (new List<System.Data.DataColumn>
                                                    {
                                                        new System.Data.DataColumn("id", typeof(int)),
                                                        new System.Data.DataColumn("name", typeof(string)),
                                                        new System.Data.DataColumn("pointID", typeof(int)),
                                                        new System.Data.DataColumn("constructionType", typeof(GARVOTOR_profilePointConstrType)),
                                                        new System.Data.DataColumn("side", typeof(GARVOTOR_profileSide)),
                                                        new System.Data.DataColumn("Y", typeof(double)),
                                                        new System.Data.DataColumn("Z", typeof(double)),


                                                        new System.Data.DataColumn("value1", typeof(string)),
                                                        new System.Data.DataColumn("value2", typeof(string)),
                                                        new System.Data.DataColumn("value3", typeof(string)),
                                                        new System.Data.DataColumn("value4", typeof(string)),
                                                        new System.Data.DataColumn("value5", typeof(string)),
                                                        new System.Data.DataColumn("constructionOption", typeof(bool)),
                                                        new System.Data.DataColumn("unit1", typeof(GARVOTOR_profileUnit)),
                                                        new System.Data.DataColumn("unit2", typeof(GARVOTOR_profileUnit)),
                                                        new System.Data.DataColumn("refPointName1", typeof(string)),
                                                        new System.Data.DataColumn("refPointName2", typeof(string)),
                                                        new System.Data.DataColumn("refPointName3", typeof(string)),
                                                        new System.Data.DataColumn("refPointName4", typeof(string)),
                                                        new System.Data.DataColumn("cutHorizonID", typeof(int)),
                                                        new System.Data.DataColumn("cutLocation", typeof(string)),
                                                        new System.Data.DataColumn("isRounded", typeof(bool)),
                                                        new System.Data.DataColumn("isV5Calculation", typeof(bool)),
                                                        new System.Data.DataColumn("isSpecialCaseConstruction", typeof(bool))
                                                    }
                                            , ref ds, "construction");
                #endregion

                #region Konditionen
                // Each column here is filled one to one from the point's condition object, and
                // unit1 receives the condition's single unit field.
                talneRa.IF.initializeTableColumns
                                                (new List<System.Data.DataColumn>
                                                    {
                                                        new System.Data.DataColumn("id", typeof(int)),
                                                        new System.Data.DataColumn("pointID", typeof(int)),
                                                        new System.Data.DataColumn("name", typeof(string)),
                                                        new System.Data.DataColumn("Point1", typeof(string)),
                                                        new System.Data.DataColumn("Point2", typeof(string)),
                                                        new System.Data.DataColumn("slopeVal", typeof(double)),
                                                        new System.Data.DataColumn("horizonKZ", typeof(int)),
                                                        new System.Data.DataColumn("type", typeof(conditionType)),
                                                        new System.Data.DataColumn("unit1", typeof(GARVOTOR_profileUnit)),

                                                        new System.Data.DataColumn("Variable1", typeof(string)),
                                                        new System.Data.DataColumn("Variable2", typeof(string)),
                                                        new System.Data.DataColumn("Value1", typeof(double))
                                                    }
                                            , ref ds, "conditions");

                // The variables table has no id column. Its rows are identified by name, which the
                // add method keeps unique by filtering on name before inserting.
                talneRa.IF.initializeTableColumns
                                                (new List<System.Data.DataColumn>
                                                    {
                                                        new System.Data.DataColumn("name", typeof(string)),
                                                        new System.Data.DataColumn("valuePairUnit", typeof(string)),
                                                        new System.Data.DataColumn("varUnit", typeof(varUnit)),
                                                        new System.Data.DataColumn("type", typeof(valPairType)),
                                                        new System.Data.DataColumn("startStation", typeof(double)),
                                                        new System.Data.DataColumn("value", typeof(double)),
                                                        new System.Data.DataColumn("displacementType", typeof(displacementType))
                                                    }
                                            , ref ds, "variables");
                #endregion


                return true;
            }
            catch (Exception e)
            {
                // The dialog result is not read; the message box only informs the user before
                // false is returned.
                DialogResult res = MessageBox.Show(e.Message);
                return false;
            }
        }
    }
}
