/*
 * Looks up pipe catalogue rows in the shared pipe options table (dtOptionsPipeList), either by
 * pipe ID or by name, material, profile type, width and height, using DataTable.Select filter
 * strings built here. resetID groups the model's pipes and connectors by those values and looks
 * each group up once. When several rows match, the user chooses one in a dialog; when none
 * matches, a new catalogue entry is added. RefreshPipeValues works the other way: it copies wall
 * thicknesses and names from the table onto every object by its PipeID. Both report through the
 * shared GARVOTOR_errorList singleton, show the collected messages in a dialog and then clear the
 * list.
 */
using GeometrieManager;

using solvino;
using talneRa;

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace WeldeLin
{
    public static class clsPipeTools
    {
        /// <summary>
        /// Returns true at the first pipe in dictPipes that has a SecondPipe, and false when there
        /// is none, including when the dictionary is empty.
        /// </summary>
        public static bool hasSecondPipes()
        {
            foreach(GarvotorHaltung cH in WeldeLin.Get().dictPipes.Values)
            {
                if(cH.SecondPipe != null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds the grouping key used by resetID by joining the values with ';'. For example ("",
        /// "PVC", "Kreis", 200, 200) gives ";PVC;Kreis;200;200". Numbers use current-culture
        /// ToString, which is enough because every key is built the same way.
        /// </summary>
        static private string getPipeIDbyVal(string bez, string material, string typ, double breite, double hoehe)
        {
            return bez + ";" + material + ";" + typ + ";" + breite.ToString() + ";" + hoehe.ToString();
        }
        /// <summary>
        /// With onlyEmptyID true, objects that already have a PipeID above 0 are left unchanged.
        /// With ignoreMaufactor true, pipes are grouped and searched without their manufacturer,
        /// and the closing dialog is not shown.
        /// </summary>
        static public void resetID(bool onlyEmptyID, bool ignoreMaufactor = false)
        {
            // Clearing first means the closing dialog only shows messages from this run.
            GARVOTOR_errorList._Instance.clearErrors();
            Dictionary<string, pipeSearch> retVal = new Dictionary<string, pipeSearch>();
            string key = "";
            string mLine = "";
            pipeSearch pSa = null;

            foreach (GarvotorHaltung cH in WeldeLin.Get().dictPipes.Values)
            {
                // Both operands are plain bools, so the object is processed when its PipeID is 0
                // or less, or whenever onlyEmptyID is false.
                if (!((cH.PipeID > 0) & onlyEmptyID))
                {
                    if (ignoreMaufactor)
                    {
                        // An empty manufacturer makes getPipeSelectStringByValues drop the name
                        // clause, so rows from any manufacturer can match.
                        mLine = "";
                    }
                    else
                    {
                        mLine = cH.PipeManufactor;
                    }

                    // Objects with equal keys share one pipeSearch, so the catalogue is searched,
                    // and the user is asked, only once per distinct combination.
                    key = getPipeIDbyVal(mLine, cH.Material, cH.profilTyp.ToString(), cH.Breite, cH.Hoehe);

                    if (!retVal.ContainsKey(key))
                    {
                        // The first object added decides the profile type and wall thicknesses
                        // that pipeSearch supplies if a new catalogue entry has to be created.
                        pSa = new pipeSearch();
                        pSa.koList.Add(cH);
                        pSa.mat = cH.Material;
                        pSa.manuFact = mLine;
                        pSa.pType = cH.profilTyp.ToString();
                        pSa.width = cH.Breite;
                        pSa.height = cH.Hoehe;
                        retVal.Add(key, pSa);
                    }
                    else
                    {
                        retVal[key].koList.Add(cH);
                    }
                }
            }

            foreach (GarvotorHausanschluss cH in WeldeLin.Get().dictConnectors.Values)
            {
                if (!((cH.PipeID > 0) & onlyEmptyID))
                {
                    // Connectors are treated as circular, with the diameter as both width and
                    // height. They always use their own manufacturer, even when ignoreMaufactor is
                    // true.
                    key = getPipeIDbyVal(cH.PipeManufactor, cH.Material, ProfilePipeTypes.Kreis.ToString(), cH.Durchmesser, cH.Durchmesser);

                    if (!retVal.ContainsKey(key))
                    {
                        pSa = new pipeSearch();
                        pSa.koList.Add(cH);
                        pSa.mat = cH.Material;
                        pSa.manuFact = cH.PipeManufactor;
                        pSa.pType = ProfilePipeTypes.Kreis.ToString();
                        pSa.width = cH.Durchmesser;
                        pSa.height = cH.Durchmesser;
                        retVal.Add(key, pSa);
                    }
                    else
                    {
                        retVal[key].koList.Add(cH);
                    }
                }
            }

            foreach (pipeSearch pS in retVal.Values)
            {
                // Returns -1 when no row matches or the filter fails. When several rows match, the
                // user picks one. mLine receives the description of the row that was used.
                pS.newID = getPipeIDByValues(pS.manuFact, pS.mat, pS.pType, pS.width, pS.height, out mLine);
                if(pS.newID > -1)
                {
                    foreach (weldelinObjekt cObj in pS.koList)
                    {
                        // koList only ever receives GarvotorHaltung and GarvotorHausanschluss
                        // objects here, so anything that is not a pipe is cast as a connector.
                        if (cObj is GarvotorHaltung)
                        {
                            ((GarvotorHaltung)cObj).PipeID = pS.newID;
                            GARVOTOR_errorList._Instance.addInfo(cObj.ToString() + " wird verwendet: " + mLine);
                        }
                        else
                        {
                            ((GarvotorHausanschluss)cObj).PipeID = pS.newID;
                            GARVOTOR_errorList._Instance.addInfo(cObj.ToString() + " wird verwendet: " + mLine);
                        }
                    }
                }
                else
                {
                    // mLine is reused here to hold the description of the combination that was not
                    // found.
                    mLine = getPipeDescr(pS.manuFact, pS.mat, pS.pType, pS.width, pS.height);
                    GARVOTOR_errorList._Instance.addWarning(mLine + " nicht gefunden, neuer Eintrag!");
                    // The new entry is built from the group's key values, and the profile type and
                    // wall thicknesses of the group's first object. Its returned ID is assigned to
                    // every object in the group, without an info message.
                    pS.newID = WeldeLin.Get().AddPipeToList(pS.mat, pS.width, pS.height, pS.pT, pS.manuFact, pS.wstKaempf, pS.wstSohle, pS.wstScheitel);
                    foreach (weldelinObjekt cObj in pS.koList)
                    {
                        if (cObj is GarvotorHaltung)
                        {
                            ((GarvotorHaltung)cObj).PipeID = pS.newID;
                        }
                        else
                        {
                            ((GarvotorHausanschluss)cObj).PipeID = pS.newID;
                        }
                    }
                }
            }
            // When ignoreMaufactor is true, the messages are neither shown nor cleared here, so
            // they stay in the list for whoever runs next.
            if (!ignoreMaufactor)
            {
                if (GARVOTOR_errorList._Instance.hasMessages)
                {
                    frmErrorMessg w = new frmErrorMessg("Überprüfung der Kennwerte", "Leitungen mit folgenden Kennwerten wurden nicht gefunden!\nDie Eigenschaften der Vorgabe werden beibehalten", true);
                    w.SetCancelButtonInvisible();
                    w.ShowDialog();
                    GARVOTOR_errorList._Instance.clearErrors();
                }
            }
        }

        /// <summary>
        /// For each row of the other table, finds the row in the options table with the same name,
        /// material, type, width and height, and copies that row's manufacturer into it. Rows
        /// without a match are skipped. Width and height are parsed with the current culture, so
        /// text that does not parse throws.
        /// </summary>
        static public void copyOZ(DataTable otherTab)
        {
            string lName, lMat, lType, lManu;
            double lW, lH;
            DataRow row;
            foreach (DataRow cRow in otherTab.Rows)
            {
                lName = cRow[clsPipe.cItpPipeName].ToString();
                lMat = cRow[clsPipe.cItpMaterial].ToString();
                lType = cRow[clsPipe.cItpProfileTyp].ToString();
                lManu = cRow[clsPipe.cItpManufactor].ToString();
                lW = double.Parse(cRow[clsPipe.cItpWidth].ToString());
                lH = double.Parse(cRow[clsPipe.cItpHeight].ToString());
                row = getPipeRowByValues(lName, lMat, lType, lW, lH);
                if (row != null)
                {
                    row[clsPipe.cItpManufactor] = lManu;
                }
            }
        }

        /// <summary>
        /// Builds readable text for messages. For example ("", "PVC", "Kreis", 200, 200) gives
        /// "Kreis mit D: 200 aus PVC", while width 300 and height 450 gives "... mit B: 300 x H:
        /// 450 ...". Sizes within 0.001 of each other are shown as a single diameter, taken from
        /// the height.
        /// </summary>
        static public string getPipeDescr(string bez, string material, string typ, double breite, double hoehe)
        {
            string retVal = typ;
            if(Math.Abs(breite - hoehe) > 0.001)
            {
                retVal += " mit B: " + breite.ToString() + " x H: " + hoehe.ToString();
            }
            else
            {
                retVal += " mit D: " + hoehe.ToString();
            }
            retVal += " aus " + material;
            // The name part is added only when a name is given.
            if (bez != "")
            {
                retVal += " und mit Bez: " + bez;
            }
            return retVal;
        }
        /// <summary>
        /// Returns the ID of the first row whose width or height equals diam and whose material
        /// matches. If no row matches, it logs an info and adds a circular entry under a fixed
        /// manufacturer name. Each wall thickness of that entry is diam/10, so a diameter of 200
        /// gives 20. If the ID text does not parse, TryParse leaves 0.
        /// </summary>
        static public int GetPipeIDByAnyValues(string material, double diam)
        {
            int retVal = -1;
            // The diameter goes into the filter with a decimal point, as the filter expects. The
            // material is escaped so that quotes cannot break the filter.
            DataRow[] rows = WeldeLin.Get().dtOptionsPipeList.Select(string.Format(System.Globalization.CultureInfo.InvariantCulture, "(Breite={0} OR Hoehe={1}) AND Material='{2}'", diam, diam, escapeFilterValue(material)));
            if (rows != null)
            {
                if (rows.Length > 0)
                {
                    int.TryParse(rows[0][clsPipe.cDbtPipeID.ToString()].ToString(), out retVal);
                    return retVal;
                }
            }
            // Unlike the filter, this message formats diam with the current culture.
            GARVOTOR_errorList._Instance.addInfo(string.Format("Diameter {0} nicht vorhanden in Datenbank für {1}!", diam, material));
            return WeldeLin.Get().AddPipeToList(material, diam, diam, ProfilePipeTypes.Kreis, "USBV-Datenbank", diam / 10, diam / 10, diam / 10);
        }
        /// <summary>
        /// No match or a failed filter returns -1 with an empty pDescr. One match returns that
        /// row's ID, with a description built from the row's name, material and type but the
        /// requested width and height. Several matches open xFrmSelectPipe, and the result is the
        /// form's selectedID and selectedDescr, whatever DialogResult it returns.
        /// </summary>
        static public int getPipeIDByValues(string bez, string material,string typ, double breite, double hoehe, out string pDescr)
        {
            pDescr = "";
            int retVal = -1;
            DataRow[] retH = getPipeRowsByValues(bez,material, typ, breite, hoehe);
            

            if (retH != null)
            {
                if (retH.Length > 0)
                {
                    if (retH.Length == 1)
                    {
                        int.TryParse(retH[0][clsPipe.cDbtPipeID.ToString()].ToString(), out retVal);
                        pDescr = getPipeDescr(retH[0][clsPipe.cItpPipeName].ToString(), retH[0][clsPipe.cItpMaterial].ToString(), retH[0][clsPipe.cItpProfileTyp].ToString(), breite, hoehe);
                    }
                    else
                    {
                        // The form's caption text describes the requested combination, while each
                        // entry describes a catalogue row using that row's own sizes.
                        xFrmSelectPipe xFrm = new xFrmSelectPipe(getPipeDescr(bez, material, typ, breite, hoehe));
                        pipeSelect p = null;
                        double rowW = 0;
                        double rowH = 0;
                        foreach (DataRow cRow in retH)
                        {
                            p = new pipeSelect();
                            rowW = double.Parse(cRow[clsPipe.cItpWidth].ToString());
                            rowH = double.Parse(cRow[clsPipe.cItpHeight].ToString());
                            // int.Parse throws here if a row's ID is not numeric, unlike the
                            // TryParse used for a single match.
                            p.ID = int.Parse(cRow[clsPipe.cDbtPipeID.ToString()].ToString());
                            p.descr = getPipeDescr(cRow[clsPipe.cItpPipeName].ToString(), cRow[clsPipe.cItpMaterial].ToString(), cRow[clsPipe.cItpProfileTyp].ToString(), rowW, rowH);
                            pDescr = p.descr;
                            xFrm.addEntry(p);
                        }
                        DialogResult x = xFrm.ShowDialog();
                        retVal = xFrm.selectedID;
                        pDescr = xFrm.selectedDescr;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Doubles each single quote, which is how a quote is written inside a DataTable filter
        /// string literal; for example O'Neil becomes O''Neil. null becomes an empty literal.
        /// </summary>
        static private string escapeFilterValue(string val)
        {
            if (val == null) return "";
            return val.Replace("'", "''");
        }
 
        /// <summary>
        /// Numbers are written with the invariant culture so the filter always gets a decimal
        /// point; for example width 1.5 gives "=1.5" even under a German culture. Values are
        /// compared for exact equality, so 200.0001 does not match 200.
        /// </summary>
        static private string getPipeSelectStringByValues(string bez, string material, string typ, double breite, double hoehe)
        {
            string retVal = clsPipe.cItpPipeName + "='" + escapeFilterValue(bez) + "' AND " + clsPipe.cItpProfileTyp + "='" + escapeFilterValue(typ) + "' AND " + clsPipe.cItpWidth + "=" + breite.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                                            " AND " + clsPipe.cItpHeight + "=" + hoehe.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND " + clsPipe.cItpMaterial + "='" + escapeFilterValue(material) + "'";
            // An empty name gives the same filter without the name clause, so the search matches
            // any manufacturer.
            if (bez == "")
            {
                retVal = clsPipe.cItpProfileTyp + "='" + escapeFilterValue(typ) + "' AND " + clsPipe.cItpWidth + "=" + breite.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                         " AND " + clsPipe.cItpHeight + "=" + hoehe.ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND " + clsPipe.cItpMaterial + "='" + escapeFilterValue(material) + "'";
            }
            return retVal;
        }

        /// <summary>
        /// Maps an elbow-name constant to its length column in the row for this pipe ID. An unknown
        /// name, a missing row or unparseable text gives 0.
        /// </summary>
        static public double getBowLength(string elbowName, int pipeID)
        {
            double retVal = 0;
            DataRow[] rows = getPipeValues(pipeID);
            if (rows.Length < 1) return 0;
            switch (elbowName)
            {
                case GarvotorCAD_CONSTANTS.cElbowInlet:
                    double.TryParse(rows[0][clsPipe.cDbtLengthBowInlet].ToString(), out retVal);
                    break;
                case GarvotorCAD_CONSTANTS.cElbowBulbInlet:
                    double.TryParse(rows[0][clsPipe.cDbtLengthBowBulbInlet].ToString(), out retVal);
                    break;
                case GarvotorCAD_CONSTANTS.cElbowCoax:
                    double.TryParse(rows[0][clsPipe.cDbtLengthBowCoax].ToString(), out retVal);
                    break;
                case GarvotorCAD_CONSTANTS.cElbowShaft:
                    double.TryParse(rows[0][clsPipe.cDbtLengthBowShaft].ToString(), out retVal);
                    break;
                case GarvotorCAD_CONSTANTS.cElbowPipe:
                    double.TryParse(rows[0][clsPipe.cDbtLengthBowPipe].ToString(), out retVal);
                    break;
            }
            return retVal;
        }
        static private string getPipeSelectStringByID(int pipeID)
        {
            return clsPipe.cDbtPipeID + "=" + pipeID.ToString();
        }
        /// <summary>
        /// Reads the construction length and the GS length from the first row with this ID. When no
        /// row exists, indexing rows[0] throws and both come back as 0.
        /// </summary>
        static public double getPipeConstrLength(int pipeID, out double lengthGS)
        {
            double retVal = 0;
            try
            {
                DataRow[] rows = getPipeValues(pipeID);
                double.TryParse( rows[0][clsPipe.cDbtLength].ToString(), out retVal);
                double.TryParse(rows[0][clsPipe.cDbtLengthGS].ToString(), out lengthGS);
            }
            catch
            {
                lengthGS = 0;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the first row with this ID, or null when there is none.
        /// </summary>
        static public DataRow getPipeValuesByID(int pipeID)
        {
            DataRow[] rows = getPipeValues(pipeID);
            if (rows.Length < 1) return null;
            return rows[0];
        }
        /// <summary>
        /// Returns null instead of throwing when Select fails, for example on a filter error.
        /// Callers therefore check for null before Length.
        /// </summary>
        static public DataRow[] getPipeValues(int pipeID)
        {
            try
            {
                return WeldeLin.Get().dtOptionsPipeList.Select(getPipeSelectStringByID(pipeID));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first matching row, or null when nothing matches.
        /// </summary>
        static public DataRow getPipeRowByValues(string bez, string material, string typ, double breite, double hoehe)
        {
            DataRow[] retH = getPipeRowsByValues(bez, material, typ, breite, hoehe);
            if (retH.Length > 0)
            {
                return retH[0];
            }
            return null;
        }

        /// <summary>
        /// Returns null when the filter built from the values makes Select throw.
        /// </summary>
        static public DataRow[] getPipeRowsByValues(string bez, string material, string typ, double breite, double hoehe)
        {
            try
            {
                return WeldeLin.Get().dtOptionsPipeList.Select(getPipeSelectStringByValues(bez, material, typ, breite, hoehe));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fills the outputs only when exactly one row has this ID, and returns that row's name
        /// column. Width and height come from the cDbt columns, while material, type and name come
        /// from the cItp columns. With zero or several rows, or a failed lookup, it returns "" and
        /// the outputs keep their empty or zero defaults.
        /// </summary>
        static public string GetDescrByID(int pipeID, out string type, out string material, out double height, out double width)
        {
            type = "";
            material = "";
            height = 0;
            width = 0;
            DataRow[] rows = getPipeValues(pipeID);
            if (rows != null)
            {
                if (rows.Length == 1)
                {
                    double.TryParse(rows[0][clsPipe.cDbtWidth].ToString(), out width);
                    double.TryParse(rows[0][clsPipe.cDbtHeight].ToString(), out height);
                    material = rows[0][clsPipe.cItpMaterial].ToString();
                    type = rows[0][clsPipe.cItpProfileTyp].ToString();
                    return rows[0][clsPipe.cItpPipeName].ToString();
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the area column only for exactly one matching row. It returns 0 for a missing,
        /// duplicate or unparseable value.
        /// </summary>
        static public double getPipeAreaFromTable(int pipeID)
        {
            double retVal = 0;
            DataRow[] rows = getPipeValues(pipeID);
            if (rows != null)
            {
                if (rows.Length == 1)
                {
                    double.TryParse(rows[0][clsPipe.cDbtArea].ToString(), out retVal);
                    return retVal;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Same rule as the area lookup: the wall thickness of a single matching row, or 0
        /// otherwise.
        /// </summary>
        static public double getPipeWallThickness(int pipeID)
        {
            double retVal = 0;
            DataRow[] rows = getPipeValues(pipeID);
            if (rows != null)
            {
                if (rows.Length == 1)
                {
                    double.TryParse(rows[0][clsPipe.cDbtWallThick].ToString(), out retVal);
                    return retVal;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Pushes catalogue values onto every pipe and connector by PipeID. An object with no row
        /// or with several rows is reported as an error. With clearFormerErrors false, earlier
        /// messages stay in the list and appear in the same dialog. With showMssg false, nothing is
        /// logged or shown.
        /// </summary>
        static public void RefreshPipeValues(bool clearFormerErrors = true, bool showMssg = true)
        {
            double valD;
            int nAIsReady = 0;
            string sval = "";
            string errDescr = " wurde in der Tabelle der Leitungen nicht gefunden oder ist nicht eindeutig!";
            if (clearFormerErrors)
                GARVOTOR_errorList._Instance.clearErrors();

            foreach(GarvotorHaltung cPipe in WeldeLin.Get().dictPipes.Values)
            {
                DataRow[] retH = getPipeValues(cPipe.PipeID);
                if (retH != null)
                {
                    if (retH.Length == 1)
                    {
                        nAIsReady++;

                        // A failed TryParse sets valD to 0, so a missing or unparseable thickness
                        // overwrites the object's value with 0.
                        double.TryParse(retH[0][clsPipe.cDbtWallThickKaempfer].ToString(), out valD);
                        cPipe.WandstaerkeKaempfer = valD;
                        double.TryParse(retH[0][clsPipe.cDbtWallThickSohle].ToString(), out valD);
                        cPipe.WandstaerkeSohle = valD;
                        double.TryParse(retH[0][clsPipe.cDbtWallThickScheitel].ToString(), out valD);
                        cPipe.WandstaerkeScheitel = valD;
                        sval = cPipe + " wird verwendet: ";

                        // The manufacturer is replaced by the catalogue row's name, which is the
                        // value resetID later groups and searches by.
                        cPipe.PipeManufactor = retH[0][clsPipe.cItpPipeName].ToString();
                        if (cPipe.PipeManufactor != string.Empty)
                        {
                            sval += " von " + cPipe.PipeManufactor;
                        }
                        if (showMssg)
                            GARVOTOR_errorList._Instance.addInfo(sval);
                    }
                    else
                    {
                        if(showMssg)
                        GARVOTOR_errorList._Instance.addError(cPipe.ToString() + errDescr);
                    }
                }
                else
                {
                    if (showMssg)
                        GARVOTOR_errorList._Instance.addError(cPipe.ToString() + errDescr);
                }
            }


            foreach (GarvotorHausanschluss cPipe in WeldeLin.Get().dictConnectors.Values)
            {
                DataRow[] retH = getPipeValues(cPipe.PipeID);
                if (retH != null)
                {
                    if (retH.Length == 1)
                    {
                        nAIsReady++;
                        // Connectors have a single wall thickness, read from the general
                        // wall-thickness column.
                        double.TryParse(retH[0][clsPipe.cDbtWallThick].ToString(), out valD);
                        cPipe.Wandstaerke = valD;
                        sval = cPipe + " wird verwendet: ";

                        cPipe.PipeManufactor = retH[0][clsPipe.cItpPipeName].ToString();
                        if (cPipe.PipeManufactor != string.Empty)
                        {
                            sval += " von " + cPipe.PipeManufactor;
                        }
                        if (showMssg)
                            GARVOTOR_errorList._Instance.addInfo(sval);
                    }
                    else
                    {
                        if (showMssg)
                            GARVOTOR_errorList._Instance.addError(cPipe + errDescr);
                    }
                }
                else
                {
                    if (showMssg)
                        GARVOTOR_errorList._Instance.addError(cPipe + errDescr);
                }
            }

            if (showMssg)
            {
                if (GARVOTOR_errorList._Instance.hasMessages)
                {
                    frmErrorMessg xfrm = new frmErrorMessg("Überprüfung der Kennwerte", "Folgende Leitungen mit gültiger Leitungsart wurden nicht gefunden bzw. sind nicht eindeutig!", true);
                    xfrm.SetCancelButtonInvisible();
                    DialogResult e = xfrm.ShowDialog();
                    GARVOTOR_errorList._Instance.clearErrors();
                }
             }
        }
    }

    /// <summary>
    /// One selectable catalogue row in the selection form. ToString returns descr, which is the
    /// text a list control shows for an object by default.
    /// </summary>
    public class pipeSelect
    {
        public int ID;
        public string descr = "";

        public pipeSelect()
        {
        }
        public override string ToString()
        {
            return descr;
        }
    }
    /// <summary>
    /// One group in resetID: koList holds the objects that share a key, newID receives the resolved
    /// or new catalogue ID, and the properties supply the values for a new entry from the first
    /// object.
    /// </summary>
    public class pipeSearch
    {
        public List<weldelinObjekt> koList = new List<weldelinObjekt>();
        public double height;
        public int newID;
        public string mat = "";
        public string manuFact = "";
        public string pType = "";
        public double width;

        public ProfilePipeTypes pT
        {
            get 
            {
                // An empty group, or a group that starts with a connector, reports a circular
                // profile.
                if (koList.Count == 0) return ProfilePipeTypes.Kreis;
                if (koList[0] is GarvotorHaltung)
                {
                    return ((GarvotorHaltung)koList[0]).profilTyp;
                }
                return ProfilePipeTypes.Kreis;
            }
        }
        public double wstKaempf
        {
            get
            {
                if (koList.Count == 0) return 0;
                if (koList[0] is GarvotorHaltung)
                {
                    return ((GarvotorHaltung)koList[0]).WandstaerkeKaempfer;
                }
                // A connector supplies its single Wandstaerke for all three wall positions, here
                // and in the two properties below.
                return ((GarvotorHausanschluss)koList[0]).Wandstaerke;
            }
        }
        public double wstSohle
        {
            get
            {
                if (koList.Count == 0) return 0;
                if (koList[0] is GarvotorHaltung)
                {
                    return ((GarvotorHaltung)koList[0]).WandstaerkeSohle;
                }
                return ((GarvotorHausanschluss)koList[0]).Wandstaerke;
            }
        }

        public double wstScheitel
        {
            get
            {
                if (koList.Count == 0) return 0;
                if (koList[0] is GarvotorHaltung)
                {
                    return ((GarvotorHaltung)koList[0]).WandstaerkeScheitel;
                }
                return ((GarvotorHausanschluss)koList[0]).Wandstaerke;
            }
        }
    }
}
