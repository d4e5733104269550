/*
 * Indexes 2D points for radius searches by sorting each entry into equal-width segments along the
 * X axis and, separately, along the Y axis, spanning the data's extents. Entries live in a flat
 * list. They are either bucketed as they are added, after InitByExtents has sized the axes, or
 * collected first so that BuildDataByObjectlist can derive extents and segment counts from them
 * and bucket the valid ones. A point query takes the candidates within the distance from the Y
 * buckets near the point and keeps those also found in the nearby X buckets. It widens that window
 * until it finds something or the window covers the distance.
 */
using valtenia.VectorGeometry;
using System.Collections.Generic;
using mitaZo;
using solsaBex;
using solvino.garvotor_taskManager;
namespace GeometrieManager {
  public class GeoSearchTool2D : TriangulationCalculationContextEmbeddedTool {
    /// <summary>
    /// Bounds of the indexed area; while the check flag is on, queries outside them are rejected.
    /// </summary>
    public GeoExtents MaxExtents { get; } = new GeoExtents();
    List<GeoSearchTool2DObjectEntry> _objectList = new List<GeoSearchTool2DObjectEntry>();
    bool _checkPointAtMaxExtents = true;
    
    GeoSearchTool2DAxis _axisX = new GeoSearchTool2DAxis();
    GeoSearchTool2DAxis _axisY = new GeoSearchTool2DAxis();
    /// <summary>
    /// Upper limit for buckets per axis; BuildDataByObjectlist uses fewer when there are fewer
    /// valid entries.
    /// </summary>
    int _axisSegments = 2000;
    public GeoSearchTool2D() {
    }
    public GeoSearchTool2D(int seg) {
      _axisSegments = seg;
    }
    public IReadOnlyList<GeoSearchTool2DObjectEntry> ObjectList {
      get { return _objectList.AsReadOnly(); }
    }

    //Die anderen RTree sind extra schon aufgebaut, daher dürfen da noch keine Punkte aus dem MaxExtents rauslaufen
    public void SetCheckPointAtMaxExtentsOFF() {
      _checkPointAtMaxExtents = false;
    }
    public override void IF_AddVertex(Point point) {
      AddObject(point, point.X, point.Y);
    }
    public override void IF_ChangeVertex(Point point) {
      // The old bucket is not known, so removal scans every segment before the point is bucketed
      // again under its current coordinates.
      IF_RemoveVertex(point);
      IF_AddVertex(point);
    }
    public override void IF_RemoveVertex(Point point) {
      // Walks backwards so RemoveAt does not skip the following item, and removes every entry
      // holding this exact point instance from the list and from both axes.
      for (int i = _objectList.Count - 1; i >= 0; i--) {
        GeoSearchTool2DObjectEntry item = _objectList[i];
        if (item.Object == (object)point) {

          _axisX.RemoveObjectEntry(item);
          _axisY.RemoveObjectEntry(item);
          _objectList.RemoveAt(i);
        }
      }
    }

