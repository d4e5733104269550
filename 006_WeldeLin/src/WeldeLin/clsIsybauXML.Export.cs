/*
 * Builds an ISYBAU XML document in memory from the selected manholes, pipes and house connectors
 * that are not marked as existing, and saves it to a file. The root element, namespace and
 * coordinate-system text depend on the requested ISYBAU version, followed by a fixed header block
 * and then one facility per manhole, per pipe and per connector, in that order. The class fields
 * xmlns, rootNode, parents, material and facilityElement are shared with the helper methods.
 * Connector end nodes are resolved in two passes. The collected messages are shown at the end, and
 * the user can cancel before the file is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;
using System.Windows.Forms;

using WelvaNix;

using solvino;

using GeometrieManager;

namespace WeldeLin
{
    public sealed partial class clsIsybauXML
    {
        public bool ExportIsybauXml(string fileName, string description, IsybauVersions isybauVersion, string separator, bool writeDrain,
                                    bool useIsybauNameConnector, out int pipeCounter, out int manholeCounter, out int connectorCounter)
        {
            // Stays zero through the manhole loop. It is reset before the pipe and connector loops
            // and counts facilities written in each, so ResetDict runs before every facility
            // except the first of those loops.
            int countHaltung = 0; // Index der Haltung für Eindeutigkeit pipelinewithPolygon

            XElement group1;
            isybauBufferObject bufferPipe;
            string globalIsybauCoorSys = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.IsybauCoordDescription;

            // The material lookup is built lazily on the first export and reused by later exports
            // on this instance.
            if (material == null)
            {
                material = new Dictionary<string, string>();
                iniMaterialDictonary();
            }

            // The parents["..."] lookups below rely on entries registered by AddUpperlevel and
            // AddGroup during this call. Clearing drops entries left over from an earlier export.
            parents.Clear();

            XDocument doc = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"));
            string coordinateSystem = "";

            // jetzt wird die Struktur nachgebildet

            // 1. Die Wurzel
            if (isybauVersion == IsybauVersions.ISYBAU_2006 || isybauVersion == IsybauVersions.ISYBAU_2013)
            {
                // xmlns and rootNode are class fields, so the helper methods that add nodes use
                // the namespace chosen here. The 2006 and 2013 formats share the namespace and
                // differ only in the coordinate-system text.
                xmlns = "http://www.isybau.de/Isybau";
                rootNode = new XElement(xmlns + "isy_aw");
                if (isybauVersion == IsybauVersions.ISYBAU_2006)
                    coordinateSystem = "EPSG:31467";
                else
                    coordinateSystem = "EPSG:25832";
            }
            else if (isybauVersion == IsybauVersions.ISYBAU_2017)
            {
                xmlns = "urn:de:isybau:XSD:isy_aw:6.2:2017-10-10";
                var xmlns1 = (XNamespace)"http://www.w3.org/2001/XMLSchema-instance";
                var xmlns2 = (XNamespace)"urn:de:isybau:XSD:isy_aw:6.2:2017-10-10 XSD/isy_aw.xsd";

                // ISYBAU 2017 has its own versioned namespace and declares extra prefix attributes
                // on the root.
                rootNode = new XElement(xmlns + "isy_aw",
                    new XAttribute(XNamespace.Xmlns + "xsi", xmlns1),
                    new XAttribute(XNamespace.Xmlns + "schemaLocation", xmlns2));

                coordinateSystem = "urn:adv:crs:ETRS89_UTM32*DE_DHHN92_NH2000*DE_DHHN92_NH2000_HEIGHT";
            }
            // Kommentar, es wird nicht vom FbS übergeben
            rootNode.Add(new XComment("AVACAD ISYBAU  " + Application.ProductVersion));
            doc.Add(rootNode);

            // 2. NachrichtentypKennung
            var nachrichtentypKennung = new XElement(xmlns + "nachrichtentypKennung", coordinateSystem);
            rootNode.Add(nachrichtentypKennung);

            AddUpperlevel("iwscbase");
            // ISYBAU 2017 gets no fileblock. Earlier versions carry the project title, which is
            // truncated to 40 characters, so a 52-character title keeps only its first 40.
            if (isybauVersion != IsybauVersions.ISYBAU_2017)
            {
                XElement fileBlock = AddGroup(parents["iwscbase"], "fileblock");
                AddNode(fileBlock, "fileValidity", "valid");
                string projectTitle = WeldeLin.Get().ModuleOptions.ProjectTitle;

                if (projectTitle.Length > 40)
                {
                    projectTitle = projectTitle.Substring(0, 40);
                }
                AddNode(fileBlock, "projectTitle", projectTitle);
            }

            XElement version = AddGroup(parents["iwscbase"], "observationSide");
            AddNode(version, "observationSide", "REPLACE");

            // sideAuthor is written for 2013 and 2017 but not for 2006.
            if (isybauVersion != IsybauVersions.ISYBAU_2006)
            {
                XElement sideBlock = AddGroup(parents["iwscbase"], "sideAuthor");
                AddNode(sideBlock, "sidegeometry", "NOT_DEFINED");
            }

            AddUpperlevel("complexType");
            AddNode(parents["complexType"], "guid", "23539f4b-2c7f-4f3d-91ab-f768186d100b");
            AddNode(parents["complexType"], "date", GetDate());
            AddGroup(parents["complexType"], "author");
            // AddGroup registers companyName under its name, which is why the nodes below can
            // reach it through parents["companyName"].
            XElement companyBlock = AddGroup(parents["author"], "companyName");

            AddNode(companyBlock, "name", "unbekannt");
            AddNode(companyBlock, "mail", "");

            XElement administration = AddGroup(companyBlock, "adress");
            XElement location = AddGroup(administration, "location");
            AddNode(location, "locationName", "");
            AddNode(location, "zipCode", "");
            AddNode(location, "cityName", "");
            AddNode(location, "telephone", "");
            AddNode(location, "fax", "");

            AddNode(parents["companyName"], "program", "AVACAD ISYBAU");
            AddNode(parents["companyName"], "creationDate", GetDate());
            AddNode(parents["companyName"], "text", "0");

            // observationArea
            XElement observationArea = AddGroup(parents["complexType"], "observationArea");
            AddNode(observationArea, "name", "unbekannt");
            AddNode(observationArea, "info", description);

            //****************************************************** Schleife
            pipeCounter = 0;
            manholeCounter = 0;
            connectorCounter = 0;
            HashSet<GarvotorSchacht> hsManholes = new HashSet<GarvotorSchacht>();

            foreach (GarvotorSchacht shaft in WeldeLin.Get().dictManholes.Values)
            {
                // Only selected manholes that are not marked as existing seed the set. The HashSet
                // means a manhole added again by the later sewer and connector tests is still
                // written once.
                if (shaft.isSelected && !shaft.IsExisting)
                {
                    hsManholes.Add(shaft);
                }
            }

            HashSet<GarvotorHaltung> hsSewer = new HashSet<GarvotorHaltung>();
            foreach (GarvotorHaltung sewer in WeldeLin.Get().dictPipes.Values)
            {
                if (sewer.isSelected)
                {
                    if (!sewer.IsExisting)
                    {
                        hsSewer.Add(sewer);
                        // Runs for each exported pipe with the shared manhole set.
                        IsybauTools.TestSewerManholes(hsManholes, sewer);
                    }
                }
            }

            HashSet<GarvotorHausanschluss> hsConnectors = new HashSet<GarvotorHausanschluss>();

            foreach (GarvotorHausanschluss conn in WeldeLin.Get().dictConnectors.Values)
            {
                if (conn.isSelected)
                {
                    if (!conn.IsExisting)
                    {
                        hsConnectors.Add(conn);
                        IsybauTools.TestConnectorSewer(hsManholes, hsSewer, conn);
                    }
                }
            }

            // This copy is passed to TestConnectorConnector and is the set written out later. Any
            // changes made to it therefore do not touch hsConnectors while that set is being
            // enumerated, which would throw.
            HashSet<GarvotorHausanschluss> hsCoonectsTest = new HashSet<GarvotorHausanschluss>();
            foreach (GarvotorHausanschluss conn in hsConnectors)
            {
                hsCoonectsTest.Add(conn);
            }

            foreach (GarvotorHausanschluss testConnect in hsConnectors)
            {
                if (testConnect.ParentConnector != null)
                {
                    IsybauTools.TestConnectorConnector(hsManholes, hsSewer, hsCoonectsTest, testConnect);
                }
            }

            // Schachtdaten
            foreach (GarvotorSchacht shaft in hsManholes)
            {
                if (countHaltung > 0)
                {
                    ResetDict();
                }
                facilityElement = AddGroup(observationArea, "facility");
                group1 = facilityElement;

                AddNode(group1, "facilityName", shaft.isybauName);

                // Manhole names over 30 characters are only reported as an error and written in
                // full, unlike pipe names, which are cut.
                if (shaft.isybauName.Length > 30)
                {
                    GARVOTOR_errorList._Instance.addError(string.Format("Schacht {0} \n Der Bezeichner {1} ist länger als 30 Symbole, das Komma wird bei der Bestimmung wieder rausgenommen. ", shaft, shaft.isybauName));
                }

                AddNode(group1, "observationType", "2");

                IsybauStatus status = IsybauStatus.Vorhanden;
                // An existing manhole gets only a numeric status. Others get status, date and
                // drainage type.
                if (shaft.IsExisting)
                {
                    AddNode(group1, "observationStatus", ((int)status).ToString());
                }
                else
                {
                    AddStatusAndDate(group1, shaft);
                    AddNode(group1, "observationTypeDescription", getSewerType(shaft.entwaesserungsType));
                }
                XElement weGroup = AddGroup(group1, "weGroup");

                // A fictitious manhole is written as a plain point plus a ground-level point. The
                // ground-level point takes X and Y from the manhole centre and Z from
                // SignificantGroundLevelNew. All other manhole types get the full data block.
                if (shaft.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    IsybauPoint shaftPoint = new IsybauPoint();
                    shaftPoint.InternalPoint = shaft.Schachtmitte;
                    shaftPoint.PointAttrib = shaft.GetPointAttribSewer();

                    IsybauPoint topPoint = new IsybauPoint();
                    topPoint.InternalPoint = new GeoPoint3D(shaft.Schachtmitte.X, shaft.Schachtmitte.Y, shaft.SignificantGroundLevelNew);
                    topPoint.PointAttrib = PointAttribSewers.GOK;

                    CreatePointNode(weGroup, null, shaftPoint, topPoint, isybauVersion, globalIsybauCoorSys,
                                    shaft.GetPointIdent(), shaft.isybauName, ((int)shaft.GetGeoObjectType()).ToString());
                }
                else
                {
                    AddManholeDataBlock(weGroup, group1, shaft, isybauVersion, globalIsybauCoorSys);
                }
                manholeCounter++;
            }

            countHaltung = 0;
            // Name und Index abspeichern, darüber ist die Referenz bei den Edges
            Dictionary<string, isybauBufferObject> dictPipeEquals = new Dictionary<string, isybauBufferObject>();

            foreach (GarvotorHaltung sewer in hsSewer)
            {
                pipeCounter++;
                // dictPipeEquals collects the buffered pipe names across the loop so that
                // TestDoubleNames can spot a repeat.
                bufferPipe = GetIsybauPipe(sewer);
                // falls ein Name doppelt vorkommt wird hier abgebrochen
                if (!TestDoubleNames(dictPipeEquals, bufferPipe))
                {
                    // A duplicate pipe name aborts the whole export. Nothing is saved, and the
                    // counters reflect only the pipes seen so far.
                    return false;
                }

                if (countHaltung > 0)
                {
                    ResetDict();
                }
                facilityElement = AddNode(observationArea, "facility");

                group1 = facilityElement;
                string facilityName = bufferPipe.objektBezeichnung;

                if (facilityName.Length > 30)
                {
                    GARVOTOR_errorList._Instance.addWarning("Haltungsname " + facilityName + " ist länger als 30 Symbole, das Komma wird bei der Bestimmung wieder rausgenommen.");
                    // A 35-character pipe name, for example, is written as its first 30
                    // characters.
                    facilityName = bufferPipe.objektBezeichnung.Substring(0, 30);
                }
                AddNode(group1, "facilityName", facilityName);

                AddNode(group1, "observationType", "1");

                AddStatusAndDate(group1, sewer);

                AddNode(group1, "observationTypeDescription", getSewerType(sewer.GetDewateringTypeParent()));

                // jetzt kommt die eigentliche Geo-Beschreibung
                XElement geometrieEdge = AddSematicEdge(facilityElement, 0, bufferPipe);
                XElement metaA = AddGroup(geometrieEdge, "ImaginaryMetadataA");
                AddNode(metaA, "dimmension", "");

                AddNode(metaA, "channelCrossSectionType", WeldeLin.Get().setIsybauProfilType(sewer.profilTyp).ToString());
                // ToString follows the current culture, so a decimal comma is turned into a dot:
                // 0.3 printed as "0,3" is written as "0.3".
                AddNode(metaA, "channelHeight", sewer.Breite.ToString().Replace(",", "."));


                AddNode(metaA, "channelDepth", sewer.Hoehe.ToString().Replace(",", "."));

                XElement location1 = AddGroup(geometrieEdge, "location");
                AddNode(location1, "locationName", "");

                AddLocation(location1, sewer);
                XElement ObjectInfo = facilityElement;

                XElement group2 = AddGroup(ObjectInfo, "everyTuple");
                
                // aw_from carries the pipe's inflow node name, and aw_to is always "0".
                AddNode(group2, "aw_from", bufferPipe.knotenZulauf);
                AddNode(group2, "aw_to", "0");
                AddGeoOjectTypeBlock(group2, GeoObjekttyp.L);
                XElement edges = AddGroup(group2, "edges");

                // The edge polygon writer is chosen by format: one for 2017, another shared by
                // 2006 and 2013.
                if (isybauVersion == IsybauVersions.ISYBAU_2017)
                {
                    AddPipePolygon2017(edges, sewer, bufferPipe);
                }
                else
                {
                    AddPipePolygon2006_13(edges, sewer, bufferPipe);
                }

                WriteCoordsSys(group2, isybauVersion, globalIsybauCoorSys);

                countHaltung++;
            }

            countHaltung = 0;

            // Receives a complete buffer for each connector whose upper and lower node links were
            // both created. The same dictionary is handed to CreatePointOrManhole, so later
            // connectors can be resolved against earlier ones.
            Dictionary<GarvotorHausanschluss, exportBufferConn> dictNodeConn = new Dictionary<GarvotorHausanschluss, exportBufferConn>();
            // Holds connectors whose lower node link came back null on the first try, together
            // with their already created upper link.
            List<(GarvotorHausanschluss, NodeLink)> lstConNodeConn = new List<(GarvotorHausanschluss, NodeLink)>();

            exportBufferConn buffer;
            NodeLink upperNodelink = null;
            NodeLink lowerNodelink = null;

            // alle Anschlüsse generieren und in einen Dictionary packen
            foreach (GarvotorHausanschluss conn in hsCoonectsTest)
            {
                // connection ist mit MH oder Haltung verknüpft, kann aber auch umgekehrt verknüpft sein
                GeoPoint3D calculatedResultPoint;
                GeoPoint3D noUse;
                // The true/false argument selects the upper or the lower end of the connector.
                // calculatedResultPoint is not used afterwards.
                upperNodelink = CreatePointOrManhole(observationArea, conn, isybauVersion, globalIsybauCoorSys, true, writeDrain, useIsybauNameConnector,
                                                     separator, dictNodeConn, out calculatedResultPoint);
                // der zweite Knoten der Edge
                lowerNodelink = CreatePointOrManhole(observationArea, conn, isybauVersion, globalIsybauCoorSys, false, writeDrain, useIsybauNameConnector,
                                                     separator, dictNodeConn, out noUse);

                if (lowerNodelink != null)
                {
                    // jetzt ist alles da
                    buffer = new exportBufferConn(conn) { upperNodeLink = upperNodelink, lowerNodeLink = lowerNodelink, MovedConnectingPoint = noUse };
                    dictNodeConn.Add(conn, buffer);
                }
                else
                {
                    // The upper link is kept so that the retry below creates only the lower end.
                    lstConNodeConn.Add((conn, upperNodelink));
                }
            }

            // The retry runs after the first pass has filled dictNodeConn, so a lower end that
            // depends on another connector's entry can now be found. A second null is logged as an
            // error and the connector is not written.
            foreach ((GarvotorHausanschluss, NodeLink) con in lstConNodeConn)
            {
                // der zweite Knoten der Edge
                lowerNodelink = CreatePointOrManhole(observationArea, con.Item1, isybauVersion, globalIsybauCoorSys, false, writeDrain, useIsybauNameConnector,
                                                     separator, dictNodeConn, out GeoPoint3D noUse);

                if (lowerNodelink != null)
                {
                    // jetzt ist alles da
                    buffer = new exportBufferConn(con.Item1) { upperNodeLink = con.Item2, lowerNodeLink = lowerNodelink, MovedConnectingPoint = noUse };
                    dictNodeConn.Add(con.Item1, buffer);
                }
                else
                {
                    GARVOTOR_errorList._Instance.addError(string.Format("Anschluss mit lowerNode != upperNode {0} {1}", con.Item1, con.Item1.ParentConnector));
                }
            }

            // wenn kein Node generiert wurde, ist etwas falsch
            GarvotorHausanschluss garvotorConn = null;

            // Connectors are written in dictionary order, so deferred connectors come after the
            // ones resolved in the first pass.
            foreach (exportBufferConn exConn in dictNodeConn.Values.ToList())
            {
                garvotorConn = exConn.conn;

                connectorCounter++;

                if (countHaltung > 0)
                {
                    ResetDict();
                }
                facilityElement = AddNode(observationArea, "facility");
                group1 = facilityElement;

                // Builds the facility name from the connector, with useIsybauNameConnector
                // deciding how.
                string facilityName = IsybauTools.TestIsybauName(garvotorConn, useIsybauNameConnector);

                AddNode(group1, "facilityName", facilityName);
                AddNode(group1, "observationType", "1");

                AddStatusAndDate(group1, garvotorConn);

                AddNode(group1, "observationTypeDescription", getSewerType(garvotorConn.entwaesserungsType));

                // jetzt kommt die eigentliche Geo-Beschreibung
                isybauBufferObject bufferConn = GetIsybauConnector(exConn, garvotorConn.anschlussType, writeDrain);
                XElement geometrieEdge = AddSematicEdge(facilityElement, 1, bufferConn);

                XElement metaA = AddGroup(geometrieEdge, "ImaginaryMetadataA");
                AddNode(metaA, "dimmension", "");
                AddNode(metaA, "channelCrossSectionType", "");

                // The connector diameter is used for both height and depth, with the same
                // comma-to-dot conversion as for pipes.
                AddNode(metaA, "channelHeight", garvotorConn.Durchmesser.ToString().Replace(",", "."));

                AddNode(metaA, "channelDepth", garvotorConn.Durchmesser.ToString().Replace(",", "."));

                XElement location1 = AddGroup(geometrieEdge, "location");
                AddNode(location1, "locationName", "");

                // Connection data is written only for connectors attached directly rather than
                // through a parent connector. Pipe location data is added whenever a pipe is set.
                if (garvotorConn.ParentConnector == null)
                    AddConnectionData(location1, garvotorConn);

                if (garvotorConn.Haltung != null)
                {
                    AddLocation(location1, garvotorConn.Haltung);
                }
                

                XElement ObjectInfo = facilityElement;

                XElement group2 = AddGroup(ObjectInfo, "everyTuple");

                AddNode(group2, "aw_from", garvotorConn.Nummer);
                AddNode(group2, "aw_to", "0");

                AddGeoOjectTypeBlock(group2, GeoObjekttyp.L);

                XElement groupedges = AddGroup(group2, "edges");

                // The edges start from the connecting point returned with the lower node link.
                List<IsybauEdge> lstIsybauEdge = GetConnectorEdges(garvotorConn, exConn.MovedConnectingPoint);

                XElement gross = AddGroup(groupedges, "SUBgrouped");
                XElement weGroup = AddGroup(gross, "SUBgrouped");

                XElement edge = weGroup;
                AddNode(weGroup, "SUBcategoriedD", "ed");

                int countEdge = 0;
                foreach (IsybauEdge isybauEdge in lstIsybauEdge)
                {
                    AddEdge(edge, isybauEdge);
                    countEdge++;
                }

                WriteCoordsSys(group2, isybauVersion, globalIsybauCoorSys);

                countHaltung++;
            }


            //Show Errors
            if (GARVOTOR_errorList._Instance.hasMessages && !errorTool.ShowErrors("Die folgenden Hinweise und Fehler sind aufgetreten.", false, true))
            {
                return false;
            }
            // es dürfen keine Fehler in der Datei sein
            if (GARVOTOR_errorList._Instance.hasErrors)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Es ist zu einem Fehler beim Schreiben der Datei gekommen." + Environment.NewLine + "Soll die Datei trotzdem gespeichert werden?"
                                                          ,null);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }

            // The method returns true only after the document has been written to fileName.
            doc.Save(fileName);
            return true;
        }
    }
}
