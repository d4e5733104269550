/*
 * Reads the master-data feature members of an ISYBAU-style XML file in two passes over the same
 * element list. The first pass collects nodes (buildings, manholes and connection points) into
 * name-keyed dictionaries. The second pass builds pipes and connector lines, which resolve their
 * end nodes against those dictionaries, so the node pass has to run first. Manholes, pipes and
 * connectors are then shifted by the coordinate offset found during the node pass and written into
 * the WeldeLin singleton. Connectors are linked to pipes by name and station, and a connector that
 * joins the two manholes of an existing pipe is turned into that pipe's piggyback second pipe.
 * Status counts go into the caller's dictionary for every object read.
 */
using solsaBex;
using solvino;
using fennoNor;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using Newtonsoft.Json.Schema;

namespace WeldeLin
{
    public sealed partial class clsIsybauXML
    {
        /// <summary>
        /// Returns false only when the coordinate-system test fails, and throws when an object has
        /// no name or a node has no Bauwerksfunktion_Knoten element. Otherwise it returns true. The
        /// out counters report what was parsed, not what was stored, and piggyBackCounter counts
        /// every pipe that received a second pipe.
        /// </summary>
        private static bool ProcessStammDatenKollectiv(List<XElement> masterDataElements, string nameExtension, entwTypeList StandardType,
            IsybauVersions isybauVersion, string standardMaterial, Dictionary<IsybauStatus, int> statusCounter, out int pipeCounter, out int manholeCounter, out int connCounter,
            out int piggyBackCounter, out string msg)
        {
            if (masterDataElements == null)
                throw new System.ArgumentNullException("Xml-Objekt kann nicht verarbeitet werden - ungültiger Wert!");

            pipeCounter = 0;
            manholeCounter = 0;
            connCounter = 0;
            piggyBackCounter = 0;
            msg = "";

            // Buildings and manholes share one dictionary keyed by Nummer, and connection points
            // are keyed by Isybauname. Dictionary.Add throws on a repeated key, so two nodes with
            // the same number end the import with an exception.
            var manholes = new Dictionary<string, GarvotorSchacht>();
            var connectors = new Dictionary<string, connVertex>();
            var pipes = new Dictionary<string, GarvotorHaltung>();
            var relationships = new Dictionary<GarvotorHausanschluss, (string, double?)>(); // Tupel aus Haltungsname und der Leitungsstation, falls vorhanden. Lag bei isybau zunächst auf dem zugehörigen Bauwerk.
            var connList = new List<GarvotorHausanschluss>();

            IsybauNodeTypes nodeType = IsybauNodeTypes.unknown;

            // Both offsets start at zero, so a file without any building or manhole is imported
            // without a shift.
            double offsetE= 0.0d, offsetN= 0.0d;

            XElement facilityObjectFeature, structureNodeElement;
            IsybauCommonValues commonValues;
            foreach (var collectiveObjectElement in masterDataElements)
            {
                foreach (var leaf in collectiveObjectElement.Elements())
                {
                    if (leaf.Name.ToString() != nameSpace + "featureMember") continue;

                    facilityObjectFeature = GetChild(leaf, "AX_Bauwerksfunktion_Objekt");
                    // The first pass handles only nodes. Edges are skipped here because they need
                    // the finished node dictionaries.
                    if (ProcessObjektArt(facilityObjectFeature) != clsIsybauXML.IsybauBaseTypes.Knoten) continue;

                    // Status counting happens inside GetCommonValues. Each object is counted once,
                    // because nodes are read only in this pass and edges only in the second.
                    commonValues = GetCommonValues(leaf, isybauVersion, StandardType, standardMaterial, statusCounter);
                    structureNodeElement = GetChild(leaf, "AG_Bauwerksfunktion_Knoten");
                    // One malformed node aborts the whole import instead of being skipped.
                    if (structureNodeElement == null)
                        throw new System.ArgumentNullException("Bauwerksfunktion_Knoten kann nicht verarbeitet werden - ungültiger Wert!");

                    nodeType = GetNodeType(GetChild(structureNodeElement, "istAusgezeichneterPunkt"));
                    // Node types outside these three cases are read but not kept. A null result
                    // from GetBuilding or TryCreateManhole leaves the dictionaries unchanged.
                    switch (nodeType)
                    {
                        case IsybauNodeTypes.Bauwerk:
                            var building= GetBuilding(leaf, commonValues);
                            if (building != null)
                                manholes.Add(building.Nummer, building);
                            break;

                        case IsybauNodeTypes.Schacht:
                            if(TryCreateManhole(leaf, structureNodeElement, commonValues,out var newManhole))
                                manholes.Add(newManhole.Nummer, newManhole);
                            break;

                        case IsybauNodeTypes.Anschlusspunkt:
                            var vertex= GetVertex(leaf, commonValues);
                            if(vertex!=null) connectors.Add(vertex.Isybauname, vertex);
                            break;

                    }

                    // The test runs for every node processed while exactly one building or manhole
                    // has been collected, and each run overwrites offsetE and offsetN. The values
                    // from the last such run are used for all later moves.
                    if (manholes.Count == 1)
                        if (!TestCoordSystem(leaf, manholes.Values.ToList().First(), isybauVersion, out offsetE, out offsetN))
                            return false;
                }
            }

            ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Edges werden verarbeitet...");

            // Process Edges
            IsybauEdgeTypes edgeType;
            weldelinObjekt sewerObject;
            string errMssg;
            foreach (var aggregatedObjektElement in masterDataElements)
            {
                foreach (var leaf in aggregatedObjektElement.Elements())
                {
                    if (leaf.Name.ToString() != nameSpace + "featureMember") continue;

                    facilityObjectFeature = leaf.Element(nameSpace + "AX_Bauwerksfunktion_Objekt");
                    if (ProcessObjektArt(facilityObjectFeature) != clsIsybauXML.IsybauBaseTypes.Kante) continue;

                    commonValues = GetCommonValues(leaf, isybauVersion, StandardType, standardMaterial, statusCounter);
                    // The node dictionaries are passed so that pipes and connectors can resolve
                    // their start and end nodes by name.
                    edgeType = ProcessEdgeObject(aggregatedObjektElement, leaf, commonValues, manholes, connectors, out sewerObject, out errMssg);

                    // Edges that could not be built are logged with the message returned by
                    // ProcessEdgeObject and left out of every later step.
                    if (sewerObject == null)
                    {
                        GARVOTOR_errorList._Instance.addError(errMssg);
                        continue;
                    }

                    switch(edgeType)
                    {
                        case IsybauEdgeTypes.Haltung:
                            // A repeated pipe number gets nameExtension appended once. If the
                            // extended number also exists already, Add throws.
                            if (pipes.ContainsKey(sewerObject.Nummer)) sewerObject.Nummer += nameExtension;
                            pipes.Add(sewerObject.Nummer, (GarvotorHaltung)sewerObject);
                            break;
                        case IsybauEdgeTypes.Leitung:
                            var conn= (GarvotorHausanschluss)sewerObject;
                            connList.Add(conn);
                            // Only connectors with a parent pipe name take part in the later pipe
                            // linking. The station may be null and is then computed from geometry.
                            if (commonValues.ParentName != "")
                                relationships.Add(conn, (commonValues.ParentName, commonValues.StationISYBAU));
                            break;
                    }
                }
            }

            // Private manholes are never written to the model. Manholes whose number already
            // exists there are reported as info and also skipped.
            foreach (GarvotorSchacht manhole in manholes.Values)
            {
                if (manhole.isPrivate) continue;
                ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(string.Format("{0} wird importiert...", manhole));

                if (WeldeLin.Get().testDrainNumber(manhole.Nummer, true))
                {
                    // Global options and the offset are applied before AddManhole, so the model
                    // receives the manhole at its shifted position.
                    manhole.setGlobalOptions();

                    // Offset anwenden
                    manhole.MoveByOffset(offsetE, offsetN);

                    if (!WeldeLin.Get().AddManhole(manhole, true))
                        GARVOTOR_errorList._Instance.addError(manhole + " für den Isybau-XHTML Import erzeugt ERROR.");
                }
                else
                    GARVOTOR_errorList._Instance.addInfo(manhole + " - existiert bereits.");
            }

            foreach (GarvotorHaltung sewerSection in pipes.Values)
            {
                ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(string.Format("{0} wird importiert...", sewerSection));

                // A pipe missing either end manhole is reported and not written. It still counts
                // towards pipeCounter.
                if (sewerSection.Manhole1 == null || sewerSection.Manhole2 == null)
                {
                    GARVOTOR_errorList._Instance.addError(sewerSection + " wird nicht in die Datenbank geschrieben, da die Schächte nicht eindeutig ermittelbar sind.");
                    continue;
                }

                sewerSection.MoveByOffset(offsetE,offsetN);
                bool isNew = WeldeLin.Get().AddAndRefreshSewerSection(sewerSection, true);

                // The 3D pipe is only created when the bottom elevations could be interpolated.
                // The pipe itself is already in the model at this point.
                if (!sewerSection.InterpolateBottomElevations(true))
                    continue;

                sewerSection.CreateREB_Pipe3D();
            }

            // Connectors are shifted here but only added to the model in the last loop, after
            // linking and the piggyback check.
            foreach (var leitung in connList)
                leitung.MoveByOffset(offsetE, offsetN);

            // Linking runs only when at least one connector named a parent pipe. Connectors
            // without an entry in relationships keep their current pipe reference.
            if (relationships.Count > 0)
                foreach (var leitung in connList)
                {
                    ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(string.Format("{0} wird importiert...", leitung));

                    if (relationships.ContainsKey(leitung))
                    {
                        // A connection whose connected manhole did not reach the model (existing
                        // or private) loses that reference and is not linked to a pipe.
                        if (leitung.ConnectedManhole != null)
                            if (!WeldeLin.Get().dictManholes.ContainsKey(leitung.ConnectedManhole.Nummer))
                            {
                                leitung.ConnectedManhole = null;
                                continue;
                            }

                        // The pipe is looked up in the model by the name given in the XML, so it
                        // can also resolve to a pipe that was in the model before this import.
                        leitung.Haltung =
                            WeldeLin.Get().GetSewerSectionByName(relationships[leitung].Item1);
                        if (leitung.Haltung != null)
                        {
                            // A station from the file is used as given, for example 12.5 stays
                            // 12.5. Without one, the station is derived from where ConnectingPoint
                            // lies along the pipe.
                            if (!relationships[leitung].Item2.HasValue)
                                leitung.Station =
                                    leitung.Haltung.GetStationBySidePoint(
                                        leitung.ConnectingPoint);
                            else
                                leitung.Station = relationships[leitung].Item2.Value;

                            // The connecting point is refreshed after the station is set, because
                            // it is recomputed from the new station and pipe.
                            leitung.Haltung.RefreshConnectingPoint(leitung);

                            GARVOTOR_errorList._Instance.addError2D(
                                string.Format("Lehitung {0} wurde der Haltung {1} zugeordnet.",
                                    leitung, leitung.Haltung), leitung.EndPoint, ISL_ErrorTyp.Info);
                        }
                    }
                }

            // Connectors

            var duplicated = false;
            // Each connector either becomes a second pipe on matching model pipes or is added as
            // an ordinary connector. The duplicated flag is reset for every connector.
            foreach (var leitung in connList)
            {
                duplicated = false;

                // Connectors without an end manhole skip styling and the piggyback check and are
                // always added as ordinary connectors.
                if (leitung.endManhole != null)
                {
                    // Straßenablauf
                    if (leitung.endManhole.isRainInlet)
                    {
                        // A rain inlet end gives a square end symbol and the street-inlet
                        // connector type. Any other end manhole gives a circle.
                        leitung.ComponentType = EndComponentType.square;
                        leitung.anschlussType = GarvotorHausanschluss.haTypeList.Strassenablauf;
                    }
                    else
                        leitung.ComponentType = EndComponentType.circle;

                    // Deckel > Basis ist nicht zulässig
                    if (leitung.endManhole.BasisDurchmesser < leitung.endManhole.DeckelDurchmesser)
                        leitung.endManhole.DeckelDurchmesser = leitung.endManhole.BasisDurchmesser;

                    // The 3D view is rebuilt after the cover diameter may have been clamped to the
                    // base diameter.
                    leitung.endManhole.Refresh3DPresentation();
                    // Zufluss
                    if (leitung.ConnectedManhole != null)
                        if (WeldeLin.Get().dictManholes.ContainsKey(leitung.endManhole.Nummer))
                            foreach (var pipe in WeldeLin.Get().dictPipes.Values)
                            {
                                // Every model pipe is tested, so a connector matching several
                                // pipes gives each of them a second pipe and raises
                                // piggyBackCounter once per match.
                                if (pipe.ContainsBothManholes(leitung.endManhole, leitung.ConnectedManhole, leitung.Nummer))
                                {
                                    GARVOTOR_errorList._Instance.addError2D(
                                        string.Format("Leitung {0} wurde der Haltung {1} huckepack zugeordnet.",
                                            leitung.Nummer, pipe), pipe.MidPoint, ISL_ErrorTyp.Info);

                                    // The pipe catalogue entry is chosen from the connector's
                                    // material and diameter.
                                    var pipeID = clsPipeTools.GetPipeIDByAnyValues(leitung.Material, leitung.Durchmesser);

                                    piggyBackCounter++;

                                    var dP = new garvotorSecondPipe
                                    {
                                        MyParentPipe = pipe,
                                        SimplePipeID= pipeID,
                                        SimplePipe = pipeCreationTools.getSimplePipe(pipeID),
                                        ZA= leitung.ConnectingPoint.Z,
                                        ZE= leitung.EndPoint.Z
                                    };

                                    // The second pipe is attached before the catalogue check. When
                                    // no simple pipe is found, the parent keeps dP, but the
                                    // continue skips 3D creation, the range checks and setting
                                    // duplicated. In that case the connector is still added as an
                                    // ordinary connector unless another pipe matched.
                                    pipe.SecondPipe =dP;

                                    if (dP.SimplePipe == null)
                                    {
                                        GARVOTOR_errorList._Instance.addError2D($"Der Datensatz von {pipe} konnte nicht anpasst werden.", pipe.MidPoint,ISL_ErrorTyp.Warnung);
                                        continue;
                                    }

                                    dP.createREB_Pipe3D();

                                    // The top elevation is the pipe start height plus its outer
                                    // diameter. For example, a start height of 100.00 and an outer
                                    // diameter of 0.35 give 100.35.
                                    double topElevation = pipe.Haltungsanfang.Z + pipe.OKAussenDurchmesserInM;
                                    string errMsg;
                                    // The connector's start and end heights are checked against
                                    // the pipe's first and second manhole. A failure only adds a
                                    // warning and does not undo the second pipe.
                                    if (!pipe.Manhole1.IsInRange(leitung.ConnectingPoint.Z, leitung.Durchmesser, dP.SimplePipe.WallThickness, topElevation, out errMsg))
                                        GARVOTOR_errorList._Instance.addError2D($"Der Lage von {pipe.Manhole1} ist nicht erreichbar. Kontrollieren Sie das Höhensystem der Datei. {errMsg}", pipe.MidPoint, ISL_ErrorTyp.Warnung);
                                    if (!pipe.Manhole2.IsInRange(leitung.EndPoint.Z, leitung.Durchmesser, dP.SimplePipe.WallThickness, topElevation, out errMsg))
                                        GARVOTOR_errorList._Instance.addError2D($"Der Lage von {pipe.Manhole2} ist nicht erreichbar. Kontrollieren Sie das Höhensystem der Datei. {errMsg}", pipe.MidPoint, ISL_ErrorTyp.Warnung);

                                    // Marking the connector as duplicated keeps it from being
                                    // added to the model a second time as a standalone connector.
                                    duplicated = true;
                                }
                            }

                    
                }


                // Bei nicht anliegenden Rohren die Conns entsprechend verwenden
                if (!duplicated)
                    WeldeLin.Get().AddConnector(leitung, false);
            }

            // The model-wide follow-up runs after all manholes, pipes and connectors have been
            // added, so linking, length and bottom checks see the complete import.
            WeldeLin.Get().setLinkToPipes();
            WeldeLin.Get().calcNetLength();
            WeldeLin.Get().LinkConnectorsToParent();
            WeldeLin.Get().checkManholeBottoms();

            CheckHeightByNeighbours();

            // These counts cover everything parsed. That includes private manholes, manholes that
            // already existed and pipes that were skipped for missing manholes.
            pipeCounter = pipes.Count;
            manholeCounter = manholes.Count;
            connCounter = connList.Count;
            return true;
        }

