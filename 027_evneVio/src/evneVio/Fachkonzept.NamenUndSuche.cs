/*
 * Queries and helpers on the building model held in _HBData: a geometric test of whether a plaster
 * layer lies on a component segment, collection of linked walls, a roof-height adjustment, name
 * existence checks, next-free-name generators, Guid lookups, storey tree searches and default
 * heights taken from the highest or lowest storey. The lookups read the dictionaries and lists of
 * _HBData, and the height helpers go through GetHeighestGeschoss or GetLowestGeschoss, which read
 * the active building _HBData._ActGebaeude. Storeys form a tree: _GeschossList holds the top level
 * and _StructureList holds children unless _LowestStructure is set. The recursive loopAndGet
 * helpers walk that tree depth first, parent before children, and stop at the first match. The
 * name generators each take the largest integer parsed from existing names and add one.
 */
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using static GeometrieManager.GeoTool;
namespace evneVio
{
    public partial class Fachkonzept
    {
        /// <summary>
        /// Decides whether the plaster layer putz lies on segment and, where the two share an end
        /// point, which way it runs. It returns false unless the layer's geometry is HB_GeoPutz,
        /// the axes are parallel within 0.01 in either direction, and at least one end point of
        /// either element lies within 0.01 of the other's axis. Among those cases it returns false
        /// only where a shared end point is found and the plaster continues away from the segment;
        /// otherwise it returns true.
        /// </summary>
        public bool isPutzAdjacent(HB_Schicht putz, HB_Segment segment)
        {
            if (putz.GetGeoObject() is HB_GeoPutz)
            {
                // Two-vertex line along the plaster axis, used by getPointOnAxis to project the
                // segment's end points onto it.
                CommonDataNamedLine axisHB = new CommonDataNamedLine();
                CommonDataLineVertex myVertex = new CommonDataLineVertex();
                
                myVertex.X = putz._StartPoint.X;
                myVertex.Y = putz._StartPoint.Y;
                axisHB.VertexList.Add(myVertex);
                myVertex = new CommonDataLineVertex();
                
                myVertex.X = putz._EndPoint.X;
                myVertex.Y = putz._EndPoint.Y;
                axisHB.VertexList.Add(myVertex);

                double putzDir = GeoTool.Get().PointDirection(putz._StartPoint, putz._EndPoint);

                // The distances start at 99, far above the 0.01 tolerance, so a projection that
                // returns null leaves its distance failing the on-axis test.
                double angle = 0, angle1 = 0, angle2 = 0, angle3 = 0, distance1 = 99, distance2 = 99, distance3 = 99, distance4 = 99, angleB = 0, angleP = 0;
                CommonDataNamedLine axisBauteil = new CommonDataNamedLine();
                myVertex = new CommonDataLineVertex();
                
                myVertex.X = segment._StartPoint.X;
                myVertex.Y = segment._StartPoint.Y;
                axisBauteil.VertexList.Add(myVertex);
                myVertex = new CommonDataLineVertex();
                
                myVertex.X = segment._EndPoint.X;
                myVertex.Y = segment._EndPoint.Y;
                axisBauteil.VertexList.Add(myVertex);

                // Both directions of the segment are taken so that the plaster may run either way
                // along it.
                angle = GeoTool.Get().PointDirection(segment._StartPoint, segment._EndPoint);
                angle1 = GeoTool.Get().PointDirection(segment._EndPoint, segment._StartPoint);

                // angle2 and angle3 are the absolute differences between the plaster direction and
                // the segment's forward and backward directions. For example, a plaster direction
                // equal to the segment's backward direction gives angle3 = 0 and counts as
                // collinear below.
                angle2 = putzDir - angle;
                if (angle > putzDir)
                {
                    angle2 = angle - putzDir;
                }

                angle3 = putzDir - angle1;
                if (angle1 > putzDir)
                {
                    angle3 = angle1 - putzDir;
                }

                SideDef myside = GeoTool.SideDef.SideLeft;

                // Each end point of one element is projected onto the other's axis; the distance
                // from a point to its projection says how far that point lies off the axis.
                GeoPoint geoPutzPA = GeoToolHB.getPointOnAxis(axisHB, segment._StartPoint.X, segment._StartPoint.Y, out myside);
                GeoPoint geoPutzPE = GeoToolHB.getPointOnAxis(axisHB, segment._EndPoint.X, segment._EndPoint.Y, out myside);
                GeoPoint geoBauteilPA = GeoToolHB.getPointOnAxis(axisBauteil, putz._StartPoint.X, putz._StartPoint.Y, out myside);
                GeoPoint geoBauteilPE = GeoToolHB.getPointOnAxis(axisBauteil, putz._EndPoint.X, putz._EndPoint.Y, out myside);

                if (geoPutzPA != null)
                {
                    distance1 = GeoTool.Get().PointDistance(geoPutzPA, segment._StartPoint);
                }
                if (geoPutzPE != null)
                {
                    distance2 = GeoTool.Get().PointDistance(geoPutzPE, segment._EndPoint);
                }
                if (geoBauteilPA != null)
                {
                    distance3 = GeoTool.Get().PointDistance(geoBauteilPA, putz._StartPoint);
                }
                if (geoBauteilPE != null)
                {
                    distance4 = GeoTool.Get().PointDistance(geoBauteilPE, putz._EndPoint);
                }

                // collinear compares directions only, so parallel but offset axes pass it too.
                // pointOnAxes then needs an end point of one element within 0.01 of the other's
                // axis, which for parallel axes puts both on one line.
                bool collinear = (angle2 <= 0.01 || angle3 <= 0.01);
                bool pointOnAxes = (distance1 <= 0.01 || distance2 <= 0.01 || distance3 <= 0.01 || distance4 <= 0.01);
                if (collinear && pointOnAxes)
                {
                    // When the plaster's start lies on the segment axis, the code looks for a
                    // shared end point. pAPA is the distance to the segment start, and angleB
                    // holds the distance to the segment end.
                    if (distance3 <= 0.01)
                    {
                        double pAPA = GeoTool.Get().PointDistance(putz._StartPoint, segment._StartPoint);
                        angleB = GeoTool.Get().PointDistance(putz._StartPoint, segment._EndPoint);
                        if (pAPA <= 0.01)
                        {
                            // angleP runs from the segment's far end to the shared point, and
                            // angle runs along the plaster. Equal directions mean the plaster
                            // continues past the segment; a different direction means it runs back
                            // over the segment.
                            angleP = GeoTool.Get().PointDirection(segment._EndPoint, putz._StartPoint);
                            angle = GeoTool.Get().PointDirection(putz._StartPoint, putz._EndPoint);

                            angle2 = angleP - angle;
                            if (angle > angleP)
                            {
                                angle2 = angle - angleP;
                            }
                            // Example: segment (0,0)-(10,0) and plaster (0,0)-(-4,0). angleP
                            // points from (10,0) to (0,0), the same way as the plaster, so angle2
                            // = 0 and the result is false. Plaster (0,0)-(4,0) points the other
                            // way, angle2 is large, and the result is true.
                            if (angle2 > 0.01)
                            {
                                // wand geht von außen nach innen
                                return true;
                            }
                            else
                            {
                                // wand geht von innen nach außen
                                return false;
                            }
                        }
                        else if (angleB <= 0.01)
                        {
                            // Same test with the shared point at the segment end, so angleP is
                            // measured from the segment start toward it.
                            angleP = GeoTool.Get().PointDirection(segment._StartPoint, putz._StartPoint);
                            angle = GeoTool.Get().PointDirection(putz._StartPoint, putz._EndPoint);

                            angle2 = angleP - angle;
                            if (angle > angleP)
                            {
                                angle2 = angle - angleP;
                            }
                            if (angle2 > 0.01)
                            {
                                // wand geht von außen nach innen
                                return true;
                            }
                            else
                            {
                                // wand geht von innen nach außen
                                return false;
                            }
                        }
                    }
                    else if (distance4 <= 0.01)
                    {
                        // Mirror of the start-point case for the plaster's end point. The plaster
                        // direction is taken from its end back to its start, so it again points
                        // away from the shared point.
                        double pEPA = GeoTool.Get().PointDistance(putz._EndPoint, segment._StartPoint);
                        angleB = GeoTool.Get().PointDistance(putz._EndPoint, segment._EndPoint);
                        if (pEPA <= 0.01)
                        {
                            angleP = GeoTool.Get().PointDirection(segment._EndPoint, putz._EndPoint);
                            angle = GeoTool.Get().PointDirection(putz._EndPoint, putz._StartPoint);

                            angle2 = angleP - angle;
                            if (angle > angleP)
                            {
                                angle2 = angle - angleP;
                            }
                            if (angle2 > 0.01)
                            {
                                // wand geht von außen nach innen
                                return true;
                            }
                            else
                            {
                                // wand geht von innen nach außen
                                return false;
                            }
                        }
                        else if (angleB <= 0.01)
                        {
                            // Shared point is the segment end; angleP is measured from the segment
                            // start toward it, and the plaster direction from its end back to its
                            // start.
                            angleP = GeoTool.Get().PointDirection(segment._StartPoint, putz._EndPoint);
                            angle = GeoTool.Get().PointDirection(putz._EndPoint, putz._StartPoint);

                            angle2 = angleP - angle;
                            if (angle > angleP)
                            {
                                angle2 = angle - angleP;
                            }
                            if (angle2 > 0.01)
                            {
                                // wand geht von außen nach innen
                                return true;
                            }
                            else
                            {
                                // wand geht von innen nach außen
                                return false;
                            }
                        }
                    }
                    // Reached when the axes coincide but no shared end point was found within
                    // 0.01, or when only a segment end point lies on the plaster axis; both cases
                    // count as adjacent.
                    return true;
                }
            }
            // Any non-plaster geometry, or a failed collinear or on-axis test, ends here.
            return false;
        }
        /// <summary>
        /// Appends the wall of each link segment unless a wall with the same ID is already in the
        /// list, so no wall is added twice. The list is changed in place. A null result from
        /// GetWall is not appended.
        /// </summary>
        private void cachingLinkedWalls(ref List<HB_Bauteil> linkedBauteilList, HB_WandLinkObject linkObject)
        {
            foreach (HB_WandLinkSegment linkSegment in linkObject._LinkSegmentList)
            {
                bool contains = false;
                foreach (HB_Bauteil existingLinkedWall in linkedBauteilList)
                {
                    // Walls already in the list are recognised by the link's stored Guid, so
                    // GetWall is called only for walls not yet collected.
                    if (existingLinkedWall._MyID == linkSegment._WandLink._InternalGuid)
                    {
                        contains = true;
                        break;
                    }
                }
                if (!contains)
                {
                    // ist noch nicht drin, holen und dazufügen
                    HB_Bauteil linkedWall = linkSegment.GetWall();
                    if (linkedWall != null)
                        linkedBauteilList.Add(linkedWall);
                }
            }
        }
        /// <summary>
        /// For a roof component, moves the Dachgeschoss up to the top of the highest storey and
        /// shifts the roof by the same amount, keeping the roof's height above that floor. Example:
        /// roof Z 9.0 and Dachgeschoss floor 7.5 give heightDiff 1.5. A highest storey at 5.0 with
        /// height 2.75 gives orgHeight 7.75, so the roof moves to 9.25 and the Dachgeschoss floor
        /// to 7.75.
        /// </summary>
        private void changeDachHeight(HB_Gebaeude gebaeude,  HB_Bauteil dach)
        {
            HB_GeoBase myGeo = dach.GetGeoObject();
            if (myGeo is HB_GeoDach)
            {
                // The highest storey of the active building is the storey the Dachgeschoss is
                // placed on.
                HB_Geschoss geschoss = GetHeighestGeschoss();

                // heightDiff must be read before the Dachgeschoss floor is overwritten below, or
                // it would be measured against the new level.
                double heightDiff = dach._StartPoint.Z - gebaeude.GetDachgeschoss()._OKBodenplatte;
                double orgHeight = geschoss._OKBodenplatte + geschoss._Geschosshoehe;
                double newHeight = orgHeight + heightDiff;
                // The 2D and 3D start and end points all get the same Z, so both point sets agree
                // on the new height.
                dach._StartPoint.Z = newHeight;
                dach._EndPoint.Z = newHeight;
                dach._StartPoint3D.Z = newHeight;
                dach._EndPoint3D.Z = newHeight;
                gebaeude.GetDachgeschoss()._StartPoint.Z = orgHeight;
                gebaeude.GetDachgeschoss()._OKBodenplatte = orgHeight;
                // The geometry is recalculated only after every Z value is set, so it works with
                // the new heights.
                bool ret = dach.CalculateMe(myGeo, true);

            }
        }
        /// <summary>
        /// Exact, case-sensitive comparison over all rooms; the result is false when no room
        /// exists.
        /// </summary>
        public bool ExistRoomName(string newName)
        {
            bool ret = false;

            foreach (HB_Raum raum in _HBData._RaumList.Values)
            {
                if (raum._Name == newName)
                {
                    return true;
                }
            }

            return ret;
        }
        /// <summary>
        /// Same exact comparison over all component names.
        /// </summary>
        public bool ExistBauteilName(string newName)
        {

            foreach (HB_Bauteil bauteil in _HBData._BauteilList.Values)
            {
                if (bauteil._Name == newName)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Searches the openings of every component geometry; components without a geometry object
        /// are skipped.
        /// </summary>
        public bool ExistAussparungsName(string newName)
        {
            HB_GeoBase myGeo = null;

            foreach (HB_Bauteil bauteil in _HBData._BauteilList.Values)
            {
                myGeo = bauteil.GetGeoObject();
                if (myGeo != null)
                {
                    foreach (HB_Aussparung aussparung in myGeo.GetAussparungList())
                    {
                        if (aussparung._Name == newName)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks whether layerID is the layer link of any component geometry or of any opening's
        /// geometry. Openings are examined only inside the branch where the component's own
        /// geometry has a layer link, so openings of a component without one are not searched.
        /// </summary>
        public bool ExistLayerID(Guid layerID)
        {
            HB_GeoBase myGeo = null;
            HB_GeoBase parentGeo = null;

            foreach (HB_Bauteil bauteil in _HBData._BauteilList.Values)
            {
                myGeo = bauteil.GetGeoObject();
                if (myGeo != null)
                {
                    if (myGeo._LayerModelLink != null)
                    {
                        if (myGeo._LayerModelLink._InternalGuid == layerID)
                        {
                            return true;
                        }
                        foreach (HB_Aussparung aussparung in myGeo.GetAussparungList())
                        {
                            parentGeo = aussparung.GetGeoObject();
                            if (parentGeo != null)
                            {
                                if (parentGeo._LayerModelLink != null)
                                {
                                    if (parentGeo._LayerModelLink._InternalGuid == layerID)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Strips every occurrence of "Gebäude_" from each building name, parses the rest, and
        /// returns the largest number plus one as a bare number without the prefix. Example:
        /// Gebäude_3, Gebäude_7 and Nord give "8". With no buildings, or no numeric names, the
        /// result is "1".
        /// </summary>
        public string getNextGebaeudeName()
        {
            int max = 0;
            foreach (HB_Gebaeude gebaeude in _HBData._GebaeudeList)
            {
                // remove gebaeude_
                string myNum = Regex.Replace(gebaeude._Name, "Gebäude_", string.Empty);
                int iVal = 0;
                // Names that do not parse, and negative numbers, never raise max above its
                // starting zero.
                if (Int32.TryParse(myNum, out iVal))
                {
                    if (iVal > max)
                    {
                        max = iVal;
                    }
                }
            }
            max++;
            return max.ToString();
        }
        /// <summary>
        /// Only names that are plain integers count; for example, 2, 5 and Versatz give "6".
        /// </summary>
        public string getNextGeschossversatzName()
        {
            // Suche nach dem höchsten Wert
            int max = 0;
            foreach (HB_Geschossversatz geschossversatz in _HBData._GeschossversatzList.Values)
            {
                int iVal = 0;
                if (Int32.TryParse(geschossversatz._Name, out iVal))
                {
                    if (iVal > max)
                    {
                        max = iVal;
                    }
                }
            }
            max++;

            return max.ToString();
        }
        /// <summary>
        /// Same rule for component names: the largest integer name plus one, or "1" when none
        /// parses.
        /// </summary>
        public string getNextBauteilName()
        {
            // Suche nach dem höchsten Wert
            int max = 0;
            foreach (HB_Bauteil bauteil in _HBData._BauteilList.Values)
            {
                int iVal = 0;
                if (Int32.TryParse(bauteil._Name, out iVal))
                {
                    if (iVal > max)
                    {
                        max = iVal;
                    }
                }
            }
            max++;

            return max.ToString();
        }
        /// <summary>
        /// Same largest-plus-one rule over the layer list.
        /// </summary>
        public string getNextSchichtName()
        {
            // Suche nach dem höchsten Wert
            int max = 0;
            foreach (HB_Schicht item in _HBData._SchichtList.Values)
            {
                int iVal = 0;
                if (Int32.TryParse(item._Name, out iVal))
                {
                    if (iVal > max)
                    {
                        max = iVal;
                    }
                }
            }
            max++;

            return max.ToString();
        }
        /// <summary>
        /// The next KZ comes from the InterfaceModuleDGM instance, not from data held in _HBData.
        /// </summary>
        public int getNextKZ()
        {
            return InterfaceModuleDGM._Instance.IF_GetNextKZ();
        }
        /// <summary>
        /// Same largest-plus-one rule, taken over the openings of all component geometries
        /// together, so one numbering is shared across components.
        /// </summary>
        public string getNextAussparungsName()
        {
            // Suche nach dem höchsten Wert
            int max = 0;
            foreach (HB_Bauteil bauteil in _HBData._BauteilList.Values)
            {
                foreach (HB_Aussparung aussparung in bauteil.GetGeoObject().GetAussparungList())
                {
                    int iVal = 0;
                    if (Int32.TryParse(aussparung._Name, out iVal))
                    {
                        if (iVal > max)
                        {
                            max = iVal;
                        }
                    }
                }
            }
            max++;

            return max.ToString();
        }

        /// <summary>
        /// Guid.Empty is rejected before the dictionary lookup and, like a missing key, gives null.
        /// </summary>
        public HB_GeoBase getGeoBaseByGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                if (_HBData._GeoBaseList.ContainsKey(id))
                {
                    return _HBData._GeoBaseList[id];
                }
            }
            return null;
        }
        /// <summary>
        /// Direct dictionary lookup by room Guid; an empty or unknown id gives null.
        /// </summary>
        public HB_Raum getRaumByGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                if (_HBData._RaumList.ContainsKey(id))
                {
                    return _HBData._RaumList[id];
                }
            }
            return null;
        }
        /// <summary>
        /// Linear search for the room whose geometry id matches; the first match in enumeration
        /// order is returned.
        /// </summary>
        public HB_Raum getRaumByGeoGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                foreach (HB_Raum raum in _HBData._RaumList.Values)
                {
                    if (raum.GetGeoID() == id)
                    {
                        return raum;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Collects every room whose wall list contains the wall Guid. A room listing the same wall
        /// twice is added twice, and an empty id gives an empty list, never null.
        /// </summary>
        public List<HB_Raum> getRaumListByWandGuid(Guid id)
        {
            List<HB_Raum> ret = new List<HB_Raum>();
            if (id != Guid.Empty)
            {
                foreach (HB_Raum raum in _HBData._RaumList.Values)
                {
                    foreach (HB_GuidBauteil item in raum._WandList._InternalList)
                    {
                        if (item._InternalGuid == id)
                        {
                            ret.Add(raum);
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Direct dictionary lookup by component Guid; an empty or unknown id gives null.
        /// </summary>
        public HB_Bauteil getBauteilByGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                if (_HBData._BauteilList.ContainsKey(id))
                {
                    return _HBData._BauteilList[id];
                }
            }
            return null;
        }
        /// <summary>
        /// Linear scan comparing each component's GetGeoID; the first match wins.
        /// </summary>
        public HB_Bauteil getBauteilByGeoGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                foreach (HB_Bauteil bauteil in _HBData._BauteilList.Values)
                {
                    if (bauteil.GetGeoID() == id)
                    {
                        return bauteil;
                    }
                }
            }
            return null;
        }
        public HB_Schicht getSchichtByGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                if (_HBData._SchichtList.ContainsKey(id))
                {
                    return _HBData._SchichtList[id];
                }
            }
            return null;
        }
        /// <summary>
        /// Matches on the layer's geometry link Guid rather than on the layer's own dictionary key.
        /// </summary>
        public HB_Schicht getSchichtByGeoGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                foreach (HB_Schicht schicht in _HBData._SchichtList.Values)
                {
                    if (schicht._GeoLink._InternalGuid == id)
                    {
                        return schicht;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Searches only the openings of geoParent, by each opening's own id.
        /// </summary>
        public HB_Aussparung getAussparungByGuid(Guid id, HB_GeoBase geoParent)
        {
            if (id != Guid.Empty)
            {
                foreach (HB_Aussparung existingAussparung in geoParent.GetAussparungList())
                {
                    if (existingAussparung._MyID == id)
                    {
                        return existingAussparung;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Searches the openings of every geometry in the model, read through _Instance rather than
        /// through this object's _HBData.
        /// </summary>
        public HB_Aussparung getAussparungByGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                foreach (HB_GeoBase geo in _Instance._HBData._GeoBaseList.Values)
                {
                    foreach (HB_Aussparung existingAussparung in geo.GetAussparungList())
                    {
                        if (existingAussparung._MyID == id)
                        {
                            return existingAussparung;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Like the overload above, but matches the opening's geometry link Guid instead of its own
        /// id.
        /// </summary>
        public HB_Aussparung getAussparungByGeoGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                foreach (HB_GeoBase geo in _Instance._HBData._GeoBaseList.Values)
                {
                    foreach (HB_Aussparung existingAussparung in geo.GetAussparungList())
                    {
                        if (existingAussparung._GeoLink._InternalGuid == id)
                        {
                            return existingAussparung;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the building whose storey tree contains a storey with this id at any depth.
        /// </summary>
        public HB_Gebaeude getParentGebaeudeByGeschossGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                foreach (HB_Gebaeude gebaeude in _HBData._GebaeudeList)
                {
                    foreach (HB_Geschoss geschoss in gebaeude._GeschossList)
                    {
                        if (loopAndGetGeschossByGuid(geschoss, id) != null)
                        {
                            return gebaeude;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Walks each building's storey tree and returns the first storey whose isPointInside
        /// accepts the point, or null.
        /// </summary>
        public HB_Geschoss getGeschossByPoint(GeoPoint point)
        {
            HB_Geschoss ret = null;
            foreach (HB_Gebaeude building in _HBData._GebaeudeList)
            {
                foreach (HB_Geschoss geschoss in building._GeschossList)
                {
                    ret = loopAndGetGeschossByPoint(geschoss, point);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Bodenplatte storeys are never returned, and the storeys below them are not searched. A
        /// parent that contains the point is returned before its children are tried, and children
        /// are searched only when _LowestStructure is false.
        /// </summary>
        private HB_Geschoss loopAndGetGeschossByPoint(HB_Geschoss geschoss, GeoPoint point)
        {
            if (geschoss._MyEbene == HB_Geschoss.Ebene.Bodenplatte)
            {
                return null;
            }
            if (geschoss.isPointInside(point))
            {
                return geschoss;
            }
            if (!geschoss._LowestStructure)
            {
                HB_Geschoss ret;
                foreach (HB_Geschoss subGeschoss in geschoss._StructureList)
                {
                    ret = loopAndGetGeschossByPoint(subGeschoss, point);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Depth-first search over the storey trees of all buildings for the storey with this id.
        /// </summary>
        public HB_Geschoss getGeschossByGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                HB_Geschoss ret;
                foreach (HB_Gebaeude building in _HBData._GebaeudeList)
                {
                    foreach (HB_Geschoss geschoss in building._GeschossList)
                    {
                        ret = loopAndGetGeschossByGuid(geschoss, id);
                        if (ret != null)
                        {
                            return ret;
                        }
                    }
                }
            }
            return null;
        }
        public HB_Geschossversatz getGeschossversatzByGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                if (_HBData._GeschossversatzList.ContainsKey(id))
                {
                    return _HBData._GeschossversatzList[id];
                }
            }
            return null;
        }
        /// <summary>
        /// Pre-order recursion: the storey itself is checked first, then each child subtree in list
        /// order until one returns a match.
        /// </summary>
        private HB_Geschoss loopAndGetGeschossByGuid(HB_Geschoss geschoss, Guid id)
        {
            if (id != Guid.Empty)
            {
                if (geschoss._MyID == id)
                {
                    return geschoss;
                }
                if (!geschoss._LowestStructure)
                {
                    HB_Geschoss ret;
                    foreach (HB_Geschoss subGeschoss in geschoss._StructureList)
                    {
                        ret = loopAndGetGeschossByGuid(subGeschoss, id);
                        if (ret != null)
                        {
                            return ret;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the storey whose child has this id. Top-level storeys are passed with a null
        /// parent, so an id matching one of them yields null, the same as no match.
        /// </summary>
        public HB_Geschoss getParentGeschossByAbteilungGuid(Guid id)
        {
            if (id != Guid.Empty)
            {
                HB_Geschoss ret;
                foreach (HB_Gebaeude building in _HBData._GebaeudeList)
                {
                    foreach (HB_Geschoss geschoss in building._GeschossList)
                    {
                        ret = loopAndGetParentGeschossByAbteilungGuid(null, geschoss, id);
                        if (ret != null)
                        {
                            return ret;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// parentGeschoss carries the storey one level up, so a match returns the storey that holds
        /// it rather than the match itself.
        /// </summary>
        private HB_Geschoss loopAndGetParentGeschossByAbteilungGuid(HB_Geschoss parentGeschoss, HB_Geschoss geschoss, Guid id)
        {
            if (id != Guid.Empty)
            {
                if (geschoss._MyID == id)
                {
                    return parentGeschoss;
                }
                if (!geschoss._LowestStructure)
                {
                    HB_Geschoss ret;
                    foreach (HB_Geschoss subGeschoss in geschoss._StructureList)
                    {
                        ret = loopAndGetParentGeschossByAbteilungGuid(geschoss, subGeschoss, id);
                        if (ret != null)
                        {
                            return ret;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Largest _GeschossID among the top-level storeys of all buildings, plus one. Child
        /// storeys in _StructureList are not examined, and with no storeys the result is 1.
        /// </summary>
        public int getNextGeschossID()
        {
            int max = 0;
            foreach (HB_Gebaeude building in _HBData._GebaeudeList)
            {
                foreach (HB_Geschoss geschoss in building._GeschossList)
                {
                    if (geschoss._GeschossID > max)
                    {
                        max = geschoss._GeschossID;
                    }
                }
            }
            max++;

            return max;
        }
        /// <summary>
        /// Computes the floor level for a new storey of the given level type in the active
        /// building. Returns 0 when the building has no storeys yet, or when ebene is not OG, EG or
        /// UG.
        /// </summary>
        public double getNextOKBodenplatte(HB_Geschoss.Ebene ebene, double geschosshoehe)
        {
            if (ebene == HB_Geschoss.Ebene.OG)
            {
                // ich bin kein Dachgeschoss, ich hole mir die Bodenplatte vom EG bzw. der letzten Ebene
                if (_HBData._ActGebaeude._GeschossList.Count > 0)
                {
                    // wenn schon ebene im Gebäude vorhanden, dann holle ich mir die oberste Ebene
                    HB_Geschoss heighest = GetHeighestGeschoss();
                    // OG sits on top of the highest storey; for example, floor 2.75 and height
                    // 2.75 give 5.5.
                    return heighest._OKBodenplatte + heighest._Geschosshoehe;
                }
            }
            else if (ebene == HB_Geschoss.Ebene.EG)
            {
                // EG first sits on top of a top-level UG storey numbered 1, if one exists.
                // Otherwise it goes below the lowest storey by the given height.
                foreach (HB_Geschoss geschoss in _HBData._ActGebaeude._GeschossList)
                {
                    if (geschoss._MyEbene == HB_Geschoss.Ebene.UG && geschoss._Ebenennummer == 1)
                    {
                        // hole mir die oberste Unter-/Treppengeschossebene
                        return geschoss._OKBodenplatte + geschoss._Geschosshoehe;
                    }
                }
                if (_HBData._ActGebaeude._GeschossList.Count > 0)
                {
                    // wenn schon ebene im Gebäude vorhanden, dann holle ich mir die kleinste Ebene
                    return (GetLowestGeschoss()._OKBodenplatte - geschosshoehe);
                }
            }

            else if (ebene == HB_Geschoss.Ebene.UG)
            {
                // UG goes below the lowest storey; for example, lowest floor 0 and height 2.75
                // give -2.75.
                if (_HBData._ActGebaeude._GeschossList.Count > 0)
                {
                    // wenn schon ebene im Gebäude vorhanden, dann holle ich mir die kleinste Ebene
                    return (GetLowestGeschoss()._OKBodenplatte - geschosshoehe);
                }
            }

            return 0;
        }
        /// <summary>
        /// Returns the lowest storey's HoeheNN, or 0 when there is no active building or no lowest
        /// storey.
        /// </summary>
        public double GetHoeheNN()
        {
            double ret = 0;

            HB_Geschoss lowest = GetLowestGeschoss();
            if (lowest != null)
            {
                ret = lowest.GetHoeheNN();
            }

            return ret;
        }
        /// <summary>
        /// Null when there is no active building; otherwise the active building determines the
        /// lowest storey.
        /// </summary>
        public HB_Geschoss GetLowestGeschoss()
        {
            if (_HBData._ActGebaeude != null)
            {
                return _HBData._ActGebaeude.GetLowestGeschoss();
            }
            return null;
        }
        /// <summary>
        /// Null when there is no active building; otherwise the active building determines the
        /// highest storey.
        /// </summary>
        public HB_Geschoss GetHeighestGeschoss()
        {
            if (_HBData._ActGebaeude != null)
            {
                return _HBData._ActGebaeude.GetHeighestGeschoss();
            }
            return null;
        }
        /// <summary>
        /// Default eaves height is 0.5 above the top of the highest storey; for example, floor 2.75
        /// and height 2.75 give 6.0. With no highest storey the result is 0.
        /// </summary>
        public double getDefaultTraufenhoehe()
        {
            HB_Geschoss heighest = GetHeighestGeschoss();
            if (heighest != null)
            {
                return heighest._OKBodenplatte + heighest._Geschosshoehe + 0.5;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Same base plus 0.75, so 6.25 in the example above; 0 with no highest storey.
        /// </summary>
        public double getDefaultDrempelhoehe()
        {
            HB_Geschoss heighest = GetHeighestGeschoss();
            if (heighest != null)
            {
                return heighest._OKBodenplatte + heighest._Geschosshoehe + 0.75;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Same base plus 2.5, so 8.0 in the example above; 0 with no highest storey.
        /// </summary>
        public double getDefaultFirsthoehe()
        {
            HB_Geschoss heighest = GetHeighestGeschoss();
            if (heighest != null)
            {
                return heighest._OKBodenplatte + heighest._Geschosshoehe + 2.5;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Gibt eine Liste der zugeordneten Bauteile des Geschossversatzes zurück
        /// </summary>
        /// <param name="floorOffset"></param>
        /// <returns></returns>
        public List<HB_Bauteil> getAllWallsAtFloorOffset(HB_Geschossversatz floorOffset)
        {
            // A null offset gives an empty list. Entries whose component cannot be resolved, or
            // whose geometry is not HB_GeoWand, are left out.
            List<HB_Bauteil> ret = new List<HB_Bauteil>();

            if (floorOffset != null)
            {
                foreach (HB_GuidBauteil wallGuid in floorOffset._BauteilList._InternalList)
                {
                    HB_Bauteil wall = wallGuid.GetBauteil();
                    if (wall != null)
                    {
                        if (wall.GetGeoObject() is HB_GeoWand)
                        {
                            ret.Add(wall);
                        }
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// ruft die Liste aller Wände ab
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public List<HB_Bauteil> getAllWallsAtFloor(HB_Geschoss floor)
        {
            // Every value of HB_GeoWand.Typ goes into the filter, so the list overload keeps walls
            // of all types.
            List<HB_GeoWand.Typ> wallTypeList = new List<HB_GeoWand.Typ>();
            foreach (HB_GeoWand.Typ t in Enum.GetValues(typeof(HB_GeoWand.Typ)))
            {
                wallTypeList.Add(t);
            }
            return getAllWallsAtFloor(floor, wallTypeList);
        }
        public List<HB_Bauteil> getAllWallsAtFloor(HB_Geschoss floor, HB_GeoWand.Typ wallType)
        {
            // A one-element filter holding only the requested wall type, passed to the list
            // overload.
            List<HB_GeoWand.Typ> wallTypeList = new List<HB_GeoWand.Typ>();
            wallTypeList.Add(wallType);
            return getAllWallsAtFloor(floor, wallTypeList);
        }

    }
}