    /// <summary>
    /// Adds to the list without bucketing, so searches find the entry only after
    /// BuildDataByObjectlist.
    /// </summary>
    public void AddObjectToListOnly(object addobj, double xcoord, double ycoord) {
      GeoSearchTool2DObjectEntry entry = new GeoSearchTool2DObjectEntry();
      entry.Object = addobj;
      entry.ObjectType = GeoSearchTool2DObjectEntry.ObjectTypeDef.PointObject;
      entry.CoordX = xcoord;
      entry.CoordY = ycoord;
      _objectList.Add(entry);
    }
    public void AddObject(object addobj, double xcoord, double ycoord) {
      GeoSearchTool2DObjectEntry entry = new GeoSearchTool2DObjectEntry();
      entry.Object = addobj;
      entry.ObjectType = GeoSearchTool2DObjectEntry.ObjectTypeDef.PointObject;
      entry.CoordX = xcoord;
      entry.CoordY = ycoord;
      _objectList.Add(entry);
      // Needs the axes already built by InitByExtents or BuildDataByObjectlist, since bucketing
      // indexes into Segments.
      _axisX.AddObjectByCoord(entry, entry.CoordX);
      _axisY.AddObjectByCoord(entry, entry.CoordY);
    }
    public void AddOnlyEmptyObject(double xcoord, double ycoord) {
      GeoSearchTool2DObjectEntry entry = new GeoSearchTool2DObjectEntry();
      // The entry is its own payload, so searches return the entry itself.
      entry.Object = entry;
      entry.ObjectType = GeoSearchTool2DObjectEntry.ObjectTypeDef.PointObject;
      entry.CoordX = xcoord;
      entry.CoordY = ycoord;
      _objectList.Add(entry);
    }
    public void Init() {
      // Only the list is cleared; entries already in the axis buckets stay there until the axes
      // are rebuilt.
      _objectList.Clear();
    }
    public void InitByExtents(GeoExtents ext) {
      MaxExtents.Set(ext);
      // Pads the extents by 5 so points on or near the border still pass the inside check, then
      // splits each axis into the full segment count.
      MaxExtents.ExtendByOffset(5);
      _axisX.BuildData(MaxExtents.MinPoint.X, MaxExtents.MaxPoint.X, _axisSegments);
      _axisY.BuildData(MaxExtents.MinPoint.Y, MaxExtents.MaxPoint.Y, _axisSegments);
    }
    public void BuildDataByObjectlist() {
      int count = 0;
      MaxExtents.Init();
      //Extents aufbauen
      foreach (GeoSearchTool2DObjectEntry item in _objectList) {
        // CheckIsValid also stores the IsValid flag that the second loop reads, so entries near
        // the origin are left out of both the extents and the buckets.
        if (item.CheckIsValid()) {
          bool sizeChanged = MaxExtents.ExtendByCoord(item.CoordX, item.CoordY);
          count++;
        }
      }
      MaxExtents.ExtendByOffset(1);
      int segCount = _axisSegments;
      // Example: 150 valid entries with the default 2000 gives 150 segments per axis, about one
      // entry per segment if they are spread evenly.
      if (count < _axisSegments) {
        segCount = count;
      }
      _axisX.BuildData(MaxExtents.MinPoint.X, MaxExtents.MaxPoint.X, segCount);
      _axisY.BuildData(MaxExtents.MinPoint.Y, MaxExtents.MaxPoint.Y, segCount);
      foreach (GeoSearchTool2DObjectEntry item in _objectList) {
        if (item.IsValid) {
          _axisX.AddObjectByCoord(item, item.CoordX);
          _axisY.AddObjectByCoord(item, item.CoordY);
        }
      }
    }
    
    public void BuildDataByObjectlist(ITaskIsCancelledOrRestarted checkIsCancelled) {
      int count = 0;
      MaxExtents.Init();
      //Extents aufbauen
      foreach (GeoSearchTool2DObjectEntry item in _objectList) {
        // A cancel returns at once and can leave the extents or the axes only partly rebuilt.
        if (checkIsCancelled.IsCancelledOrRestarted) { return; }
        if (item.CheckIsValid()) {
          MaxExtents.ExtendByCoord(item.CoordX, item.CoordY);
          count++;
        }
      }
      MaxExtents.ExtendByOffset(1);
      int segCount = _axisSegments;
      if (count < _axisSegments) {
        segCount = count;
      }
      _axisX.BuildData(MaxExtents.MinPoint.X, MaxExtents.MaxPoint.X, segCount);
      _axisY.BuildData(MaxExtents.MinPoint.Y, MaxExtents.MaxPoint.Y, segCount);
      foreach (GeoSearchTool2DObjectEntry item in _objectList) {
        if (checkIsCancelled.IsCancelledOrRestarted) { return; }
        if (item.IsValid) {
          _axisX.AddObjectByCoord(item, item.CoordX);
          _axisY.AddObjectByCoord(item, item.CoordY);
        }
      }
    }
    
