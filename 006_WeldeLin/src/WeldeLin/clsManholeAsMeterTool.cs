/*
 * Assigns OZ codes to manholes using the depth and diameter table WeldeLin.Get().dtManholeDepth.
 * There are two paths. fillPosAtObjects queries the table for each manhole through
 * getOZbyDescription. iniData instead copies the OZ, OZSW and OZRW columns into three cached
 * lists, which getManholeAsmeterOZ searches, so iniData must run after the table changes and
 * before that lookup. Both paths keep the rows with a matching diameter and pick the one with the
 * smallest depth that is not below the manhole's depth. Problems are reported through the shared
 * GARVOTOR_errorList.
 */
using System.Collections.Generic;
using System.Data;
using System;

namespace WeldeLin
{
    public static class clsManholeAsMeterTool
    {
        /// <summary>
        /// iniData fills these three lists from the OZ, OZSW and OZRW columns, and
        /// getManholeAsmeterOZ reads them for Unbestimmt, Schmutzwasser and Regenwasser. They stay
        /// empty until iniData runs.
        /// </summary>
        static List<manhHoleMeterDef> mwDefList = new List<manhHoleMeterDef>();
        static List<manhHoleMeterDef> swDefList = new List<manhHoleMeterDef>();
        static List<manhHoleMeterDef> rwDefList = new List<manhHoleMeterDef>();
        /// <summary>
        /// Maps each distinct trimmed Typ value to itself and is rebuilt by actualiseTypeDict.
        /// </summary>
        public static Dictionary<string, string> manholeTypeDict = new Dictionary<string, string>();
        public static bool isDataChange = false;

        /// <summary>
        /// The error list is cleared first, so ShowErrors at the end reports only manholes from
        /// this run that found no OZ. Manholes that do get an OZ receive it through
        /// setIndividualOZByType under their own Nummer.
        /// </summary>
        public static void fillPosAtObjects() {
            string OZ = "";
            solvino.GARVOTOR_errorList._Instance.clearErrors();


            foreach (GarvotorSchacht sManhole in WeldeLin.Get().dictManholes.Values)
            {
                OZ = getOZbyDescription(sManhole.typeName, sManhole.Schachttiefe, sManhole.BasisDurchmesser, sManhole.entwaesserungsType);
                if (OZ != "")
                {
                    sManhole.setIndividualOZByType(sManhole.Nummer, isl_mengenTypen.Schacht, OZ);
                }
                else
                {
                    solvino.GARVOTOR_errorList._Instance.addError("ERR: Obkject " + sManhole.ToString() + " has no OZ");
                }
            }
            bool shown = errorTool.ShowErrors("Fehler", true, false);
        }
        /// <summary>
        /// Unlike getOZbyType, this reads dtManholeDepth directly instead of the cached lists. It
        /// also multiplies diam by 1000 before matching: 1.0 becomes the filter [DN: BEL
        /// DIAM]=1000.
        /// </summary>
        private static string getOZbyDescription(string sType, double depth, double diam, entwTypeList entWTyp)
        {

            List<manhHoleMeterDef> _localDefList = new List<manhHoleMeterDef>();
            string res = "";
            diam = diam * 1000;
            double newDepth = 0;
            double newDiam = 0;
            DataRow[] foundRows;
            // A null sType passes this test and becomes an empty string, so the filter becomes
            // Typ=''; only an empty string drops the type condition. Single quotes are doubled so
            // that a type name containing one is still a valid filter literal.
            if (sType != string.Empty){
                foundRows = WeldeLin.Get().dtManholeDepth.Select("[Typ]='" + (sType ?? "").Replace("'", "''") + @"' AND [DN: BEL DIAM]=" + diam.ToString());
            }
            else
            {
                foundRows = WeldeLin.Get().dtManholeDepth.Select(@"[DN: BEL DIAM]=" + diam.ToString());
            }           
            // Rows that give no OZ for this drainage type, or whose diameter or depth cannot be
            // parsed, are left out. Every other row becomes a candidate with its table depth.
            foreach (DataRow dr in foundRows) {
                res = getSignificantOZ(dr, entWTyp);
                if (res != "") {
                    if (!double.TryParse(dr["Dn: Bel DIAM"].ToString(), out newDiam)) {
                        solvino.GARVOTOR_errorList._Instance.addError("[Tiefe] hat kein gltiges Format");
                        continue;
                    }
                    if (!double.TryParse(dr["Tiefe"].ToString(), out newDepth)){
                            solvino.GARVOTOR_errorList._Instance.addError("[Diameter] hat kein gltiges Format");
                        continue;
                    }
                    addItem(_localDefList, res, newDepth, newDiam);
                }
            }
            // After sorting by ascending depth, the first candidate deep enough wins. With
            // candidates at 2.0, 3.5 and 5.0, a depth of 3.0 returns the 3.5 entry, while a depth
            // of 6.0 finds none and returns an empty string.
            _localDefList.Sort();
            foreach (manhHoleMeterDef mawDef in _localDefList) {
                if (depth <= mawDef.depth) {
                    return mawDef.OZ;
                }
            }
            return "";
        }

