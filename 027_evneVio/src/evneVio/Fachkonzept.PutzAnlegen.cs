/*
 * Creates walls and plaster layers (inner, outer and base plaster) in the building model,
 * registers them in their storey, room and global lists, and triggers the polygon recalculation of
 * the new object and of linked neighbours. Inner plaster comes from one room hull curve or one
 * picked wall segment, and each edge goes through createInnenputz. Outer plaster is built per
 * storey by createAussenputzAtGebaeude: it clears the old layers, offsets the storey hulls by a
 * wall thickness and projects the base line onto the terrain horizon. Each hull edge is then
 * handed to createSockelputzAtSegment and createAussenputzAtSegment, which both end in
 * createAussenputz. All paths share the _HBData lists and active-object fields, and public entry
 * points finish with setActObject.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using valtenia.VectorGeometry;
using torvaRel;
using solsaBex;
using System.Windows.Forms;

namespace evneVio
{
    /// <summary>
    /// easyHB-Fachkonzept mit unterschiedlichen Schichttypen (Innenputz, Außenputz, Sockelputz)
    /// </summary>
    public partial class Fachkonzept
    {
        /// <summary>
        /// Erstelle eine Wand zu einem bestimmten Bauwerksabschnitt
        /// </summary>
        /// <param name="segment">entspr. Wandsegment </param>
        /// <param name="wallParent">Wandvorgänger - falls null, dann wird am Geschoss / der Abteilung gearbeitet (momentan aber nicht mehr wichtig, soll nur im Geschoss erstellt werden)</param>
        /// <param name="parentRoom">Raumvorgänger</param>
        /// <param name="wallUK">Unterkante Wand in Z</param>
        /// <param name="wallHeight">Höhe der Wand</param>
        /// <param name="wall">Wandinformation über HB_Class Bauteil</param>
        /// <param name="geoWall">Wandinformation über HB_Class GeoWand</param>
        /// <returns>true if successful, false otherwise</returns>
        private bool createWandAtSegment(HB_Segment segment, HB_ObjectBase wallParent, HB_Raum parentRoom, double wallUK, double wallHeight, HB_Bauteil wall, HB_GeoWand geoWall, bool internalCreation = false)
        {
            // A non-positive height is rejected before any object or list is modified.
            if (wallHeight <= 0) return false;
            HB_Geschoss geschoss = null;
            HB_Geschossversatz geschossVers = null;
            if (wallParent != null)
            {
                // See whether the wall belongs to a normal geschoss at all
                geschoss = wallParent.GetParentGeschoss();
            }
            // The storey is found only through wallParent, so a null wallParent always ends here
            // with false and no changes made.
            if (geschoss == null) return false;
            if (segment != null)
            {
                // Bauteil-Teil
                wall._Ort = geschoss._GeschossID.ToString();
                // The wall geometry's width is the horizontal 2D length of the segment, and its
                // length is the vertical wall height; e.g. a segment from (0,0) to (3,4) gives
                // width 5.
                geoWall._Width = GeoTool.Get().CoordDistance2D(segment._StartPoint.X, segment._StartPoint.Y, segment._EndPoint.X, segment._EndPoint.Y);
                geoWall._Length = wallHeight;
                // Both wall points take the segment's XY but are placed at wallUK, so any Z stored
                // in the segment is ignored.
                wall._StartPoint = new GeoPoint3D(segment._StartPoint.X, segment._StartPoint.Y, wallUK);
                wall._EndPoint = new GeoPoint3D(segment._EndPoint.X, segment._EndPoint.Y, wallUK);

                // The 3D points are transformed into the storey's reference system only when a
                // pass point exists; otherwise StartPoint3D and EndPoint3D keep their previous
                // values.
                if (geschoss._PassPoint != null)
                {
                    wall._StartPoint3D = GeoToolHB.transformPointToPasspoint(wall._StartPoint, geschoss._PassPoint,
                        geschoss._DirectionPoint);
                    wall._EndPoint3D = GeoToolHB.transformPointToPasspoint(wall._EndPoint, geschoss._PassPoint,
                        geschoss._DirectionPoint);
                }

                // GeoWand-Teil
                // gewünschte Länge X oder Y je nach Ausrichtung, Höhe Z

                // link verknüpfen HB_GuidGeoObject
                wall._GeoLink = new HB_GuidGeoObject(geoWall._MyID);

                // The geometry object counts how many components point to it through _GeoLink;
                // this wall adds one.
                geoWall._Verlinkungen = geoWall._Verlinkungen + 1;
            }
            else return false;

            // Foundation walls directly under a storey are registered twice, in the foundation
            // sublist and in the general component list.
            if (wallParent is HB_Geschoss)
            {
                if (geoWall._WallType == HB_GeoWand.Typ.Fundament)
                {
                    // Fundamentlist ist die Subliste aller Wände, die gehört auch zur Bauteilliste im Geschoss
                    geschoss.GetFundamentList().AddGuid(wall._MyID);
                }
                geschoss._BauteilList.AddGuid(wall._MyID);
            }
            else if (wallParent is HB_Geschossversatz)
            {
                // A wall under a storey offset goes only into that offset's list, while geschoss
                // still refers to the storey found by GetParentGeschoss.
                geschossVers = (HB_Geschossversatz)wallParent;
                geschossVers._BauteilList.AddGuid(wall._MyID);
            }
            // The wall and its geometry join the global lists keyed by their own IDs.
            _HBData._BauteilList.Add(wall._MyID, wall);
            _HBData._GeoBaseList.Add(geoWall._MyID, geoWall);

            if (wallParent is HB_Geschoss)
            {
                // Room and plaster linking runs only for walls that sit directly under a storey,
                // not under a storey offset.
                LinkWallWithRooms(geschoss, wall, parentRoom);
                LinkWallWithPlaster(wall, segment, parentRoom);
            }

            List<HB_Bauteil> list = new List<HB_Bauteil>();
            HB_WandLinkObject lwlln = null;
            HB_WandLinkObject lwlr = null;
            // LinkingWalls fills the list of affected walls and the left and right link objects
            // used to choose the recalculation below.
            LinkingWalls(wall, wallParent, ref list, ref lwlln, ref lwlr);

            bool check = false;
            // Without any wall link only the new wall is computed, with its geometry passed in;
            // with links every wall in the list is recalculated instead. The value in check does
            // not affect the return value.
            if (lwlln == null && lwlr == null)
            {
                // keine Verknüpfung, daher "normale" Wand, die Pohligons noch berechnen
                check = wall.CalculateMe(geoWall, true);
            }
            else
            {
                // Wand mit Wandverknüpfungen - neu Pohligonberechnungen bei allen anderen
                // beteiligten Wänden ausführen
                foreach (HB_Bauteil el in list)
                {
                    check = el.CalculateMe(true);
                }
            }

            // Picks the list type for the active-object update: storey offset (with no component
            // selected), foundation, or plain component.
            HB_Geschoss.ListType eTyp = HB_Geschoss.ListType.Bauteil;
            HB_Bauteil bauteil = wall;
            if (wallParent is HB_Geschossversatz)
            {
                eTyp = HB_Geschoss.ListType.Geschossversatz;
                bauteil = null;
            }
            else if (geoWall._WallType == HB_GeoWand.Typ.Fundament)
            {
                eTyp = HB_Geschoss.ListType.Fundament;
            }
            // hole die Datenstrukturen zur aktuellen EditingLine (Gebäude, Geschoss, Abt., Raum, ...)
            if (!internalCreation) setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, eTyp, null, bauteil, null, null, geschossVers, null);
            return true;
        }

        /// <summary>
        /// Erzeuge Innenputz an Raummitte
        /// </summary>
        /// <returns>true if successful, false otherwise</returns>
        public bool createInnenputzAtRaum(Guid layerID)
        {
            // Fresh layer and geometry objects are created for each hull edge inside the loops;
            // these initial nulls are only placeholders.
            HB_Schicht putz = null;
            HB_GeoPutz geoPutz = null;

            string name = "";
            HB_Segment segment = null;

            // Raum auswählen - so wie es jetzt ist kommt man noch VOR den AssistantForm
            HB_Raum tempRaum = pickRaum();

            // Without a picked room nothing is created and false is returned.
            if (tempRaum != null)
            {

                // The edge direction depends on the winding of the hull. Clockwise hulls are
                // walked forward (vertex i-1 to i), others backward (i+1 to i). With 5 vertices
                // this gives edges 0-1, 1-2, 2-3, 3-4 or 4-3, 3-2, 2-1, 1-0.
                if (GeoToolHB.isNamedLineClockwise(tempRaum.getActualHullcurve()))
                {
                    for (int i = 1; i < tempRaum.getActualHullcurve().VertexList.Count; i++)
                    {
                        putz = new HB_Schicht();
                        geoPutz = new HB_GeoPutz();
                        name = getNextSchichtName();

                        // Segment bilden aus Raum-Hullcurve
                        segment = new HB_Segment();
                        segment._ParentLink = new HB_GuidParent(tempRaum._MyID);

                        // Segment points are flattened to Z = 0; the real height comes from the
                        // storey in createInnenputz.
                        segment._StartPoint = new GeoPoint3D(tempRaum.getActualHullcurve().VertexList[i - 1].X, tempRaum.getActualHullcurve().VertexList[i - 1].Y, 0);
                        segment._EndPoint = new GeoPoint3D(tempRaum.getActualHullcurve().VertexList[i].X, tempRaum.getActualHullcurve().VertexList[i].Y, 0);
                        // The arc radius is taken from the vertex where the segment starts.
                        segment._Radius = tempRaum.getActualHullcurve().VertexList[i - 1].Radius;

                        // A failure stops the loop at once; layers already created for earlier
                        // edges remain, and the active object is not updated.
                        if (!createInnenputz(tempRaum, segment, name, layerID, putz, geoPutz)) return false;
                    }
                }
                else
                {
                    for (int i = tempRaum.getActualHullcurve().VertexList.Count - 2; i >= 0; i--)
                    {
                        putz = new HB_Schicht();
                        geoPutz = new HB_GeoPutz();
                        name = getNextSchichtName();

                        segment = new HB_Segment();
                        segment._ParentLink = new HB_GuidParent(tempRaum._MyID);

                        // In the reversed walk the segment starts at the higher index, so the
                        // radius is again read from the segment's start vertex.
                        segment._StartPoint = new GeoPoint3D(tempRaum.getActualHullcurve().VertexList[i + 1].X, tempRaum.getActualHullcurve().VertexList[i + 1].Y, 0);
                        segment._EndPoint = new GeoPoint3D(tempRaum.getActualHullcurve().VertexList[i].X, tempRaum.getActualHullcurve().VertexList[i].Y, 0);
                        segment._Radius = tempRaum.getActualHullcurve().VertexList[i + 1].Radius;

                        if (!createInnenputz(tempRaum, segment, name, layerID, putz, geoPutz)) return false;
                    }
                }
            }
            else
            {
                return false;
            }

            // hole die Datenstrukturen zur aktuellen EditingLine (Gebäude, Geschoss, Abt., Raum, ...)
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, HB_Geschoss.ListType.Raum, tempRaum, null, null, null, null, null);

            return true;
        }

        /// <summary>
        /// Erzeuge Innenputz an Wandmitte: Segment pro Raum wird vom Modal ausgesucht, auf Schichtseite, auf der die Frm geklickt wurde
        /// </summary>
        /// <returns>true if successful, false otherwise</returns>
        public bool createInnenputzAtSegment(Guid layerID, HB_Schicht putz, HB_GeoPutz geoPutz)
        {
            string name = getNextSchichtName();
            HB_Raum tempRaum = null;

            HB_Segment segment = pickWandSegment();
            if (segment != null)
            {
                // The room is taken from the picked segment's parent chain; the plaster is created
                // only for that one segment.
                tempRaum = segment.GetParentRaum();
                if (tempRaum == null)
                {
                    // A segment without a parent room cannot carry inner plaster, so the user is
                    // told to pick again and false is returned.
                    DialogResult dr = garvotorMessageBox.ShowMessage("Das ausgewählte Segment gehört keinem WandSegment mit einem Raum an. Bitte nochmal auswählen!",
                        "Raum für Segment nicht gefunden.", null);
                    return false;
                }

                if (!createInnenputz(tempRaum, segment, name, layerID, putz, geoPutz)) return false;
            }
            else return false;

            // On success the segment's room becomes the active editing object.
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, HB_Geschoss.ListType.Raum, tempRaum, null, null, null, null, null);

            return true;
        }

        /// <summary>
        /// Innenputz erzeugen inkl. Eigenschaften setzen
        /// </summary>
        /// <param name="geoPutz">new HB_GeoPutz()</param>
        /// <param name="putz">mew HB_Schicht()</param>
        private bool createInnenputz(HB_Raum tempRaum, HB_Segment segment, string name, Guid layerID, HB_Schicht putz, HB_GeoPutz geoPutz)
        {
            // Bauteil-Teil, Typ: Verputzung

            // Grundlegendes setzen
            putz._Name = name;
            // This path always produces inner plaster; outer and base plaster go through
            // createAussenputz.
            putz._Typ = HB_Schicht.Type.Innenputz;

            geoPutz._LayerModelLink = new HB_GuidLayerDef(layerID);

            // The active storey is switched to the room's storey first, because the parent storey
            // is read from _ActGeschoss right after.
            setActGeschossByGuid(tempRaum._ParentGeschossLink._InternalGuid);

            putz._ParentRaumLink = new HB_GuidRaum(tempRaum._MyID);
            HB_Geschoss parentGeschoss = _Instance._HBData._ActGeschoss;
            parentGeschoss = _Instance._HBData._ActGeschoss;
            // When a department is active it replaces the storey as the plaster's parent and as
            // the source of wall height and floor level.
            if (_Instance._HBData._ActAbteilung != null)
            {
                parentGeschoss = _Instance._HBData._ActAbteilung;
            }
            putz._ParentGeschossLink = new HB_GuidGeschoss(parentGeschoss._MyID);

            // Every wall of the room that isAdjacent to the segment becomes a parent wall; this
            // can be none, one or several walls.
            foreach (HB_Guid guid in tempRaum._WandList._InternalList)
            {
                HB_Bauteil el = ((HB_GuidBauteil)guid).GetBauteil();
                if (isWallAdjacent(el, segment))
                {
                    // Putze bekommen ParentWände, damit Gebäude & ggf. Putzscheiben erzeugt werden können
                    // und um die Pohligonberechnungen anzustoßen
                    putz._ParentWandIDList.AddGuid(el._MyID);
                }
            }

            // Width is the 2D segment length and length is the parent's wall height, matching the
            // width/length convention used for walls.
            geoPutz._Width = GeoTool.Get().CoordDistance2D(segment._StartPoint.X, segment._StartPoint.Y, segment._EndPoint.X, segment._EndPoint.Y);
            
            geoPutz._Length = parentGeschoss._Wandhoehe;
            // Unterkante Wand etc. im Geschoss
            double putzZ = parentGeschoss._OKBodenplatte;

            // Start and end are swapped against the segment, so the plaster runs the opposite way;
            // e.g. segment (0,0)→(4,0) gives plaster start (4,0,z) and end (0,0,z) with z at the
            // floor slab top.
            putz._StartPoint = new GeoPoint3D(segment._EndPoint.X, segment._EndPoint.Y, putzZ);
            putz._EndPoint = new GeoPoint3D(segment._StartPoint.X, segment._StartPoint.Y, putzZ);

            // As for walls, the 3D points are only set when the parent has a pass point.
            if (parentGeschoss._PassPoint != null)
            {
                putz._StartPoint3D = GeoToolHB.transformPointToPasspoint(putz._StartPoint, parentGeschoss._PassPoint,
                    parentGeschoss._DirectionPoint);
                putz._EndPoint3D = GeoToolHB.transformPointToPasspoint(putz._EndPoint, parentGeschoss._PassPoint,
                    parentGeschoss._DirectionPoint);
            }

            // link verknüpfen HB_GuidGeoObject
            putz._GeoLink = new HB_GuidGeoObject(geoPutz._MyID);

            // Registers this plaster as one more user of the geometry object.
            geoPutz._Verlinkungen = geoPutz._Verlinkungen + 1;

            // ---- Zusammenspiel mit Datenstruktur / Bauteilstruktur
            tempRaum._PutzList.AddGuid(putz._MyID);

            // auf globale Strukturen anpassen
            _HBData._SchichtList.Add(putz._MyID, putz);
            // The layer and its geometry are registered in the room and the global lists before
            // LinkingPlaster and CalculateMe run.
            _Instance._HBData._GeoBaseList.Add(geoPutz._MyID, geoPutz);

            // Pohligonberechnung und 3D-Köper erstellen der eigenen Schicht ausführen
            // PutzCalculation befindet sich in diesem Prozedere - nicht doppelt

            // Falls erforderlich müssen um diese Schicht verlinkte Wärnde ebenfalls neu berechnet werden
            HB_Schicht putzAbove = null;
            HB_Schicht putzBelow = null;
            // LinkingPlaster returns the layers above and below that are linked to the new one, so
            // they can be recalculated after it.
            LinkingPlaster(putz, ref putzAbove, ref putzBelow);

            // The calculation results are not evaluated; once this point is reached the method
            // returns true.
            bool check = putz.CalculateMe();

            if (putzAbove != null)
            {
                bool sec = putzAbove.CalculateMe();
            }
            if (putzBelow != null)
            {
                bool sec = putzBelow.CalculateMe();
            }

            return true;
        }

        /// <summary>
        /// Erzeuge durchgezogenen Außenputz am Gebäude / weitere Felder
        /// </summary>
        /// <param name="sockelputzHeight">seit dem Change2.7-Build muss aussenREF tatsächlich Z-Versatz definieren !</param>
        /// <param name="aussenputzLayerID">Guid der Außenputzstärke</param>
        /// <param name="sockelputzLayerID">Guid der Sockelputzstärke</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool createAussenputzAtGebaeude(double sockelputzHeight, Guid aussenputzLayerID, Guid sockelputzLayerID, bool setPutzList = true)
        {
            // These stay null: the helpers receive them by value and create their own objects, so
            // nothing is shared between segments.
            HB_Schicht sockelPutz = null;
            HB_GeoPutz geoSockelPutz = null;

            HB_Schicht aussenPutz = null;
            HB_GeoPutz geoAussenPutz = null;

            HB_Geschoss upperestGeschoss = null;

            // Without an active building nothing is deleted or created and false is returned.
            if (_HBData._ActGebaeude != null)
            {
                // delete all existing SockelputzList, AussenputzList
                foreach (var _geschoss in _HBData._ActGebaeude._GeschossList)
                {
                    // All existing base and outer plaster is removed from every storey except the
                    // floor slab and roof levels before any new layer is made, so a second run
                    // replaces the layers instead of adding to them.
                    if(_geschoss._MyEbene != HB_Geschoss.Ebene.Bodenplatte 
                        && _geschoss._MyEbene != HB_Geschoss.Ebene.Dachgeschoss)
                    {
                        deletePutzList(_geschoss._SockelputzList, _geschoss);
                        deletePutzList(_geschoss._AussenputzList, _geschoss);
                    }
                }
                foreach (HB_Geschoss geschoss in _HBData._ActGebaeude._GeschossList)
                {
                    if (geschoss._MyEbene != HB_Geschoss.Ebene.Bodenplatte)
                    {
                        if (geschoss._MyEbene != HB_Geschoss.Ebene.Dachgeschoss)
                        {
                            // After the loop this holds the last storey processed in list order,
                            // which becomes the active storey at the end.
                            upperestGeschoss = geschoss;

                            // Wandstärke der ersten Wand im Geschoss (ohne Fundament und Unterzug)
                            double wallThickness = 0;
                            // The offset distance is the thickness of the first wall directly
                            // under the storey whose geometry is a wall but not a foundation or
                            // beam. If none is found it stays 0 and the offset hulls lie on the
                            // original hulls.
                            foreach (HB_Guid guid in geschoss._BauteilList._InternalList)
                            {
                                HB_Bauteil el = ((HB_GuidBauteil)guid).GetBauteil();
                                if (el._ParentLink._InternalGuid == geschoss._MyID)
                                {
                                    HB_GeoBase geoBase = el.GetGeoObject();
                                    HB_GeoWand geoWand = geoBase as HB_GeoWand;
                                    if (geoWand != null && geoWand._WallType != HB_GeoWand.Typ.Fundament
                                        && geoWand._WallType != HB_GeoWand.Typ.Unterzug)
                                    {
                                        wallThickness = geoBase._Thickness;
                                        break;
                                    }
                                }
                            }

                            // The 3D storey hull is the base for the base plaster line, the plain
                            // hull the base for the outer plaster line.
                            CommonDataNamedLine geschoss3DHullLine = geschoss.getActual3DHullcurve();
                            CommonDataNamedLine putzHullLine = geschoss.getActualHullcurve();

                            GeoObjectPolyline3D geschossHullLine3D = GeoToolHB.ConvertNamedLineToPolyline3D(geschoss3DHullLine);
                            GeoObjectPolyline3D sockelputzHullLine3D = null;
                            GeoObjectPolyline3D putzHullLine3D = GeoToolHB.ConvertNamedLineToPolyline3D(putzHullLine);
                            GeoObjectPolyline3D aussenputzHullLine3D = null;

                            // create parallel polyline according to wall thickness for sockelputz & aussenputz
                            if (GeoToolHB.isNamedLineClockwise(geschoss3DHullLine))
                            {
                                sockelputzHullLine3D = geschossHullLine3D.CreateParallel(wallThickness, true);
                                aussenputzHullLine3D = putzHullLine3D.CreateParallel(wallThickness, true);
                            }
                            else
                            {
                                sockelputzHullLine3D = geschossHullLine3D.CreateParallel(-wallThickness, true);
                                aussenputzHullLine3D = putzHullLine3D.CreateParallel(-wallThickness, true);
                            }

                            // Hülllinien als NamedLine
                            CommonDataNamedLine sockelputzHullLine = GeoToolHB.ConvertPolylineToNamedLine(sockelputzHullLine3D);
                            // The raised line starts empty and is filled only when a terrain
                            // horizon is found; without a horizon no edge loop runs and no plaster
                            // is created for this storey, yet the method still returns true.
                            CommonDataNamedLine aussenputz3DHullLine = new CommonDataNamedLine();
                            CommonDataNamedLine aussenputzHullLine = GeoToolHB.ConvertPolylineToNamedLine(aussenputzHullLine3D);

                            // jeden Punkt des Putzes auf Horizont projeziert
                            var horizon = InterfaceModuleDGM._Instance.IF_GetHorizonByKennziffer(_HBData._ActGebaeude._UrgelaendeKZ);
                            if (horizon != null)
                            {
                                foreach (CommonDataLineVertex el in sockelputzHullLine.VertexList)
                                {
                                    // auf Horizont projeziert & um Putzstärke erhöht
                                    double height = 0;
                                    // The base line vertices are changed in place: where the
                                    // horizon gives a height, Z becomes the terrain height;
                                    // elsewhere the old Z is kept.
                                    if (horizon.IF_GetZCoordOnPoint(el, out height))
                                    {
                                        el.Z = height;
                                    }

                                    CommonDataLineVertex vertex = new CommonDataLineVertex();
                                    vertex.X = el.X;
                                    vertex.Y = el.Y;
                                    // The upper line lies sockelputzHeight above the base line;
                                    // e.g. terrain 100.0 and height 0.3 give 100.3.
                                    vertex.Z = el.Z + sockelputzHeight;
                                    aussenputz3DHullLine.VertexList.Add(vertex);
                                }
                            }

                            // Putzscheiben mit Putzmaterialien anlegen
                            if (GeoToolHB.isNamedLineClockwise(geschoss.getActualHullcurve()))
                            {
                                for (int i = aussenputz3DHullLine.VertexList.Count - 2; i >= 0; i--)                             
                                {
                                    // Sockelputz ggf. nicht erzeugen
                                    if (sockelputzHeight > 0)
                                    {
                                        if (!createSockelputzAtSegment(geschoss, sockelputzLayerID, aussenputzHullLine, sockelputzHullLine, aussenputz3DHullLine, i + 1, i, sockelPutz, geoSockelPutz)) return false;
                                    }
                                    // Außenputz erzeugen
                                    if (!createAussenputzAtSegment(geschoss, aussenputzLayerID, sockelputzHeight, aussenputzHullLine, aussenputz3DHullLine, i + 1, i, aussenPutz, geoAussenPutz)) return false;
                                }
                            }
                            else
                            {
                                for (int i = 1; i < aussenputz3DHullLine.VertexList.Count; i++)                               
                                {
                                    // Sockelputz ggf. nicht erzeugen
                                    if (sockelputzHeight > 0) 
                                    {
                                        if (!createSockelputzAtSegment(geschoss, sockelputzLayerID, aussenputzHullLine, sockelputzHullLine, aussenputz3DHullLine, i - 1, i, sockelPutz, geoSockelPutz)) return false;
                                    }
                                    // Außenputz erzeugen
                                    if (!createAussenputzAtSegment(geschoss, aussenputzLayerID, sockelputzHeight, aussenputzHullLine, aussenputz3DHullLine, i - 1, i, aussenPutz, geoAussenPutz)) return false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                return false;
            }
            
            // With setPutzList false the active editing object is left as it was.
            if (setPutzList)
            {
                // hole die Datenstrukturen zur aktuellen EditingLine (Gebäude, Geschoss, Abt., Raum, ...)
                setActObject(true, _HBData._ActGebaeude, upperestGeschoss, null, HB_Geschoss.ListType.Aussenputz, null, null, null, null, null, null);
            }

            return true;
        }

        /// <summary>
        /// Erzeuge Sockelputz als ein Putz-Segment am Gebäude
        /// </summary>
        /// <param name="putzHullLine">Putzhüllinie je nach Referenz (normal racontiert)</param>
        /// <param name="sockelputz3DHullLine">um Sockelputz erhöhtes 3D-Putz-Segment (da es durchgeht auch wieder als 3D übergeben)</param>
        /// <returns>true if successful, false otherwise</returns>
        private bool createSockelputzAtSegment(HB_Geschoss geschoss, Guid sockelputzLayerID, CommonDataNamedLine putzHullLine, CommonDataNamedLine sockelputz3DHullLine, CommonDataNamedLine aussenputz3DHullLine, int startIndex, int endIndex, HB_Schicht sockelPutz, HB_GeoPutz geoSockelPutz)
        {
            string name = "";

            // create HB_Geschoss.Schicht (Putzschicht) object
            sockelPutz = new HB_Schicht();
            geoSockelPutz = new HB_GeoPutz();

            // create 3D-Segments
            HB_Segment sockelputz3D = new HB_Segment();
            sockelputz3D._ParentLink = new HB_GuidParent(geschoss._MyID);
            sockelputz3D._StartPoint = new GeoPoint3D(sockelputz3DHullLine.VertexList[startIndex].X, sockelputz3DHullLine.VertexList[startIndex].Y, sockelputz3DHullLine.VertexList[startIndex].Z);
            sockelputz3D._EndPoint = new GeoPoint3D(sockelputz3DHullLine.VertexList[endIndex].X, sockelputz3DHullLine.VertexList[endIndex].Y, sockelputz3DHullLine.VertexList[endIndex].Z);
            sockelputz3D._Radius = sockelputz3DHullLine.VertexList[startIndex].Radius;
            // The copies used for the plaster keep the Z of the base line but take XY from the
            // outer plaster hull, so both edges of the base plaster lie on the same offset line.
            HB_Segment putzSockelputz3D = sockelputz3D.copySegmentAndSetPoints(new GeoPoint3D(putzHullLine.VertexList[startIndex].X, putzHullLine.VertexList[startIndex].Y, sockelputz3DHullLine.VertexList[startIndex].Z), new GeoPoint3D(putzHullLine.VertexList[endIndex].X, putzHullLine.VertexList[endIndex].Y, sockelputz3DHullLine.VertexList[endIndex].Z));

            HB_Segment aussenputz3D = new HB_Segment();
            aussenputz3D._ParentLink = new HB_GuidParent(geschoss._MyID);
            aussenputz3D._StartPoint = new GeoPoint3D(aussenputz3DHullLine.VertexList[startIndex].X, aussenputz3DHullLine.VertexList[startIndex].Y, aussenputz3DHullLine.VertexList[startIndex].Z);
            aussenputz3D._EndPoint = new GeoPoint3D(aussenputz3DHullLine.VertexList[endIndex].X, aussenputz3DHullLine.VertexList[endIndex].Y, aussenputz3DHullLine.VertexList[endIndex].Z);
            aussenputz3D._Radius = aussenputz3DHullLine.VertexList[startIndex].Radius;
            HB_Segment putzAussenputz3D = aussenputz3D.copySegmentAndSetPoints(new GeoPoint3D(putzHullLine.VertexList[startIndex].X, putzHullLine.VertexList[startIndex].Y, aussenputz3DHullLine.VertexList[startIndex].Z), new GeoPoint3D(putzHullLine.VertexList[endIndex].X, putzHullLine.VertexList[endIndex].Y, aussenputz3DHullLine.VertexList[endIndex].Z));

            // The base plaster is created only if at least one of the four end heights lies within
            // the storey, between slab top and slab top plus storey height. For example, with slab
            // top 0 and height 2.8, terrain at -0.5 and raised line at -0.2 skip the edge, while a
            // raised line at 0.1 creates it. A skipped edge still returns true.
            if (((sockelputz3DHullLine.VertexList[endIndex].Z >= geschoss._OKBodenplatte) && (sockelputz3DHullLine.VertexList[endIndex].Z <= (geschoss._OKBodenplatte + geschoss._Geschosshoehe))) ||
                ((sockelputz3DHullLine.VertexList[startIndex].Z >= geschoss._OKBodenplatte) && (sockelputz3DHullLine.VertexList[startIndex].Z <= (geschoss._OKBodenplatte + geschoss._Geschosshoehe))) ||
                ((aussenputz3DHullLine.VertexList[endIndex].Z >= geschoss._OKBodenplatte) && (aussenputz3DHullLine.VertexList[endIndex].Z <= (geschoss._OKBodenplatte + geschoss._Geschosshoehe))) || 
                ((aussenputz3DHullLine.VertexList[startIndex].Z >= geschoss._OKBodenplatte) && (aussenputz3DHullLine.VertexList[startIndex].Z <= (geschoss._OKBodenplatte + geschoss._Geschosshoehe))))
            {
                name = getNextSchichtName();
                // The automatic hull is turned off and explicit lower and upper edges, both
                // switched in direction, are supplied for the base plaster.
                geoSockelPutz._AutoHullcurve = false;
                geoSockelPutz._LowerSegment = putzSockelputz3D.switchSegment();
                geoSockelPutz._UpperSegment = putzAussenputz3D.switchSegment();
                // 0 is passed as height because createAussenputz applies the Z offset only to
                // outer plaster.
                if (!createAussenputz(geschoss, putzSockelputz3D, name, sockelputzLayerID, 0, HB_Schicht.Type.Sockelputz, sockelPutz, geoSockelPutz)) return false;
            }
            
            return true;
        }

        /// <summary>
        /// Erzeuge Außenputz als ein Putz-Segment am Gebäude
        /// </summary>
        /// <param name="putzHullLine">Putzhüllinie je nach Referenz (normal racontiert)</param>
        /// <param name="aussenputz3DHullLine">3D-Putz-Segment</param>
        /// <param name="sockelputzHeight">Höhe des Sockelputzes - hier Starthöhe des Außenputzes</param>
        /// <returns>true if successful, false otherwise</returns>
        private bool createAussenputzAtSegment(HB_Geschoss geschoss, Guid aussenputzLayerID, double sockelputzHeight, CommonDataNamedLine putzHullLine, CommonDataNamedLine aussenputz3DHullLine, int startIndex, int endIndex, HB_Schicht aussenPutz, HB_GeoPutz geoAussenPutz)
        {
            string name = "";

            // create HB_Geschoss.Schicht (Putzschicht) object
            aussenPutz = new HB_Schicht();
            geoAussenPutz = new HB_GeoPutz();

            HB_Segment aussenputz3D = new HB_Segment();
            aussenputz3D._ParentLink = new HB_GuidParent(geschoss._MyID);
            aussenputz3D._StartPoint = new GeoPoint3D(aussenputz3DHullLine.VertexList[startIndex].X, aussenputz3DHullLine.VertexList[startIndex].Y, aussenputz3DHullLine.VertexList[startIndex].Z);
            aussenputz3D._EndPoint = new GeoPoint3D(aussenputz3DHullLine.VertexList[endIndex].X, aussenputz3DHullLine.VertexList[endIndex].Y, aussenputz3DHullLine.VertexList[endIndex].Z);
            aussenputz3D._Radius = aussenputz3DHullLine.VertexList[startIndex].Radius;
            // The plaster segment takes XY from the outer plaster hull and Z from the raised line.
            HB_Segment putzAussenputz3D = aussenputz3D.copySegmentAndSetPoints(new GeoPoint3D(putzHullLine.VertexList[startIndex].X, putzHullLine.VertexList[startIndex].Y, aussenputz3DHullLine.VertexList[startIndex].Z), new GeoPoint3D(putzHullLine.VertexList[endIndex].X, putzHullLine.VertexList[endIndex].Y, aussenputz3DHullLine.VertexList[endIndex].Z));

            // There is no lower bound here. The layer is made whenever either end of the raised
            // line is at or below the storey top, so every storey above it gets outer plaster too;
            // e.g. slab top 3.0 and height 2.8 give a top of 5.8, and a line at 0.3 qualifies.
            if ((aussenputz3DHullLine.VertexList[endIndex].Z <= (geschoss._OKBodenplatte + geschoss._Geschosshoehe)) || 
                (aussenputz3DHullLine.VertexList[startIndex].Z <= (geschoss._OKBodenplatte + geschoss._Geschosshoehe)))
            {
                name = getNextSchichtName();
                geoAussenPutz._AutoHullcurve = false;
                // Only a lower edge is set; without an upper edge the plaster extends by the
                // storey height given as length in createAussenputz.
                geoAussenPutz._LowerSegment = putzAussenputz3D.switchSegment();
                geoAussenPutz._UpperSegment = null;
                // The base plaster height is passed on and becomes the outer plaster's Z offset.
                if (!createAussenputz(geschoss, putzAussenputz3D, name, aussenputzLayerID, sockelputzHeight, HB_Schicht.Type.Außenputz, aussenPutz, geoAussenPutz)) return false;
            }

            return true;
        }

        /// <summary>
        /// Erzeuge Außenputz inkl. Eigenschaften setzen
        /// </summary>
        /// <param name="geoPutz">new HB_GeoPutz()</param>
        /// <param name="putz">mew HB_Schicht()</param>
        private bool createAussenputz(HB_Geschoss geschoss, HB_Segment segment, string name, Guid layerID, double sockelputzHeight, HB_Schicht.Type putzTyp, HB_Schicht putz, HB_GeoPutz geoPutz)
        {
            // Inner plaster is refused here, as it needs a room and goes through createInnenputz.
            if (putzTyp == HB_Schicht.Type.Innenputz) return false;

            // Bauteil-Teil, Typ: Verputzung

            // Grundlegendes setzen
            putz._Name = name;
            putz._Typ = putzTyp;

            geoPutz._LayerModelLink = new HB_GuidLayerDef(layerID);

            // The storey becomes the active one before the layer is registered in it.
            setActGeschossByGuid(geschoss._MyID);

            putz._ParentGeschossLink = new HB_GuidGeschoss(geschoss._MyID);

            // Parent walls are walls directly under this storey whose geometry is a wall and that
            // are adjacent to the segment. Foundation and beam walls are not excluded here, unlike
            // in the thickness search.
            foreach (HB_Guid guid in geschoss._BauteilList._InternalList)
            {
                HB_Bauteil el = ((HB_GuidBauteil)guid).GetBauteil();
                if (el._ParentLink._InternalGuid == geschoss._MyID)
                {
                    if (el.GetGeoObject() is evneVio.HB_GeoWand)
                    {
                        if (isWallAdjacent(el, segment))
                        {
                            // Putze bekommen ParentWände, damit Gebäude & ggf. Putzscheiben erzeugt werden können
                            // und um die Pohligonberechnungen anzustoßen
                            putz._ParentWandIDList.AddGuid(el._MyID);
                        }
                    }
                }
            }

            geoPutz._Width = GeoTool.Get().CoordDistance2D(segment._StartPoint.X, segment._StartPoint.Y, segment._EndPoint.X, segment._EndPoint.Y);

            // Outer plaster takes the full storey height, while inner plaster uses the wall
            // height.
            geoPutz._Length = geschoss._Geschosshoehe;
            // Unterkante Wand etc. im Geschoss
            double putzZ = geschoss._OKBodenplatte;
            // Only outer plaster gets the base plaster height as Z offset, so it starts above the
            // base plaster; base plaster keeps its offset unchanged.
            if (putzTyp == HB_Schicht.Type.Außenputz)
            {
                putz._LinkZOffset = sockelputzHeight;
            }

            // As with inner plaster, start and end are swapped against the segment.
            putz._StartPoint = new GeoPoint3D(segment._EndPoint.X, segment._EndPoint.Y, putzZ);
            putz._EndPoint = new GeoPoint3D(segment._StartPoint.X, segment._StartPoint.Y, putzZ);

            if (geschoss._PassPoint != null)
            {
                putz._StartPoint3D = GeoToolHB.transformPointToPasspoint(putz._StartPoint, geschoss._PassPoint, geschoss._DirectionPoint);
                putz._EndPoint3D = GeoToolHB.transformPointToPasspoint(putz._EndPoint, geschoss._PassPoint, geschoss._DirectionPoint);
            }

            // link verknüpfen HB_GuidGeoObject
            putz._GeoLink = new HB_GuidGeoObject(geoPutz._MyID);

            // Registers this plaster as one more user of the geometry object.
            geoPutz._Verlinkungen = geoPutz._Verlinkungen + 1;
    
            // ---- Zusammenspiel mit Datenstruktur / Bauteilstruktur
            if (putzTyp == HB_Schicht.Type.Außenputz)
            {
                // The layer goes into the storey list that createAussenputzAtGebaeude clears
                // before the next rebuild.
                geschoss._AussenputzList.AddGuid(putz._MyID);
            }
            else if (putzTyp == HB_Schicht.Type.Sockelputz)
            {
                geschoss._SockelputzList.AddGuid(putz._MyID);
            }

            // auf globale Strukturen anpassen
            _HBData._SchichtList.Add(putz._MyID, putz);
            _Instance._HBData._GeoBaseList.Add(geoPutz._MyID, geoPutz);
            
            // Pohligonberechnung und 3D-Köper erstellen der eigenen Schicht ausführen
            // PutzCalculation befindet sich in diesem Prozedere - nicht doppelt

            // Falls erforderlich müssen um diese Schicht verlinkte Wärnde ebenfalls neu berechnet werden
            HB_Schicht putzAbove = null;
            HB_Schicht putzBelow = null;
            // Linked layers above and below are looked up only after the new layer is registered,
            // and are recalculated after it; the results are not evaluated and the method returns
            // true.
            LinkingPlaster(putz, ref putzAbove, ref putzBelow);

            bool check = putz.CalculateMe();

            if (putzAbove != null)
            {
                bool sec = putzAbove.CalculateMe();
            }
            if (putzBelow != null)
            {
                bool thi = putzBelow.CalculateMe();
            }

            return true;
        }
    }
}
