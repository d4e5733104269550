/*
 * Builds house-connection and sewer objects from the edge elements of an ISYBAU XML import.
 * GetConnector resolves the Knot1/Knot2 node names, looking first in the connector-node dictionary
 * and then in the manhole dictionary. It reads an axis polyline, fills in missing heights and
 * copies the points into the connector axis through FillAxisByPolygon. It then reads material,
 * street, profile and boundary-strip values, checks the end height and the length, and refreshes
 * the derived values. GetSewer resolves both manholes and adds fictive manholes built from
 * connector nodes to the shared manhole dictionary, then reads heights, material and profile and
 * gets its axis kinks through ProcessGeometrie. The remaining helpers check whether a manhole is
 * used by an edge, whether a point lies inside a manhole, and collect cover points from node
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using ixderen;
using talneRa;
using solsaBex;
using caltaBex;
using solvino;
using solvino.drareTra;
using zendaZa;
using torvaRel;
using GeometrieManager;

namespace WeldeLin
{
    public sealed partial class clsIsybauXML
    {
        #region connectors

        /// <summary>
        /// collect one connector object
        /// </summary>
        private static GarvotorHausanschluss GetConnector(XElement collectiveElement, XElement edgeElment, XElement GeoDatenElement, 
            Dictionary<string, GarvotorSchacht> manholes, Dictionary<string, connVertex> connectorNodes, IsybauCommonValues commonValues, out string errMssg)
        {
            // Failures come back as null: either with errMssg set, with an entry in the global
            // error list, or with no message at all (too few axis points). pipeLength stays 0
            // unless the polyline has more than two points.
            double pipeLength = 0;
            errMssg = "";
            ixderen.baseModuleInterface._Instance.graphicConnection.ChangeTextProgressBar("Import Kanal; " + commonValues.ObjectName);

            // The constructed-state flag and the construction year come straight from the shared
            // commonValues of the current object.
            GarvotorHausanschluss newConnector = new GarvotorHausanschluss() { Nummer = commonValues.ObjectName, IsExisting = commonValues.IsExisting, TotalFinalizationReal = commonValues.ConstructionYear };
            newConnector.SetEntwaesserungsTypeISYBAU(commonValues.SewerType);


            // Deckel1 belongs to the end node (Knot2) and Deckel2 to the start node (Knot1). The
            // found flags are not checked later, so a missing value leaves the out value in place.
            double endOverGround;
            bool endOverGorund_found = TryGetDoubleValue(edgeElment, "Deckel1", out endOverGround);

            double startOverGround;
            bool startOverGorund_found = TryGetDoubleValue(edgeElment, "Deckel2", out startOverGround);

            // read manholes
            GarvotorSchacht endManhole = null;
            // A node name may refer either to a connector node (a plain vertex) or to a real
            // manhole. Connector nodes take priority, and an unknown name ends the import with an
            // error. If Knot2 is absent, both the end vertex and the end manhole stay null.
            connVertex vertexEnd = null;
            string str;
            if (TryGetStringValue(edgeElment, "Knot2", out str))
            {
                // we need to know it's an manhole or a vertex
                if (!connectorNodes.TryGetValue(str, out vertexEnd))
                {
                    if (manholes.TryGetValue(str, out endManhole))
                    {
                        newConnector.endManhole = endManhole;
                        // An end manhole that no non-"Rohr" edge in the whole collective element
                        // refers to counts as private to this connection.
                        if (!IsManholeInUse(collectiveElement, str))
                        {
                            newConnector.endManhole.isPrivate = true;
                        }
                    }
                    else
                    {
                        errMssg = commonValues.ObjectName + ": Ende; Schacht nicht gefunden";
                        return null;
                    }
                }
            }

            connVertex vertexStart = null;
            GarvotorSchacht startManhole = null;
            // Resolved the same way as Knot2, but a start manhole becomes ConnectedManhole and is
            // never marked private.
            if (TryGetStringValue(edgeElment, "Knot1", out str))
            {
                // we need to know it's an manhole or a vertex
                if (!connectorNodes.TryGetValue(str, out vertexStart))
                {
                    if (manholes.TryGetValue(str, out startManhole))
                    {
                        newConnector.ConnectedManhole = startManhole;
                    }
                    else
                    {
                        errMssg = commonValues.ObjectName + ": Beginn; Schacht nicht gefunden";
                        return null;
                    }
                }
            }

            // read axis,  first search for Polygon in Geometrie
            XElement polygonElement = GeoDatenElement.Element(nameSpace + "Geometrie")?.Element(nameSpace + "Polygonzug");
            // The Polygonzug under Geometrie is preferred. Kanten is read only when no polygon
            // exists, and with neither the connector is rejected.
            GeometrieManager.GeoObjectPolyline3D pL = null;
            if (polygonElement != null)
            {
                pL = GetEdgePolyline(polygonElement, null, null);
            }
            else
            {
                // search for Edge
                XElement kanten;
                kanten = GeoDatenElement.Element(nameSpace + "Kanten");
                if (kanten != null)
                {
                    pL = GetPolylineByEdges(kanten);
                }
            }

            if (pL != null)
            {
                // At least two points are needed for a start and an end. A shorter polyline
                // returns null without setting errMssg.
                if (pL.PL.Count > 1)
                {
                    // Reaching the else branch means Knot2 was absent. errMssg is then set, but
                    // processing goes on without filling the axis, because vertexEnd stays null.
                    if (vertexEnd == null)
                    {
                        if (endManhole != null)
                        {
                            // A vertex built from a manhole takes the manhole centre in plan and
                            // the Deckel1 value as Z.
                            vertexEnd = new connVertex(endManhole.Schachtmitte.X, endManhole.Schachtmitte.Y, endOverGround);
                        }
                        else
                        {
                            errMssg = commonValues.ObjectName + ": Ende; Schacht nicht gefunden";
                        }

                    }
                    if (vertexStart == null
                        && startManhole != null)
                    {
                        // Without Knot1 both start objects stay null, so the axis fill below is
                        // skipped.
                        vertexStart = new connVertex(startManhole.Schachtmitte.X, startManhole.Schachtmitte.Y, startOverGround);
                    }

                    // The axis is written only when both ends are known as vertices.
                    if (vertexEnd != null && vertexStart != null)
                    {
                        // if angular wrong direction, turn
                        if (Math.Abs(vertexStart.Z - pL.PL.First().Z) < 0.001)
                        {
                            string errmssgObject = ";" + commonValues.ObjectName + ": ";
                            GARVOTOR_errorList._Instance.addError2D(errmssgObject, vertexStart, ISL_ErrorTyp.Warnung);
                            // The polyline is expected to run from the end node (first point) to
                            // the start node (last point). When the first point already sits
                            // within 1 mm of the start height, the order is treated as inverted: a
                            // warning is logged at the start vertex and the list is reversed.
                            pL.PL.Reverse();
                        }

                        // A Z of exactly 0 counts as missing. The first point then takes the end
                        // vertex height and the last point the start vertex height.
                        if (pL.PL.First().Z == 0)
                        {
                            pL.PL.First().Z = vertexEnd.Z;
                        }
                        if (pL.PL.Last().Z == 0)
                        {
                            pL.PL.Last().Z = vertexStart.Z;
                        }

                        if (pL.PL.Count > 2)
                        {
                            // The total 2D length is the denominator of the interpolation below.
                            pL.CalculateLength2D(out pipeLength);
                            double interpolStation = 0;
                            // Only interior points with Z = 0 are filled. The station grows only
                            // by the segments that lead to such points. Example: three points,
                            // first Z 100, last Z 101, middle Z 0, 4 m from the first point, total
                            // 10 m. This calls interPolValue(4, 0, 10, 100, 101).
                            for (int i = 1; i < pL.PL.Count - 1; i++)
                            {
                                if (pL.PL[i].Z == 0)
                                {
                                    interpolStation += GeoTool.Get().PointDistance(pL.PL[i], pL.PL[i - 1]);
                                    pL.PL[i].Z = dataFunctions.interPolValue(interpolStation, 0, pipeLength, pL.PL.First().Z, pL.PL.Last().Z);
                                }
                            }
                        }

                        // This must run after the reversal and height filling so the axis receives
                        // the final point order and Z values.
                        FillAxisByPolygon(newConnector, pL, vertexStart, vertexEnd);
                    }
                }
                else
                {
                    // The connector is rejected because the polyline has fewer than two points.
                    return null;
                }
            }
            else
            {
                // No polyline could be built from either the polygon or the edges.
                return null;
            }

            // read material 
            string material;
            if (!TryGetStringValue(edgeElment, "Material", out material))
            {
                // The warning is placed at the axis connecting point, so it relies on the axis
                // having been filled above.
                newConnector.Material = WeldeLin.Get().GetMatByIsybauKuerzel(commonValues.StandardMaterial);
                GARVOTOR_errorList._Instance.addError2D(commonValues.ObjectName + ": Material nicht gefunden, Standardmaterial: ", newConnector.PipeAxis3D.ConnectingPoint, ISL_ErrorTyp.Warnung);
            }
            else
            {
                newConnector.Material = WeldeLin.Get().GetMatByIsybauKuerzel(material);
            }

            // get strassenname and Schluessel
            XElement Strassentext = GetChild(edgeElment, "Objektanbindung01");
            // Grp1 supplies the street name and Grp2 the street key. Each is set only when its
            // child value is present.
            if (Strassentext != null)
            {
                string hstr;
                if (TryGetStringValue(Strassentext, "Grp1_Obj1_RefID", out hstr))
                {
                    newConnector.Strassenname = hstr;
                }
                if (TryGetStringValue(Strassentext, "Grp2_Obj1_RefID", out hstr))
                {
                    newConnector.Strassenschluessel = hstr;
                }
            }

            // get dimensions
            int DN1 = 0;
            int DN2 = 0;
            // The diameter is the larger of the two profile values. For example, Wert1 150 and
            // Wert2 0 gives 150. Without a Profil element, Durchmesser keeps its default.
            XElement Dimensionen = GetChild(edgeElment, "Profil");
            if (Dimensionen != null)
            {
                TryGetIntValue(Dimensionen, "Wert1", out DN1);
                TryGetIntValue(Dimensionen, "Wert2", out DN2);
                newConnector.Durchmesser = Math.Max(DN1, DN2);
            }

            // get nachbarGrund
            XElement nachbarGrund = GetChild(GetChild(edgeElment, "Lichtraum"), "Grenzstreifen");
            // These values are written into the caller's commonValues, not into the connector, so
            // the caller sees them after return.
            if (nachbarGrund != null)
            {
                string strn;
                if (TryGetStringValue(nachbarGrund, "Wert1", out strn))
                {
                    commonValues.ParentName = strn;
                }

                double station;
                if (TryGetDoubleValue(nachbarGrund, "Abstand", out station))
                {
                    commonValues.StationISYBAU = station;
                }
            }

            // An end soil height below -99 is treated as unset.
            if (newConnector.PipeAxis3D.EndPointSoilHeight < -99)
            {
                if (newConnector.PipeAxis3D.EndPoint != null)
                {
                    if (newConnector.endManhole != null)
                    {
                        // With an end manhole, the soil height is the Z of its cover centre.
                        newConnector.PipeAxis3D.EndPointSoilHeight = newConnector.endManhole.Deckelmitte.Z;
                    }
                    else
                    {
                        // wahrscheinlich kein Schacht, wir zwingen eine Höhe
                        newConnector.PipeAxis3D.EndPointSoilHeight = newConnector.PipeAxis3D.EndPoint.Z + 1.0;
                        // Without a manhole, the soil height is forced to 1 m above the end point
                        // Z, and an info entry is logged.
                        GARVOTOR_errorList._Instance.addError2D(newConnector.ToString() + ", Ende; keine GOK -> GOK=SBD+1", newConnector.PipeAxis3D.EndPoint, ISL_ErrorTyp.Info);
                    }
                }
                else
                {
                    // Without an end point there is nothing to attach a height to, so the
                    // connector is dropped.
                    GARVOTOR_errorList._Instance.addError($"HA {newConnector} hat ungültiges Ende.");
                    return null;
                }
            }

            // The top soil heights must be refreshed before station and 2D length, because the
            // length check below uses HaLaenge2D.
            newConnector.refreshTopSoilHeigth(false);
            newConnector.refreshStationAndLength2D();
            // Connections longer than 99 m in plan are rejected. For example, 120 m is logged and
            // returns null.
            if (newConnector.HaLaenge2D > 99)
            {
                GARVOTOR_errorList._Instance.addError(commonValues.ObjectName + ";ungültige Länge:" + newConnector.HaLaenge2D.ToString());
                return null;
            }
            // The 3D length and the text block are set last, after the geometry and heights are
            // final.
            newConnector.setLength3D(false);

            newConnector.setTextBlock();

            return newConnector;
        }
        /// <summary>
        /// test the manhole usage by all nodes, all nodes but the actual connector node
        /// </summary>
        private static bool IsManholeInUse(XElement collectiveElement, string manholeName)
        {
            // Only direct children of the collective element are scanned. Each matching element
            // must carry an ObjektArt child for ProcessObjektArt.
            foreach (var item in collectiveElement.Elements())
            {
                if (item.Name.ToString() == nameSpace + ANLAGE_IDENTIFIER)
                {
                    if (ProcessObjektArt(item.Element(nameSpace + "ObjektArt")) == IsybauBaseTypes.Kante)
                    {
                        XElement kantenAttribute = GetChild(item, "Attribut");
                        string str;
                        // Edges with no Rohrart, or with a Rohrart other than "Rohr", are checked.
                        // Edges marked "Rohr" are ignored. A match on either Knot2 or Knot1 ends
                        // the scan with true.
                        if (!TryGetStringValue(kantenAttribute, "Rohrart", out str) || !str.Equals("Rohr"))
                        {
                            string manholeString;
                            if (TryGetStringValue(kantenAttribute, "Knot2", out manholeString))
                            {
                                if (manholeString.Equals(manholeName))
                                {
                                    return true;
                                }
                            }
                            if (TryGetStringValue(kantenAttribute, "Knot1", out manholeString))
                            {
                                if (manholeString.Equals(manholeName))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // No qualifying edge refers to the manhole name.
            return false;
        }

        /// <summary>
        /// Walks the polyline from its last point to its first, so the axis starts at the
        /// connection point and ends at the end point. Both vertices must be non-null, because
        /// their GelHoehe values are read here.
        /// </summary>
        private static void FillAxisByPolygon(GarvotorHausanschluss newConnector, GeometrieManager.GeoObjectPolyline3D pL, connVertex vertexStart, connVertex vertexEnd)
        {
            //fill axis (from down (0,0) to up);
            for (int i = pL.PL.Count - 1; i > -1; i--)
            {
                if (i == pL.PL.Count - 1)
                {
                    // The last polyline point is the start node and becomes the connecting point,
                    // carrying the start vertex ground height.
                    newConnector.PipeAxis3D.addOrUpdateConnectorPoint(pL.PL[i], vertexStart.GelHoehe);
                }
                else if (i == 0)
                {
                    // The first polyline point is the end node. It carries the end vertex ground
                    // height and Z and is stored as an elevation vertex.
                    newConnector.PipeAxis3D.addOrUpdateEndPoint(pL.PL[i], vertexEnd.GelHoehe, vertexEnd.Z, 0, vertexType.elevation, 0);
                }
                else
                {
                    // Interior points are added as new vertices with copied coordinates, in
                    // reverse polyline order.
                    newConnector.PipeAxis3D.addPointToList(new connVertex() { X = pL.PL[i].X, Y = pL.PL[i].Y, Z = pL.PL[i].Z });
                }
            }

        }
        #endregion

        #region sewers

        /// <summary>
        /// Wraps a connector node as a fictive manhole with base diameter 0. The vertex ground
        /// height is used as both the old and the new ground level.
        /// </summary>
        private static GarvotorSchacht GetManholeFromVertex(connVertex vertex, string nodeName)
        {
            return new GarvotorSchacht(GarvotorSchacht.schachtTypeList.fiktiv)
            {
                Nummer = nodeName,
                Schachtmitte = new GeoPoint3D(vertex),
                GroundLevelOld = vertex.GelHoehe,
                GroundLevelNewFictive = vertex.GelHoehe,
                entwaesserungsType = vertex.SewerType,
                BasisDurchmesser = 0,
            };
        }
        /// <summary>
        /// we want to collect all kinds of *Haltung* objects
        /// </summary>
        private static GarvotorHaltung GetSewer(XElement edgeElment, XElement GeoDatenElement, Dictionary<string, GarvotorSchacht> manholes, 
            Dictionary<string, connVertex> connectorNodes, IsybauCommonValues commonValues, out string errMssg)
        {
            // Returns null with errMssg set when a node is neither a manhole nor a connector node.
            // Otherwise it always returns a sewer, even when no geometry is found.
            errMssg = "";

            ixderen.baseModuleInterface._Instance.graphicConnection.ChangeTextProgressBar("Import Kanal: " + commonValues.ObjectName);

            // we start with no properties
            GarvotorHaltung newHaltung = new GarvotorHaltung() { Nummer = commonValues.ObjectName, IsExisting = commonValues.IsExisting, TotalFinalizationReal = commonValues.ConstructionYear };

            string str = string.Empty;
            GarvotorSchacht manhole = null;
            // we search for correct manhole
            if (TryGetStringValue(edgeElment, "Knot2", out str))
            {
                if (manholes.TryGetValue(str, out manhole))
                {
                    newHaltung.Manhole2 = manhole;
                }
            }
            // Used when Knot2 is absent or not a known manhole. The node name is then looked up
            // among the connector nodes.
            if (newHaltung.Manhole2 == null)
            {
                connVertex vertex;
                if (!connectorNodes.TryGetValue(str, out vertex))
                {
                    errMssg = "Haltung: " + commonValues.ObjectName + ", utere NodeId nicht gefunden";
                    return null;
                }
                newHaltung.Manhole2 = GetManholeFromVertex(vertex, str);
                // The fictive manhole is added to the shared dictionary, so later edges using the
                // same node name find it as a manhole. Dictionary.Add throws if the key already
                // exists.
                manholes.Add(newHaltung.Manhole2.Nummer, newHaltung.Manhole2);
            }

            // we search for correct manhole
            if (TryGetStringValue(edgeElment, "Knot1", out str))
            {
                if (manholes.TryGetValue(str, out manhole))
                {
                    newHaltung.Manhole1 = manhole;
                }
            }
            // Knot1 is resolved the same way as Knot2, with the same fallback to a fictive
            // manhole.
            if (newHaltung.Manhole1 == null)
            {
                connVertex vertex;
                if (!connectorNodes.TryGetValue(str, out vertex))
                {
                    errMssg = "Haltung: " + commonValues.ObjectName + ", obere NodeId nicht gefunden";
                    return null;
                }
                newHaltung.Manhole1 = GetManholeFromVertex(vertex, str);
                manholes.Add(newHaltung.Manhole1.Nummer, newHaltung.Manhole1);
            }
            // get end and start height of pipe
            double hd;
            // Deckel1 sets the end Z and Deckel2 the start Z. These values survive only if
            // ProcessGeometrie returns no replacement start or end point.
            if (TryGetDoubleValue(edgeElment, "Deckel1", out hd))
            {
                newHaltung.Haltungsende.Z = hd;
            }
            if (TryGetDoubleValue(edgeElment, "Deckel2", out hd))
            {
                newHaltung.Haltungsanfang.Z = hd;
            }

            // get material
            string strKvarnr;
            // A missing material code falls back to the standard material, with a warning at the
            // sewer start point.
            if (!TryGetStringValue(edgeElment, "Material", out strKvarnr))
            {
                newHaltung.Material = WeldeLin.Get().GetMatByIsybauKuerzel(commonValues.StandardMaterial);
                GARVOTOR_errorList._Instance.addError2D("Haltung: " + commonValues.ObjectName + ": Material nicht gefunden, Standardmaterial: ", newHaltung.Haltungsanfang, ISL_ErrorTyp.Warnung);
            }
            else
            {
                newHaltung.Material = WeldeLin.Get().GetMatByIsybauKuerzel(strKvarnr);
            }

            // get strassenname and Schluessel
            XElement Strassentext = GetChild(edgeElment, "Objektanbindung01");
            if (Strassentext != null)
            {
                string hstr;
                if (TryGetStringValue(Strassentext, "Grp1_Obj1_RefID", out hstr))
                {
                    newHaltung.Strassenname = hstr;
                }
                if (TryGetStringValue(Strassentext, "Grp2_Obj1_RefID", out hstr))
                {
                    newHaltung.Strassenschluessel = hstr;
                }
            }

            int DN = 0;
            double DN_1 = 0;
            double DN_2 = 0;
            XElement Dimensionen = GetChild(edgeElment, "Profil");
            if (Dimensionen != null)
            {
                // Wert1 is read as width and Wert2 as height.
                TryGetDoubleValue(Dimensionen, "Wert2", out DN_2);
                TryGetDoubleValue(Dimensionen, "Wert1", out DN_1);

                // The check uses profilTyp as it stands before Sonderprofiltyp is read below. For
                // a circle with no width, the height doubles as width: Wert1 0 and Wert2 300 give
                // Breite 300 and Hoehe 300.
                if (newHaltung.profilTyp == ProfilePipeTypes.Kreis && DN_1 < 0.001)
                {
                    newHaltung.Breite = DN_2;
                }
                else
                {
                    newHaltung.Breite = DN_1;
                }
                newHaltung.Hoehe = DN_2;

                // get PROFILTYP
                if (TryGetIntValue(Dimensionen, "Sonderprofiltyp", out DN))
                {
                    // The profile type is overwritten only when Sonderprofiltyp holds an integer.
                    newHaltung.profilTyp = WeldeLin.Get().setProfilTypeByIsybau(DN);
                }
            }

            // do geometrie
            GeometrieManager.GeoPoint3D pStart;
            GeometrieManager.GeoPoint3D pEnd;

            // Manhole2 is passed as the upperManhole argument and Manhole1 as lowerManhole.
            var vertices = ProcessGeometrie(GeoDatenElement, newHaltung.Manhole2, newHaltung.Manhole1, out pStart, out pEnd);
            if (pStart != null)
            {
                newHaltung.Haltungsanfang = pStart;
            }
            if (pEnd != null)
            {
                newHaltung.Haltungsende = pEnd;
            }
            if (vertices != null)
            {
                // The kinks are appended in reverse order of the returned list.
                for (int i = vertices.Count - 1; i > -1; i--)
                {
                    newHaltung._PipeAxis.VertexList.Add(vertices[i]);
                }
            }

            return newHaltung;

        }

        private static List<pipeKink> ProcessGeometrie(XElement GeoDatenElement, GarvotorSchacht upperManhole, GarvotorSchacht lowerManhole, out GeometrieManager.GeoPoint3D pipe_Start, out GeometrieManager.GeoPoint3D pipe_End)
        {

            List<pipeKink> vertList = new List<pipeKink>();
            pipe_Start = null;
            pipe_End = null;

            // The polygon path needs both manholes. With either one missing, the Kanten element is
            // used instead.
            XElement polygonElement = GeoDatenElement.Element(nameSpace + "Geometrie")?.Element(nameSpace + "Polygonzug");
            // Returns an empty list with both out points null when neither a polygon nor Kanten is
            // present.
            if (polygonElement != null && upperManhole != null && lowerManhole != null)
            {
                // there is a polygon for geometrie member
                vertList = GetPipePolyline(polygonElement, upperManhole, lowerManhole, out pipe_Start, out pipe_End);
            }
            else
            {
                // search for Edge
                XElement kanten = GeoDatenElement.Element(nameSpace + "Kanten");
                if (kanten != null)
                {
                    bool fictiveManhole = false;
                    // The lower manhole's fictive status is handed to GetPipeEdgePolyline. This
                    // branch dereferences both manholes, so they must be non-null here.
                    if (lowerManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                    {
                        fictiveManhole = true;
                    }
                    // The edge polyline is converted into kinks relative to the two manholes.
                    vertList = GetKinksByPolyline(GetPipeEdgePolyline(kanten, upperManhole.ToString(), fictiveManhole, out pipe_Start, out pipe_End), upperManhole, lowerManhole);
                }
            }
            return vertList;
        }

        /// <summary>
        /// IsInsideOf Manhole
        /// </summary>
        private static bool IsInsideOfManhole(GeoPoint3D Vertex, GarvotorSchacht manhole)
        {
            switch (manhole.ManholeType)
            {
                // A fictive manhole has no body, so no point can lie inside it.
                case GarvotorSchacht.schachtTypeList.fiktiv:
                    return false;
                   
                case GarvotorSchacht.schachtTypeList.polygonal:
                    // For a polygonal manhole, the outer surface widened by the wall thickness is
                    // tested with a point-in-polyline check.
                    GeoObjectPolyline pL = manhole.GetOuterSurface(manhole.Wandstaerke);
                    GeoToolInside insideTool = new GeoToolInside();
                    return insideTool.CheckPointInsideLine(pL, Vertex);
                    
                case GarvotorSchacht.schachtTypeList.rund:
                    // For a round manhole, the 2D distance to the centre must be below the radius
                    // plus a 2 cm tolerance. Example: BasisDurchmesser 1.0 gives a limit of 0.52.
                    if (manhole.Schachtmitte.Distance2DTo(Vertex) < manhole.BasisDurchmesser / 2 + .02)
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return false;
        }
 
        /// <summary>
        /// Reports whether a GOK or SBD point was read from the node's KnotOberflaeche children.
        /// When several match, the last one read wins. isSoilElevation is always returned false
        /// here.
        /// </summary>
        private static bool TryGetManholePoint(XElement nodeElement, out GeoPoint3D point, out bool isSoilElevation)
        {
            point = null;
            isSoilElevation = false;
            string type = "";
            bool found = false;
            foreach (var item in nodeElement.Elements())
            {
                if (item.Name == nameSpace + "KnotOberflaeche")
                {
                    // Each KnotOberflaeche must have an ObjektId child, or reading Value throws.
                    type = item.Element(nameSpace + "ObjektId").Value;
                    if (type == SEWERAGE_KCHCOVER_GOK || type == SEWERAGE_KCHCOVER_SBD)
                    {
                        if (TryGetPoint(item, out point))
                        {
                            found = true;
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Collects every DMP, GOK and SBD surface point of a node as a (cover kind, point,
        /// attribute) tuple. It returns true when at least one was found. Other types and
        /// unreadable DMP points are skipped.
        /// </summary>
        private static bool TryGetCoverPoints(XElement nodeElement, out List<(int, GeoPoint3D, PointAttribSewers)> pointList)
        {
            pointList = new List<(int, GeoPoint3D, PointAttribSewers)>();
            foreach (var item in nodeElement.Elements())
            {
                if (item.Name == nameSpace + "KnotOberflaeche")
                {
                    var type = item.Element(nameSpace + "ObjektId").Value;
                    switch (type)
                    {
                        case SEWERAGE_KCHCOVER_DMP:
                            {
                                GeoPoint3D pDMP;
                                if (!TryGetPoint(item, out pDMP))
                                { continue; }
                                // The Deckelart code becomes the tuple's first value. When it is
                                // missing, 1 is used.
                                if (TryGetIntValue(item, "Deckelart", out int art))
                                {
                                    pointList.Add((art, pDMP, PointAttribSewers.DMP));
                                    break;
                                }
                                else
                                {
                                    // if no art, we set to shaft lid
                                    pointList.Add((1, pDMP, PointAttribSewers.DMP));
                                    break;
                                }
                            }

                        case SEWERAGE_KCHCOVER_GOK:
                        case SEWERAGE_KCHCOVER_SBD:
                            {
                                // GOK and SBD points carry 0 as their cover kind. Only their
                                // attribute tells them apart.
                                if (TryGetPoint(item, out GeoPoint3D pt))
                                {
                                    if (type == SEWERAGE_KCHCOVER_GOK)
                                    {
                                        pointList.Add((0, pt, PointAttribSewers.GOK));
                                    }
                                    else
                                    {
                                        pointList.Add((0, pt, PointAttribSewers.SBD));
                                    }
                                }
                                break;
                            }
                        default:
                            // Inside the switch, continue moves on to the next child element of
                            // the foreach.
                            continue;
                    }
                }
            }
            return pointList.Count > 0;
        }
        /// <summary>
        /// Works like TryGetManholePoint but also accepts DMP points. When several match, the last
        /// one read is returned.
        /// </summary>
        private static bool TryGetCoverPoint(XElement nodeElement, out GeoPoint3D point, out bool isSoilElevation)
        {
            point = null;
            isSoilElevation = false;
            string type = "";
            bool found = false;
            foreach (var item in nodeElement.Elements())
            {
                if (item.Name == nameSpace + "KnotOberflaeche")
                {
                    type = item.Element(nameSpace + "ObjektId").Value;
                    if (type == SEWERAGE_KCHCOVER_GOK || type == SEWERAGE_KCHCOVER_SBD || type == SEWERAGE_KCHCOVER_DMP)
                    {
                        if (TryGetPoint(item, out point))
                        {
                            found = true;
                        }
                    }
                    // Any GOK entry sets isSoilElevation, even when its point could not be read or
                    // a later entry supplied the point.
                    if (type == SEWERAGE_KCHCOVER_GOK)
                    {
                        isSoilElevation = true;
                    }

                }
            }
            return found;
        }


        #endregion

    }
}
