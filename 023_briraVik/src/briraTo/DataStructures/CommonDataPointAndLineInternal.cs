using System.Collections.Generic;

using solsaBex;
using caldero;
using torvaRel;
using ralvelin;


namespace briraTo.DataStructures
{
  /// <summary>
  /// Holds the surveyed points, lines and terrain models of one set, and feeds points and lines
  /// into the terrain model whose key they name.
  /// </summary>
  public class CommonDataPointAndLineInternal : SerializationInterface
  {
    #region Constructors
    public CommonDataPointAndLineInternal()
		{
			this.pointAndLinePoints = new List<PointAndLinePoint>();
			this.pointAndLineLines = new List<PointAndLineLine>();
      this.pointAndLineDGMs = new List<PointAndLineDGM>();
		}
		#endregion

		#region Properties
		public List<PointAndLinePoint> pointAndLinePoints
		{
			get;
			set;
		}
		public List<PointAndLineLine> pointAndLineLines
		{
			get;
			set;
    }
    public List<PointAndLineDGM> pointAndLineDGMs
    {
      get;
      set;
    }

    #endregion
    #region Serialization

    /// <summary>
    /// Diese Funktion ist zwingend erforderlich, soll aber nur in sehr wenigen Spezialfällen manuell ergänzt werden!
    /// Mit ihrer Hilfe werden alle Daten dieses Objektes in den internen Zwischenspeicher geschrieben.
    /// Soll von diesem Objekt abgeleitet werden und die Ableitung weitere Daten enthalten, so ist diese Funktion zwingend zu überschreiben.
    /// Die überschriebene Funktion muss dabei als erste Anweisung die gleichfalls überschriebene Funktion der direkten Vorgängerklasse aufrufen!
    /// </summary>
    /// <param name="cb">das zu nutzende Callback für internen Zwischenspeicher</param>
    public virtual void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				// Points, lines and terrain models are stored in this fixed order; reading depends
				// on the same order.
				cb.AddGenericObjectList(this.pointAndLinePoints);
        cb.AddGenericObjectList(this.pointAndLineLines);
        cb.AddGenericObjectList(this.pointAndLineDGMs);
      }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Points and line edges must be in each terrain model before triangulation runs, hence this
    /// sequence.
    /// </summary>
    public void FillDataIntoDGMsAndPerformTriangulation()
    {
      addPointsToDGMs(pointAndLinePoints);
      addLinesToDGMs(pointAndLineLines);
      PerformDGMTriangulation();
    }

    internal void addPointsToDGMs(List<PointAndLinePoint> pointAndLinePoints)
    {
      foreach (PointAndLinePoint p in pointAndLinePoints)
      {
        foreach (PointAndLineDGM dgm in pointAndLineDGMs)
        {
          // A point joins every terrain model with a matching key; with duplicate keys it is added
          // to each of them, with no match to none.
          if (p.keyOfDedicatedDGM == dgm.keyInt)
          {
            var value = p.updateNamedPointAboutPoint();
            dgm.internaldgm.IF_AddPointWithCheck(value);
          }
        }
      }
    }

    internal void addLinesToDGMs(List<PointAndLineLine> pointAndLineLines)
    {
      foreach (PointAndLineLine l in pointAndLineLines)
      {
        foreach (PointAndLineDGM dgm in pointAndLineDGMs)
        {
          if (l.keyOfDedicatedDGM == dgm.keyInt)
          {
            var value = l.updateNamedLineFromPointList();
            // Starts at 1 to pair each vertex with its predecessor; a line with n vertices gives
            // n-1 edges, e.g. 4 vertices give 3 edges, and a line with fewer than 2 vertices adds
            // nothing.
            for (int i = 1; i < value.VertexList.Count; i++)
            {
              dgm.internaldgm.IF_AddEdgeWithPointControl(value.VertexList[i-1], value.VertexList[i]);
            }
          }
        }
      }
    }

    internal void PerformDGMTriangulation()
    {
      foreach (PointAndLineDGM dgm in pointAndLineDGMs)
      {
        dgm.internaldgm.IF_PerformTriangulation();
      }
    }
    #endregion
  }
}
