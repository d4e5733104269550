/*
 * Keeps a manhole consistent with the pipes in connectedPipeList and with its shaft, cover and
 * polygonal shape, and writes its geometry to and reads it from CalleVia composites. The pipe
 * queries pick a pipe by cost bearer, by outlet or by horizontal run. SynchronisePipes must be
 * given the centre elevation from before the change so that fixed pipe ends can be shifted by the
 * same difference. For round manholes, MoveCoverOrManhole realigns the cover or the centre and
 * then calls SetShaftManholeDist to place the shaft. ExportObmenoXChange writes the keys group1,
 * point, polyline and shape, which TryUpdateEntity reads back before RefrehsDependencies calls
 * RotateCoverByPoint and RefreshAfterEdit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using WeldeLin;
using fennoNor;
using solsaBex;
using lorlaZa;
using static talbeNia.filterFramework;
using GeometrieManager;
using dalbetia;
using solvino.drareTra;
using fenreNo;
using zendaZa;
using valtenia;
using fennoNor.garvotor_common;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
namespace WeldeLin
{
    public partial class GarvotorSchacht : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip
                            , IComparable<GarvotorSchacht>, IGlobalChangeable, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable
    {
        /// <summary>
        /// Returns the first pipe with the same significant cost bearer ID whose Manhole1 is this
        /// manhole. If no such pipe starts here, it returns the last matching pipe in list order,
        /// and null when no pipe matches. Example: A (ends here, same ID), B (other ID) and C (ends
        /// here, same ID) give C.
        /// </summary>
        public GarvotorHaltung GetPipeWithSameCostBearerID()
        {
            GarvotorHaltung other = null;
            for (int cnt = 0; cnt < connectedPipeList.Count; cnt++)
            {
                GarvotorHaltung pipe = connectedPipeList[cnt];
                if (pipe.GetSignificantCostBearerID() != GetSignificantCostBearerID())
                    continue;
                if (this.Equals(pipe.Manhole1))
                    return pipe;
                other = pipe;
            }
            return other;
        }
        /// <summary>
        /// Returns null for an empty list and the first connected pipe when deepest is null.
        /// Otherwise it returns the list entry equal to deepest, or null when deepest is not
        /// connected here.
        /// </summary>
        public GarvotorHaltung GetSomeOtherPipe(GarvotorHaltung deepest)
        {
            if (connectedPipeList.Count == 0)
                return null;
            else if (deepest == null)
                return connectedPipeList[0];

            foreach (GarvotorHaltung pipe in connectedPipeList)
            {
                if (pipe.Equals(deepest))
                    return pipe;
            }
            return null;
        }
        /// <summary>
        /// Throws when more than two pipes are connected. Otherwise it returns the first connected
        /// pipe not equal to sewer, or null when the list is empty or holds only sewer.
        /// </summary>
        private GarvotorHaltung GetOther(GarvotorHaltung sewer)
        {
            if (connectedPipeList.Count > 2)
                throw (new Exception("GarvotorSchacht.GetOtherPipe angewendet bei einem Schacht mit mehr als zwei Haltungen"));
            foreach (GarvotorHaltung pipe in connectedPipeList)
            {
                if (sewer.Equals(pipe))
                    continue;
                return pipe;
            }
            return null;
        }
        #region methods for updating pipe elevations at adjustments of manholes

        /// <summary>
        /// With one pipe it succeeds only if that pipe is the outlet, and both counters stay 0.
        /// With several pipes, every outlet pipe is counted in deepestCounter and the last one in
        /// list order wins. Only when no outlet exists are horizontal pipes counted in
        /// horizonzalCounter, again with the last one winning. An empty list returns false without
        /// logging; several pipes with neither an outlet nor a horizontal pipe log an error and
        /// return false.
        /// </summary>
        public bool TryGetDeepestPipe(out GarvotorHaltung deepest, out int deepestCounter, out int horizonzalCounter)
        {
            deepest = null;
            deepestCounter = 0;
            horizonzalCounter = 0;
            if (connectedPipeList.Count == 0)
                return false;
            else if (connectedPipeList.Count == 1)
            {
                if (connectedPipeList[0].IsOutletOfManhole(this) == false)
                    return false;
                deepest = connectedPipeList[0];
                return true;
            }
            foreach (GarvotorHaltung pipe in connectedPipeList)
            {
                if (pipe.IsOutletOfManhole(this))
                {
                    deepest = pipe;
                    ++deepestCounter;
                }
            }
            if (deepest == null)
            {
                foreach (GarvotorHaltung pipe in connectedPipeList)
                {
                    if (pipe.IsHorizontalPipe())
                    {
                        deepest = pipe;
                        ++horizonzalCounter;
                    }
                }
            }
            if (deepest == null)
            {
                solvino.GARVOTOR_errorList._Instance.addError("Fehlerhafte Kanalstruktur am Schacht " + ToString() + ". Bitte wenden Sie sich an den Entwickler.", solvino.ISL_ErrorTyp.Fehler);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Call after schachtmitte.Z has changed, passing the old value. Each pipe end at this
        /// manhole is either interpolated from the new centre Z or, when fixed, shifted by the
        /// centre's change. A pipe whose Manhole1 and Manhole2 are both this manhole is handled at
        /// both ends.
        /// </summary>
        public void SynchronisePipes(double oldManholeCenterZ)
        {
            foreach (GarvotorHaltung pipeOnManhole in connectedPipeList)
            {
                List<heightAtStation> hightOutside = new List<heightAtStation>();
                // Heights along the pipe are saved before any end elevation changes, so
                // refreshConnectorHeights at the end of the loop receives the old values.
                pipeOnManhole.savePipeHeightsAtStation(ref hightOutside);
                if (pipeOnManhole.Manhole1 == this)
                {
                    if (pipeOnManhole.IsStartElevFix == false)
                    {
                        // A free start follows the manhole: interpolPipeStart recomputes its Z
                        // from the current centre elevation.
                        pipeOnManhole.Haltungsanfang.Z = pipeOnManhole.interpolPipeStart(pipeOnManhole.Manhole1.Schachtmitte.Z);
                    }
                    else
                    {
                        // A fixed start is shifted by the change of the manhole centre elevation.
                        // Example: start Z 101.0, old centre Z 100.0 and new centre Z 100.5 give
                        // 101.5.
                        double lowering = this.schachtmitte.Z - oldManholeCenterZ;
                        pipeOnManhole.Haltungsanfang.Z += lowering;
                    }
                    pipeOnManhole.createTopSoilAndPlanum();
                }
                if (pipeOnManhole.Manhole2 == this)
                {
                    if (pipeOnManhole.IsEndElevFix == false)
                    {
                        pipeOnManhole.Haltungsende.Z = pipeOnManhole.InterpolPipeEnd(pipeOnManhole.Manhole2.Schachtmitte.Z);
                    }
                    else
                    {
                        // A fixed end that lies below the new centre elevation is not shifted; the
                        // user is told, and the end is interpolated like a free one. Example: end
                        // Z 99.8 with the centre raised to 100.0 takes this branch, while end Z
                        // 100.2 is shifted by the difference.
                        if (pipeOnManhole.Haltungsende.Z < this.schachtmitte.Z)
                        {
                            DialogResult dlgRes = MessageBox.Show("Die Schachtsohle am Schacht " + pipeOnManhole.Nummer + " würde durch die Anpassung am Schacht " + this.nummer + " höher als die Haltungssohle. (Festisgkeitshöhen), Bitte setzen Sie die Haltung manuell zurück.");
                            pipeOnManhole.Haltungsende.Z = pipeOnManhole.InterpolPipeEnd(pipeOnManhole.Manhole2.Schachtmitte.Z);
                        }
                        else
                        {
                            double lowering = this.schachtmitte.Z - oldManholeCenterZ;
                            pipeOnManhole.Haltungsende.Z += lowering;
                        }
                    }
                    pipeOnManhole.createTopSoilAndPlanum();
                }
                // Runs once per pipe after both end checks, so the outside heights and the
                // connectors are computed from the new end elevations.
                pipeOnManhole.calcPipeHightOutsideOfManhole();
                pipeOnManhole.refreshConnectorHeights(hightOutside);
            }
        }

        /// <summary>
        /// For each connected pipe, rebuilds its geometry and refreshes the kinked geometry only
        /// when the axis has vertices. When adjustPavements reports true, it shows a notice and
        /// opens the surface excavation form for that pipe, so one form can appear per pipe.
        /// </summary>
        public void adjustAllPavements()
        {
            foreach (GarvotorHaltung pipeOnManhole in connectedPipeList)
            {
                bool ret = pipeOnManhole.CreatePipeGeom();
                if (pipeOnManhole._PipeAxis.VertexList.Count > 0)
                    pipeOnManhole.RefreshKinkedGeometry();
                if (pipeOnManhole.adjustPavements())
                {
                    DialogResult state = garvotorMessageBox.ShowMessage("Aktuell betroffener Kanal", "Hinweis", IconTypes.Frage);
                    xFrmSurfaceExcavationKanal.ShowForm(pipeOnManhole, true);
                }
            }
        }

        /// <summary>
        /// Only this manhole's list is changed here; the pipe's own Manhole1 and Manhole2 are not
        /// touched by this method.
        /// </summary>
        public void removePipeFromConnPipeList(GarvotorHaltung locPipe)
        {
            bool ret = connectedPipeList.Remove(locPipe);
        }

        /// <summary>
        /// Applies only to round manholes, and a missing standard shaft throws. When the lower
        /// shaft diameter equals the base diameter within 0.001, the shaft centre is set to the
        /// manhole centre. Otherwise MoveShaft gets the centre, the direction toward the cover and
        /// half the diameter difference. Example: base 1.5 and lower 1.0 give 0.25.
        /// </summary>
        public void SetShaftManholeDist()
        {
            if (manholeType != schachtTypeList.rund)
                return;
            if (standardShaft == null)
                throw new Exception("Standardschacht wird noch nicht unterstützt");
            if (Math.Abs(standardShaft.LowerDiameter - basisDurchmesser) < 0.001)
            {
                standardShaft.CenterShaft.set(schachtmitte);
            }
            else
            {
                double dist = basisDurchmesser / 2.0 - standardShaft.LowerDiameter / 2.0;
                double dir = GeoTool.Get().PointDirection(Schachtmitte, standardShaft.CenterCover);
                standardShaft.MoveShaft(Schachtmitte, dir, dist);
            }
        }
        /// <summary>
        /// standardDist is half the base diameter minus half the upper shaft diameter; the result
        /// is standardDist minus the point's plan distance from the centre. Example: base 1.5 and
        /// upper 0.6 give 0.45; a point 0.30 from the centre gives 0.15, and one 0.50 away gives
        /// -0.05.
        /// </summary>
        public double GetCoverBaseDistance(InterfacePointBase point, out double standardDist)
        {
            double localDist = GeoTool.Get().PointDistance(schachtmitte, point);
            standardDist = basisDurchmesser / 2.0 - standardShaft.UpperDiameter / 2.0;
            return standardDist - localDist;
        }

        /// <summary>
        /// For round manholes, acts only when the cover's distance from the centre differs from
        /// standardDist by 0.02 or more. Picking the cover asks the user: Yes calls MoveCover with
        /// the centre, the direction toward the current cover and standardDist. No keeps the cover,
        /// moves the centre instead and reports this through centerHasMoved. Any other pick mode
        /// calls MoveCover without asking. SetShaftManholeDist runs last, and the early returns
        /// skip it.
        /// </summary>
        public void MoveCoverOrManhole(pickModeCenter pickMode, out bool centerHasMoved)
        {
            centerHasMoved = false;
            if (manholeType != schachtTypeList.rund)
                return;
            if (standardShaft == null)
                throw new Exception("Standardschacht wird noch nicht unterstützt");
            double standardDist;
            // Example: standardDist 0.45 and a cover 0.44 from the centre give 0.01, so nothing
            // moves.
            if (Math.Abs(GetCoverBaseDistance(standardShaft.CenterCover, out standardDist)) < 0.02)
                return;

            if (pickMode == pickModeCenter.Cover)
            {
                DialogResult gridLock = garvotorMessageBox.ShowMessage("Die Kanaldeckelmitte wird zur Schachtmitte verschoben. Entspricht die Schachtmitte (Pfeilauflagepunkt) der Schachtmitte?" + Environment.NewLine +
                "Ja -> Schachtmitte anpassen" + Environment.NewLine +
                "Nein -> Schachtmitte bleibt an ihrem Platz und der Schacht wird unter den Deckel verschoben.", "Schachtanpassung",
                new DialogResult[] { DialogResult.Yes, DialogResult.No },
                IconTypes.Frage,
                new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active) { [DevExpress.XtraEditors.Controls.StringId.MessageBoxYesButtonText] = "&Ja", [DevExpress.XtraEditors.Controls.StringId.MessageBoxNoButtonText] = "&Nein" }
                        );
                if (gridLock == DialogResult.Yes)
                {
                    double dir = GeoTool.Get().PointDirection(Schachtmitte, standardShaft.CenterCover);
                    standardShaft.MoveCover(Schachtmitte, dir, standardDist); // setze nur Koordinaten auf Deckel, unterer Duchmesser bleibt
                }
                else
                {
                    // Here the direction runs from the cover toward the centre, and GetMovedPoint
                    // starts at the cover with DistCoverCenter. Only X and Y of the centre are
                    // taken over; its elevation is kept.
                    double dir = GeoTool.Get().PointDirection(standardShaft.CenterCover, Schachtmitte);
                    GeoPoint point = EntryShaft.GetMovedPoint(standardShaft.CenterCover, dir, DistCoverCenter);
                    schachtmitte.X = point.X;
                    schachtmitte.Y = point.Y;
                    centerHasMoved = true;
                }
            }
            else
            {
                double dir = GeoTool.Get().PointDirection(Schachtmitte, standardShaft.CenterCover);
                standardShaft.MoveCover(Schachtmitte, dir, standardDist); // setze nur Koordinaten auf Deckel, unterer Duchmesser bleibt
            }
            SetShaftManholeDist();
        }

        /// <summary>
        /// Projects a picked point in 2D onto the nearest segment of the polygonal shape and
        /// returns that base point, with direction set from the base point toward the pick point.
        /// Without a shape, or with an empty one, the pick point itself is returned and direction
        /// stays 0.
        /// </summary>
        public GeoPoint GetBasePointOnInnerShape(GeoPoint pickPoint, out double direction)
        {
            direction = 0.0;
            if (polyShape == null)
                return pickPoint;
            if (polyShape.PL.Count == 0)
                return pickPoint;

            GeoObjectPolyline pl2D = polyShape.Create2DPolyline();
            int nearIndex = 0;
            double distance = 0.0;
            pl2D.GetClosestSegment(pickPoint, out distance, out nearIndex);
            GeoPoint basePoint = new GeoPoint();
            // nearIndex and nearIndex + 1 are the ends of the closest segment; the projected point
            // is written into basePoint through the ref parameter.
            GeoTool.MeetPointDef checkResult = GeoTool.Get().CheckPointOnLineDistance(pl2D.PL[nearIndex], pl2D.PL[nearIndex + 1], pickPoint, ref basePoint, out distance);
            direction = GeoTool.Get().PointDirection(basePoint, pickPoint);
            return basePoint;
        }

        #endregion

        #region common Interface
        /// <summary>
        /// Adds this manhole to the filter when its centre lies inside the polygon; the result is
        /// true in either case.
        /// </summary>
        public override bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            if (filter.CheckInsideComplete(schachtmitte))
            {
                filterEntryBaseClass entry = filter.addObject(this);
            }
            return true;
        }


        #endregion

        #region copy area for update geometry after paste
        /// <summary>
        /// Lets each transfer tool write its data into this manhole, then rebuilds the text block
        /// and refreshes the 3D presentation. An empty list returns at once and refreshes nothing.
        /// </summary>
        public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
        {
            if (transferTools.Count == 0)
                return;
            transferTools.ForEach((t) => t.SetChangedObjectDataTo(this));
            SetTextBlock();
            Refresh3DPresentation();
        }


        /// <summary>
        /// The text block is the only sub-object offered, and only when allowText is set; otherwise
        /// a new empty list is returned.
        /// </summary>
        public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            if (allowText)
                return new List<IGlobalChangeable>() { textBlock };
            return new List<IGlobalChangeable>();
        }

        #endregion

        #region IPropertyWithData

        /// <summary>
        /// Wraps a new PropertyData built on this manhole.
        /// </summary>
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new GarvotorSchacht.PropertyData(this));
        }


        #endregion IPropertyWithData

        #region Xml Import Export

        /// <summary>
        /// Writes the manhole in the pen colour of its drainage type. Group group1 with Index 0
        /// holds the centre as a point and the standard shaft as a polyline. Polygonal manholes add
        /// their shape as an indexed polyline. TryUpdateEntity reads back these keys and this
        /// index.
        /// </summary>
        internal void ExportObmenoXChange(CalleVia.CompositeType manHoleComposite)
        {
            var penCol = WeldeLin.Get().getPenBySewerType(EntwaesserungsTyp);

            var pentCol = penCol.Color;

            var cp = StandardShaft.GetPointGeometryType(pentCol);

            var center = new CalleVia.PointGeometryType("Schachtmitte", "#808080")
            {
                Vertices = new List<CalleVia.BaseVertexType>(),
                HexColor = pentCol.ToHexString()
            };
            // The centre is written as a single vertex; on import, only a point geometry with
            // exactly one vertex updates the centre.
            center.Vertices.Add(new CalleVia.VertexType(Schachtmitte.X, Schachtmitte.Y, Schachtmitte.Z));

            var g1 = new CalleVia.CompositeElementGroupType("group1",
                new CalleVia.CompositeElementType(center, "point"),
                new CalleVia.CompositeElementType(cp, "polyline"));
            g1.Index = 0;
            manHoleComposite.CompositeElementGroup.Add(g1);

            if (EntryShafts.Count > 0)
            {
                //add members of plate shafts in subgroup
                var els = new CalleVia.CompositeElementType[EntryShafts.Count];

                for (int i = 0; i < EntryShafts.Count; i++)
                {
                    var platePart = EntryShafts[i];
                    var geometry = platePart.GetPointGeometryType(pentCol);

                    els[i] = new CalleVia.CompositeElementType(geometry, "polyline");
                }

                var midGroup = new CalleVia.CompositeElementGroupType("group1",
                els);
                midGroup.Index = 1;
            }


            if (ManholeType == schachtTypeList.polygonal)
            {
                var centerLine = new CalleVia.IndexedGeometryType("shape", "#808080")
                {
                    Type = CalleVia.IndexedGeometriesEnum.PolyLine,
                    Indices = new CalleVia.IndexArrayType()
                };
                centerLine.Vertices = new List<CalleVia.BaseVertexType>();

                // The last shape point is not written; index 0 is appended instead to close the
                // line. Example: five points give four vertices and the indices 0, 1, 2, 3, 0.
                for (int i = 0; i < polyShape.PL.Count - 1; i++)
                {
                    var plPart = polyShape.PL[i];

                    centerLine.Vertices.Add(new CalleVia.VertexType(plPart.X, plPart.Y, plPart.Z));
                    centerLine.Indices.Value.Add(i);
                }
                centerLine.Indices.Value.Add(0);

                manHoleComposite.CompositeElement.Add(new CalleVia.CompositeElementType(centerLine, "shape"));
            }
        }
        #endregion
        #region CalleViaImportUpdatable

        /// <summary>
        /// Returns false only when the entity is not a composite; every other problem is reported
        /// through errors while the result stays true. Each group1 group sets the manhole centre
        /// from its point geometry. It sets the cover of the standard shaft (Index 0), or of entry
        /// shaft Index - 1, from its polyline geometry. A shape is applied only to polygonal
        /// manholes.
        /// </summary>
        public bool TryUpdateEntity(CalleVia.EntityType entity, solvino.CalleVia.CalleViaImport context, out IReadOnlyList<LogEntry> errors)
        {
            // Elevations and position are read before anything is updated, so RefrehsDependencies
            // can compare them with the state after the import.
            var ePosZ = Schachtmitte.Z;
            var eCoverZ = Deckelmitte.Z;
            var ePosition = Schachtmitte.createCopy();
            // Only X and Y are set later, from the last cover vertex applied; if no cover is
            // applied, it stays a new GeoPoint.
            var eCoverPosition = new GeoPoint();
            var log = new List<LogEntry>();

            if (!(entity is CalleVia.CompositeType manHoleComposite))
            {
                log.Add(new LogEntry(LogSeverities.Error, "Unerwarteter Typ für Zeichnungselement gefunden. Objekt '" + GetDisplayName() + "' nicht aktualisiert.", entity));
                errors = log.AsReadOnly();
                return false;
            }

            // Each group1 group becomes a tuple of its polyline geometries, its point geometries
            // and its Index.
            foreach (var (deck, gitter, idx) in manHoleComposite.CompositeElementGroup.Where(g => g.GroupKey == "group1").AsReadOnly().Select(g =>
            {
                var deckUnit = g.GetGeometries("polyline");
                var gitterUnit = g.GetGeometries("point");
                return (deckUnit, gitterUnit, g.Index);
            }).AsReadOnly())
            {
                if (deck.Count > 1)
                {
                    log.Add(new LogEntry(LogSeverities.Warning, "Mehrere Deckelmittelpunkte in Gruppe 1 gefunden. Objekt '" + GetDisplayName(), (deck, gitter, idx)));
                }

                if (gitter.Count > 1)
                {
                    log.Add(new LogEntry(LogSeverities.Warning, "Mehrere Geometrien für Lichtraum in Gruppe 1 gefunden. Objekt '" + GetDisplayName(), (deck, gitter, idx)));
                }

                // Index 0 is the standard shaft and 1 to EntryShafts.Count are the entry shafts;
                // larger values are skipped with an error. Example: two entry shafts accept the
                // indices 0, 1 and 2.
                if (idx > EntryShafts.Count)
                {
                    log.Add(new LogEntry(LogSeverities.Error, "Interner Indexierungsfehler. Objekt '" + GetDisplayName(), (deck, gitter, idx)));
                    continue;
                }
                else
                {
                    var gitterObj = gitter.First();
                    var deckelObj = deck.First();
                    var plate = idx == 0 ? StandardShaft : this.EntryShafts[idx - 1];
                    if (gitterObj.Vertices.Count == 0)
                    {
                        log.Add(new LogEntry(LogSeverities.Error, "Ungültige Geometrie im Originalmodell. Lageinformationen des Deckel können nicht aktualisiert werden", (deck, gitter, idx)));
                    }
                    else if (gitterObj.Vertices.Count > 1)
                    {
                        log.Add(new LogEntry(LogSeverities.Warning, "Mehrere mittig und tief gesetzte Punkte vorhanden. Es wird der erste verwendet", (deck, gitter, idx)));
                    }
                    else
                    {
                        // Only with exactly one vertex is the centre taken over, including its
                        // elevation.
                        var v = context.GetVertex(gitterObj.Vertices.Single());
                        Schachtmitte.setCoord(v.X, v.Y, v.Z);
                    }
                    if (deckelObj.Vertices.Count == 0)
                    {
                        log.Add(new LogEntry(LogSeverities.Error, "Ungültige Geometrie im Originalmodell. Lageinformationen des Gitter können nicht aktualisiert werden.", (deck, gitter, idx)));
                    }
                    else if (deckelObj.Vertices.Count > 1)
                    {
                        log.Add(new LogEntry(LogSeverities.Warning, "Mehrere oben gesetzte Punkte vorhanden. Es wird der erste verwendet", (deck, gitter, idx)));
                    }
                    else
                    {
                        // With exactly one vertex, the chosen shaft's cover gets all three
                        // coordinates, and its plan position is kept for RotateCoverByPoint.
                        var v = context.GetVertex(deckelObj.Vertices.Single());
                        plate.CenterCover.setCoord(v.X, v.Y, v.Z);
                        eCoverPosition.setCoord(v.X, v.Y);
                    }
                }
            }


            var shapeline = manHoleComposite.GetGeometries<CalleVia.IndexedGeometryType>("shape");

            // Without a shape, the import ends here; only a polygonal manhole reports the missing
            // shape.
            if (shapeline.Count == 0)
            {
                if (ManholeType == schachtTypeList.polygonal)
                    log.Add(new LogEntry(LogSeverities.Warning, "Keine Polygondaten (shape) gefunden. Bitte in der Zeichnungsquelle nachschauen. Objekt '" + GetDisplayName() + "'.", manHoleComposite));
                errors = log.AsReadOnly();
                RefrehsDependencies(ePosZ, eCoverZ, ePosition, eCoverPosition, false);
                return true; // no geometry at outer shape
            }

            // A shape on a non-polygonal manhole is ignored, but the dependencies are refreshed.
            if (manholeType != schachtTypeList.polygonal)
            {
                log.Add(new LogEntry(LogSeverities.Warning, "In der Zeichnung ist Geometrie gesondert für das polygonale Polygon hinterlegt, der Schachttyp ist aber nicht auf polygonal gestellt. Deshalb wird nur abgeglichen, aber die Typanpassung nicht vorgenommen. Objekt '" + GetDisplayName() + "'.", manHoleComposite));
                errors = log.AsReadOnly();
                RefrehsDependencies(ePosZ, eCoverZ, ePosition, eCoverPosition, false);
                return true;
            }

            if (shapeline.Count > 1)
            {
                log.Add(new LogEntry(LogSeverities.Warning, "Mehrere gesonderte Polygone als Schachtgitter im abzugleichenden Objekt '" + GetDisplayName() + "' gefunden.", manHoleComposite));
            }

            // With several shapes, only the first is converted, and its conversion log is merged
            // into the result.
            var shapeShaft = context.GetPoly(shapeline.First(), GetDisplayName(), out var shapeShaftLog, CalleVia.IndexedGeometriesEnum.PolyLine);

            log.AddRange(shapeShaftLog);

            // Fewer than three distinct points cannot form a polygon; the existing shape is kept
            // and the error is returned through errors.
            if (shapeShaft.Distinct(valtenia.VectorGeometry.Point.ExactPointEquality).Count() < 3)
            {
                log.Add(new LogEntry(LogSeverities.Error, "Polygonales Schachtgitter mit weniger als drei Punkten im abzugleichenden Objekt '" + GetDisplayName() + "' gefunden.", shapeline));
                errors = log.AsReadOnly();
                return true;
            }

            // The shape is replaced completely, not merged with the old points.
            polyShape.PL.Clear();
            polyShape.PL.AddRange(shapeShaft.Select(p => new GeoPoint3D(p)));

            errors = log.AsReadOnly();
            RefrehsDependencies(ePosZ, eCoverZ, ePosition, eCoverPosition, false);
            return true;
        }

        /// <summary>
        /// Calls RotateCoverByPoint with the imported cover position, then RefreshAfterEdit with
        /// the old elevations and a flag that is true only when the centre moved more than 0.001 in
        /// plan. Example: a move from (10, 20) to (10.0005, 20) is 0.0005 and counts as unmoved.
        /// </summary>
        private void RefrehsDependencies(double previousElevationBase, double previousElevationCover, GeoPoint3D previousPosition, GeoPoint coverPosition, bool manholeShapeChanged)
        {
            RotateCoverByPoint(coverPosition);
            RefreshAfterEdit(previousElevationBase, previousElevationCover, previousPosition.Distance2DTo(Schachtmitte) > 0.001, manholeShapeChanged, false, true);
        }
        #endregion
    }
}
