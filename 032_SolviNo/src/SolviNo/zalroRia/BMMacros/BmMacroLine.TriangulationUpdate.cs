/*
 * Builds the solid geometry of a line macro and previews where station changes fall on it.
 * UpdateTriangulations takes the triangulations per volume construction and replaces the
 * previously exported cross-section lines and stored volumes. It turns each triangulation into a
 * repaired VolumeObject3D, adds the volumes that post effects derive from it, and redraws.
 * TriangulateSection builds triangulations one section between two stationed points at a time,
 * using the activity of the neighbouring sections to decide where closing faces go and when a new
 * triangulation begins. GetStationLocationPreview and GetStationedLinesChangeMap locate station
 * changes by cutting the polyline of _points with a vertical plane.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using caldero;
using static solvino.zalroRia.LineOffsetTriangulator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using telsaLor;
using zalroRia;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using static solvino.zalroRia.BMMacros.BmMacro;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacroLine : IPostInitializationSerialization<BmMacroLineGroup>, garvotor_interface_bufferedDrawable, ICalleViaImportUpdatable, garvotor_interface_node_iconname, IGraphicDataSourceConnectedObject
    {
        /// <summary>
        /// Returns the point where the plane through p along dir meets the line, followed by one
        /// point per follow-up station change reached by sliding along the line. lines receives the
        /// stretch of line covered by each slide, so it holds one entry fewer than the result
        /// whenever follow-ups are found.
        /// </summary>
        public IReadOnlyList<Point> GetStationLocationPreview(Point p, Vector3d dir,
            FollowUpStationChange followUp, out IReadOnlyList<IReadOnlyList<Point>> lines)
        {
            // lines stays empty on every early return, including when no follow-up is given.
            lines = Array.Empty<IReadOnlyList<Point>>();

            // A zero-length direction cannot span the vertical plane, so no location is computed.
            if (dir.Norm < double.Epsilon)
            {
                return Array.Empty<Point>();
            }
            
            IEnumerable<Edge> edges = _points.Select(l => l.Point).ToEdges();
            // Vertical plane through p containing dir and the up vector; each edge it crosses
            // gives a candidate. The candidates are kept only where EqualsOptimized against p
            // returns 0, and the one nearest p is taken together with its edge.
            Plane changePlane = new Plane(p, dir, Vector3d.Up);
           

            (Edge edge, Point point) = edges.Select(e => (e, e.TryFindLinePointIntersection(changePlane, out Point intersection) ? intersection : null))
                .Where(t => t.Item2 != null)
                .Where(t => p.EqualsOptimized(t.Item2) == 0)
                .OrderBy(t => p.Distance(t.Item2)).FirstOrDefault();

            // No crossing edge, or none passing the filter, gives an empty preview.
            if (point is null)
            {
                return Array.Empty<Point>();
            }

            List<Point> result = new List<Point> { point };

            if (followUp == null)
            {
                return result.AsReadOnly();
            }

            FollowUpStationChange current = followUp;
            Edge currentEdge = edge;
            Point currentPoint = point;
            
            // Both sliders run over the same vertices and differ only in their first flag; each
            // follow-up uses slider2 when its Measure2D is set.
            PolyLineSlider slider = new PolyLineSlider(_points.Select(m => m.Point), false, true, true);
            PolyLineSlider slider2 = new PolyLineSlider(_points.Select(n => n.Point), true, true, true);

            List<IReadOnlyList<Point>> temp = new List<IReadOnlyList<Point>>();
            
            // Walks the chain of follow-ups, each sliding its Distance from the previous location
            // and edge. For example, a follow-up with distance 5 whose FollowUpStation has
            // distance 3 yields the cut point, then the point 5 further, then 3 further again. A
            // slide returning null ends the chain early and keeps the points found so far.
            while (current != null)
            {
                PolyLineSlider currentSlider = current.Measure2D ? slider2 : slider;
                currentPoint = currentSlider.Slide(currentEdge, currentPoint, current.Distance, out currentEdge, out IReadOnlyList<Point> line);
                if (currentPoint is null)
                {
                    break;
                }
                result.Add(currentPoint);
                temp.Add(line);
                current = current.FollowUpStation;
            }

            lines = temp.AsReadOnly();
            return result.AsReadOnly();
        }

        /// <summary>
        /// Maps each station change to a tuple of itself, the index of its edge in edges, that edge
        /// and its snapped location. ToDictionary throws if the same station change occurs twice in
        /// _stationChanges.
        /// </summary>
        private Dictionary<StationChangeIntersection, (StationChangeIntersection station, int index, Edge edge, Point point)> GetStationedLinesChangeMap(PointSnappingTree snapping, List<Edge> edges)
        {
            // Projection!
            var temp1 = _stationChanges.Select(s =>
            {
                // Each station change is cut with the line by the vertical plane through its
                // point and direction; the crossing nearest to its point, snapped like the
                // vertices, is its location. Changes that cross no edge are left out of the map.
                Plane changePlane = new Plane(s.Point, s.Vector, Vector3d.Up);
                var (edge, point) = edges.Select(e => (e, e.TryFindLinePointIntersection(changePlane, out Point intersection) ? intersection : null))
                    .Where(t => t.Item2 != null)
                    .OrderBy(t => s.Point.Distance(t.Item2)).FirstOrDefault();
                // For a change that crosses no edge, the default tuple has no edge and a null
                // point, so the Where below drops it.
                return (s, edges.IndexOf(edge), edge, point is null ? null : snapping.SnapPointCoordinates(point));
            }).Where(t => t.Item4 != null);

            return temp1.ToDictionary(t => t.s, t => t);
        }

        /// <summary>
        /// Returns only the volumes that post effects derive from volume, never volume itself, and
        /// an empty list when there are no effects.
        /// </summary>
        private IReadOnlyList<VolumeObject3D> ApplyPostEffects(IVolumeObjectConstruction construction, VolumeObject3D volume)
        {
            List<VolumeObject3D> result = new List<VolumeObject3D>();

            if (!PostEffects.HasEffects)
            {
                return result.AsReadOnly();
            }

            // Effects run in order, and each applicable one is applied both to volume and to every
            // volume the earlier effects produced. For example, if two effects each yield one
            // volume per input, the first gives A from volume and the second gives B from volume
            // and C from A, so the result is A, B, C.
            foreach (IPostTriangulationEffect effect in PostEffects.Effects)
            {
                if (!effect.IsApplicable(construction))
                {
                    continue;
                }

                // Outputs are gathered in current and added only after the inner loop, because
                // result is being enumerated there.
                List<VolumeObject3D> current = new List<VolumeObject3D>();
                effect.ApplyPostEffect(volume, out IReadOnlyList<VolumeObject3D> mainEffected);
                current.AddRange(mainEffected);
                foreach (VolumeObject3D generated in result)
                {
                    effect.ApplyPostEffect(generated, out IReadOnlyList<VolumeObject3D> subEffected);
                    current.AddRange(subEffected);
                }

                result.AddRange(current);
                // Outputs with no points are discarded before the next effect sees them.
                result.RemoveAll(v => v._Container.PointList.Count == 0);
            }

            return result.AsReadOnly();
        }

        /// <summary>
        /// Rebuilds the exported lines and the volumes from fresh triangulations, then redraws;
        /// showDebug is passed on to CreateTriangulations.
        /// </summary>
        public void UpdateTriangulations(bool showDebug = false)
        {
            IReadOnlyDictionary<IVolumeObjectConstruction, IReadOnlyList<Triangulation>> allTriangulations =
                CreateTriangulations(out IReadOnlyDictionary<PointIdentity, GeoObjectPolyline3D> pointsToGeoLines,
                    out IReadOnlyDictionary<string, ReadOnlyCollection<Edge>> groupEdges, showDebug);

            #region Remove previous lines export

            // The old export entries are removed by their stored Guids before the maps holding
            // those Guids are cleared; clearing first would leave them in the export.
            foreach (Guid guid in _pointToLineGuids.Values)
            {
                _lineExport.RemoveLine(guid);
            }

            _pointToGeoLines.Clear();
            _pointToLineGuids.Clear();
            _groupCommonEdges.Clear();

            #endregion

            #region Update line export

            // Every point's cross-section polyline is kept in _pointToGeoLines. It is added to the
            // line export, with its Guid recorded, only when EnableLineExport is set.
            foreach ((PointIdentity p, GeoObjectPolyline3D go) in pointsToGeoLines)
            {
                if (EnableLineExport)
                {
                    Guid geoGuid = _lineExport.AddLine(p, go, "Linenquerschnitt " + Name);
                    _pointToLineGuids.Add(p.Guid, geoGuid);
                }

                _pointToGeoLines.Add(p.Guid, go);
            }

            _groupCommonEdges.AddRange(groupEdges);

            // The export UI is refreshed once, after all removals and additions.
            _lineExport.UpdateUI();

            #endregion
            
            #region Remove previous volumes

            var oldVolumeKeys = Macro.Volumes.Keys.ToHashSet();
            // _volumes is emptied so that it ends up holding only the volumes built below.
            _volumes.Clear();

            #endregion

            #region Create new triangulations

            Dictionary<Guid, List<VolumeObject3D>> allGenerationResult = new Dictionary<Guid, List<VolumeObject3D>>();

            bool isLoop = IsLoop;

            // Each construction gets a list registered in _volumes under its Guid, filled with the
            // volumes from all of its triangulations.
            foreach ((IVolumeObjectConstruction volumeObject, IReadOnlyList<Triangulation> currentTriangulationResult) in allTriangulations)
            {
                if (!allGenerationResult.TryGetValue(volumeObject.Guid, out List<VolumeObject3D> currentVolumeResult))
                {
                    currentVolumeResult = new List<VolumeObject3D>();
                    _volumes.Add(volumeObject.Guid, currentVolumeResult);
                }
                
                foreach (Triangulation currentTriangulation in currentTriangulationResult)
                {
                    #region Process N-Gon Triangles

                    // In this mode the sections carry face line segments rather than ready
                    // triangles, so the faces are triangulated here first.
                    if (TryRemoveSelfIntersections2D)
                    {
                        currentTriangulation.TriangulateByFaces();
                    }

                    #endregion

                    #region Create VolumeObject3D

                    // Closed loops whose construction forces it get a full repair; all others only
                    // have their triangle orientation fixed.
                    if (isLoop && volumeObject.ForceRepairOnLoop)
                    {
                        currentTriangulation.Repair();
                    }
                    else
                    {
                        currentTriangulation.RepairOrientation();
                    }

                    TriangulationContainer container = new TriangulationContainer();
                    container.ApplyData(currentTriangulation);

                    TriangulationContainerExtended containerExtended =
                        TriangulationContainerExtended.FromContainer(container);
                    // A length polyline, when present, is simplified with tolerance EPSILON and
                    // stored as the volume's length representation.
                    if (currentTriangulation.HasLengthPoly)
                    {
                        containerExtended.SetLengthRepresentation(
                            LineOffsetTriangulator.PolySimplifier.SimplifyPoints(currentTriangulation.LengthPoly, EPSILON).ToPointSequence()
                                .Select(p => new GeoPoint3D(p)));
                    }

                    // The material falls back to the component type's material when the
                    // construction has none, and the 2D view is flagged for recalculation.
                    VolumeObject3D mainVolume = new VolumeObject3D
                    {
                        ObjectView2D = null,
                        FlagCalculateView2D = true,
                        ComponentType = volumeObject.ComponentType,
                        _Name = volumeObject.Name,
                        _Material = volumeObject.Material ?? volumeObject.ComponentType?.Material,
                        _Container = containerExtended
                    };

                    ReferenceGuidAddResult result = GlobalGUIDReferenceTool._Instance.TryAddOriginal(mainVolume);

                    // Post effect volumes are added before the main volume, and the main one is
                    // added only if it still has points after the effects ran.
                    currentVolumeResult.AddRange(ApplyPostEffects(volumeObject, mainVolume));

                    if (mainVolume._Container.PointList.Count > 0)
                    {
                        currentVolumeResult.Add(mainVolume);
                    }

                    #endregion
                }
            }

            // Every stored volume is mesh-repaired without closing complex holes, and then its
            // volume is computed if needed.
            foreach (VolumeObject3D lv in _volumes.Values.SelectMany(l => l))
            {
                bool originalClosed = MeshMedic.RepairVolumeObject3D(lv, MeshMedic.Options.Default.WithoutMode(MeshMedic.MedicModes.CloseComplexHoles));
                double mainVol = lv.CalculateVolumeIfNecessary();
            }
            #endregion

            _volumes.AddRange(allGenerationResult.Select(kv => new KeyValuePair<Guid, IReadOnlyList<VolumeObject3D>>(kv.Key, kv.Value.AsReadOnly())));
         
            // Redraw comes last, so the display shows the new lines and volumes.
            Redraw();
        }

        /// <summary>
        /// A segment counts as active if the station after start is active in its forward context
        /// or the station before end is active in its backward context. A null end contributes
        /// false, so a boundary segment depends only on its existing end.
        /// </summary>
        private static bool IsActiveInSegment(StationedPoint start, StationedPoint end, IVolumeObjectConstruction volumeObject)
        {
            bool startActive = start != null && start.Next.IsActive(volumeObject, start.VariableContextForward);
            bool endActive = end != null && end.Previous.IsActive(volumeObject, end.VariableContextBackward);

            return startActive || endActive;
        }

        /// <summary>
        /// Triangulates the section from start to end for one construction, appending to current
        /// where the mode allows and returning only triangulations created here. prev and next
        /// serve only to tell whether the neighbouring sections are active.
        /// </summary>
        private IReadOnlyList<Triangulation> TriangulateSection(Triangulation current, IVolumeObjectConstruction currentVolume,
            StationedPoint prev, StationedPoint start, StationedPoint end, StationedPoint next)
        {
            List<Triangulation> result = new List<Triangulation>();

            BmMacro.IStation startLocation = start.Next;
            BmMacro.IStation endLocation = end.Previous;

            bool startActive = IsActiveInSegment(prev, start, currentVolume);
            bool active = IsActiveInSegment(start, end, currentVolume);
            bool endActive = IsActiveInSegment(end, next, currentVolume);

            // A start face closes the volume where it begins after an inactive section, and an end
            // face closes it where it stops before one; inactive, active, inactive gives this
            // section both faces.
            bool makeStartFace = !startActive && active;
            bool makeEndFace = active && !endActive;
            
            // An inactive section adds no geometry, but in Whole and PerEdge it opens a new empty
            // triangulation after non-empty work, so the next active part is kept separate.
            if (!active)
            {
                if (ShouldCreateNew(current, currentVolume))
                {
                    current = new Triangulation(currentVolume);
                    result.Add(current);
                }

                return result;
            }

            // Edges are taken at the station just after start and just before end, each evaluated
            // in the context facing this section.
            Dictionary<IEdgeConstruction, Edge> startEdges = currentVolume
                .GetEdges(startLocation, start.VariableContextForward);

            Dictionary<IEdgeConstruction, Edge> endEdges = currentVolume
                .GetEdges(endLocation, end.VariableContextBackward);
            
            // Start and end edges are paired by position, and Zip drops any surplus edges on the
            // longer side.
            IEnumerable<(KeyValuePair<IEdgeConstruction, Edge> s, KeyValuePair<IEdgeConstruction, Edge> e)> edgePairs = startEdges.Zip(endEdges, (a, b) => (a, b));

            List<Triangle> faceTriangles = new List<Triangle>();
            if (!TryRemoveSelfIntersections2D)
            {
                foreach (var pair in edgePairs)
                {
                    KeyValuePair<IEdgeConstruction, Edge> nearStartEdge = pair.s;
                    KeyValuePair<IEdgeConstruction, Edge> nearEndEdge = pair.e;

                    // Each pair spans a quad from the start edge to the end edge, split into the
                    // triangles (start.Start, start.End, end.End) and (end.End, end.Start,
                    // start.Start).
                    Triangle current1 = new Triangle(nearStartEdge.Value.StartPoint, nearStartEdge.Value.EndPoint,
                        nearEndEdge.Value.EndPoint, false);
                    Triangle current2 = new Triangle(nearEndEdge.Value.EndPoint, nearEndEdge.Value.StartPoint,
                        nearStartEdge.Value.StartPoint, false);

                    faceTriangles.Add(current1);
                    faceTriangles.Add(current2);
                } 
            }
            
            switch (TriangulationMode)
            {
                // Whole keeps adding to one triangulation. An end face is added when end.PolyEnd
                // or makeEndFace holds; at the start, either a face is added or a transition joins
                // this section to the previous one.
                case TriangulationModes.Whole:
                {
                    if (current == null)
                    {
                        current = new Triangulation(currentVolume);
                        result.Add(current);
                    }

                    current.AddLengthPoints(start, end);

                    if (TryRemoveSelfIntersections2D)
                    {
                        current.AddFaceLineSegments(edgePairs);
                    }
                    else
                    {
                        current.AddRange(faceTriangles);

                        if (end.PolyEnd || makeEndFace)
                        {
                            current.AddRange(TriangulateFrontalFace(end, currentVolume, true));
                        }

                        if (start.PolyStart || makeStartFace)
                        {
                            current.AddRange(TriangulateFrontalFace(start, currentVolume, false));
                        }
                        else
                        {
                            current.AddRange(TriangulateTransition(start, currentVolume));
                        }
                    }
                    
                    break;
                }
                // PerEdge gives every active section its own triangulation, closed by frontal
                // faces at both ends and then passed to TryRepair.
                case TriangulationModes.PerEdge:
                {
                    current = new Triangulation(currentVolume);
                    result.Add(current);

                    current.AddLengthPoints(start, end);

                    if (TryRemoveSelfIntersections2D)
                    {
                        current.AddFaceLineSegments(edgePairs);
                    }
                    else
                    {
                        current.AddRange(faceTriangles);

                        current.AddRange(TriangulateFrontalFace(start, currentVolume, false));
                        current.AddRange(TriangulateFrontalFace(end, currentVolume, true));

                        bool removed = current.TryRepair();
                    }

                    break;
                }
                // StationChanges behaves like Whole, except that a start marked NewSegment begins
                // a new triangulation unless the current one is still empty.
                case TriangulationModes.StationChanges:
                {
                    if (current == null)
                    {
                        current = new Triangulation(currentVolume);
                        result.Add(current);
                    }

                    if (start.NewSegment)
                    {
                        if (!current.Empty)
                        {
                            current = new Triangulation(currentVolume);
                            result.Add(current);
                        }
                    }

                    current.AddLengthPoints(start, end);
                    if (TryRemoveSelfIntersections2D)
                    {
                        current.AddFaceLineSegments(edgePairs);
                    }
                    else
                    {
                        current.AddRange(faceTriangles);

                        if (end.PolyEnd || makeEndFace)
                        {
                            current.AddRange(TriangulateFrontalFace(end, currentVolume, true));
                        }

                        if (start.PolyStart || makeStartFace)
                        {
                            current.AddRange(TriangulateFrontalFace(start, currentVolume, false));
                        }
                        else
                        {
                            current.AddRange(TriangulateTransition(start, currentVolume));
                        }
                    }
                    break;
                }
                default:
                    throw new NotImplementedException();
            }

            return result.AsReadOnly();
        }

        /// <summary>
        /// True only in Whole and PerEdge, and only when current exists and already holds geometry;
        /// a null current yields false because null does not equal false.
        /// </summary>
        private bool ShouldCreateNew(Triangulation current, IVolumeObjectConstruction currentVolume)
        {
            switch (TriangulationMode)
            {
                case TriangulationModes.Whole:
                    return current?.Empty == false;
                case TriangulationModes.PerEdge:
                    return current?.Empty == false;
                default:
                    return false;
            }
        }
    }

}