        /// <summary>
        /// A non-empty OZ column applies to every drainage type and takes precedence. Otherwise
        /// Regenwasser reads OZRW, Schmutzwasser reads OZSW, and any other type gets an empty
        /// string.
        /// </summary>
        private static string getSignificantOZ(DataRow dr, entwTypeList entWTyp) {
            string oz = "";
            oz = dr["OZ"].ToString().Trim();
            if (oz != "") {
                return oz;
            }

            if (entWTyp == entwTypeList.Regenwasser) {
                return dr["OZRW"].ToString().Trim();
            }

            if (entWTyp == entwTypeList.Schmutzwasser) {
                return dr["OZSW"].ToString().Trim();
            }
            return oz;
        }

        /// <summary>
        /// If dtManholeDepth has no Typ column, the column is added and the method returns with the
        /// dictionary still empty. Otherwise duplicates are skipped, so each type appears once,
        /// including an empty string for rows without a type.
        /// </summary>
        public static void actualiseTypeDict() {
            manholeTypeDict.Clear();
            string sManholeType = "";
            if (WeldeLin.Get().dtManholeDepth.Columns.IndexOf("Typ") < 0) {
                DataColumn newCol = WeldeLin.Get().dtManholeDepth.Columns.Add("Typ", Type.GetType("System.String"));
                return;
            }
            foreach (DataRow dr in WeldeLin.Get().dtManholeDepth.Rows) {
                sManholeType = dr["Typ"].ToString().Trim();
                if (!manholeTypeDict.ContainsKey(sManholeType)){
                    manholeTypeDict.Add(sManholeType, sManholeType);
                }
            }
        }

