/*
 * Imports ISYBAU sewer data from XML into the drawing's sewer network through one lazily created
 * shared instance. importISYBAU_H_XML reads house connection lines into connection objects, then
 * createConn attaches each one to its pipe. AnalyzeIsybauFile checks the master data in advance:
 * it counts objects, edges and missing materials, flags duplicate IDs, and can ask whether manhole
 * covers should be reset. TryCreateSewerFromIsybau loads the file and hands it to ProcessXmlFile.
 * All of these methods share the GARVOTOR_errorList singleton, and the material fields set by the
 * dialog persist on the instance between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using solsaBex;
using solvino;
using solvino.drareTra;
using fennoNor;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors.Controls;
using System.Xml;
using WeldeLin;
using DevExpress.XtraLayout;

namespace WeldeLin
{
    public sealed partial class clsIsybauXML
    {
        #region Singleton

        private XNamespace xmlns;
        private XElement rootNode;
        private XElement facilityElement;

        /// <summary>
        /// The single shared instance. It is created on the first read of _Instance, and the
        /// private constructor stops any other code from creating a second one. Because of this,
        /// fields such as matMW and typeChangeCounter keep their values from one import call to the
        /// next.
        /// </summary>
        private static clsIsybauXML instance;
        private clsIsybauXML() { }
        public static clsIsybauXML _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new clsIsybauXML();
                }
                return instance;
            }
        }
        #endregion Singleton

        #region Declarations
        /// <summary>
        /// These are local XML element names and fixed values. The master-data lookups below put
        /// nameSpace in front of them, so an element with the same local name in another namespace
        /// does not match.
        /// </summary>
        private const string VERSION_IDENTFIER = "Version";
        private const string KOLLEKTIVE_IDENTIFIER = "Datenkollektive";
        private const string STAMMDATEN_IDENTIFIER = "Stammdatenkollektiv";
        /// <summary>
        /// The namespace that qualifies every element name the analysis and geometry helpers
        /// compare against, for example nameSpace + PUNKT_IDENTIFIER in HasCenteredManhole.
        /// </summary>
        private static XNamespace nameSpace = "{Namensraum}";

        private const string ANLAGE_IDENTIFIER = "AbwassertechnischeAnlage";
        // ObjektId of the KnotOberflaeche points, as PointAttribSewers names them
        private const string SEWERAGE_KCHCOVER_GOK = "GOK";
        private const string SEWERAGE_KCHCOVER_SBD = "SBD";
        private const string SEWERAGE_KCHCOVER_DMP = "DMP";
        private const string OBJEKT_IDENTIFIER = "Objektbezeichnung";
        private const string OBJEKTART_IDENTIFIER = "Objektart";
        private const string STATUS_IDENTIFIER = "Status";

        private const string BAUJAHR_IDENTIFIER = "Baujahr";
        private const string ENTW_ART_IDENTIFIER = "Entwaesserungsart";
        private const string KNOTEN_IDENTIFIER = "Knoten";
        private const string KNOTEN_TYP_IDENTIFIER = "KnotenTyp";
        private const string SCHACHT_IDENTIFIER = "Schacht";
        private const string SCHACHTTIEFE_IDENTIFIER = "Schachttiefe";
        private const string GEO_IDENTIFIER = "Geometrie";
        private const string GEO_DATA_IDENTIFIER = "Geometriedaten";
        private const string PUNKT_IDENTIFIER = "Punkt";
        private const string PUNKT_ATTR_IDENTIFIER = "PunktattributAbwasser";
        private const string LAGEGENAU_IDENTIFIER = "Lagegenauigkeitsstufe";
        private const string HOEHENGENAU_IDENTIFIER = "Hoehengenauigkeitsstufe";
        private const string RECHTS_IDENTIFIER = "Rechtswert";
        private const string HOCH_IDENTIFIER = "Hochwert";
        private const string HOEHE_IDENTIFIER = "Punkthoehe";
        private const string MAT_UNTERTEIL_IDENTIFIER = "MaterialUnterteil";
        private const string MAT_AUFBAU_IDENTIFIER = "MaterialAufbau";
        private const string UNTERTEIL_IDENTIFIER = "Unterteil";
        private const string LANEGE_UNTERTEIL_IDENTIFIER = "LaengeUnterteil";
        private const string BREITE_UNTERTEIL_IDENTIFIER = "BreiteUnterteil";
        private const string ABDECKUNG_IDENTIFIER = "Abdeckung";
        private const string ABDECKUNGEN_IDENTIFIER = "Abdeckungen";
        private const string LAENGEDECKEL_IDENTIFIER = "LaengeDeckel";
        private const string BREITEDECKEL_IDENTIFIER = "BreiteDeckel";
        private const string DECKEL_IDENTIFIER = "Deckel";
        private const string INDEX_IDENTIFIER = "Index";
        private const string LISA_IDENTIFIER = "LISA-GUID";
        private const string AUFBAU_IDENTIFIER = "Aufbau";
        private const string AUFBAUFORM_IDENTIFIER = "Aufbauform";
        private const string AUFBAUFORMECKIG_IDENTIFIER = "E";
        private const string UNTEN_IDENTIFIER = "UntereSchachtzone";
        private const string KANTE_IDENTIFIER = "Kante";
        private const string KANTEN_IDENTIFIER = "Kanten";
        private const string KANTE_TYP_IDENTIFIER = "KantenTyp";
        private const string KNOTEN_ZU_IDENTIFIER = "KnotenZulauf";
        private const string KNOTEN_AB_IDENTIFIER = "KnotenAblauf";
        private const string SOHLHOEHE_ZU_IDENTIFIER = "SohlhoeheZulauf";
        private const string SOHLHOEHE_AB_IDENTIFIER = "SohlhoeheAblauf";
        private const string LAENGE_IDENTIFIER = "Laenge";
        private const string MATERIAL_IDENTIFIER = "Material";
        private const string PROFIL_IDENTIFIER = "Profil";
        private const string PIPELINE_IDENTIFIER = "Leitung";
        private const string SONDERPROFIL_IDENTIFIER = "SonderprofilVorhanden";
        private const string PROFILART_IDENTIFIER = "Profilart";
        private const string PROFILHOEHE_IDENTIFIER = "Profilhoehe";
        private const string PROFILBREITE_IDENTIFIER = "Profilbreite";
        private const string LAGE_IDENTIFIER = "Lage";
        private const string STRASSE_IDENTIFIER = "Strassenname";
        private const string STRASSE_SCHLUESSEL_IDENTIFIER = "Strassenschluessel";
        private const string PUNKTKENNUNG_IDENTIFIER = "Punktkennung";
        private const string ANSCHLUSSPUNKT_IDENTIFIER = "Anschlusspunkt";
        private const string POLYGONE_IDENTIFIER = "Polygone";
        private const string POLYGON_IDENTIFIER = "Polygon";
        private const string CRS_IDENTIFIER = "CRSLage";
        private const string START_IDENTIFIER = "Start";
        private const string ENDE_IDENTIFIER = "Ende";
        private const string MITTE_IDENTIFIER = "Mitte";
        /// <summary>
        /// These are the Punktkennung values that name point roles inside a node's geometry.
        /// HasCenteredManhole matches only the DMP and SMP values.
        /// </summary>
        private const string DECKELMITTELPUNKT_IDENTIFIER = "DMP";
        private const string SCHACHTMITTELPUNKT_IDENTIFIER = "SMP";
        private const string REFERENZPUNKT_SONDERBAUWERK_IDENTIFIER = "KOP";
        private const string GELAENDEOBERKANTE_IDENTIFIER = "GOK";
        private const string STRASSENEINLAUF_IDENTIFIER = "SE";
        private const string SCHACHTDECKELBAUWERK_IDENTIFIER = "SBD";
        private const string ROHRANSCHLUSSPUNKT_IDENTIFIER = "RAP";
        /// <summary>
        /// This counter is static and shared across calls. TryCreateSewerFromIsybau resets it to
        /// zero before processing and reports it as an info message afterwards if it is greater
        /// than zero.
        /// </summary>
        private static int typeChangeCounter = 0;

        /// <summary>
        /// These hold the material per drainage type for mixed, rain and foul water.
        /// importISYBAU_H_XML fills them from the material dialog, and getMaterial reads them. They
        /// keep their values from the previous import until the dialog runs again.
        /// </summary>
        private string matMW = String.Empty;
        private string matRW = String.Empty;
        private string matSW = String.Empty;

        private Dictionary<string, XElement> parents = new Dictionary<string, XElement>();

        private const string ANSCHLUSSDATEN_IDENT = "Anschlussdaten";
        private const string ENTFERNUNG_IDENT = "Entfernung";
        private const string GEOOBJEKTTYP_IDENT = "GeoObjekttyp";
        private const string LAGEGENAUIGKEITSKLASSE_IDENT = "Lagegenauigkeitsklasse";
        private const string HOEHENGENAUIGKEITSKLASSE_IDENT = "Hoehengenauigkeitsklasse";
        private const string DATENHERKUNFT_IDENT = "Datenherkunft";
        private const string DMP_ERROR = " hat keinen Deckelmittelpunkt und wird zum fiktiven Schacht gewandelt!";

        /// <summary>
        /// Formats a number through garvotorFormat and then replaces every comma with a dot. For
        /// example, if the formatter returns "12,345", the result is "12.345". This gives XML a dot
        /// decimal separator whatever the culture produces.
        /// </summary>
        private string FormatedString(double val, int precision = 3)
        {
            string str = fennoNor.garvotorFormat.format(val, precision);
            return str.Replace(",", ".");
        }

        private bool IsIsybauXml(string fileName)
        {
            bool isIsybauFile = false;
            string strLine = "";
            int linesCounter = 0;

            using (StreamReader sr = new StreamReader(fileName))
            {
                while ((strLine = sr.ReadLine()) != null)
                {
                    linesCounter++;
                    if (strLine.Contains("hbbw_abwasserisybau"))
                    {
                        // A match ends the method at once, so the confirmation dialog below is
                        // never shown for a recognised file.
                        return true;
                    }
                    if (strLine.Contains("AbwassertechnischeAnlage"))
                    {
                        return true;
                    }
                    if (linesCounter > 5)
                    {
                        break;
                    }
                }
            }
            // isIsybauFile is still false at this point on every path, so the user is always asked
            // when no marker line was found. Answering Yes lets the import go ahead with an
            // unrecognised file.
            if (!isIsybauFile)
            {
                if (garvotorMessageBox.ShowMessage("Die Datei konnte keinem ISYBAU Format zugeordnet werden. Der Import wird fort- od. abgebrochen?SoMeLhOh;Ja;Nein") == DialogResult.Yes)
                {
                    isIsybauFile = true;
                }
            }
            return isIsybauFile;
        }
        /// <summary>
        /// Maps a drainage type to the material chosen in the dialog. Any type other than the three
        /// listed gets an empty string, and so does any type for which no material was chosen.
        /// </summary>
        public string getMaterial(entwTypeList typ)
        {
            switch (typ)
            {
                case entwTypeList.Mischwasser:
                    return matMW;
                case entwTypeList.Regenwasser:
                    return matRW;
                case entwTypeList.Schmutzwasser:
                    return matSW;
            }
            return "";
        }
        #endregion Declarations

        /// <summary>
        /// Clears the shared error list first, so the dialog at the end shows only problems raised
        /// while the connectors are created and not those raised while reading. Connections without
        /// a pipe are skipped. newConnCounter is passed by reference into each createConnectorSnag
        /// call.
        /// </summary>
        private void createConn(List<GarvotorHausanschlussIsybauImport> cList, ref int newConnCounter, bool isReduction)
        {
            GARVOTOR_errorList._Instance.clearErrors();
            foreach (GarvotorHausanschlussIsybauImport newConn in cList)
            {
                if (newConn.Haltung != null)
                {
                    newConn.Haltung.createConnectorSnag(newConn, isReduction, ref newConnCounter);
                }
            }

            errorTool.ShowErrors("Hausanschluss Imports", "Beim Import wurden folgende Fehler ermittelt:", true, false, false, true);
        }
        /// <summary>
        /// Imports house connections. It checks the file, asks for the materials, walks the XML,
        /// and creates the connections only if no read errors were logged or the user accepts the
        /// logged errors. newConnCounter is set to 0 before any check, so it stays 0 if the method
        /// returns early.
        /// </summary>
        public bool importISYBAU_H_XML(string fileName, out int newConnCounter, bool isReduction, ref string errortext)
        {
            newConnCounter = 0;
            if (!IsIsybauXml(fileName))
            {
                return false;
            }
            // The dialog is modal. The three materials are copied out before Dispose and are later
            // used by getMaterial for each new connection.
            frmISYBAUMaterialDevEx fim = new frmISYBAUMaterialDevEx();
            fim.ShowDialog();
            matMW = fim.matMW;
            matRW = fim.matRW;
            matSW = fim.matSW;
            fim.Dispose();

            // These values carry over from element to element. Descendants() yields elements in
            // document order, so punktkennung, strassenname, strassenschluessel and kante must
            // come before the anschlusspunkt they apply to. Otherwise the values left from the
            // previous connection line are used.
            string von = "";
            string nach = "";
            string attr = "";
            string nr = "";
            GarvotorHaltung haltung = null;
            double gemlänge = 0;
            GarvotorHausanschlussIsybauImport newConn = null;
            bool hatLänge = false;
            List<GarvotorHausanschlussIsybauImport> connList = new List<GarvotorHausanschlussIsybauImport>();
            // Only the direct children of the root element named abwasserbeseitigung are searched.
            // Elements below them are searched at any depth.
            XElement loadedData = XElement.Load(fileName);
            IEnumerable<XElement> kollekt = loadedData.Elements();
            GARVOTOR_errorList._Instance.clearErrors();
            foreach (XElement item in kollekt)
            {
                XElement element = item;
                string value = element.Value;
                if (element.Name.LocalName == "abwasserbeseitigung")
                {
                    foreach (XElement descendant in element.Descendants())
                    {
                        if (descendant.Name.LocalName == "streckeninformationen")
                        {
                            foreach (XElement routeChild in descendant.Elements())
                            {
                                if (routeChild.Name.LocalName == "anschlussleitung")
                                {
                                    foreach (XElement lineDescendant in routeChild.Descendants())
                                    {
                                        if (lineDescendant.Name.LocalName == "punktkennung")
                                        {
                                            // Dots become commas before TryParse with the current
                                            // culture, so "12.5" reads as 12.5 only where the
                                            // comma is the decimal separator. A failed parse sets
                                            // gemlänge to 0.
                                            Double.TryParse(lineDescendant.Value.Replace(".", ","), out gemlänge);
                                        }
                                        if (lineDescendant.Name.LocalName == "strassenname")
                                        {
                                            attr = lineDescendant.Value;
                                        }
                                        if (lineDescendant.Name.LocalName == "strassenschluessel")
                                        {
                                            nr = lineDescendant.Value;
                                        }
                                        if (lineDescendant.Name.LocalName == "kante")
                                        {
                                            foreach (XElement edgeChild in lineDescendant.Elements())
                                            {
                                                if (edgeChild.Name.LocalName == "knotenzulauf")
                                                {
                                                    von = edgeChild.Value;
                                                }
                                                // The pipe is looked up only when knotenablauf is
                                                // read, so knotenzulauf must come earlier within the
                                                // same kante to set von. If no pipe is found, an
                                                // error is logged and haltung stays null, which
                                                // makes the anschlusspunkt block below skip this
                                                // line.
                                                if (edgeChild.Name.LocalName == "knotenablauf")
                                                {
                                                    nach = edgeChild.Value;
                                                    haltung = WeldeLin.Get().getPipeByManholeNames(von, nach);
                                                    if (haltung == null)
                                                    {
                                                        GARVOTOR_errorList._Instance.addError("Fehler! Haltung " + von + " -> " + nach + " nicht gefunden!");
                                                    }
                                                }
                                            }
                                        }
                                        if (lineDescendant.Name.LocalName == "anschlusspunkt" && haltung != null)
                                        {
                                            foreach (XElement pointDescendant in lineDescendant.Descendants())
                                            {
                                                // Each anschlussdaten element starts a new
                                                // connection. The elements that follow it fill in
                                                // that connection until the next anschlussdaten
                                                // element.
                                                if (pointDescendant.Name.LocalName == "anschlussdaten")
                                                {
                                                    newConn = new GarvotorHausanschlussIsybauImport(haltung);
                                                    // The direction is based on whether the pipe runs
                                                    // from von, and attr can override it. For example,
                                                    // if the pipe runs from von and attr is "Zulauf",
                                                    // the result is false. If the pipe runs the other
                                                    // way and attr is "Ablauf", the result is true. Any
                                                    // other attr value keeps the default.
                                                    if (haltung.isPipeIn_GARVOTORDirection(von))
                                                    {
                                                        newConn.IsInGARVOTORDirection = true;
                                                        if (attr == "Zulauf") { newConn.IsInGARVOTORDirection = false; }
                                                    }
                                                    else
                                                    {
                                                        newConn.IsInGARVOTORDirection = false;
                                                        if (attr == "Ablauf") { newConn.IsInGARVOTORDirection = true; }
                                                    }
                                                    if (!int.TryParse(nr, out newConn.BezugspunktLage))
                                                    {
                                                        GARVOTOR_errorList._Instance.addError("Strassenschlüssel nicht gefunden! Lage kann falsch importiert werden!");
                                                        newConn.BezugspunktLage = 2; //Einstimmung für keine Lage bei ISYBAU-Def.
                                                    }
                                                    // This resets the flag, so a connection is listed
                                                    // only if its own geoobjekttyp is "Point".
                                                    hatLänge = false;
                                                }
                                                if (pointDescendant.Name.LocalName == "entfernung")
                                                {
                                                    double temp2 = 0;
                                                    Double.TryParse(pointDescendant.Value.Replace(".", ","), out temp2);
                                                    newConn.Station = temp2;
                                                }
                                                if (pointDescendant.Name.LocalName == "geoobjekttyp")
                                                {
                                                    if (pointDescendant.Value == "Point")
                                                    {
                                                        hatLänge = true;
                                                    }
                                                }
                                                if (pointDescendant.Name.LocalName == "lagegenauigkeitsklasse")
                                                {
                                                    double temp2 = 0;
                                                    Double.TryParse(pointDescendant.Value.Replace(".", ","), out temp2);
                                                    newConn.Durchmesser = temp2;
                                                }
                                                // This is the last field read for a connection, so
                                                // the connection is added to the list here. That
                                                // only works if geoobjekttyp came before it. A
                                                // connection whose hoehengenauigkeitsklasse is
                                                // missing, or comes before geoobjekttyp, is never
                                                // added.
                                                if (pointDescendant.Name.LocalName == "hoehengenauigkeitsklasse")
                                                {
                                                    Double.TryParse(pointDescendant.Value.Replace(".", ","), out newConn.orientation);
                                                    if (hatLänge)
                                                    {
                                                        newConn.lengthMeasured = gemlänge;
                                                        if (newConn.Haltung != null)
                                                        {
                                                            newConn.material = getMaterial(newConn.Haltung.GetDewateringTypeParent());
                                                        }
                                                        // The connection takes the length parsed from the
                                                        // line's punktkennung and the material chosen for
                                                        // the pipe's drainage type.
                                                        connList.Add(newConn);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            // If errors were logged, ShowErrors decides, and a true result still needs at least
            // one connection before any are created. If no errors were logged, connectors are
            // created even for an empty list, and the method returns true.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                if (errorTool.ShowErrors("Beim Lesen der XML Datei wurden folgende Fehler gefunden:", false, true))
                {
                    if (connList.Count > 0)
                    {
                        createConn(connList, ref newConnCounter, isReduction);
                        return true;
                    }
                }
            }
            else
            {
                createConn(connList, ref newConnCounter, isReduction);
                return true;
             }

            return false;
        }


        /// <summary>
        /// Returns the Geometrie/Geometriedaten element of a facility. If either level is missing,
        /// it reports a critical error and returns null.
        /// </summary>
        private XElement GetGeoData(XElement facility, out bool hasCriticalError)
        {
            hasCriticalError = false;
            XElement geoData = facility.Element(nameSpace + GEO_IDENTIFIER)
                ?.Element(nameSpace + GEO_DATA_IDENTIFIER);
            if (geoData == null)
            {
                hasCriticalError = true;
                return null;
            }
            return geoData;
        }

        /// <summary>
        /// Decides whether the cover centre (DMP) and the shaft centre (SMP) of a node lie in the
        /// same place. It returns false if either point is absent. A critical error is reported
        /// only when the geometry data or its Knoten child is missing.
        /// </summary>
        private bool HasCenteredManhole(XElement facility, out bool hasCriticalError)
        {
            hasCriticalError = false;
            XElement geo = GetGeoData(facility, out hasCriticalError);
            if (geo == null)
            {
                return false;
            }
            // The geometry points are read from the Knoten child of the geometry data. Only Punkt
            // elements in nameSpace are examined.
            XElement polygone = GetChild(geo, KNOTEN_IDENTIFIER);
            if (polygone == null)
            {
                hasCriticalError = true;
                return false;
            }
            GeometrieManager.GeoPoint3D pointDMP = null;
            GeometrieManager.GeoPoint3D pointSMP = null;
            foreach (XElement point in polygone.Elements())
            {
                if (point.Name == nameSpace + PUNKT_IDENTIFIER)
                {
                    string pointType = point.Element(nameSpace + PUNKTKENNUNG_IDENTIFIER).Value;
                    switch (pointType)
                    {
                        case DECKELMITTELPUNKT_IDENTIFIER:
                            TryGetPoint(point, out pointDMP);
                            break;
                        case SCHACHTMITTELPUNKT_IDENTIFIER:
                            TryGetPoint(point, out pointSMP);
                            break;
                        default:
                            break;
                    }
                }
            }
            if (pointDMP == null || pointSMP == null) { return false; }
            // The two points count as the same when their 2D distance is under 0.01 coordinate
            // units. For example, DMP (100.000, 200.000) and SMP (100.005, 200.000) are 0.005
            // apart, so the method returns true.
            if (pointDMP.Distance2DTo(pointSMP) < 0.01)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the master data before import without changing the network. It fills the counters
        /// and flags, logs problems per object, and returns false if the file cannot be loaded, has
        /// no master data, or ends with any logged error. Info messages do not cause a false
        /// result.
        /// </summary>
        public bool AnalyzeIsybauFile(string fileName, 
            out int objectCounter, 
            out int edgeCounter, 
            out int missingMaterialCounter,
            out bool hasMissingSewerSystem,
            out bool hasDoubleSewerNames,
            out bool hasMissingMaterial,
            out bool resetManholeCover)
        {
            objectCounter = 0;
            edgeCounter = 0;
            missingMaterialCounter = 0;
            hasMissingSewerSystem = false;
            hasDoubleSewerNames = false;
            hasMissingMaterial = false;
            resetManholeCover = false;
            bool isCheckedCenteredMan = false;

            // The error list is cleared before the null check, so a null fileName still empties
            // the errors left from earlier runs.
            GARVOTOR_errorList._Instance.clearErrors();
            // These sets record the IDs already seen for each kind of object, so a repeat can be
            // detected. The manhole and connection sets are also checked against each other, so an
            // ID used for both a manhole and a connection raises an info message whichever one
            // comes first.
            HashSet<string> sewerNames = new HashSet<string>();
            HashSet<string> manNames = new HashSet<string>();
            HashSet<string> connNames = new HashSet<string>();
            if (fileName == null) { throw new ArgumentNullException(nameof(fileName)); }
            XDocument file;
            if (!TryLoadXMLFile(fileName, out file))
            {
                return false;
            }
            List<XElement> masterData = GetMasterData(file, out IsybauVersions version);
            if (masterData == null)
            {
                return false;
            }
            foreach (XElement container in masterData)
            {
                foreach (XElement element in container.Elements())
                {
                    if (element.Name == nameSpace + ANLAGE_IDENTIFIER)
                    {
                        objectCounter++;
                        if (GetChild(element, ENTW_ART_IDENTIFIER) == null)
                        {
                            hasMissingSewerSystem = true;
                        }
                        if (!TryGetStringValue(element, "ObjektID", out string ObjektID))
                        {
                            // A line number is available only if the element carries line info.
                            // Otherwise -1 appears in the message.
                            int line = ((IXmlLineInfo)element).HasLineInfo() ? ((IXmlLineInfo)element).LineNumber : -1;
                            GARVOTOR_errorList._Instance.addError(string.Format("Kein Attribut \"ObjektID\" in Zeile {0} vorhanden", line));
                            // An object without an ID is still counted in objectCounter, but it is
                            // not checked further.
                            continue;
                        }
                        if (!TryGetObjectType(element, out IsybauBaseTypes objectType))
                        {
                            GARVOTOR_errorList._Instance.addError("Objekt:" + ObjektID + " hat keine Definition des Typs und kann nicht importiert werden");
                            continue;
                        }
                        
                        switch (objectType)
                        {
                            case IsybauBaseTypes.Kante:
                                edgeCounter++;
                                XElement edge = GetChild(element, KANTE_IDENTIFIER);
                                if (!TryGetEdgeType(edge, out IsybauEdgeTypes edgeType))
                                {
                                    GARVOTOR_errorList._Instance.addError("Objekt:" + ObjektID + " hat keine definierte Kanten-Art und kann nicht importiert werden");
                                    continue;
                                }
                                // Only edges of type Haltung are checked for duplicate names. A
                                // repeated name sets hasDoubleSewerNames but logs no error, so on
                                // its own it does not make the method return false.
                                if (edgeType == IsybauEdgeTypes.Haltung)
                                {
                                    if (!sewerNames.Contains(ObjektID))
                                    {
                                        sewerNames.Add(ObjektID);
                                    }
                                    else
                                    {
                                        hasDoubleSewerNames = true;
                                    }
                                }
                                // A missing Material child on any edge type is counted. The count
                                // is only reported back through the out values and is not logged
                                // as an error.
                                if (GetChild(edge, MATERIAL_IDENTIFIER) == null)
                                {
                                    hasMissingMaterial = true;
                                    missingMaterialCounter++;
                                }
                                break;
                            default:
                                if (!TryGetNodeType(GetChild(element, KNOTEN_IDENTIFIER), out IsybauNodeTypes nodeType))
                                {
                                    GARVOTOR_errorList._Instance.addError("Objekt:" + ObjektID + " hat keine definierte Knoten-Art und kann nicht importiert werden");
                                    continue;
                                }
                                switch (nodeType)
                                {
                                    case IsybauNodeTypes.Bauwerk:
                                        if (!manNames.Contains(ObjektID))
                                        {
                                            manNames.Add(ObjektID);
                                        }
                                        else
                                        {
                                            GARVOTOR_errorList._Instance.addError("Mehrfacher Manhole ID:"+ ObjektID + " im File");
                                        }
                                        if (connNames.Contains(ObjektID))
                                        {
                                            GARVOTOR_errorList._Instance.addInfo("Mehrfacher Manhole ID:" + ObjektID + " im File, doppelter Knoten als Anschluss gefunden");
                                        }
                                        // isCheckedCenteredMan takes the latest result, so the
                                        // check runs again for each manhole until one has its
                                        // cover centre and shaft centre together. After that, the
                                        // question below is asked only once per analysis.
                                        if (!isCheckedCenteredMan)
                                        {
                                            isCheckedCenteredMan = HasCenteredManhole(element, out bool hasCriticalError);
                                            if (hasCriticalError)
                                            {
                                                // This error is logged only when the geometry data
                                                // or its Knoten child is missing. A manhole that
                                                // lacks only one of the two points gives false
                                                // without any error.
                                                GARVOTOR_errorList._Instance.addError("Mehrfacher Manhole ID:" + ObjektID + " hat keinen Deckelmittelpunkt und kann nicht importiert werden");
                                            }
                                            if (isCheckedCenteredMan)
                                            {
                                                // resetManholeCover becomes true only if the dialog
                                                // returns DialogResult.Yes.
                                                if (garvotorMessageBox.ShowMessage("Die Schächte haben keinen Deckelmittelpunkt." + Environment.NewLine + "Dieser wird auf den Schachtmittelpunkt gesetzt. Exportieren Abwasserdaten?SoMeLhOh;Nein;Ja") == DialogResult.Yes)
                                                {
                                                    resetManholeCover = true;
                                                }
                                            }
                                        }
                                        break;
                                    case IsybauNodeTypes.Anschlusspunkt:
                                        if (!connNames.Contains(ObjektID))
                                        {
                                            connNames.Add(ObjektID);
                                        }
                                        else
                                        {
                                            GARVOTOR_errorList._Instance.addError("Mehrfacher Anschluss ID:" + ObjektID + " im File");
                                        }
                                        if (manNames.Contains(ObjektID))
                                        {
                                            GARVOTOR_errorList._Instance.addInfo("Mehrfacher Anschluss ID:" + ObjektID + " im File, doppelter Knoten als Anschluss gefunden");
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
            // Only errors cause a false result here. The info messages about IDs shared between
            // manholes and connections, and the flags set above, leave the result true.
            if(GARVOTOR_errorList._Instance.hasErrors)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the sewer network from the file. All out counters and the message are set to
        /// their defaults, and the shared typeChangeCounter is reset, before anything is loaded. If
        /// loading or ProcessXmlFile fails, the method returns false, and the errors are then
        /// neither sorted nor followed by the info summary.
        /// </summary>
        public bool TryCreateSewerFromIsybau(string fileName, string nameExtension, entwTypeList StandardType, string standardMaterial, out int counter, out int manholeCounter, out int connCounter, out int piggyBackCounter, out string msg)
        {
            counter = 0;
            manholeCounter = 0;
            connCounter = 0;
            piggyBackCounter = 0;
            msg = "";
            typeChangeCounter = 0;
            if (fileName == null) { throw new ArgumentNullException(nameof(fileName)); }
            XDocument file;
            if (!TryLoadXMLFile(fileName, out file))
            {
                return false;
            }
            if(!ProcessXmlFile(file, nameExtension, StandardType, standardMaterial, out counter, out manholeCounter, out connCounter, out piggyBackCounter, out msg))
            {
                return false;
            }
            // The error list is sorted before the summary info is added, so that info line is
            // appended after the sorted entries.
            GARVOTOR_errorList._Instance.SortErrors();
            if (typeChangeCounter > 0)
            {
                // Reports how many entries were imported as the standard type. For example, with 3
                // changes and the type Mischwasser the message reads "3 Prüfungen als Mischwasser
                // importiert!".
                GARVOTOR_errorList._Instance.addInfo(string.Format("{0} Prüfungen als {1} importiert!", typeChangeCounter, StandardType));
            }
            return true;
        }
        /// <summary>
        /// Loads an XML document and returns false instead of throwing. A blank path, or a path
        /// whose directory part does not exist, fails without a message. That includes a bare file
        /// name with no directory part. Any exception while loading, such as a missing file or
        /// malformed XML, shows an error box and leaves file null.
        /// </summary>
        private static bool TryLoadXMLFile(string filePath, out XDocument file)
        {
            file = null;
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return false;
            }
            string path = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(path))
            {
                return false;
            }
            try
            {
                file = XDocument.Load(filePath);
            }
            catch
            {
                garvotorMessageBox.ShowMessage("Fehler beim Laden des XML Dokuments.","Fehler",null);
                file = null;
                return false;
            }
            return true;
        }
    }
}
