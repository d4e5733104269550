/*
 * Gives the triangulation points of several horizons names so that points at the same 3D position
 * in different horizons share one name. Callers add working horizons with AddHorizon and reference
 * horizons with AddOriginalHorizon, then call PerformCorrectionStandard. That builds point entries
 * from each horizon's used triangles, links points within Tolerance3D across every pair of working
 * horizons, and renames: points matching a reference point take its name, the rest get consecutive
 * names P1, P2 and so on. The counter fields are shared by all horizons during one renaming pass.
 */
using valtenia.VectorGeometry;
using solsaBex;
using bridaVik.DataStructures;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace bridaVik.Tools
{
  public class ToolClassPointControl
  {
    public List<HorizonData> horizonList = new List<HorizonData>();
    public List<HorizonData> originalhorizonList = new List<HorizonData>();
    
    private int currentPointNumber;
    
    private string currentPointName = string.Empty;

    public ToolClassPointControl()
    { }

    public void PerformCorrectionStandard()
    {
      foreach (HorizonData data in horizonList)
        data.CreatePointData();

      foreach (HorizonData data in originalhorizonList)
        data.CreatePointData();

      // Visits each unordered pair once, e.g. for three horizons (0,1), (0,2), (1,2);
      // FindPointConnections links both directions, so the reverse pair is not needed.
      for (int i = 0; i < horizonList.Count; i++)
      {
        for (int k = i + 1; k < horizonList.Count; k++)
        {
          horizonList[i].FindPointConnections(horizonList[k]);
        }
      }

      this.RenamePointsComplete();
    }

    public void AddHorizon(dgmHorizon dgm)
    {
      HorizonData data = new HorizonData();
      data.horizon = dgm;

      horizonList.Add(data);
    }

    public void AddOriginalHorizon(dgmHorizon dgm)
    {
      HorizonData data = new HorizonData();
      data.horizon = dgm;

      originalhorizonList.Add(data);
    }

    private void StartSetPointNames()
    {
      // Reset to 1 so every renaming pass starts again at "P1".
      currentPointNumber = 1;

      CreatePointName();
    }

    private void IncreaseCurrentPointName()
    {
      currentPointNumber++;

      CreatePointName();
    }

    private void CreatePointName()
    {
      currentPointName = "P" + currentPointNumber.ToString();
    }

    public void RenamePointsComplete()
    {
      this.StartSetPointNames();

      foreach (HorizonData data in horizonList)
      { 
        data.RenamePointsComplete(this);
      }
    }

    public class HorizonData
    {
      public dgmHorizon horizon;
      public ReadOnlyCollection<Triangle> triangleList;
      public PointControlClass pointdata = new PointControlClass();

      public HorizonData()
      { }

      public void FindPointConnections(HorizonData other)
      {
        pointdata.FindPointConnections(other.pointdata);
      }

      public void CreatePointData()
      {
        pointdata.Clear();

        // Only used triangles contribute; a vertex shared by several triangles is keyed by its
        // object reference, so it gets a single entry.
        triangleList = ((TriangulationContainer)horizon.InternalTriangulation).GetUsedTriangleList();

        foreach (Triangle tri in triangleList)
        {
          pointdata.AddPoint(tri.Vertex1, (TriangulationPoint)tri.Vertex1);
          pointdata.AddPoint(tri.Vertex2, (TriangulationPoint)tri.Vertex2);
          pointdata.AddPoint(tri.Vertex3, (TriangulationPoint)tri.Vertex3);
        }
      }

      /// <summary>
      /// For each own point, every reference horizon is searched; when several match, the last
      /// matching reference horizon's name wins because each match overwrites the name, including
      /// on connected points.
      /// </summary>
      public void SetOwnOriginalPointnames(ToolClassPointControl tool)
      {
        foreach (PointControlClass.PointEntry entry in pointdata.GetPointList())
        {
          foreach (HorizonData data in tool.originalhorizonList)
          {
            PointControlClass.PointEntry backingObject = data.pointdata.FindPoint3D(entry);

            if (null != backingObject)
            {
              entry.SetAllPointNames(backingObject.OriginalPoint.Name);
            }
          }
        }
      }

      public void RenamePointsComplete(ToolClassPointControl tool)
      {
        this.SetOwnOriginalPointnames(tool);

        foreach (PointControlClass.PointEntry entry in pointdata.GetPointList())
        {
          // Points still without a name get the current counter name, which SetAllPointNames also
          // writes to their connected points; e.g. a point named P1 on the first horizon names its
          // linked point on the second horizon P1 too, so that point is skipped there and no
          // second number is used.
          if (entry.OriginalPoint.Name.Length < 1)
          {
            entry.SetAllPointNames(tool.currentPointName);

            tool.IncreaseCurrentPointName();
          }
        }
      }
    }
    
    public class PointControlClass
    {
      public class PointEntry
      {
        public TriangulationPoint OriginalPoint;      ///< backreference to the original point in the triangulation list
        public List<PointEntry> ConnectedPoints = new List<PointEntry>();

        public PointEntry(TriangulationPoint or)
        {
          OriginalPoint = or;
        }

        /// <summary>
        /// Static, so one tolerance applies to every entry in every horizon; it is the bound for
        /// both IsEqual3D and FindPoint3D.
        /// </summary>
        public static double Tolerance3D = 1e-5;

        /// <summary>
        /// Renaming reaches only the direct connections; connections of connected points are not
        /// followed.
        /// </summary>
        public void SetAllPointNames(string name)
        {
          this.SetOwnPointname(name);

          foreach (PointEntry ent in ConnectedPoints)
            ent.SetOwnPointname(name);
        }

        public void AddConnection(PointEntry other)
        {
          // PointEntry does not override Equals, so Contains checks references and a link is
          // stored at most once.
          if (!ConnectedPoints.Contains(other))
          {
            ConnectedPoints.Add(other);
          }
        }

        public void SetOwnPointname(string name)
        {
          OriginalPoint.Name = name;
        }

        /// <summary>
        /// calculate the 3d distance between the search point and this point
        /// </summary>
        /// <param name="other">the search point</param>
        /// <returns>3d distance</returns>
        public double GetDistance3D(InterfacePointBase other)
        {
          return GeometrieManager.GeoTool.Get().PointDistance3D(OriginalPoint, other);
        }

        /// <summary>
        /// compare with another 3d point in 3d space
        /// </summary>
        /// <param name="other">the search point</param>
        /// <returns>TRUE if this point is exactly the searched one</returns>
        public bool IsEqual3D(InterfacePointBase other)
        {
          return GeometrieManager.GeoTool.Get().PointDistance3D(OriginalPoint, other) < Tolerance3D;
        }
      }

      /// <summary>
      /// Hashes and compares by object reference only, so two distinct Point objects with identical
      /// coordinates stay separate keys even if Point defines value equality.
      /// </summary>
      public class IdentityEqualityComparer<T> : IEqualityComparer<T> where T : class
      {
        public int GetHashCode(T value)
        {
          return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(value);
        }

        public bool Equals(T left, T right)
        {
          return (Object)left == (Object)right;
        }
      }

      private Dictionary<Point, PointEntry> identityDictionary = new Dictionary<Point, PointEntry>(new IdentityEqualityComparer<Point>());

      public PointControlClass()
      { }

      public void Clear()
      { 
        identityDictionary.Clear();
      }

      /// <summary>
      /// Returns a new list built from the dictionary values, so later additions or a Clear do not
      /// change a list already handed out.
      /// </summary>
      public List<PointEntry> GetPointList()
      { 
        return identityDictionary.Values.ToList();
      }

      /// <summary>
      /// Callers pass the same vertex as key and as value; null in either throws R.T2908, and a key
      /// already mapped to a different TriangulationPoint throws R.T2909, while repeating the same
      /// pair is ignored.
      /// </summary>
      public void AddPoint(Point pointkey, TriangulationPoint pointadd)
      {
        if (null == pointkey || null == (Point)pointadd)
          throw new System.InvalidOperationException(R.T2908);
        if (!identityDictionary.ContainsKey(pointkey))
          identityDictionary.Add(pointkey, new PointEntry(pointadd));
        else
        {
          if (!ReferenceEquals(identityDictionary[pointkey].OriginalPoint, pointadd))
            throw new System.InvalidOperationException(R.T2909);
        }
      }
      
      /// <summary>
      /// For each own point the nearest point in the other horizon within tolerance is linked in
      /// both directions; points with no match stay unlinked.
      /// </summary>
      public void FindPointConnections(PointControlClass other)
      {
        foreach (PointEntry entry in identityDictionary.Values)
        {
          PointEntry backingObject = other.FindPoint3D(entry);

          if (null != backingObject)
          {
            entry.AddConnection(backingObject);
            backingObject.AddConnection(entry);
          }
        }
      }

      /// <summary>
      /// find a triangulation point by comparing its 3D-Values
      /// </summary>
      /// <param name="other">the search point</param>
      /// <returns>the found point</returns>
      public PointControlClass.PointEntry FindPoint3D(PointControlClass.PointEntry other)
      {
        PointControlClass.PointEntry entry = null;

        // Starting from the tolerance means only points strictly closer than Tolerance3D qualify;
        // e.g. with distances 2e-6 and 8e-6 the 2e-6 entry is returned, and with none below 1e-5
        // the result is null.
        double currentbest = PointControlClass.PointEntry.Tolerance3D;
        double distance;

        foreach (PointControlClass.PointEntry e in identityDictionary.Values)
        {
          distance = e.GetDistance3D(other.OriginalPoint);

          if (distance < currentbest)
          {
            currentbest = distance;
            entry = e;
          }
        }
        return entry;
      }
    }
  }
}