        public static bool hasManholeAsmeterOZ() {
            if (WeldeLin.Get().dtManholeDepth.Rows.Count > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The row gets depth 99.0, so the depth search matches it for any manhole depth up to 99
        /// at that diameter. It also gets a new customGuid.
        /// </summary>
        public static void addOldOZ(double diam, string oz, string ozsw, string ozrw) {
            DataRow newDataRow = WeldeLin.Get().dtManholeDepth.NewRow();
            newDataRow["Dn: Bel DIAM"] = diam;
            newDataRow["OZ"] = oz;
            newDataRow["OZSW"] = ozsw;
            newDataRow["OZRW"] = ozrw;
            newDataRow["Tiefe"] = 99.0;
            newDataRow["customGuid"] = Guid.NewGuid();
            WeldeLin.Get().dtManholeDepth.Rows.Add(newDataRow);
        }

        /// <summary>
        /// Rebuilds the three lists from scratch. A row is skipped when all three OZ columns are
        /// empty, or when its diameter or depth does not parse; parse failures are added to the
        /// error list.
        /// </summary>
        public static void iniData() {
            mwDefList.Clear();
            swDefList.Clear();
            rwDefList.Clear();

            double newDepth = 0.0;
            double newDiam = 0.0;
            string oz = "";
            string ozsw = "";
            string ozrw = "";
            foreach (DataRow dr in WeldeLin.Get().dtManholeDepth.Rows) {
                oz = dr["OZ"].ToString();
                ozsw = dr["OZSW"].ToString();
                ozrw = dr["OZRW"].ToString();
                if (oz == "" && ozsw == "" && ozrw == "") {
                    continue;
                }
                if (!double.TryParse(dr["Dn: Bel DIAM"].ToString(), out newDiam)) {
                    solvino.GARVOTOR_errorList._Instance.addError("[Tiefe] hat kein gltiges Format");
                    continue;
                }
                if (!double.TryParse(dr["Tiefe"].ToString(), out newDepth)) {
                    solvino.GARVOTOR_errorList._Instance.addError("[Diameter] hat kein gltiges Format");
                    continue;
                }
                addItems(oz, ozsw, ozrw, newDepth, newDiam);
            }
        }

        /// <summary>
        /// One row can feed several lists: each non-empty column adds its own entry with the same
        /// depth and diameter.
        /// </summary>
        private static void addItems(string oz, string ozsw, string ozrw, double depth, double diameter) {
            if (oz != string.Empty) {
                addItem(mwDefList, oz, depth, diameter);
            }
            if (ozsw != string.Empty){
                addItem(swDefList, ozsw, depth, diameter);
            }
            if (ozrw != string.Empty) {
                addItem(rwDefList, ozrw, depth, diameter);
            }
        }

        private static void addItem(List<manhHoleMeterDef> defList, string oz, double depth, double diameter) {
            manhHoleMeterDef newDef = new manhHoleMeterDef(oz, depth, diameter);
            defList.Add(newDef);
        }

        /// <summary>
        /// Any drainage type other than the three handled here yields an empty string.
        /// </summary>
        public static string getManholeAsmeterOZ(double depth, double diameter, entwTypeList entwType) {
            if (entwType == entwTypeList.Unbestimmt) {
                return getOZbyType(depth, diameter, mwDefList);
            }

            if (entwType == entwTypeList.Schmutzwasser) {
                return getOZbyType(depth, diameter, swDefList);
            }

            if (entwType == entwTypeList.Regenwasser) {
                return getOZbyType(depth, diameter, rwDefList);
            }
            return "";
        }

        /// <summary>
        /// Diameters are compared with a tolerance of 0.001 rather than exact equality, so 1.0 and
        /// 1.0004 match. Unlike getOZbyDescription, no conversion by 1000 is applied here.
        /// </summary>
        private static string getOZbyType(double depth, double diameter, List<manhHoleMeterDef> defList) {
            List<manhHoleMeterDef> _localDefList = new List<manhHoleMeterDef>();
            foreach (manhHoleMeterDef mawDef in defList) {
                if (Math.Abs(mawDef.diameter - diameter) < 0.001) {
                    _localDefList.Add(mawDef);
                }
            }
            _localDefList.Sort();
            foreach (manhHoleMeterDef mawDef in _localDefList) {
                if (depth <= mawDef.depth) {
                    return mawDef.OZ;
                }
            }
            return "";
        }
    }
    /// <summary>
    /// Entries are ordered by depth alone, and entries of equal depth compare as 0. Because
    /// List.Sort is not stable, the order of two entries with the same depth is not fixed by the
    /// sort.
    /// </summary>
    public class manhHoleMeterDef : IComparable<manhHoleMeterDef>
    {
        public double diameter = 0.0;
        public double depth = 0.0;
        public string OZ = "";
        public manhHoleMeterDef(string newOZ, double newDepth, double newDiam) {
            OZ = newOZ;
            diameter = newDiam;
            depth = newDepth;
        }

        public int CompareTo(manhHoleMeterDef other) {
            int res = 0;
            if (depth < other.depth) {
                res = -1;
            }
            else if (depth > other.depth) {
                res = 1;
            }
            return res;
        }
        public override string ToString() {
            return OZ + "; " + diameter.ToString() + "; " + depth.ToString();
        }
    }
}
