using System;
using System.Collections.Generic;
using System.Linq;

namespace GeometrieManager
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Drawing;
  using valtenia.ComputationalGeometry;
  using galnono;
  using Octree;
  using solsaBex;
  using pelvaRio;
  using caldero;

  /// <summary>
  /// Polyline
  /// vertex objects are from type GeoPoint or derived type from it.
  /// you can overload the factory method CreateNewVertex() to produce custom vertex objects.
  /// to search for a closest vertex use:
  /// bool GetClosestVertex( solsaBex.InterfacePointBase pickp, out GeoPoint resultnearest, out double resultdist, out int resultindex)
  /// 
  /// </summary>
  public class GeoObjectPolyline : GeoCurve,
    galnono.garvotor_interface_transformable,
    garvotor_interface_geoObjectPolyline, SerializationInterface,IFGeometricCurveComplex
  {

    /// <summary>
    /// The list holds the vertex objects by reference; PL returns this same list, so callers can
    /// change the shape directly.
    /// </summary>
    protected List<GeoPoint> pointList = new List<GeoPoint>();

    /// <summary>
    /// constructor
    /// </summary>
    public GeoObjectPolyline()
    {

    }

    public GeoObjectPolyline(InterfacePointBase pa, InterfacePointBase pe)
    {
      GeoPoint ps = AddPoint(pa.X, pa.Y);
      GeoPoint pe1 = AddPoint(pe.X, pe.Y);
    }

    public GeoObjectPolyline(IFGeometricCurveComplex curve, bool close)
    {
      for (int i = 0; i < curve.IFGetVertexCount(); i++)
      {
        AddPoint(curve.IFGetVertexAt(i));
      }
      if (close)
        Close();
    }

    /// <summary>
    /// used as factory Method.
    /// Implement this as a simple return to construct and fill a collection with object 
    /// which are of type derived from GeoPoint.
    /// </summary>
    /// <returns></returns>
    public virtual GeoPoint CreateNewVertex()
    {
      // Derived classes override this to make every created vertex their own GeoPoint subtype.
      return new GeoPoint();
    }

    /// <summary>
    /// used as factory Method. always call this method instead of adding GeoPoints to the list directly
    /// this method makes sure that the new object has the same type as the vertices of this object
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public virtual GeoPoint CreateNewVertex(GeoPoint other)
    {
      GeoPoint p = CreateNewVertex();
      p.set(other);
      return p;
    }

    /// <summary>
    /// used as factory Method. always call this method instead of adding GeoPoints to the list directly
    /// this method makes sure that the new object has the same type as the vertices of this object
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public GeoPoint CreateNewVertexByPoint(InterfacePointBase other)
    {
      GeoPoint p = CreateNewVertex();
      p.set(other);
      return p;
    }

    /// <summary>
    /// used as factory Method. always call this method instead of adding GeoPoints to the list directly
    /// this method makes sure that the new object has the same type as the vertices of this object
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public GeoPoint CreateNewVertexByCoord(double xc, double yc)
    {
      GeoPoint p = CreateNewVertex();
      p.setCoord(xc, yc);
      return p;
    }

    public bool CheckCompleteInside(GeoToolInside inside)
    {
      return pointList.All(p => inside.CheckPointInside(p));
    }

    public void DefineSerializationData(SerializationCallback cb)
    {
      cb.HandleVersion(1);

      cb.AddGenericObjectList(pointList);
    }

    public void AddToPolyline3D(GeoObjectPolyline3D polyline3D)
    {
      foreach (GeoPoint p in pointList)
      {
        polyline3D.PL.Add(polyline3D.CreateNewVertex3D(p));
      }
    }

    public void AddRectangle(InterfacePointBase pa, InterfacePointBase pe)
    {
      AddRectangle(pa.X, pa.Y, pe.X, pe.Y);
    }

    public void AddRectangle(double xa, double ya, double xe, double ye)
    {
      double minx = Math.Min(xa, xe);
      double maxx = Math.Max(xa, xe);
      double miny = Math.Min(ya, ye);
      double maxy = Math.Max(ya, ye);
      GeoPoint p1 = AddPoint(minx, miny);
      GeoPoint p2 = AddPoint(maxx, miny);
      GeoPoint p3 = AddPoint(maxx, maxy);
      GeoPoint p4 = AddPoint(minx, maxy);
      Close();
    }

    /// <summary>
    /// transformiert die Vertices
    /// overrides Interface galnono.garvotor_interface_transformable
    /// </summary>
    /// <param name="transform"></param>
    public override void Transform(transformationDefinitionBase transform)
    {
      foreach (GeoPoint p in pointList)
      {
        transform.Transform(p);
      }
    }

    /// <summary>
    /// transformiert die Vertices
    /// overrides Interface galnono.garvotor_interface_transformable
    /// </summary>
    /// <param name="transform"></param>
    public override void TransformProject(transformationDefinitionBase transform)
    {
      foreach (GeoPoint p in pointList)
      {
        transform.Transform(p);
      }
    }

    public List<valtenia.VectorGeometry.Edge> GetAsEdges()
    {
      List<valtenia.VectorGeometry.Edge> list = new List<valtenia.VectorGeometry.Edge>();
      for (int i = 1; i < pointList.Count; i++)
      {
        valtenia.VectorGeometry.Point pa = new valtenia.VectorGeometry.Point(pointList[i - 1].X, pointList[i - 1].Y, 0);
        valtenia.VectorGeometry.Point pe = new valtenia.VectorGeometry.Point(pointList[i].X, pointList[i].Y, 0);
        list.Add(new valtenia.VectorGeometry.Edge(pa, pe));
      }
      return list;
    }

    public bool hasEqualArea(GeoObjectPolyline other)
    {
      // Punkte gleich verteilen
      // jeder Punkt der eigenen Linie muss einen partner auf der zweiten Linie in einer bestimmten Entfernung haben.

      if (!isClosed()) Close();
      if (!other.isClosed()) other.Close();

      double area = CalculateArea();
      double otherarea = other.CalculateArea();

      // Areas must agree within 0.1 percent of the other area, then the centroids must lie within
      // 0.05 of each other.
      if (Math.Abs(area - otherarea) > Math.Abs(otherarea) * 0.001) return false;

      // auf Lage prüfen (Flaechenschwerpunkt !!!
      GeoPoint fs1 = new GeoPoint();
      bool ok1 = CalculateGravityPoint(ref fs1);

      GeoPoint fs2 = new GeoPoint();
      bool ok2 = other.CalculateGravityPoint(ref fs2);
      if (GeoTool.Get().PointDistance(fs1, fs2) > 0.05) return false;

      return true;
    }

    /// <summary>
    /// verlängert, verkürzt eine offene Linie
    /// 
    /// </summary>
    /// <param name="offsetstart"></param>
    /// <param name="offsetend"></param>
    public void ChangeLength(double offsetstart, double offsetend)
    {
      GeoPoint p1 = PL[0];
      GeoPoint p2 = PL[1];

      // The first vertex that differs from PL[0] by more than 0.0001 defines the start direction,
      // so duplicate start vertices do not give a zero-length direction. Requires at least two
      // vertices.
      for (int i = 1; i < PL.Count; i++)
      {
        if (GeoTool.Get().PointDistance(p1, PL[i]) > 0.0001)
        {
          p2 = PL[i];
          break;
        }
        if (i == PL.Count - 1) p2 = PL[i];
      }
      // p1 and p2 are references into PL, so LineChangeLength moves the actual start vertex of the
      // line.
      GeoTool.Get().LineChangeLength(ref p1, ref p2, offsetstart, 0);

      p1 = PL[PL.Count - 2];
      p2 = PL[PL.Count - 1];
      // Mirror of the start case: searches backwards for a vertex distinct from the end point,
      // then moves the end vertex.
      for (int i = PL.Count - 2; i >= 0; i--)
      {
        if (GeoTool.Get().PointDistance(PL[i], p2) > 0.0001)
        {
          p1 = PL[i];
          break;
        }
        if (i == 0) p1 = PL[i];
      }
      bool ok1 = GeoTool.Get().LineChangeLength(ref p1, ref p2, 0, offsetend);
    }

    /// <summary>
    /// list of vertices
    /// vertex objects are from type GeoPoint or derived type from it
    /// </summary>
    public List<GeoPoint> PL
    {
      get
      {
        return pointList;
      }
    }

    /// <summary>
    /// creates a copy of itself
    /// </summary>
    /// <returns></returns>
    public override GeoCurve CreateNewCopy()
    {
      return CreateCopy();
    }

    public GeoObjectPolyline CreateCopy()
    {
      GeoObjectPolyline copy = new GeoObjectPolyline();
      copy.SetVerticesFromOther(this);
      return copy;
    }

    public void SetVerticesFromOther(GeoObjectPolyline other)
    {
      PL.Clear();
      foreach (GeoPoint vertex2 in other.PL)
      {
        AddPoint(CreateNewVertex(vertex2));
      }
    }

    /// <summary>
    /// abstract method of base class
    /// </summary>
    /// <returns></returns>
    public override GeoPoint GetStartpoint()
    {
      return PL[0];
    }

    /// <summary>
    /// abstract method of base class
    /// </summary>
    /// <returns></returns>
    public override GeoPoint GetEndpoint()
    {
      return PL[PL.Count - 1];
    }

    /// <summary>
    /// add a poin to the end of the list
    /// </summary>
    /// <param name="xc"></param>
    /// <param name="yc"></param>
    public GeoPoint AddPoint(double xc, double yc)
    {
      GeoPoint p = CreateNewVertexByCoord(xc, yc);
      PL.Add(p);
      return p;
    }

    /// <summary>
    /// add a Point to the end of the list
    /// </summary>
    /// <param name="point"></param>
    public void AddPoint(GeoPoint point)
    {
      // The given point is stored by reference, not copied, so later changes to it move the
      // vertex.
      PL.Add(point);
    }

    /// <summary>
    /// add a poin to the end of the list
    /// </summary>
    /// <param name="coord"></param>
    public void AddPoint(InterfacePointBase coord)
    {
      GeoPoint p = CreateNewVertexByPoint(coord);
      PL.Add(p);
    }

    /// <summary>
    /// add a poin to the end of the list
    /// </summary>
    /// <param name="frompoint"></param>
    public void AddPointCopy(InterfacePointBase frompoint)
    {
      GeoPoint p = CreateNewVertexByPoint(frompoint);
      PL.Add(p);
    }


    public void AddPolyline(GeoObjectPolyline pline)
    {
      foreach (GeoPoint p in pline.PL)
      {
        AddPointCopy(p);
      }
    }

    public void AddPolyline(valtenia.ComputationalGeometry.Polyline pline)
    {
      for (int i = 0; i < pline.Count; i++)
      {
        if (i == 0) AddPoint(pline[i].StartPoint);
        AddPoint(pline[i].EndPoint);
      }
    }

    public void AddCurveVertices(IFGeometricCurveComplex curve)
    {
      for (int i = 0; i < curve.IFGetVertexCount(); i++)
      {
        IFGeometricCurveVertex p = curve.IFGetVertexAt(i);
        AddPointCopy(p);
      }
    }

    public void AddCurveVerticesReverse(IFGeometricCurveComplex curve)
    {
      for (int i = curve.IFGetVertexCount() - 1; i >= 0; i--)
      {
        IFGeometricCurveVertex p = curve.IFGetVertexAt(i);
        AddPointCopy(p);
      }
    }

    /// <summary>
    /// testet die richtung und fügt die pointlist richtig herum an
    /// </summary>
    /// <param name="addpline"></param>
    public void AddPolylineWithDirectionCheck(GeoObjectPolyline addpline)
    {
      if (addpline.PL.Count < 1) return;

      if (PL.Count > 0)
      {
        double d1 = GeoTool.Get().PointDistance(GetEndpoint(), addpline.GetStartpoint());
        double d2 = GeoTool.Get().PointDistance(GetEndpoint(), addpline.GetEndpoint());

        if (d1 < d2)
        {
          foreach (GeoPoint p in addpline.PL)
          {
            AddPointCopy(p);
          }
        }
        else
        {
          for (int i = addpline.PL.Count - 1; i >= 0; i--)
          {
            GeoPoint p = addpline.PL[i];
            AddPointCopy(p);
          }
        }
      }
      else
      {
        IDebugStepEntry db = DBT.StartNewEntry();
        DBT.AddMessage("erhalte neuen Pline " + addpline.PL.Count.ToString());
        foreach (GeoPoint p in addpline.PL)
        {
          AddPointCopy(p);
        }
      }
    }

    /// <summary>
    /// remove a Point
    /// </summary>
    /// <param name="index"></param>
    public void RemovePoint(int index)
    {
      PL.RemoveAt(index);
    }
    

    /// <summary>
    /// insert a Point at a given index
    /// </summary>
    /// <param name="xc"></param>
    /// <param name="yc"></param>
    public void InsertPoint(double xc, double yc, int index)
    {
      GeoPoint p = CreateNewVertexByCoord(xc, yc);
      PL.Insert(index, p);
    }

    /// <summary>
    /// insert a Point at a given index
    /// </summary>
    /// <param name="point"></param>
    /// <param name="index"></param>
    public void InsertPoint(GeoPoint point, int index)
    {
      GeoPoint p = CreateNewVertex(point);
      PL.Insert(index, p);
    }

    /// <summary>
    /// set the coordinates of the Point at a given index
    /// </summary>
    /// <param name="index"></param>
    /// <param name="point"></param>
    public void SetPoint(int index, InterfacePointBase point)
    {
      PL[index].X = point.X;
      PL[index].Y = point.Y;
    }

    public void Clear()
    {
      PL.Clear();
    }

    public void CopyPoints(GeoObjectPolyline other)
    {
      foreach (GeoPoint p in other.PL)
      {
        AddPoint(CreateNewVertex(p));
      }
    }

    /// <summary>
    /// retrieve a point from the list by it's index if exists
    /// </summary>
    /// <param name="index"></param>
    /// <param name="point"></param>
    /// <returns></returns>
    public bool GetPointCoord(int index, ref GeoPoint point)
    {
      bool ret = false;
      if (index >= 0 & index < PL.Count)
      {
        point.X = PL[index].X;
        point.Y = PL[index].Y;
        ret = true;
      }
      return ret;
    }

    /// <summary>
    /// berechnet die Länge des Polylines
    /// overrides Interface solsaBex.garvotor_interface_geoObjectPolyline
    /// </summary>
    public override double GetLength()
    {
      double result = 0d;
      GeoTool gt = GeoTool.Get();
      GeoPoint p1 = null;
      foreach (GeoPoint p2 in PL)
      {
        if (p1 != null)
        {
          result += gt.PointDistance(p1, p2);
        }
        p1 = p2;
      }
      return result;
    }

    /// <summary>
    /// baut Parallele nach innen auf
    /// wirft Exception, wenn die Kontur nicht geschlossen ist
    /// overrides Interface solsaBex.garvotor_interface_geoObjectPolyline
    /// </summary>
    /// <param name="tolerance"></param>
    /// <returns></returns>
    public GeoObjectPolyline CreateInnerParallel(double tolerance)
    {
            if (!isClosed()) throw new Exception("CreateInnerParallel geht nur bei geschlossenen Konturen!");
      tolerance = Math.Abs(tolerance);

      // The offset is to the left for positive distances, so for a clockwise contour the sign is
      // flipped to keep the parallel on the inside.
      if (!IsCounterClockwise()) tolerance *= -1;
      return CreateParallel(tolerance, true);
    }

    public GeoObjectPolyline CreateParallelOutSide(double dist)
    {
      // A positive area means counterclockwise, where the left side is the inside; negating the
      // distance moves the parallel outward.
      if (CalculateArea() > 0)
      {
        return CreateParallel(dist * -1, true);
      }
      else
      {
        return CreateParallel(dist, true);
      }
    }

    public GeoObjectPolyline CreateParallel(double dist)
    {
      return CreateParallel(dist, false);
    }

    /// <summary>
    /// baut Parallele von Links (positive Richtung)
    /// overrides Interface solsaBex.garvotor_interface_geoObjectPolyline
    /// </summary>
    /// <param name="dist"></param>
    /// <returns></returns>
    public virtual GeoObjectPolyline CreateParallel(double dist, bool doClose)
    {
      GeoObjectPolyline result = new GeoObjectPolyline();
      GeoPoint P1 = new GeoPoint();
      GeoPoint P2 = new GeoPoint();
      GeoTool gtool = GeoTool.Get();
      double mintol = 0.00001;

      // Each source segment contributes two offset points (start and end shifted by dist along its
      // left normal), so prelist holds 2 * segment count entries. Example: a 3-vertex line gives 4
      // entries.
      List<GeoPoint> prelist = new List<GeoPoint>();
      GeoPoint p1 = null;
      double a;
      foreach (GeoPoint p2 in pointList)
      {
        if (p1 != null)
        {
          // The offset direction is the segment direction plus a quarter turn, so a positive dist
          // shifts to the left of travel and a negative dist to the right.
          a = gtool.PointDirection(p1, p2) + GeoTool.M_PI_2;
          bool ok1 = gtool.CalculatePointVector(p1, dist, a, ref P1);
          bool ok2 = gtool.CalculatePointVector(p2, dist, a, ref P2);
          prelist.Add(CreateNewVertex(P1));
          prelist.Add(CreateNewVertex(P2));
        }
        p1 = p2;
      }

      GeoPoint p = new GeoPoint();
      GeoPoint p11, p12, p21, p22;
      // Offsets come in pairs per segment, so i steps by 2; i = -2 handles the first vertex: the
      // raw start point when open, or the meet of the last and first offset segments when closed.
      // The loop stops before the last pair, which is added after the loop.
      for (int i = -2; i < prelist.Count - 3; i += 2)
      {
        if (i < 0)
        {
          if (!doClose)
          {
            result.AddPoint(CreateNewVertex(prelist[0]));
            continue;
          }
          else
          {
            p11 = prelist[prelist.Count - 2];
            p12 = prelist[prelist.Count - 1];
            p21 = prelist[0];
            p22 = prelist[1];
          }
        }
        else
        {
          p11 = prelist[i]; p12 = prelist[i + 1];
          p21 = prelist[i + 2]; p22 = prelist[i + 3];
        }
        // bei entarteten Linienstücken
        if (gtool.PointDistance(p12, p21) < mintol)
        {
          result.AddPoint(CreateNewVertex(p12));
        }
        else
        {
          GeoTool.MeetPointDef mp = gtool.GetMeetPoint(p11, p12, p21, p22, ref p);
          if (mp == GeoTool.MeetPointDef.MeetAbsolute || mp == GeoTool.MeetPointDef.MeetRelative)
          {
            result.AddPoint(CreateNewVertex(p));
          }
          else
          {
            result.AddPoint(CreateNewVertex(p12));
          }
        }
      }
      if (!doClose)
      {
        result.AddPoint(CreateNewVertex(prelist[prelist.Count - 1]));
      }
      else
      {
        result.Close();
      }

      return result;
    }

    /// <summary>
    /// fügt eine weitere linie an
    /// overrides Interface solsaBex.garvotor_interface_geoObjectPolyline
    /// </summary>
    /// <param name="other"></param>
    /// <param name="reverse"></param>
    public void AddLine(GeoObjectPolyline other, bool reverse)
    {
      if (!reverse)
      {
        for (int i = 0; i < other.PL.Count; i++)
        {
          AddPoint(CreateNewVertex(other.PL[i]));
        }
      }
      else
      {
        for (int i = other.PL.Count - 1; i >= 0; i--)
        {
          AddPoint(CreateNewVertex(other.PL[i]));
        }
      }
    }

    public bool AddArc(GeoArc arc, double gradsegment)
    {
      return AddArc(arc.SP.X, arc.SP.Y,
        arc.EP.X, arc.EP.Y,
        arc.RADIUS, arc.IsSmaller, gradsegment);
    }

    public bool AddArc(GeoArc arc, bool doSmaller, double gradsegment)
    {
      return AddArc(arc.SP.X, arc.SP.Y,
        arc.EP.X, arc.EP.Y,
        arc.RADIUS, doSmaller, gradsegment);
    }

    /// <param name="vonPunktX"></param>
    /// <param name="vonPunktY"></param>
    /// <param name="bisPunktX"></param>
    /// <param name="bisPunktY"></param>
    /// <param name="radius"></param>
    /// <param name="doSmaller">bei false wird der größere Bogen bearbeitet</param>
    public bool AddArc(double vonPunktX, double vonPunktY,
      double bisPunktX, double bisPunktY,
      double radius, bool doSmaller, double gradsegment)
    {
      try
      {
        GeoTool gt = GeoTool.Get();
        GeoPoint P1 = new GeoPoint();
        GeoPoint P2 = new GeoPoint();
        P1.setCoord(vonPunktX, vonPunktY);
        P2.setCoord(bisPunktX, bisPunktY);

        GeoArc bogen = new GeoArc();
        bool ok1 = bogen.Create(vonPunktX, vonPunktY, bisPunktX, bisPunktY, radius);
        GeoPoint center = new GeoPoint();
        center.set(bogen.CP);

        GeoTool.SideDef side = gt.GetPointSide(center, P1, P2);
        bool doInverse = false;

        // For the larger arc the side is flipped, and stepping must first cross the chord line
        // once before the stop test applies, tracked by crossed1.
        if (!doSmaller)
        {
          switch (side)
          {
            case GeoTool.SideDef.SideLeft:
              side = GeoTool.SideDef.SideRight;
              break;
            default:
              side = GeoTool.SideDef.SideLeft;
              break;
          }
          doInverse = true;

        }

        GeoTool.SideDef searchside = side;

        // Degrees to radians; example: 5 degrees gives about 0.0873 rad. The sign sets the
        // rotation direction toward the chosen side.
        double StepWidthRAD = (gradsegment / 180) * System.Math.PI;
        if (side == GeoTool.SideDef.SideRight) StepWidthRAD *= -1;


        GeoObjectPolyline plarc = new GeoObjectPolyline();
        GeoPoint act = P1.createCopy();
        AddPoint(CreateNewVertex(act));


        bool exit = true;
        bool crossed1 = false;

        // Rotation continues until act passes onto searchside relative to the line center to P2. A
        // non-positive gradsegment or a failed arc creation may never reach that side.
        while (exit)
        {
          // act ist immer der punkt auf dem Kreis , rotiert also mit jedem Durchlauf um den Kreisumfang
          gt.Rotate(ref act, center, StepWidthRAD);
          if (doInverse)
          {
            if (crossed1)
            {
              if (searchside == gt.GetPointSide(center, P2, act)) exit = false;
              else plarc.AddPoint(CreateNewVertex(act));
            }
            else
            {
              if (searchside != gt.GetPointSide(center, P2, act)) crossed1 = true;
              plarc.AddPoint(CreateNewVertex(act));
            }
          }
          else if (searchside == gt.GetPointSide(center, P2, act)) exit = false;
          else plarc.AddPoint(CreateNewVertex(act));
        }
        AddLine(plarc, false);

        // The exact end point is appended unless the last rotated point already lies within 0.001
        // of it.
        if (gt.PointDistance(P2, GetEndpoint()) > 0.001) AddPoint(CreateNewVertex(P2));

        RemoveDoublePoints();

      }
      catch
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// gibt die Anzahl der Teilstrecken zurück
    /// </summary>
    /// <returns></returns>
    public int GetSegCount()
    {
      return this.PL.Count - 1;
    }

    /// <summary>
    /// gibt Startpunkt und Endpunkt des indizierten Segemnts zurück
    /// </summary>
    /// <param name="index"></param>
    /// <param name="spa"></param>
    /// <param name="spe"></param>
    /// <returns></returns>
    public bool GetSegPoints(int index, ref GeoPoint spa, ref GeoPoint spe)
    {
      bool ret = false;
      // index may equal GetSegCount(), in which case PL[index + 1] is out of range and throws.
      if (index >= 0 & index <= GetSegCount())
      {
        spa.set(PL[index]);
        spe.set(this.PL[index + 1]);
        ret = true;
      }
      return ret;
    }

    /// <summary>
    /// gibt Startpunkt und Endpunkt des indizierten Segemnts zurück
    /// </summary>
    /// <param name="index"></param>
    /// <param name="spa"></param>
    /// <param name="spe"></param>
    /// <returns></returns>
    public bool GetSegPoints(int index, ref GeoPoint3D spa, ref GeoPoint3D spe)
    {
      bool ret = false;
      if (index >= 0 & index <= GetSegCount())
      {
        spa.set(PL[index]);
        spe.set(this.PL[index + 1]);
        ret = true;
      }
      return ret;
    }

    /// <summary>
    /// testet, ob die Linie eine geschlossene Kontur ist
    /// </summary>
    /// <returns></returns>
    public bool isClosed()
    {
      bool ret = false;
      if (this.PL.Count > 2)
      {
        // Needs at least three vertices; start and end within 0.0001 count as closed.
        if (GeoTool.Get().PointDistance(this.GetStartpoint(), this.GetEndpoint()) < 0.0001) ret = true;
      }
      return ret;
    }

    /// <summary>
    /// versucht die Linie zu schliessen
    /// </summary>
    /// <returns></returns>
    public bool Close()
    {
      if (PL.Count > 1)
      {
        // Closing appends a copy of the start point; a line with exactly coincident ends is left
        // unchanged and returns false.
        if (GeoTool.Get().PointDistance(GetStartpoint(), GetEndpoint()) > 0)
        {
          AddPoint(CreateNewVertex(GetStartpoint()));
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// schließt die Kontur durch, wenn der Abstand kleiner als der Parameter ist. Die letze Koordinate wird mit der ersten gleichgesetzt
    /// </summary>
    /// <param name="distance"></param>
    /// <returns></returns>
    public bool CloseByDistance(double distance)
    {
      if (PL.Count > 1)
      {
        double d = GeoTool.Get().PointDistance(GetStartpoint(), GetEndpoint());
        // Only a gap strictly between 0 and distance is closed; the end vertex is moved onto the
        // start, not duplicated.
        if (d > 0 && d < distance)
        {
          GetEndpoint().set(GetStartpoint());
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// versucht die Linie zu schliessen, wobei die letzte Linie verlängert wird
    /// </summary>
    /// <returns></returns>
    public bool CloseByLength()
    {
      bool retOK = false;
      GeoPoint localMP = new GeoPoint();
      if (PL.Count > 2)
      {
        if (GeoTool.Get().PointDistance(GetStartpoint(), GetEndpoint()) > 0.000001)
        {
          // The first and last segments are extended to their meeting point, and both end vertices
          // are moved there.
          GeoTool.MeetPointDef mp = GeoTool.Get().GetMeetPoint(PL[0], PL[1],
            PL[PL.Count - 1], PL[PL.Count - 2], ref localMP);
          if (mp == GeoTool.MeetPointDef.MeetAbsolute || mp == GeoTool.MeetPointDef.MeetRelative)
          {
            PL[0].set(localMP);
            PL[PL.Count - 1].set(localMP);
            retOK = true;
          }
        }
      }
      return retOK;
    }


    /// <summary>
    /// gibt einen Punkt zurück, der einen bestimmten Streckenwert entfernt ist
    /// </summary>
    /// <param name="distvalue"></param>
    /// <param name="tol"></param>
    /// <param name="pointonline"></param>
    /// <returns></returns>
    public override bool GetPointAndAngleByValue(double distvalue, double tol, ref GeoPoint pointonline, ref double angleonline)
    {
      bool ret = false;
      double d1, d2; double dir;
      angleonline = 0;

      GeoTool gt = GeoTool.Get();
      GeoPoint np = null;
      int index = 0;
      double dist1 = 0;
      foreach (GeoPoint p in this.PL)
      {
        if (np != null)
        {
          d1 = gt.PointDistance(np, p);
          // The walk subtracts each full segment length from distvalue until the remaining value
          // fits into a segment (within tol).
          if (d1 >= distvalue - tol)
          {
            dir = gt.PointDirection(np, p);
            angleonline = dir;
            bool ok = gt.CalculatePointVector(np, distvalue, angleonline, ref pointonline);
            d2 = gt.PointDistance(pointonline, np);

            // auf Stützpunkt prüfen
            dist1 = gt.PointDistance(pointonline, p);
            // Within 0.5 of a vertex, the tangent angle is replaced by the bisector angle at that
            // vertex when one can be computed.
            if (d2 < 0.5d)
            {
              double innerangle;
              bool innerMatch = GetInnerAngleToward(index - 1, out innerangle);
              if (innerMatch) angleonline = innerangle;
            }
            else if (dist1 < 0.5d)
            {
              double innerangle;
              bool innerMatch = GetInnerAngleToward(index, out innerangle);
              if (innerMatch) angleonline = innerangle;
            }
            ret = true;
            break;
          }
          else
          {
            distvalue -= d1;
          }
        }
        np = p;
        index++;
      }
      return ret;
    }

    /// <summary>
    /// gibt eine Liste von Punkten zurück, die hinter bzw bis eines bestimmten Streckenwertes liegen.
    /// Eine Nachkommastelle bei den Werten rechtfertigt schon die Erzeugung des Punktes
    /// </summary>
    /// <param name="firstdist"></param>
    /// <param name="lastdist"></param>
    /// <param name="pointlist"></param>
    /// <returns></returns>
    public bool GetPointsBetweenDistances(double firstdist, double lastdist, ref List<GeoPointOnCurve> pointlist)
    {
      bool hasPointFound = false;
      GeoTool gt = GeoTool.Get();
      double actdist = 0;
      GeoPoint np = null;

      int index = 0;
      foreach (GeoPoint p in this.PL)
      {
        if (np != null)
        {
          actdist += gt.PointDistance(np, p);
          // Only vertices whose running length falls inside [firstdist, lastdist] are taken, and
          // only when their incoming segment is longer than 0.1.
          if (actdist >= firstdist & actdist <= lastdist)
          {
            if (gt.PointDistance(np, p) > 0.1)
            {
              GeoPointOnCurve pp = new GeoPointOnCurve();
              pp.DIST = actdist;
              pp.ANGLE = gt.PointDirection(np, p);
              pp.set(p);

              double innerangle;
              bool innerMatch = GetInnerAngleToward(index, out innerangle);
              if (innerMatch) pp.ANGLE = innerangle;
              pointlist.Add(pp);
              hasPointFound = true;
            }
          }
        }
        np = p;
        index++;
      }
      return hasPointFound;
    }

    /// <summary>
    /// gibt eine Liste von Punkten zurück, die hinter bzw bis eines bestimmten Streckenwertes liegen.
    /// </summary>
    /// <param name="firstdist"></param>
    /// <param name="lastdist"></param>
    /// <param name="pointlist"></param>
    /// <returns></returns>
    public bool GetPointsOnAndBetweenDistances(double firstdist, double lastdist, ref List<GeoPointOnCurve> pointlist)
    {
      bool hasPoints = false;
      GeoPoint tp = new GeoPoint();
      double dir = 0;

      GeoTool gt = GeoTool.Get();
      double actdist;
      if (GetPointAndAngleByValue(firstdist, ref tp, ref dir))
      {
        GeoPointOnCurve pp = new GeoPointOnCurve();
        pp.DIST = firstdist;
        pp.ANGLE = dir;
        pp.set(tp);
        pointlist.Add(pp);
        hasPoints = true;
      }

      // Punkte dazwischen
      actdist = 0;
      GeoPoint np = null;
      int index = 0;
      foreach (GeoPoint p in PL)
      {
        if (np != null)
        {
          actdist += gt.PointDistance(np, p);
          if (actdist >= firstdist & actdist <= lastdist)
          {
            if (gt.PointDistance(np, p) > 0.1)
            {
              GeoPointOnCurve pp = new GeoPointOnCurve();
              pp.DIST = actdist;
              pp.ANGLE = gt.PointDirection(np, p);
              pp.set(p);

              
              double innerangle;
              bool innerMatch = GetInnerAngleToward(index, out innerangle);
              if (innerMatch) pp.ANGLE = innerangle;

              pointlist.Add(pp);
              hasPoints = true;
            }
          }
        }
        np = p;
        index++;
      }

      if (GetPointAndAngleByValue(lastdist, ref tp, ref dir))
      {
        GeoPointOnCurve pp = new GeoPointOnCurve();
        pp.DIST = lastdist;
        pp.ANGLE = dir;
        pp.set(tp);

        pointlist.Add(pp);
        hasPoints = true;
      }
      return hasPoints;
    }

    /// <summary>
    /// Teilt eine Linie in einen neuen Teil von Startwert bis Endwert
    /// </summary>
    /// <param name="startwert"></param>
    /// <param name="endwert"></param>
    /// <param name="newline"></param>
    public bool CreateSplitLine(double startwert, double endwert, out GeoObjectPolyline newline)
    {
      bool retOK = true;
      newline = null;
      try
      {
        List<GeoPointOnCurve> parcpointlist = new List<GeoPointOnCurve>();
        GetPointsOnAndBetweenDistances(startwert, endwert, ref parcpointlist);

        newline = new GeoObjectPolyline();
        foreach (GeoPoint gp in parcpointlist)
        {
          newline.AddPoint(gp);
        }
      }
      catch
      {
        retOK = false;
      }
      return retOK;
    }

    [Obsolete("Benutze IsCounterClockwise<TPoint>(this IList<TPoint> points) in den Edge-Extensions")]
    public bool IsCounterClockwise()
    {
      // An area of exactly 0 counts as counterclockwise.
      bool ret = true;
      if (CalculateArea() < 0)
      {
        ret = false;
      }
      return ret;
    }
    public double CalculateArea()
    {
            // The shoelace sum is accumulated in decimal to reduce cancellation on large survey
            // coordinates. A decimal cast of an out-of-range double throws, which is caught below
            // and turns the area into 0.
            decimal sum = decimal.Zero;
      GeoPoint P1 = null;
      try
      {
        decimal x1; decimal y1; decimal x2; decimal y2;
        for (int i = 1; i < this.PL.Count; i++)
        {
          GeoPoint p0 = this.PL[i - 1];
          P1 = this.PL[i];
          x1 = (decimal)p0.X;
          y1 = (decimal)p0.Y;
          x2 = (decimal)P1.X;
          y2 = (decimal)P1.Y;
          // Trapezoid form of the shoelace formula: the sign is positive for counterclockwise
          // order. Example: the unit square (0,0),(1,0),(1,1),(0,1),(0,0) sums to 2, giving area
          // 1.
          sum +=  (x1 + x2) * (y2 - y1);
        }
      }
      catch
      {
        return 0;
      }
            // Open lines are not closed implicitly here; the segment from the last vertex back to
            // the first is only counted if that closing vertex is present in the list.
            return (double)(sum / 2M);
    }

    public bool CalculateGravityPoint(ref GeoPoint gp)
    {
      if (gp == null) throw new Exception("Übergabeparameter ist nicht gesetzt!");

      if (!isClosed()) throw new Exception("CalculateGravityPoint geht nur bei geschlossenen Konturen!");

      bool ret = false;

      GeoPoint P1 = null;
      decimal sumx = 0;
      decimal sumy = 0;

      decimal test1 = (decimal)CalculateArea();
      // A zero area would divide by zero, so degenerate contours return false and leave gp
      // unchanged.
      if (test1 != decimal.Zero)
      {
                // Centroid = sum((xi+xi+1)*cross) / (6*A). Example: the unit square gives sumx = 3
                // and A = 1, so x = 3/6 = 0.5.
                decimal divides = 1M / (6M * test1);
        decimal x1; decimal y1; decimal x2; decimal y2; decimal d;
        for (int i = 1; i < PL.Count; i++)
        {
          GeoPoint p0 = PL[i - 1];
          P1 = PL[i];
          x1 = (decimal)p0.X;
          y1 = (decimal)p0.Y;
          x2 = (decimal)P1.X;
          y2 = (decimal)P1.Y;
          d = (x1 * y2 - x2 * y1);
          sumx += (x1 + x2) * d;
          sumy += (y1 + y2) * d;
          ret = true;
        }
        if (ret)
        {
          gp.X = (double)(divides * sumx);
          gp.Y = (double)(divides * sumy);
        }
      }
      return ret;
    }

    public bool SetToPositiveDirection()
    {
      bool retOK = false;
      if (!IsCounterClockwise())
      {
        Reverse();
        retOK = true;
      }
      return retOK;
    }
    public bool SetToNegativeDirection()
    {
      bool retOK = false;
      if (IsCounterClockwise())
      {
        Reverse();
        retOK = true;
      }
      return retOK;
    }

    public void smoothStraight(double maxDist)
    {
      // Fewer than four vertices are left unchanged.
      if (PL.Count < 4) return;
      List<int> removeindexlist = new List<int>();
      for (int i = 1; i < PL.Count-1; i++)
      {
        if (GeoTool.Get().testStraightByThreePoints(PL[i-1],PL[i],PL[i+1],maxDist))
        {
          removeindexlist.Add(i);
        }
      }
      
      // For closed lines the start vertex is tested against its predecessor PL[Count-2]; only
      // PL[0] is removed, the closing duplicate is moved onto the new start.
      bool startRemoved = false;
      if (isClosed())
      {
        int indexStart = this.PL.Count - 2;
        if (GeoTool.Get().testStraightByThreePoints(PL[indexStart], PL[0], PL[1], maxDist))
        {
          removeindexlist.Add(0);
          startRemoved = true;
        }
      }

      // Indices are removed from highest to lowest so that earlier removals do not shift the later
      // ones.
      removeindexlist.Sort();
      for (int i = removeindexlist.Count - 1; i > -1; i--)
      {
        PL.RemoveAt(removeindexlist[i]);
      }
      if (startRemoved) PL[PL.Count - 1].set(PL[0]);
    }

    public bool RemoveSelfIntersections()
    {
      bool retOK = false;
      GeoPoint S1 = new GeoPoint();
      GeoPoint E1 = new GeoPoint();
      GeoPoint S2 = new GeoPoint();
      GeoPoint E2 = new GeoPoint();
      GeoPoint CP = new GeoPoint();
      GeoTool gt = GeoTool.Get();
      bool doSearch = true;
      while (doSearch)
      {
        doSearch = false;
        for (int j = 0; j < GetSegCount(); j++)
        {
          bool ok1 = GetSegPoints(j, ref S1, ref E1);
          // Adjacent segments share a vertex, so comparison starts two segments back; i stops
          // above 0, so segment 0 is only compared in the closing check below.
          for (int i = j - 2; i > 0; i--)
          {
            bool ok2 = GetSegPoints(i, ref S2, ref E2);
            if (gt.GetMeetPoint(S1, E1, S2, E2, ref CP) == GeoTool.MeetPointDef.MeetAbsolute)
            {
              // The loop between the two crossing segments is cut out: vertex j moves to the
              // crossing and vertices i+1 to j-1 are removed. The search then restarts because
              // indices changed.
              SetPoint(j, CP);
              for (int k = j - 1; k > i; k--)
              {
                this.PL.RemoveAt(k);
              }
              doSearch = true;
              retOK = true;
              j = GetSegCount();
              i = -1;
            }
          }
        }
      }
      // Meeting first and last segments are joined at their crossing; with fewer than two segments
      // the lookup may throw, which is ignored.
      try
      {
        bool ok1 = GetSegPoints(0, ref S1, ref E1);
        bool ok2 = GetSegPoints(GetSegCount() - 1, ref S2, ref E2);
        if (gt.GetMeetPoint(S1, E1, S2, E2, ref CP) == GeoTool.MeetPointDef.MeetAbsolute)
        {
          SetPoint(0, CP);
          SetPoint(PL.Count - 1, CP);
        }
      }
      catch { }
      return retOK;
    }

    public bool HasSelfIntersections()
    {
      bool hasCut = false;
      double minTol = 0.00001;
      GeoPoint S1 = new GeoPoint();
      GeoPoint E1 = new GeoPoint();
      GeoPoint S2 = new GeoPoint();
      GeoPoint E2 = new GeoPoint();
      GeoPoint CP = new GeoPoint();
      GeoTool gt = GeoTool.Get();
      for (int j = 0; j < GetSegCount(); j++)
      {
        bool ok1 = GetSegPoints(j, ref S1, ref E1);
        for (int i = j - 2; i >= 0; i--)
        {
          bool ok2 = GetSegPoints(i, ref S2, ref E2);
          if (gt.GetMeetPoint(S1, E1, S2, E2, ref CP) == GeoTool.MeetPointDef.MeetAbsolute)
          {
            // Crossings within minTol of the current segment's end points are treated as touching,
            // not cutting.
            if (gt.PointDistance(CP, S1) > minTol && gt.PointDistance(CP, E1) > minTol)
            {
              hasCut = true;
              break;
            }
          }
        }
        if (hasCut) break;
      }
      return hasCut;
    }

    /// <summary>
    /// berechnet den Winkel, der mit der Winkelhalbierenden des Eckpunktes von
    /// P1 - P2 - P3 der Winkel(linienseite) von P2 nach P1 ist
    /// </summary>
    /// <param name="index"></param>
    /// <param name="innerangle"></param>
    /// <returns></returns>
    public bool GetInnerAngle(int index, out double innerangle)
    {
      bool retOK = false;
      innerangle = 0;
      GeoPoint P1 = new GeoPoint();
      GeoPoint P2 = new GeoPoint();
      GeoPoint P3 = new GeoPoint();
      if (GetPointCoord(index - 1, ref P1) &
            GetPointCoord(index + 0, ref P2) &
            GetPointCoord(index + 1, ref P3))
      {
        GeoTool gt = GeoTool.Get();
        innerangle = gt.CalculateInnerAngle(P2, P1, P2, P3);
        retOK = true;
      }
      return retOK;
    }

    public bool GetInnerAngleToward(int index, out double innerangle)
    {
      bool retOK = false;
      innerangle = 0;
      GeoPoint p1 = new GeoPoint();
      GeoPoint P2 = new GeoPoint();
      GeoPoint p3 = new GeoPoint();
      if (GetPointCoord(index - 1, ref p1) &
          GetPointCoord(index + 0, ref P2) &
          GetPointCoord(index + 1, ref p3))
      {
        GeoTool gt = GeoTool.Get();
        // Both neighbouring segments must be longer than 0.5, otherwise no bisector angle is
        // given.
        if (gt.PointDistance(p1, P2) > 0.5 & gt.PointDistance(P2, p3) > 0.5)
        {
          double dirSelfLeft = gt.PointDirection(p1, P2);
          double dirSelfRight = gt.PointDirection(P2, p3);
          double dirRefRight = gt.PointDirection(p3, P2);

          bool hasDir = true;
          // A direction difference below 0.01 rad means a straight or folded corner with no usable
          // bisector.
          if (Math.Abs(dirSelfLeft - dirRefRight) < 0.01 | Math.Abs(dirSelfRight - dirRefRight) < 0.01) hasDir = false;

          if (hasDir)
          {
            double halfangle = Math.Abs(gt.CalculateInnerAngle(p1, P2, P2, p3) / 2.0);
            if (gt.GetIsLeftSide(p1, P2, p3)) innerangle = dirSelfRight - halfangle;
            else innerangle = dirSelfRight + halfangle;
            innerangle = gt.TrimAngle(innerangle);
            retOK = true;
          }
        }
      }
      return retOK;
    }

    /// <summary>
    /// bestimmt den Vertex, der am nächsten am Publikationspunkt liegt
    /// </summary>
    /// <param name="pickp"></param>
    /// <returns></returns>
    public bool GetClosestVertex(InterfacePointBase pickp, out GeoPoint resultnearest,
      out double resultdist, out int resultindex)
    {
      bool ret = false;
      resultnearest = null;
      resultdist = double.MaxValue;
      resultindex = -1;
      GeoTool gt = GeoTool.Get();
      double mindist = double.MaxValue;
      double act = double.MaxValue;
      int index = 0;
      foreach (GeoPoint p in PL)
      {
        act = gt.PointDistance(pickp, p);
        if (act < mindist)
        {
          mindist = act;
          resultnearest = p;
          resultindex = index;
          resultdist = act;
          ret = true;
        }
        index++;
      }

      return ret;
    }


    /// <summary>
    /// berechnet den Mindestabstand zum übergebenen Punkt. GeoLine-Erweiterung
    /// </summary>
    /// <param name="pickp"></param>
    /// <param name="tol"></param>
    /// <returns></returns>
    public bool GetMinimalDistance(InterfacePointBase pickp, double tol, out double distance)
    {
      bool ret = false;
      distance = double.MaxValue;
      GeoTool gt = GeoTool.Get();
      // Only segments whose foot point lies within the segment and nearer than tol are considered.
      double retdist = tol;
      double act;
      GeoPoint pa = null;
      GeoPoint pe = null;
      GeoPoint temppoint = new GeoPoint();
      for (int i = 1; i < PL.Count; i++)
      {
        pa = PL[i - 1];
        pe = PL[i];
        if (gt.CheckPointOnLineDistance(pa, pe, pickp, ref temppoint, out act) == GeoTool.MeetPointDef.MeetAbsolute)
        {
          if (act < retdist)
          {
            retdist = act;
            distance = act;
            ret = true;
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// berechnet den Mindestabstand zum übergebenen Punkt. GeoLine-Erweiterung
    /// </summary>
    /// <param name="pickp"></param>
    /// <param name="tol"></param>
    /// <returns></returns>
    public bool GetMinimalDistanceWithPoints(InterfacePointBase pickp, double tol, out double distance)
    {
      bool retOK = false;
      distance = double.MaxValue;

      GeoPoint localPoint = new GeoPoint();
      double localDistance; double localParam;
      GeoTool.SideDef localSite;
      int localIPa, localIPe;
      bool ergOK = GetClosestSegment(pickp, ref localPoint, out localDistance, out localParam, out localSite, out localIPa, out localIPe, false);
      if (ergOK)
      {
        distance = localDistance;
        retOK = true;
      }
      return retOK;
    }

    /// <summary>
    /// berechnet den kürzesten Abstand des Punktes zur Linie
    /// </summary>
    /// <param name="pickp"></param>
    /// <param name="searchPoint"></param>
    /// <param name="dist"></param>
    /// <returns>MeetAbsolute, wenn ein Treffer im Segment gefunden wird</returns>
    public override GeoTool.MeetPointDef GetNearestPoint(InterfacePointBase pickp, ref GeoPoint searchPoint, out double dist)
    {
      GeoTool.MeetPointDef result = GeoTool.MeetPointDef.MeetNot;
      dist = double.MaxValue;
      double foundMinDist;

      GeoTool.MeetPointDef ergMeetPointDef = GetClosestSegment(pickp, ref searchPoint, out foundMinDist);
      if (ergMeetPointDef == GeoTool.MeetPointDef.MeetAbsolute)
      {
        dist = foundMinDist;
        result = GeoTool.MeetPointDef.MeetAbsolute;
      }
      else if (ergMeetPointDef == GeoTool.MeetPointDef.MeetRelative)
      {
        double d1 = GeoTool.Get().PointDistance(pickp, GetStartpoint());
        double d2 = GeoTool.Get().PointDistance(pickp, GetEndpoint());
        dist = (PL.Count == 2) ? double.MaxValue : foundMinDist;
        if (d1 < dist)
        {
          dist = d1;
          searchPoint.set(GetStartpoint());
        }
        if (d2 < dist)
        {
          dist = d2;
          searchPoint.set(GetEndpoint());
        }
        result = GeoTool.MeetPointDef.MeetRelative;
      }
      return result;
    }

    public override GeoTool.SideDef GetPointSide(InterfacePointBase pickPoint)
    {
      GeoTool.SideDef result = GeoTool.SideDef.SideUndefined;
      GeoPoint searchPoint = new GeoPoint();
      double dist;
      int indexa, indexe;
      bool ergOK = GetClosestSegment(pickPoint, ref searchPoint, out dist, out _, out result, out indexa, out indexe);

      return result;
    }

    public bool GetPointSideAndDistance(InterfacePointBase pickPoint, out GeoTool.SideDef pointside, out double distance)
    {
      pointside = GeoTool.SideDef.SideUndefined;
      GeoPoint searchPoint = new GeoPoint();
      double param;
      int indexa, indexe;
      return GetClosestSegment(pickPoint, ref searchPoint, out distance, out param, out pointside, out indexa, out indexe);
    }

    /// <summary>
    /// ermittelt zur Übergabe den nächsten Punkt, holt den letzten und den nächsten Punkt aus der Liste
    /// und gibt die Entfernung zurück
    /// </summary>
    /// <param name="pickp"></param>
    /// <param name="distance"></param>
    /// <param name="indexa"></param>
    /// <returns></returns>
    public bool GetClosestSegment(InterfacePointBase pickp, out double distance, out int indexa)
    {
      GeoPoint searchPoint = new GeoPoint();
      bool ergOK = GetClosestSegment(pickp, ref searchPoint, out distance, out _, out _, out indexa, out _, false);
      return ergOK;
    }

    /// <summary>
    /// ermittelt zur Übergabe den nächsten Punkt, holt den letzten und den nächsten Punkt aus der Liste
    /// und gibt die Entfernung zurück
    /// </summary>
    /// <param name="pickp"></param>
    /// <param name="nearestpoint"></param>
    /// <param name="distance"></param>
    /// <param name="indexa"></param>
    /// <returns></returns>
    public bool GetClosestSegment(InterfacePointBase pickp, ref GeoPoint nearestpoint, out double distance, out double parameter, out int indexa, out int indexe, bool getFirst = false)
    {
      GeoTool.SideDef onside;
      return GetClosestSegment(pickp, ref nearestpoint, out distance, out parameter, out onside, out indexa, out indexe, getFirst);
    }

    public bool GetClosestSegment(InterfacePointBase pickp, ref GeoPoint nearestpoint,
      out double distance, out double parameter,
      out GeoTool.SideDef onside, out int indexa, out int indexe, bool getFirst = false)
    {
      bool b1;
      return GetClosestSegment(pickp, ref nearestpoint, out distance, out parameter, out onside, out indexa, out indexe, out b1, getFirst);
    }

    public bool GetClosestSegment(InterfacePointBase pickp, ref GeoPoint nearestpoint, out double distance, out double parameter, out GeoTool.SideDef onside, out int indexa, out int indexe, out bool isBlindSpot, bool getFirst = false)
    {
      bool ret = false;
      isBlindSpot = false;
      distance = 0d;
      parameter = 0d;
      indexa = 0;
      indexe = 0;

      GeoTool gt = GeoTool.Get();
      double mindist = double.MaxValue;
      double act = 0;
      double tmp1 = 0;
      GeoPoint pa = null;
      GeoPoint pe = null;
      GeoPoint localNP = new GeoPoint();
      onside = GeoTool.SideDef.SideUndefined;
      double checkdist = 0.000001;

      for (int i = 1; i < PL.Count; i++)
      {
        pa = PL[i - 1];
        pe = PL[i];
        if (gt.PointDistance(pa, pe) > checkdist)
        {
          GeoTool.MeetPointDef ergMeetPointDef = gt.CheckPointOnLineDistance(pa, pe, pickp, ref localNP, out act);
          // Relative meets (foot outside the segment) are only accepted when the foot point
          // coincides with a segment end.
          if (ergMeetPointDef == GeoTool.MeetPointDef.MeetAbsolute || ergMeetPointDef == GeoTool.MeetPointDef.MeetRelative) // ACHTUNG beim ersten Mal auch über Punkt betrachten
          {
            if (act < mindist)
            {
              bool isActOK = true;
              if (ergMeetPointDef == GeoTool.MeetPointDef.MeetRelative)
              {
                double d1 = gt.PointDistance(pa, localNP);
                tmp1 = gt.PointDistance(pe, localNP);
                if (d1 > checkdist && tmp1 > checkdist)
                {
                  isActOK = false;
                }
              }
              if (isActOK)
              {
                nearestpoint.set(localNP);
                mindist = act;
                distance = act;
                indexa = i - 1;
                indexe = i;
                onside = GeoTool.Get().GetPointSide(pa, pe, pickp);

                ret = true;

                if (getFirst && act < checkdist)
                {
                  break;
                }
              }
            }
          }
        }
      }
      // Vertices are also candidates; for closed lines the loop includes the last vertex as well.
      // A vertex hit sets isBlindSpot.
      int lastIndex = PL.Count - 1;
      if (isClosed()) lastIndex++;
      for (int i = 1; i < lastIndex; i++)
      {
        pa = PL[i - 1];
        pe = PL[i];
        act = gt.PointDistance(pe, pickp);
        if (act < mindist)
        {
          nearestpoint.set(pe);
          mindist = act;
          distance = act;
          indexa = i - 1;
          indexe = i;
          onside = GeoTool.Get().GetPointSide(pa, pe, pickp);
          isBlindSpot = true;
          ret = true;
        }
      }

      if (ret)
      {
        // parameter is the length along the line from the start up to the nearest point.
        for (int i = 1; i <= indexe; i++)
        {
          pa = PL[i - 1];
          pe = PL[i];
          if (i < indexe)
          {
            parameter = parameter + gt.PointDistance(pa, pe);
          }
          else
          {
            parameter = parameter + gt.PointDistance(pa, nearestpoint);
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// eigentlich ein Duplikat von GetClosestSegment(InterfacePointBase pickp, ref GeoPoint nearestpoint, out double distance, out double parameter, out int indexa, out int indexe, bool getFirst = false)
    /// </summary>
    /// <param name="pickp"></param>
    /// <param name="nearestpoint"></param>
    /// <param name="distanceResult"></param>
    /// <returns></returns>
    public GeoTool.MeetPointDef GetClosestSegment(InterfacePointBase pickp, ref GeoPoint nearestpoint, out double distanceResult)
    {
      GeoTool.MeetPointDef result = GeoTool.MeetPointDef.MeetNot;
      distanceResult = 0d;
      double distance = 0d;
      GeoTool gt = GeoTool.Get();
      GeoPoint lineIntersection = new GeoPoint();

      double checkTolerance = 0.000001;

      // With exactly two vertices the foot point may lie outside the segment; the meet result is
      // returned unchanged.
      if (PL.Count == 2) // Sonderfall, wenn die Linie nur aus einem Element besteht.
      {
        result = gt.CheckPointOnLineDistance(PL[0], PL[1], pickp, ref lineIntersection, out distance);
        nearestpoint.set(lineIntersection);
        distanceResult = distance;
      }
      else
      {
        double minDist = double.MaxValue;
        double d1 = 0; double d2 = 0;
        GeoPoint pa = null;
        GeoPoint pe = null;
        bool anyResultOK = true;
        GeoTool.MeetPointDef ergMeetPointDef;
        for (int i = 1; i < PL.Count; i++)
        {
          pa = PL[i - 1];
          pe = PL[i];
          if (gt.PointDistance(pa, pe) > checkTolerance)
          {
            ergMeetPointDef = gt.CheckPointOnLineDistance(pa, pe, pickp, ref lineIntersection, out distance);
            if (ergMeetPointDef == GeoTool.MeetPointDef.MeetAbsolute || ergMeetPointDef == GeoTool.MeetPointDef.MeetRelative) // ACHTUNG beim ersten Mal auch über Punkt betrachten
            {
              if (distance < minDist)
              {
                anyResultOK = true;
                if (ergMeetPointDef == GeoTool.MeetPointDef.MeetRelative)
                {
                  d1 = gt.PointDistance(pa, lineIntersection);
                  d2 = gt.PointDistance(pe, lineIntersection);
                  if (d1 > checkTolerance && d2 > checkTolerance)
                  {
                    anyResultOK = false;
                  }
                }
                if (anyResultOK)
                {
                  nearestpoint.set(lineIntersection);
                  minDist = distance;
                  distanceResult = distance;

                  result = GeoTool.MeetPointDef.MeetAbsolute;
                }
              }
            }
          }
        }
        // Inner vertices only; a vertex nearer than any foot point gives MeetRelative.
        for (int i = 1; i < PL.Count - 1; i++)
        {
          pe = PL[i];
          distance = gt.PointDistance(pe, pickp);
          if (distance < minDist)
          {
            nearestpoint.set(pe);
            minDist = distance;
            distanceResult = distance;
            result = GeoTool.MeetPointDef.MeetRelative;
          }
        }
      }
      return result;
    }

    public bool GetClosestSegment(double parameter, ref GeoPoint pointOnLine, out int indexa, out int indexe)
    {
      bool ret = false;
      double ds = 0;
      double tmp;
      indexa = -1;
      indexe = -1;
      GeoPoint pa;
      GeoPoint pe;
      for (int i = 1; i < PL.Count; i++)
      {
        pa = PL[i - 1];
        pe = PL[i];
        tmp = GeoTool.Get().PointDistance(pa, pe);
        ds += tmp;
        // Returns false when parameter exceeds the total length.
        if (ds >= parameter)
        {
          tmp = parameter - (ds - tmp);
          bool ok1 = GeoTool.Get().CalculatePointVector(pa, tmp, GeoTool.Get().PointDirection(pa, pe), ref pointOnLine);
          indexa = i - 1;
          indexe = i;
          ret = true;
          break;
        }
      }
      return ret;
    }
    /// <summary>
    /// versucht, zu einer Streckenangabe den Punkt zu finden, eine Art rudimentäre Winkellageermittlung
    /// hier muß noch der entsprechende Winkel an der Stelle addiert werden
    /// </summary>
    /// <param name="parameter"></param>
    /// <param name="pointOnLine"></param>
    /// <returns></returns>
    public bool GetPointByParam(double parameter, ref GeoPoint pointOnLine)
    {
      bool ret = false;
      double ds = 0;
      double ds0;
      double tmp = 0;
      GeoPoint pa;
      GeoPoint pe;
      for (int i = 1; i < PL.Count; i++)
      {
        pa = PL[i - 1];
        pe = PL[i];
        tmp = GeoTool.Get().PointDistance(pa, pe);
        ds0 = ds;
        ds += tmp;
        if (ds >= parameter)
        {
          tmp = parameter - ds0;
          // tmp is the distance into the segment where the running length first reaches parameter.
          if (tmp > double.MinValue)
          {
            bool ok1 = GeoTool.Get().CalculatePointVector(pa, tmp, GeoTool.Get().PointDirection(pa, pe), ref pointOnLine);
          }
          else pointOnLine.set(pa);
          ret = true;
          break;
        }
      }
      return ret;
    }

    /// <summary>
    /// Liefert die Seite, von der der Bogen anfängt.
    /// </summary>
    /// <returns></returns>
    public GeoTool.SideDef GetAngleDirection()
    {
      GeoTool.SideDef result = GeoTool.SideDef.SideUndefined;
      // A positive (counterclockwise) area is reported as SideRight.
      if (CalculateArea() > 0)
        result = GeoTool.SideDef.SideRight;
      else
        result = GeoTool.SideDef.SideLeft;
      return result;
    }

    /// <summary>
    /// The polyline as the base geometry of the cut and position tests below.
    /// </summary>
    public GeoObjectPolyline basisGeom => this;

    /// <summary>
    /// The cut points of a line with this polyline, each with its distance s from the line's
    /// start point.
    /// </summary>
    public List<IntersectPointsClass> intersectionPoints(GeoLine line)
    {
      List<IntersectPointsClass> result = new List<IntersectPointsClass>();
      GeoToolIntersection cutTool = new GeoToolIntersection();
      cutTool.SetData(this, line);
      cutTool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
      if (!cutTool.Perform())
        return result;
      for (int i = 0; i < cutTool.GetCutCount(); i++)
      {
        GeoPoint cut = new GeoPoint(cutTool.GetCutPoint(i).X, cutTool.GetCutPoint(i).Y);
        result.Add(new IntersectPointsClass(cut, GeoTool.Get().PointDistance(line.SP, cut)));
      }
      return result;
    }

    /// <summary>
    /// True when the point lies on the polyline, on a vertex or a segment (within 1 mm).
    /// </summary>
    public bool withinGeoLine(InterfacePointBase point)
    {
      return PL.Any(v => GeoTool.Get().PointDistance(v, point) <= 0.001) || (GetMinimalDistance(point, 0.001, out double distance) && distance <= 0.001);
    }

    /// <summary>
    /// Prüft, ob diese Polyline andere schneidet als bloße berührende Punkte
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public bool HasIntersections(GeoObjectPolyline other, double tolerance)
    {

      if (this.GetMeetCounter(other, tolerance) > 0) return true;
      return false;
    }

    /// <summary>
    /// geht bitte nur bei geschlossenen Linien
    /// </summary>
    /// <param name="other"></param>
    /// <param name="tol"></param>
    /// <returns></returns>
    [Obsolete("Verwende bei offenen Linien MeshMedic.IntersectsPoly")]
    public int GetMeetCounter(GeoObjectPolyline other, double tol)
    {
      int retCounter = 0;


      GeoPoint pcpa = null;
      GeoPoint pcpe = null;
      // Index 0 pairs the last vertex with the first, so an open line is tested as if closed.
      for (int i = 0; i < PL.Count; i++)
      {
        if (i == 0)
        {
          pcpa = PL[PL.Count - 1];
          pcpe = PL[0];
        }
        else
        {
          pcpa = PL[i - 1];
          pcpe = PL[i];
        }
        retCounter += other.GetMeetCounter(pcpa, pcpe, tol);
      }
      return retCounter;
    }


    /// <summary>
    /// Zählt die Anzahl der Treffer(Kollisionen) ohne die Anschlusspunkte
    /// </summary>
    /// <param name="pcpa"></param>
    /// <param name="pcpe"></param>
    /// <param name="tol"></param>
    /// <returns></returns>
    public int GetMeetCounter(InterfacePointBase pcpa, InterfacePointBase pcpe, double tol)
    {
      int retCounter = 0;
      GeoPoint npl1 = null;
      GeoPoint npl2 = null;
      GeoPoint crosspoint = new GeoPoint();
      GeoPoint cp1 = new GeoPoint();
      GeoPoint cp2 = new GeoPoint();
      GeoPoint kp1 = new GeoPoint();
      GeoPoint kp2 = new GeoPoint();

      if (GeoTool.Get().PointDistance(pcpa, pcpe) > tol)
      {
        kp1.set(pcpa);
        kp2.set(pcpe);
        // Both test segments are lengthened by tol at each end so crossings exactly at end points
        // still count.
        bool testa = GeoTool.Get().LineChangeLength(ref kp1, ref kp2, tol, tol);
        for (int i = 0; i < PL.Count; i++)
        {
          if (i == 0)
          {
            npl1 = PL[PL.Count - 1];
            npl2 = PL[0];
          }
          else
          {
            npl1 = PL[i - 1];
            npl2 = PL[i];
          }
          if (GeoTool.Get().PointDistance(npl1, npl2) > tol)
          {
            cp1.set(npl1);
            cp2.set(npl2);
            bool ok = GeoTool.Get().LineChangeLength(ref cp1, ref cp2, tol, tol);
            if (GeoTool.Get().GetMeetPoint(cp1, cp2, kp1, kp2, ref crosspoint) == GeoTool.MeetPointDef.MeetAbsolute)
            {
              retCounter++;
            }
          }
        }
      }
      return retCounter;
    }

    public bool HasIntersections(InterfacePointBase cutlineStartpoint, InterfacePointBase cutlineEndpoint, double tol)
    {
      GeoPoint npl1 = null;
      GeoPoint npl2 = null;
      GeoPoint crosspoint = new GeoPoint();
      GeoPoint cp1 = new GeoPoint();
      GeoPoint cp2 = new GeoPoint();
      GeoPoint kp1 = new GeoPoint();
      GeoPoint kp2 = new GeoPoint();

      if (GeoTool.Get().PointDistance(cutlineStartpoint, cutlineEndpoint) < tol) return false;

      kp1.set(cutlineStartpoint);
      kp2.set(cutlineEndpoint);

      bool testa = GeoTool.Get().LineChangeLength(ref kp1, ref kp2, tol, tol);

      for (int i = 0; i < PL.Count; i++)
      {
        if (i == 0)
        {
          npl1 = PL[PL.Count - 1];
          npl2 = PL[0];
        }
        else
        {
          npl1 = PL[i - 1];
          npl2 = PL[i];
        }
        if (GeoTool.Get().PointDistance(npl1, npl2) > tol)
        {
          cp1.set(npl1);
          cp2.set(npl2);
          bool ok = GeoTool.Get().LineChangeLength(ref cp1, ref cp2, tol, tol);
          if (GeoTool.Get().GetMeetPoint(cp1, cp2, kp1, kp2, ref crosspoint) == GeoTool.MeetPointDef.MeetAbsolute)
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// kapselt Überladung
    /// </summary>
    /// <param name="other"></param>
    /// <param name="checkdist"></param>
    /// <param name="cutpoints"></param>
    /// <returns></returns>
    public int GetMeetPoints(GeoObjectPolyline other, bool checkdist, ref GeoObjectPolyline cutpoints)
    {
      return GetMeetPoints(other, checkdist, true, ref cutpoints);
    }
    /// <summary>
    /// Bestimmt alle Meetpoints, Die Abstände zu den Anschlusspunkten werden abgeprüft
    /// </summary>
    /// <param name="other"></param>
    /// <param name="checkdist"></param>
    /// <param name="cutpoints"></param>
    /// <returns></returns>
    public int GetMeetPoints(GeoObjectPolyline other, bool checkdist, bool closecurve, ref GeoObjectPolyline cutpoints)
    {
      GeoPoint p1 = null;
      GeoPoint p2 = null;
      int retCounter = 0;
      for (int i = 0; i < PL.Count; i++)
      {
        if (i == 0)
        {
          if (!closecurve) continue;
          p1 = PL[PL.Count - 1];
          p2 = PL[0];
        }
        else
        {
          p1 = PL[i - 1];
          p2 = PL[i];
        }
        retCounter += other.GetMeetPoints(p1, p2, checkdist, closecurve, ref cutpoints);
      }
      return retCounter;
    }


    public int GetMeetPoints(InterfacePointBase pcpa, InterfacePointBase pcpe, bool checkdist,
      ref GeoObjectPolyline cutpoints)
    {
      return GetMeetPoints(pcpa, pcpe, checkdist, true, ref cutpoints);
    }

    /// <summary>
    /// Bestimmt alle Meetpoints, Die Abstände zu den Anschlusspunkten werden abgeprüft sofern checkdist = true ist.
    /// Die Funktion funktioniert, als existiere eine closed polyline
    /// </summary>
    /// <param name="pcpa"></param>
    /// <param name="pcpe"></param>
    /// <param name="checkdist"></param>
    /// <param name="cutpoints"></param>
    /// <returns></returns>
    public int GetMeetPoints(InterfacePointBase pcpa, InterfacePointBase pcpe, bool checkdist, bool closecurve,
      ref GeoObjectPolyline cutpoints)
    {
      GeoPoint npl1 = new GeoPoint();
      GeoPoint npl2 = new GeoPoint();
      GeoPoint cp1 = new GeoPoint();
      GeoPoint cp2 = new GeoPoint();
      GeoPoint lp1 = new GeoPoint();
      GeoPoint lp2 = new GeoPoint();
      GeoPoint crosspoint = new GeoPoint();
      double tolEinMM = 0.000001;
      double tolVollMasstab = 0.0005;
      if (GeoTool.Get().PointDistance(pcpa, pcpe) > tolEinMM)
      {
        lp1.set(pcpa);
        lp2.set(pcpe);
        // The cut line and each segment are lengthened by 0.0005 per end to catch crossings at
        // vertices.
        bool testa = GeoTool.Get().LineChangeLength(ref lp1, ref lp2, tolVollMasstab, tolVollMasstab);
        for (int i = 0; i < PL.Count; i++)
        {
          if (i == 0)
          {
            if (!closecurve) continue;
            npl1.set(PL[PL.Count - 1]);
            npl2.set(PL[0]);
          }
          else
          {
            npl1.set(PL[i - 1]);
            npl2.set(PL[i]);
          }
          if (GeoTool.Get().PointDistance(npl1, npl2) > tolEinMM)
          {
            cp1.set(npl1);
            cp2.set(npl2);
            GeoTool.Get().LineChangeLength(ref cp1, ref cp2, tolVollMasstab, tolVollMasstab);
            if (GeoTool.Get().GetMeetPoint(cp1, cp2, lp1, lp2, ref crosspoint) == GeoTool.MeetPointDef.MeetAbsolute)
            {
              // With checkdist, crossings within 0.000001 of any of the four end points are
              // dropped.
              if (checkdist) // Eine Punktintersection, die noch auf dem Index npl1 - npl2 anliegt, wird nicht gebraucht
              {
                double d11 = GeoTool.Get().PointDistance(npl1, crosspoint);
                double d12 = GeoTool.Get().PointDistance(npl2, crosspoint);
                double d21 = GeoTool.Get().PointDistance(pcpa, crosspoint);
                double d22 = GeoTool.Get().PointDistance(pcpe, crosspoint);
                if (d11 > tolEinMM && d12 > tolEinMM && d21 > tolEinMM && d22 > tolEinMM)
                {
                  GeoPoint p = cutpoints.AddPoint(crosspoint.X, crosspoint.Y);
                }
              }
              else
              {
                GeoPoint p = cutpoints.AddPoint(crosspoint.X, crosspoint.Y);
              }
            }
          }
        }

        // Sortieren nach Punkt pcpa
        // Punkte näher am Startpunkt, alternativ am Endpunkt
        for (int i = 1; i < cutpoints.PL.Count; i++)
        {
          GeoPoint nCom0 = cutpoints.PL[i - 1];
          GeoPoint nCom1 = cutpoints.PL[i];
          if (GeoTool.Get().PointDistance(lp1, nCom0) > GeoTool.Get().PointDistance(lp1, nCom1))
          {
            npl1.set(nCom0);
            npl2.set(nCom1);
            nCom0.set(npl2);
            nCom1.set(npl1);
            i = 0;
          }
        }

        // Doppelte Punkte entfernen
        for (int i = cutpoints.PL.Count - 1; i > 0; i--)
        {
          GeoPoint nCom0 = cutpoints.PL[i - 1];
          GeoPoint nCom1 = cutpoints.PL[i];
          if (GeoTool.Get().PointDistance(nCom0, nCom1) < tolEinMM)
          {
            cutpoints.PL.RemoveAt(i);
          }
        }
      }
      // The count includes points already in cutpoints from earlier calls.
      return cutpoints.PL.Count;
    }

    /// <summary>
    /// Schneiden der gesamten Kontur an der übergebenen Linie
    /// Bei Schnittpunkten liegt jeweils ein Punkt auf der Kontur und einer auf der Strecke
    /// </summary>
    /// <param name="pcpa"></param>
    /// <param name="pcpe"></param>
    /// <returns></returns>
    public bool SplitOnLine(InterfacePointBase pcpa, InterfacePointBase pcpe)
    {
      bool retOK = false;
      GeoPoint npl1 = null;
      GeoPoint npl2 = null;
      double mintol = 0.001;
      if (GeoTool.Get().PointDistance(pcpa, pcpe) > mintol)
      {
        GeoPoint crosspoint = new GeoPoint();
        GeoPoint cp1 = new GeoPoint();
        GeoPoint cp2 = new GeoPoint();
        GeoPoint kp1 = new GeoPoint();
        GeoPoint kp2 = new GeoPoint();
        kp1.set(pcpa);
        kp2.set(pcpe);
        // The cut line is lengthened by 0.5 and each segment by 0.1 per end before intersecting.
        bool ok3 = GeoTool.Get().LineChangeLength(ref kp1, ref kp2, 0.5, 0.5);

        for (int i = 0; i < PL.Count; i++)
        {
          if (i == 0)
          {
            npl1 = PL[PL.Count - 1];
            npl2 = PL[0];
          }
          else
          {
            npl1 = PL[i - 1];
            npl2 = PL[i];
          }
          if (GeoTool.Get().PointDistance(npl1, npl2) > mintol)
          {
            cp1.set(npl1);
            cp2.set(npl2);
            bool ok = GeoTool.Get().LineChangeLength(ref cp1, ref cp2, 0.1, 0.1);
            if (GeoTool.Get().GetMeetPoint(cp1, cp2, kp1, kp2, ref crosspoint) == GeoTool.MeetPointDef.MeetAbsolute)
            {
              if (GeoTool.Get().PointDistance(npl1, crosspoint) > mintol & GeoTool.Get().PointDistance(npl2, crosspoint) > mintol)
              {
                // The crossing goes before vertex i, and i is incremented so the new vertex is not
                // tested again.
                InsertPoint(crosspoint, i);
                i++;
                retOK = true;
              }
            }
          }
        }
      }
      return retOK;
    }

    /// <summary>
    /// Gibt Linienstücke, die an der übergebenen(Schneid)Linie entstehen, in newlinelist zurück.
    /// </summary>
    /// <param name="cpa"></param>
    /// <param name="cpe"></param>
    /// <param name="newlinelist"></param>
    /// <returns></returns>
    public bool GetSplitLinesOnLine(InterfacePointBase cpa, InterfacePointBase cpe,
      List<GeoObjectPolyline> newlinelist, bool close)
    {
      return GetSplitLinesOnLine(cpa, cpe, newlinelist, close, null);
    }
    public bool GetSplitLinesOnLine(InterfacePointBase cpa, InterfacePointBase cpe,
      List<GeoObjectPolyline> newlinelist, bool close, List<GeoPoint> cutpointlist)
    {
      bool retOK = false;
      GeoPoint npl1 = null;
      GeoPoint npl2 = null;
      double mintol = 0.1;
      if (GeoTool.Get().PointDistance(cpa, cpe) > mintol)
      {
        GeoPoint lastcross = null;
        int lastindex = 0;
        for (int i = 0; i < PL.Count; i++)
        {
          bool alowTestPoints = true;
          if (close)
          {
            if (i == 0)
            {
              npl1 = PL[PL.Count - 1]; //right
              npl2 = PL[0]; //left
            }
            else
            {
              npl1 = PL[i - 1];
              npl2 = PL[i];
            }
          }
          else
          {
            if (i == 0) { alowTestPoints = false; }
            else
            {
              npl1 = PL[i - 1];
              npl2 = PL[i];
            }
          }
          if (alowTestPoints)
          {
            if (GeoTool.Get().PointDistance(npl1, npl2) > mintol)
            {
              GeoPoint crosspoint = new GeoPoint();
              GeoPoint cp1 = new GeoPoint();
              GeoPoint cp2 = new GeoPoint();
              cp1.set(npl1);
              cp2.set(npl2);
              if (GeoTool.Get().GetMeetPoint(cp1, cp2, cpa, cpe, ref crosspoint) == GeoTool.MeetPointDef.MeetAbsolute)
              {
                // Geschnittene Punkte dürfen nicht zu dicht am Original-Vertex sein: Das würde ein Fehler werden
                if (GeoTool.Get().PointDistance(npl1, crosspoint) > mintol & GeoTool.Get().PointDistance(npl2, crosspoint) > mintol)
                {
                  // Alle Punkte vom letzten Schnitt bis i-1 müssen in einer Linie zusammengefasst werden
                  GeoObjectPolyline addpoly = new GeoObjectPolyline();
                  addpoly.PL.Add(CreateNewVertex(crosspoint));
                  for (int j = i - 1; j >= lastindex; j--)
                  {
                    addpoly.PL.Add(CreateNewVertex(PL[j]));
                  }
                  if (lastcross != null) addpoly.PL.Add(CreateNewVertex(lastcross));
                  // addpoly was filled backwards from the crossing, so reversing restores
                  // start-to-crossing order.
                  addpoly.Reverse();
                  newlinelist.Add(addpoly);

                  lastcross = crosspoint;
                  lastindex = i;
                  if (cutpointlist != null) cutpointlist.Add(CreateNewVertex(crosspoint));

                  retOK = true;
                }
              }
            }
          }
        }
        // Alle Punkte vom letzten Schnitt bis zum Ende und der Schnittpunkt bilden die letzte Linie
        if (lastcross != null)
        {
          GeoObjectPolyline tailpoly = new GeoObjectPolyline();
          tailpoly.PL.Add(CreateNewVertex(lastcross));
          for (int j = lastindex; j < PL.Count; j++)
          {
            tailpoly.PL.Add(CreateNewVertex(PL[j]));
          }
          newlinelist.Add(tailpoly);
        }
      }
      return retOK;
    }

    public bool SplitOnLine(GeoLine cutline)
    {
      bool retOK = false;
      if (SplitOnLine(cutline.SP, cutline.EP))
        retOK = true;
      return retOK;
    }

    /// <summary>
    ///  
    /// Teilt die Linien an den Schnittpunkten der Linienlist
    /// </summary>
    /// <param name="other"></param>
    public bool SplitOnPolyline(GeoObjectPolyline other)
    {
      bool retOK = false;
      GeoPoint S1 = new GeoPoint();
      GeoPoint E1 = new GeoPoint();
      for (int i = 0; i < other.PL.Count; i++)
      {
        if (i == 0)
        {
          S1.set(other.PL[other.PL.Count - 1]);
          E1.set(other.PL[0]);
        }
        else
        {
          S1.set(other.PL[i - 1]);
          E1.set(other.PL[i]);
        }
        if (SplitOnLine(S1, E1))
        {
          retOK = true;
        }
      }
      return retOK;
    }

    /// <summary>
    /// überarbeitet den übergebenen Umgrenzungsrahmen durch die eigenen Ausdehnungen
    /// </summary>
    /// <param name="extents"></param>
    public void SetExtents(GeoExtents extents)
    {
      foreach (GeoPoint p in PL)
      {
        extents.ExtendByPoint(p);
      }
    }

    public void SetExtends(GeoExtents extents)
    {
      foreach (GeoPoint p in PL)
      {
        bool hasNew = extents.ExtendByPoint(p);
      }

    }

    #region DEBUG
    /// <summary>
    /// tauscht Start/EP
    /// </summary>
    public override void Reverse()
    {
      PL.Reverse();
    }
    #endregion
    /// <summary>
    /// ueberprueft, ob der uebergebene Punkt innerhalb der Klippe liegt
    /// </summary>
    /// <param name="point"></param>
    /// <returns></returns>
    public bool CheckPointInside(InterfacePointBase point)
    {
      GeoToolInside gti = new GeoToolInside();
      bool ok = gti.AddLine(this);
      return gti.CheckPointInside(point);
    }
    /// <summary>
    /// Testet, In wie weit sich die Linie mit einer Anderen überschneidet.
    /// Keine Abstandsbetrachtung, Misst immer absolut
    /// Bedingung: "Strecke" liegt immer mit Start und Endpunkten auf der eigenen Linie
    /// </summary>
    public bool CheckIsOnLine(GeoObjectPolyline other, double tol)
    {
      bool retOK = true;
      double dist;
      #region überprüfen, ob alle Punkte im Bereich (mit Tolleranz) der Prüfliene liegen
      foreach (GeoPoint p in other.PL)
      {
        if (GetMinimalDistanceWithPoints(p, tol, out dist))
        {
          if (dist > tol)
          {
            retOK = false;
            break;
          }
        }
      }
      #endregion
      #region überprüfen, ob alle Mittelpunkte der eigenen im Bereich (mit Tolleranz) der Prüfliene liegen
      if (retOK)
      {
        GeoPoint pA = new GeoPoint();
        GeoPoint pE = new GeoPoint();
        GeoPoint pM = new GeoPoint();
        for (int i = 0; i < other.GetSegCount(); i++)
        {
          bool ok1 = other.GetSegPoints(i, ref pA, ref pE);
          bool ok2 = GeoTool.Get().CalculateMidPoint(pA, pE, ref pM);
          if (GetMinimalDistanceWithPoints(pM, tol, out dist) && dist > tol)
          {
            retOK = false;
            break;
          }
        }
      }
      return retOK;
      #endregion
    }


    public void ClearSegmentsByAngle()
    {
      ClearSegmentsByAngle(0.01);
    }

    public void ClearSegmentsByAngle(double tol)
    {
      List<GeoPoint> ret = new List<GeoPoint>();
      ret.AddRange(PL);
      bool doSearch = true;
      GeoPoint p0, p1, p2;
      while (doSearch)
      {
        doSearch = false;
        for (int i = 2; i < ret.Count; i++)
        {
          p0 = ret[i - 2];
          p1 = ret[i - 1];
          p2 = ret[i];
          double d1 = GeoTool.Get().PointDirection(p0, p1);
          double d2 = GeoTool.Get().PointDirection(p1, p2);
          // Merging is by direction difference only, so a reversal by about 2 pi or a backward
          // fold is not treated as collinear.
          if (Math.Abs(d1 - d2) < tol)
          {
            bool ok = ret.Remove(p1);
            doSearch = true;
            break;
          }
        }
      }
      // The list is replaced only when points remain; merged vertices are dropped, not copied.
      if (ret.Count > 0)
      {
        this.PL.Clear();
        this.PL.AddRange(ret);
        this.RemoveDoublePoints(0.000001);
      }
    }

    public void RemoveDoublePoints(double tol = 0.000001)
    {
      bool isdoing = true;
      while (isdoing)
      {
        isdoing = false;
        // Repeated passes remove every vertex closer than tol to its predecessor, so runs of
        // duplicates collapse to one vertex.
        for (int i = this.PL.Count - 1; i > 0; i--)
        {
          if (GeoTool.Get().PointDistance(this.PL[i], this.PL[i - 1]) < tol)
          {
            this.PL.RemoveAt(i);
            isdoing = true;
          }
        }
      }
    }

    public GeoObjectPolylineConstructionRotation GetConstructionRotation()
    {
      if (isClosed())
      {
        if (CalculateArea() > 0)
          return GeoObjectPolylineConstructionRotation.CounterClockwise;
        else
          return GeoObjectPolylineConstructionRotation.Clockwise;
      }
      return GeoObjectPolylineConstructionRotation.NotDefined;
    }

    // Methoden für das Interface zum einfacheren Operieren für ältere Algorithmen
    public int IFGetVertexCount()
    {
      return PL.Count;
    }

    public IFGeometricCurveVertex IFAddVertex(double xc, double yc, double zc, double radius)
    {
      return AddPoint(xc, yc);
    }

    public IFGeometricCurveVertex IFGetVertexAt(int index)
    {
      return PL[index];
    }

    public void IFSetVertexAt(int index, double xc, double yc, double zc, double radius)
    {
      PL[index].X = xc;
      PL[index].Y = yc;
    }

    public IFGeometricCurveVertex IFInsertVertexAt(int index, double xc, double yc, double zc, double radius)
    {
      // Plain GeoPoint is inserted here, not a vertex from CreateNewVertex, so derived vertex
      // types are not kept.
      GeoPoint coord = new GeoPoint(xc, yc);
      PL.Insert(index, coord);
      return coord;
    }

    public void IFRemoveVertexAt(int index)
    {
      if (index>=0)
      {
        if (index < PL.Count)
        {
          PL.RemoveAt(index);
        }
      }
    }

    public void IFChangeLength3D(double offsetstart, double offsetend)
    {
      ChangeLength(offsetstart, offsetend);
    }

    public IFGeometricCurveComplex IFGetComplexCurveData()
    {
      return this;
    }
  }
}
