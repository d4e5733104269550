/*
 * Holds a named point group as a primary list plus a filtered list, and most reads go to whichever
 * list IsFiltered selects. It records, for each edited point, a deep copy of the point's state
 * before its first tracked edit. It also persists the group, renders its points, and answers 2D
 * cursor selection through a lazily built spatial index. Imports can rebuild or update points,
 * reusing existing instances when GUIDs match. The edit map hashes keys by their current
 * coordinates, so any coordinate change on a tracked point must go through ChangeSourcePoint or be
 * followed by RebuildSourceChangedMap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ixderen;
using ixderen.UndoFunctions;
using solsaBex;
using solvino.CalleVia;
using solvino.drareTra;
using solvino.lorlaZa.InputHandler;
using lorlaZa;
using static lorlaZa.graphicDataSourceModule;
using mitaZo;
using caltaBex;
using telsaLor;
using fennoNor;
using caldero;
using fennoNor.garvotor_common;
using fennoNor.garvotor_customComparer;
using galnono;
using valtenia.VectorGeometry;
using System.Drawing;
using CalleVia;
using static solsaBex.InterfaceOptionsGlobal;
using solvino;

namespace torvaRel;


public class CommonDataNamedPointGroupInternal : CommonDataPointGroupBase, SerializationInterface,
    garvotor_interface_transformable, garvotor_interface_drawable, garvotor_interface_bufferedDrawable,
    garvotor_interface_localSelectionBuffered, IGlobalChangeable, ICalleViaImportUpdatable
{
    /// <summary>
    /// Primary storage: persistence, extents, transforms, lookups by name or GUID and imports all
    /// work on this list.
    /// </summary>
    public List <CommonDataNamedPoint>  originalPointList = new List<CommonDataNamedPoint>();
    /// <summary>
    /// Returned instead of originalPointList by GetValidPointlist while IsFiltered is true.
    /// </summary>
    public List <CommonDataNamedPoint>  filteredPointList = new List<CommonDataNamedPoint>();

    /// <summary>
    /// Snapshot of the point GUIDs present right after a read or a ResetLoadedIds call; later edits
    /// to the list do not change it.
    /// </summary>
    protected readonly HashSet<Guid> _loadedPointIDs = [];
    internal HashSet<Guid> LoadedPointIDs => _loadedPointIDs;

    /// <summary>
    /// Maps each edited point to a copy of the state it had before its first tracked edit. Keys
    /// match by reference but hash by (X, Y, Z), so a key whose coordinates change in place can no
    /// longer be found until the map is rebuilt.
    /// </summary>
    private readonly Dictionary<CommonDataNamedPoint, CommonDataNamedPoint> _changedToSourceMap;

    public CommonDataNamedPointGroupInternal()
    {
        _changedToSourceMap = new Dictionary<CommonDataNamedPoint, CommonDataNamedPoint>(GetPointEquality());
    }

    /// <summary>
    /// Each access returns a new comparer instance.
    /// </summary>
    public override IEqualityComparer<CommonDataPointGroupBase> SerializationEqualityComparer => new CommonDataNamedPointGroupInternalSerializationEquality();

    protected class
        CommonDataNamedPointGroupInternalSerializationEquality : CommonDataPointGroupBaseSerializationEquality,
            IEqualityComparer<CommonDataPointGroupBase>, IEqualityComparer<CommonDataNamedPointGroupInternal>
    {
        /// <summary>
        /// Two internal groups get the detailed comparison; any other pairing falls back to the
        /// base comparison.
        /// </summary>
        public override bool Equals(CommonDataPointGroupBase? x, CommonDataPointGroupBase? y)
        {
            if (x is CommonDataNamedPointGroupInternal internalX && y is CommonDataNamedPointGroupInternal internalY)
            {
                return Equals(internalX, internalY);
            }

            return base.Equals(x, y);
        }

        /// <summary>
        /// Groups are equal when the base fields match, LoadedBytes match byte for byte, both hold
        /// the same set of point GUIDs and each pair of points with the same GUID passes that
        /// point's own serialization comparer.
        /// </summary>
        public virtual bool Equals(CommonDataNamedPointGroupInternal? x, CommonDataNamedPointGroupInternal? y)
        {
            if (!base.Equals(x, y))
            {
                return false;
            }

            if (!x.LoadedBytes.SequenceEqual(y.LoadedBytes))
            {
                return false;
            }

            // ToDictionary throws if one list holds two points with the same GUID.
            var xPoints = x.originalPointList.ToDictionary(point => point.GetID().GetGUID());
            var yPoints = y.originalPointList.ToDictionary(point => point.GetID().GetGUID());


            // Checking the count and both set differences means that {A, B} against {A, C} fails
            // on the key check, not on the count.
            if (xPoints.Count != yPoints.Count || xPoints.Keys.Except(yPoints.Keys).ToList().Count > 0 ||
                yPoints.Keys.Except(xPoints.Keys).ToList().Count > 0)
            {
                return false;
            }

            return xPoints.All(p => p.Value.SerializationEqualityComparer.Equals(p.Value, yPoints[p.Key]));
        }

        /// <summary>
        /// Hashes only the group's GUID, so groups that are equal by content but have different IDs
        /// get different hashes.
        /// </summary>
        public virtual int GetHashCode(CommonDataNamedPointGroupInternal obj)
        {
            return obj.GetID().GetGUID().GetHashCode();
        }
    }
    private byte[] LoadedBytes = [];

    /// <summary>
    /// True only for this exact runtime type, not for derived classes.
    /// </summary>
    protected override bool LoadedStateResponsibility => GetType() == typeof(CommonDataNamedPointGroupInternal);

    internal void Delete(IEnumerable<Guid> deletedIds)
    {
        if(!deletedIds.Any())
        {
            return;
        }

        // An empty input returns early. Duplicate IDs are fine because they are collected into a
        // set. The filtered list and the edit map drop the deleted points as well.
        var toDeleteIds =  deletedIds.ToHashSet();
        _ = originalPointList.RemoveAll(item => toDeleteIds.Contains(item.GetID().GetGUID()));
        _ = filteredPointList.RemoveAll(item => toDeleteIds.Contains(item.GetID().GetGUID()));
        // The kept pairs are re-added rather than removed in place, so every surviving key is
        // re-hashed with its current coordinates.
        var keptPairs = _changedToSourceMap.Where(pair => !toDeleteIds.Contains(pair.Key.GetID().GetGUID())).ToList();
        _changedToSourceMap.Clear();
        foreach (var pair in keptPairs)
        {
            _changedToSourceMap.Add(pair.Key, pair.Value);
        }
    }

    /// <summary>
    /// Reference identity decides equality, and coordinates give only the hash. Two distinct points
    /// at the same spot stay separate keys.
    /// </summary>
    private IEqualityComparer<CommonDataNamedPoint> GetPointEquality()
    {
        return SelectorEqualityComparer.Create<CommonDataNamedPoint, CommonDataNamedPoint>(
            p => p,
            ReferenceEquals,
            p => (p.X, p.Y, p.Z).GetHashCode()
        );
    }

    private GeometrieManager.GeoSearchTool2D _searchData;

    /// <summary>
    /// Returns null until CreateSearchData succeeds, and again after ClearLocalSelectionBuffered.
    /// </summary>
    public GeometrieManager.GeoSearchTool2D GetSearchData()
    {
        return _searchData;
    }

    /// <summary>
    /// Re-inserts every pair so that each key's hash matches its current X, Y, Z. Call it after
    /// tracked points were moved without ChangeSourcePoint, because otherwise lookups on those
    /// points miss.
    /// </summary>
    public  void RebuildSourceChangedMap()
    {
        var originalMap = _changedToSourceMap.ToList();
        _changedToSourceMap.Clear();

        foreach (var pair in originalMap)
        {
            _changedToSourceMap.Add(pair.Key, pair.Value);
        }
    }

    public bool HasChangedFromSource(CommonDataNamedPoint point)
    {
        if (point == null)
            throw new ArgumentNullException(nameof(point));

        // Lookup is by reference, so a clone of a tracked point returns false.
        return _changedToSourceMap.ContainsKey(point);
    }

    public bool GetOriginalSource(CommonDataNamedPoint point, out CommonDataNamedPoint sourcePoint)
    {
        if (point == null)
            throw new ArgumentNullException(nameof(point));

        if (_changedToSourceMap.TryGetValue(point, out CommonDataNamedPoint? result))
        {
            // Returns a deep clone so the caller cannot change the stored pre-edit state.
            sourcePoint = SerializationTool.DeepClone<CommonDataNamedPoint>(result);
            return true;
        }

        sourcePoint = null;
        return false;
    }

    /// <summary>
    /// Verändert einen Punkt und speichert die ursprüngliche Variante in der Map für spätere Rückgabe.
    /// </summary>
    /// <param name="point">Der zu verändernde Punkt.</param>
    /// <param name="transform">Die Transformation, die auf den Punkt angewendet wird.</param>
    /// <exception cref="ArgumentNullException">
    /// Wird geworfen, wenn <paramref name="point"/> oder <paramref name="transform"/> null sind.
    /// </exception>
    public void ChangeSourcePoint(CommonDataNamedPoint point, Action<CommonDataNamedPoint> transform)
    {
        if (point == null)
            throw new ArgumentNullException(nameof(point));
        if (transform == null)
            throw new ArgumentNullException(nameof(transform));

        // The point is already tracked, so the first stored original is kept. After edits E1 and
        // E2, the map still holds the state before E1.
        if (_changedToSourceMap.TryGetValue(point, out var original))
        {
            // The key has to leave the map before the transform, because its hash depends on
            // coordinates the transform may change.
            _changedToSourceMap.Remove(point);
            transform(point); // Transformation sofort anwenden
            _changedToSourceMap.Add(point, original); // Änderung registrieren
            return;
        }

        // The copy is taken before the transform so that it holds the untouched state.
        var oldInstanceCopy = SerializationTool.DeepClone(point);

        transform(point); // Transformation sofort anwenden
        _changedToSourceMap.Add(point, oldInstanceCopy); // Änderung registrieren

    }

    /// <summary>
    /// Works on the group passed in, not on this instance. The first point for each GUID is kept
    /// and order is preserved: GUIDs A, B, A, C become A, B, C.
    /// </summary>
    internal void RemoveDublicatePoints(CommonDataNamedPointGroupInternal group)
    {
        IList<CommonDataNamedPoint> cleanPointIds = new List<CommonDataNamedPoint>();

        HashSet<Guid> visitedPointGuids = [];
        for (int i = 0; i < group.originalPointList.Count; i++)
        {
            CommonDataNamedPoint newPoint = group.originalPointList[i];
            if (visitedPointGuids.Add(newPoint.GetID().GetGUID()))
            {
                cleanPointIds.Add(newPoint);
            }
        }

        group.originalPointList.Clear();
        group.originalPointList.AddRange(cleanPointIds);
    }


    /// <summary>
    /// Builds the index only once. Extents come from originalPointList, and the entries come from
    /// the buffer's 2D display objects that wrap a named point. Any exception clears the index and
    /// returns false, so the next call tries again.
    /// </summary>
    public bool CreateSearchData(DrawDataBuffer buffer)
    {
        try
        {
            if (_searchData == null)
            {
                _searchData = new GeometrieManager.GeoSearchTool2D();
                var ext = new GeometrieManager.GeoExtents();
                foreach (InterfacePointBase o in originalPointList)
                {
                    var erg = ext.ExtendByPoint(o);
                }

                _searchData.InitByExtents(ext);
                foreach (var o in buffer.OwnGL2D.listOfObjects)
                {
                    if (o is displayObjectPointGroupPoint p)
                    {
                        if (p.ConnectedObject is CommonDataNamedPoint point)
                        {
                            _searchData.AddObject(p, point.X, point.Y);
                        }
                    }
                }
            }

            return true;
        }
        catch
        {
            _searchData = null;
        }

        return false;
    }

    /// <summary>
    /// Drops the cached index so the next selection rebuilds it from current points and display
    /// objects.
    /// </summary>
    public void ClearLocalSelectionBuffered()
    {
        _searchData = null;
    }

    /// <summary>
    /// Adds the group's display points near the cursor to the selection, each weighted by its 2D
    /// distance from the cursor. An empty group does nothing.
    /// </summary>
    public void PerformLocalSelectionBuffered(InputHandlerInteractive handler, DrawDataBuffer buffer,
        SelectionData2D searchtool)
    {
        if (originalPointList.Count == 0)
        {
            return;
        }

        if (CreateSearchData(buffer))
        {
            List<object> erglist = [];

            // A cursor away from the group's points finds none (thrown, it ended the whole selection pass).
            if (_searchData.GetObjectsByPoint(searchtool.GetCursorPosition().X, searchtool.GetCursorPosition().Y,
                    searchtool.GetSearchRadius(), ref erglist, false))
            {
                // The cast holds because CreateSearchData only inserts
                // displayObjectPointGroupPoint entries.
                foreach (displayObjectPointGroupPoint o in erglist)
                {
                    if (o.ConnectedObject is CommonDataNamedPoint point)
                    {
                        {
                            // The first hit the handler rejects ends the whole method, so any
                            // later hits are not added either.
                            if (!handler.IsDisplaylistObjectMatch(o))
                                return;
                            searchtool.AddSelectionObject(o,
                                GeometrieManager.GeoTool.Get().PointDistance(point, searchtool.GetCursorPosition()));
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Version 2 stores the points, then the list positions of the edited points, then their
    /// pre-edit copies in the same order. Version 1 stores only the points. Whatever the version,
    /// reading refreshes the loaded-ID snapshot.
    /// </summary>
    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(2);

        if (cb.SerializationVersion == 2)
        {
            cb.AddGenericObjectList(originalPointList);


            // Maps each point reference to its position in originalPointList so that map keys can
            // be written as indexes.
            var indexDict = new Dictionary<CommonDataNamedPoint,int>(GetPointEquality());
            for (var i = 0; i < originalPointList.Count; i++)
            {
                indexDict.Add(originalPointList[i], i);
            }
            if (cb.IsWriteMode())
            {
                // Each map key must be present in originalPointList, because otherwise the indexer
                // throws. Keys and Values of one dictionary enumerate in matching order: edited
                // points at positions 3 and 7 write [3, 7] and then [copy3, copy7].
                var indexList = (from k in _changedToSourceMap.Keys let index = indexDict[k] select index).ToList();
                cb.AddGenericValueListInt(ref indexList);

                cb.AddGenericObjectList( _changedToSourceMap.Values.ToList());

            }
            else
            {
                List< int> indexes = new();
                cb.AddGenericValueListInt(ref indexes);

                List<CommonDataNamedPoint> points = new();
                cb.AddGenericObjectList(points);

                _changedToSourceMap.Clear();
                // Pairs indexes[i] with points[i], so indexes [3, 7] link originalPointList[3] to
                // the first stored copy and originalPointList[7] to the second.
                for (var i = 0; i < indexes.Count; i++)
                {
                    _changedToSourceMap[originalPointList[indexes[i]]] = points[i];
                }

            }
        }
        else if (cb.SerializationVersion == 1)
        {
            cb.AddGenericObjectList(originalPointList);
        }

        if (cb.IsReadMode())
        {
            _loadedPointIDs.Clear();
            _loadedPointIDs.UnionWith(originalPointList.Select(x => x.GetID().GetGUID()));
        }

        base.DefineSerializationData(cb);
    }

    /// <summary>
    /// Redraws only when the group is active and the caller asked for an instant redraw.
    /// </summary>
    public override void SetNodeVisibility(bool isVisible, isl_interface_commonData_ObjectNode node,
        out bool breakup, bool instantRedraw = false)
    {
        base.SetNodeVisibility(isVisible, node, out breakup, instantRedraw);
        if (!IsActive || !instantRedraw)
        {
            return;
        }

        RefreshNodeGraphic();
    }

    public override void RefreshNodeGraphic()
    {
        GetDrawDataBuffer().Redraw();
    }

    internal override void ResetLoadedIds()
    {
        _loadedPointIDs.Clear();
        _loadedPointIDs.UnionWith(originalPointList.Select(p => p.GetID().GetGUID()));
    }

    /// <summary>
    /// The non-Original accessors go through GetValidPointlist, so indexes refer to the filtered
    /// list while IsFiltered is set.
    /// </summary>
    public override int GetPointCount()
    {
        return GetPointList().Count;
    }

    public override CommonDataNamedPoint GetPointAt(int index)
    {
        return GetPointList()[index];
    }

    public override void SetPointAt(CommonDataNamedPoint point, int index)
    {
        GetPointList()[index] = point;
    }

    public override int GetOriginalPointCount()
    {
        return GetOriginalPointList().Count;
    }

    public override CommonDataNamedPoint GetOriginalPointAt(int index)
    {
        return GetOriginalPointList()[index];
    }

    public override void SetOriginalPointAt(CommonDataNamedPoint point, int index)
    {
        GetOriginalPointList()[index] = point;
    }

    /// <summary>
    /// Compares the exact name. FindPointByName trims both sides instead.
    /// </summary>
    public override CommonDataNamedPoint GetPointByName(string name)
    {
        return GetOriginalPointList().Find(point => point.Name.Equals(name));
    }

    public override CommonDataNamedPoint GetPointByGuid(Guid ID)
    {
        return GetOriginalPointList().Find(point => point.GetID().GetGUID().Equals(ID));
    }

    /// <summary>
    /// Membership is tested by reference through a temporary dictionary. Only a point found in
    /// originalPointList goes to the recycle bin before removal. The filtered list is checked
    /// separately, and the group always redraws.
    /// </summary>
    public override void RemovePoint(CommonDataNamedPoint point)
    {
        Dictionary<CommonDataNamedPoint, int> dict = new Dictionary<CommonDataNamedPoint, int>(new ReferenceEqualityComparer<CommonDataNamedPoint>());

        for (int i = 0; i < this.originalPointList.Count; i++)
        {
            dict.Add(this.originalPointList[i], i);
        }

        if (dict.ContainsKey(point))
        {
            garvotor_pointUndoTool.Instance.AddItemToRecycleBin((isl_interface_UndoObject)point, "");
            this.originalPointList.Remove(point);
        }

        dict.Clear();

        for (int i = 0; i < this.filteredPointList.Count; i++)
        {
            dict.Add(this.filteredPointList[i], i);
        }

        if (dict.ContainsKey(point))
        {
            this.filteredPointList.Remove(point);
        }

        GetDrawDataBuffer().Redraw();
    }

    /// <summary>
    /// Removes only the first point whose name matches exactly, then redraws even if nothing
    /// matched.
    /// </summary>
    public override void RemovePointByName(string name)
    {
        for (int i = 0; i < originalPointList.Count; i++)
        {
            if (originalPointList[i].Name == name)
            {
                originalPointList.Remove(originalPointList[i]);
                break;
            }
        }

        GetDrawDataBuffer().Redraw();
    }

    /// <summary>
    /// Returns true when at least one point exists, whatever ExtendByPoint returns for each point.
    /// </summary>
    public override bool GetCompleteGeoExtents(GeometrieManager.GeoExtents ext)
    {
        bool hasContent = false;
        foreach (CommonDataNamedPoint point in originalPointList)
        {
            bool erg = ext.ExtendByPoint(point);
            hasContent = true;
        }

        return hasContent;
    }

    public override bool GetCompleteGeoExtents3D(GeometrieManager.GeoExtents3D ext)
    {
        bool hasContent = false;
        foreach (CommonDataNamedPoint point in originalPointList)
        {
            bool erg = ext.ExtendByPoint(point);
            hasContent = true;
        }

        return hasContent;
    }

    /// <summary>
    /// Leaves the edit map and the loaded-ID snapshot as they are.
    /// </summary>
    public void Clear()
    {
        originalPointList.Clear();
        filteredPointList.Clear();
    }

    public List<CommonDataNamedPoint> GetOriginalPointList()
    {
        return originalPointList;
    }

    /// <summary>
    /// Returns the live list, not a copy, so changes to it change the group.
    /// </summary>
    public override List<CommonDataNamedPoint> GetPointList()
    {
        return GetValidPointlist();
    }

    public List<CommonDataNamedPoint> GetFilteredPointList()
    {
        return filteredPointList;
    }

    /// <summary>
    /// Applies only to points in originalPointList.
    /// </summary>
    public override void Transform(transformationDefinitionBase transform)
    {
        foreach (CommonDataNamedPoint point in originalPointList)
        {
            point.Transform(transform);
        }
    }

    public override void TransformProject(transformationDefinitionBase transform)
    {
        foreach (CommonDataNamedPoint point in originalPointList)
        {
            point.TransformProject(transform);
        }
    }


    /// <summary>
    /// Renaming happens only when a group with this GroupName exists in the current master project.
    /// An empty or already used number then becomes the highest number plus one: with 150 as the
    /// highest, the point is named "151".
    /// </summary>
    public CommonDataNamedPoint AddNewPointWithPointnumberCheck(CommonDataNamedPoint original)
    {
        if (existInMasterProject())
        {
            if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData
                    .IsPointnumberUsed(original.Name) || original.Name == "")
            {
                original.Name =
                    (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData
                        .GetHeighestPointnumber() + 1).ToString();
            }
        }

        originalPointList.Add(original);
        return original;
    }

    /// <summary>
    /// Follows the same numbering rule as the other overload, but writes the number to ImportName
    /// rather than Name.
    /// </summary>
    public CommonDataNamedPoint AddNewPointWithPointnumberCheck(string pointnumber, double xvalue, double yvalue,
        double zvalue, string pointcode = "")
    {
        CommonDataNamedPoint newPoint = new CommonDataNamedPoint();
        if (existInMasterProject())
        {
            if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData
                    .IsPointnumberUsed(pointnumber) || pointnumber == "")
            {
                pointnumber =
                    (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData
                        .GetHeighestPointnumber() + 1).ToString();
            }
        }

        newPoint.ImportName = pointnumber;
        newPoint.Code = pointcode;
        newPoint.X = xvalue;
        newPoint.Y = yvalue;
        newPoint.Z = zvalue;
        originalPointList.Add(newPoint);
        return newPoint;
    }

    /// <summary>
    /// Matches the group by name, not by reference.
    /// </summary>
    private bool existInMasterProject()
    {
        foreach (CommonDataPointGroupBase g in projectManagermentInterface._Instance.CurrentMasterProject.PointSource
                     .InternalData.PointGroupList)
        {
            if (g.GroupName == GroupName)
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Copies the global display options into the shared static option data before any point draws.
    /// Each valid point is then drawn inside a draw-on-top block, on a selection layer bound to
    /// this group. The size passed to each point is the world length of one pixel.
    /// </summary>
    public override bool drawObject(localDisplayList GL)
    {
        GL.StartDrawOnTopGlobal();
        GL.SetNoObjectsToSelectionLayer();
        GL.AddSelectionLayerByObject(this, "layer_" + GroupName, "", A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(18667));
        GL.SetFollowingObjectsToSelectionLayer(this);

        GL.AddColorDef(Color.Black);
        CommonDataNamedPoint.CurrentOptionData.PointDataDiameter =
            InterfaceOptionsGlobal.Instance.IF_GetPointDataDiameter();
        CommonDataNamedPoint.CurrentOptionData.PointDataTextSize =
            InterfaceOptionsGlobal.Instance.IF_GetPointDataTextSize();
        CommonDataNamedPoint.CurrentOptionData.PointDataTextName =
            (commonDataPointOptions.YesNoDef)InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextName();
        CommonDataNamedPoint.CurrentOptionData.PointDataTextHoehe =
            (commonDataPointOptions.YesNoDef)InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextHoehe();
        CommonDataNamedPoint.CurrentOptionData.PointDataTextCode =
            (commonDataPointOptions.YesNoDef)InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextCode();
        CommonDataNamedPoint.CurrentOptionData.PointDataTextPointStyle =
            (commonDataPointOptions.YesNoDef)InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextPointStyle();
        CommonDataNamedPoint.CurrentOptionData.PointDataTextPointCoord =
            (commonDataPointOptions.YesNoDef)InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextPointCoord();
        CommonDataNamedPoint.CurrentOptionData.PointDataTextLinkInfo =
            (commonDataPointOptions.YesNoDef)InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextLinkInfo();

        graphicDataSourceModule module = GL.ModuleGraphic;

        double pixelToWorld =
            module.ConvertPixelToWorldCoordinates(1);

        double PointDiameter = pixelToWorld;
        foreach (CommonDataNamedPoint o in GetValidPointlist())
        {
            // Sets the back-reference just before drawing, so each drawn point refers to this
            // group.
            o.ParentGroup = this;
            o.drawObjectByPointgroup(GL, CommonDataNamedPoint.CurrentOptionData, PointDiameter);
        }

        GL.StopDrawOnTopGlobal();
        GL.SetNoObjectsToSelectionLayer();
        return true;
    }

    private DrawDataBuffer? _internalDrawingBuffer;

    /// <summary>
    /// Creates the buffer on first use, and both its 2D and 3D views use the standard graphic
    /// source module.
    /// </summary>
    public DrawDataBuffer GetDrawDataBuffer()
    {
        if (_internalDrawingBuffer == null)
        {
            _internalDrawingBuffer = new DrawDataBuffer();
            _internalDrawingBuffer.OwnGL2D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
            _internalDrawingBuffer.OwnGL3D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
        }

        return _internalDrawingBuffer;
    }

    
    
    /// <summary>
    /// Returns the closest point whose 3D distance is strictly below 0.0001, or null. A point
    /// 0.00005 away is found, while one exactly 0.0001 away is not.
    /// </summary>
    public override CommonDataNamedPoint FindPoint(InterfacePointBase other)
    {
        CommonDataNamedPoint erg = null;
        double mindist = 0.0001;
        double dist;
        for (int i = 0; i < originalPointList.Count; i++)
        {
            CommonDataNamedPoint p = originalPointList[i];
            dist = GeometrieManager.GeoTool.Get().PointDistance3D(other, p);
            if (dist < mindist)
            {
                mindist = dist;
                erg = p;
            }
        }

        return erg;
    }


    /// <summary>
    /// A non-point entity fails with one error. Otherwise the point list is rebuilt in vertex order
    /// from the imported vertices. A vertex whose UId parses as a GUID of an existing point reuses
    /// that instance. Any other vertex becomes a new point. Existing points that no vertex matches
    /// are dropped.
    /// </summary>
    public bool TryUpdateEntity(EntityType entity, CalleViaImport context,
        out IReadOnlyList<LogEntry> errors)
    {
        if (entity is not PointGeometryType)
        {
            errors = [new LogEntry(LogSeverities.Error, "Enitität " + GroupName + " passt nicht")];
            return false;
        }

        // Each distinct instance is keyed by the GUID of its original reference object when
        // GetOriginal returns one, and by its own GUID otherwise. When several instances share a
        // key, the first one is kept.
        var dict = originalPointList
            .Distinct(ReferenceEquality<CommonDataNamedPoint>.Default)
            .GroupBy(v =>
                v.GetOriginal() is InterfaceReferenceGUID p ? p.GetID().GetGUID() : v.IF_GetGuid())
            .ToDictionary(g => g.Key, g => g.First());
        var logs = new List<LogEntry>();

        var point = (PointGeometryType)entity;
        // An empty import clears a non-empty group and returns true with a warning but no redraw.
        // An empty import into an empty group falls through, redraws and returns no log entries.
        if (point.Vertices.Count == 0)
        {
            if (originalPointList.Count > 0)
            {
                logs.Add(new LogEntry(LogSeverities.Warning, "Punktgruppe " + GroupName + " wurde gelöscht.",
                    entity));
                errors = logs.AsReadOnly();
                originalPointList.Clear();
                return true;
            }
        }
        
        originalPointList.Clear();
        foreach (VertexType vertex in point.Vertices.Select(context.GetVertex))
        {
            CommonDataNamedPoint pt = null;
            Guid id = Guid.Empty;
            bool hasGuid = vertex is IIdAttributes && Guid.TryParse((vertex as IIdAttributes).UId, out id);

            bool hasSharedPoint = hasGuid && dict.TryGetValue(id, out pt);

            string name = vertex is INameAttributes attr ? attr.Name : null;
            valtenia.VectorGeometry.Point vertexCoordinates = context.GetCoordinates(vertex);

            if (hasSharedPoint)
            {
                pt.SetCoord3D(vertexCoordinates);
                // A vertex without a name keeps the existing name.
                pt.Name = name ?? pt.Name;
                originalPointList.Add(pt);
            }
            else
            {
                var newPoint = new CommonDataNamedPoint((InterfacePointBase)vertexCoordinates) { Name = name ?? "" };
                if (hasGuid)
                {
                    // When the UId parsed, the new point takes that GUID, so a later import can
                    // match it and reuse it.
                    newPoint.GetID().SetGUID(id);
                }

                originalPointList.Add(newPoint);
            }
        }

        GetDrawDataBuffer().Redraw();

        errors = logs.AsReadOnly();
        return true;
    }

    /// <summary>
    /// Copies coordinates from every shared vertex whose GUID matches a point, and returns true if
    /// any point was updated. It never reports errors. Moving a tracked point this way changes its
    /// hash in the edit map.
    /// </summary>
    public bool TryUpdateSharedVertices(CalleViaImport context, out IReadOnlyList<LogEntry> errors)
    {
        errors = Array.Empty<LogEntry>();
        var changed = false;
        foreach (CommonDataNamedPoint point in originalPointList)
        {
            if (context.SharedVertices.TryGetValue(point.IF_GetGuid(), out IdVertexType v))
            {
                point.SetCoord(v.X, v.Y, v.Z);
                changed = true;
            }
        }

        return changed;
    }


    /// <summary>
    /// Does the same as FindPoint, but measures distance in 2D only.
    /// </summary>
    public override CommonDataNamedPoint FindPoint2D(InterfacePointBase other)
    {
        CommonDataNamedPoint erg = null;
        double mindist = 0.0001;
        double dist;
        for (int i = 0; i < originalPointList.Count; i++)
        {
            CommonDataNamedPoint p = originalPointList[i];
            dist = GeometrieManager.GeoTool.Get().PointDistance(other, p);
            if (dist < mindist)
            {
                mindist = dist;
                erg = p;
            }
        }

        return erg;
    }

    public override CommonDataNamedPoint FindPointByName(string name)
    {
        for (int i = 0; i < originalPointList.Count; i++)
        {
            if (originalPointList[i].Name.Trim() == name.Trim())
            {
                return originalPointList[i];
            }
        }

        return null;
    }

    public override List<CommonDataNamedPoint> GetValidPointlist()
    {
        List<CommonDataNamedPoint> erg = null;

        if (!IsFiltered)
        {
            erg = originalPointList;
        }
        else
        {
            erg = filteredPointList;
        }

        return erg;
    }

    /// <summary>
    /// The list always includes the "Ohne Code" entry, followed by each distinct non-empty code
    /// from the valid point list.
    /// </summary>
    public List<string> GetPointCodes()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        CommonDataNamedPoint point = null;
        dict.Add("Ohne Code", "Ohne Code");
        for (int i = 0; i < GetPointCount(); i++)
        {
            point = GetPointAt(i);
            if (point.Code.Length > 0)
            {
                if (!dict.ContainsKey(point.Code))
                {
                    dict.Add(point.Code, point.Code);
                }
            }
        }

        return dict.Values.ToList();
    }

    /// <summary>
    /// Scans originalPointList for an exact code match. When no point matches, it returns false and
    /// leaves minz at double.MaxValue and maxz at double.MinValue. For Z values 12.5 and 10.0, it
    /// returns 10.0 and 12.5.
    /// </summary>
    public bool GetHeightRangeByCode(string pointcode, out double minz, out double maxz)
    {
        bool erg = false;
        minz = double.MaxValue;
        maxz = double.MinValue;
        CommonDataNamedPoint point = null;
        for (int i = 0; i < originalPointList.Count; i++)
        {
            point = originalPointList[i];
            if (point.Code == pointcode)
            {
                minz = Math.Min(minz, point.Z);
                maxz = Math.Max(maxz, point.Z);
                erg = true;
            }
        }

        return erg;
    }

    /// <summary>
    /// Each transfer tool writes its changed data into this group, in list order.
    /// </summary>
    public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
    {
        if (transferTools.Count == 0)
        {
            return;
        }

        transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
    }

    /// <summary>
    /// Returns the points in originalPointList that implement IGlobalChangeable.
    /// </summary>
    public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
    {
        return originalPointList.OfType<IGlobalChangeable>().ToList();
    }
    
}