        /// <summary>
        /// Tests the status information of an object and updates the statuslist.
        /// </summary>
        /// <param name="facilityElement"></param>
        /// <param name="objectName"></param>
        /// <param name="statusCounter"></param>
        /// <returns>True is status is existing.</returns>
        private static bool IsExistingStatus(XElement facilityElement,string objectName, Dictionary<IsybauStatus, int> statusCounter)
        {
            // Objects without a readable zustand value count as not existing and are not added to
            // statusCounter.
            if (!TryGetIntValue(facilityElement, "zustand", out var val)) return false;

            // The integer is cast directly, so a value outside the defined enum members is still
            // counted under that numeric key.
            var status = (IsybauStatus)val;
            if (statusCounter.ContainsKey(status))
                statusCounter[status]++;
            else statusCounter.Add(status, 1);

            // Only the planned status returns false. Every other status logs a warning and returns
            // true.
            if (status == IsybauStatus.Geplant)
                return false;

            GARVOTOR_errorList._Instance.addWarning("Das Objekt " + objectName + " hat den Zustand '" + status.GetDescription() + "' und wird erstmal ausgelassen.");
            return true;

        }

        /// <summary>
        /// Called for every node or edge feature member. A member without a bezeichnung throws and
        /// stops the whole import.
        /// </summary>
        private static IsybauCommonValues GetCommonValues(XElement facilityElement,
            IsybauVersions version,entwTypeList StandardType, string standardMaterial, Dictionary<IsybauStatus, int> statusCounter)
        {
            if (!TryGetStringValue(facilityElement, "bezeichnung", out var objectName))
                throw new Exception("Fehler beim Auslesen des memberssind benötigten Bezeichnung- Wertes.");

            // The status is evaluated inside this initializer, so every call updates statusCounter
            // exactly once.
            var ret=new IsybauCommonValues
                {
                    ObjectName = objectName,
                    IsExisting = IsExistingStatus(facilityElement,objectName,statusCounter),
                    SewerType = GetDrainageSystem(facilityElement,objectName, StandardType),
                    ManholeType = GetManholeType(facilityElement,objectName),
                    Version = version,
                    StandardMaterial = standardMaterial
                };


            // ConstructionYear stays unset when baujahr_bek is missing or cannot be read as a
            // date.
            if(TryGetDateValue(facilityElement, "baujahr_bek", out var date))
                ret.ConstructionYear = date;

            return ret;
        }

