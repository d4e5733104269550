/*
 * Fills and queries the DataTables that back this partial class: the manhole part list
 * `dtSchachtbauteile`, the profile text row table `dtProfileTextRows` and the pipe options list
 * `dtOptionsPipeList`. `createProfileTextColumns` must run before any `addProfileTextRow` call,
 * because rows are filled by column name. Lookups filter with `DataTable.Select` on the
 * description or value type and read the first match. `deleteTextRow` removes a row from the local
 * text table and also from the shared `GARVOTOR_SectionList._Instance`. Small switch helpers map
 * between profile type strings, the `ProfilePipeTypes` enum and integers 0 to 3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using solvino;
using lorlaZa;

namespace WeldeLin
{
    public partial class WeldeLin: graphicInteractivePropertyDataBase
    {
        #region Public Methods

        // Füllt die Schachtbauteileliste mit einer wilden Kombination von Standard-Bauteilen
        public void FillManholePartTableStandard()
        {
            // Clear drops every existing row but keeps the columns, so any current part list is
            // replaced, not merged.
            dtSchachtbauteile.Clear();
            // One variable is reused for every part. Each NewRow call returns a fresh row with the
            // table's schema, and that row joins the table only at Rows.Add.
            DataRow row;
            //Schachtunterteil DN250
            row = dtSchachtbauteile.NewRow();
            // Only the bottom parts set "AuflagerHöhe (m)" and "LichteWeite (mm)". In the other
            // rows, unset columns keep the column's default value, which is DBNull unless one is
            // defined.
            row["Name"] = "Unterteil DN0250";
            // The type is stored as the enum member's name string, so readers must compare or
            // parse by that name.
            row["Type"] = IslSchachtbauteilTyp.Schachtunterteil.ToString();
            row["Höhe (m)"] = 0.78;
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.18;
            row["AuflagerHöhe (m)"] = 0.15;
            // Units differ per column: heights in metres, clear width in millimetres, wall
            // thickness in centimetres. Values must match the unit in the column header.
            row["LichteWeite (mm)"] = 250;
            row["Wandstärke (cm)"] = 5;

            dtSchachtbauteile.Rows.Add(row);
            //Schachtunterteil DN300
            row = dtSchachtbauteile.NewRow();
            row["Name"] = "Unterteil DN0300";
            row["Type"] = IslSchachtbauteilTyp.Schachtunterteil.ToString();
            row["Höhe (m)"] = 0.98;
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.18;
            row["AuflagerHöhe (m)"] = 0.15;
            row["LichteWeite (mm)"] = 300;
            row["Wandstärke (cm)"] = 5;
            dtSchachtbauteile.Rows.Add(row);
            //Schachtunterteil DN400-6
            row = dtSchachtbauteile.NewRow();
            row["Name"] = "Unterteil DN0400parabolisch";
            row["Type"] = IslSchachtbauteilTyp.Schachtunterteil.ToString();
            row["Höhe (m)"] = 0.98;
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.18;
            row["AuflagerHöhe (m)"] = 0.15;
            row["LichteWeite (mm)"] = 400;
            row["Wandstärke (cm)"] = 5;
            dtSchachtbauteile.Rows.Add(row);
            //Schachtunterteil DN500-5
            row = dtSchachtbauteile.NewRow();
            row["Name"] = "Unterteil DN0500parabolisch";
            row["Type"] = IslSchachtbauteilTyp.Schachtunterteil.ToString();
            row["Höhe (m)"] = 1.17;
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.18;
            row["AuflagerHöhe (m)"] = 0.15;
            row["LichteWeite (mm)"] = 500;
            row["Wandstärke (cm)"] = 5;
            dtSchachtbauteile.Rows.Add(row);
            //Schachtunterteil DN600-5
            row = dtSchachtbauteile.NewRow();
            row["Name"] = "Unterteil DN0600parabolisch";
            row["Type"] = IslSchachtbauteilTyp.Schachtunterteil.ToString();
            row["Höhe (m)"] = 1.27;
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.18;
            row["AuflagerHöhe (m)"] = 0.15;
            row["LichteWeite (mm)"] = 600;
            row["Wandstärke (cm)"] = 5;
            dtSchachtbauteile.Rows.Add(row);
            //Schachtunterteil DN700-5
            row = dtSchachtbauteile.NewRow();
            row["Name"] = "Unterteil DN0700parabolisch";
            row["Type"] = IslSchachtbauteilTyp.Schachtunterteil.ToString();
            row["Höhe (m)"] = 1.37;
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.18;
            row["AuflagerHöhe (m)"] = 0.15;
            row["LichteWeite (mm)"] = 700;
            row["Wandstärke (cm)"] = 5;
            dtSchachtbauteile.Rows.Add(row);
            //Schachtring DN1000

            row = dtSchachtbauteile.NewRow();
            // The stored name is the base text plus the eccentric suffix constant, so a name
            // lookup must append the same suffix.
            row["Name"] = "DN1000" + GARVOTOR_SectionList.const_component_eccentricSuffix;
            row["Type"] = IslSchachtbauteilTyp.Schachtring.ToString();
            row["Höhe (m)"] = 0.5;
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.12;
            row["Wandstärke (cm)"] = 3;
            dtSchachtbauteile.Rows.Add(row);

            row = dtSchachtbauteile.NewRow();
            // The cone rows are the only rows here that set Xsize. All three cones use 0.65 and
            // differ in height.
            row["Name"] = "Konus625-625";
            row["Type"] = IslSchachtbauteilTyp.Schachtkonus.ToString();
            row["Höhe (m)"] = 0.90;
            row["Xsize"] = 0.65; //unten innen
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.12;
            row["Wandstärke (cm)"] = 2;
            dtSchachtbauteile.Rows.Add(row);

            row = dtSchachtbauteile.NewRow();
            row["Name"] = "Konus625-600parabolisch";
            row["Type"] = IslSchachtbauteilTyp.Schachtkonus.ToString();
            row["Höhe (m)"] = 0.6;
            row["Xsize"] = 0.65; //unten innen
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.12;
            row["Wandstärke (cm)"] = 2;
            dtSchachtbauteile.Rows.Add(row);

            row = dtSchachtbauteile.NewRow();
            row["Name"] = "Konus625-300parabolisch";
            row["Type"] = IslSchachtbauteilTyp.Schachtkonus.ToString();
            row["Höhe (m)"] = 0.30;
            row["Xsize"] = 0.65; //unten innen
            row["Anpassung"] = 1.00;
            row["Breite (m)"] = 0.12;
            row["Wandstärke (cm)"] = 2;
            dtSchachtbauteile.Rows.Add(row);
            //Ausgleichsring
            row = dtSchachtbauteile.NewRow();
            // Adjusting rings, like the cover below, use an Anpassung of 0.65 instead of the 1.00
            // used by bottoms, rings and cones.
            row["Name"] = "LineareDn1000" + GARVOTOR_SectionList.const_component_eccentricSuffix;
            row["Type"] = IslSchachtbauteilTyp.Ausgleichsring.ToString();
            row["Höhe (m)"] = 0.06;
            row["Anpassung"] = 0.65;
            row["Breite (m)"] = 0.10;
            row["Wandstärke (cm)"] = 1;
            dtSchachtbauteile.Rows.Add(row);
            //Ausgleichsring
            row = dtSchachtbauteile.NewRow();
            row["Name"] = "Dn1000" + GARVOTOR_SectionList.const_component_eccentricSuffix;
            row["Type"] = IslSchachtbauteilTyp.Ausgleichsring.ToString();
            // This ring's height comes from the DEFAULT_DISTANCE_RING_HEIGHT constant. The other
            // two adjusting rings use literals of 0.06 and 0.10.
            row["Höhe (m)"] = DEFAULT_DISTANCE_RING_HEIGHT;
            row["Anpassung"] = 0.65;
            row["Breite (m)"] = 0.10;
            row["Wandstärke (cm)"] = 1;
            dtSchachtbauteile.Rows.Add(row);
            //Ausgleichsring
            row = dtSchachtbauteile.NewRow();
            row["Name"] = "Dn1000Flach" + GARVOTOR_SectionList.const_component_eccentricSuffix;
            row["Type"] = IslSchachtbauteilTyp.Ausgleichsring.ToString();
            row["Höhe (m)"] = 0.10;
            row["Anpassung"] = 0.65;
            row["Breite (m)"] = 0.10;
            row["Wandstärke (cm)"] = 1;
            dtSchachtbauteile.Rows.Add(row);
            //Abdeckung
            row = dtSchachtbauteile.NewRow();
            // The cover is the only part with a wall thickness of 0.
            row["Name"] = "OK_Deckel_D400";
            row["Type"] = IslSchachtbauteilTyp.Schachtabdeckung.ToString();
            row["Höhe (m)"] = 0.125;
            row["Anpassung"] = 0.65;
            row["Breite (m)"] = 0.1;
            row["Wandstärke (cm)"] = 0;
            dtSchachtbauteile.Rows.Add(row);

            //standardvalues
            RefreshPartBonus();
        }

        /// <summary>
        /// Füllt null values mit false, wenn die Beiblatt-Spalte existiert
        /// </summary>
        public void RefreshPartBonus()
        {
            // IndexOf returns -1 when the column is absent. In that case no row is touched, so
            // tables without that column pass through unchanged.
            if (dtSchachtbauteile.Columns.IndexOf(DecoderSchachtbauteilliste.COL_BEIBLATT) > -1)
            {
                foreach (DataRow dr in dtSchachtbauteile.Rows)
                {
                    bool erg;
                    // bool.TryParse accepts "True"/"False" in any case. DBNull or any other text
                    // fails to parse and is overwritten with false, while valid booleans keep
                    // their value.
                    if (!bool.TryParse(dr[DecoderSchachtbauteilliste.COL_BEIBLATT].ToString(), out erg))
                    {
                        dr[DecoderSchachtbauteilliste.COL_BEIBLATT] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the descriptions of rows whose IsUserRow cell parses as true, in the table's
        /// current row order. Rows added through the system overload of addProfileTextRow are
        /// excluded.
        /// </summary>
        public List<string> getUserTextRows()
        {
            List<string> result = new List<string>();
            // The value is not carried between rows: TryParse sets erg to false on every failed
            // parse, so an unparseable cell counts as not a user row.
            bool erg = false;
            foreach (DataRow dr in dtProfileTextRows.Rows)
            {
                bool.TryParse(dr[dtProfileText_IsUserRow].ToString(), out erg);
                if (erg)
                {
                    result.Add(dr[dtProfileText_description].ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// sort values manhole an buttom to realy normal order
        /// </summary>
        public void sortTextRowtable()
        {
            // Delegates to sortDataSetTable with the sort index column and the "NumMetric" option.
            // Call it after sort indices change so the table's row order follows them.
            sortDataSetTable(dtProfileTextRows, dtProfileText_sortIndex, "NumMetric");
        }
        public int getPositionOftextRow(string name)
        {
            // Single quotes in the name are doubled so the Select expression stays valid. A null
            // name becomes an empty string and matches only empty descriptions.
            DataRow[] rows = dtProfileTextRows.Select(dtProfileText_description + " = '" + (name ?? string.Empty).Replace("'", "''") + "'");
            if (rows.Length > 0)
            {
                int erg = 0;
                // Reads the sort index of the first match. A value of "3" gives 3, but DBNull or
                // unparseable text gives 0. addProfileTextRow never sets this column, so a new row
                // yields 0 until something else fills it.
                int.TryParse(rows[0][dtProfileText_sortIndex].ToString(), out erg);
                return erg;
            }
            else
            {
                // -1 signals that no row has this description.
                return -1;
            }
        }
        /// <summary>
        /// loads property values from table and returns true if was sucessfull. failed returns false with default values
        /// </summary>
        /// <param name="name"></param>
        /// <param name="textHigth"></param>
        /// <param name="textHigthHeader"></param>
        /// <param name="lineWidth"></param>
        /// <param name="displayName"></param>
        /// <returns></returns>
        public bool getTextRowPropertyByName(string name, out double textHigth, out double textHigthHeader, out double lineWidth, out string displayName)
        {
            // Uses the same quoted lookup as getPositionOftextRow, matching on the description
            // column.
            DataRow[] rows = dtProfileTextRows.Select(dtProfileText_description + " = '" + (name ?? string.Empty).Replace("'", "''") + "'");
            if (rows.Length > 0)
            {
                // Each out value is set by TryParse, so an empty or unparseable cell gives 0 for
                // that value while the method still returns true.
                double.TryParse(rows[0][dtProfileTextRows_Heigth].ToString(), out textHigth);
                double.TryParse(rows[0][dtProfileText_lineWidth].ToString(), out lineWidth);
                double.TryParse(rows[0][dtProfileTextRows_Heigth_Header].ToString(), out textHigthHeader);
                // The display name is the matched description, so on success it equals the name
                // passed in.
                displayName = rows[0][dtProfileText_description].ToString(); ;
                return true;
            }
            else
            {
                // On no match, the fixed defaults are text height 0.3, header height 0.5 and line
                // width 0.1, with VT_None as the name, and the method returns false.
                textHigth = 0.3;
                textHigthHeader = 0.5;
                lineWidth = 0.1;
                displayName = ValueTypeList.VT_None;
                return false;
            }
        }
        /// <summary>
        /// creates the columns of the profile text table
        /// </summary>
        public void createProfileTextColumns()
        {
            dtProfileTextRows.TableName = "ProfileTextOrder";
            // Columns.Add rejects a name already present, so this method fits an empty table and a
            // second call throws.
            DataColumn dc0 = dtProfileTextRows.Columns.Add(dtProfileText_rowType, typeof(string));//definition of the row
            DataColumn dc1 = dtProfileTextRows.Columns.Add(dtProfileText_description, typeof(string));//user description
            DataColumn dc2 = dtProfileTextRows.Columns.Add(dtProfileTextRows_Heigth, typeof(double));
            DataColumn dc3 = dtProfileTextRows.Columns.Add(dtProfileTextRows_Heigth_Header, typeof(double));
            DataColumn dc3a = dtProfileTextRows.Columns.Add(dtProfileText_lineWidth, typeof(double));
            // The sort index is an int column that neither addProfileTextRow overload fills.
            DataColumn dcCount = dtProfileTextRows.Columns.Add(dtProfileText_sortIndex, typeof(int));
            DataColumn dc4 = dtProfileTextRows.Columns.Add(dtProfileText_ShowText, typeof(bool));
            DataColumn dc41 = dtProfileTextRows.Columns.Add(dtProfileTextRows_valueType, typeof(string));
            DataColumn dc42 = dtProfileTextRows.Columns.Add(dtProfileText_IsUserRow, typeof(bool));
        }
        public void addProfileTextRow(string rowType, string description, double textHighth, double textHighthHeader, double lineWidth, string valueType)
        {
            // The short overload always passes isUserRow false, marking the row as a system row
            // that getUserTextRows skips.
            addProfileTextRow(rowType, description, textHighth, textHighthHeader, lineWidth, valueType, false);
        }
        /// <summary>
        /// allows to add other rows than the system ones. all rows will be shown (no check) in the distance table.
        /// </summary>
        /// <param name="rowType"></param>
        /// <param name="description"></param>
        /// <param name="textHighth"></param>
        /// <param name="textHighthHeader"></param>
        /// <param name="lineWidth"></param>
        /// <param name="isUserRow"></param>
        public void addProfileTextRow(string rowType, string description, double textHighth, double textHighthHeader, double lineWidth, string valueType, bool isUserRow)
        {
            // Assignment by column name throws ArgumentException if createProfileTextColumns has
            // not created the columns yet.
            DataRow dr = dtProfileTextRows.NewRow();
            dr[dtProfileText_rowType] = rowType;
            dr[dtProfileText_description] = description;
            dr[dtProfileTextRows_Heigth] = textHighth;
            dr[dtProfileTextRows_Heigth_Header] = textHighthHeader;
            dr[dtProfileText_lineWidth] = lineWidth;
            // New rows start visible whatever the caller passes. Hiding a row needs a later change
            // to ShowText.
            dr[dtProfileText_ShowText] = true;   // alle text standardmäßig anzeigen
            dr[dtProfileTextRows_valueType] = valueType;
            dr[dtProfileText_IsUserRow] = isUserRow;
            // There is no duplicate check. Repeated descriptions are all stored, and the name
            // lookups above read only the first one Select returns.
            dtProfileTextRows.Rows.Add(dr);
        }
        /// <summary>
        /// deletes a textRow from both tables profileTextRows and distanceTable
        /// </summary>
        /// <param name="valueType">ValueType in valueTypeList</param>
        /// <returns></returns>
        public bool deleteTextRow(string valueType)
        {
            // Matches on the value type column, not the description. A null value type becomes an
            // empty string.
            DataRow[] rows = dtProfileTextRows.Select(dtProfileTextRows_valueType + " = '" + (valueType ?? string.Empty).Replace("'", "''") + "'");
            if (rows.Length == 0)
            {
                // Returns false when nothing matched, and the section list is left untouched.
                return false;
            }
            // Only the first matching row is removed. Further rows with the same value type stay
            // in the text table.
            dtProfileTextRows.Rows.Remove(rows[0]);
            // The section list is reached through its static _Instance, which must already exist
            // when a row is found here.
            GARVOTOR_SectionList._Instance.deleteRowByValueType(valueType);
            return true;
        }
        /// <summary>
        /// add all pipes to the pipelist
        /// </summary>
        /// <param name="newProfiles"></param>
        public void testExistingPipeInList(out int newProfiles)
        {
            newProfiles = 0;
            // The count before the loop is the baseline. With 10 rows before and 13 after,
            // newProfiles is 3.
            int start = dtOptionsPipeList.Rows.Count;
            foreach (GarvotorHaltung tmpHaltung in dictPipes.Values)
            {
                // Each pipe in dictPipes is passed to FindOrAddPipeInGlobalList. newProfiles
                // counts only the net row growth of dtOptionsPipeList.
                tmpHaltung.FindOrAddPipeInGlobalList();
            }
            newProfiles = dtOptionsPipeList.Rows.Count - start;
            // The list is re-sorted after any additions so new entries take their sorted place.
            sortProfileList();
        }
        /// <summary>
        /// sortiert die Profilliste
        /// </summary>
        public void sortProfileList()
        {
            DataSetHelper dsh = new DataSetHelper();
            // The table is passed by ref, so sortDataTable may assign a different table to
            // dtOptionsPipeList. Code holding the old reference would not see the sorted table.
            dsh.sortDataTable(ref dtOptionsPipeList, DecoderOptionsPipeList.dtOptionsPipeList_ReferenceText, "NumMetric");
        }
        public GarvotorHaltung getPipeByManholeNames(string manholeName1, string manholeName2)
        {
            GarvotorHaltung erg = null;
            // Only the first manhole's connected pipes are searched. If no manhole has that name,
            // the result stays null.
            GarvotorSchacht myManhole = this.getDrainByName(manholeName1);

            if (myManhole != null)
            {
                foreach (GarvotorHaltung haltung in myManhole.ConnectedPipeList)
                {
                    // Either end may match the second name, so pipe direction does not matter. The
                    // first matching pipe is returned, and string.Equals compares ordinally and
                    // case-sensitively.
                    if (haltung.Manhole1.Nummer.Equals(manholeName2) || haltung.Manhole2.Nummer.Equals(manholeName2))
                    {
                        erg = haltung;
                        break;
                    }
                }
            }
            return erg;
        }

        public ProfilePipeTypes getProfileTypByString(string typ)
        {
            // Only exact upper-case strings match. Null, mixed case or unknown text falls back to
            // Kreis, just like "KREIS".
            switch (typ)
            {
                case "KREIS":
                    return ProfilePipeTypes.Kreis;
                case "EI":
                    return ProfilePipeTypes.Ei;
                case "MAUL":
                    return ProfilePipeTypes.Maul;
                case "RECHTECK":
                    return ProfilePipeTypes.Rechteck;
                default:
                    return ProfilePipeTypes.Kreis;
            }
        }
        /// <summary>
        /// converts pipe type to xml save value von 0 - 3
        /// </summary>
        /// <param name="myType"></param>
        /// <returns></returns>
        public int setIsybauProfilType(ProfilePipeTypes myType)
        {
            // Maps Kreis 0, Ei 1, Maul 2, Rechteck 3, and anything else to 0. Combined with
            // getProfileTypByString, "EI" becomes Ei and then 1.
            switch (myType)
            {
                case ProfilePipeTypes.Kreis:
                    return Convert.ToInt32(0);
                case ProfilePipeTypes.Ei:
                    return Convert.ToInt32(1);
                case ProfilePipeTypes.Maul:
                    return Convert.ToInt32(2);
                case ProfilePipeTypes.Rechteck:
                    return Convert.ToInt32(3);
                default:
                    return Convert.ToInt32(0); ;
            }
        }


        #endregion Public Methods
    }
}
