/*
 * Reads elements of an ISYBAU XML document into geometry, manhole objects and enumeration values,
 * and maps model values back to ISYBAU codes for export. Every lookup goes through GetChild, which
 * qualifies child names with the shared static nameSpace. The Try*Value readers build on GetChild
 * and return false with a default result when a child is missing or unparsable. Polyline and
 * vertex builders, GetManhole and the cover processors stack on those readers.
 * CheckHeightByNeighbours works afterwards on the manholes held in WeldeLin.Get().dictManholes,
 * giving fictive manholes the average ground level of their neighbours.
 */
using System;
using System.Data;
using System.Xml.Linq;
using GeometrieManager;
using ixderen;
using torvaRel;
using solvino;
using caltaBex;
using fennoNor;

namespace WeldeLin
{
    public sealed partial class clsIsybauXML
    {
        /// <summary>
        /// Builds a polyline from the KOORDINATEN point of each VERBINDUNG child, then appends the
        /// ANSCHLUSS point of the last VERBINDUNG as the end vertex; missing heights are accepted
        /// and become 0.0; returns null when no vertex was collected.
        /// </summary>
        private static GeoObjectPolyline3D GetPolylineByEdges(XElement edgesElement)
        {
            GeoObjectPolyline3D geoObjectPolyline3D = new GeoObjectPolyline3D();
            XElement xElement = null;
            GeoPoint3D edgeVertex;
            foreach (XElement edge in edgesElement.Elements())
            {
                if (edge.Name == nameSpace + "VERBINDUNG")
                {
                    if (GetVertexFromEdge(edge, allowZeroHeight: true, out edgeVertex))
                    {
                        geoObjectPolyline3D.PL.Add(edgeVertex);
                    }
                    // Remembers the latest VERBINDUNG so that, after the loop, only the last edge
                    // contributes its ANSCHLUSS end point.
                    xElement = edge;
                }
            }
            if (xElement != null)
            {
                XElement child = GetChild(xElement, "ANSCHLUSS");
                if (child != null && GetVertexFromPoint(child, allowZeroHeight: true, out var vertex))
                {
                    geoObjectPolyline3D.PL.Add(new GeoPoint3D(vertex));
                }
            }
            if (geoObjectPolyline3D.PL.Count == 0)
            {
                return null;
            }
            return geoObjectPolyline3D;
        }
        /// <summary>
        /// Same walk as GetPolylineByEdges, but the caller decides whether points without
        /// GELAENDEHOEHE are kept; with allowZeroHeight false such points are dropped, so the
        /// polyline can have fewer vertices than edges.
        /// </summary>
        private static GeoObjectPolyline3D GetPolylineByPolygon(XElement polygonElement, bool isManhole, bool allowZeroHeight)
        {
            GeoObjectPolyline3D geoObjectPolyline3D = new GeoObjectPolyline3D();
            XElement xElement = null;
            GeoPoint3D edgeVertex;
            foreach (XElement edge in polygonElement.Elements())
            {
                if (edge.Name == nameSpace + "VERBINDUNG")
                {
                    if (GetVertexFromEdge(edge, allowZeroHeight, out edgeVertex))
                    {
                        geoObjectPolyline3D.PL.Add(edgeVertex);
                    }
                    xElement = edge;
                }
            }
            if (xElement != null)
            {
                XElement child = GetChild(xElement, "ANSCHLUSS");
                if (child != null && GetVertexFromPoint(child, allowZeroHeight, out var vertex))
                {
                    geoObjectPolyline3D.PL.Add(new GeoPoint3D(vertex));
                }
            }
            if (geoObjectPolyline3D.PL.Count == 0)
            {
                return null;
            }
            // Closes the outline only for manholes read with heights required, e.g. isManhole true
            // and allowZeroHeight false; with allowZeroHeight true the polyline stays open.
            if (isManhole && !allowZeroHeight)
            {
                geoObjectPolyline3D.Close();
            }
            return geoObjectPolyline3D;
        }
        /// <summary>
        /// Returns false without a point when KOORDINATEN is missing; otherwise a point is always
        /// built from the vertex, even when the height check failed, so callers must test the
        /// return value.
        /// </summary>
        private static bool GetVertexFromEdge(XElement edgeElement, bool allowZeroHeight, out GeoPoint3D point3D)
        {
            point3D = null;
            XElement child = GetChild(edgeElement, "KOORDINATEN");
            if (child == null)
            {
                return false;
            }
            bool found = GetVertexFromPoint(child, allowZeroHeight, out var vertex);
            point3D = new GeoPoint3D(vertex);
            return found;
        }
        /// <summary>
        /// Fills a vertex from X_KOORDINATE, Y_KOORDINATE, GELAENDEHOEHE and PUNKTKENNUNG; missing
        /// X, Y or code leave the vertex's own defaults untouched.
        /// </summary>
        private static bool GetVertexFromPoint(XElement PointElement, bool allowZeroHeight, out CommonDataLineVertex vertex)
        {
            vertex = null;
            if (PointElement == null)
            {
                return false;
            }
            vertex = new CommonDataLineVertex();
            if (TryGetDoubleValue(PointElement, "X_KOORDINATE", out var result))
            {
                vertex.X = result;
            }
            if (TryGetDoubleValue(PointElement, "Y_KOORDINATE", out result))
            {
                vertex.Y = result;
            }
            // Set only when GELAENDEHOEHE parsed, because result alone cannot tell a missing
            // height from a real 0.0.
            bool flag = false;
            if (TryGetDoubleValue(PointElement, "GELAENDEHOEHE", out result))
            {
                flag = true;
            }
            // Uses a separate out variable so result still holds the height read above when Z is
            // assigned.
            if (TryGetStringValue(PointElement, "PUNKTKENNUNG", out var result2))
            {
                vertex.Code = result2;
            }
            // Rejects points without height when heights are required; Z is then not assigned from
            // result.
            if (!allowZeroHeight && !flag)
            {
                return false;
            }
            // When GELAENDEHOEHE is absent and zero heights are allowed, result is 0.0 here, so Z
            // becomes 0.0.
            vertex.Z = result;
            return true;
        }
        /// <summary>
        /// Throws when manholeElement is null. depth receives SCHACHTTIEFE, or 0.0 when it is
        /// missing.
        /// </summary>
        private static GarvotorSchacht GetManhole(XElement nodeElement, XElement manholeElement, IsybauCommonValues commonValues, out double depth)
        {
            if (manholeElement == null)
            {
                throw new Exception(">ERROR: für Schachtelement ist kein XElement hinterlegt!" + Environment.NewLine + ">Der Vorgang wird abgebrochen!");
            }
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Einlese-Vorgang von Bauwerk " + commonValues.ObjectName);
            GarvotorSchacht garvotorSchacht = new GarvotorSchacht(commonValues.ManholeType)
            {
                Nummer = commonValues.ObjectName,
                entwaesserungsType = commonValues.SewerType,
                IsExisting = commonValues.IsExisting,
                TotalFinalizationReal = commonValues.ConstructionYear
            };
            TryGetDoubleValue(manholeElement, "SCHACHTTIEFE", out depth);
            // Before ISYBAU 2017 a single DECKEL under the manhole element is read; for 2017 the
            // covers are the children of DAT_ABS_2017 under the node element.
            if (commonValues.Version != IsybauVersions.ISYBAU_2017)
            {
                ProcessCover(GetChild(manholeElement, "DECKEL"), ref garvotorSchacht);
            }
            else
            {
                XElement child = GetChild(nodeElement, "DAT_ABS_2017");
                if (child != null)
                {
                    // Numbers covers from 1 in document order; ProcessCover_17 treats number 1 as
                    // the main cover and every further one as an entry shaft.
                    int coverNumber = 1;
                    foreach (XElement item in child.Elements())
                    {
                        ProcessCover_17(item, coverNumber, ref garvotorSchacht);
                        coverNumber++;
                    }
                }
            }
            // These children may be null; GetChild returns null for absent elements, and they are
            // passed on unchanged.
            XElement child2 = GetChild(manholeElement, "OBERTEIL");
            XElement child3 = GetChild(manholeElement, "UNTERTEIL");
            XElement gp = GetChild(manholeElement, "SCHACHTBASIS");
            ProcessUpper(child2, ref garvotorSchacht);
            ProcessLower(child3, ref garvotorSchacht);
            ProcessBasePart(gp, ref garvotorSchacht);
            return garvotorSchacht;
        }
        /// <summary>
        /// Stores the cover diameter; a missing DURCHMESSER leaves result at 0.0, which is still
        /// written to DeckelDurchmesser.
        /// </summary>
        private static void ProcessCover(XElement coverElement, ref GarvotorSchacht manhole)
        {
            if (coverElement != null)
            {
                _ = TryGetDoubleValue(coverElement, "DURCHMESSER", out var result);
                // Exact comparison: only a parsed value equal to 0.63 is replaced by 0.625; any
                // other value is kept as read.
                if (result == 0.63)
                {
                    result = 0.625;
                }
                manhole.DeckelDurchmesser = result;
            }
        }
        /// <summary>
        /// Cover 1 goes through ProcessCover; each later cover is added as an entry shaft keyed by
        /// the manhole's GUID and a new GUID, named by its index, e.g. the third cover gets "3".
        /// </summary>
        private static void ProcessCover_17(XElement coverElement, int index, ref GarvotorSchacht manhole)
        {
            if (coverElement == null)
            {
                return;
            }
            if (index == 1)
            {
                ProcessCover(coverElement, ref manhole);
                return;
            }
            _ = TryGetDoubleValue(coverElement, "DURCHMESSER", out var result);
            manhole.AddEntryShaft(manhole.GetID().GetGUID(), Guid.NewGuid(), index.ToString(), result, 1.0, null, null);
        }
        /// <summary>
        /// A missing ACC_ABS_ART is logged and treated as round; "FSC" gives a fictive manhole and
        /// every other value gives a round one.
        /// </summary>
        private static GarvotorSchacht.schachtTypeList GetManholeType(XElement facilityElement, string objName)
        {
            XElement child = GetChild(facilityElement, "ACC_ABS_ART");
            if (child == null)
            {
                GARVOTOR_errorList._Instance.addError(objName + " hat keine ACC_ABS_ART. Es wird auf RUND zurückgesetzt.");
                return GarvotorSchacht.schachtTypeList.rund;
            }
            if (child.Value == "FSC")
            {
                return GarvotorSchacht.schachtTypeList.fiktiv;
            }
            return GarvotorSchacht.schachtTypeList.rund;
        }
        /// <summary>
        /// A missing SPARTENTRENNUNG returns the caller's default and increments the shared
        /// typeChangeCounter; unknown codes fall back to Mischwasser, same as "MWK".
        /// </summary>
        private static entwTypeList GetDrainageSystem(XElement element, string objName, entwTypeList StandardType)
        {
            XElement child = GetChild(element, "SPARTENTRENNUNG");
            if (child == null)
            {
                typeChangeCounter++;
                return StandardType;
            }
            switch (child.Value)
            {
                case "RWK":
                    return entwTypeList.Regenwasser;
                case "SWK":
                    return entwTypeList.Schmutzwasser;
                case "MWK":
                    return entwTypeList.Mischwasser;
                default:
                    return entwTypeList.Mischwasser;
            }
        }
        /// <summary>
        /// Maps the textual object kind: "VER" to Kante, "ACC" to Knoten, anything else to unknown.
        /// </summary>
        private static IsybauBaseTypes ProcessObjektArt(XElement element)
        {
            switch (element.Value)
            {
                case "VER":
                    return IsybauBaseTypes.Kante;
                case "ACC":
                    return IsybauBaseTypes.Knoten;
                default:
                    return IsybauBaseTypes.unknown;
            }
        }
        /// <summary>
        /// Compares the first four characters of the value, so the value must have at least four
        /// characters, since Substring(0, 4) throws otherwise; an unmatched prefix such as "IF38"
        /// yields ASCII_1996.
        /// </summary>
        private static IsybauVersions GetIsybauVersion(XElement element)
        {
            if (element.Value.Substring(0, 4) == "IF32")
            {
                return IsybauVersions.ISYBAU_2006;
            }
            if (element.Value.Substring(0, 4) == "IF36")
            {
                return IsybauVersions.ISYBAU_2013;
            }
            if (element.Value.Substring(0, 4) == "IF37")
            {
                return IsybauVersions.ISYBAU_2017;
            }
            return IsybauVersions.ASCII_1996;
        }
        /// <summary>
        /// Returns null for a null parent, so lookups can be chained without checks; only the first
        /// child with the qualified name is returned.
        /// </summary>
        private static XElement GetChild(XElement parent, string childName)
        {
            if (parent == null)
            {
                return null;
            }
            return parent.Element(nameSpace + childName);
        }
        /// <summary>
        /// OBJEKTART must be an integer here; the cast to the enum does not check the range, so any
        /// integer is accepted.
        /// </summary>
        private static bool TryGetObjectType(XElement parent, out IsybauBaseTypes baseType)
        {
            baseType = IsybauBaseTypes.unknown;
            if (!TryGetStringValue(parent, "OBJEKTART", out var result))
            {
                return false;
            }
            if (!int.TryParse(result, out var result2))
            {
                return false;
            }
            baseType = (IsybauBaseTypes)result2;
            return true;
        }
        /// <summary>
        /// Same pattern for ACC_ABS_ART read as an integer; on failure nodeType stays unknown.
        /// </summary>
        private static bool TryGetNodeType(XElement parent, out IsybauNodeTypes nodeType)
        {
            nodeType = IsybauNodeTypes.unknown;
            if (!TryGetIntValue(parent, "ACC_ABS_ART", out var result))
            {
                return false;
            }
            nodeType = (IsybauNodeTypes)result;
            return true;
        }
        private static bool TryGetEdgeType(XElement parent, out IsybauEdgeTypes edgeType)
        {
            edgeType = IsybauEdgeTypes.unknown;
            if (!TryGetIntValue(parent, "VER_ABS_ART", out var result))
            {
                return false;
            }
            edgeType = (IsybauEdgeTypes)result;
            return true;
        }
        /// <summary>
        /// Returns true even when the child is empty; result is "" only when the child is missing.
        /// </summary>
        private static bool TryGetStringValue(XElement parent, string childName, out string result)
        {
            result = "";
            XElement child = GetChild(parent, childName);
            if (child == null)
            {
                return false;
            }
            result = child.Value;
            return true;
        }
        /// <summary>
        /// result is 0.0 when the child is missing; otherwise it comes from
        /// garvotorFormat.TryParse.
        /// </summary>
        private static bool TryGetDoubleValue(XElement parent, string childName, out double result)
        {
            result = 0.0;
            XElement child = GetChild(parent, childName);
            if (child != null && garvotorFormat.TryParse(child.Value, out result))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// int.TryParse sets result to 0 when parsing fails, so a failed read always yields 0.
        /// </summary>
        private static bool TryGetIntValue(XElement parent, string childName, out int result)
        {
            result = 0;
            XElement child = GetChild(parent, childName);
            if (child != null && int.TryParse(child.Value, out result))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads an integer year and returns 1 January of that year, e.g. "1985" gives 1985-01-01;
        /// on failure dT is DateTime.Now and false is returned.
        /// </summary>
        private static bool TryGetDateValue(XElement parent, string childName, out DateTime dT)
        {
            dT = DateTime.Now;
            if (TryGetIntValue(parent, childName, out var result))
            {
                // The DateTime constructor throws for years outside 1 to 9999, so a stored 0
                // raises an exception instead of returning false.
                dT = new DateTime(result, 1, 1);
                return true;
            }
            return false;
        }
        /// <summary>
        /// For each fictive manhole still without GroundLevelNewFictive, averages the cover heights
        /// of connected neighbours and stores it as ground level, logging an info when no neighbour
        /// or no valid height exists.
        /// </summary>
        private static void CheckHeightByNeighbours()
        {
            int neighbourCount = 0;
            double heightSum = 0.0;
            foreach (GarvotorSchacht value in WeldeLin.Get().dictManholes.Values)
            {
                if (value.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv || value.GroundLevelNewFictive.HasValue)
                {
                    continue;
                }
                if (value.ConnectedPipeList.Count > 0)
                {
                    // The sums live outside the loop, so they are reset for every manhole to keep
                    // neighbours of earlier manholes out of the average.
                    heightSum = 0.0;
                    neighbourCount = 0;
                    foreach (GarvotorHaltung connectedPipe in value.ConnectedPipeList)
                    {
                        GarvotorSchacht otherManhole = connectedPipe.GetOtherManhole(value);
                        // Only heights above zero count; e.g. neighbours at 101.2, 0.0 and 102.0
                        // give (101.2 + 102.0) / 2 = 101.6.
                        if (otherManhole.Deckelmitte.Z > 0.0)
                        {
                            heightSum += otherManhole.Deckelmitte.Z;
                            neighbourCount++;
                        }
                    }
                    if (neighbourCount > 0)
                    {
                        // The ground levels are set first, then geometry and text block are
                        // refreshed, and the info message reads the stored value back.
                        SetGroundLevels(value, Math.Round(heightSum / (double)neighbourCount, 3));
                        value.RefreshOwnGeomAndConnectedObjects(value.Schachtmitte.Z, false, true);
                        value.SetTextBlock();
                        GARVOTOR_errorList._Instance.addInfo($">INFO: Geländehöhe des fiktiven Schachtes {value} wurde auf {value.GroundLevelNewFictive.Value} m NN gesetzt.");
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addInfo(string.Format(">INFO: Für Schacht {0} existiert keine valide Geländehöhe an den Nachbarschächten.", value));
                    }
                }
                else
                {
                    GARVOTOR_errorList._Instance.addInfo(string.Format(">INFO: Für Schacht {0} existieren keine angeschlossenen Nachbarschächte.", value));
                }
            }
        }
        /// <summary>
        /// Writes the same value to both the new fictive and the old ground level.
        /// </summary>
        private static void SetGroundLevels(GarvotorSchacht manhole, double groundLevel)
        {
            manhole.GroundLevelNewFictive = groundLevel;
            manhole.GroundLevelOld = groundLevel;
        }
        /// <summary>
        /// True only for the two-character codes A0, AP, EP, ET, GA, GS, RR, R0, SA, N0, B0, ZP and
        /// DA; null or other lengths give false.
        /// </summary>
        private bool isAnschlussPunkt(string valueText)
        {
            if (valueText != null && valueText.Length == 2)
            {
                // Switches on the first character, then compares the full string; a break falls
                // through to the final false.
                switch (valueText[0])
                {
                    case 'A':
                        if (!(valueText == "A0"))
                        {
                            if (valueText == "AP")
                            {
                                return true;
                            }
                            return false;
                        }
                        return true;
                    case 'E':
                        if (!(valueText == "EP"))
                        {
                            if (valueText == "ET")
                            {
                                return true;
                            }
                            return false;
                        }
                        return true;
                    case 'G':
                        if (!(valueText == "GA"))
                        {
                            if (valueText == "GS")
                            {
                                return true;
                            }
                            return false;
                        }
                        return true;
                    case 'R':
                        if (!(valueText == "RR"))
                        {
                            if (!(valueText == "R0"))
                            {
                                return false;
                            }
                            return true;
                        }
                        return true;
                    case 'S':
                        if (!(valueText == "SA"))
                        {
                            break;
                        }
                        return true;
                    case 'N':
                        if (!(valueText == "N0"))
                        {
                            break;
                        }
                        return true;
                    case 'B':
                        if (!(valueText == "B0"))
                        {
                            break;
                        }
                        return true;
                    case 'Z':
                        if (!(valueText == "ZP"))
                        {
                            break;
                        }
                        return true;
                    case 'D':
                        if (!(valueText == "DA"))
                        {
                            break;
                        }
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Inverse of GetDrainageSystem for export; any type other than Schmutzwasser or
        /// Regenwasser is written as "MWK".
        /// </summary>
        private string getSewerType(entwTypeList typ)
        {
            return typ switch
            {
                entwTypeList.Schmutzwasser => "SWK", 
                entwTypeList.Regenwasser => "RWK", 
                _ => "MWK", 
            };
        }
        /// <summary>
        /// Fills the material map from the options table, Leitungsart to Koordinate; for duplicate
        /// keys the first row wins, and existing entries are never overwritten or cleared.
        /// </summary>
        private void iniMaterialDictonary()
        {
            string key = "";
            foreach (DataRow row in WeldeLin.Get().dtOptionsMaterials.Rows)
            {
                key = row["Leitungsart"].ToString();
                if (!material.ContainsKey(key))
                {
                    material.Add(key, row["Koordinate"].ToString());
                }
            }
        }
        /// <summary>
        /// Connector position takes precedence over the polygonal type; the enum's integer value is
        /// returned as text.
        /// </summary>
        private string GetManholeFunction(GarvotorSchacht s, bool isAtConnector)
        {
            ManholeFunctions value = ManholeFunctions.Schacht;
            if (isAtConnector)
            {
                value = ManholeFunctions.Hausrevisionsschacht;
            }
            else if (s.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                value = ManholeFunctions.Sonderschacht;
            }
            return ((int)value).ToString();
        }
        /// <summary>
        /// Writes the base part fields in this order, passing 2 to FormatedString for length, width
        /// and height and the version-specific material name.
        /// </summary>
        private void WriteSubPart(GarvotorSchacht s, XElement activeGroup, IsybauVersions isybauVersion)
        {
            AddNode(activeGroup, "FTG_ART", getBasePartForm(s));
            AddNode(activeGroup, "FTG_LAENGE", FormatedString(s.getISYBAULength(), 2));
            AddNode(activeGroup, "FTG_BREITE", FormatedString(s.getISYBAUWidth(), 2));
            AddNode(activeGroup, "FTG_HOEHE", FormatedString(s.getISYBAUHeight(), 2));
            AddNode(activeGroup, "FTG_MATERIAL", WeldeLin.Get().getMatBezISYBAU(s.Material, isybauVersion));
        }
        /// <summary>
        /// Polygonal manholes get "PS"; every other type gets "RE".
        /// </summary>
        private string getBasePartForm(GarvotorSchacht s)
        {
            if (s.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                return "PS";
            }
            return "RE";
        }
        /// <summary>
        /// Exports the node type as its integer enum value in text form.
        /// </summary>
        private string GetNodeType(GarvotorSchacht s)
        {
            return ((int)s.GetNodeType()).ToString();
        }
        private string GetNodeTypeString(IsybauNodeTypes nodeType)
        {
            return ((int)nodeType).ToString();
        }
    }
}