        /// <summary>
        /// The manhole is built from the node element, and its geometry comes from the
        /// istGebaeudeteil child of the feature. If the geometry step fails, the error is logged
        /// with the object name and the out value is reset to null.
        /// </summary>
        private static bool TryCreateManhole(XElement facilityElement, XElement nodeElement,
            IsybauCommonValues commonValues, out GarvotorSchacht sewerObject)
        {
            sewerObject = null;
            var pointElement = GetChild(nodeElement, "point");

            sewerObject = GetManhole(nodeElement, pointElement, commonValues, out var zCenterLine);
            if (!SetManholeGeometrie(GetChild(facilityElement, "istGebaeudeteil"), sewerObject, commonValues, zCenterLine, out var errMsg))
            {
                GARVOTOR_errorList._Instance.addError(commonValues.ObjectName + errMsg);
                sewerObject = null;
                return false;
            }
            

            // Schachtpräsentation ergänzen:
            if (sewerObject.ManholeType!=GarvotorSchacht.schachtTypeList.fiktiv)
            {
                // A non-fictive manhole shallower than 0.001 m, for example one with a depth of
                // 0.0005, is demoted to fictive with a warning at its center.
                if (sewerObject.Schachttiefe < 0.001)
                {
                    // Warnung ausgeben
                    GARVOTOR_errorList._Instance.addError2D($"{sewerObject} besitzt die Tiefe 0 und wird als Fiktives Objekt importiert.", sewerObject.Schachtmitte, ISL_ErrorTyp.Warnung);
                    sewerObject.SetManholeType(GarvotorSchacht.schachtTypeList.fiktiv);
                }
            }


            return true;
        }