    /// <summary>
    /// Fills objectlist with the payloads of entries closer than maxdist and returns true if any
    /// were found. A point outside the extents either throws or clears the list and returns false,
    /// depending on throwException.
    /// </summary>
    public bool GetObjectsByPoint(double searchx, double searchy, double maxdist, ref List<object> objectlist, bool throwException = true) {
      if (_checkPointAtMaxExtents) {
        if (!MaxExtents.CheckInside(searchx, searchy)) {
          if (throwException) {
            throw new System.InvalidOperationException("coords not inside extents!, this will not work");
          }
          objectlist.Clear();
          return false;
        }
      }
      bool retval = false;
      int index, indexMinY, indexMaxY, indexMinX, indexMaxX;
      GeoTool geo = GeoTool.Get();
      int _addGeoSearchIndicesCount = 1;
      // Number of segments per side needed to span maxdist on the finer axis. Example: maxdist 10
      // with segment lengths 2 and 5 gives max(5, 2) + 1 = 6.
      int addLimiter = (int)System.Math.Max(maxdist / (_axisX.AxisSegmentLen), maxdist / (_axisY.AxisSegmentLen)) + 1;

      bool finished = false;
      bool addGeoSearchIndices = false;

      // Each pass rebuilds the list from scratch. It ends with one final pass, run either after
      // candidates first appear (with the window widened once more) or after the window reaches
      // addLimiter with nothing found.
      while (!finished) {
        objectlist.Clear();
        if (_axisX.GetSegmentIndicesBySingleValue(searchx, _addGeoSearchIndicesCount, out index, out indexMinX, out indexMaxX)) {
          if (_axisY.GetSegmentIndicesBySingleValue(searchy, _addGeoSearchIndicesCount, out index, out indexMinY, out indexMaxY)) {
            
            // Collects entries from the Y window that already lie within maxdist, keyed by
            // reference.
            Dictionary<object, GeoSearchTool2DObjectEntry> hashObjectEntries = new Dictionary<object, GeoSearchTool2DObjectEntry>(new ReferenceEqualityComparer<object>());
            for (int i = indexMinY; i <= indexMaxY; i++) {
              GeoSearchTool2DAxisEntry axisEntry = _axisY.Segments[i];
              if (axisEntry != null) {
                foreach (GeoSearchTool2DObjectEntry entryY in axisEntry.ObjectHashtable.Values) {
                  if (geo.CoordDistance2D(entryY.CoordX, entryY.CoordY, searchx, searchy) < maxdist) {
                    if (!hashObjectEntries.ContainsKey(entryY)) {
                      hashObjectEntries.Add(entryY, entryY);
                    }
                  }
                }
              }
            }
            // Keeps only those candidates that also sit in the X window, so the result lies in the
            // square of buckets around the point.
            Dictionary<object, GeoSearchTool2DObjectEntry> combinedObjectEntries = new Dictionary<object, GeoSearchTool2DObjectEntry>(new ReferenceEqualityComparer<object>());
            for (int i = indexMinX; i <= indexMaxX; i++) {
              GeoSearchTool2DAxisEntry axisEntry = _axisX.Segments[i];
              if (axisEntry != null) {
                foreach (GeoSearchTool2DObjectEntry entryX in axisEntry.ObjectHashtable.Values) {
                  if (hashObjectEntries.ContainsKey(entryX)) {
                    if (!combinedObjectEntries.ContainsKey(entryX)) {
                      combinedObjectEntries.Add(entryX, entryX);
                    }
                  }
                }
              }
            }
            // Final pass: filters by distance again and hands out the stored payload objects
            // rather than the entries.
            if (addGeoSearchIndices) {
              foreach (GeoSearchTool2DObjectEntry entryX in combinedObjectEntries.Values) {
                if (geo.CoordDistance2D(entryX.CoordX, entryX.CoordY, searchx, searchy) < maxdist) {
                  objectlist.Add(entryX.Object);
                  retval = true;
                }
              }
              finished = true;
            } else {
              if (combinedObjectEntries.Count > 0) {
                addGeoSearchIndices = true;
              }
              // Widens while below the limit or once candidates are found; at the limit with no
              // hits it only sets the flag, so the last pass reuses the same window.
              if ((_addGeoSearchIndicesCount < addLimiter) | (addGeoSearchIndices)) {
                _addGeoSearchIndicesCount++;
              } else {
                addGeoSearchIndices = true;
              }
            }
          }
        }
      }

      return retval;
    }



