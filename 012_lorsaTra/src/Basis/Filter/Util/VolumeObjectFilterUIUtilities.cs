using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using ObreDex;
using WelvaNix;
using System.Linq;
using valtenia.VectorGeometry;
using ixderen;
using zendaZa;
using gardeZo.Interactive;
using galnono;
using zalroRia;
using solsaBex;
using GeometrieManager;
using drareTra;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using torvaRel;
using talneRa;
using bridaVik;
using bridaVik.DataStructures;
using solvino;
using solvino.zalroRia;
using lorlaZa;
using welreVex;
using caltaBex;
using caldero;
using fennoNor.Extensions.Generic;
using fenreNo;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Basis.Filter.Util {
    public static class VolumeObjectFilterUIUtilities {
        /// <summary>
        /// Returns the extents of the items in the specidied collection or false, if the collection is null or empty.
        /// </summary>
        /// <param name="items">the volume items, possibly null</param>
        /// <param name="min">the minimum of the extents</param>
        /// <param name="max">the maximum of the extents</param>
        /// <returns></returns>
        public static bool GetExtents(IEnumerable<VolumeObject3DStorageItem> items, out Point min, out Point max) {
            min = new Point();
            max = new Point();

            // Returns false with both outputs left at the origin when there is nothing to measure,
            // so callers must check the result before using min or max.
            if (items == null || !items.Any()) {
                return false;
            }

            var first = items.SelectMany(i => i.VolumeObject3D._Container.PointList.Cast<Point>()).FirstOrDefault();
            if (first != null) {
                min = new Point { X = first.X, Y = first.Y, Z = first.Z };
                max = new Point { X = first.X, Y = first.Y, Z = first.Z };
            }

            // Each point is compared against the running min and max on every axis, so points from
            // all items together form a single box.
            foreach (var p in items.SelectMany(i => i.VolumeObject3D._Container.PointList.Cast<Point>())) {
                if (p.X < min.X) {
                    min.X = p.X;
                }
                else if (p.X > max.X) {
                    max.X = p.X;
                }

                if (p.Y < min.Y) {
                    min.Y = p.Y;
                }
                else if (p.Y > max.Y) {
                    max.Y = p.Y;
                }

                if (p.Z < min.Z) {
                    min.Z = p.Z;
                }
                else if (p.Z > max.Z) {
                    max.Z = p.Z;
                }
            }

            return true;
        }

        /// <summary>
        /// Transforms the specified items using the specified transformation.
        ///
        /// Will open a message box, allowing the user to verify the transformation.
        /// </summary>
        /// <param name="items">the items to transform</param>
        /// <param name="transform">the transformation to apply</param>
        /// <exception cref="ArgumentNullException">thrown, when any argument is null</exception>
        public static void Transform(List<VolumeObject3DStorageItem> items, transformationDefinitionMoveRotateScale2D transform) {
            if (items == null) {
                throw new ArgumentNullException(nameof(items));
            }
            if (transform == null) {
                throw new ArgumentNullException(nameof(transform));
            }
            if (items.Count == 0) {
                return;
            }

            string translation = transform.HasTranslation ? $"Verschiebung in x: {transform.TranslationX} y: {transform.TranslationY} z: {transform.TranslationZ}" : string.Empty;
            string rotation = transform.HasRotation ? $"Drehung y: {transform.RotationX} z: {transform.RotationY}" : string.Empty;
            string scale = transform.HasScale ? $"Skalierung x: {transform.ScaleX} y: {transform.ScaleY} z: {transform.ScaleZ}" : string.Empty;
            if (garvotorMessageBox.ShowMessage(
                    $"Sie wollen {items.Count} Volumina transformieren. Die einzelnen Transformationen sind: \n {translation}\n{rotation}\n {scale}") ==
                DialogResult.No) {
                return;
            }

            foreach (var item in items) {
                item.Transform(transform);
            }
        }

        public static void CreateEdgeView(VolumeObject3D obj3D) {
            // The threshold is 4 degrees in radians, about 0.0698; only edges with a sharper bend
            // than that are shown for editing.
            var dislpyEdge = obj3D.getSignificantEdges(4 * Math.PI / 180);
            if (dislpyEdge.Count > 0) {
                clsViewLines3D._Instance.iniData(dislpyEdge);


                xCtrlView3DLine mainC = new xCtrlView3DLine(null);
                garvotorForm NForm = new garvotorForm("Wandhöhe manipulieren", false, false, true);

                NForm.Shown += NForm_Shown;
                NForm.AddControl(mainC);

                var ret = NForm.ShowDialog();

                // Runs after the dialog closes, so it only sees the changes made to the lines
                // while the dialog was open.
                fillHoles(obj3D);
            }
            else {
                var ret = garvotorMessageBox.ShowMessage("Keine W-Linien im Volumen gefunden.", "Information");
            }
        }

        static void NForm_Shown(object sender, EventArgs e) {
            foreach (XtraUserControl ctrlBase in ((garvotorForm)sender).Controls) {
                {
                    if (ctrlBase is xCtrlView3DLine xCtrlView) {
                        xCtrlView.iniGraphic();
                    }
                }
            }

            if (clsViewLines3D._Instance.FreeEdgeCounter > 0) {
                var ret = garvotorMessageBox.ShowMessage("Freie LineEdge mit Höhe 0" + Environment.NewLine +
                                                    "gefunden automatisch den Bodenrand angepasst." + Environment.NewLine +
                                                    "Bei Bedarf muss die LineEdgeLine weit über den Rand gesetzt werden, ggf. in beide Richtungen",
                                                    "Hinweis");
            }
        }

        /// <summary>
        /// When manipulating the height of walls, a hole ist likely. When this is the case, adjust it from a deep copy of the existing triangulation
        /// </summary>
        /// <param name="obj3D"></param>
        static void fillHoles(VolumeObject3D obj3D) {
            if (clsViewLines3D._Instance.hasUpdateData()) {
                // The deep copy is taken before any lateral area is applied, so it still holds the
                // untouched triangulation to roll back to.
                var backupObj = SerializationTool.DeepClone(obj3D._Container);

                //fill holes
                foreach (transfPolyLine line in clsViewLines3D._Instance.ObjectChangeList) {
                    //Only apply line manipulations
                    if (line.myType == transfLineType.newArea) {
                        lateralArea latA = (lateralArea)line.originalObject;
                        TC_linesToLateralSurface._Instance.lateralAreaList.Add(latA);
                        bool ret = latA.createTriangles();
                        obj3D._Container.ApplyData(latA.getAllTriangles());
                    }
                }

                // The change list is cleared before validation, so rejected changes are not
                // applied again on the next call.
                clsViewLines3D._Instance.ObjectChangeList.Clear();

                //Only on fails, apply the old untouched triangulation
                if (clsTestTriangulation.TestVolumeObject(obj3D) == false) {
                    if (garvotorMessageBox.ShowMessage("Das Volumen ist nicht valide. Änderungen verwerfen?") == DialogResult.Yes) {
                        obj3D._Container.Clear();
                        obj3D._Container.ApplyData(backupObj);
                    }
                }
            }
        }

        /// <summary>
        /// This function attempts to create a planum horizon with top and bottom surfaces of the volume objects in the given selection.
        /// </summary>
        /// <param name="selection">contains the volume objects selected by the user.</param>
        /// <returns> true if the horizon could be created and false otherwise </returns>
        public static bool TryCreatePlanumFromMultipleVolumes(List<VolumeObject3DStorageItem> selection, out dgmHorizon planumHorizon, double tolerance = 0.02) {
            planumHorizon = null;
            if (selection.Count <= 0) {
                return false;
            }

            planumHorizon = new dgmHorizon();

            //Collecting triangles from each selected volume
            var triangles = new List<Triangle>();
            foreach (var obj in selection) {
                // Volumes for which no horizon can be extracted are skipped silently; the rest
                // still contribute triangles.
                var horizon = dgmHorizon.ExtractDGMHorizon(obj, 1, false, true, false);
                if (horizon != null) {
                    triangles.AddRange(horizon.InternalTriangulation.EnumerateAllTriangles().Select(t => t.DeepCloneGARVOTOR()));
                }
            }

            // Vertices closer than tolerance (0.02 by default) are merged first so that
            // neighbouring volumes share points before the border points are inserted.
            var _ = MeshMedic.UnifyPoints(ref triangles, tolerance);

            //Caveat: This is on its own not enough to bulid a plane. This is why we need to insert points on all borders, cut by a border planes, that cut all the volume objects in the horizont.

            triangles = MeshMedic.AssurePointOfType(
                            MeshMedic.InsertMissingPointsOnBorders(triangles.Where(t => t.CheckIsValid()).ToList(), 0.001),
                            new valtenia.VectorGeometry.DynamicPointFactory<constrainedTriangulationVertex>(() => new constrainedTriangulationVertex()))
                        .YieldForEach(t => {
                // Degenerate triangles with a zero normal are left as they are, since they have no
                // orientation to correct.
                var n = t.NormalVector;
                if (n.Norm <= double.Epsilon) {
                    return;
                }

                // Every triangle with an upward normal is flipped, so all faces of the planum
                // point downwards.
                if (n.Z > 0) {
                    t.InvertNormalVectorByVertexSwitching();
                }
            }).ToList();

            planumHorizon.InternalTriangulation.ApplyData(triangles);
            var name = "Planum " + selection[0].Material._Bezeichnung;
            planumHorizon.IF_SetPropertyName(name);

            // The horizon is assigned and named even when the result is empty; false then means
            // the output holds no triangles.
            return triangles.Count > 0;
        }

        public static void MergeVolumes(List<VolumeObject3DStorageItem> selection) {
            var groups = new List<List<Triangle>>();

            // Sammle alle Dreiecke zunächst in Gruppen
            foreach (var item in selection.Select(s => s.Triangulation.EnumerateAllTriangles())) {
                // 1. Entferne Dreiecke mit Normalenvektor gleich null
                var filteredList = new List<Triangle>();
                foreach (var triangle in item) {
                    var normal = triangle.NormalVector;
                    // Triangles with a zero-length normal are dropped before merging; the rest are
                    // deep cloned so the source volumes stay untouched.
                    if (normal.Norm <= double.Epsilon) {
                        continue;
                    }

                    filteredList.Add(triangle.DeepCloneGARVOTOR());
                }

                groups.Add(filteredList);
            }

            // 2. Überlappende Dreiecke entfernen
            MeshMedic.RemoveOverlappingTriangles(ref groups, 0.003);

            // 3. Erstelle das neue Volumenobjekt
            var newCatObj = new VolumeObject3D() {
                _Name     = "merged_" + selection[0].Name, // 3d-Richtig Name ändern
                _Material = selection[0].VolumeObject3D._Material
            };

            // This name replaces the one set in the initializer and is only the proposal shown in
            // the following dialog, which may change it by reference.
            newCatObj._Name = "merged_" + selection[0].Name + "_" + selection.Last().Name;

            GARVOTORMaterial material = default;
            garvotor_ComponentType comp = default;
            // If the user cancels the name and colour dialog, nothing is created or stored.
            if (!dgmModuleUI._Instance.CallSetNameAndColor(ref newCatObj._Name, out material, out comp)) {
                return;
            }

            newCatObj.ComponentType = comp;
            newCatObj._Material     = material;

            // 4. Ermittle die minimale Distanz zwischen den Gruppen
            if (!ReusablePopup.TryGetResult(
                    "Minimale Distanz zwischen Gruppen",
                    "Bitte gib die minimale Distanz ein:",
                    double.Parse,
                    out var minDistance,
                    MaskType.Numeric,
                    null,
                    "0",
                    null)) {
                // Cancelling the distance prompt also aborts the merge before any volume is added.
                return;
            }

            // 5. Verbinde die getrennten Gruppen
            MeshMedic.UnifyBorderPoints(ref groups, minDistance);

            // 6. Finale Bereinigung der Dreiecke
            var finalTriangles = MeshMedic.AssurePointOfType(
                                               MeshMedic.InsertMissingBorderPoints(groups, 0.001),
                                               new valtenia.VectorGeometry.DynamicPointFactory<constrainedTriangulationVertex>(() => new constrainedTriangulationVertex())
                                           )
                                          .ToList();

            // Repair runs with a silent prompter so no questions are asked during the merge.
            finalTriangles = MeshMedic.RepairTriangulation(finalTriangles, new MeshMedic.Options(new MeshMedic.SilentUserPrompter())).ToList();
            int cnt        = MeshMedic.RemoveComplexJumperTriangles(ref finalTriangles);
            newCatObj._Container.ApplyData(finalTriangles);
            // The merged volume is added as a new object; the source volumes stay in storage.
            VolumeObjectStorage.Default.AddVolumeObject(newCatObj);
            baseModuleInterface._Instance.RefreshBufferedNodes();
        }

        /// <summary>
        /// Erstellt die Unter- bzw. Oberseite des Volumens zur weiteren Verwendung in 3d-Richtig.
        /// </summary>
        public static void ExtractDGMHorizon(VolumeObject3DStorageItem obj, bool extractTop, bool extractBase) {
           
            if (extractTop) {
                // Dreiecksgruppe erzeugen
                var bottomGrp = obj.VolumeObject3D.getBottomOrTopSurface(false);
                // Passes false (the top side) to getBottomOrTopSurface, while the base branch passes
                // true; an empty surface creates no horizon.
                if (bottomGrp.Count > 0) {
                    // Erzeugt eine Unterseite in der Geometryübersicht
                    var h = (dgmHorizon)dgmHorizon.CreateByGroup(bottomGrp);
                    h.IF_SetPropertyName("GefTop_" + obj.Name);
                    // Each horizon gets the next free number, so extracting top and base creates
                    // two separate numbered nodes.
                    var kz = dgmModuleInterface._Instance.GetNextKZ().ToString();
                    h.IF_SetPropertyKennziffer(kz);
                    dgmModuleInterface._Instance.AddHorizonNode(h);
                }
            }

            if (extractBase) {
                //Dreiecksgruppe erzeugen
                var bottomGrp = obj.VolumeObject3D.getBottomOrTopSurface(true);
                if (bottomGrp.Count > 0) {
                    //Erzeugt eine Unterseite in der Geometryübersicht
                    var h = (dgmHorizon)dgmHorizon.CreateByGroup(bottomGrp);
                    h.IF_SetPropertyName("GefBtm_" + obj.Name);
                    var kz = dgmModuleInterface._Instance.GetNextKZ().ToString();
                    h.IF_SetPropertyKennziffer(kz);
                    h.IF_SetPropertyTriangleColor(System.Drawing.Color.Brown);
                    dgmModuleInterface._Instance.AddHorizonNode(h);
                }
            }
        }

        /// <summary>
        /// Verschiebt alle Punkte des Volumens um den angegebenen Wert in der Höhe.
        /// </summary>
        public static void TransformDeltaZ(VolumeObject3DStorageItem obj, double deltaZ) {
            // Points are shifted in place, so every face that references them moves with them.
            foreach (Point volumeObj in obj.VolumeObject3D._Container.PointList) {
                volumeObj.Z += deltaZ;
            }
        }

        /// <summary>
        /// Allows the user to draw a polygon in the active viewport.
        /// </summary>
        /// <param name="GIC">the interactive context to work on</param>
        /// <param name="polygon">the drawn polygon</param>
        /// <returns>true, when the user drew a polygon, false otherwise</returns>
        public static bool TryPickPolygon(graphicInteractiveContext GIC, out GeoObjectPolyline polygon) {
            polygon = null;
            polygon = new GeoObjectPolyline();
            if (!GIC.PickPolygon(polygon, false, 0.0)) {
                return false;
            }

            // The context is closed only after a successful pick; on cancel it is left as it is.
            GIC.CloseContext();
            return true;
        }

        /// <summary>
        /// Allows the user to draw a polygon in the active viewport to filter the specified collection.
        /// </summary>
        /// <param name="GIC">the interactive context to work on</param>
        /// <param name="list">the volume objects to filter</param>
        /// <param name="result">the filter result, possibly null</param>
        /// <returns>true, when a polygon was specified or false, when the user cancelled the operation</returns>
        public static bool TryFilterByPolygon(graphicInteractiveContext GIC, List<VolumeObject3DStorageItem> list, out List<VolumeObject3DStorageItem> result) {
            result = null;

            if (!TryPickPolygon(GIC, out var polygon)) {
                return false;
            }

            var inside = new GeoToolInside();
            inside.AddLine(polygon);
            // A volume is kept only if all of its points lie inside the polygon; one point outside
            // drops it.
            result = list.Where(v => v.VolumeObject3D._Container.PointList.Cast<Point>().All(p => inside.CheckPointInside(p))).ToList();
            return true;
        }

        public static bool TryGetVolumeObjectInsideTest(out Func<VolumeObject3DStorageItem, bool> insideTestPredicate) {
            insideTestPredicate = null;
            var _activeGIC = baseModuleInterface._Instance.CreateInteractiveContext();
            {
                if (!TryPickPolygon(_activeGIC, out var polygon)) {
                    var result = garvotorMessageBox.ShowMessage(
                        "Sie müssen ein Polygon zeichnen, um die Selektion zu erstellen. Drücken Sie danach die Taste F4.",
                        "Hinweis",
                        new[] { DialogResult.OK },
                        IconTypes.Warnung);
                    return false;
                }

                var insideTest = new GeoToolInside();
                insideTest.AddLine(polygon);
                // Unlike TryFilterByPolygon, one point inside the polygon is enough for this
                // predicate to return true.
                insideTestPredicate = item => item.Triangulation.PointList.Cast<Point>().Any(p => insideTest.CheckPointInside(p));
                return true;
            }
        }

        public static bool TrySaveVolumeInCatalog(VolumeObject3D newCatObj) {
            // Names that fail IsValidFilename are rejected before any path is built, because the
            // name becomes the file name.
            if (talneRa.IF.IsValidFilename(newCatObj._Name) == false) {
                var result = garvotorMessageBox.ShowMessage(
                    "Der Name darf keine Sonderzeichen und muss unter 200 Zeichen lang sein. Bitte einen Namen wählen und nochmal versuchen.",
                    "Information");
                return false;
            }

            var filename       = Path.Combine(Pfade._Instance._KonfigurationspfadMakros, newCatObj._Name + ".3Dobj");
            // An existing file is overwritten on any answer except No.
            if (File.Exists(filename)) {
                if (garvotorMessageBox.ShowMessage(
                        "File " + newCatObj._Name +
                        "wurde bereits angelegt. Soll es überschrieben werden? (Name ändern, um den Catalog zu erweitern)") == DialogResult.No) {
                    return false;
                }
            }

            SerializationContainer.SaveToFile(newCatObj, filename);
            return true;
        }

        /// <summary>
        /// Groups the specified Triangles in the described way.
        /// It is guranteed, that every triangle is in the result collection and that all are connected.
        /// </summary>
        /// <param name="triangles">the triangles to group</param>
        /// <param name="pointEquality">the point equality to use, if null, <see cref="EqualityComparer{T}.Default"/> is used</param>
        /// <returns>the groups</returns>
        /// <exception cref="ArgumentNullException">Thrown when any argument is null</exception>
        public static List<List<Triangle>> GroupTriangles(IEnumerable<Triangle> triangles, IEqualityComparer<Point> pointEquality = null) {
            if (triangles == null) {
                throw new ArgumentNullException(nameof(triangles));
            }

            pointEquality = pointEquality ?? EqualityComparer<Point>.Default;

            // For each triangle add it to the relevant group: either with another or by itself.
            var groups = new List<(HashSet<Point> pointSet, List<Triangle> triangles)>();
            foreach (var t in triangles) {
                var tPoints = new HashSet<Point>(pointEquality);
                var triangleCollection   = new List<Triangle>();
                int found                = 0;
                // Walks the groups from the end so that RemoveAt(i) never shifts a group that has
                // not been visited yet.
                for (int i = groups.Count - 1; i >= 0; --i) {
                    var (pointSet, triangles2) = groups[i];
                    // A group is merged only when it holds one of this triangle's three vertices
                    // under pointEquality; otherwise it stays separate.
                    if (pointSet.Contains(t.Vertex1) == false && pointSet.Contains(t.Vertex2) == false && pointSet.Contains(t.Vertex3) == false) {
                        continue;
                    }

                    tPoints.UnionWith(pointSet);
                    triangleCollection.AddRange(triangles2);
                    groups.RemoveAt(i);
                    ++found;
                    // Groups are kept disjoint in their points, so each vertex can belong to at
                    // most one group and a triangle can join at most three of them; later groups
                    // need not be checked.
                    if (found == 3) {
                        break;
                    }
                }

                // The triangle's own points are added even when no group matched, so it starts a
                // new group and later triangles sharing a corner can join it.
                tPoints.UnionWith(t.Points);
                triangleCollection.Add(t);
                groups.Add((tPoints, triangleCollection));
            }


            // Only the triangle lists are returned; the point sets serve only for the connectivity
            // test while grouping.
            return groups.Select(n => n.triangles).ToList();
        }

        /// <summary>
        /// Groups the specified <see cref="Edge"/>s to a lookup, mapping it to its triangles that share it.
        /// </summary>
        /// <param name="triangles">the triangles to get the edges for</param>
        /// <returns>the lookup</returns>
        public static ILookup<Edge, Triangle> GetEdgeLookup(IEnumerable<Triangle> triangles) {
            // Edges are compared regardless of direction, so A-B and B-A fall into the same key
            // and the two triangles sharing an edge end up together.
            return triangles?.SelectMany(t => t.Edges.Select(e => (t, e))).ToLookup(tuple => tuple.e, tuple => tuple.t, new OrderInvariantEdgeEquality<Edge>()) 
                   ?? throw new ArgumentNullException(nameof(triangles));
        }

        /// <summary>
        /// Returns the edge faults in the given collection of triangles;
        /// first are the single faults and then the two edge faults.
        /// </summary>
        /// <param name="edgeLookup">the edge lookup</param>
        /// <returns>the faulty edges and the associated triangles</returns>
        public static (List<(Edge edge, Triangle triangle)> singleFaultyEdges, List<(Edge edge, List<Triangle> triangles)> twoFaultyEdges) GetEdgeFaults(
            ILookup<Edge, Triangle> edgeLookup) {
            if (edgeLookup == null) {
                throw new ArgumentNullException(nameof(edgeLookup));
            }

            // 3. Identifiziere fehlerhafte Kanten und markiere die zugehörigen Dreiecke
            var singleFaultyEdges = new List<(Edge edge, Triangle triangle)>(); // Jede Kante, die nur einmal vorkommt, ist fehlerhaft
            var twoFaultyEdges    = new List<(Edge edge, List<Triangle> triangles)>(); // Sammlung der fehlerhaften Dreiecke und Kanten
            foreach (var triangleGroup in edgeLookup) {
                var dreiecke = triangleGroup.ToList();
                // The count of triangles per edge decides the fault kind: one means an open border
                // edge, two is a regular shared edge, and three or more means more than two faces
                // meet on that edge.
                switch (dreiecke.Count) {
                    case 1:
                        // fault of kind 1
                        singleFaultyEdges.Add((triangleGroup.Key, dreiecke[0]));
                        break;
                    case 2: break; // no faults here
                    default:
                        // fault of kind 2
                        twoFaultyEdges.Add((triangleGroup.Key, dreiecke));
                        break;
                }
            }

            return (singleFaultyEdges, twoFaultyEdges);
        }

        /// <summary>
        /// Returns the wireframe triangles for the given edge. This assumes, it is a border edge.
        /// </summary>
        /// <param name="edge">the edge to get the frame for</param>
        /// <param name="neighbours">the neighbouring triangles of <paramref name="edge"/></param>
        /// <param name="height">the height of the frame</param>
        /// <returns>the corresponding wireframe triangles</returns>
        public static IEnumerable<(Edge, Triangle)> GetTrianglesForFrameEdge(Edge edge, IEnumerable<Triangle> neighbours, double height) {
            // Edges shorter than 0.0001 yield no frame triangles, since any face built on them
            // would be degenerate.
            if (edge.Length < 0.0001) {
                //no triangle
                yield break;
            }

            // The unit normals of all valid neighbours are summed, so the frame is raised along
            // their average direction; for example two faces with normals (0,0,1) and (1,0,0) give
            // (1,1,0)/√2 after normalising.
            var vec = neighbours
                      .Where(t => t.CheckIsValid())
                      .Where(t => t.NormalVector.Norm > double.Epsilon)
                      .Select(t => t.NormalVector.Normalize())
                      .Aggregate(new Vector3d(), (accum, v) => accum + v);

            // With no usable neighbour, or normals that cancel out, a direction taken from a plane
            // through the edge is used so the frame still gets a height.
            if (vec == Vector3d.Zero) {
                vec = new Plane(edge.StartPoint, edge.ToVector3d()).DirectionVector1;
            }

            // After normalising, the offset has exactly the requested length; with the default
            // height of 0.003 each frame is 0.003 units tall.
            vec =  vec.Normalize();
            vec *= height;

            // The two triangles together form the quad between the edge and its copy moved by vec;
            // either one is skipped if TryCreate refuses it.
            if (Triangle.TryCreate(edge.StartPoint, edge.EndPoint, edge.EndPoint + vec, out var first)) {
                yield return (edge, first);
            }

            if (Triangle.TryCreate(edge.EndPoint + vec, edge.StartPoint + vec, edge.StartPoint, out var second)) {
                yield return (edge, second);
            }
        }

        public static IEnumerable<(Edge, Triangle)> GetSimpleWireframe(ILookup<Edge, Triangle> edgeLookup, double height = 0.003) {
            if (edgeLookup == null) {
                throw new ArgumentNullException(nameof(edgeLookup));
            }

            // Every edge in the lookup gets a frame, not only border edges, with its sharing
            // triangles passed as neighbours.
            return edgeLookup.SelectMany(e => GetTrianglesForFrameEdge(e.Key, e, height));
        }

        /// <summary>
        /// Returns the significant edges of the given triangle collection.
        /// </summary>
        /// <param name="edgeLookup"></param>
        /// <param name="normalAngleThreshold"> [radian] only edges that have to triangle representations that vary in their normal vector at least this much are considered </param>
        /// <returns>the significant edges</returns>
        public static IEnumerable<Edge> GetSignificantEdges(ILookup<Edge, Triangle> edgeLookup, double normalAngleThreshold) {
            if (edgeLookup == null) {
                throw new ArgumentNullException(nameof(edgeLookup));
            }

            foreach (var es in edgeLookup) {
                var faces = es.Where(t => t.CheckIsValid()).ToList();
                // Only edges with exactly two valid faces are compared; border edges and edges
                // with three or more faces are never reported.
                if (faces.Count != 2) {
                    continue;
                }

                var n1 = faces[0];
                var n2 = faces[1];
                // Edges whose two face normals differ by less than the threshold are treated as
                // lying in one smooth surface and are skipped.
                if (Vector3d.Angle(n1.NormalVector, n2.NormalVector) < normalAngleThreshold) {
                    continue;
                }

                yield return es.Key;
            }
        }

        /// <summary>
        /// Computes the convex hull for the given collection of points.
        /// </summary>
        /// <returns>the convex hull represented in the form of triangles</returns>
        public static Triangle[] GetConvexHull(IEnumerable<Point> points) {
            // we want coplanar points hulls
            if (points == null) {
                throw new ArgumentNullException(nameof(points));
            }

            var hull = new valtenia.ComputationalGeometry.ConvexHull3d();
            hull.InitialPoints = new PointSet();
            foreach (var p in points) {
                hull.InitialPoints.Add(p);
            }

            // A tighter absolute epsilon is pushed only around ComputeHull, so coplanar input is
            // handled with that tolerance and the previous setting is restored by PopEpsilon.
            valtenia.VectorGeometry.Global.PushEpsilon(0.00000001, valtenia.VectorGeometry.Global.RelativeEpsilon, "Coplanar Points");

            hull.ComputeHull();
            valtenia.VectorGeometry.Global.PopEpsilon();
            return hull.Triangles.ToArray();
        }

        public static bool TryPickLine(out CommonDataNamedLine line) {
            // Only the first picked line is taken; enumeration stops after it.
            line = PickLines().FirstOrDefault();
            return line != null;
        }

        /// <summary>
        /// Allows the user to pick the selection of <see cref="CommonDataNamedLine"/>s.
        /// You have to call <see cref="graphicInteractiveContext.CloseContext"/> when you want to
        /// finish the selection process.
        /// </summary>
        /// <returns>the selected line</returns>
        public static IEnumerable<CommonDataNamedLine> PickLines() {
            // PickLines is an iterator, so the context is created and selection starts only when
            // the result is enumerated.
            var _activeGIC = baseModuleInterface.GI.CreateInteractiveContext();
            {
                _activeGIC.DisplayText("Kante wählen");
                _activeGIC.AddSelectionByType(typeof(CommonDataNamedLine));
                _activeGIC.AddSelectionByType(typeof(garvotor_interface_CAD_complexCurve));
                while (true) {
                    // Any input other than a selection closes the context and ends the sequence.
                    if (_activeGIC.SelectObject() != InputKind.InputSelect) {
                        _activeGIC.CloseContextOnly();
                        yield break;
                    }

                    var obj = _activeGIC.SelectedObject;
                    CommonDataNamedLine namedLine = obj as CommonDataNamedLine;
                    if (namedLine == null) {
                        var complexCurve = obj as garvotor_interface_CAD_complexCurve;
                        if (complexCurve == null) {
                            _activeGIC.DisplayText("Falsches Element gewählt");
                            // Objects of other types are reported and the loop waits for another
                            // selection instead of ending.
                            continue;
                        }

                        // Complex curves are returned as their internal line, so callers always
                        // receive a CommonDataNamedLine.
                        yield return (CommonDataNamedLine)complexCurve.IF_GetInternalLine();
                    }
                    else {
                        yield return namedLine;
                    }
                }
            }
        }
    }
}