        /// <summary>
        /// The returned type is independent of success. When no element was found or the type is
        /// unknown, sewerObject stays null, and for an unknown type errMssg stays empty.
        /// </summary>
        private static IsybauEdgeTypes ProcessEdgeObject(XElement collectiveElement, XElement facilityElement,
            IsybauCommonValues commonValues, Dictionary<string, GarvotorSchacht> manholes, Dictionary<string, connVertex> connectorNodes, out weldelinObjekt sewerObject, out string errMssg)
        {
            sewerObject = null;
            var mebberElement = GetChild(facilityElement, "hatBauwerkselement");
            var edgeType = GetEdgetType(mebberElement);
            // The geometry of an intermediate component is optional. The null-conditional chain
            // yields null when either element is missing.
            var sideCompElement = facilityElement.Element(nameSpace + "zwischenKomponente")?.Element(nameSpace + "geometrie");

            errMssg = "";

            switch (edgeType)
            {
                case IsybauEdgeTypes.Haltung:
                    if (mebberElement != null)
                        sewerObject = GetSewer(mebberElement, sideCompElement, manholes,
                            connectorNodes, commonValues, out errMssg);
                    break;

                case IsybauEdgeTypes.Leitung:
                    if (mebberElement != null)
                        sewerObject = GetConnector(collectiveElement, mebberElement, sideCompElement, manholes, connectorNodes,
                            commonValues, out errMssg);
                    break;
            }

            return edgeType;
        }

        /// <summary>
        /// An istEntwaesserungsteil value of 0 means Haltung and 1 means Leitung. Any other value,
        /// or a missing or unreadable one, gives unknown.
        /// </summary>
        private static IsybauEdgeTypes GetEdgetType(XElement facilityElement)
        {
            if (TryGetIntValue(facilityElement, "istEntwaesserungsteil", out var val))
            {
                switch (val)
                {
                    case 0:
                        return IsybauEdgeTypes.Haltung;

                    case 1:
                        return IsybauEdgeTypes.Leitung;
                }
            }

            return IsybauEdgeTypes.unknown;
        }
    }
}
