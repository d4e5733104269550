/*
 * Holds a triangle mesh as groups of triangles plus a shared point list, and builds, merges,
 * cleans, queries, transforms, draws and serializes that mesh. Several builders pass vertices
 * through a point lookup so that triangles share point instances with PointList: a tolerance scan
 * in GetOrAddPoint, exact-equality hash sets in CopyData and ApplyData, and a snapping tree in
 * UnifyPointsByTolerance. PointList does not follow triangle edits by itself, so several
 * operations end by rebuilding it through ReinitializePointList from the points the remaining
 * triangles reference. Height and triangle lookups use InternalCalculationData, which the
 * SetCalculationData family builds on demand under one lock before the cut tool is called.
 * Serialization handles the thresholds, then the points with their reference registrations, then
 * the groups, and reads them back in that same order.
 */
using valtenia;
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using GeometrieManager;
using drareTra;
using solsaBex;
using solvino;
using static solvino.zalroRia.LineOffsetTriangulator;
using solvino.drareTra;
using lorlaZa;
using selneVo;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using galnono;
using static galnono.CoordinateSystemTool;
using zalroRia;
using ObreDex;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace zalroRia
{
    /// <summary>
    /// Klasse, die ein Dreiecksnetz repräsentiert.
    /// </summary>
    public class TriangulationContainer :
        SerializationInterface,
        garvotor_interface_drawable,
        garvotor_interface_transformable,
        isl_interface_triangulationContainer
    {
        /// <summary>
        /// Owns the neighbour and cut-at-point tools used by the height and triangle lookups.
        /// SetData fills it under _setCalculationDataLock. Mesh edits in this class leave it
        /// untouched, so it keeps describing the mesh as it was when it was last built.
        /// </summary>
        TriangulationCalculationContext _internalCalculationData = new TriangulationCalculationContext();

        /// <summary>
        /// Zusätzliche Angaben für spezifische Berechnungen.
        /// Sollte mit entsprechenden Methoden geändert werden, um Inkonsistenzen vorzubeugen.
        /// </summary>
        public TriangulationCalculationContext InternalCalculationData
        {
            get => _internalCalculationData;
            // The setter swaps the context without taking _setCalculationDataLock and accepts
            // null. HasValidNeighbourData tolerates a null context, while the SetCalculationData
            // methods dereference the field directly.
            set => _internalCalculationData = value;
        }

        /// <summary>
        /// Die Liste der Dreiecksgruppen, die in diesem Container zuusammengefasst werden.
        /// </summary>
        public TriangleGroupList Groups { get; }

        /// <summary>
        /// Das Set aller Punkte von Referenzpunkten unter den Dreiecken.
        /// Die Liste ist teilweise zur vereinheitlichung anderer Punktreferenzlisten aus anderen Datenstrukturen.
        /// Preferiert immer den GetReferencePoints Anwendern, da die Liste potenziell staleconditions zu Dreiecksdaten haben kann.
        /// Außerdem kann durch GetReferencedVertices alle nicht referenzierten Punkte aus der Liste entfernt werden, wenn tatsächlich leere Referenzen vorliegen möchten.
        /// </summary>
        public PointSet PointList { get; }

        /// <summary>
        /// Eine Sammlung zusätzlicher Eigenschaften.
        /// </summary>
        public PropertyContainer Properties { get; }

        /// <summary>
        /// Der gewisse, minimale Winkling in Grad, innerhalb dessen eine sichere Trennung von Toplage und seitliche Lage möglich ist.
        /// </summary>
        public double AngleThresholdTopToShell { get; set; }
        /// <summary>
        /// Der gewisse, minimale Winkling in Grad, innerhalb dessen eine sichere Trennung von seitliche Lage und Bodenlage möglich ist.
        /// </summary>
        public double AngleThresholdShellToBottom { get; set; }

        /// <summary>
        /// Thresholds are in degrees. The shell-to-bottom default mirrors the top-to-shell one
        /// against 180, so 180 - 15 = 165.
        /// </summary>
        public const double DEFAULT_TOP_TO_SHELL = 15;
        public const double DEFAULT_SHELL_TO_BOTTOM = 180 - 15;

        /// <summary>
        /// Default distance for treating coordinates as the same point, used by AddTriangle,
        /// GetOrAddPoint, FindNearestPoint2D and IsInside2D. GetOrAddPoint and FindNearestPoint2D
        /// compare with a strict less-than, so a point exactly 1e-9 away does not match.
        /// </summary>
        const double DEFAULT_POINT_TOLERANCE = 1e-9;

        /// <summary>
        /// Ein Standardkonstruktor, der "sinnvolle" Werte zuweist.
        /// Die TriangleListGroup bekommt eine Standardgruppe, die PointSet startet leer
        /// und AngleThresholds werden auf DEFAULT_TOP_TO_SHELL und DEFAULT_SHELL_TO_BOTTOM angepasst.
        /// </summary>
        public TriangulationContainer()
        {
            // Goes through the virtual factory, so a derived class's override runs here, before
            // that derived class's constructor body has run.
            Groups = CreateNewTriangleGroupList();
            PointList = new PointSet();
            Properties = new PropertyContainer();
            AngleThresholdTopToShell = DEFAULT_TOP_TO_SHELL;
            AngleThresholdShellToBottom = DEFAULT_SHELL_TO_BOTTOM;
        }

        /// <summary>
        /// Kopiert Werte von einer anderen Instanz
        /// </summary>
        /// <param name="container"></param>
        public virtual void Assign(TriangulationContainer container)
        {
            // Copies only the two thresholds. Groups, points and properties of the source are not
            // transferred.
            AngleThresholdShellToBottom = container.AngleThresholdShellToBottom;
            AngleThresholdTopToShell = container.AngleThresholdTopToShell;
        }

        /// <summary>
        /// Methode, die gleiche Punkte unter einer vorgebeben Toleranz zusamenfasst und Dreiecke invalidieren kann.
        /// </summary>
        /// <param name="tolerance"></param>
        public void UnifyPointsByTolerance(double tolerance)
        {

            // Extents are taken from PointList, not from the triangles, so points that no triangle
            // references still widen the area the snapping tree covers.
            GeoExtents3D outerExtents = PointList.Cast<Point>().ToList().GetExtents3D();

            // The tree is square in plan: its size is the larger of width and height, centred on
            // the extents. For example, extents 100 wide and 40 deep give a tree 100 across. The
            // tolerance is handed to the tree unchanged.
            PointSnappingTree root = new(
                Math.Max(outerExtents.GetWidth(), outerExtents.GetHeight()),
                outerExtents.CenterPoint,
                tolerance
            );

            foreach (var group in Groups.Groups)
            {

                var triangles = group.Triangles;
                // Runs backwards so that RemoveTriangleAt(i) only shifts triangles that have
                // already been visited.
                for (int i = triangles.Count - 1; i >= 0; i--)
                {
                    Triangle t = triangles[i];
                    for (int j = 0; j < 3; j++)
                    {
                        // Each vertex is written back through the indexer, so the triangle ends up
                        // holding whatever instance GetOrAdd returns. This lets two corners of one
                        // triangle become the same point.
                        t[j] = root.GetOrAdd(t[j]);
                    }

                    // Fewer than three exactly distinct points means snapping merged at least two
                    // corners. Such a collapsed triangle is removed from its group.
                    if (t.Points.Distinct(Point.ExactPointEquality).Count() != 3)
                    {
                        group.RemoveTriangleAt(i);
                    }
                }
            }

            // PointList is rebuilt from the surviving triangles' vertices, distinct by exact
            // coordinates. Points that no triangle references drop out, including instances the
            // tree replaced.
            ReinitializePointList(
                EnumerateAllTriangles().SelectMany(t => t.Points)
                .Distinct(Point.ExactPointEquality)
                );
        }

        /// <summary>
        /// Dreht die Abfolge der Punkte im Dreieckssatz (hilfreich beim Invertieren von z.B. Nullen).
        /// </summary>
        public void InvertAllTriangleOrientations()
        {
            // Flips every triangle in every group, used or not, by switching its vertices.
            // PointList is not touched.
            foreach (var t in EnumerateAllTriangles())
            {
                t.InvertNormalVectorByVertexSwitching();
            }
        }

        public double GetMinimumZ()
        {
            // Scans PointList, so unreferenced points count too. On an empty list Enumerable.Min
            // throws InvalidOperationException, and Max below behaves the same way.
            return PointList.Cast<Point>().Min(p => p.Z);
        }

        public double GetMaximumZ()
        {
            return PointList.Cast<Point>().Max(p => p.Z);
        }

        /// <summary>
        /// Liefert alle Dreiecke (inclusive invalide!), die einen Nomralenvektor nah zu (0|0|1) hat.
        /// (sollte Nadelspitzen von Dreiecken werten abgreifen können).
        /// (ist an sich nicht sonderlich schön, da viel zu Grob und auch relativ viel zu viel abdecken kann.)
        /// </summary>
        /// <returns></returns>
        [Obsolete("Weder Quick noch schön")]
        public ReadOnlyCollection<Triangle> GetTopAreaQuick(out string mssg)
        {
            // Stays empty on success. On any exception it carries the exception's message, and the
            // method returns null instead of a partial list.
            mssg = "";

            List<Triangle> result = new List<Triangle>();
            Vector3d? buffer = null; // just to avoid reallocs

            // Angle limit passed to Vector3d.Angle against +Z. Triangles whose normal makes a
            // smaller angle with +Z are collected.
            double tolangle = 1.570621793869697;
            double bufferAngle = tolangle;

            Vector3d planeNormal = new Vector3d(0, 0, 1);

            // Iterates the complete triangle list of all groups.
            foreach (var t in GetCompleteTriangleList())
            {
                try
                {
                    
                    // If normalizing or the angle computation throws for any triangle, the catch
                    // below ends the whole scan.
                    buffer = t.NormalVector.Normalize();
                    if (Vector3d.Angle(planeNormal, buffer) < bufferAngle)
                    {
                        result.Add(t);
                    }

                }
                catch (Exception ex)
                {
                    mssg = ex.Message;
                    return null;
                }

            }

            return result.AsReadOnly();
        }

        /// <summary>
        /// Entfernt alle nichtreferenzierten Vertices aus dem Dreiecksnetz.
        /// </summary>
        public virtual void RemoveUnusedVertices()
        {
            // Reference equality keeps two distinct instances at the same coordinates as separate
            // points. The set is fully built before ReinitializePointList clears PointList, which
            // that method requires.
            HashSet<Point> refs = EnumerateAllTriangles().SelectMany(t => t.Points).ToHashSet(ReferenceEquality<Point>.Default);
            ReinitializePointList(refs);
        }

        public virtual void RemoveVerticesByConversionKey(long removevalue)
        {
            // Walks backwards so that RemoveAt does not skip the element sliding into position i.
            // Only PointList changes; triangles keep their vertex instances.
            for (int i = PointList.Count - 1; i >= 0; i--)
            {
                if (PointList[i].ConversionKey == removevalue)
                {
                    PointList.RemoveAt(i);
                }
            }



        }

        public virtual void SetVertexConversionKeys(long value)
        {
            // Marks every point in PointList, referenced or not. For example,
            // SetVertexConversionKeys(7) followed by RemoveVerticesByConversionKey(7) empties
            // PointList.
            foreach (Point item in PointList)
            {
                item.ConversionKey = value;
            }
        }

        /// <summary>
        ///  Prüft, ob überhaupt Nachbarschaftsdaten vorhanden sind, die benutzt werden können.
        /// </summary>
        /// <returns></returns>
        public bool HasValidNeighbourData()
        {
            // Returns true only when a context and a neighbour tool both exist and the tool
            // reports drawing data. It never builds data itself.
            if (InternalCalculationData != null)
            {
                if (InternalCalculationData.NeighbourTool != null)
                {
                    return InternalCalculationData.NeighbourTool.HasDrawingData();
                }
            }

            return false;
        }

        /// <summary>
        /// Setzt die Berechnungsdaten (Pobject interne Algorithmen wie Set16Neighbours oder SalientPoints) für das Dreiecksnetz
        /// </summary>
        public void SetCalculationData()
        {
            // Rebuilds from this container alone. The lock is shared with every variant that
            // builds or clears data, so two threads never fill the context at the same time.
            lock (_setCalculationDataLock)
            {
                _internalCalculationData.SetData(this);
            }

        }
        /// <summary>
        /// Monitor locks are re-entrant, so REALLYSetCalculationData can call SetCalculationData
        /// while already holding this lock without deadlocking.
        /// </summary>
        readonly object _setCalculationDataLock = new();
        /// <summary>
        /// Stellt sicher, dass alle Berechnungsdaten die vorhandenen beiden Netze abarbeitet. Und die Nachbarschaftsinformationen zu teilen versteht.
        /// </summary>
        /// <param name="secondExtentSource"></param>
        public void SetCalculationData(TriangulationContainer secondExtentSource)
        {
            lock (_setCalculationDataLock)
            {
                // Hands a second container to SetData together with this one.
                _internalCalculationData.SetData(this, secondExtentSource);
            }
        }

        public void SetCalculationDataIfNeeded()
        {
            lock (_setCalculationDataLock)
            {
                // Rebuilds only when the context reports itself incomplete. A complete context
                // built before later mesh edits is kept as it is.
                if (_internalCalculationData.IsComplete() == false)
                {
                    _internalCalculationData.SetData(this);
                }
            }
        }

        /// <summary>
        /// Stellt sicher, dass alle Berechnungsdaten (Pobject interne Algorithmen wie Set16Neighbours oderSalientPoints) für das Dreiecksnetz vorhanden sind.
        /// </summary>
        public void SetCalculationDataWithUnusedTriangles()
        {
            lock (_setCalculationDataLock)
            {
                // Makes the same SetData call as the parameterless SetCalculationData. Nothing
                // here sets the unused-triangle flag.
                _internalCalculationData.SetData(this);
            }
        }



        public void SetCalculationDataFlagUsedTrianglesOnly()
        {
            // Builds calculation data first when no neighbour tool exists, so the flag assignment
            // below has a tool to write to. Only the rebuild itself runs inside the lock.
            if (_internalCalculationData == null
                || _internalCalculationData.NeighbourTool == null)
            {
                REALLYSetCalculationData();
            }

            _internalCalculationData.NeighbourTool.FLAG_DataWithUnusedTriangles = false;
        }

        public void SetCalculationDataFlagWithUnusedTriangles()
        {
            if (_internalCalculationData == null
                || _internalCalculationData.NeighbourTool == null)
            {
                // Without a neighbour tool there is nothing to flag, so this returns without
                // building data, unlike the used-only variant above.
                return;
            }

            _internalCalculationData.NeighbourTool.FLAG_DataWithUnusedTriangles = true;
        }

        public void ClearCalculationData()
        {
            lock (_setCalculationDataLock)
            {

            }
        }

        /// <summary>
        /// Löscht die Berechnungsdaten(Pobject interne Algorithmen wie Set16Neighbours oder SalientPoints).
        /// </summary>
        public void REALLYClearCalculationData()
        {
            lock (_setCalculationDataLock)
            {
                // Delegates clearing to the context under the lock. The context object itself is
                // kept and can be filled again.
                _internalCalculationData.ClearCalculationData();
            }
        }
        public void REALLYSetCalculationData()
        {
            lock (_setCalculationDataLock)
            {
                // Clears first so that SetData starts from empty tools. The nested
                // SetCalculationData call re-enters the same lock.
                _internalCalculationData.ClearCalculationData();
                SetCalculationData();
            }
        }



        public virtual TriangulationPoint CreateTriangulationPointInstance()
        {
            // Factory used by serialization reads, GetOrAddPoint, AddNewPoint and the cloning in
            // CopyData. A derived container overriding it gets its own point type in all of these
            // places.
            return new TriangulationPoint();
        }

        #region isl_interface_triangulationContainer
        public virtual int IF_GetEdgeCount()
        {
            // Base default: zero edges, which matches IF_GetEdge returning null for any index.
            return 0;
        }

        public virtual isl_interface_dgmHorizonEdge IF_GetEdge(int index)
        {
            return null;
        }
        #endregion







        #region garvotor_interface_transformable
        public void Transform(transformationDefinitionBase transform)
        {
            // The explicit TriangulationPoint loop type casts each element, so a point of another
            // type in PointList throws InvalidCastException. Triangles see the move when they hold
            // these same instances, as triangles built by AddTriangle do.
            foreach (TriangulationPoint point in PointList)
            {
                transform.Transform(point);
            }
        }

        public void TransformProject(transformationDefinitionBase transform)
        {
            foreach (TriangulationPoint point in PointList)
            {
                transform.Transform(point);
            }
        }
        #endregion




        #region garvotor_interface_serializable
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Declares versions 1 and 2. The switch below then branches on the version the
            // callback reports.
            cb.HandleVersion(1);
            cb.HandleVersion(2);
            switch (cb.SerializationVersion)
            {
                // Version 1 carries no thresholds, so reading it keeps whatever thresholds the
                // instance already has.
                case 1:
                    break;
                case 2:
                    // The value returned by AddDouble is assigned back, so the same statement
                    // serves both the read and the write direction.
                    AngleThresholdTopToShell = cb.AddDouble(AngleThresholdTopToShell);
                    AngleThresholdShellToBottom = cb.AddDouble(AngleThresholdShellToBottom);
                    break;
                default:
                    // Any other version stores only Groups and returns, skipping the point block
                    // below.
                    cb.AddObject(Groups);
                    return;
            }


            // Read and write branches must keep the same sequence: a long count, then for each
            // point a reference registration followed by X, Y and Z.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {

                // The returned count drives the loop; for example, a count of 3 creates three
                // factory points.
                long countNeededPoints = cb.AddLong(0);
                for (int i = 0; i < countNeededPoints; i++)
                {
                    TriangulationPoint pt = CreateTriangulationPointInstance();
                    // Registration comes before the coordinates, matching the order of the write
                    // branch. Read points are appended to PointList, which is not cleared first.
                    cb.AddReferencedObject(pt);
                    pt.X = cb.AddDouble(pt.X);
                    pt.Y = cb.AddDouble(pt.Y);
                    pt.Z = cb.AddDouble(pt.Z);
                    int index = PointList.Add(pt);
                }
            }
            // Überweisung der Punkte in der Serialisierungsphase (Schreiben)
            else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
            {
                // Writes the full PointList count, unreferenced points included, and the read
                // branch consumes exactly that many entries.
                cb.AddLong(PointList.Count);
                foreach (Point point in PointList)
                {
                    cb.AddReferencedObject(point);
                    cb.AddDouble(point.X);
                    cb.AddDouble(point.Y);
                    cb.AddDouble(point.Z);
                }
            }

            /// Eigentlicher Serialisierungsvorgang
            cb.AddObject(Groups);
        }
        #endregion






        #region garvotor_interface_drawable
        public bool drawObject(localDisplayList GL)
        {
            // Hands the whole container to the display list; this overload always reports true.
            GL.AddTriangulationContainer3D(this);
            return true;
        }

        public bool drawObject(localDisplayList GL, Object connectedObject)
        {
            GL.AddTriangulationContainer3D(this);
            // Same as the one-argument overload, then records connectedObject on the display list
            // after the container has been added.
            GL.SetConnectedObject(connectedObject);
            return true;
        }

        public bool drawObjectOnly3D(
            localDisplayList GL,
            Object connectedObject,
            GARVOTORMaterial material,
            System.Drawing.Color colOverride,
            QuantityTypes drawGroupByType = QuantityTypes.Undefined,
            double additionalOffsetZ = 0
        )
        {
            System.Drawing.Color color;
            double colA;
            // Only Color.Empty itself selects the material colour. An explicit colour with alpha 0
            // takes the override branch and is drawn with alpha 0.
            if (colOverride == System.Drawing.Color.Empty)
            {
                colA = 1.0;
                if (material._Transparenz > 0)
                {
                    // Transparency is a percentage: 30 gives alpha 1 - 0.3 = 0.7. A value of 0 or
                    // below leaves alpha at 1.
                    colA -= (material._Transparenz / 100.0);
                }
                color = material._Farbe;
            }
            else
            {
                // The override alpha is scaled from 0..255 to 0..1; for example, A = 128 gives
                // about 0.502.
                colA = colOverride.A / 255.0;
                color = colOverride;
            }


            GL.AddColorDef3D(color);
            GL.AddLineWidth(0.001);

            // Alpha is passed separately from the colour, which was already pushed by
            // AddColorDef3D. The Z offset and group type are forwarded unchanged.
            GL.AddTriangulationContainer3DOnly3D(
                this,
                true,
                colA,
                connectedObject,
                drawGroupByType,
                additionalOffsetZ
                );
            return true;
        }

        public bool drawObjectOnly3D(localDisplayList GL, Object connectedObject, GARVOTORMaterial material)
        {
            // Passing Color.Empty routes this call into the material colour and transparency
            // branch.
            return drawObjectOnly3D(GL, connectedObject, material, System.Drawing.Color.Empty);
        }


        #endregion



        #region triangle functions
        /// <summary>
        /// Liefert die komplette, referenzierte Dreiecksliste als ReadOnlyCollection.
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<Triangle> GetCompleteTriangleList()
        {
            return Groups.GetCompleteTriangleList();
        }

        /// <summary>
        /// Returns an IEnumerable of Triangle objects representing the complete list of triangles in the triangulation container.
        /// </summary>
        /// <returns>An IEnumerable of Triangle objects representing the complete list of triangles.</returns>
        public IEnumerable<Triangle> EnumerateAllTriangles()
        {
            return Groups.EnumerateAllTriangles();
        }

        public int GetTriangleCount()
        {
            // This is the group list's own count. GetUsedTriangleCount and GetUnusedTriangleCount
            // instead re-enumerate every triangle and test IsCurrentlyUsedTriangle.
            return Groups.CompleteTriangleCount;
        }

        /// <summary>
        /// Liefert die Liste der verwendeten Dreiecke als ReadOnlyCollection.
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<Triangle> GetUsedTriangleList()
        {
            return Groups.GetUsedTriangleList();
        }

        /// <summary>
        /// Erzeugt die Gruppenliste; kann in abgeleiteten Klassen überschrieben werden.
        /// </summary>
        /// <returns></returns>
        public virtual TriangleGroupList CreateNewTriangleGroupList()
        {
            return new TriangleGroupList();
        }

        /// <summary>
        /// Entfernt alle Dreiecke und Punktreferenzen im Container. Belässt aber die definierte und gruppierte Struktur im Container.
        /// </summary>
        public virtual void Clear()
        {
            // Triangles are cleared before points. Calculation data is left unchanged and keeps
            // describing the previous mesh until it is rebuilt.
            ClearTriangleData();
            PointList.Clear();
        }

        public void ClearTriangleData()
        {
            Groups.Clear();
        }

        public TriangleGroup GetStandardSideGroup()
        {
            // The side group is looked up by quantity type and created when missing. The solid and
            // hole groups below use the automatic lookup by group type instead.
            return Groups.GetOrCreateGroupByQuantityType(TriangleGroupQuantityTypes.SideOuter);
        }

        public TriangleGroup GetStandardSolidgroup()
        {
            return Groups.GetAutoGroupByType(TriangleGroup.GroupTypes.Solid);
        }

        public TriangleGroup GetStandardHolegroup()
        {
            return Groups.GetAutoGroupByType(TriangleGroup.GroupTypes.Hole);
        }

        /// <summary>
        /// Ermittelt die Anzahl der zur Zeit verwendeten Dreiecke.
        /// </summary>
        /// <returns></returns>
        public int GetUsedTriangleCount()
        {
            // Full enumeration on every call, so the cost grows with the number of triangles.
            return EnumerateAllTriangles().Count(t => t.IsCurrentlyUsedTriangle);
        }

        /// <summary>
        /// Ermittelt die Anzahl der zur Zeit nicht verwendeten Dreiecke.
        /// </summary>
        /// <returns></returns>
        public int GetUnusedTriangleCount()
        {
            return EnumerateAllTriangles().Count(t => t.IsCurrentlyUsedTriangle == false);
        }

        /// <summary>
        /// Prüft, ob ein Punkt in unserem Netz durch die Umhüllung der Dreiecke innerhalb liegt.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsInside2D(InterfacePointBase point)
        {
            // Only used triangles count, and one hit is enough. A point on an edge shared by two
            // triangles is therefore inside if either triangle accepts it with tolerance 1e-9.
            return EnumerateAllTriangles().Where(t => t.IsCurrentlyUsedTriangle)
                .Any(t => t.CheckPointInside2D(point, DEFAULT_POINT_TOLERANCE));
        }

        public FindTriangleData FindTriangleOnPoint(InterfacePointBase checkpoint)
        {
            FindTriangleData ftd = null;
            TriangulationNeighbourTool.NeighbourTriangle checktri = null;
            double dimH = 0;

            if (InternalCalculationData.CutAtPointTool == null)
            {
                ClearCalculationData();
            }

            // Builds the context only if it reports itself incomplete. The cut tool is then used
            // without a further null check.
            SetCalculationDataIfNeeded();

            // A hit yields the neighbour-tool triangle, wrapped together with this container.
            // RemoveTriangle on that result therefore takes the container path. Without a hit the
            // method returns null.
            if (InternalCalculationData.CutAtPointTool.PerformCutAPoint(checkpoint, out dimH, out checktri))
            {
                ftd = new FindTriangleData(checktri, this);
            }

            return ftd;
        }

        /// <summary>
        /// Result of a point-on-mesh lookup that can also remove the found triangle. Which removal
        /// route RemoveTriangle takes depends on which constructor filled the object.
        /// </summary>
        public class FindTriangleData
        {
            public TriangulationContainer Container;
            public TriangulationNeighbourTool.NeighbourTriangle ResultTriangle;
            public TriangleGroup ResultTriangleGroup;
            /// <summary>
            /// -1 means no index is known, so removal falls back to matching the triangle object.
            /// </summary>
            public int ResultIndex = -1;
            public FindTriangleData(TriangulationNeighbourTool.NeighbourTriangle tri, TriangulationContainer cont)
            {
                this.ResultTriangle = tri;
                this.Container = cont;
            }
            public FindTriangleData(TriangulationNeighbourTool.NeighbourTriangle tri, TriangleGroup group)
            {
                this.ResultTriangle = tri;
                this.ResultTriangleGroup = group;
            }
            public FindTriangleData(TriangulationNeighbourTool.NeighbourTriangle tri, TriangleGroup group, int index)
            {
                this.ResultTriangle = tri;
                this.ResultTriangleGroup = group;
                this.ResultIndex = index;
            }

            public void RemoveTriangle()
            {
                // Both the neighbour wrapper and its Original are marked unused before any list
                // removal. The triangle thus counts as unused even when the removal below finds
                // nothing.
                ResultTriangle.IsCurrentlyUsedTriangle = false;
                ResultTriangle.Original.IsCurrentlyUsedTriangle = false;
                if (ResultTriangleGroup != null)
                {


                    // Removal by index is preferred when a group and an index were given. The
                    // index must still point at the same triangle in that group.
                    if (ResultIndex >= 0)
                    {
                        ResultTriangleGroup.RemoveTriangleAt(ResultIndex);
                    }
                    else if (ResultTriangle != null)
                    {
                        bool d = ResultTriangleGroup.RemoveTriangle(this.ResultTriangle.Original);
                    }
                }
                else if (Container != null)
                {
                    if (ResultTriangle != null)
                    {
                        // Without a group, the container's group list searches all groups for
                        // Original.
                        Container.Groups.RemoveTriangle(this.ResultTriangle.Original);
                    }
                }
            }

            public double GetMinimalVertexDistance(InterfacePointBase point)
            {

                // Distances are measured against the original triangle, not the neighbour wrapper;
                // the side distance below does the same.
                return ResultTriangle.Original.GetMinimalVertexDistance(point);
            }

            public double GetMinimalSideDistance(InterfacePointBase point)
            {
                return ResultTriangle.Original.GetMinimalSideDistance(point);
            }

        }

        public bool GetZCoordOnPoint(InterfacePointBase checkpoint, out double zvalue)
        {
            // A tolerance of 0 disables the point fallback, so only a successful cut yields a
            // height.
            return GetZCoordOnPoint(checkpoint, out zvalue, 0.0);
        }

        public bool GetZCoordOnPoint(InterfacePointBase checkpoint, out double zvalue, double tol)
        {

            double zvaluemin = double.MaxValue;
            double zvaluemax = double.MinValue;
            bool result = GetZCoordOnPoint(checkpoint, out zvaluemin, out zvaluemax, tol);
            // Only the maximum is handed out; when no height is found it is double.MinValue.
            zvalue = zvaluemax;
            return result;
        }

        public bool GetZCoordOnPoint(InterfacePointBase checkpoint, out double zvaluemin, out double zvaluemax)
        {
            zvaluemin = double.MaxValue;
            zvaluemax = double.MinValue;
            // This overload uses 1e-8 as its fallback tolerance, unlike the single-value overload,
            // which passes 0.
            return GetZCoordOnPoint(checkpoint, out zvaluemin, out zvaluemax, 0.00000001);

        }
        public bool GetZCoordOnPoint(InterfacePointBase checkpoint, out double zvaluemin, out double zvaluemax, double tol)
        {
            // double.MaxValue and double.MinValue mark "no result"; both outputs become the same
            // height on success.
            bool hasZValue = false;
            zvaluemin = double.MaxValue;
            zvaluemax = double.MinValue;

            // Ensures the cut tool exists. A complete but older context answers for the mesh it
            // was built from.
            SetCalculationDataIfNeeded();
            double dimHorizon;

            if (InternalCalculationData.CutAtPointTool.PerformCutAtPoint(checkpoint, out dimHorizon))
            {
                // A cut gives a single height, so the minimum and the maximum coincide.
                zvaluemin = zvaluemax = dimHorizon;
                hasZValue = true;
            }
            else if (tol > 0)
            {

                // Falls back to the first PointList point within tol of checkpoint, in list order,
                // not to the nearest one. For example, with tol 1e-8 and points 5e-9 and 1e-9
                // away, whichever comes first in the list wins. ToList takes a snapshot of the
                // list first.
                foreach (Point p in PointList.ToList())
                {

                    if (GeoTool.Get()
                            .PointDistance(p, checkpoint) <= tol)
                    {
                        double coordVal = p.Z;

                        dimHorizon = zvaluemax = zvaluemin = coordVal;
                        hasZValue = true;
                        break;
                    }

                }
            }


            return hasZValue;

        }

        public bool GetVolumeByReferenceHeight(double refHorizonLevel, out double volumetotal)
        {
            bool hasError = false;
            volumetotal = 0;

            // Adds up per-triangle volumes against refHorizonLevel over used triangles in all
            // groups. Each triangle's plan area is computed first and passed to CalculateVolume.
            foreach (TriangleGroup group in Groups.Groups)
            {
                foreach (Triangle t in group.Triangles)
                {
                    if (t.IsCurrentlyUsedTriangle)
                    {
                        double area = TriangleExtension.CalculateArea2D(t);
                        double tvol = TriangleExtension.CalculateVolume(t, area, refHorizonLevel);
                        volumetotal += tvol;
                    }
                }
            }



            return hasError;
        }

        public bool GetUsedTriangleZRange(out double minz, out double maxz)
        {
            ReadOnlyCollection<Triangle> tris = this.GetUsedTriangleList();

            // With no used triangles the method returns false and both outputs are 0. Callers must
            // check the flag before reading them as a range.
            if (tris.Count == 0)
            {
                minz = 0;
                maxz = 0;
                return false;
            }
            else
            {
                // Takes the minimum and maximum over every vertex of every used triangle. Shared
                // vertices are visited once per triangle, which does not change the result.
                var extents = tris.SelectMany(t => t.Points).Select(p => p.Z).MinMax();
                minz = extents.Item1;
                maxz = extents.Item2;
                return true;
            }
        }

        public double GetUsedTriangleAverageZ()
        {
            double averageZ = 0;
            int count = 0;
            foreach (TriangleGroup group in Groups.Groups)
            {
                foreach (Triangle t in group.Triangles)
                {
                    if (t.IsCurrentlyUsedTriangle)
                    {

                        // Each used triangle contributes the middle of its own z range, unweighted
                        // by area. For example, z from 2 to 6 gives 4, a flat triangle at 10 gives
                        // 10, and the average is 7.
                        double zvalue = ((t.MaximumZ - t.MinimumZ) / 2) + t.MinimumZ;
                        averageZ += zvalue;
                        count++;
                    }
                }
            }

            // With no used triangles this computes 0 / 0, which gives double.NaN.
            averageZ /= count;

            return averageZ;
        }

        public double CalculateArea3D()
        {
            // Sums each group's 3D area as that group computes it.
            return Groups.Sum(g => g.CalculateArea3D());
        }

        public bool RemoveInvalid()
        {
            // Returns true when at least one triangle was removed. Unlike RemoveInvalidTriangles,
            // it does not rebuild PointList.
            return Groups.Groups.Sum(g => g.RemoveAll(t => !t.CheckIsValid())) > 0;
        }

        public HashSet<Triangle> RemoveDuplicateTriangles()
        {
            // Groups all triangles across all groups with order-invariant equality. The keys of
            // groups with more than one member form the duplicate set.
            var overlappingTris = this.EnumerateAllTriangles()
                .GroupBy(t => t, Triangle.OrderInvariantTriangleEquality)
                .Where(g => g.Count() > 1)
                .Select(g => g.Key)
                .ToHashSet(Triangle.OrderInvariantTriangleEquality);

            foreach (TriangleGroup tg in Groups)
            {
                // Removes every triangle that matches a duplicate key, so all copies go, not all
                // but one. For example, ABC in one group and CAB in another are both removed.
                int d = tg.RemoveAll(t => overlappingTris.Contains(t));
            }

            // GetReferencedPoints is turned into a list before PointList is cleared, so the
            // rebuild sees the remaining triangles' vertices.
            ReinitializePointList(GetReferencedPoints());
            return overlappingTris;
        }

        public void TransformIN(CoordinateSystemBase def)
        {
            // Same casting rule as Transform: every element of PointList must be a
            // TriangulationPoint. TransformOUT below follows the same rule.
            foreach (TriangulationPoint point in PointList)
            {
                def.TransformIn(point);
            }


        }

        public void TransformOUT(CoordinateSystemBase def)
        {
            foreach (TriangulationPoint point in PointList)
            {
                def.TransformOut(point);
            }
        }
        public void RefreshVertexReferences()
        {
            // PointList is cleared first and refilled from the set at the end, so points that no
            // triangle references are dropped.
            PointList.Clear();

            HashSet<Point> hashSet = new HashSet<Point>(Point.ExactPointEquality);

            // The first instance seen for a coordinate becomes the canonical one. Later triangles
            // holding an exactly equal point are rewired to it.
            Point GetOrAddUnique(Point p)
            {
                if (hashSet.TryGetValue(p, out Point element))
                {
                    return element;
                }


                hashSet.Add(p);
                return p;
            }


            foreach (TriangleGroup groupTuple in Groups)
            {
                foreach (Triangle triangle in groupTuple)
                {
                    triangle.SetVertices(
                        GetOrAddUnique(triangle.Vertex1),
                        GetOrAddUnique(triangle.Vertex2),
                        GetOrAddUnique(triangle.Vertex3)
                    );
                }
            }

            // The set's enumeration order, not triangle order, decides the order of the new
            // PointList.
            hashSet.ForEach(PointList.Add);
        }

        public void MoveZ(double offset)
        {
            foreach (Point p in this.PointList)
            {
                // Shifts only PointList points. Triangles follow through shared instances.
                p.Z += offset;
            }
        }

        public void AddData(TriangulationContainer other)
        {
            // GroupTypes.Any selects every source group.
            AddData(other, new TriangleGroup.GroupTypes[] { TriangleGroup.GroupTypes.Any });
        }
        public void AddData(TriangulationContainer other, params TriangleGroup.GroupTypes[] copytypes)
        {
            foreach (TriangleGroup gsrc in other.Groups.Groups)
            {
                // Kopieren der Gruppen, wenn nicht von anderem Typ
                bool doCopy = false;
                foreach (var ct in copytypes)
                {
                    // Any anywhere in the list matches every group, regardless of the other
                    // entries.
                    if (ct == TriangleGroup.GroupTypes.Any)
                    {
                        doCopy = true;
                        break;
                    }

                    if (gsrc.Type == ct)
                    {
                        doCopy = true;
                        break;
                    }

                }
                if (doCopy)
                {
                    // Every selected source group becomes a new group here, even when a group of
                    // the same type already exists. Assign runs before any triangles are added.
                    var gnew = Groups.CreateNewTriangleGroup();
                    gnew.Assign(gsrc);
                    Groups.AddTriangleGroup(gnew);
                    foreach (Triangle tri in gsrc.Triangles)
                    {
                        // Unused source triangles are skipped, and so are invalid ones below.
                        if (tri.IsCurrentlyUsedTriangle == false) continue;

                        // Check, ob überhaupt gültige Dreiecke kopiert werden sollen.
                        if (TriangleExtension.CheckIsValid(tri) == false) continue;

                        // Vertices pass through GetOrAddPoint with the default tolerance, so
                        // points already within 1e-9 are reused. Each lookup scans PointList
                        // linearly.
                        AddTriangle(gnew, tri);
                    }
                }
            }
        }
        #endregion triangle functions

        #region groupfunctions


        public IEnumerable<Triangle> GetTrianglesByQtyType(
            TriangleGroupQuantityTypes searchedType,
            Boolean resolveAutomatic)
        {
            // Lazy query: groups and their triangles are read when the result is enumerated, not
            // when this method is called.
            var manualTris = Groups.Groups
                .Where(g => g.QuantityType == searchedType)
                .SelectMany(g => g.Triangles);
            if (!resolveAutomatic)
            {
                return manualTris;
            }

            // Triangles in Automatic groups are classified one by one through GetAutoQtyType. Only
            // matching ones are appended after the manual ones.
            var automaticTris = Groups.Groups
                .Where(g => g.QuantityType == TriangleGroupQuantityTypes.Automatic)
                .SelectMany(g => g.Triangles)
                .Where(t => t.GetAutoQtyType() == searchedType);

            return manualTris.Concat(automaticTris);
        }



        public Dictionary<TriangleGroupQuantityTypes, IReadOnlyList<Triangle>> GetTriangleQtyMap()
        {
            // None and Automatic are left out as keys. Automatic triangles still appear under the
            // concrete type they resolve to.
            var subtypes = Enum.GetValues(typeof(TriangleGroupQuantityTypes))
                .Cast<TriangleGroupQuantityTypes>()
                .Except(new[]
                {
                    TriangleGroupQuantityTypes.None,
                    TriangleGroupQuantityTypes.Automatic
                });

            var result = new Dictionary<TriangleGroupQuantityTypes, IReadOnlyList<Triangle>>();
            foreach (var subtype in subtypes)
            {
                var tris = this.GetTrianglesByQtyType(subtype, true).AsReadOnly();

                // Types without triangles get no entry, so a missing key means zero triangles.
                if (tris.Count > 0)
                {
                    result.Add(subtype, tris);
                }
            }

            return result;
        }

        public double GetAreaResultByType(QuantityTypes searchedType)
        {
            // MidArea has no group of its own. It is the mean of the Top and Bottom 3D areas; for
            // example, 120 and 80 give 100.
            if (searchedType == QuantityTypes.MidArea)
            {
                double rFull =
                    this.GetTrianglesByQtyType(TriangleGroupQuantityTypes.Top, true).CalculateArea3D();
                double rEmpty =
                    this.GetTrianglesByQtyType(TriangleGroupQuantityTypes.Bottom, true).CalculateArea3D();

                return (rFull + rEmpty) / 2;
            }

            TriangleGroupQuantityTypes translatedType = searchedType.ToTriangleGroupQuantityType();
            // Early-Return für nicht triangleorientierte Quantitätstypen (Horizonte)
            if (translatedType == TriangleGroupQuantityTypes.None)
            {
                // Types that do not map to a triangle group report an area of 0.
                return 0;
            }

            return this.GetTrianglesByQtyType(translatedType, true).CalculateArea3D();
        }

        public TriangleGroup GetAutomaticQtyGroup()
        {
            // Returns the first Automatic group if one exists. Otherwise a new group named
            // AutomaticQtyGroup is added to Groups and returned.
            TriangleGroup result = Groups.FirstOrDefault(g => g.QuantityType == TriangleGroupQuantityTypes.Automatic);
            if (result != null)
            {
                return result;
            }
            else
            {
                TriangleGroup group = Groups.CreateNewGroup();
                result = new TriangleGroup(
                    newName: "AutomaticQtyGroup",
                    TriangleGroupQuantityTypes.Automatic
                );
                Groups.AddTriangleGroup(result);
                return result;
            }
        }

        public void CopyData(TriangulationContainer other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // One lookup spans all groups, so a vertex shared by triangles in different source
            // groups is cloned once and stays shared in the copy.
            var pointLookup = new HashSet<Point>(Point.ExactPointEquality);

            foreach (var gsrc in other.Groups.Groups)
            {
                var gnew = Groups.CreateNewGroup();
                gnew.Assign(gsrc);

                // The inner overload throws ArgumentException unless gnew is already in
                // Groups.Groups. It also seeds the lookup with this container's points.
                CopyData(gsrc.Triangles, gnew, pointLookup);
            }
        }

        public void CopyData(IEnumerable<Triangle> triangles)
        {
            // Copies into the solid group with a fresh lookup.
            this.CopyData(triangles, this.GetStandardSolidgroup());
        }

        /// <summary>
        /// Auslagerungsmethode für Point-Move in den Container (damit nicht interne Lists verloren gehen)
        /// </summary>
        private Point GetOrAddClonedPoint(Point point, HashSet<Point> pointLookup)
        {
            if (point is null)
            {
                throw new ArgumentNullException(nameof(point));
            }
            if (pointLookup is null)
            {
                throw new ArgumentNullException(nameof(pointLookup));
            }

            // An exact coordinate match returns the existing clone or container point. Otherwise a
            // new factory instance takes the coordinates and is registered in both the lookup and
            // PointList.
            if (pointLookup.TryGetValue(point, out var lookupValue))
            {
                return lookupValue;
            }
            else
            {
                var newpoint = this.CreateTriangulationPointInstance();
                newpoint.SetCoord(point);
                pointLookup.Add(newpoint);
                int dmy = this.PointList.Add(newpoint);
                return newpoint;
            }
        }

        /// <summary>
        /// (komplette Kopie)
        /// Fügt ein gegebenes Set aus Dreiecken in eine Gruppe ein. Die Struktur stellt sicher, dass
        /// ALLE vorkommenden Punkte auch in der Punktereferenz übernommen werden.
        /// Empfiehlt sich, einfach als komplettes Set verwendet zu werden.
        /// Punktset wird nicht validiert auf vorhandene Fremdreferenzen (vorgehen-systemimmanent, da
        /// Struktur von PointSet nicht direkt als Computation-Canidate in Frage kommt)
        /// </summary>
        /// <param name="triangles"></param>
        /// <param name="group"></param>
        public void CopyData(IEnumerable<Triangle> triangles, TriangleGroup group, HashSet<Point> lookup = null)
        {
            if (triangles == null)
            {
                throw new ArgumentNullException(nameof(triangles));
            }
            if (group == null)
            {
                throw new ArgumentNullException(nameof(group));
            }
            if (!this.Groups.Groups.Contains(group))
            {
                throw new ArgumentException(nameof(group));
            }
            lookup = lookup ?? new HashSet<Point>(Point.ExactPointEquality);
            // Seeding with PointList means an incoming vertex exactly equal to a point already
            // here reuses that point instead of being cloned.
            lookup.UnionWith(this.PointList.ToArray());

            foreach (var tri in triangles)
            {

                // The copy is taken as it is: no check for a degenerate triangle.
                Triangle ntri = new Triangle(
                    GetOrAddClonedPoint(tri.Vertex1, lookup),
                    GetOrAddClonedPoint(tri.Vertex2, lookup),
                    GetOrAddClonedPoint(tri.Vertex3, lookup),
                    checkDegenerate: false);

                // Each source triangle gets a new Triangle over the cloned points, so the source
                // mesh keeps its own instances untouched.
                group.AddTriangle(ntri);

            }
        }

        public TriangleGroup GetOrCreateGroup(
            string name, TriangleGroupQuantityTypes groupType)
        {

            // Matches on quantity type alone; the name is only used when a group is created. For
            // example, an existing Top group named A is returned for a call with name B and type
            // Top.
            var tgroup = Groups.Groups.
                FirstOrDefault(x => x.QuantityType == groupType);

            if (tgroup != null)
            {
                return tgroup;

            }
            else
            {
                tgroup = new TriangleGroup()
                {
                    Name = name,
                    QuantityType = groupType
                };
                Groups.AddTriangleGroup(tgroup);
                return tgroup;
            }
        }
        #endregion groupfunctions

        #region dreieckaddieren
        public void ApplyData(TriangulationContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            // The lookup starts with this container's points, so incoming vertices equal to
            // existing ones are rewired to them.
            var pointLookup = new HashSet<Point>(
                this.PointList.ToArray(),
                Point.ExactPointEquality);


            foreach (var gsrc in container.Groups.Groups)
            {
                var gnew = Groups.CreateNewGroup();
                gnew.Assign(gsrc);

                // reinitInstancePointList false defers the PointList rebuild until every group has
                // been applied.
                ApplyData(
                    gsrc.Triangles,
                    gnew,
                    Point.ExactPointEquality,
                    pointLookup,
                    false);
            }

            // PointList becomes the shared lookup's content: the previous points plus the newly
            // added source vertices.
            this.ReinitializePointList(pointLookup);

        }

        public void ApplyData(IEnumerable<Triangle> triangles, IEqualityComparer<Point> pointEquality = null)
        {
            // Goes into the solid group and rebuilds PointList afterwards.
            ApplyData(triangles, this.GetStandardSolidgroup(), pointEquality);
        }

        protected void ReinitializePointList(IEnumerable<Point> points)
        {
            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }
            // PointList is cleared before points is enumerated, so points must not lazily read
            // PointList.
            PointList.Clear();
            foreach (var p in points)
            {
                int index = PointList.Add(p);
            }

        }

        /// <summary>
        /// Überträgt Dreiecke unter aktuellen Bedingungen in die interne Liste.
        /// Unterstützt Inkludierung bereits vorhandener Referenzen.
        /// (darf nur verändert werden, wenn auch in Kopien (mit auffüllbaren Punktlisten das arbeitet)))
        /// </summary>
        /// <param name="triangles"></param>
        public void ApplyData(
            IEnumerable<Triangle> triangles,
            TriangleGroup group,
            IEqualityComparer<Point> pointEquality = null,
            HashSet<Point> pointListPreallocated = null,
            bool reinitInstancePointList = true)
        {
            if (triangles == null)
            {
                throw new ArgumentNullException(nameof(triangles));
            }
            if (group == null)
            {
                throw new ArgumentNullException(nameof(group));
            }
            if (!this.Groups.Groups.Contains(group))
            {
                throw new ArgumentException(nameof(group));
            }

            if (pointEquality == null)
            {
                pointEquality = Point.ExactPointEquality;
            }

            // Seeded with the group's current triangles. An incoming triangle whose points match
            // an existing or earlier one, in any vertex order, is not added.
            var triangleLookup = new HashSet<Triangle>(group.Triangles, new TriangleEqualityByPointEquality(pointEquality));
            // A preallocated set is used and changed in place. Its own comparer, not
            // pointEquality, then decides which points match.
            var pointlookup = pointListPreallocated
                ?? new HashSet<Point>(this.PointList.ToArray(), pointEquality);

            /// Die letzte Reihe sind ausschließlich existente Referenzpunkte in der Punktliste
            /// Alles andere wird dreiecksweise ergänzt ohne Reservierung abzugleichen!
            /// 
            /// ACHTUNG:
            /// HIERIN IST NICHT GANZENTIGGLICH VORGEBEUGT, DASS ALLE ALTEN PUNKTE NACH TRANSFORMATION NICHT NEUE PUNKTLISTEN FÜLLEN DÜRFEN
            /// VERSCHÄRFT GESAGT DARF MAN DIE VORHANDEN PUNKTLISTE NICHT AUFEINANDER APPLIZIEREN!
            foreach (var t in triangles)
            {
                // The incoming triangle object itself is rewired and added, not a copy. The
                // caller's triangles therefore end up pointing at this container's points.
                if (triangleLookup.Add(t))
                {

                    t.SetVertex1(GetOrAdd(pointlookup, t.Vertex1));
                    t.SetVertex2(GetOrAdd(pointlookup, t.Vertex2));
                    t.SetVertex3(GetOrAdd(pointlookup, t.Vertex3));
                    group.AddTriangle(t);

                }
            }

            // Callers passing a shared lookup skip the rebuild here and do it once themselves.
            if (!reinitInstancePointList)
            {
                return;
            }

            // PointList becomes exactly the lookup's contents, including points it held before
            // that no triangle uses.
            ReinitializePointList(pointlookup);

            // Returns the stored equal point, or stores key and returns it, so the first instance
            // seen for a coordinate wins.
            static Point GetOrAdd(HashSet<Point> lookup, Point key)
            {
                if (lookup.TryGetValue(key, out Point existing))
                {
                    return existing;
                }

                bool added = lookup.Add(key);
                return key;
            }
        }

        /// <summary>
        /// Fügt die Ergebnissliste aus einer externen 2D-Triangulation in das Netz hinein.
        /// Ich beachte NICHT Duplikate!
        /// </summary>
        /// <param name="triangulation"></param>
        public void AddData(DelaunayTriangulation2d triangulation)
        {
            // Triangles go straight into the solid group, without point snapping or PointList
            // updates.
            this.GetStandardSolidgroup().AddTriangles(triangulation.GetTriangles());
        }
        #endregion

        #region dreieckeremoven
        public int RemoveInvalidTriangles()
        {
            // Counts removals across all groups; PointList is rebuilt only when at least one
            // triangle was removed.
            int result = Groups.Groups.Sum(
                g => g.RemoveAll(t => TriangleExtension.CheckIsValid(t) == false));


            if (result > 0)
            {
                // Rebuilt from all remaining triangles, distinct by exact coordinates, so only the
                // first instance per coordinate is listed.
                ReinitializePointList(GetCompleteTriangleList().SelectMany(t => t.Points).Distinct(Point.ExactPointEquality));
            }

            return result;
        }
        #endregion

        #region dreieckhinzufügen

        public void AddTriangle(TriangleGroup group, Triangle oldtriangle)
        {

            // The success flag is discarded, so a triangle that TryCreate rejects is skipped
            // without notice.
            bool isSuccess = this.AddTriangle(
                group,
                oldtriangle.Vertex1,
                oldtriangle.Vertex2,
                oldtriangle.Vertex3,
                DEFAULT_POINT_TOLERANCE);
        }

        public bool AddTriangle(TriangleGroup group, InterfacePointBase pp1, InterfacePointBase pp2, InterfacePointBase pp3, double maxDistance = DEFAULT_POINT_TOLERANCE)
        {


            // Each vertex snaps to the closest PointList point nearer than maxDistance or becomes
            // a new point. Points added here stay in PointList even when TryCreate rejects the
            // triangle.
            Point p1 = GetOrAddPoint(pp1, maxDistance);
            Point p2 = GetOrAddPoint(pp2, maxDistance);
            Point p3 = GetOrAddPoint(pp3, maxDistance);

            // Only a triangle that TryCreate accepts enters the group.
            if (Triangle.TryCreate(p1, p2, p3, out Triangle tntri))
            {
                group.AddTriangle(tntri);
                return true;
            }
            return false;
        }

        [Obsolete("Komplett überflüssiger mittelmann der einem irgendwelchen mehrwert vorgaukelt")]
        public void AddTriangleOriginal(TriangleGroup group, Triangle tri)
        {
            group.AddTriangle(tri);
        }

        public bool AddTriangleWithSwitchedOrientation(Triangle t)
        {
            // Passing vertices in the order 1, 3, 2 reverses the winding and so the normal
            // direction. The result goes into the solid group.
            return AddTriangle(
                    GetStandardSolidgroup(),
                    t.Vertex1,
                    t.Vertex3,
                    t.Vertex2,
                    DEFAULT_POINT_TOLERANCE
                    );

        }

        public void AddContainer(TriangulationContainer container, double tol = DEFAULT_POINT_TOLERANCE)
        {
            TriangleGroup gr = this.GetStandardSolidgroup();

            // Takes every source triangle into the solid group with snapping tolerance tol; the
            // source container is not changed.
            foreach (var t in container.EnumerateAllTriangles())
            {
                this.AddTriangle(gr, t.Vertex1, t.Vertex2, t.Vertex3, tol);
            }
        }

        public bool AddTriangle(InterfacePointBase tp1, InterfacePointBase tp2, InterfacePointBase tp3)
        {
            return AddTriangle(GetStandardSolidgroup(), tp1, tp2, tp3, DEFAULT_POINT_TOLERANCE);
        }
        #endregion

        #region punktehinzufügen
        public Point AddNewPoint(double oldx, double oldy, double oldz)
        {
            // No duplicate check: a new point is always appended, even if one already exists at
            // these coordinates.
            Point p = CreateTriangulationPointInstance();
            p.X = oldx;
            p.Y = oldy;
            p.Z = oldz;

            int index = PointList.Add(p);
            return p;
        }

        public Point GetOrAddPoint(InterfacePointBase oldpoint, double maxdist = DEFAULT_POINT_TOLERANCE)
        {
            return GetOrAddPoint(oldpoint.X, oldpoint.Y, oldpoint.Z, maxdist);
        }

        public Point GetOrAddPoint(double oldx, double oldy, double oldz, double maxdist = DEFAULT_POINT_TOLERANCE)
        {
            double actualdistance;
            Point foundpt = null;
            GeoTool tools = GeoTool.Get();

            // Linear scan that narrows maxdist to the best match so far, which gives the nearest
            // point strictly within tolerance. For example, maxdist 1e-9 with points 6e-10 and
            // 2e-10 away picks the second. maxdist 0 never matches and always adds a point.
            foreach (Point p in PointList)
            {
                actualdistance = tools.CoordDistance3D(oldx, oldy, oldz, p.X, p.Y, p.Z);

                if (actualdistance < maxdist)
                {
                    maxdist = actualdistance;
                    foundpt = p;
                }
            }

            // Without a match, a new factory point with the requested coordinates is appended.
            if (foundpt == null)
            {
                foundpt = CreateTriangulationPointInstance();
                foundpt.X = oldx;
                foundpt.Y = oldy;
                foundpt.Z = oldz;

                int index = PointList.Add(foundpt);
            }


            return foundpt;
        }

        public Point FindNearestPoint2D(Point oldpoint)
        {
            return FindNearestPoint2D(oldpoint.X, oldpoint.Y);
        }

        public Point FindNearestPoint2D(double oldx, double oldy)
        {
            double dimdistance;
            // The search radius is fixed at 1e-9 in plan; null comes back when no point is that
            // close.
            double maxDist = DEFAULT_POINT_TOLERANCE;
            Point foundpt = null;
            GeoTool tools = GeoTool.Get();

            foreach (Point p in PointList)
            {
                dimdistance = tools.CoordDistance2D(oldx, oldy, p.X, p.Y);

                if (dimdistance < maxDist)
                {
                    maxDist = dimdistance;
                    foundpt = p;
                }

            }
            return foundpt;
        }
        #endregion

        #region calcextent
        public double CalculateVolume()
        {
            // Volume is computed by MeshMedic over every triangle the groups enumerate.
            return solvino.zalroRia.MeshMedic.CalculateVolume(EnumerateAllTriangles());
        }

        public void CalculateGeomExtents(GeoExtents ext)
        {
            foreach (Point p in PointList)
            {
                // Uses PointList, so unreferenced points widen the extents; the 3D overload below
                // does the same.
                bool dummy = ext.ExtendByCoord(p.X, p.Y);
            }
        }

        public void CalculateGeomExtents(GeoExtents3D ext)
        {
            foreach (Point p in PointList)
            {
                bool dummy = ext.ExtendByCoord(p.X, p.Y, p.Z);
            }
        }

        public bool CalculateValidTrianglesGeomExtents(GeoExtents ext)
        {
            bool hasExtendValues = false;

            // Extends by each triangle's three vertices in plan. Returns false only when there are
            // no triangles at all.
            foreach (Triangle tri in EnumerateAllTriangles())
            {
                bool dummy;
                dummy = ext.ExtendByCoord(tri.Vertex1.X, tri.Vertex1.Y);
                dummy = ext.ExtendByCoord(tri.Vertex2.X, tri.Vertex2.Y);
                dummy = ext.ExtendByCoord(tri.Vertex3.X, tri.Vertex3.Y);
                hasExtendValues = true;
            }

            return hasExtendValues;
        }

        public bool CalculateValidTrianglesGeomExtents(GeoExtents3D ext)
        {
            bool hasExtendValues = false;

            foreach (Triangle tri in EnumerateAllTriangles())
            {
                // Same in 3D; the flag is true as soon as one triangle exists.
                ext.ExtendByCoord(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
                ext.ExtendByCoord(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
                bool dummy = ext.ExtendByCoord(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
                hasExtendValues = true;
            }

            return hasExtendValues;
        }

        #endregion

        #region schnittberechnungen
        public List<Edge> CutOnPlane(Plane plane)
        {
            List<Edge> result = new List<Edge>();
            Edge tmpedge;

            // A null plane gives an empty list.
            if (plane != null)
            {
                // Resets the shared standard tolerance before intersecting.
                Global.SetStandardTolerance();

                foreach (Triangle t in GetCompleteTriangleList())
                {
                    // Each triangle yields at most one edge; triangles that return null are
                    // skipped.
                    tmpedge = t.Intersect3d(plane);
                    if (tmpedge != null)
                    {
                        result.Add(tmpedge);
                    }
                }
            }

            return result;
        }

        public List<GeoPoint3D> CutOnLine(GeoObjectPolyline3D polyline)
        {
            List<GeoPoint3D> result = new List<GeoPoint3D>();
            Point schnittpunkt = null;
            Point p1 = null;
            Point p2 = null;

            if (polyline != null)
            {
                Global.SetStandardTolerance();

                foreach (Triangle t in GetCompleteTriangleList())
                {
                    // Starting at 1 makes each pass test the segment from point i-1 to point i, so
                    // a polyline with fewer than two points yields nothing. Results are ordered by
                    // triangle first, then by segment.
                    for (int i = 1; i < polyline.PL.Count; i++)
                    {
                        p1 = new Point(polyline.PL[i - 1]);
                        p2 = new Point(polyline.PL[i]);
                        schnittpunkt = t.Intersect3d(new Edge(p1, p2));
                        if (schnittpunkt != null)
                        {
                            result.Add(new GeoPoint3D(schnittpunkt));
                        }
                    }
                }
            }

            return result;
        }
        #endregion





        #region vektoriterationen
        public void SetNormalVectorUpside()
        {
            foreach (TriangleGroup group in Groups.Groups)
            {
                foreach (Triangle t in group.Triangles)
                {
                    // Applies per triangle in every group, used or not; the downside variant below
                    // mirrors it.
                    t.SetNormalVectorUpside();
                }
            }
        }

        public void SetNormalVectorDownside()
        {
            foreach (TriangleGroup group in Groups.Groups)
            {
                foreach (Triangle t in group.Triangles)
                {
                    t.SetNormalVectorDownside();
                }
            }
        }
        #endregion

        #region punkterückgabemethoden
        public List<TriangulationPoint> GetReferencedPoints()
        {
            // Reference-distinct over all triangles, in first-seen order. Cast throws if any
            // vertex is not a TriangulationPoint.
            return (from p in EnumerateAllTriangles().SelectMany(t => t.Points).Cast<TriangulationPoint>().Distinct(ReferenceEquality<TriangulationPoint>.Default) select p).ToList();
        }
        #endregion

        #region garvotor_interface_TriangulationContainer
        public List<InterfacePointBase> IF_CutOnLine(garvotor_interface_geoObjectPolyline3D polyline)
        {
            // The explicit cast throws InvalidCastException for polylines of another concrete
            // type.
            return CutOnLine((GeoObjectPolyline3D)polyline).Cast<InterfacePointBase>().ToList();
        }
        #endregion


        #region sortierungsfunktionen
        /// <summary>
        /// Sortiert die Dreiecke nach der kommulativen Distanz zum Pixel X0;Y0. Das heißt, am Ende der Liste findet man die ggf. größten Dreiecke Verminderter Abstände.
        /// </summary>
        public void SortTrianglesXY()
        {
            Groups.SortTrianglesXY();
        }
        #endregion
        /// <summary>
        /// Compares triangles through a point comparer, ignoring vertex order. ApplyData uses it to
        /// reject triangles that are already present.
        /// </summary>
        class TriangleEqualityByPointEquality : IEqualityComparer<Triangle>
        {
            private IEqualityComparer<Point> _pointEquality;

            public TriangleEqualityByPointEquality()
            {
                _pointEquality = EqualityComparer<Point>.Default;
            }
            public TriangleEqualityByPointEquality(IEqualityComparer<Point> pointEquality)
            {
                this._pointEquality = pointEquality
                    ?? throw new ArgumentNullException(nameof(pointEquality));

            }
            public bool Equals(Triangle x, Triangle y)
            {
                // Equal when every point of x matches some point of y, so ABC and CAB are equal.
                // Except also collapses repeated points, so a triangle with a doubled corner
                // compares by its distinct points only.
                return x.Points.Except(y.Points, _pointEquality).Count() == 0;
            }



            public int GetHashCode(Triangle obj)
            {
                // XOR of the three vertex hashes does not depend on order, which keeps it
                // consistent with Equals ignoring vertex order.
                return
                    _pointEquality.GetHashCode(obj.Vertex1) ^
                    _pointEquality.GetHashCode(obj.Vertex2) ^
                    _pointEquality.GetHashCode(obj.Vertex3);
            }
        }
    }
}
