/*
 * Reads and rewrites three kinds of XML file: the active project file, the config file and the
 * macro recorder file of the active macro. Each method loads its file whole into an XmlDocument,
 * edits it in memory and saves it back to the same path, so an early return skips the save and
 * leaves the file untouched. Project file queries first ask hasInvalidStartElement whether paths
 * start at /dataroot/easyQP or directly at /easyQP. storeHorizonsToXML keeps the Height elements
 * of a measurement channel ordered by numeric HeightName, and storeFBPositionToXML builds or
 * renames FBPosition elements from a flat data list. The two recorder methods share
 * macroCommandCounter and macroDirection across calls, so whether a recorder command is accepted
 * depends on what earlier calls on the same instance stored.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Xml;
using BELVOLIO.Visualisierung;
using System;
using System.Reflection.Emit;

namespace BELVOLIO.Datenhaltung {
/// <summary>
/// storeHorizonsToXML und storeFBPositionToXML methods using XML-document
/// </summary>
public class XMLVerwaltung {

    /// <summary>
    /// Running ordinal for recorder commands. storeRecorderCommandToMacro raises it once for each
    /// call that passes the direction check, before the file is even loaded.
    /// deleteRecorderCommandInMacro does not lower it, so ordinals keep rising after a delete.
    /// </summary>
    private int macroCommandCounter;
    /// <summary>
    /// Form that supplies every path, file name, data set, selected axis and macro point list used
    /// below; it is fixed at construction.
    /// </summary>
    private Visualisierung.easyQP mainForm;
    /// <summary>
    /// Either "L-R" or "R-L" once storeRecorderCommandToMacro has decided a direction; it stays
    /// empty until then, and while it holds any other value that method rejects no point.
    /// </summary>
    private string macroDirection = "";
    /// <summary>
    /// Snapshot of the project directory taken at construction; the storing methods read
    /// ActProjectDirName from the form again each time, so a project switch after construction
    /// reaches them but not this field.
    /// </summary>
    private string projDir = "";
    /// <summary>
    /// Snapshot of the macro directory taken once at construction; both macro methods build their
    /// path from this value, so a later change of MacroDir on the form is not seen by this
    /// instance.
    /// </summary>
    private string macroDir = "";
    /// <summary>
    /// Starts as an empty DataSet and is replaced by the form's MainDataSet or CfgDataSet when
    /// storeHorizonsToXML or storeProjektFileNameToConfigXML runs.
    /// </summary>
    private DataSet ds = new DataSet();

    /// <summary>
    /// Only stores the form and captures the two directories; no file is opened here, so an invalid
    /// directory shows up only when a store method tries to load.
    /// </summary>
    public XMLVerwaltung(Visualisierung.easyQP mainForm) {
        this.mainForm = mainForm;
        projDir = this.mainForm.ActProjectDirName;
        // The macro directory comes through the static easyQP.Get() accessor, not through the
        // mainForm argument used on the line above.
        macroDir = Visualisierung.easyQP.Get().MacroDir;
    }

    #region public Variables 

    /// <summary>
    /// Setting it to n makes the next accepted recorder command get ordinal n+1, because the
    /// increment happens before the value is written.
    /// </summary>
    public int MacroCommandCounter {
        get { return macroCommandCounter; }
        set { macroCommandCounter = value; }
    }

    /// <summary>
    /// storeRecorderCommandToMacro compares this only against "R-L" and "L-R"; assigning anything
    /// else, including the empty string, turns off its one-direction check until a new direction is
    /// set.
    /// </summary>
    public string MacroDirection {
        get { return macroDirection; }
        set { macroDirection = value; }
    }

    #endregion

    #region public functions

    /// <summary>
    /// retrieve projects XML document version number
    /// </summary>
    /// <param name="xmlPath">XML-path to source retrieve version number</param>
    public string retrieveVersionNumber(string xmlPath) {

        // Stays "unknown" when any step below fails, because every exception inside the try is
        // swallowed.
        string retStr = "unknown";
        XmlDocument xmldoc = new XmlDocument();

        try {

            // The file is parsed here and parsed once more inside hasInvalidStartElement, which
            // decides the path layout from its own copy.
            xmldoc.Load(xmlPath);
            // The path string is passed to SelectNodes
            // unchanged.
            string xpath = "/dataroot/easyQP";

            // Files whose root element is easyQP with Axis children carry the version on the root
            // itself rather than under a dataroot wrapper.
            if (hasInvalidStartElement(xmlPath)) {
                xpath = "/easyQP";
            }

            // Only the first matching node is read. An empty node list or a missing easyQPversion
            // attribute makes this expression throw, which the catch turns into the "unknown"
            // result.
            retStr = xmldoc.SelectNodes(xpath)[0].Attributes["easyQPversion"].Value.ToString();

        } catch (Exception) { }

        return retStr;

    }

    /// <summary>
    /// Zahlenwerte in XML-Dataset richtig formatieren (nur einmalig nach neuen XML-Schema Änderung)
    /// </summary>
    /// <param name="changeColumn">Columname to be changed</param>
    /// <param name="projectName">XML - DataSet</param>
    public static void castStringToDoubleValues(ArrayList changeColumn, string projectName) {
        // Static and independent of any instance: it reads the file into its own DataSet, rewrites
        // the listed columns and writes the file back. Each changeColumn entry has the form
        // Table##Column and is split at the last "##", so "Axis##X" gives table "Axis" and column
        // "X", and "A##B##C" gives table "A##B" and column "C". An entry without "##" gives
        // position -1, and Substring(0, -1) then throws outside any try.
        DataSet ds = new DataSet();
        string tableName = "";
        string columName = "";
        try {

            // ReadXml infers tables and columns from the file itself; on any failure the details
            // are shown and the method returns before anything is written.
            XmlReadMode XMRD = ds.ReadXml(projectName);

        } catch (Exception ex) {
            // The text joins message, inner exception, the Data dictionary's ToString and the
            // failing method, each on its own line.
            System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + " " + ex.InnerException + Environment.NewLine + " "
                + ex.Data + Environment.NewLine + " " + ex.TargetSite);
            ds.Dispose();
            return;
        }

        //prüfen ob Spaltenname in changeColumnArray
        for (int j = 0; j < changeColumn.Count; j++) {

            string strWhole = changeColumn[j].ToString();

            // LastIndexOf is used so that a table name may itself contain "##"; only the final
            // separator marks where the column name starts.
            int pos = strWhole.LastIndexOf("##");
            tableName = changeColumn[j].ToString().Substring(0, pos);
            columName = changeColumn[j].ToString().Substring(pos + 2);

            // Tables that are not in the file are skipped silently, but a listed column missing
            // from an existing table makes the DataRow indexer throw an ArgumentException that is
            // not caught.
            if (ds.Tables.Contains(tableName)) {

                // Every dot in every row's value is replaced by a comma and the value is stored
                // back as a string, for example "12.50" becomes "12,50" and "1.000.5" becomes
                // "1,000,5"; a DBNull cell becomes "" through ToString.
                for (int i = 0; i < ds.Tables[tableName].Rows.Count; i++) {
                    //2. setze alle " ." gegen ","
                    ds.Tables[tableName].Rows[i][columName] = ds.Tables[tableName].Rows[i][columName].ToString().Replace(".", ",");

                }

            }
        }
        // The file is overwritten even when no listed table was found, in which case the data is
        // written back without changes.
        ds.WriteXml(projectName);
        ds.Dispose();
    }

    /// <summary>
    /// xml-Dokument hzonte speichern
    /// folgende XML-Dokumentstruckur:
    /// 302: Beispiel für Achsname im Messfall Ungerade 302
    /// 	value	 Horizont mm
    /// 	value	 Horizont mm
    ///
    /// hier z.B. axisNameH=302 statname=376870546576 horName=0
    /// </summary>
    /// <param name="axisNameH">Achsname auf der letzeres eingemessen wird</param>
    /// <param name="statName">statname</param>
    /// <param name="horName">horzontname</param>
    /// <param name="pArr">pointfarray mit X und Y Werten 1.Anschluss 2.Zwischen? 3.Zwischen? 4. Anschluss - oder die Axisnames und FB-Positionen</param>
    /// <param name="isAllowedReplace">Horzontname überschreiben</param>
    public void storeHorizonsToXML(string axisNameH, string statName, string horName, System.Drawing.PointF[] pArr, bool isAllowedReplace) {

        // The station name is rounded to two decimals so that it matches MeasChannel StatName
        // values stored in that form; "302" becomes "302.00", or "302,00" under a culture with a
        // decimal comma, since both Parse and Format use the current culture. A non-numeric value
        // throws a FormatException here, before any file is touched.
        statName = string.Format("{0:0.00}", double.Parse(statName));

        // From here on the shared ds field refers to the form's main data set; the edit below
        // works on a separately loaded XmlDocument.
        ds = this.mainForm.MainDataSet;

        // Bundles the arguments for the lookups below; the point array is the caller's array
        // itself, as arrays are reference types.
        CHorizons horObj = new CHorizons(axisNameH, statName, horName, pArr);

        XmlDocument xmlDoc = new XmlDocument();
        // The project file path is the project directory, the separator constant and the project
        // file name.
        string xmlFileName = this.mainForm.ActProjectDirName + Visualisierung.easyQP.SeperatorStrForFilePath + this.mainForm.ActProjectFileName;

        //1.xml-document mit xmlDataDokument laden
        try {

            // A file that cannot be loaded or parsed ends the method after the message box, so
            // nothing is saved.
            xmlDoc.Load(xmlFileName);

        } catch (Exception ex) {

            DialogResult result = MessageBox.Show("Error accessing XML file: " + ex.Message, "Console Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // The axis name is placed inside single quotes in the XPath, so it must not itself contain
        // a single quote or SelectNodes throws an XPathException.
        string selectXPath = "/dataroot/easyQP/Axis[@AxisName='" + horObj.axisName + "']";

        // Root-level layout: the same Axis query without the dataroot wrapper.
        if (hasInvalidStartElement(xmlFileName)) {
            selectXPath = "/easyQP/Axis[@AxisName='" + horObj.axisName + "']";
        }

        XmlNodeList xmlNodeListAxisNode = xmlDoc.SelectNodes(selectXPath);
                
        // Only the first Axis with this name is edited; with no match the else branch returns
        // without saving.
        if (xmlNodeListAxisNode.Count > 0) {
            // The formatted station name from above must match the stored StatName character for
            // character, so "302.00" does not match "302" or "302.0".
            XmlNodeList xmlNodeListMeasChanel = xmlNodeListAxisNode[0].SelectNodes("MeasChannel[@StatName='" + horObj.statName + "']");
 
            // When no channel matches, no branch adds anything, but the unchanged document is
            // still saved below.
            if (xmlNodeListMeasChanel.Count > 0) {
                // Heights come back in document order. The insertion logic assumes they are sorted
                // ascending by numeric HeightName and reads that value as Attributes[0], so
                // HeightName must be each Height's first attribute.
                XmlNodeList xmlNodeListHeight = xmlNodeListMeasChanel[0].SelectNodes("Height");
 
                // For two or more heights the loop walks adjacent pairs (i, i+1), and every case
                // breaks after one insertion, so at most one Height is added or replaced per call.
                // Tracing heights 10, 20, 30: horName 25 is placed at i=1 between 20 and 30, 35
                // goes after 30 at i=0, and 5 goes before 10 at i=0. If horName equals an existing
                // height and isAllowedReplace is false, no case matches and nothing changes.
                if (xmlNodeListHeight.Count > 1) {
                    for (int i = 0; i < xmlNodeListHeight.Count - 1; i++) {
                        XmlNode xmlNode = xmlNodeListHeight[i];
                        XmlNode xmlNodeAfter = xmlNodeListHeight[i + 1];
                        // node_T and node_B are the first and last heights; they are read again on
                        // each pass but do not change, because the loop breaks at the first edit.
                        XmlNode node_T = xmlNodeListHeight[0];
                        XmlNode node_B = xmlNodeListHeight[xmlNodeListHeight.Count - 1];

                        //1.Höhe_i vorhanden
                        if (float.Parse(horObj.horName) == float.Parse(xmlNode.Attributes[0].Value.ToString()) && isAllowedReplace == true) {
                            XmlNode xmlHeightNodeNew = xmlDoc.CreateElement("Height");
                            XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("HeightName");
                            xmlAttributeHeightName.Value = horObj.horName;
                            XmlAttribute xmlAttributeHeightNameNew = xmlHeightNodeNew.Attributes.Append(xmlAttributeHeightName);

                            // Inserting the new element before the old one and then removing the
                            // old one keeps the height at the same position; the old Point
                            // children go away with the removed element.
                            XmlNode node = xmlNodeListMeasChanel[0].InsertBefore(xmlHeightNodeNew, xmlNode);
                            XmlNode nodeRem = xmlNodeListMeasChanel[0].RemoveChild(xmlNode);

                            //absteigend count startet mit eins
                            float i2 = 1;
                            for (int j = 0; j < horObj.pointArr.Length; j++) {
                                XmlNode xmlPointNode1 = xmlDoc.CreateElement("Point");

                                XmlAttribute xmlAttributePointOrdinal1 = xmlDoc.CreateAttribute("Ordinal");
                                xmlAttributePointOrdinal1.Value = i2.ToString();
                                XmlAttributeCollection xmlAttributeCollectionPointOrdinal = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeOrdinal1 = xmlAttributeCollectionPointOrdinal.Append(xmlAttributePointOrdinal1);

                                XmlAttribute xmlAttributePointX1 = xmlDoc.CreateAttribute("X");
                                // X is rounded to two decimals through a current-culture round
                                // trip, for example 998.634 becomes "998.63", or "998,63" under a
                                // culture with a decimal comma.
                                xmlAttributePointX1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].X.ToString()));
                                XmlAttributeCollection xmlAttributeCollectionPointX = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeXValue1 = xmlAttributeCollectionPointX.Append(xmlAttributePointX1);

                                XmlAttribute xmlAttributePointY1 = xmlDoc.CreateAttribute("Y");
                                xmlAttributePointY1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].Y.ToString()));
                                XmlAttributeCollection xmlAttributeCollectionPointY = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeYValue1 = xmlAttributeCollectionPointY.Append(xmlAttributePointY1);

                                XmlNode xmlPointNode = xmlHeightNodeNew.AppendChild(xmlPointNode1);

                                i2++;
                            }
                            break;
                        }


                        //1.Höhe_bottom vorhanden
                        if (float.Parse(horObj.horName) == float.Parse(node_B.Attributes[0].Value.ToString()) && isAllowedReplace == true) {
                            XmlNode xmlHeightNodeNew = xmlDoc.CreateElement("Height");
                            XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("HeightName");
                            xmlAttributeHeightName.Value = horObj.horName;
                            XmlAttribute xmlAttributeHeightNameNew = xmlHeightNodeNew.Attributes.Append(xmlAttributeHeightName);

                            XmlNode node = xmlNodeListMeasChanel[0].InsertBefore(xmlHeightNodeNew, node_B);
                            xmlNodeListMeasChanel[0].RemoveChild(node_B);

                            //absteigend count startet mit eins
                            float i2 = 1;
                            for (int j = 0; j < horObj.pointArr.Length; j++) {
                                XmlNode xmlPointNode1 = xmlDoc.CreateElement("Point");

                                XmlAttribute xmlAttributePointOrdinal1 = xmlDoc.CreateAttribute("Ordinal");
                                xmlAttributePointOrdinal1.Value = i2.ToString();
                                XmlAttributeCollection xmlAttributeCollectionPointOrdinal = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeOrdinal1 = xmlAttributeCollectionPointOrdinal.Append(xmlAttributePointOrdinal1);

                                XmlAttribute xmlAttributePointX1 = xmlDoc.CreateAttribute("X");
                                xmlAttributePointX1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].X.ToString()));

                                XmlAttributeCollection xmlAttributeCollectionPointX = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeXValue1 = xmlAttributeCollectionPointX.Append(xmlAttributePointX1);

                                XmlAttribute xmlAttributePointY1 = xmlDoc.CreateAttribute("Y");
                                xmlAttributePointY1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].Y.ToString()));

                                XmlAttributeCollection xmlAttributeCollectionPointY = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeYValue1 = xmlAttributeCollectionPointY.Append(xmlAttributePointY1);

                                XmlNode xmlPointNode = xmlHeightNodeNew.AppendChild(xmlPointNode1);
                                i2++;
                            }
                            break;
                        }

                        //2. neue Höhe vor der Ersten(Top) Höhe einfügen...height is less than first height from top
                        if (float.Parse(horObj.horName) <  float.Parse(node_T.Attributes[0].Value.ToString())) {

                            //neue Höhe anlegen
                            XmlNode xmlHeightNodeNew = xmlDoc.CreateElement("Height");
                            XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("HeightName");
                            xmlAttributeHeightName.Value = horObj.horName;
                            XmlAttribute xmlAttributeHeightNameNew = xmlHeightNodeNew.Attributes.Append(xmlAttributeHeightName);

                            //neue vor der ersten Höhe einfügen
                            XmlNode node = xmlNodeListMeasChanel[0].InsertBefore(xmlHeightNodeNew, node_T);

                            //count starts with one not with 0
                            float i2 = 1;
                            for (int j = 0; j < horObj.pointArr.Length; j++) {
                                XmlNode xmlPointNode1 = xmlDoc.CreateElement("Point");

                                XmlAttribute xmlAttributePointOrdinal1 = xmlDoc.CreateAttribute("Ordinal");
                                xmlAttributePointOrdinal1.Value = i2.ToString();
                                XmlAttributeCollection xmlAttributeCollectionPointOrdinal = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeOrdinal1 = xmlAttributeCollectionPointOrdinal.Append(xmlAttributePointOrdinal1);

                                XmlAttribute xmlAttributePointX1 = xmlDoc.CreateAttribute("X");
                                xmlAttributePointX1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].X.ToString()));
                                XmlAttributeCollection xmlAttributeCollectionPointX = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeXValue1 = xmlAttributeCollectionPointX.Append(xmlAttributePointX1);

                                XmlAttribute xmlAttributePointY1 = xmlDoc.CreateAttribute("Y");
                                xmlAttributePointY1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].Y.ToString()));

                                XmlAttributeCollection xmlAttributeCollectionPointY = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeYValue1 = xmlAttributeCollectionPointY.Append(xmlAttributePointY1);

                                XmlNode xmlPointNode = xmlHeightNodeNew.AppendChild(xmlPointNode1);
                                i2++;
                            }
                            break;
                        }

                        //2-4.neue Höhe nach der Ersten einfügen...height between min(i) and i
                        if (float.Parse(horObj.horName) > float.Parse(xmlNode.Attributes[0].Value.ToString())) {
                            if (float.Parse(horObj.horName) < float.Parse(xmlNodeAfter.Attributes[0].Value.ToString())) {

                                //neue Höhe anlegen
                                XmlNode xmlHeightNodeNew = xmlDoc.CreateElement("Height");
                                XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("HeightName");
                                xmlAttributeHeightName.Value = horObj.horName;
                                XmlAttribute xmlAttributeHeightNameNew = xmlHeightNodeNew.Attributes.Append(xmlAttributeHeightName);

                                //neue hinter der Ersten Höhe einfügen
                                XmlNode node = xmlNodeListMeasChanel[0].InsertAfter(xmlHeightNodeNew, xmlNode);

                                //count starts with one not with 0
                                float i2 = 1;
                                for (int j = 0; j < horObj.pointArr.Length; j++) {
                                    XmlNode xmlPointNode1 = xmlDoc.CreateElement("Point");

                                    XmlAttribute xmlAttributePointOrdinal1 = xmlDoc.CreateAttribute("Ordinal");
                                    xmlAttributePointOrdinal1.Value = i2.ToString();
                                    XmlAttributeCollection xmlAttributeCollectionPointOrdinal = xmlPointNode1.Attributes;
                                    XmlAttribute xmlAttributeOrdinal1 = xmlAttributeCollectionPointOrdinal.Append(xmlAttributePointOrdinal1);

                                    XmlAttribute xmlAttributePointX1 = xmlDoc.CreateAttribute("X");
                                    xmlAttributePointX1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].X.ToString()));
                                    xmlPointNode1.Attributes.Append(xmlAttributePointX1);

                                    XmlAttribute xmlAttributePointY1 = xmlDoc.CreateAttribute("Y");
                                    xmlAttributePointY1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].Y.ToString()));
                                    xmlPointNode1.Attributes.Append(xmlAttributePointY1);
                                    XmlNode xmlPointNode = xmlHeightNodeNew.AppendChild(xmlPointNode1);

                                    i2++;
                                }
                                break;

                            }

                        }

                        //2.neue Höhe after last height from near bottom to bottom
                        if (float.Parse(horObj.horName) > float.Parse(node_B.Attributes[0].Value.ToString())) {

                            //neue Höhe anlegen
                            XmlNode xmlHeightNodeNew = xmlDoc.CreateElement("Height");
                            XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("HeightName");
                            xmlAttributeHeightName.Value = horObj.horName;
                            XmlAttribute xmlAttributeHeightNameNew = xmlHeightNodeNew.Attributes.Append(xmlAttributeHeightName);

                            //neue nach der letzten Höhe einfügen
                            XmlNode node = xmlNodeListMeasChanel[0].InsertAfter(xmlHeightNodeNew, node_B);

                            //count starts with one not with 0
                            float i2 = 1;
                            for (int j = 0; j < horObj.pointArr.Length; j++) {
                                XmlNode xmlPointNode1 = xmlDoc.CreateElement("Point");

                                XmlAttribute xmlAttributePointOrdinal1 = xmlDoc.CreateAttribute("Ordinal");
                                xmlAttributePointOrdinal1.Value = i2.ToString();
                                XmlAttributeCollection xmlAttributeCollectionPointOrdinal = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeOrdinal1 = xmlAttributeCollectionPointOrdinal.Append(xmlAttributePointOrdinal1);

                                XmlAttribute xmlAttributePointX1 = xmlDoc.CreateAttribute("X");
                                xmlAttributePointX1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].X.ToString()));
                                XmlAttributeCollection xmlAttributeCollectionPointX = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeXValue1 = xmlAttributeCollectionPointX.Append(xmlAttributePointX1);

                                XmlAttribute xmlAttributePointY1 = xmlDoc.CreateAttribute("Y");
                                xmlAttributePointY1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].Y.ToString()));
                                XmlAttributeCollection xmlAttributeCollectionPointY = xmlPointNode1.Attributes;
                                XmlAttribute xmlAttributeYValue1 = xmlAttributeCollectionPointY.Append(xmlAttributePointY1);

                                XmlNode xmlPointNode = xmlHeightNodeNew.AppendChild(xmlPointNode1);
                                i2++;
                            }
                            break;
                        }
                    }
                }//ende if

                else if (xmlNodeListHeight.Count == 0) {

                    //neue Höhe anlegen
                    XmlNode xmlHeightNodeNew = xmlDoc.CreateElement("Height");
                    XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("HeightName");
                    xmlAttributeHeightName.Value = horObj.horName;
                    XmlAttribute xmlAttributeHeightNameNew = xmlHeightNodeNew.Attributes.Append(xmlAttributeHeightName);

                    //anfügen
                    XmlNode node = xmlNodeListMeasChanel[0].AppendChild(xmlHeightNodeNew);

                    //count starts with one not with 0
                    float i2 = 1;
                    for (int j = 0; j < horObj.pointArr.Length; j++) {
                        XmlNode xmlPointNode1 = xmlDoc.CreateElement("Point");

                        XmlAttribute xmlAttributePointOrdinal1 = xmlDoc.CreateAttribute("Ordinal");
                        xmlAttributePointOrdinal1.Value = i2.ToString();
                        XmlAttributeCollection xmlAttributeCollectionPointOrdinal = xmlPointNode1.Attributes;
                        XmlAttribute xmlAttributeOrdinal1 = xmlAttributeCollectionPointOrdinal.Append(xmlAttributePointOrdinal1);

                        XmlAttribute xmlAttributePointX1 = xmlDoc.CreateAttribute("X");
                        xmlAttributePointX1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].X.ToString()));

                        XmlAttributeCollection xmlAttributeCollectionPointX = xmlPointNode1.Attributes;
                        XmlAttribute xmlAttributeXValue1 = xmlAttributeCollectionPointX.Append(xmlAttributePointX1);

                        XmlAttribute xmlAttributePointY1 = xmlDoc.CreateAttribute("Y");
                        xmlAttributePointY1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].Y.ToString()));

                        XmlAttributeCollection xmlAttributeCollectionPointY = xmlPointNode1.Attributes;
                        XmlAttribute xmlAttributeYValue1 = xmlAttributeCollectionPointY.Append(xmlAttributePointY1);

                        XmlNode xmlPointNode = xmlHeightNodeNew.AppendChild(xmlPointNode1);
                        i2++;
                    }
                }

                else if (xmlNodeListHeight.Count == 1) {
                    if (float.Parse(horObj.horName) < float.Parse(xmlNodeListHeight[0].Attributes[0].Value.ToString())) {

                        //neue Höhe anlegen
                        XmlNode xmlHeightNodeNew = xmlDoc.CreateElement("Height");
                        XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("HeightName");
                        xmlAttributeHeightName.Value = horObj.horName;
                        XmlAttribute xmlAttributeHeightNameNew = xmlHeightNodeNew.Attributes.Append(xmlAttributeHeightName);

                        //neue Höhe anlegen
                        XmlNode node = xmlNodeListMeasChanel[0].InsertBefore(xmlHeightNodeNew, xmlNodeListHeight[0]);

                        //count starts with one not with 0
                        float i2o = 1;
                        for (int j = 0; j < horObj.pointArr.Length; j++) {
                            XmlNode xmlPointNode1 = xmlDoc.CreateElement("Point");

                            XmlAttribute xmlAttributePointOrdinal1 = xmlDoc.CreateAttribute("Ordinal");
                            xmlAttributePointOrdinal1.Value = i2o.ToString();
                            XmlAttributeCollection xmlAttributeCollectionPointOrdinal = xmlPointNode1.Attributes;
                            XmlAttribute xmlAttributeOrdinal1 = xmlAttributeCollectionPointOrdinal.Append(xmlAttributePointOrdinal1);

                            XmlAttribute xmlAttributePointX1 = xmlDoc.CreateAttribute("X");
                            xmlAttributePointX1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].X.ToString()));

                            XmlAttributeCollection xmlAttributeCollectionPointX = xmlPointNode1.Attributes;
                            XmlAttribute xmlAttributeXValue1 = xmlAttributeCollectionPointX.Append(xmlAttributePointX1);

                            XmlAttribute xmlAttributePointY1 = xmlDoc.CreateAttribute("Y");
                            xmlAttributePointY1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].Y.ToString()));

                            XmlAttributeCollection xmlAttributeCollectionPointY = xmlPointNode1.Attributes;
                            XmlAttribute xmlAttributeYValue1 = xmlAttributeCollectionPointY.Append(xmlAttributePointY1);

                            XmlNode xmlPointNode = xmlHeightNodeNew.AppendChild(xmlPointNode1);
                            i2o++;
                        }
                    } else if (float.Parse(horObj.horName) > float.Parse(xmlNodeListHeight[0].Attributes[0].Value.ToString())) {

                        //neue Höhe anlegen
                        XmlNode xmlHeightNodeNew = xmlDoc.CreateElement("Height");
                        XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("HeightName");
                        xmlAttributeHeightName.Value = horObj.horName;
                        XmlAttribute xmlAttributeHeightNameNew = xmlHeightNodeNew.Attributes.Append(xmlAttributeHeightName);

                        //neue Höhe anlegen
                        XmlNode node = xmlNodeListMeasChanel[0].InsertAfter(xmlHeightNodeNew, xmlNodeListHeight[0]);

                        //count starts with one not with 0
                        float i2u = 1;
                        for (int j = 0; j < horObj.pointArr.Length; j++) {
                            XmlNode xmlPointNode1 = xmlDoc.CreateElement("Point");

                            XmlAttribute xmlAttributePointOrdinal1 = xmlDoc.CreateAttribute("Ordinal");
                            xmlAttributePointOrdinal1.Value = i2u.ToString();
                            XmlAttributeCollection xmlAttributeCollectionPointOrdinal = xmlPointNode1.Attributes;
                            XmlAttribute xmlAttributeOrdinal1 = xmlAttributeCollectionPointOrdinal.Append(xmlAttributePointOrdinal1);

                            XmlAttribute xmlAttributePointX1 = xmlDoc.CreateAttribute("X");
                            xmlAttributePointX1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].X.ToString()));
                            XmlAttributeCollection xmlAttributeCollectionPointX = xmlPointNode1.Attributes;
                            XmlAttribute xmlAttributeXValue1 = xmlAttributeCollectionPointX.Append(xmlAttributePointX1);

                            XmlAttribute xmlAttributePointY1 = xmlDoc.CreateAttribute("Y");
                            xmlAttributePointY1.Value = string.Format("{0:0.00}", double.Parse(horObj.pointArr[j].Y.ToString()));
                            XmlAttributeCollection xmlAttributeCollectionPointY = xmlPointNode1.Attributes;
                            XmlAttribute xmlAttributeYValue1 = xmlAttributeCollectionPointY.Append(xmlAttributePointY1);

                            XmlNode xmlPointNode = xmlHeightNodeNew.AppendChild(xmlPointNode1);
                            i2u++;
                        }
                    }

                } //ende else if
            } else {

                ArrayList al = new ArrayList();
                al.Add(statName);

                // When the axis node is absent, nothing is stored and the file stays as it was.
                // The list al is built but never used.
                return;
            }

        }

        // Saves the whole document back over the project file; this is also reached when the axis
        // exists but the channel does not.
        xmlDoc.Save(xmlFileName);
    }
    /// <summary>
    /// store active prjectFileName to Config-XML
    /// </summary>
    /// <param name="projektFileName">ActProjectFileName</param>
    public void storeProjektFileNameToConfigXML(string projektFileName) {
        // The config data set is kept in ds, while the attribute itself is changed in a separately
        // loaded copy of the config file.
        ds = this.mainForm.CfgDataSet;

        XmlDocument xmlDoc = new XmlDocument();

        // The config file name is fixed and joined with a literal "/" rather than the separator
        // constant used for project files.
        string xmlFileName = this.mainForm.ConfigDir + "/easyQP_config.xml";

        try {

            xmlDoc.Load(xmlFileName);

        } catch (Exception ex) {

            DialogResult result = MessageBox.Show("Error accessing XML file: " + ex.Message, "Console Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        string xpath = "/EasyQPConfigData/MeasProgParameter";

        XmlNodeList xmlNodeMeasProgP = xmlDoc.SelectNodes(xpath);

        // Only the first MeasProgParameter element is changed. If it lacks the ActProjectFileName
        // attribute, the indexer returns null and the assignment throws; if the element is
        // missing, the file is saved unchanged.
        if (xmlNodeMeasProgP.Count > 0) {
            xmlNodeMeasProgP[0].Attributes["ActProjectFileName"].Value = projektFileName;
        }

        xmlDoc.Save(xmlFileName);

    }
    /// <summary>
    /// FB-Positionen in XML-Dokument speichern
    /// <axisName>  / Achsname im Messfall / -> ActSelectedAxisName
    /// 	<FBposition FBPositionOrdinal="0" FBPositionName="Fußboden unter Zylinder" AxisName="302">
    /// 		<MeasChanel StatName="302" X="998.63" Y="10255.32" />
    /// 		<MeasChanel StatName="384" X="10253.51" Y="9561.91" />
    /// 	</FBposition>
    ///	</axisName>
    /// </summary>
    ///<param name="fbPositionOrdinal">Ordinalwert der FBPosition</param>
    ///<param name="fbPositionName">Fußbodenpostionsname</param>
    ///<param name="dataList">ArrayList mit Datensätzen, bestehend aus MeasFeatures und MeasChanel</param>
    ///<param name="fbPositionOrdinalOld">Ordinalwert der alten FBPosition, falls Änderung erfolgt</param>
    ///<param name="isEdit">Bearbeitung der Daten in FBPosition - FBPosGrid</param>
    public void storeFBPositionToXML(string fbPositionOrdinal, string fbPositionName, ArrayList dataList, string fbPositionOrdinalOld, bool isEdit) {

        // Creates, replaces or renames one FBPosition under the selected axis, then saves the
        // project file. dataList is read in groups of five, where index i+3 must be a boxed double
        // and i+4 an ArrayList of string arrays with at least 11 entries each; the first three
        // items of a group are not read. A count that is not a multiple of five makes the last
        // group's access at i+4 go out of range.
        XmlDocument xmlDoc = new XmlDocument();
        string xmlFileName = this.mainForm.ActProjectDirName + Visualisierung.easyQP.SeperatorStrForFilePath + this.mainForm.ActProjectFileName;

        //1.xml-document mit xmlDataDokument laden
        try {
            xmlDoc.Load(xmlFileName);
        } catch (Exception ex) {
            MessageBox.Show("Error accessing XML file: " + ex.Message, "Console Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
                
        //hole alte FBPosition des Axis - zum ersetzen vorher löschen
        string selectXPath = "/dataroot/easyQP/Axis[@AxisName='" + this.mainForm.ActSelectedAxisName + "']//FBPosition[@FBPositionOrdinal='" + fbPositionOrdinal + "']";
        // This single "/" only finds FBPosition elements that are direct children of Axis, not
        // those inside its easyQP child.
        string selectXPathOld = "/dataroot/easyQP/Axis[@AxisName='" + this.mainForm.ActSelectedAxisName + "']/FBPosition[@FBPositionOrdinal='" + fbPositionOrdinalOld + "']";
        string selectXPathAxisNode = "/dataroot/easyQP/Axis[@AxisName='" + this.mainForm.ActSelectedAxisName + "']";
        // Path of the easyQP container under the axis that receives newly built FBPosition
        // elements.
        string selectXPathEasyQP = "/dataroot/easyQP/Axis[@AxisName='" + this.mainForm.ActSelectedAxisName + "']/easyQP";

        // Root-level layout: all four paths lose the dataroot prefix and are otherwise unchanged.
        if (hasInvalidStartElement(xmlFileName)) {
            selectXPath = "/easyQP/Axis[@AxisName='" + this.mainForm.ActSelectedAxisName + "']//FBPosition[@FBPositionOrdinal='" + fbPositionOrdinal + "']";
            selectXPathOld = "/easyQP/Axis[@AxisName='" + this.mainForm.ActSelectedAxisName + "']/FBPosition[@FBPositionOrdinal='" + fbPositionOrdinalOld + "']";
            selectXPathAxisNode = "/easyQP/Axis[@AxisName='" + this.mainForm.ActSelectedAxisName + "']";
            selectXPathEasyQP = "/easyQP/Axis[@AxisName='" + this.mainForm.ActSelectedAxisName + "']/easyQP";
        }
        
        XmlNodeList xmlNodeList = xmlDoc.SelectNodes(selectXPath);
        XmlNodeList xmlNodeListOld = xmlDoc.SelectNodes(selectXPathOld);

        //hole /Axis
        XmlNodeList xmlNodeListAxisNode = xmlDoc.SelectNodes(selectXPathAxisNode);

        // Edit mode only renames the found element by rewriting its ordinal and name; dataList is
        // ignored and the channels stay as they are. If the old element is not found, edit mode
        // falls through to the build path below.
        if (isEdit == true && xmlNodeListOld.Count > 0) {
            XmlNode xmlNodeTemp = xmlNodeListOld[0];
            xmlNodeTemp.Attributes["FBPositionOrdinal"].Value = fbPositionOrdinal;
            xmlNodeTemp.Attributes["FBPositionName"].Value = fbPositionName;
        } else {
            // Creates the easyQP container on first use. If the selected axis itself does not
            // exist, the node at index 0 is null and this line throws.
            if (xmlDoc.SelectNodes(selectXPathEasyQP).Count == 0) {
                XmlNode xmlNodeEasyQP = xmlNodeListAxisNode[0].AppendChild(xmlDoc.CreateElement("easyQP"));
            }

            XmlNodeList xmlNodeListEasyQPNew = xmlDoc.SelectNodes(selectXPathEasyQP);
            XmlNode xmlNode;

            //existiert FBPosition schon?
            if (xmlNodeList.Count > 0) {
                xmlNode = xmlDoc.CreateElement("FBPosition");
                XmlAttribute xmlAttributeOrdinal = xmlDoc.CreateAttribute("FBPositionOrdinal");
                xmlAttributeOrdinal.Value = fbPositionOrdinal;
                XmlAttributeCollection xmlAttributeCollectionOrdinal = xmlNode.Attributes;
                XmlAttribute xmlAttributeOrdinalValue = xmlAttributeCollectionOrdinal.Append(xmlAttributeOrdinal);

                XmlAttribute xmlAttributeName = xmlDoc.CreateAttribute("FBPositionName");
                xmlAttributeName.Value = fbPositionName;
                XmlAttributeCollection xmlAttributeCollectionName = xmlNode.Attributes;
                XmlAttribute xmlAttributeNameValue = xmlAttributeCollectionName.Append(xmlAttributeName);

                XmlAttribute xmlAttributeAxisName = xmlDoc.CreateAttribute("AxisName");
                xmlAttributeAxisName.Value = this.mainForm.ActSelectedAxisName;
                XmlAttributeCollection xmlAttributeCollectionAxisName = xmlNode.Attributes;
                XmlAttribute xmlAttributeAxisNameValue = xmlAttributeCollectionAxisName.Append(xmlAttributeAxisName);

                //FBPosition-Nodes entfernen
                xmlNodeList[0].RemoveAll();

                //vorhandene FBPosition überschreiben
                XmlNode node = xmlNodeList[0].ParentNode.ReplaceChild(xmlNode, xmlNodeList[0]);
            }

            else {

                xmlNode = xmlDoc.CreateElement("FBPosition");
                XmlAttribute xmlAttributeOrdinaln = xmlDoc.CreateAttribute("FBPositionOrdinal");
                xmlAttributeOrdinaln.Value = fbPositionOrdinal;
                XmlAttributeCollection xmlAttributeCollectionOrdinaln = xmlNode.Attributes;
                XmlAttribute xmlAttributeOrdinalValuen = xmlAttributeCollectionOrdinaln.Append(xmlAttributeOrdinaln);

                XmlAttribute xmlAttributeNamen = xmlDoc.CreateAttribute("FBPositionName");
                xmlAttributeNamen.Value = fbPositionName;
                XmlAttributeCollection xmlAttributeCollectionNamen = xmlNode.Attributes;
                XmlAttribute xmlAttributeNameValuen = xmlAttributeCollectionNamen.Append(xmlAttributeNamen);

                XmlAttribute xmlAttributeAxisNamen = xmlDoc.CreateAttribute("AxisName");
                xmlAttributeAxisNamen.Value = this.mainForm.ActSelectedAxisName;
                XmlAttributeCollection xmlAttributeCollectionAxisNamen = xmlNode.Attributes;
                XmlAttribute xmlAttributeAxisNameValuen = xmlAttributeCollectionAxisNamen.Append(xmlAttributeAxisNamen);
            }

            //MeasChanel The Axis/MeasChanel/Height(Höhe)/Punkt DataList //5 elements in one ArrayList
            for (int i = 0; i < dataList.Count; i = i + 5) {
                //Matrix die an MeasChanels weitergegeben worden ist (1. und 2. Element) - Höhe bzw. Punkte
                ArrayList msMatrix = (ArrayList)dataList[i + 4];

                XmlNode xmlMBs = xmlDoc.CreateElement("MeasChanel");

                // The unboxing cast requires a boxed double; a boxed int or string throws
                // InvalidCastException. A nonzero value means the channel gets one Height per row,
                // while zero gives only the channel attributes.
                if ((double)dataList[i + 3] != 0) {

                    //jeder MeasChanel hat X1-n HeightName Nodes
                    for (int j = 0; j < msMatrix.Count; j++) {
                        string[] matStr = (string[])msMatrix[j];
                        // The channel attributes come from the first row only: StatName from entry
                        // 1, X from entry 4, and Y is always written empty.
                        if (j == 0) {
                            //AxesName=""
                            XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("StatName");
                            xmlAttributeHeightName.Value = matStr[1].ToString();
                            XmlAttributeCollection xmlAttributeCollectionHeightName = xmlMBs.Attributes;
                            XmlAttribute xmlAttributeHeightNameValue = xmlAttributeCollectionHeightName.Append(xmlAttributeHeightName);
                            //X=""
                            XmlAttribute xmlAttributeHeightColectionX = xmlDoc.CreateAttribute("X");
                            xmlAttributeHeightColectionX.Value = matStr[4].ToString();
                            XmlAttributeCollection xmlAttributeCollectionHeightCollectionX = xmlMBs.Attributes;
                            XmlAttribute xmlAttributeHeightNameValueX = xmlAttributeCollectionHeightCollectionX.Append(xmlAttributeHeightColectionX);
                            //Y=""
                            XmlAttribute xmlAttributeHeightCollectionY = xmlDoc.CreateAttribute("Y");
                            xmlAttributeHeightCollectionY.Value = "";
                            XmlAttributeCollection xmlAttributeCollectionHeightCollectionY = xmlMBs.Attributes;
                            XmlAttribute xmlAttributeCollectionHeightValueY = xmlAttributeCollectionHeightCollectionY.Append(xmlAttributeHeightCollectionY);
                        }

                        // Each row becomes one Height holding entries 2 and 5 to 10, so a row with
                        // fewer than 11 entries throws IndexOutOfRangeException.
                        XmlNode xmlHNs = xmlDoc.CreateElement("Height");

                        XmlAttribute xmlAttributeHValue = xmlDoc.CreateAttribute("HeightName");
                        xmlAttributeHValue.Value = matStr[2].ToString();
                        XmlAttributeCollection xmlAttributeCollectionHValue = xmlHNs.Attributes;
                        XmlAttribute xmlAttributeHName = xmlAttributeCollectionHValue.Append(xmlAttributeHValue);

                        XmlAttribute xmlAttributeHMF = xmlDoc.CreateAttribute("MessFehler");
                        xmlAttributeHMF.Value = matStr[5].ToString();
                        XmlAttributeCollection xmlAttributeCollectionHMF = xmlHNs.Attributes;
                        XmlAttribute xmlAttributeHNameMF = xmlAttributeCollectionHMF.Append(xmlAttributeHMF);

                        XmlAttribute xmlAttributeHValueX = xmlDoc.CreateAttribute("X");
                        xmlAttributeHValueX.Value = matStr[6].ToString();
                        XmlAttributeCollection xmlAttributeCollectionHValueX = xmlHNs.Attributes;
                        XmlAttribute xmlAttributeHNameX = xmlAttributeCollectionHValueX.Append(xmlAttributeHValueX);

                        XmlAttribute xmlAttributeHValueY = xmlDoc.CreateAttribute("Y");
                        xmlAttributeHValueY.Value = matStr[7].ToString();
                        XmlAttributeCollection xmlAttributeCollectionHValueY = xmlHNs.Attributes;
                        XmlAttribute xmlAttributeHNameY = xmlAttributeCollectionHValueY.Append(xmlAttributeHValueY);

                        XmlAttribute xmlAttributeHValueSD = xmlDoc.CreateAttribute("SD");
                        xmlAttributeHValueSD.Value = matStr[8].ToString();
                        XmlAttributeCollection xmlAttributeCollectionHValueSD = xmlHNs.Attributes;
                        XmlAttribute xmlAttributeHNameSD = xmlAttributeCollectionHValueSD.Append(xmlAttributeHValueSD);

                        XmlAttribute xmlAttributeHValueh = xmlDoc.CreateAttribute("h");
                        xmlAttributeHValueh.Value = matStr[9].ToString();
                        XmlAttributeCollection xmlAttributeCollectionHValueh = xmlHNs.Attributes;
                        XmlAttribute xmlAttributeHNameH = xmlAttributeCollectionHValueh.Append(xmlAttributeHValueh);

                        XmlAttribute xmlAttributeHValueVar = xmlDoc.CreateAttribute("Var");
                        xmlAttributeHValueVar.Value = matStr[10].ToString();
                        XmlAttributeCollection xmlAttributeCollectionHValueVar = xmlHNs.Attributes;
                        XmlAttribute xmlAttributeHNameVar = xmlAttributeCollectionHValueVar.Append(xmlAttributeHValueVar);

                        XmlNode node2 = xmlMBs.AppendChild(xmlHNs);
                    }

                } else {

                    //nur die MeasChanel-Attribute, keine HeightName Nodes
                    string[] matStr = (string[])msMatrix[0];

                    //{StatName, X, Y}
                    XmlAttribute xmlAttributeHeightName = xmlDoc.CreateAttribute("StatName");
                    xmlAttributeHeightName.Value = matStr[1].ToString();
                    XmlAttributeCollection xmlAttributeCollectionHeightName = xmlMBs.Attributes;
                    XmlAttribute xmlAttributeHeightNameValue = xmlAttributeCollectionHeightName.Append(xmlAttributeHeightName);

                    XmlAttribute xmlAttributeHeightCollectionX = xmlDoc.CreateAttribute("X");
                    xmlAttributeHeightCollectionX.Value = matStr[4].ToString();
                    XmlAttribute xmlAttributeHeightNameValueX = xmlAttributeCollectionHeightName.Append(xmlAttributeHeightCollectionX);

                    XmlAttribute xmlAttributeHeightCollectionY = xmlDoc.CreateAttribute("Y");
                    xmlAttributeHeightCollectionY.Value = "";
                    XmlAttributeCollection xmlAttributeCollectionHeightCollectionY = xmlMBs.Attributes;
                    xmlAttributeCollectionHeightCollectionY.Append(xmlAttributeHeightCollectionY);
                }
                // If appending fails, the exception is caught and only its message is kept in a
                // local variable; that channel is dropped and the loop continues with the next
                // group.
                try {
                    xmlNode.AppendChild(xmlMBs);
                } catch (Exception ex) {
                    string strErrMsg = ex.Message;
                }

            }

            // Attaches the element to the first Axis/easyQP. A node that ReplaceChild already
            // placed in the tree is moved, because AppendChild first detaches a node from its
            // current parent, so the finished element always ends up in the container.
            xmlDoc.SelectNodes(selectXPathEasyQP).Item(0).AppendChild(xmlNode);
        }

        // Reached by both the edit and the build path; only a failed load returns without saving.
        xmlDoc.Save(xmlFileName);
    }
    /// <summary>
    ///  has XMLDoc an invalid XML-Nodestart? - node name is one level higher
    /// </summary>
    public bool hasInvalidStartElement(string fileName) {
        // Re-reads the file on every call and reports whether its root is easyQP with Axis
        // children rather than a dataroot wrapper. A file that cannot be loaded also yields true,
        // so callers then fall back to the /easyQP paths.
        XmlDocument xmlDoc = new XmlDocument();
        string xmlFileName = fileName;

        //1.xml-document mit xmlDataDokument laden
        try {

            xmlDoc.Load(xmlFileName);

        } catch (Exception) {
            return true;
        }

        string selectXPath = "/easyQP/Axis";

        // One Axis directly under a root easyQP is enough; a root easyQP without Axis children
        // yields false, and callers then use the /dataroot paths.
        if (xmlDoc.SelectNodes(selectXPath).Count > 0) {
            return true;
        }

        return false;
    }
    /// <summary>
    /// delete Node in XML-Macrofile
    /// </summary>
    public void deleteRecorderCommandInMacro() {

        // The macro path is the macro directory, a separator constant, the active macro name and
        // ".xml"; a load failure shows a message and returns without saving.
        XmlDocument xmlDoc = new XmlDocument();
        string xmlFileName = this.macroDir + Visualisierung.easyQP.SeperatorStrFilePath + this.mainForm.ActMacroName + ".xml";

        try {
            xmlDoc.Load(xmlFileName);
        } catch (Exception ex) {
            DialogResult result = MessageBox.Show("Error accessing XML file: " + ex.Message, "Console Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        string selectXPath = "/recorderData/recorderDataSource";
        XmlNodeList xmlNodeMeasProgP = xmlDoc.SelectNodes(selectXPath);


        // Works only on the first recorderDataSource; if that element is missing, the index 0
        // lookup gives no node and this line throws.
        XmlNodeList xmlNodeMConsole = xmlNodeMeasProgP[0].SelectNodes("recorderDataConsole");
        // Targets the last recorderDataConsole, which is the most recently appended command. With
        // no such element the index is -1, no node is found and the call throws.
        xmlNodeMConsole[xmlNodeMConsole.Count - 1].RemoveAll();

        // Detaches the emptied element from its parent, so only the most recent command
        // disappears; recorderDataXY entries and older commands stay.
        XmlNode removedChild =  xmlNodeMConsole[xmlNodeMConsole.Count - 1].ParentNode.RemoveChild(xmlNodeMConsole[xmlNodeMConsole.Count - 1]);
        xmlNodeMConsole = xmlNodeMeasProgP[0].SelectNodes("recorderDataConsole");

        xmlDoc.Save(xmlFileName);


    }

    /// <summary>
    /// MacroCommand mit eventuellen Kommandosätzen im Macrodir unter pMacro speichern
    /// </summary>
    /// <param name="macroCommandItems">items to store in macrofile</param>
    /// <param name="isCommand">is macroCommand with commandvalues or ref to camera-cross</param>
    ///<param name="newPoint">new point</param>
    public bool storeRecorderCommandToMacro(Object[] macroCommandItems, bool isCommand, PointF newPoint) {

        // For commands the direction check runs in three stages, and each later stage only runs if
        // no earlier one set a direction. Non-command calls skip all checks. The method only reads
        // AllMacroPoints and never adds newPoint to it.
        bool isDirectionSet = false;

        if (isCommand == true) {
            // With one recorded point the direction is taken from it: first X 100 and new X 150
            // give "R-L", while a new X of 100 or less gives "L-R".
            if (this.mainForm.AllMacroPoints.Count == 1) {
                if (((PointF)this.mainForm.AllMacroPoints[0]).X < newPoint.X) {
                    macroDirection = "R-L";
                } else {
                    macroDirection = "L-R";
                }
                isDirectionSet = true;
            }
        }

        if (isCommand == true && isDirectionSet == false) {
            // With two points, an "XY" command takes its direction from item 3, and anything other
            // than "L-R" counts as "R-L".
            if (this.mainForm.AllMacroPoints.Count == 2) {
                if (macroCommandItems[0].ToString() == "XY") {
                    if (macroCommandItems[3].ToString() == "L-R") {
                        macroDirection = "L-R";
                    } else {
                        macroDirection = "R-L";
                    }
                    isDirectionSet = true;
                }
            }
        }
        if (isCommand == true && isDirectionSet == false) {

            // With more than one point, a move toward smaller X than the last point is refused
            // under "R-L". For example, points 100, 150, 200 and new X 180 are rejected because
            // 180 < 200.
            if (this.mainForm.AllMacroPoints.Count > 1) {
                if (newPoint.X < ((PointF)this.mainForm.AllMacroPoints[this.mainForm.AllMacroPoints.Count - 1]).X) {

                    if (macroDirection == "R-L") {
                        MessageBox.Show("Es darf sich nur in eine Richtung Bewegt werden\nx-Achsenwert:" + newPoint.X.ToString() +
                        "; y-Achsenwert:" + newPoint.Y.ToString() + " \nspeichern nicht möglich!");
                        return false;
                    }

                }
                // Under "L-R", any X beyond the first point is refused; with points 300, 250, a
                // new X of 280 passes, but 320 is rejected because 320 > 300.
                if (newPoint.X > ((PointF)this.mainForm.AllMacroPoints[0]).X) {
                    if (macroDirection == "L-R") {
                        DialogResult result = MessageBox.Show("Es darf sich nur in eine Richtung Bewegt werden\nx-Achsenwert:" + newPoint.X.ToString() +
                        "; y-Achsenwert:" + newPoint.Y.ToString() + "\nspeichern nicht möglich [L->R]!");

                        return false;

                    }
                }
            }
        }

        // Raised before the file is loaded, so a failed load still uses up an ordinal; XY-point
        // calls raise it too, although they write no ordinal.
        macroCommandCounter++;

        XmlDocument xmlDoc = new XmlDocument();
        string xmlFileName = this.macroDir + Visualisierung.easyQP.SeperatorStrFilePath + this.mainForm.ActMacroName + ".xml";

        try {
            xmlDoc.Load(xmlFileName);
        } catch (Exception ex) {
            MessageBox.Show("Error accessing XML file: " + ex.Message, "Console Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        string selectXPath = "/recorderData/recorderDataSource";
        // Entries are appended to the first recorderDataSource; if it is missing, the index 0
        // lookup gives no node and the append throws.
        XmlNodeList xmlNodeMeasProgP = xmlDoc.SelectNodes(selectXPath);

        // /recorderDataSource/recorderDataConsole
        if (isCommand == true) {
            // A command entry carries the ordinal and items 0 and 1 as attributes, then one data
            // child per group of four items starting at index 2. The item count minus two must be
            // a multiple of four: 10 items give two data elements, while 8 items make the second
            // group read index 8 and throw.
            XmlNode xmlNode = xmlDoc.CreateElement("recorderDataConsole");
            XmlAttribute xmlAttributeOrdinal = xmlDoc.CreateAttribute("ordinal");
            xmlAttributeOrdinal.Value = macroCommandCounter.ToString();
            XmlAttributeCollection xmlAttributeCollectionOrdinal = xmlNode.Attributes;
            XmlAttribute xmlAttributeOrdinalValue = xmlAttributeCollectionOrdinal.Append(xmlAttributeOrdinal);

            XmlAttribute xmlAttributeXOT = xmlDoc.CreateAttribute("XOrTr");
            xmlAttributeXOT.Value = macroCommandItems[0].ToString();
            XmlAttributeCollection xmlAttributeCollectionXOT = xmlNode.Attributes;
            XmlAttribute xmlAttributeXOTValue = xmlAttributeCollectionXOT.Append(xmlAttributeXOT);

            XmlAttribute xmlAttributeYTO = xmlDoc.CreateAttribute("YTTime");
            xmlAttributeYTO.Value = macroCommandItems[1].ToString();
            XmlAttributeCollection xmlAttributeCollectionYTO = xmlNode.Attributes;
            XmlAttribute xmlAttributeYTOValue = xmlAttributeCollectionYTO.Append(xmlAttributeYTO);

            XmlNode node = xmlNodeMeasProgP[0].AppendChild(xmlNode);

            // Each group of four fills ZmY0, ZmY19, YOr and YBlt in that order from consecutive
            // items.
            for (int i = 2; i < macroCommandItems.Length; i = i + 4) {
                XmlNode xmlNodeData = xmlDoc.CreateElement("data");

                XmlAttribute xmlAttributeZmY0 = xmlDoc.CreateAttribute("ZmY0");
                xmlAttributeZmY0.Value = macroCommandItems[i].ToString();
                XmlAttributeCollection xmlAttributeCollectionZmY0 = xmlNodeData.Attributes;
                XmlAttribute xmlAttributeZmY0Value = xmlAttributeCollectionZmY0.Append(xmlAttributeZmY0);

                XmlAttribute xmlAttributeZmY13 = xmlDoc.CreateAttribute("ZmY19");
                xmlAttributeZmY13.Value = macroCommandItems[i + 1].ToString();
                XmlAttributeCollection xmlAttributeCollectionZmY13 = xmlNodeData.Attributes;
                XmlAttribute xmlAttributeZmY13Value = xmlAttributeCollectionZmY13.Append(xmlAttributeZmY13);

                XmlAttribute xmlAttributeYOr = xmlDoc.CreateAttribute("YOr");
                xmlAttributeYOr.Value = macroCommandItems[i + 2].ToString();
                XmlAttributeCollection xmlAttributeCollectionYOr = xmlNodeData.Attributes;
                XmlAttribute xmlAttributeYOrValue = xmlAttributeCollectionYOr.Append(xmlAttributeYOr);

                XmlAttribute xmlAttributeYBlt = xmlDoc.CreateAttribute("YBlt");
                xmlAttributeYBlt.Value = macroCommandItems[i + 3].ToString();
                XmlAttributeCollection xmlAttributeCollectionYBlt = xmlNodeData.Attributes;
                XmlAttribute xmlAttributeYBltValue = xmlAttributeCollectionYBlt.Append(xmlAttributeYBlt);

                XmlNode node2 = node.AppendChild(xmlNodeData);
            }
        } else {
            // Every item must be a boxed PointF or the unboxing throws. Each becomes a
            // recorderDataXY without an ordinal, written with current-culture number formatting.
            for (int j = 0; j < macroCommandItems.Length; j++) {
                PointF p = (PointF)macroCommandItems[j];

                XmlNode xmlNodexye = xmlDoc.CreateElement("recorderDataXY");

                XmlAttribute xmlAttributeX = xmlDoc.CreateAttribute("x");
                xmlAttributeX.Value = p.X.ToString();
                XmlAttributeCollection xmlAttributeCollectionX = xmlNodexye.Attributes;
                XmlAttribute xmlAttributeXValue = xmlAttributeCollectionX.Append(xmlAttributeX);

                XmlAttribute xmlAttributeY = xmlDoc.CreateAttribute("y");
                xmlAttributeY.Value = p.Y.ToString();
                XmlAttributeCollection xmlAttributeCollectionY = xmlNodexye.Attributes;
                XmlAttribute xmlAttributeYValue = xmlAttributeCollectionY.Append(xmlAttributeY);

                XmlNode node = xmlNodeMeasProgP[0].AppendChild(xmlNodexye);
            }
        }
        // True means the entry is saved; false comes only from a refused direction or a failed
        // load.
        xmlDoc.Save(xmlFileName);
        return true;
    }
    #endregion

    #region private Structs 
    /// <summary>
    /// Horizonte Duplex-Struct with statname (axis) and horname (mesfeature)
    /// </summary>
    private struct CHorizons {
        /// <summary>
        /// Holds one call's arguments inside storeHorizonsToXML; statName already has the
        /// two-decimal form by the time it is stored here.
        /// </summary>
        public string statName;
        public string horName;
        public string axisName;
        /// <summary>
        /// The same array the caller passed in, since assigning an array copies only the reference;
        /// changes the caller makes to it are visible here.
        /// </summary>
        public PointF[] pointArr;

        /// <summary>
        /// A plain field copy with no checks; a null point array only fails later, when the points
        /// are written.
        /// </summary>
        public CHorizons(string axisName, string statName, string horName, PointF[] pArr) {
            this.axisName = axisName;
            this.statName = statName;
            this.horName = horName;
            pointArr = pArr;
        }
    }

    #endregion


}

}
