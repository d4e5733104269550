/*
 * Links walls to the plaster layers of rooms by plan geometry, using only X and Y.
 * LinkWallWithPlaster first tests the plaster of an optional given room against a given wall
 * segment with isPutzAdjacent. It then cuts the hull of every other room returned for the wall's
 * ID into edges, keeps the edges that isWallAdjacent(wall, segment) accepts, and tests that room's
 * plaster against the edges kept so far; every match adds the wall's ID to the layer's parent wall
 * list. Both isWallAdjacent overloads apply one test: the component must be a wall that is not a
 * foundation, run parallel to the edge in either direction within 0.01, and have an endpoint of
 * either line within 0.01 of the other, first on the wall axis and then on that axis shifted by
 * the wall thickness. Edges that only meet the wall at a corner and continue it in line are
 * rejected. The room overload accepts if any hull edge qualifies, while the segment overload
 * judges one segment.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using valtenia.VectorGeometry;

using GeometrieManager;


using torvaRel;
using solsaBex;
using solvino;

namespace evneVio
{
    public partial class Fachkonzept
    {
        /// <summary>
        /// Adds wall._MyID to the parent wall list of plaster layers that lie along the wall, in
        /// two passes: first wallRoom's plaster against wallSegment, then the plaster of each other
        /// room that getRaumListByWandGuid returns for the wall, against that room's matching hull
        /// edges. With wallRoom null the first pass is skipped and every room from the lookup goes
        /// through the second pass. The method only calls AddGuid, so it extends links and never
        /// removes one.
        /// </summary>
        public void LinkWallWithPlaster(HB_Bauteil wall, HB_Segment wallSegment, HB_Raum wallRoom = null)
        {
            // The caller's segment is used as given, without an isWallAdjacent check, so only
            // isPutzAdjacent decides for wallRoom's plaster.
            if (wallRoom != null)
            {
                foreach (HB_GuidSchicht putzSchichtGuid in wallRoom._PutzList._InternalList)
                {
                    HB_Schicht putzschicht = putzSchichtGuid.GetSchicht();
                    if (isPutzAdjacent(putzschicht, wallSegment))
                    {
                        // wallRoom is skipped in the second pass, so its plaster is tested only
                        // against wallSegment here.
                        putzschicht._ParentWandIDList.AddGuid(wall._MyID);
                    }
                }
            }

            // Declared once outside the room loop, so edges kept for an earlier room stay in the
            // list and are also tested against the plaster of every later room.
            List<HB_Segment> travelSegmentList = new List<HB_Segment>();

            // Rooms are compared with wallRoom by reference; when wallRoom is null no room is
            // skipped.
            foreach (HB_Raum raumTravel in getRaumListByWandGuid(wall._MyID))
            {
                if (raumTravel != wallRoom)
                {
                    // The cast expects the room's geometry object to be an HB_GeoRaum; any other
                    // non-null type makes the cast throw InvalidCastException.
                    HB_GeoRaum raumTravelGeo = (HB_GeoRaum)raumTravel.GetGeoObject();

                    CommonDataNamedLine raumTravelPoly = raumTravel.getActualHullcurve(raumTravelGeo);

                    // Pairs consecutive hull vertices, so n vertices give n−1 edges from vertex
                    // i−1 to vertex i. No closing edge from the last vertex back to the first is
                    // added here. A hull with fewer than two vertices yields no edges for this
                    // room.
                    for (int i = 1; i < raumTravelPoly.VertexList.Count; i++)
                    {
                        HB_Segment travelSegment = new HB_Segment();
                        // Records the room the edge came from; the segment overload of
                        // isWallAdjacent does not read this link.
                        travelSegment._ParentLink = new HB_GuidParent(raumTravel._MyID);

                        // Only X and Y of the hull are taken; Z is fixed at 0.0, so the edge lies
                        // in the plan.
                        travelSegment._StartPoint = new GeoPoint3D(raumTravelPoly.VertexList[i - 1].X, raumTravelPoly.VertexList[i - 1].Y, 0.0);
                        travelSegment._EndPoint = new GeoPoint3D(raumTravelPoly.VertexList[i].X, raumTravelPoly.VertexList[i].Y, 0.0);

                        // Keeps only edges that run parallel to the wall and touch it or its
                        // thickness-offset line, under the rules of the segment overload below.
                        if (isWallAdjacent(wall, travelSegment))
                        {
                            travelSegmentList.Add(travelSegment);
                        }
                    }

                    // Each plaster layer of this room is tested against every edge in the shared
                    // list.
                    foreach (HB_GuidSchicht putzSchichtGuid in raumTravel._PutzList._InternalList)
                    {
                        HB_Schicht putzSchicht = putzSchichtGuid.GetSchicht();

                        foreach (HB_Segment tsegment in travelSegmentList)
                        {
                            // A layer that matches several edges gets AddGuid called once per
                            // matching edge.
                            if (isPutzAdjacent(putzSchicht, tsegment))
                            {
                                putzSchicht._ParentWandIDList.AddGuid(wall._MyID);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one hull edge of room, taken from getActualHullcurve(geoRoom),
        /// passes the parallel-and-touch test against the wall axis or against the axis offset by
        /// the wall thickness. An edge that only meets the wall at a corner, in line, is skipped
        /// with continue. Returns false for non-wall geometry, for foundations and when no edge
        /// qualifies. The per-edge logic is the same as in the segment overload, except that a
        /// rejected edge moves on to the next edge instead of ending the call.
        /// </summary>
        public bool isWallAdjacent(HB_Bauteil wall, HB_Raum room, HB_GeoRaum geoRoom)
        {
            //  true, wenn die raumAkse durchgehend an einem Punkt aneinanderlaeuft (d.h. parallel und an der wand rein/rausgehen kann)

            // Sind wir eine Wand
            HB_GeoBase wallBase = wall.GetGeoObject();

            // Components whose geometry is not an HB_GeoWand skip every test and reach the final
            // return false.
            HB_GeoWand wallGeo = wallBase as HB_GeoWand;
            if (wallGeo != null)
            {
                // Keine Fundamente bitte
                if (wallGeo._WallType == HB_GeoWand.Typ.Fundament)
                {
                    // A foundation is rejected before any geometry is looked at, wherever it lies.
                    return false;
                }

                // Zu prüfende Wandstrecke
                CommonDataNamedLine wallCDNL = new CommonDataNamedLine();
                // Two-vertex line holding only the wall's start and end in the plan. It serves as
                // the axis for getPointOnAxis and as the base for the thickness offset in stage
                // two.
                CommonDataLineVertex wallVertex = new CommonDataLineVertex();
                wallVertex.X = wall._StartPoint.X; wallVertex.Y = wall._StartPoint.Y; wallCDNL.VertexList.Add(wallVertex);
                wallVertex = new CommonDataLineVertex();
                wallVertex.X = wall._EndPoint.X; wallVertex.Y = wall._EndPoint.Y; wallCDNL.VertexList.Add(wallVertex);

                // Kompass der Wand
                double wallKompass = GeoToolHB.Get().PointDirection(wall._StartPoint, wall._EndPoint);

                // Stufenweise Documentierung der Verhältnisse
                double directionStart = 0.0;
                double directionEnd = 0.0;
                double directionAbweichungStart = 0.0;
                double directionAbweichungEnde = 0.0;

                // 99.0 stays in place when a projection returns null. It is far above the 0.01
                // tolerance, so that end cannot count as touching. These values are reset at
                // the start of each edge.
                double directionDeltaStart1 = 99.0;        // Abstand Wandanfang zum Raumanfang
                double directionDeltaEnde1 = 99.0;         // Abstand wandende zum Raumende

                double directionDeltaStart2 = 99.0;        // Abstand Wandanfang zum Raumende
                double directionDeltaEnde2 = 99.0;         // Abstand wandende zum Raumanfang

                double deltaDirectionStart = 0.0;        // Kompassabweichung der wand zum Raum am startpunkt
                double deltaDirectionEnd = 0.0;        // Kompassabweichung der wand zum Raum am endpunkt

                // Teste das alte Putzsegment
                CommonDataNamedLine oldSegmentCDNL = room.getActualHullcurve(geoRoom);

                // Edges run from vertex i−1 to vertex i. The loop returns true on the first
                // qualifying edge, so later edges are not examined.
                for (int i = 1; i < oldSegmentCDNL.VertexList.Count; i++)
                {
                    directionDeltaStart1 = 99.0;
                    directionDeltaEnde1 = 99.0;
                    directionDeltaStart2 = 99.0;
                    directionDeltaEnde2 = 99.0;

                    // Built fresh for each edge with Z = 0; only its X and Y take part in the
                    // tests.
                    HB_Segment oldSegment = new HB_Segment();

                    oldSegment._ParentLink = new HB_GuidParent(room._MyID);

                    oldSegment._StartPoint = new GeoPoint3D(oldSegmentCDNL.VertexList[i - 1].X, oldSegmentCDNL.VertexList[i - 1].Y, 0.0);
                    oldSegment._EndPoint = new GeoPoint3D(oldSegmentCDNL.VertexList[i].X, oldSegmentCDNL.VertexList[i].Y, 0.0);

                    // Testsegment
                    CommonDataNamedLine oldSegmentCDNL2 = new CommonDataNamedLine();
                    // A second two-vertex line holding just this edge, so the wall endpoints are
                    // matched against this edge alone and not against the whole hull.
                    wallVertex = new CommonDataLineVertex();
                    wallVertex.X = oldSegment._StartPoint.X; wallVertex.Y = oldSegment._StartPoint.Y; oldSegmentCDNL2.VertexList.Add(wallVertex);
                    wallVertex = new CommonDataLineVertex();
                    wallVertex.X = oldSegment._EndPoint.X; wallVertex.Y = oldSegment._EndPoint.Y; oldSegmentCDNL2.VertexList.Add(wallVertex);

                    // Both directions of the edge are taken, so the wall counts as parallel
                    // whether the edge runs with it or against it.
                    directionStart = GeoToolHB.Get().PointDirection(oldSegment._StartPoint, oldSegment._EndPoint);
                    directionEnd = GeoToolHB.Get().PointDirection(oldSegment._EndPoint, oldSegment._StartPoint);

                    // Absolute difference between the wall compass and the edge direction, built
                    // without Math.Abs: subtract, then swap the operands if the edge value is
                    // larger. Example: wall (0,0)–(10,0) and edge (10,3)–(0,3) run opposite ways,
                    // so the forward difference is not 0, but the edge's reverse direction equals
                    // the wall compass and directionAbweichungEnde becomes 0.
                    directionAbweichungStart = wallKompass - directionStart;
                    if (directionStart > wallKompass) { directionAbweichungStart = directionStart - wallKompass; }

                    directionAbweichungEnde = wallKompass - directionEnd;
                    if (directionEnd > wallKompass) { directionAbweichungEnde = directionEnd - wallKompass; }

                    // side only satisfies the out parameter of getPointOnAxis; its value is not
                    // read afterwards.
                    GeoTool.SideDef side = GeoTool.SideDef.SideLeft;
                    // Points on the wall axis obtained for the edge's start and end. Either may be
                    // null, and then the matching delta keeps 99.0.
                    GeoPoint intsectStart = GeoToolHB.getPointOnAxis(wallCDNL, oldSegment._StartPoint.X, oldSegment._StartPoint.Y, out side);
                    GeoPoint intsectEnd = GeoToolHB.getPointOnAxis(wallCDNL, oldSegment._EndPoint.X, oldSegment._EndPoint.Y, out side);

                    // Points on this edge obtained for the wall's start and end. They are kept and
                    // used again unchanged by the offset test in stage two.
                    GeoPoint oldIntersectStart = GeoToolHB.getPointOnAxis(oldSegmentCDNL2, wall._StartPoint.X, wall._StartPoint.Y, out side);
                    GeoPoint oldIntersectEnd = GeoToolHB.getPointOnAxis(oldSegmentCDNL2, wall._EndPoint.X, wall._EndPoint.Y, out side);

                    // Delta 1 values measure each edge endpoint against its point on the wall
                    // axis; delta 2 values measure each wall endpoint against its point on the
                    // edge. A value at or below 0.01 means the endpoint coincides, within
                    // tolerance, with the point getPointOnAxis returned for it.
                    if (intsectStart != null) { directionDeltaStart1 = GeoToolHB.Get().PointDistance(intsectStart, oldSegment._StartPoint); }
                    if (intsectEnd != null) { directionDeltaEnde1 = GeoToolHB.Get().PointDistance(intsectEnd, oldSegment._EndPoint); }

                    if (oldIntersectStart != null) { directionDeltaStart2 = GeoToolHB.Get().PointDistance(oldIntersectStart, wall._StartPoint); }
                    if (oldIntersectEnd != null) { directionDeltaEnde2 = GeoToolHB.Get().PointDistance(oldIntersectEnd, wall._EndPoint); }

                    // Stage one, on the wall axis itself: the edge must be parallel in either
                    // direction, and at least one endpoint of either line must touch the other
                    // within 0.01.
                    if (directionAbweichungStart <= 0.01 || directionAbweichungEnde <= 0.01)
                    {
                        if (directionDeltaStart1 <= 0.01 || directionDeltaEnde1 <= 0.01 || directionDeltaStart2 <= 0.01 || directionDeltaEnde2 <= 0.01)
                        {
                            // If the wall start touches the edge, the code checks whether it sits
                            // on one of the edge's corners and the wall leaves that corner in
                            // line, away from the edge.
                            if (directionDeltaStart2 <= 0.01)
                            {
                                // deltaDirectionStart holds a distance here (wall start to edge
                                // end) and is reused for a direction in the branches below.
                                double directionLinkStart = GeoToolHB.Get().PointDistance(wall._StartPoint, oldSegment._StartPoint);
                                deltaDirectionStart = GeoToolHB.Get().PointDistance(wall._StartPoint, oldSegment._EndPoint);

                                // Wall start on the edge start: the direction from the edge end to
                                // that shared corner is compared with the wall direction. Example:
                                // edge (0,0)–(5,0) and wall (0,0)–(−3,0) both point the same way,
                                // so the difference is 0 and the edge is skipped, since the two
                                // only meet at that corner.
                                if (directionLinkStart <= 0.01)
                                {
                                    deltaDirectionStart = GeoToolHB.Get().PointDirection(oldSegment._EndPoint, wall._StartPoint);
                                    deltaDirectionEnd = GeoToolHB.Get().PointDirection(wall._StartPoint, wall._EndPoint);
                                    directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                    if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                    // continue skips the rest of this edge, so the offset test in
                                    // stage two does not run for it either.
                                    if (directionAbweichungStart <= 0.01)
                                    { continue; }
                                }
                                else if (deltaDirectionStart <= 0.01)
                                {
                                    // Wall start on the edge end: the edge's own direction toward
                                    // that corner is compared with the wall direction. Example:
                                    // edge (0,0)–(5,0) with wall (5,0)–(8,0) gives 0 and is
                                    // skipped. Wall (5,0)–(2,0) runs back along the edge, gives a
                                    // difference and reaches return true.
                                    deltaDirectionStart = GeoToolHB.Get().PointDirection(oldSegment._StartPoint, wall._StartPoint);
                                    deltaDirectionEnd = GeoToolHB.Get().PointDirection(wall._StartPoint, wall._EndPoint);
                                    directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                    if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                    if (directionAbweichungStart <= 0.01)
                                    { continue; }
                                }
                            }
                            else if (directionDeltaEnde2 <= 0.01)
                            {
                                // Same corner checks for the wall end. The wall direction here is
                                // taken from end to start, so it points from the touching end back
                                // along the wall.
                                double directionLinkStart = GeoToolHB.Get().PointDistance(wall._EndPoint, oldSegment._StartPoint);
                                deltaDirectionStart = GeoToolHB.Get().PointDistance(wall._EndPoint, oldSegment._EndPoint);

                                if (directionLinkStart <= 0.01)
                                {
                                    deltaDirectionStart = GeoToolHB.Get().PointDirection(oldSegment._EndPoint, wall._EndPoint);
                                    deltaDirectionEnd = GeoToolHB.Get().PointDirection(wall._EndPoint, wall._StartPoint);
                                    directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                    if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                    if (directionAbweichungStart <= 0.01)
                                    { continue; }
                                }
                                else if (deltaDirectionStart <= 0.01)
                                {
                                    deltaDirectionStart = GeoToolHB.Get().PointDirection(oldSegment._StartPoint, wall._EndPoint);
                                    deltaDirectionEnd = GeoToolHB.Get().PointDirection(wall._EndPoint, wall._StartPoint);
                                    directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                    if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                    if (directionAbweichungStart <= 0.01)
                                    { continue; }
                                }
                            }

                            // Reached when a touch was found and no in-line corner contact ruled
                            // it out. This includes a wall endpoint touching the edge between its
                            // corners, or a match found only through the delta 1 values.
                            return true;
                        }
                    }

                    // Stage two: the wall line is shifted sideways by _Thickness through
                    // CreateParallel, so an edge lying along the wall's other face can also count.
                    // The side is the one CreateParallel picks for the false argument.
                    CommonDataNamedLine wallAxisCDNL = GeoToolHB.ConvertPolylineToNamedLine(GeoToolHB.ConvertNamedLineToPolyline(wallCDNL).CreateParallel(wallGeo._Thickness, false));

                    // VertexList[0] and [1] are read directly, so the offset line must keep the
                    // two vertices of wallCDNL.
                    GeoPoint wStart = new GeoPoint(wallAxisCDNL.VertexList[0].X, wallAxisCDNL.VertexList[0].Y);
                    GeoPoint wEnde = new GeoPoint(wallAxisCDNL.VertexList[1].X, wallAxisCDNL.VertexList[1].Y);

                    // The edge endpoints are projected again, now onto the offset line.
                    intsectStart = GeoToolHB.getPointOnAxis(wallAxisCDNL, oldSegment._StartPoint.X, oldSegment._StartPoint.Y, out side);
                    intsectEnd = GeoToolHB.getPointOnAxis(wallAxisCDNL, oldSegment._EndPoint.X, oldSegment._EndPoint.Y, out side);

                    // The deltas are not reset before this stage. Any value left over from stage
                    // one is above 0.01 whenever the parallel check below passes, because a value
                    // at or below 0.01 would have ended stage one with continue or return true. A
                    // null projection therefore still cannot count as touching.
                    if (intsectStart != null) { directionDeltaStart1 = GeoToolHB.Get().PointDistance(intsectStart, oldSegment._StartPoint); }
                    if (intsectEnd != null) { directionDeltaEnde1 = GeoToolHB.Get().PointDistance(intsectEnd, oldSegment._EndPoint); }

                    // oldIntersectStart and oldIntersectEnd were found for the unshifted wall
                    // endpoints and are now measured against the shifted ones. These deltas are
                    // small only when the edge point found for a wall endpoint coincides with the
                    // matching offset endpoint.
                    if (oldIntersectStart != null) { directionDeltaStart2 = GeoToolHB.Get().PointDistance(oldIntersectStart, wStart); }
                    if (oldIntersectEnd != null) { directionDeltaEnde2 = GeoToolHB.Get().PointDistance(oldIntersectEnd, wEnde); }

                    // The direction differences are not recomputed, so this check gives the same
                    // result as in stage one. Stage two only decides for parallel edges that
                    // touched nothing on the wall axis.
                    if (directionAbweichungStart <= 0.01 || directionAbweichungEnde <= 0.01)
                    {
                        if (directionDeltaStart1 <= 0.01 || directionDeltaEnde1 <= 0.01 || directionDeltaStart2 <= 0.01 || directionDeltaEnde2 <= 0.01)
                        {
                            // Same in-line corner rules as stage one, applied to the offset
                            // endpoints wStart and wEnde.
                            if (directionDeltaStart2 <= 0.01)
                            {
                                double directionLinkStart = GeoToolHB.Get().PointDistance(wStart, oldSegment._StartPoint);
                                deltaDirectionStart = GeoToolHB.Get().PointDistance(wStart, oldSegment._EndPoint);

                                if (directionLinkStart <= 0.01)
                                {
                                    deltaDirectionStart = GeoToolHB.Get().PointDirection(oldSegment._EndPoint, wStart);
                                    deltaDirectionEnd = GeoToolHB.Get().PointDirection(wStart, wEnde);
                                    directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                    if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                    if (directionAbweichungStart <= 0.01)
                                    { continue; }
                                }
                                else if (deltaDirectionStart <= 0.01)
                                {
                                    deltaDirectionStart = GeoToolHB.Get().PointDirection(oldSegment._StartPoint, wStart);
                                    deltaDirectionEnd = GeoToolHB.Get().PointDirection(wStart, wEnde);
                                    directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                    if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                    if (directionAbweichungStart <= 0.01)
                                    { continue; }
                                }
                            }
                            else if (directionDeltaEnde2 <= 0.01)
                            {
                                // Wall-end variant on the offset line; the direction compared is
                                // taken from wEnde back to wStart.
                                double directionLinkStart = GeoToolHB.Get().PointDistance(wEnde, oldSegment._StartPoint);
                                deltaDirectionStart = GeoToolHB.Get().PointDistance(wEnde, oldSegment._EndPoint);

                                if (directionLinkStart <= 0.01)
                                {
                                    deltaDirectionStart = GeoToolHB.Get().PointDirection(oldSegment._EndPoint, wEnde);
                                    deltaDirectionEnd = GeoToolHB.Get().PointDirection(wEnde, wStart);
                                    directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                    if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                    if (directionAbweichungStart <= 0.01)
                                    { continue; }
                                }
                                else if (deltaDirectionStart <= 0.01)
                                {
                                    deltaDirectionStart = GeoToolHB.Get().PointDirection(oldSegment._StartPoint, wEnde);
                                    deltaDirectionEnd = GeoToolHB.Get().PointDirection(wEnde, wStart);
                                    directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                    if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                    if (directionAbweichungStart <= 0.01)
                                    { continue; }
                                }
                            }

                            // Touch on the offset line without an in-line corner contact.
                            return true;
                        }
                    }
                }
            }
            // The component is not a wall, or no hull edge qualified in either stage.
            return false;
        }

        /// <summary>
        /// Single-segment form of the room test. The same two stages run against segment alone, and
        /// an in-line corner contact returns false at once instead of moving on to another edge.
        /// LinkWallWithPlaster uses it to filter the hull edges of neighbouring rooms. Only X and Y
        /// of the segment endpoints are read.
        /// </summary>
        public bool isWallAdjacent(HB_Bauteil wall, HB_Segment segment)
        {
            //  true, wenn die raumAkse durchgehend an einem Punkt aneinanderlaeuft (d.h. parallel und an der wand rein/rausgehen kann)

            // Sind wir eine Wand
            HB_GeoBase wallBase = wall.GetGeoObject();

            // Non-wall geometry reaches the final return false.
            HB_GeoWand wallGeo = wallBase as HB_GeoWand;
            if (wallGeo != null)
            {
                // Keine Fundamente bitte
                if (wallGeo._WallType == HB_GeoWand.Typ.Fundament)
                {
                    return false;
                }

                // Zu prüfende Wandstrecke
                CommonDataNamedLine wallCDNL = new CommonDataNamedLine();
                CommonDataLineVertex wallVertex = new CommonDataLineVertex();
                wallVertex.X = wall._StartPoint.X; wallVertex.Y = wall._StartPoint.Y; wallCDNL.VertexList.Add(wallVertex);
                wallVertex = new CommonDataLineVertex();
                wallVertex.X = wall._EndPoint.X; wallVertex.Y = wall._EndPoint.Y; wallCDNL.VertexList.Add(wallVertex);

                // Kompass der Wand
                double wallKompass = GeoToolHB.Get().PointDirection(wall._StartPoint, wall._EndPoint);

                // Stufenweise Documentierung der Verhältnisse
                double directionStart = 0.0;
                double directionEnd = 0.0;
                double directionAbweichungStart = 0.0;
                double directionAbweichungEnde = 0.0;

                // The 99.0 defaults stay whenever a projection returns null. They lie far above
                // the 0.01 tolerance, so that end cannot count as touching.
                double directionDeltaStart1 = 99.0;        // Abstand Wandanfang zum Raumanfang
                double directionDeltaEnde1 = 99.0;         // Abstand wandende zum Raumende

                double directionDeltaStart2 = 99.0;        // Abstand Wandanfang zum Raumende
                double directionDeltaEnde2 = 99.0;         // Abstand wandende zum Raumanfang

                double deltaDirectionStart = 0.0;        // Kompassabweichung der wand zum Raum am startpunkt
                double deltaDirectionEnd = 0.0;        // Kompassabweichung der wand zum Raum am endpunkt

                // Teste das alte Putzsegment
                CommonDataNamedLine oldSegmentCDNL = new CommonDataNamedLine();

                // Two-vertex line for the segment, used as the axis onto which the wall endpoints
                // are matched.
                wallVertex = new CommonDataLineVertex();
                wallVertex.X = segment._StartPoint.X; wallVertex.Y = segment._StartPoint.Y; oldSegmentCDNL.VertexList.Add(wallVertex);
                wallVertex = new CommonDataLineVertex();
                wallVertex.X = segment._EndPoint.X; wallVertex.Y = segment._EndPoint.Y; oldSegmentCDNL.VertexList.Add(wallVertex);

                // Forward and reverse directions of the segment, so the parallel check ignores
                // which way the segment runs.
                directionStart = GeoToolHB.Get().PointDirection(segment._StartPoint, segment._EndPoint);
                directionEnd = GeoToolHB.Get().PointDirection(segment._EndPoint, segment._StartPoint);

                // Absolute difference to the wall compass, built by subtracting and then swapping
                // the operands if the segment value is larger.
                directionAbweichungStart = wallKompass - directionStart;
                if (directionStart > wallKompass) { directionAbweichungStart = directionStart - wallKompass; }

                directionAbweichungEnde = wallKompass - directionEnd;
                if (directionEnd > wallKompass) { directionAbweichungEnde = directionEnd - wallKompass; }

                GeoTool.SideDef side = GeoTool.SideDef.SideLeft;
                // side only satisfies the out parameter. A null result leaves the matching delta
                // at 99.0.
                GeoPoint intsectStart = GeoToolHB.getPointOnAxis(wallCDNL, segment._StartPoint.X, segment._StartPoint.Y, out side);
                GeoPoint intsectEnd = GeoToolHB.getPointOnAxis(wallCDNL, segment._EndPoint.X, segment._EndPoint.Y, out side);

                // Points on the segment obtained for the wall endpoints; stage two reuses them
                // unchanged.
                GeoPoint oldIntersectStart = GeoToolHB.getPointOnAxis(oldSegmentCDNL, wall._StartPoint.X, wall._StartPoint.Y, out side);
                GeoPoint oldIntersectEnd = GeoToolHB.getPointOnAxis(oldSegmentCDNL, wall._EndPoint.X, wall._EndPoint.Y, out side);

                // A delta at or below 0.01 means that endpoint coincides, within tolerance, with
                // the point returned for it on the other line.
                if (intsectStart != null) { directionDeltaStart1 = GeoToolHB.Get().PointDistance(intsectStart, segment._StartPoint); }
                if (intsectEnd != null) { directionDeltaEnde1 = GeoToolHB.Get().PointDistance(intsectEnd, segment._EndPoint); }

                if (oldIntersectStart != null) { directionDeltaStart2 = GeoToolHB.Get().PointDistance(oldIntersectStart, wall._StartPoint); }
                if (oldIntersectEnd != null) { directionDeltaEnde2 = GeoToolHB.Get().PointDistance(oldIntersectEnd, wall._EndPoint); }

                // Stage one: the segment must be parallel in either direction, and at least one
                // endpoint must be within 0.01 of its point on the other line.
                if (directionAbweichungStart <= 0.01 || directionAbweichungEnde <= 0.01)
                {
                    if (directionDeltaStart1 <= 0.01 || directionDeltaEnde1 <= 0.01 || directionDeltaStart2 <= 0.01 || directionDeltaEnde2 <= 0.01)
                    {
                        // If the wall start touches the segment, the code checks whether it sits
                        // on a segment corner with the wall continuing in line past that corner.
                        if (directionDeltaStart2 <= 0.01)
                        {
                            // deltaDirectionStart holds a distance here and a direction in the
                            // branches below.
                            double directionLinkStart = GeoToolHB.Get().PointDistance(wall._StartPoint, segment._StartPoint);
                            deltaDirectionStart = GeoToolHB.Get().PointDistance(wall._StartPoint, segment._EndPoint);

                            // Wall start on the segment start. Example: segment (0,0)–(5,0) and
                            // wall (0,0)–(−3,0) give a direction difference of 0, so the method
                            // returns false.
                            if (directionLinkStart <= 0.01)
                            {
                                deltaDirectionStart = GeoToolHB.Get().PointDirection(segment._EndPoint, wall._StartPoint);
                                deltaDirectionEnd = GeoToolHB.Get().PointDirection(wall._StartPoint, wall._EndPoint);
                                directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                // An in-line corner contact ends the whole test with false; stage
                                // two is not tried.
                                if (directionAbweichungStart <= 0.01)
                                { return false; }
                            }
                            else if (deltaDirectionStart <= 0.01)
                            {
                                // Wall start on the segment end. Example: segment (0,0)–(5,0) with
                                // wall (5,0)–(8,0) gives 0 and returns false. Wall (5,0)–(2,0)
                                // gives a difference and reaches return true.
                                deltaDirectionStart = GeoToolHB.Get().PointDirection(segment._StartPoint, wall._StartPoint);
                                deltaDirectionEnd = GeoToolHB.Get().PointDirection(wall._StartPoint, wall._EndPoint);
                                directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                if (directionAbweichungStart <= 0.01)
                                { return false; }
                            }
                        }
                        else if (directionDeltaEnde2 <= 0.01)
                        {
                            // Mirror of the wall-start branch for the wall end, with the wall
                            // direction taken from end to start.
                            double directionLinkStart = GeoToolHB.Get().PointDistance(wall._EndPoint, segment._StartPoint);
                            deltaDirectionStart = GeoToolHB.Get().PointDistance(wall._EndPoint, segment._EndPoint);

                            if (directionLinkStart <= 0.01)
                            {
                                deltaDirectionStart = GeoToolHB.Get().PointDirection(segment._EndPoint, wall._EndPoint);
                                deltaDirectionEnd = GeoToolHB.Get().PointDirection(wall._EndPoint, wall._StartPoint);
                                directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                if (directionAbweichungStart <= 0.01)
                                { return false; }
                            }
                            else if (deltaDirectionStart <= 0.01)
                            {
                                deltaDirectionStart = GeoToolHB.Get().PointDirection(segment._StartPoint, wall._EndPoint);
                                deltaDirectionEnd = GeoToolHB.Get().PointDirection(wall._EndPoint, wall._StartPoint);
                                directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                if (directionAbweichungStart <= 0.01)
                                { return false; }
                            }
                        }

                        // A wall endpoint touching the segment between its corners, or a match
                        // found only through the delta 1 values, ends here.
                        return true;
                    }
                }

                // Stage two on the wall line offset by the thickness. Because the direction
                // differences are unchanged, it decides only for parallel segments with no touch
                // on the wall axis.
                CommonDataNamedLine wallAxisCDNL = GeoToolHB.ConvertPolylineToNamedLine(GeoToolHB.ConvertNamedLineToPolyline(wallCDNL).CreateParallel(wallGeo._Thickness, false));

                // Reads exactly two vertices, so the offset line must keep both vertices of
                // wallCDNL.
                GeoPoint wStart = new GeoPoint(wallAxisCDNL.VertexList[0].X, wallAxisCDNL.VertexList[0].Y);
                GeoPoint wEnde = new GeoPoint(wallAxisCDNL.VertexList[1].X, wallAxisCDNL.VertexList[1].Y);

                // The segment endpoints are projected again, now onto the offset line.
                intsectStart = GeoToolHB.getPointOnAxis(wallAxisCDNL, segment._StartPoint.X, segment._StartPoint.Y, out side);
                intsectEnd = GeoToolHB.getPointOnAxis(wallAxisCDNL, segment._EndPoint.X, segment._EndPoint.Y, out side);

                // The deltas are not reset. Carried-over values exceed 0.01 whenever the parallel
                // check below passes, so a null projection still counts as no touch.
                if (intsectStart != null) { directionDeltaStart1 = GeoToolHB.Get().PointDistance(intsectStart, segment._StartPoint); }
                if (intsectEnd != null) { directionDeltaEnde1 = GeoToolHB.Get().PointDistance(intsectEnd, segment._EndPoint); }

                // Measures the segment points found for the unshifted wall endpoints against the
                // shifted endpoints.
                if (oldIntersectStart != null) { directionDeltaStart2 = GeoToolHB.Get().PointDistance(oldIntersectStart, wStart); }
                if (oldIntersectEnd != null) { directionDeltaEnde2 = GeoToolHB.Get().PointDistance(oldIntersectEnd, wEnde); }

                if (directionAbweichungStart <= 0.01 || directionAbweichungEnde <= 0.01)
                {
                    if (directionDeltaStart1 <= 0.01 || directionDeltaEnde1 <= 0.01 || directionDeltaStart2 <= 0.01 || directionDeltaEnde2 <= 0.01)
                    {
                        // Same in-line corner rules as stage one, now using wStart and wEnde.
                        if (directionDeltaStart2 <= 0.01)
                        {
                            double directionLinkStart = GeoToolHB.Get().PointDistance(wStart, segment._StartPoint);
                            deltaDirectionStart = GeoToolHB.Get().PointDistance(wStart, segment._EndPoint);

                            if (directionLinkStart <= 0.01)
                            {
                                deltaDirectionStart = GeoToolHB.Get().PointDirection(segment._EndPoint, wStart);
                                deltaDirectionEnd = GeoToolHB.Get().PointDirection(wStart, wEnde);
                                directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                if (directionAbweichungStart <= 0.01)
                                { return false; }
                            }
                            else if (deltaDirectionStart <= 0.01)
                            {
                                deltaDirectionStart = GeoToolHB.Get().PointDirection(segment._StartPoint, wStart);
                                deltaDirectionEnd = GeoToolHB.Get().PointDirection(wStart, wEnde);
                                directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                if (directionAbweichungStart <= 0.01)
                                { return false; }
                            }
                        }
                        else if (directionDeltaEnde2 <= 0.01)
                        {
                            // Wall-end variant on the offset line; the compared direction runs
                            // from wEnde back to wStart.
                            double directionLinkStart = GeoToolHB.Get().PointDistance(wEnde, segment._StartPoint);
                            deltaDirectionStart = GeoToolHB.Get().PointDistance(wEnde, segment._EndPoint);

                            if (directionLinkStart <= 0.01)
                            {
                                deltaDirectionStart = GeoToolHB.Get().PointDirection(segment._EndPoint, wEnde);
                                deltaDirectionEnd = GeoToolHB.Get().PointDirection(wEnde, wStart);
                                directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                if (directionAbweichungStart <= 0.01)
                                { return false; }
                            }
                            else if (deltaDirectionStart <= 0.01)
                            {
                                deltaDirectionStart = GeoToolHB.Get().PointDirection(segment._StartPoint, wEnde);
                                deltaDirectionEnd = GeoToolHB.Get().PointDirection(wEnde, wStart);
                                directionAbweichungStart = deltaDirectionStart - deltaDirectionEnd;
                                if (deltaDirectionEnd > deltaDirectionStart) { directionAbweichungStart = deltaDirectionEnd - deltaDirectionStart; }

                                if (directionAbweichungStart <= 0.01)
                                { return false; }
                            }
                        }

                        // Touch on the offset line without an in-line corner contact.
                        return true;
                    }
                }
            }
            // Reached for non-wall geometry, for non-parallel segments, or when neither line shows
            // a touch.
            return false;
        }

    }
}
