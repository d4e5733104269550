namespace renreTra.DataStructures
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;
  using GeometrieManager;
  using static dalnoRix.EQPAxisTool;
  using renreTra.UserInterface;
  using caldero;

  /// <summary>
  /// This class represents the axis of a cloud. It is then used for a cut with stake method.
  /// </summary>
  public class Cloud_Axis : ICloudAxis, garvotor_drawableObject, garvotor_viewExtents, SerializationInterface
  {
    /// <summary>
    /// The internal list of points.
    /// </summary>
    private List<Stations> stataions = new List<Stations>();

    /// <summary>
    /// The internal axis structure.
    /// </summary>
    private EQPTAxisDef eqptAxis = new EQPTAxisDef();

    /// <summary>
    /// The name of this object.
    /// </summary>
    private string axisName = string.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="Cloud_Axis" /> class.
    /// </summary>
    public Cloud_Axis()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Cloud_Axis" /> class.
    /// </summary>
    /// <param name="stations">The internal list of stations.</param>
    /// <param name="eqptAxis">The internal axis structure.</param>
    internal Cloud_Axis(List<Stations> stations, EQPTAxisDef eqptAxis)
    {
      // Stations are kept sorted by station value from construction on, so index order matches
      // order along the axis. The list is ordered before the null check, so a null list fails
      // inside OrderBy rather than at the ArgumentNullException.
      this.stataions = this.ToOrderedStation(stations) ?? throw new ArgumentNullException(nameof(stations));
      this.eqptAxis = eqptAxis ?? throw new ArgumentNullException(nameof(eqptAxis));
    }

    /// <summary>
    /// Gets the internal axisDef object.
    /// </summary>
    public EQPTAxisDef Axis
    {
      get { return this.eqptAxis; }
    }

    /// <summary>
    /// Gets or sets the name of this cloud object.
    /// </summary>
    public string AxisName
    {
      get { return this.axisName; }
      set { this.axisName = value; }
    }

    /// <summary>
    /// Sets the viewExtents if possible for this instance.
    /// </summary>
    /// <param name="data">The zoomToObjectExtentsData to set the view extents.</param>
    /// <returns>True, was object supports this and View extents are set..</returns>
    public bool SetViewExtents(ZoomToObjectExtentsData data)
    {
      bool rc = false;
      // Every axis polyline vertex and both ends of every station line go into the extents; the
      // result is true if at least one point was added.
      foreach (var point in this.eqptAxis.AXIS.CreatePolyline().PL)
      {
        data.AddPointWCS(point);
        rc = true;
      }

      for (int i = 0; i < this.GetStationCount(); i++)
      {
        // Station lines are recalculated from the axis here, so the zoom covers the lines as they
        // are drawn, not as they were last stored.
        GeoLine line = this.GetStationLineAtIndex(i, true);
        data.AddPointWCS(line.GetStartpoint());
        data.AddPointWCS(line.GetEndpoint());
        rc = true;
      }

      return rc;
    }

    /// <summary>
    /// Ordered the stations by it's value.
    /// </summary>
    /// <param name="sl">The unordered list..</param>
    /// <returns>The ordered list.</returns>
    private List<Stations> ToOrderedStation(List<Stations> sl)
    {
      // OrderBy is a stable sort, so stations with equal values keep their input order. A new list
      // is returned and the caller's list is left untouched.
      return sl.OrderBy(s => s.stationValue).ToList();
    }

    /// <summary>
    /// Gets the readOnly station list.
    /// </summary>
    /// <returns>The read only station list.</returns>
    public IReadOnlyList<Stations> GetStations()
    {
      // The wrapper is read-only, but the Stations objects inside it are shared and can still be
      // changed.
      return this.stataions.AsReadOnly();
    }

    /// <summary>
    /// Gets the number of stations in this struct.
    /// </summary>
    /// <returns>The number.</returns>
    public int GetStationCount()
    {
      return this.stataions.Count;
    }

    /// <summary>
    /// Gets the station line at the given index.
    /// </summary>
    /// <param name="stationIndex">The index of the station. Not the calculated...Index.</param>
    /// <param name="recalculateFromAxis">Option to recalculate the station based on the axis.</param>
    /// <returns>The station line.</returns>
    public GeoLine GetStationLineAtIndex(int stationIndex, bool recalculateFromAxis = true)
    {
      // Only indices 0 to Count - 1 are valid; anything else, including any index on an empty
      // axis, throws.
      if (stationIndex < 0 || stationIndex >= this.stataions.Count)
      {
        throw new InvalidOperationException();
      }

      // Stations is a class, so the ref arguments below write the recalculated line and center
      // point straight back into the stored station.
      var station = this.stataions[stationIndex];

      if (recalculateFromAxis)
      {
        // When the axis is null or the calculation returns false, the line that was stored before
        // is returned unchanged.
        if (this.eqptAxis?.CreateLineAtStation(station.stationValue, station.abscissaValue, station.ordinateValue, ref station.stationLine, ref station.stationCenterPoint) == true)
        {
          ;
        }
      }

      return station.stationLine;
    }

    /// <summary>
    /// Defines the serialization data.
    /// </summary>
    /// <param name="cb">The callback.</param>
    public virtual void DefineSerializationData(SerializationCallback cb)
    {
      // Version 2 writes stations, axis and name. Version 1 has no axis name, so a version 1 load
      // leaves the name empty.
      cb.HandleVersion(2);
      if (cb.SerializationVersion == 2)
      {
        cb.AddGenericObjectList(this.stataions);
        cb.AddObject(this.eqptAxis);
        cb.AddString(ref this.axisName);
      }
      else if (cb.SerializationVersion == 1)
      {
        // A version 1 station has no station value, so it is read as zero.
        cb.AddGenericObjectList(this.stataions);

        // Was edited in this format 1 and never be saved in V2 so we just ignore the load from this.
        SerializationInterface val = cb.AddObject(this.eqptAxis);
      }

      // After a read, the axis geometry is rebuilt from its definition; drawing and the station
      // lines depend on it.
      if (cb.IsReadMode())
      {
        this.eqptAxis.CreateGeomByDef();
      }
    }

    /// <summary>
    /// Draws the axis and its station lines.
    /// </summary>
    /// <param name="canvas">The canvas to draw on.</param>
    public void drawObject(garvotor_drawingCanvas canvas)
    {
      var axisLine = new torvaRel.CommonDataNamedLine();
      axisLine.CreateByConnectedCurve(this.Axis.AXIS);
      // The axis and all station lines are drawn in the same color.
      CloudLine axisCloudLine = new CloudLine(axisLine, Color.Cyan);
      axisCloudLine.drawObject(canvas);

      for (int i = 0; i < this.GetStationCount(); i++)
      {
        // Each draw recalculates and overwrites every stored station line.
        GeoLine line = this.GetStationLineAtIndex(i, true);
        var stationLine = new torvaRel.CommonDataNamedLine();
        GeoPoint start = line.GetStartpoint();
        GeoPoint end = line.GetEndpoint();
        stationLine.AddVertex(start.X, start.Y, start.Z);
        stationLine.AddVertex(end.X, end.Y, end.Z);
        CloudLine stationCloudLine = new CloudLine(stationLine, Color.Cyan);
        stationCloudLine.drawObject(canvas);
      }
    }

    /// <summary>
    /// Returns the name of the axis.
    /// </summary>
    /// <returns>The axis name.</returns>
    public override string ToString()
    {
      return this.axisName;
    }

    #region stationSerialization

    /// <summary>
    /// The station structure to serialize and calculate.
    /// </summary>
    public class Stations : SerializationInterface
    {
      /// <summary>
      /// The station to abscissa ordinated line.
      /// </summary>
      internal GeoLine stationLine = new GeoLine();

      /// <summary>
      /// The project point Or the station line center point.
      /// </summary>
      internal GeoPoint stationCenterPoint = new GeoPoint();

      /// <summary>
      /// The source interface this was created fo.
      /// </summary>
      internal solsaBex.InterfacePointBase interfacePointSource;

      /// <summary>
      /// The abscissa value.
      /// </summary>
      internal double abscissaValue;

      /// <summary>
      /// The ordinate value.
      /// </summary>
      internal double ordinateValue;

      /// <summary>
      /// The station value.
      /// </summary>
      internal double stationValue;

      /// <summary>
      /// Initializes a new instance of the <see cref="Stations" /> class.
      /// </summary>
      public Stations()
      {
      }

      /// <summary>
      /// Gets the station value (m).
      /// </summary>
      /// <returns>The value of the station.</returns>
      public double GetStationValue()
      {
        return this.stationValue;
      }

      /// <summary>
      /// The serialization interface.
      /// </summary>
      /// <param name="cb">The callback.</param>
      public virtual void DefineSerializationData(SerializationCallback cb)
      {
        cb.HandleVersion(2);
        if (cb.SerializationVersion == 2)
        {
          // The source point is nullable and is cast back to InterfacePointBase, so a stored
          // object of any other type fails the cast.
          this.interfacePointSource = (solsaBex.InterfacePointBase)cb.AddObjectNullable(this.interfacePointSource as SerializationInterface);
          cb.AddDouble(ref this.abscissaValue);
          cb.AddDouble(ref this.ordinateValue);
          cb.AddDouble(ref this.stationValue);
        }
        else if (cb.SerializationVersion == 1)
        {
          // Version 1 data has no station value, so after a load it stays at zero until set.
          this.interfacePointSource = (solsaBex.InterfacePointBase)cb.AddObjectNullable(this.interfacePointSource as SerializationInterface);
          cb.AddDouble(ref this.abscissaValue);
          cb.AddDouble(ref this.ordinateValue);
        }
      }
    }
    #endregion
  }
}