    /// <summary>
    /// Index record for one point: its coordinates, the caller's payload and a validity flag. It
    /// exposes the coordinates as a flat point with Z fixed at 0.
    /// </summary>
    public class GeoSearchTool2DObjectEntry : InterfacePointBase {
      public enum ObjectTypeDef { Undefined, PointObject, VolumeObject }
      public ObjectTypeDef ObjectType;
      public double CoordX;
      public double CoordY;
      public object Object;
      public bool IsValid = true;
      #region InterfacePointBase
      public double X {
        get { return CoordX; }
        set { CoordX = value; }
      }
      public double Y {
        get { return CoordY; }
        set { CoordY = value; }
      }
      public double Z {
        get { return 0; }
        // Writes to Z are ignored.
        set { }
      }
      public bool Is3D {
        get { return false; }
      }
      #endregion
      /// <summary>
      /// Marks an entry invalid when both coordinates are within 0.0001 of zero, e.g. (0.00005,
      /// -0.00002). It recomputes IsValid on every call.
      /// </summary>
      public bool CheckIsValid() {
        double min = 0.0001;
        IsValid = true;
        if ((System.Math.Abs(CoordX) < min) & (System.Math.Abs(CoordY) < min)) {
          IsValid = false;
        }
        return IsValid;
      }
    }

    //objekte: GeoSearchTool2DObjectEntry
    class GeoSearchTool2DAxisEntry {
      /// <summary>
      /// Reference-keyed, so two entries with equal coordinates still occupy separate slots.
      /// </summary>
      public Dictionary<object, GeoSearchTool2DObjectEntry> ObjectHashtable = new Dictionary<object, GeoSearchTool2DObjectEntry>(new ReferenceEqualityComparer<object>());
    }
    class GeoSearchTool2DAxis {
      public GeoSearchTool2DAxisEntry[] Segments;

      public double AxisMinimum;
      public double AxisMaximum;
      public double AxisSegmentLen;

      public void BuildData(double min, double max, int segmentcount) {
        AxisMinimum = min;
        AxisMaximum = max;
        // Example: min 0, max 100 and 200 segments give a segment length of 0.5.
        AxisSegmentLen = System.Math.Abs(AxisMaximum - AxisMinimum) / segmentcount;
        Segments = new GeoSearchTool2DAxisEntry[segmentcount];
      }
      public int GetSegmentIndex(double coordvalue) {
        // Coordinates outside the axis range are clamped into the first or last segment. Example:
        // with min 0 and length 0.5, the value 3.2 maps to index 6.
        int index = (int)((coordvalue - AxisMinimum) / AxisSegmentLen);
        if (index < 0) {
          index = 0;
        } else if (index >= Segments.Length) {
          index = Segments.Length - 1;
        }
        return index;
      }

      /// <summary>
      /// Returns the bucket of value plus indexaddition neighbours on each side, clipped to the
      /// array. It always reports true.
      /// </summary>
      public bool GetSegmentIndicesBySingleValue(double value, int indexaddition, out int retindex, out int retindexmin, out int retindexmax) {
        retindex = this.GetSegmentIndex(value);
        retindexmin = retindex - indexaddition;
        if (retindexmin < 0) {
          retindexmin = 0;
        }
        retindexmax = retindex + indexaddition;
        if (retindexmax >= Segments.Length) {
          retindexmax = Segments.Length - 1;
        }
        return true;
      }

      /// <summary>
      /// Segments are created lazily, so empty buckets stay null and searches skip them.
      /// </summary>
      public GeoSearchTool2DAxisEntry GetOrCreateSegment(int index) {
        if (Segments[index] == null) {
          Segments[index] = new GeoSearchTool2DAxisEntry();
        }
        return Segments[index];
      }

      public void AddObjectByCoord(GeoSearchTool2DObjectEntry entry, double value) {
        int index = GetSegmentIndex(value);
        GeoSearchTool2DAxisEntry seg = GetOrCreateSegment(index);
        if (!seg.ObjectHashtable.ContainsKey(entry)) {
          seg.ObjectHashtable.Add(entry, entry);
        }
      }

      /// <summary>
      /// Checks every segment because the entry's bucket is not recorded; the cost grows with the
      /// segment count.
      /// </summary>
      public void RemoveObjectEntry(GeoSearchTool2DObjectEntry entry) {
        foreach (GeoSearchTool2DAxisEntry seg in Segments) {
          if (seg != null && seg.ObjectHashtable.ContainsKey(entry)) {
            seg.ObjectHashtable.Remove(entry);
          }
        }
      }
    }
  }
}
