/*
 * Reads ISYBAU XML elements into manholes, network vertices and pipe kink lists, and reports
 * problems to the shared GARVOTOR_errorList instance. SetManholeGeometrie fills a
 * GarvotorSchacht's cover, shaft, ground and centre points, then hands the outline to
 * ProcessManholeShape. GetBuilding creates a polygonal manhole and runs that same pair. GetVertex
 * reduces a facility's dimension points to one connVertex. For pipes, GetPipePolyline has
 * GetPipeEdgePolyline build a 3D polyline from ParameterBogen elements, adding arc points through
 * GetCircleSegment. GetKinksByPolyline then trims the points lying inside either manhole and turns
 * the rest into stationed kinks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using GeometrieManager;
using sytaTec;
using solvino;
using solvino.drareTra;
using solsaBex;
using System.IO;
using System.Dynamic;
using ixderen;
using fennoNor;
using torvaRel;

namespace WeldeLin
{
    /// <summary>
    /// A class to work with "Isybau" XML-Files
    /// </summary>
    public sealed partial class clsIsybauXML
    {
        /// <summary>
        /// Returns true only when TryGetManholePoint yields the manhole centre; cover and ground
        /// data that is missing only adds text to mssg. Any later step can still switch the manhole
        /// type to fiktiv or polygonal, and a later step overrides an earlier one. The depth
        /// argument only matters when the cover ends up with no positive height.
        /// </summary>
        static bool SetManholeGeometrie(XElement element, GarvotorSchacht manhole, IsybauCommonValues commonValues, double depth, out string mssg)
        {
            bool result = false;
            mssg = "";
            XElement geomElement = GetChild(element, "Geometrie");
            XElement pointElement = GetChild(geomElement, "Punkt");
            if (pointElement == null)
            {
                mssg = "Das Element 'Punkt' konnte nicht gefunden werden";
                return false;
            }

            // ISYBAU 2017 data carries a list of typed cover points. Other versions carry a single
            // cover point whose Hoehe may be missing.
            if (commonValues.Version == IsybauVersions.ISYBAU_2017)
            {
                List<(int Typ, GeoPoint3D point, PointAttribSewers)> pList;
                if (TryGetCoverPoints(pointElement, out pList))
                {
                    bool error = false;
                    // Each tuple is handled by its attribute first: GOK sets ground levels and SBD
                    // sets Deckelmitte. Any other attribute is routed by Typ, where Typ 1 means
                    // the standard shaft and other Typ values name an entry shaft.
                    foreach ((int Typ, GeoPoint3D point, PointAttribSewers) element2 in pList)
                    {
                        switch (element2.Item3)
                        {
                            case PointAttribSewers.GOK:
                                SetGroundLevels(manhole, element2.point.Z);
                                break;
                            case PointAttribSewers.SBD:
                                manhole.Deckelmitte = element2.point.createCopy();
                                break;
                            default:
                                if (element2.Typ == 1)
                                {
                                    manhole.StandardShaft.CenterCover = element2.point.createCopy();
                                    manhole.StandardShaft.CenterShaft = element2.point.createCopy();
                                    // Here continue and break both end the handling of this tuple
                                    // and move on to the next one.
                                    continue;
                                }
                                // Entry shafts are matched by a description equal to the Typ
                                // number as text, for example "2" for Typ 2.
                                EntryShaft entryShaft = manhole.GetShaftByDescription(element2.Typ.ToString());
                                if (entryShaft == null)
                                {
                                    GARVOTOR_errorList._Instance.addError2D($"Mehrere Zulauf-Schächte sind oberhalb {manhole} vorhanden.", element2.point, ISL_ErrorTyp.Warnung);
                                    error = true;
                                    // This break leaves only the switch, so the remaining cover
                                    // points are still processed after a shaft is not found.
                                    break;
                                }
                                entryShaft.CenterShaft = element2.point.createCopy();
                                entryShaft.CenterCover = element2.point.createCopy();
                                break;
                        }
                    }

                    // After a failed lookup, every entry shaft still lacking a CenterCover is
                    // dropped. They are first collected into a separate list, so that
                    // RemoveEntryShaft is not called while EntryShafts is being enumerated.
                    if (error)
                    {
                        List<EntryShaft> emptyShafts = new List<EntryShaft>();
                        foreach (EntryShaft shaft in manhole.EntryShafts)
                        {
                            if (shaft.CenterCover == null)
                            {
                                emptyShafts.Add(shaft);
                            }
                        }
                        foreach (EntryShaft shaftempty in emptyShafts)
                        {
                            manhole.RemoveEntryShaft(shaftempty);
                        }
                    }
                }
                else
                {
                    mssg += "Die Koordinaten des Schächtes fehlen. Versuche die Geometrie zu bestimmen.";
                    manhole.SetManholeType(GarvotorSchacht.schachtTypeList.fiktiv);
                }
            }
            else
            {
                // Unlike the 2017 branch, the cover point is written into the existing CenterCover
                // and CenterShaft objects rather than replacing them with copies. Ground levels
                // are set only when a Hoehe was present.
                if (TryGetCoverPoint(pointElement, out GeoPoint3D point, out bool hasHoeheGOK))
                {
                    manhole.StandardShaft.CenterCover.set3D(point);
                    manhole.StandardShaft.CenterShaft.set(point);

                    if (hasHoeheGOK)
                    {
                        SetGroundLevels(manhole, point.Z);
                    }
                }
                else
                {
                    mssg += "Die Koordinaten des Schächtes fehlen. Versuche die Geometrie zu bestimmen.";
                    manhole.SetManholeType(GarvotorSchacht.schachtTypeList.fiktiv);
                }
            }

            // This lookup alone decides the return value; GetBuilding discards the manhole when it
            // fails.
            if (TryGetManholePoint(pointElement, out GeoPoint3D manholePoint, out bool hasHoeheSchacht))
            {
                manhole.Schachtmitte.set3D(manholePoint);
                result = true;
            }
            else
            {
                mssg += "Der Schacht konnte nicht korrekt eingelesen werden. Näherung wird verwendet.";
            }
            // A cover height of zero or less is treated as unknown and rebuilt from the manhole
            // centre. For example, Schachtmitte.Z 100.0 with depth 2.5 gives ground level 102.5,
            // and the manhole becomes fictitious with cover diameter 0.
            if (manhole.Deckelmitte.Z <= 0)
            {
                SetGroundLevels(manhole, manhole.Schachtmitte.Z + depth);
                manhole.SetManholeType(GarvotorSchacht.schachtTypeList.fiktiv);
                manhole.DeckelDurchmesser = 0;
            }
            // When a Grenzpolygon exists, the manhole becomes polygonal with a 0.30 wall
            // thickness, even if a fiktiv type was set above.
            if (ProcessManholeShape(manhole, geomElement, commonValues))
            {
                manhole.SetManholeType(GarvotorSchacht.schachtTypeList.polygonal);
                manhole.Wandstaerke = 0.30;
            }
            return result;
        }

        /// <summary>
        /// X and Y are required for a true result, while Hoehe is optional and Z keeps its default
        /// when absent. On false the point may still hold whichever coordinate was read.
        /// </summary>
        static bool TryGetPoint(XElement element, out GeoPoint3D point)
        {
            point = new GeoPoint3D();
            bool result = true;
            if (TryGetDoubleValue(element, "Xwert", out double value))
            {
                point.X = value;
            }
            else
            {
                result = false;
            }
            if (TryGetDoubleValue(element, "Ywert", out value))
            {
                point.Y = value;
            }
            else
            {
                result = false;
            }

            if (TryGetDoubleValue(element, "Hoehe", out value))
            {
                point.Z = value;
            }
            return result;
        }

        /// <summary>
        /// A missing upper-zone element leaves the manhole unchanged. The material abbreviation is
        /// resolved through the WeldeLin instance.
        /// </summary>
        static void ProcessUpper(XElement upperZoneElement, ref GarvotorSchacht sewerObject)
        {
            if (upperZoneElement == null)
            {
                return;
            }

            if (TryGetStringValue(upperZoneElement, "Material", out string result))
            {
                sewerObject.MatTopSection = WeldeLin.Get().GetMatByIsybauKuerzel(result);
            }
            if (TryGetStringValue(upperZoneElement, "Spezifikation", out result))
            {
                // Only the exact text "Sinkkasten" matters, and it can only set isRainInlet to
                // true, never reset it to false.
                if (result == "Sinkkasten")
                {
                    sewerObject.isRainInlet = true;
                }
            }
        }

        static void ProcessLower(XElement lowerZoneElement, ref GarvotorSchacht sewerObject)
        {

        }

        /// <summary>
        /// Reads the base part's material and inner diameter; each value is assigned only when
        /// present, so absent values keep the manhole's current ones.
        /// </summary>
        static void ProcessBasePart(XElement basePartElement, ref GarvotorSchacht sewerObject)
        {
            if (basePartElement == null)
            {
                return;
            }

            if (TryGetStringValue(basePartElement, "Material", out string result))
            {
                sewerObject.Material = WeldeLin.Get().GetMatByIsybauKuerzel(result);
            }
            if (TryGetDoubleValue(basePartElement, "InnererDurchmesser", out double value))
            {
                sewerObject.BasisDurchmesser = value;
            }
        }

        /// <summary>
        /// A missing facility element throws, but a missing point attribute, Geometrie, Hauptmass
        /// or Hauptmass point element returns null instead. The progress bar text is updated before
        /// any parsing.
        /// </summary>
        static connVertex GetVertex(XElement faciltyElement, IsybauCommonValues commonValues)
        {
            if (faciltyElement == null)
            {
                throw new Exception("Das Element 'Bauwerk' konnte nicht gefunden werden.");
            }
            ((caltaBex.ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Einlesen XML: " + commonValues.ObjectName);

            connVertex connVert = new connVertex()
            {
                Isybauname = commonValues.ObjectName
            };

            XElement Punkt = GetChild(faciltyElement, "Punkt");
            if(Punkt == null)
            {
                return null;
            }

            XElement PunktAttribut = GetChild(Punkt, "PunktAttributAbwasser");
            if (PunktAttribut == null)
            {
                return null;
            }
            if (TryGetStringValue(PunktAttribut, "PunktAttribut", out string value_1))
            {
                connVert.PointAttribute = value_1;
            }

            XElement GeometrieElement = GetChild(faciltyElement, "Geometrie");
            if (GeometrieElement == null)
            {
                return null;
            }

            XElement HauptmassElement = GetChild(GeometrieElement, "Hauptmass");
            if (HauptmassElement == null)
            {
                return null;
            }

            XElement PunkteElement = GetChild(HauptmassElement, "Punkt");
            if (PunkteElement == null)
            {
                return null;
            }

            XElement sohleElement = null;
            XElement gelaendeElement = null;
            // Each child point is classified by its BemassungPunkt code. In both groups a later
            // match overwrites an earlier one, so the last matching point in document order wins.
            List<XElement> tmpPointList = PunkteElement.GetElements("Punkt");
            foreach (XElement pointElement in tmpPointList)
            {
                string pointCharacter = GetChild(pointElement, "BemassungPunkt").Value;
                switch (pointCharacter)
                {
                    // Codes in this group choose the point that supplies the vertex X, Y and Z.
                    // Codes in the next group choose the point whose Hoehe becomes GelHoehe.
                    case "RE":
                    case "S":
                    case "BK":
                    case "BO":
                    case "BU":
                    case "A":
                    case "RL":
                    case "RG":
                    case "RZ":
                    case "E":
                    case "FR":
                    case "AP":
                    case "AE":
                    case "F":
                    case "FS":
                    case "FL":
                    case "FG":
                    case "FO":
                    case "FU":
                    case "D":
                    case "DO":
                    case "DU":
                    case "DZ":
                        sohleElement = pointElement;
                        break;
                    case "GOB":
                    case "GOT":
                    case "UKOB":
                    case "UKUB":
                    case "GO":
                    case "GU":
                    case "GN":
                        gelaendeElement = pointElement;
                        break;
                    default:
                        break;
                }
            }
            bool hasToSearch = false;
            // No recognised invert code was found, so the lowest Hoehe is chosen instead and a
            // warning is raised below. Points without a Hoehe take no part in the comparison.
            if (tmpPointList.Count > 0 && sohleElement == null)
            {
                sohleElement = tmpPointList[0];
                double tmpHoehe;
                bool hatHoehe = TryGetDoubleValue(sohleElement, "Hoehe", out tmpHoehe);
                hasToSearch = true;
                // For example, heights [missing, 5.2, 4.8] first take 5.2, because the start point
                // had no height, and then 4.8. If no point has a Hoehe, the first point stays
                // selected.
                for (int i = 1; i < tmpPointList.Count; i++)
                {
                    bool hatWert = TryGetDoubleValue(tmpPointList[i], "Hoehe", out double teilhoehe);
                    if(hatWert && (!hatHoehe || teilhoehe < tmpHoehe))
                    {
                        tmpHoehe = teilhoehe;
                        hatHoehe = true;
                        sohleElement = tmpPointList[i];
                    }
                }
            }
            if (sohleElement == null)
            {
                return null;
            }

            // Coordinates missing on the chosen point leave the connVertex defaults in place
            // rather than failing.
            if (TryGetDoubleValue(sohleElement, "Xwert", out double value))
            {
                connVert.X = value;
            }

            if (TryGetDoubleValue(sohleElement, "Ywert", out double value2))
            {
                connVert.Y = value2;
            }
            if (TryGetDoubleValue(sohleElement, "Hoehe", out double value3))
            {
                connVert.Z = value3;
            }

            if (gelaendeElement != null)
            {
                if (TryGetDoubleValue(gelaendeElement, "Hoehe", out double value4))
                {
                    connVert.GelHoehe = value4;
                }
            }

            // The warning is placed at the coordinates of the substituted point.
            if (hasToSearch)
            {
                GARVOTOR_errorList._Instance.addError2D($"Für den XML-Schacht {commonValues.ObjectName} wurde der relevante Punkt nicht gefunden! Der tiefste Punkt wurde verwendet.", new GeoPoint(connVert.X, connVert.Y), ISL_ErrorTyp.Warnung);
            }
            connVert.SewerType = GetDrainageSystem(faciltyElement, commonValues.ObjectName, entwTypeList.vonSchacht);
            return connVert;
        }

        /// <summary>
        /// Returns null only when SetManholeGeometrie fails, after recording the object name with
        /// its message. Without a Geometrie child, the manhole is returned with only the preset
        /// values.
        /// </summary>
        static GarvotorSchacht GetBuilding(XElement facilityElement, IsybauCommonValues commonValues)
        {
            GarvotorSchacht newBuilding = new GarvotorSchacht(GarvotorSchacht.schachtTypeList.polygonal)
            {
                Nummer = commonValues.ObjectName,
                entwaesserungsType = commonValues.SewerType,
                IsExisting = commonValues.IsExisting,
                TotalFinalizationReal = commonValues.ConstructionYear,
                Wandstaerke = 0.3//Testweise 0.3m für vereinfachte Schächte.
            };
            XElement geoDatenElement = GetChild(facilityElement, "Geometrie");
            XElement EigeneGeometrieElement = null;
            if (geoDatenElement != null)
            {
                // A depth of 0 means a cover without a positive height falls back to exactly the
                // manhole centre height.
                if (!SetManholeGeometrie(geoDatenElement, newBuilding, commonValues, 0, out string mssg))
                {
                    GARVOTOR_errorList._Instance.addError(commonValues.ObjectName + mssg);
                    return null;
                }
                EigeneGeometrieElement = GetChild(geoDatenElement, "EigeneGeometrie");
            }
            // The outline is read a second time, from the EigeneGeometrie child. A null element
            // makes ProcessManholeShape return false without changes.
            ProcessManholeShape(newBuilding, EigeneGeometrieElement, commonValues);
            return newBuilding;
        }

        /// <summary>
        /// Returns true whenever a Grenzschnitt/Grenzpolygon element exists, even if no polyline
        /// could be read from it. False means nothing on the manhole was touched.
        /// </summary>
        static bool ProcessManholeShape(GarvotorSchacht newBuilding, XElement GeoDatenElement, IsybauCommonValues commonValues)
        {
            XElement grenzschnittElement = GeoDatenElement?.Element(nameSpace + "Grenzschnitt")?.Element(nameSpace + "Grenzpolygon");
            if (grenzschnittElement == null)
            {
                return false;
            }
            newBuilding.polyShape = GetPolylineByPolygon(grenzschnittElement, true, true);
            if (newBuilding.polyShape == null)
            {
                GARVOTOR_errorList._Instance.addError(commonValues.ObjectName + ": " + "GrenzschnittPolyline konnte nicht gefunden werden und nicht korrekt eingelesen werden. Annäherung wird verwendet.");
            }
            else
            {
                //Hier wird die ZURÜCK-Hoehe gesetzt
                foreach (GeoPoint3D punkt in newBuilding.polyShape.PL)
                {
                    // A height of exactly 0 counts as missing and is replaced with the manhole
                    // centre height.
                    if (punkt.Z == 0)
                    {
                        punkt.Z = newBuilding.Schachtmitte.Z;
                    }
                }
            }
            // Building top and ceiling thickness are set from the cover height. For example,
            // Deckelmitte.Z 102.5 gives _BuildingTop 101.7 and a 0.2 ceiling.
            newBuilding._BuildingTop = newBuilding.Deckelmitte.Z - 0.8;
            newBuilding._BuildingCeilingThickness = 0.2;
            return true;
        }

        

        /// <summary>
        /// The fiktiv check is made on lowerManhole and passed on as lowerIsFictiv. It decides
        /// whether a trailing S-coded reference point may become pipe_Start.
        /// </summary>
        static List<pipeKink> GetPipePolyline(XElement polygonElement, GarvotorSchacht upperManhole, GarvotorSchacht lowerManhole, out GeoPoint3D pipe_Start, out GeoPoint3D pipe_End)
        {
            bool isUpstreamFictiv = false;
            if (lowerManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
            {
                isUpstreamFictiv = true;
            }
            GeoObjectPolyline3D edgePoly = GetPipeEdgePolyline(polygonElement, $"{upperManhole}", isUpstreamFictiv, out pipe_Start, out pipe_End);

            return GetKinksByPolyline(edgePoly, upperManhole, lowerManhole);
        }

        /// <summary>
        /// Modifies the passed polyline in place and returns null once no point is left.
        /// </summary>
        static List<pipeKink> GetKinksByPolyline(GeoObjectPolyline3D result, GarvotorSchacht upperManhole, GarvotorSchacht lowerManhole)
        {
            int tmpIndex = -1;
            // Walking back from the end removes only the trailing run of points inside the lower
            // manhole. tmpIndex keeps the last point outside it, or stays -1 when all points were
            // removed.
            for (int i = result.PL.Count - 1; i >= 0; i--)
            {
                if (IsInsideOfManhole(result.PL[i], lowerManhole))
                {
                    result.PL.RemoveAt(i);
                    continue;
                }
                tmpIndex = i;
                break;
            }
            // Every point up to tmpIndex that lies inside the upper manhole is removed, not only a
            // leading run. Removing from the back keeps the smaller indices valid.
            for (int i = tmpIndex; i >= 0; i--)
            {
                if (IsInsideOfManhole(result.PL[i], upperManhole))
                {
                    result.PL.RemoveAt(i);
                    continue;
                }
            }
            if (result.PL.Count == 0)
            {
                return null;
            }
            List<pipeKink> finalKinks = new List<pipeKink>();
            double tmpLength = 0;
            // The station is measured from the lower manhole centre for round manholes, or from
            // the last kept point for polygonal ones. For any other type it keeps its start value
            // of 0. For example, a round centre at (0,0) and a point at (3,4) give station 5.
            for (int i = 0; i < result.PL.Count; i++)
            {
                if (lowerManhole.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                {
                    tmpLength = lowerManhole.Schachtmitte.DistanceTo((InterfacePointBase)result.PL[i]);
                }
                else if (lowerManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    tmpLength = result.PL.Last().DistanceTo((InterfacePointBase)result.PL[i]);
                }

                finalKinks.Add(new pipeKink()
                {
                    _Name = "Knickpunkt:" + (i + 1) + " L:" + fennoNor.garvotorFormat.format(tmpLength, 3),
                    X = result.PL[i].X,
                    Y = result.PL[i].Y,
                    Z = result.PL[i].Z,
                    StationRohrLaenge = tmpLength
                });
            }
            return finalKinks;
        }

        /// <summary>
        /// Drops the first point if it lies within 0.001 of start, and the last point if it lies
        /// within 0.001 of end. A null start or end skips that check.
        /// </summary>
        static GeoObjectPolyline3D GetEdgePolyline(XElement polygonElement, GeoPoint3D start, GeoPoint3D end)
        {
            GeoObjectPolyline3D resultPoly = GetPolylineByPolygon(polygonElement, false, true);
            if (resultPoly == null || resultPoly.PL.Count < 1)
            {
                return null;
            }
            if (start != null)
            {
                if (resultPoly.PL[0].InDistance(start, 0.001))
                {
                    resultPoly.PL.RemoveAt(0);
                }
            }

            // A single point matching start leaves nothing, so null is returned. Removing the end
            // point afterwards can still return an empty polyline.
            if (resultPoly.PL.Count < 1)
            {
                return null;
            }

            if (end != null)
            {
                if (resultPoly.PL.Last().InDistance(end, 0.001))
                {
                    resultPoly.PL.RemoveAt(resultPoly.PL.Count - 1);
                }
            }

            return resultPoly;
        }

        /// <summary>
        /// Only ParameterBogen children are read, in document order. An element whose Punkt is
        /// missing stops the scan at once and returns what was built so far, without the trailing
        /// reference check.
        /// </summary>
        static GeoObjectPolyline3D GetPipeEdgePolyline(XElement parent, string objectName, bool lowerIsFictiv, out GeoPoint3D pipe_Start, out GeoPoint3D pipe_End)
        {
            GeoObjectPolyline3D resultPoly = new GeoObjectPolyline3D();
            CommonDataLineVertex tmpPoint = null;
            pipe_Start = null;
            pipe_End = null;
            bool endFound = false;
            XElement lastElement = null;
            foreach (XElement element in parent.Elements())
            {
                if (element.Name == nameSpace + "ParameterBogen")
                {
                    XElement PunktElement = GetChild(element, "Punkt");
                    if (PunktElement == null)
                    {
                        return resultPoly;
                    }

                    // The success flag is not checked here; the code relies on tmpPoint being set.
                    GetVertexFromPoint(PunktElement, false, out tmpPoint);
                    // An S-coded point contributes only interpolated arc points, not itself. Both
                    // reference parameters are needed, otherwise the element adds nothing.
                    if (tmpPoint.Code == "S")
                    {
                        XElement bezugElementDeltaB = GetChild(element, "BezugPunktParameter1");
                        XElement bezugElementDeltaB_1 = GetChild(element, "BezugPunktParameter2");
                        if (bezugElementDeltaB == null || bezugElementDeltaB_1 == null)
                        {
                            continue;
                        }
                        resultPoly.PL.AddRange(GetCircleSegment(bezugElementDeltaB, tmpPoint, bezugElementDeltaB_1, 2.5, objectName));
                        // Because of this continue, lastElement is not updated for S-coded
                        // elements, so the trailing check reads the last element that was not
                        // S-coded.
                        continue;
                    }
                    else if (tmpPoint.Code == "R")
                    {
                        // The first R-coded point becomes pipe_End, and any later one overwrites
                        // pipe_Start. R points are not added to the polyline.
                        if (!endFound)
                        {
                            pipe_End = new GeoPoint3D(tmpPoint);
                            endFound = true;
                        }
                        else
                        {
                            pipe_Start = new GeoPoint3D(tmpPoint);
                        }
                    }
                    else
                    {
                        // Other codes add the point itself, followed by the arc points when both
                        // references exist.
                        resultPoly.PL.Add(new GeoPoint3D(tmpPoint));
                        XElement bezugElementDeltaB = GetChild(element, "BezugPunktParameter1");
                        XElement bezugElementDeltaB_1 = GetChild(element, "BezugPunktParameter2");
                        if (bezugElementDeltaB != null && bezugElementDeltaB_1 != null)
                        {
                            resultPoly.PL.AddRange(GetCircleSegment(bezugElementDeltaB, tmpPoint, bezugElementDeltaB_1, 2.5, objectName));
                        }
                    }
                }
                lastElement = element;
            }

            // The second reference of the last recorded element can still set pipe_Start. That
            // happens when it is R-coded, or when it is S-coded and the lower manhole is
            // fictitious.
            XElement lastPointElement = GetChild(lastElement, "BezugPunktParameter2");
            if (lastPointElement != null)
            {
                GetVertexFromPoint(lastPointElement, false, out tmpPoint);
                if (tmpPoint.Code == "R")
                {
                    pipe_Start = new GeoPoint3D(tmpPoint);
                }
                else if (tmpPoint.Code == "S" && lowerIsFictiv)
                {
                    pipe_Start = new GeoPoint3D(tmpPoint);
                }
            }

            return resultPoly;
        }

        /// <summary>
        /// Returns only the interior arc points between startPoint and the end reference. If either
        /// reference point cannot be read, an error is recorded and the list is empty.
        /// </summary>
        static List<GeoPoint3D> GetCircleSegment(XElement midPointElement, CommonDataLineVertex startPoint, XElement nextElement, double minLength, string objectName)
        {
            List<GeoPoint3D> result = new List<GeoPoint3D>();
            if(!GetVertexFromPoint(midPointElement, true, out CommonDataLineVertex midPoint))
            {
                GARVOTOR_errorList._Instance.addError("midPoint konnte für CircleSegment nicht gefunden werden: " + objectName + ". Standardwert wird verwendet.");
                return result;
            }
            if(!GetVertexFromPoint(nextElement, true, out CommonDataLineVertex endPoint))
            {
                GARVOTOR_errorList._Instance.addError("endPoint konnte für CircleSegment nicht gefunden werden: " + objectName + ". Standardwert wird verwendet.");
                return result;
            }
            // The radius is the 2D distance from the centre reference to the start point.
            double tmpRadius = (midPoint).Distance2DTo(startPoint);
            int tmpAmount = 2;
            double tmpChordLength = startPoint.Distance2DTo(endPoint);
            // With minLength 2.5, any chord up to 5 uses 2. A chord of 7.3 gives ceil(7.3 / 2.5) =
            // 3.
            if (tmpChordLength > 2 * minLength)
            {
                tmpAmount = (int)Math.Ceiling(tmpChordLength / minLength);
            }
            // The radius is negated when the centre lies on the left of the start-to-end line, as
            // GetIsLeftSide reports. This sign picks the arc's side for GeoArc.Create.
            if (GeoTool.Get().GetIsLeftSide(startPoint, endPoint, midPoint))
            {
                tmpRadius *= -1;
            }
            GeoArc arc = new GeoArc();
            bool created = arc.Create(startPoint, endPoint, tmpRadius);
            GeoObjectPolyline tmpPoly = arc.CreatePolyline2DKm(tmpAmount);
            // The first and last polyline points are skipped, so neither end point is repeated.
            // The non-S branch of the caller adds the start point itself.
            for (int i = 1; i < tmpPoly.PL.Count - 1; i++)
            {
                GeoPoint tmpPoint = tmpPoly.PL[i];
                result.Add(new GeoPoint3D(tmpPoint));
            }
            // Every call that gets this far records this warning, together with the signed radius
            // used.
            GARVOTOR_errorList._Instance.addError2D($"Kein DeltaB-Wert für Zwischenpunkt angegeben! \n Verwendeter Wert: {tmpRadius} " + $" Objekt: {objectName}", startPoint, ISL_ErrorTyp.Warnung);
            return result;
        }
    }
}
