/*
 * Builds three lists of user variables, for pipes, manholes and connections, inside a singleton
 * that fills them on first access. Each list gets one geometric entry per value of its enum and
 * one quantity entry per QtoTypes value. The class also moves user formulas between the shared
 * WeldeLin model and DataTables: one method writes them to a table, one rebuilds them from a
 * table, and one attaches them to network objects by key. Three lookup methods turn a display text
 * or a name back into an enum value and fall back to "menge" when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using fennoNor;

namespace WeldeLin
{
    public sealed class userFormulaTools
    {
        #region instance
        /// <summary>
        /// Stays null until the first read of _Instance creates the object.
        /// </summary>
        private static userFormulaTools instance;

        private userFormulaTools() { }

        /// <summary>
        /// The first read builds the object and runs iniUserVariables before returning it, so
        /// callers never see an instance with null lists.
        /// </summary>
        public static userFormulaTools _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new userFormulaTools();
                    instance.iniUserVariables();
                }
                return instance;
            }
        }
        #endregion
        /// <summary>
        /// These are public fields that iniUserVariables replaces with new lists. Calling it again
        /// throws the old entries away and does not add duplicates to them.
        /// </summary>
        public List<userVariablesPipes> userVarList;
        public List<userVariablesConn> userVarListConn;
        public List<userVariablesManholes> userVarListManhole;

        /// <summary>
        /// Each list is filled in two passes. The first adds a geom entry for every value of the
        /// object's enum except menge. The second adds mass entries that all share the value menge
        /// and differ only by their QtoTypes description. For example, if sewerValues had 18
        /// members and QtoTypes had 6, userVarList would end up with 17 + 6 = 23 entries.
        /// </summary>
        public void iniUserVariables()
        {
            // Rohre
            userVarList = new List<userVariablesPipes>();
            foreach (var item in Enum.GetValues(typeof(sewerValues)))
            {
                sewerValues locSwSVal = (sewerValues)item;
                // menge is skipped here because the quantity pass below uses it as the common
                // value of every mass entry.
                if (locSwSVal == sewerValues.menge)
                    continue;
                this.addUservar(locSwSVal, userVArType.geom, EnumTools.GetDescriptionFromEnumVal(locSwSVal));
            }
            foreach (var qty in Enum.GetValues(typeof(QtoTypes)))
            {
                QtoTypes q = (QtoTypes)qty;
                this.addUservar(sewerValues.menge, userVArType.mass, EnumTools.GetDescriptionFromEnumVal(q));
            }

            // Schächte
            userVarListManhole = new List<userVariablesManholes>();
            foreach (var item in Enum.GetValues(typeof(manholeValues)))
            {
                manholeValues locSwSVal = (manholeValues)item;
                if (locSwSVal == manholeValues.menge)
                    continue;
                this.addUservarMAnhole(locSwSVal, userVArType.geom, EnumTools.GetDescriptionFromEnumVal(locSwSVal));
            }
            foreach (var qty in Enum.GetValues(typeof(QtoTypes)))
            {
                QtoTypes q = (QtoTypes)qty;
                // Unlike pipes and connections, manholes get quantity entries only for the
                // QtoTypes that isManholeType accepts.
                if (clsQuantityFilterTool.isManholeType(q))
                    this.addUservarMAnhole(manholeValues.menge, userVArType.mass, EnumTools.GetDescriptionFromEnumVal(q));
            }

            // Anschlüsse
            userVarListConn = new List<userVariablesConn>();
            foreach (var item in Enum.GetValues(typeof(connValues)))
            {
                connValues locSwSVal = (connValues)item;
                if (locSwSVal == connValues.menge)
                    continue;
                this.addUservarConn(locSwSVal, userVArType.geom, EnumTools.GetDescriptionFromEnumVal(locSwSVal));
            }
            foreach (var qty in Enum.GetValues(typeof(QtoTypes)))
            {
                QtoTypes q = (QtoTypes)qty;
                this.addUservarConn(connValues.menge, userVArType.mass, EnumTools.GetDescriptionFromEnumVal(q));
            }
        }

        /// <summary>
        /// Appends to userVarList, so the list must already be assigned. iniUserVariables creates
        /// each list before calling its helper, and calling one earlier would throw a
        /// NullReferenceException. The two helpers below follow the same pattern for their own
        /// lists.
        /// </summary>
        private void addUservar(sewerValues sv, userVArType locType, string descr)
        {
            userVariablesPipes locUsVirable = new userVariablesPipes();
            locUsVirable.valueType = sv;
            locUsVirable.globalType = locType;
            locUsVirable.description = descr;
            this.userVarList.Add(locUsVirable);
        }
        private void addUservarConn(connValues sv, userVArType locType, string descr)
        {
            userVariablesConn locUsVirable = new userVariablesConn();
            locUsVirable.valueType = sv;
            locUsVirable.globalType = locType;
            locUsVirable.description = descr;
            this.userVarListConn.Add(locUsVirable);
        }
        private void addUservarMAnhole(manholeValues sv, userVArType locType, string descr)
        {
            userVariablesManholes locUsVirable = new userVariablesManholes();
            locUsVirable.valueType = sv;
            locUsVirable.globalType = locType;
            locUsVirable.description = descr;
            this.userVarListManhole.Add(locUsVirable);
        }

        /// <summary>
        /// Each row gives an object type, a formula ID and the key of a network object. Rows whose
        /// formula ID findFormulaByID does not resolve are skipped, and so are object types without
        /// a case. A null table does nothing. Int32.Parse throws on columns that are empty or not
        /// numeric.
        /// </summary>
        public void loadFormulaLinks(DataTable userFormulaLink)
        {
            if (userFormulaLink == null)
                return;

            weldelinObjekt locKanalObjekt = null;
            foreach (DataRow dr in userFormulaLink.Rows)
            {
                // Resetting at the start of every row keeps an object found on an earlier row from
                // receiving this row's formula when no case below assigns one.
                locKanalObjekt = null;

                FilterObjectTypes otype = (FilterObjectTypes)Int32.Parse(dr["objectType"].ToString());
                int FormID = Int32.Parse(dr["FormID"].ToString());
                string kanalOzNm = dr["KonzID"].ToString();

                GARVOTOR_UserFormula form = WeldeLin.Get().findFormulaByID(FormID);
                if (form != null)
                {
                    switch (otype)
                    {
                        case FilterObjectTypes.Schacht:
                            locKanalObjekt = WeldeLin.Get().dictManholes[kanalOzNm];
                            break;
                        case FilterObjectTypes.Haltung:
                            locKanalObjekt = WeldeLin.Get().dictPipes[kanalOzNm];
                            break;
                        case FilterObjectTypes.Anschluß:
                            locKanalObjekt = WeldeLin.Get().dictConnectors[kanalOzNm];
                            break;
                        case FilterObjectTypes.SchachtAnAnschluß:
                            // If several manholes at connectors share the number, the loop keeps
                            // the last one. If none matches, the object stays null and the row is
                            // ignored.
                            foreach (GarvotorSchacht islanm in WeldeLin.Get().getManholesAtConnectors().Where(s => s.Nummer.Equals(kanalOzNm)))
                                locKanalObjekt = islanm;
                            break;
                        default:
                            break;
                    }
                    if (locKanalObjekt != null)
                        locKanalObjekt.addFormula(form);
                }
            }
        }

        /// <summary>
        /// The out table is always a new instance, even when false is returned. False means either
        /// that there are no formulas, in which case the table has no columns, or that filling
        /// failed, in which case the table may hold part of the rows. The column names must match
        /// the ones getObjectsFromTable reads back.
        /// </summary>
        public bool getDataTableFormObjects(out DataTable dtUserFormulas)
        {
            dtUserFormulas = new DataTable();
            if (WeldeLin.Get()._UserFormulas.Count < 1)
                return false;
            try
            {
                dtUserFormulas.TableName = "Benutzerformeln";
                DataColumn dcName = dtUserFormulas.Columns.Add("Name", Type.GetType("System.String"));
                DataColumn dcOZ = dtUserFormulas.Columns.Add("OZ", Type.GetType("System.String"));
                DataColumn dcFilterOZ = dtUserFormulas.Columns.Add("FilterOz", Type.GetType("System.String"));

                DataColumn dcUVType = dtUserFormulas.Columns.Add("UserVarType", Type.GetType("System.String"));

                // The ID is stored as Int16 here but parsed back with Int32.Parse in
                // getObjectsFromTable.
                DataColumn dcID = dtUserFormulas.Columns.Add("ID", Type.GetType("System.Int16"));
                DataColumn dcFormel = dtUserFormulas.Columns.Add("FormelText", Type.GetType("System.String"));
                DataColumn dcMeaning = dtUserFormulas.Columns.Add("MeaningText", Type.GetType("System.String"));
                DataColumn dcKtId = dtUserFormulas.Columns.Add("KatalogId", Type.GetType("System.String"));

                DataColumn dcObjType = dtUserFormulas.Columns.Add("ObjectType", Type.GetType("System.Int32"));

                foreach (GARVOTOR_UserFormula f in WeldeLin.Get()._UserFormulas)
                {
                    DataRow drNewF = dtUserFormulas.NewRow();
                    drNewF[dcName.ColumnName] = f.Name;
                    drNewF[dcOZ.ColumnName] = f.OZ;
                    drNewF[dcFilterOZ.ColumnName] = f.FilterOZ;
                    // getObjectsFromTable rebuilds this column by comparing its lowercased text
                    // with the enum descriptions. Anything that matches neither geom nor var is
                    // read back as mass.
                    drNewF[dcUVType.ColumnName] = f.UserVarType;
                    drNewF[dcID.ColumnName] = f.ID;
                    drNewF[dcFormel.ColumnName] = f.FormulaText;
                    drNewF[dcMeaning.ColumnName] = f.MeaningText;
                    drNewF[dcKtId.ColumnName] = f.KtID;
                    drNewF[dcObjType.ColumnName] = f.ObjectType;
                    dtUserFormulas.Rows.Add(drNewF);
                };
            }
            catch
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// The table must not be null, because Rows is read before any check. Name, OZ, ID,
        /// FormelText and MeaningText are read without a check, so a table lacking one throws
        /// ArgumentException. The last four columns are optional and are tested with IndexOf first.
        /// The constructor argument counts rows from 1, while uf.ID comes from the ID column.
        /// </summary>
        public void getObjectsFromTable(DataTable dtUserFormulas)
        {
            if (dtUserFormulas.Rows.Count < 1)
                return;
            int id = 1;
            foreach (DataRow dr in dtUserFormulas.Rows)
            {
                GARVOTOR_UserFormula uf = new GARVOTOR_UserFormula(id);
                uf.Name = dr["Name"].ToString();
                uf.OZ = dr["OZ"].ToString();
                uf.ID = Int32.Parse(dr["ID"].ToString());
                uf.FormulaText = dr["FormelText"].ToString();
                uf.MeaningText = dr["MeaningText"].ToString();
                if (dtUserFormulas.Columns.IndexOf("KatalogId") > -1)
                    uf.KtID = dr["KatalogId"].ToString();
                if (dtUserFormulas.Columns.IndexOf("ObjectType") > -1)
                    uf.ObjectType = (FilterObjectTypes)Int32.Parse(dr["ObjectType"].ToString());
                if (dtUserFormulas.Columns.IndexOf("FilterOz") > -1)
                    uf.FilterOZ = dr["FilterOz"].ToString();
                // Only the input is lowercased, so a match needs the description itself to be all
                // lowercase. An empty or unknown text, for example, ends up as mass.
                if (dtUserFormulas.Columns.IndexOf("UserVarType") > -1)
                {
                    string u=dr["UserVarType"].ToString();
                    if (u.ToLower()== EnumTools.GetDescriptionFromEnumVal(userVArType.geom))
                        uf.UserVarType = userVArType.geom;
                    else if (u.ToLower() == EnumTools.GetDescriptionFromEnumVal(userVArType.var))
                        uf.UserVarType = userVArType.var;
                    else
                        uf.UserVarType = userVArType.mass;
                }
                // Formulas are added in row order. This method removes nothing from the model
                // before adding.
                WeldeLin.Get().addFormula(uf);
                id += 1;
            }
        }

        /// <summary>
        /// Compares the argument exactly, case included, with the localized texts in the order
        /// listed, and returns the first match. An unknown text returns menge, which is the same
        /// value the quantity entries use, so a caller cannot tell the two apart from the result
        /// alone. Because the texts come from garvotor_gTexte, a string saved under another UI
        /// language may not match.
        /// </summary>
        public sewerValues getValFromString(string enumString)
        {
            if (enumString == garvotor_gTexte.GetText("textAuflPressure")) return sewerValues.auflagerstaerke;
            if (enumString == garvotor_gTexte.GetText("textHaltLaenge")) return sewerValues.haltungslaenge;
            if (enumString == garvotor_gTexte.GetText("textGrabenbreite")) return sewerValues.grabenbreite;
            if (enumString == garvotor_gTexte.GetText("textRohrlänge2D")) return sewerValues.rohrlaenge2D;
            if (enumString == garvotor_gTexte.GetText("textRohrlänge3D")) return sewerValues.rohrlaenge3D;
            if (enumString == garvotor_gTexte.GetText("textInnenDurchmesser")) return sewerValues.rohrbreite;
            if (enumString == garvotor_gTexte.GetText("textWallSohle")) return sewerValues.wandstaerkeSohle;
            if (enumString == garvotor_gTexte.GetText("textWandSchachtStart")) return sewerValues.wandstaerkeStartSchacht;
            if (enumString == garvotor_gTexte.GetText("textWandSchachtEnd")) return sewerValues.wandstaerkeEndSchacht;
            if (enumString == garvotor_gTexte.GetText("textInnDurchSchachtStart")) return sewerValues.durchmesserStartSchacht;
            if (enumString == garvotor_gTexte.GetText("textInnDurchSchachtEnd")) return sewerValues.durchmesserEndSchacht;
            if (enumString == garvotor_gTexte.GetText("textArbraumBreiteStart")) return sewerValues.arbeitsraumStartSchacht;
            if (enumString == garvotor_gTexte.GetText("textArbraumBreiteEnd")) return sewerValues.arbeitsraumEndSchacht;
            if (enumString == garvotor_gTexte.GetText("textLeitungszoneHöhe")) return sewerValues.hoeheLeitungszone;
            if (enumString == garvotor_gTexte.GetText("textGrabenlaenege")) return sewerValues.grabenlaenge;
            if (enumString == garvotor_gTexte.GetText("textRohrlaenge3dGraben")) return sewerValues.rohrlaenge3DGraben;
            if (enumString == garvotor_gTexte.GetText("textAnzAnschl")) return sewerValues.anzahl_Anschluesse;

            return sewerValues.menge;
        }
        /// <summary>
        /// Works the same way for connections. Several text keys are shared with the pipe lookup
        /// but map to connValues members, and anything unmatched returns connValues.menge.
        /// </summary>
        public connValues getConnValFromString(string s)
        {
            if (s == garvotor_gTexte.GetText("textAuflPressure")) return connValues.auflagerstaerke;
            if (s == garvotor_gTexte.GetText("textHaltLaenge")) return connValues.haltungslaenge;
            if (s == garvotor_gTexte.GetText("textGrabenbreite")) return connValues.grabenbreite;
            if (s == garvotor_gTexte.GetText("textRohrlänge2D")) return connValues.rohrlaenge2D;
            if (s == garvotor_gTexte.GetText("textRohrlänge3D")) return connValues.rohrlaenge3D;
            if (s == garvotor_gTexte.GetText("textHohlProf")) return connValues.rohrlaengeGem;
            if (s == garvotor_gTexte.GetText("textlaengeAbschnitt2DPrivat")) return connValues.rohrlaenge2Dpri;
            if (s == garvotor_gTexte.GetText("textlaengeAbschnitt2DOeff")) return connValues.rohrlaenge2Dpub;
            if (s == garvotor_gTexte.GetText("textlaengeAbschnitt3DPrivat")) return connValues.rohrlaenge3Dpri;
            if (s == garvotor_gTexte.GetText("textlaengeAbschnitt3DOeff")) return connValues.rohrlaenge3Dpub;
            if (s == garvotor_gTexte.GetText("textInnenDurchmesser")) return connValues.rohrbreite;
            if (s == garvotor_gTexte.GetText("textWallSohle")) return connValues.wandstaerkeSohle;
            if (s == garvotor_gTexte.GetText("textWandHaltung")) return connValues.wandstaerkeHaltung;
            if (s == garvotor_gTexte.GetText("textInnenDurchmesserHalt")) return connValues.rohrbreiteHaltung;
            if (s == garvotor_gTexte.GetText("textWandSchachtEnd")) return connValues.wandstaerkeEndSchacht;
            if (s == garvotor_gTexte.GetText("textInnDurchSchachtEnd")) return connValues.durchmesserEndSchacht;
            if (s == garvotor_gTexte.GetText("textArbraumBreiteEnd")) return connValues.arbeitsraumEndSchacht;
            if (s == garvotor_gTexte.GetText("textAppZusLeitf")) return connValues.tiefeEndSchacht;
            if (s == garvotor_gTexte.GetText("textKnickAnz")) return connValues.anzahlKnicke;

            return connValues.menge;
        }
        /// <summary>
        /// Unlike the pipe and connection lookups, this one matches the lowercase names of the
        /// manhole values instead of the displayed texts, so the UI language has no effect. A null
        /// argument throws on ToLower.
        /// </summary>
        public manholeValues getMhValFromString(string s)
        {
            // Lowercasing the input means "Schachttiefe" and "SCHACHTTIEFE" both return
            // Schachttiefe. Every case label has to stay lowercase, or it can never match.
            switch (s.ToLower())
            {
                case "auflagerstaerke": return manholeValues.auflagerstaerke;
                case "baugrubenbreite": return manholeValues.Baugrubenbreite;
                case "baugrubenlaenge": return manholeValues.Baugrubenlaenge;
                case "baugrubentiefe": return manholeValues.Baugrubentiefe;
                case "schachtdurchmesser": return manholeValues.Schachtdurchmesser;
                case "schachttiefe": return manholeValues.Schachttiefe;
                case "wandstaerke": return manholeValues.Wandstaerke;
                case "arbeitsraumbreite": return manholeValues.Arbeitsraumbreite;
                case "schachtaussendurchmesser": return manholeValues.Schachtaussendurchmesser;
                case "hoehe_schachtdeckel": return manholeValues.Hoehe_Schachtdeckel;
                case "hoehe_schachtunterteil": return manholeValues.Hoehe_Schachtunterteil;
                // Only unmatched keys return manholeValues.menge.
                case "volumen": return manholeValues.Volumen;
                case "anzahl_anschluesse": return manholeValues.Anzahl_Anschluesse;
                case "anzahl_zulaeufe": return manholeValues.Anzahl_Zulaeufe;
                case "anzahl_ablaeufe": return manholeValues.Anzahl_Ablaeufe;
                default:
                    return manholeValues.menge;
            }
        }
    }
    /// <summary>
    /// Pairs a number with a description. desc starts as an empty string, not null.
    /// </summary>
    public class uservalues
    {
        public uservalues() { }
        public double val;
        public string desc = "";

        /// <summary>
        /// Copies from the argument into this instance, overwriting both fields. A null argument
        /// throws a NullReferenceException.
        /// </summary>
        public void createCopy(uservalues other)
        {
            this.desc = other.desc;
            this.val = other.val;
        }
    }
}
