/*
 * Computes the plan and 3D geometry of a pipe run between manhole1 and manhole2 and places
 * connectors on it. The run is haltungsanfang, then any kink vertices in pipeAxis, then
 * haltungsende. CalcPipeGeometry fills haltungslaenge, rohrlaenge2D, rohrlaenge, rohrAnfangStation
 * and rohrEndeStation, which the station, length and zone methods read later. A connector first
 * gets a Station from its ConnectingPoint. testConnectorSide and GetCoordByStation then set side
 * and dirAngleAtStation, shared state that GetSidePointByConnector and getConnctingPoint read
 * right away to offset the point by half the width. The rest builds depth formulas and trench
 * outline widths.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using zendaZa;
using torvaRel;
using solvino;
using lorlaZa;
using System;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using GeometrieManager;

namespace WeldeLin
{
  public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable, zendaZa.Interactive.IGuidingLines
  {
    /// <summary>
    /// Sets locConn.Station from its ConnectingPoint and returns false if no station can be
    /// assigned. Away from a manhole, a straight run (no vertices) projects the point onto the
    /// start–end line and takes the 2D distance to the foot point. A kinked run delegates to
    /// getConnectionPointOnPipeAxis. At a manhole the station snaps to 0 or Haltungslaenge,
    /// whichever end is closer.
    /// </summary>
    public bool getStationByConnectorPoint(GarvotorHausanschluss locConn, bool isAtManhole)
    {
      GeoPoint3D connPoint = locConn.ConnectingPoint;
      GeoPoint pFuss = new GeoPoint();
      double dist = 0.0;
      GeoPoint locStart = null;
      GeoPoint locEnd = null;
      double locStation = 0d;
      this.findStartEndPoits(out locStart, out locEnd);
      if (isAtManhole == false)
      {
        if (this.pipeAxis.VertexList.Count == 0)
        {
          GeoTool.MeetPointDef meetPointDef = this.geo.CheckPointOnLineDistance(locStart, locEnd, connPoint, ref pFuss, out dist);
          connPoint.X = pFuss.X;
          locStation = geo.CoordDistance2D(locStart.X, locStart.Y, pFuss.X, pFuss.Y);
        }
        else if (!this.getConnectionPointOnPipeAxis(ref connPoint, out locStation, true))
        {
          return false;
        }
      }
      else
      {
        double abstStart = this.geo.PointDistance(locStart, connPoint);
        double abstEnd = this.geo.PointDistance(locEnd, connPoint);
        // Equal distances fall to the else branch, so a tie gives the end station.
        if (abstStart < abstEnd)
        {
          locStation = 0d;
        }
        else
        {
          locStation = this.Haltungslaenge;
        }
      }
      // Example with Haltungslaenge 40 and station -0.2: away from a manhole this shows a message
      // and fails. At a manhole the station is clamped to 0 instead.
      if (locStation < 0d || locStation > this.Haltungslaenge)
      {
        if (isAtManhole == false)
        {
          garvotorMessageBox.ShowMessage("Anschlussaltung konnte nicht zugeordnet werden. Anschluss liegt ausserhalb der Haltung.", "Information");
          return false;
        }
        else
        {
          if (locStation < 0d) { locStation = 0d; }
          else if (locStation > this.Haltungslaenge) { locStation = this.Haltungslaenge; }
        }

      }
      // Stored with three decimals, e.g. 12.34567 becomes 12.346.
      locStation = Math.Round(locStation, 3);
      locConn.Station = locStation;
      return true;
    }

    /// <summary>
    /// Projects the connector's EndPoint onto the straight haltungsanfang–haltungsende line,
    /// ignoring kinks. Abstand is the distance returned by that projection. Versatz is the foot
    /// point's distance from haltungsanfang minus the connector's Station, so Station must already
    /// be set. Example: foot at 15.0 and Station 12.346 gives Versatz 2.654.
    /// </summary>
    public void calcDistAndOffset(GarvotorHausanschluss locConn)
    {
      GeoPoint pFuss = new GeoPoint();
      double dist = 0.0;
      GeoTool.MeetPointDef meetPointDef = this.geo.CheckPointOnLineDistance(this.haltungsanfang, this.haltungsende, locConn.EndPoint, ref pFuss, out dist);
      locConn.Versatz = this.geo.CoordDistance2D(this.haltungsanfang.X, this.haltungsanfang.Y, pFuss.X, pFuss.Y) - locConn.Station;
      locConn.Abstand = dist;
    }


    /// <summary>
    /// Without a picked point, the end lies length away from ConnectingPoint at angle
    /// HaltungsWinkelS2_S1 - diffAngle. With a picked point, its copy is used. In both cases Z
    /// falls back to ConnectingPoint.GelHoehe when no Z is available.
    /// </summary>
    public GeoPoint3D calcEndPointByLengthAndAngle(GarvotorHausanschluss locConn, double length, pickPoint endPoint, double diffAngle)
    {
      GeoPoint3D locEnde = new GeoPoint3D();
      bool ok = false;
      double locAngle = HaltungsWinkelS2_S1 - diffAngle;
      if (endPoint == null)
      {
        ok = this.geo.CalculatePointVector(locConn.ConnectingPoint, length, locAngle, ref locEnde);
        locEnde.Z = locConn.ConnectingPoint.GelHoehe;
      }
      else
      {
        locEnde = endPoint.createCopy();
        if (endPoint.hasZcoord == false) { locEnde.Z = locConn.ConnectingPoint.GelHoehe; }
      }
      return locEnde;
    }

    /// <summary>
    /// Builds a 2D polyline of start point, each kink vertex's X/Y, and end point. A straight run
    /// yields exactly two points.
    /// </summary>
    public GeoObjectPolyline GetMiddleAxis2D()
    {
      GeoObjectPolyline locPl = new GeoObjectPolyline();
      locPl.PL.Add(haltungsanfang);
      if (this.pipeAxis.VertexList.Count > 0)
      {
        foreach (CommonDataLineVertex item in this.pipeAxis.VertexList)
        {
          locPl.PL.Add(new GeoPoint(item.X, item.Y));
        }
      }
      locPl.PL.Add(haltungsende);
      return locPl;
    }
    /// <summary>
    /// Works out which side of the axis connectingPoint lies on. It then offsets the axis by half
    /// of BreiteM toward that side and intersects the offset polyline with the line
    /// connectingPoint–nextPoint. Returns true at the first offset segment with an absolute meet
    /// point, which is written to cutPoint.
    /// </summary>
    public bool TryGetCoordByCut(GeoPoint connectingPoint, GeoPoint nextPoint, out GeoPoint cutPoint)
    {
      cutPoint = new GeoPoint();
      var trassenachsenPl = GetMiddleAxis2D();
      bool isLeftSide = true;
      if (trassenachsenPl.PL.Count > 2)
      {
        int segmentIndex = -1;
        double segDist = 0d;
        double minDist = double.MaxValue;
        GeoPoint pFuss = new GeoPoint();
        // Picks the axis segment closest to connectingPoint. segmentIndex is the segment's end
        // index, and the strict < keeps the earlier segment on ties.
        for (int i = 1; i < trassenachsenPl.PL.Count; i++)
        {
          GeoTool.Get().CheckPointOnLineDistance(trassenachsenPl.PL[i - 1], trassenachsenPl.PL[i], connectingPoint, ref pFuss, out segDist);
          if (segDist < minDist)
          {
            minDist = segDist;
            segmentIndex = i;
          }
        }
        isLeftSide = GeoTool.Get().GetIsLeftSide
          (trassenachsenPl.PL[segmentIndex - 1],
          trassenachsenPl.PL[segmentIndex],
          connectingPoint);
      }
      else
      {
        isLeftSide = GeoTool.Get().GetIsLeftSide
        (haltungsanfang,
          haltungsende,
          connectingPoint);
      }
      // Example: BreiteM 1.2 gives an offset of 0.6 on the left side and -0.6 on the right.
      var distanz = BreiteM;
      distanz /= 2;
      if (!isLeftSide) distanz = -distanz;

      var schnittPl = trassenachsenPl.CreateParallel(distanz);
      //Linie zum überschneiden verlängern
      var stretched = GeoTool.Get().LineChangeLength(ref connectingPoint, ref nextPoint, 3, 0);

      // Returns false when no offset segment yields MeetAbsolute.
      for (int i = 1; i < schnittPl.PL.Count; i++)
      {
        if (GeoTool.Get().GetMeetPoint(schnittPl.PL[i - 1], schnittPl.PL[i], connectingPoint, nextPoint, ref cutPoint) == GeoTool.MeetPointDef.MeetAbsolute)
        {
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Makes sure plCenter exists and finds the segment holding stat and the station where that
    /// segment begins. It stores the segment's direction in dirAngleAtStation and then steps stat -
    /// laststat along it from the segment start. Callers read dirAngleAtStation right after this
    /// call.
    /// </summary>
    public GeoPoint GetCoordByStation(double stat)
    {
      GeoPoint locPunkt = new GeoPoint();
      GeoPoint startPoint = new GeoPoint();
      double laststat = 0.0;
      this.testAndCreatePipePolylines();
      int segmentIndex = this.findSegmentIndexCenterLine(stat, out laststat);
      if (segmentIndex < this.plCenter.PL.Count - 1)
      {
        this.dirAngleAtStation = this.geo.CoordDirection(this.plCenter.PL[segmentIndex].X, this.plCenter.PL[segmentIndex].Y, this.plCenter.PL[segmentIndex + 1].X, this.plCenter.PL[segmentIndex + 1].Y);

        // On the first segment the start depends on manhole1. A polygonal non-Kombi manhole uses
        // Schachtmitte, a Kombi manhole steps back half of BasisDurchmesser from haltungsanfang,
        // and otherwise haltungsanfang is used.
        if (segmentIndex == 0)
        {
          if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal && manhole1.entwaesserungsType != entwTypeList.Kombi)
          {
            startPoint = this.manhole1.Schachtmitte;
          }
          else if (manhole1.entwaesserungsType == entwTypeList.Kombi)
          {
            // The negative length moves against dirAngleAtStation. For example, BasisDurchmesser
            // 1.0 places the start 0.5 behind haltungsanfang.
            var oo = this.geo.CalculatePointVector(haltungsanfang, manhole1.BasisDurchmesser / -2, dirAngleAtStation, ref startPoint);
          }
          else
          {
            startPoint = this.haltungsanfang;
          }
        }

        else
        {
          startPoint = this.plCenter.PL[segmentIndex];
        }
      }
      // Example: stat 7.5 in a segment starting at laststat 5.0 moves 2.5 from startPoint.
      var ok = this.geo.CalculatePointVector(startPoint, stat - laststat, this.dirAngleAtStation, ref locPunkt);
      return locPunkt;
    }

    /// <summary>
    /// Counts the kinks whose station (StationRohrLaenge + rohrAnfangStation) is not greater than
    /// stat. lastStat holds the station of the last kink counted, or 0 if none is counted. Example:
    /// kinks at 3 and 8 with rohrAnfangStation 0.5 have stations 3.5 and 8.5, so stat 5 returns 1
    /// with lastStat 3.5.
    /// </summary>
    public int findSegmentIndexCenterLine(double stat, out double lastStat)
    {
      int segNr = 0;
      lastStat = 0.0;
      double tempStat = 0.0;
      if (this.pipeAxis.VertexList.Count > 0)
      {
        foreach (pipeKink item in this.pipeAxis.VertexList)
        {
          tempStat = item.StationRohrLaenge + rohrAnfangStation;
          if (tempStat > stat) { break; }
          lastStat = tempStat;
          segNr++;
        }
      }
      return segNr;
    }

    /// <summary>
    /// The order matters: GetCoordByStation must run first because it sets dirAngleAtStation, which
    /// is read just below.
    /// </summary>
    public GeoPoint GetSidePointByConnector(GarvotorHausanschluss currentConnector)
    {
      testConnectorSide(currentConnector);
      double locAngle = 0.0;
      GeoPoint center = this.GetCoordByStation(currentConnector.Station);
      // Right side turns +90°. Left and middle both turn -90°.
      if (currentConnector.side == GeoTool.SideDef.SideRight)
      {
        locAngle = this.dirAngleAtStation + 0.5 * 3.1415926535897931;
      }
      else
      {
        locAngle = this.dirAngleAtStation - 0.5 * 3.1415926535897931;
      }


      GeoPoint locPoint = new GeoPoint();
      // The offset is Breite/2000, half of Breite divided by 1000. For example, Breite 400 gives
      // 0.2.
      bool ok = GeoTool.Get().CalculatePointVector(center, this.Breite / 2000.0, locAngle, ref locPoint);
      return locPoint;
    }


    /// <summary>
    /// Recomputes the side point and writes it into the connector's 3D axis as its 2D connector
    /// point.
    /// </summary>
    public void RefreshConnectingPoint(GarvotorHausanschluss locConn)
    {
      GeoPoint locPoint = GetSidePointByConnector(locConn);
      bool ok = locConn.PipeAxis3D.addOrUpdateConnectorPoint2D(locPoint);
    }


    /// <summary>
    /// Classifies the connector axis's last point against plCenter. If it comes out SideMiddle and
    /// plCenter has at least two points, it tests again on a copy lengthened by 30 at both ends.
    /// This lets points beyond the run's ends still get a left or right side.
    /// </summary>
    public void testConnectorSide(GarvotorHausanschluss locConn)
    {
      this.testAndCreatePipePolylines();
      locConn.side = this.plCenter.GetPointSide(locConn.PipeAxis3D.GetLastPoint());
      if (this.plCenter.PL.Count > 1)
      {
        if (locConn.side == GeoTool.SideDef.SideMiddle)
        {
          GeoObjectPolyline plCopy = this.plCenter.CreateCopy();
          plCopy.ChangeLength(30.0, 30.0);
          locConn.side = plCopy.GetPointSide(locConn.PipeAxis3D.GetLastPoint());
        }
      }
    }


    /// <summary>
    /// Does the same side-point calculation as GetSidePointByConnector but writes only X and Y into
    /// locConn.ConnectingPoint, so Z stays unchanged.
    /// </summary>
    public void getConnctingPoint(GarvotorHausanschluss locConn)
    {
      this.testConnectorSide(locConn);
      GeoPoint locPoint = new GeoPoint();
      double locAngle = 0.0;
      GeoPoint center = this.GetCoordByStation(locConn.Station);
      if (locConn.side == GeoTool.SideDef.SideRight)
      {
        locAngle = this.dirAngleAtStation + 0.5 * 3.1415926535897931;
      }
      else
      {
        locAngle = this.dirAngleAtStation - 0.5 * 3.1415926535897931;
      }

      bool ok = GeoTool.Get().CalculatePointVector(center, this.Breite / 2000.0, locAngle, ref locPoint);
      locConn.ConnectingPoint.X = locPoint.X;
      locConn.ConnectingPoint.Y = locPoint.Y;
    }


    /// <summary>
    /// Chooses reference ends: Schachtmitte for non-polygonal manholes. A polygonal manhole uses
    /// the pipe end when its X lies within 20 of Schachtmitte's X, and Schachtmitte otherwise.
    /// haltungslaenge is measured between these reference ends. rohrlaenge2D and rohrlaenge always
    /// use haltungsanfang and haltungsende.
    /// </summary>
    public void CalcPipeGeometry()
    {
      GeoPoint3D locEnd1 = new GeoPoint3D();
      GeoPoint3D locEnd2 = new GeoPoint3D();
      if (this.manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
      {
        // Only the X difference is compared, not the full distance.
        if (Math.Abs(this.haltungsanfang.X - this.manhole1.Schachtmitte.X) < 20.0) { locEnd1 = this.haltungsanfang; } else { locEnd1 = this.manhole1.Schachtmitte; }
      }
      else { locEnd1 = this.manhole1.Schachtmitte; }
      if (this.manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
      {
        if (Math.Abs(this.haltungsende.X - this.manhole2.Schachtmitte.X) < 20.0) { locEnd2 = this.haltungsende; } else { locEnd2 = this.manhole2.Schachtmitte; }
      }
      else { locEnd2 = this.manhole2.Schachtmitte; }
      double xAbstand = locEnd2.X - locEnd1.X;
      double yAbstand = locEnd2.Y - locEnd1.Y;
      double zAbstand = locEnd2.Z - locEnd1.Z;

      if (this.pipeAxis.VertexList.Count == 0)
      {
        // Example: reference ends 30 and 40 apart in X and Y give haltungslaenge 50.000.
        this.haltungslaenge = Math.Round(Math.Sqrt(xAbstand * xAbstand + yAbstand * yAbstand), 3);
        xAbstand = this.haltungsende.X - this.haltungsanfang.X;
        yAbstand = this.haltungsende.Y - this.haltungsanfang.Y;
        zAbstand = this.haltungsende.Z - this.haltungsanfang.Z;
        this.rohrlaenge2D = Math.Sqrt(xAbstand * xAbstand + yAbstand * yAbstand);
        this.rohrlaenge = Math.Round(Math.Sqrt(this.rohrlaenge2D * this.rohrlaenge2D + zAbstand * zAbstand), 3);
        this.textAngleKinked = GeoTool.Get().CoordDirection(this.haltungsanfang.X, this.haltungsanfang.Y, this.haltungsende.X, this.haltungsende.Y);
        if (this.midPoint == null) { this.midPoint = new GeoPoint(); }
        this.midPoint.X = (this.haltungsanfang.X + this.haltungsende.X) / 2.0;
        this.midPoint.Y = (this.haltungsanfang.Y + this.haltungsende.Y) / 2.0;
      }
      else              //Verschwenkte Haltungen
      {
        double rohrProfil2D = 0.0;
        if (this.pipeAxis.VertexList.Count > 0)
        {
          rohrProfil2D = Math.Round(this.pipeAxis.CalculateLength2D(),3);
          // For a kinked run, haltungslaenge is the axis's 2D length plus the legs from each
          // reference end to the first and last vertex, rounded to three decimals.
          this.haltungslaenge = Math.Round(rohrProfil2D + GeoTool.Get().CoordDistance2D(locEnd1.X, locEnd1.Y, this.pipeAxis.VertexList[0].X, this.pipeAxis.VertexList[0].Y) + GeoTool.Get().CoordDistance2D(this.pipeAxis.VertexList[this.pipeAxis.VertexList.Count - 1].X, this.pipeAxis.VertexList[this.pipeAxis.VertexList.Count - 1].Y, locEnd2.X, locEnd2.Y),3);
          this.rohrlaenge2D = rohrProfil2D + GeoTool.Get().CoordDistance2D(this.haltungsanfang.X, this.haltungsanfang.Y, this.pipeAxis.VertexList[0].X, this.pipeAxis.VertexList[0].Y) + GeoTool.Get().CoordDistance2D(this.pipeAxis.VertexList[this.pipeAxis.VertexList.Count - 1].X, this.pipeAxis.VertexList[this.pipeAxis.VertexList.Count - 1].Y, this.haltungsende.X, this.haltungsende.Y);
          // The 3D length uses the axis's own length plus 3D legs to haltungsanfang and
          // haltungsende, and it is not rounded.
          this.rohrlaenge = this.pipeAxis.CalculateLength() + GeoTool.Get().CoordDistance3D(this.haltungsanfang.X, this.haltungsanfang.Y, this.haltungsanfang.Z, this.pipeAxis.VertexList[0].X, this.pipeAxis.VertexList[0].Y, this.pipeAxis.VertexList[0].Z) + GeoTool.Get().CoordDistance3D(this.pipeAxis.VertexList[this.pipeAxis.VertexList.Count - 1].X, this.pipeAxis.VertexList[this.pipeAxis.VertexList.Count - 1].Y, this.pipeAxis.VertexList[this.pipeAxis.VertexList.Count - 1].Z, this.haltungsende.X, this.haltungsende.Y, this.haltungsende.Z);
        }
      }
      // Example: haltungslaenge 50 with both manholes non-polygonal and BasisDurchmesser 1.0 gives
      // rohrAnfangStation 0.5 and rohrEndeStation 49.5.
      if (this.manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
      {
        this.rohrAnfangStation = 0;
      }
      else
      {
        this.rohrAnfangStation = Manhole1.BasisDurchmesser / 2;
      }
      if (this.manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
      {
        this.rohrEndeStation = this.haltungslaenge;
      }
      else
      {
        this.rohrEndeStation = this.haltungslaenge - Manhole2.BasisDurchmesser / 2;
      }
    }

    /// <summary>
    /// Berechnung der Rohrlänge bezogen auf 3D-Stationen
    /// </summary>
    public double rohrLaenge3D(double startStat, double endStat)
    {
      // For a straight run the result is the hypotenuse of the station difference and the
      // pipe-bottom difference. Example: stations 10 to 20 with bottoms 0.1 apart give about
      // 10.0005.
      double tiefe = 0.0;
      if (this.pipeAxis.VertexList.Count == 0)
      {
        tiefe = this.getPipeBottomAtStation(endStat) - this.getPipeBottomAtStation(startStat);
        return Math.Sqrt((endStat - startStat) * (endStat - startStat) + tiefe * tiefe);
      }
      else
      {
        // For a kinked run, vStart and vEnd are found by cumulative 3D length from haltungsanfang.
        // The sum then takes the leg to vStart, the vertex chain up to vEnd, and the leg from vEnd
        // to haltungsende.
        int vStart = 0;
        bool hit = false;
        int vEnd = this.pipeAxis.VertexList.Count - 1;
        double stat = 0.0;                      // 3D-Länge
        int i = 0;
        solsaBex.InterfacePointBase p1 = this.haltungsanfang;
        foreach (solsaBex.InterfacePointBase p in this.pipeAxis.VertexList)
        {
          stat += GeoTool.Get().CoordDistance3D(p1.X, p1.Y, p1.Z,
            p.X, p.Y, p.Z);
          p1 = p;
          // vStart is the first vertex whose cumulative 3D length exceeds startStat. vEnd is the
          // first one exceeding endStat and stays at the last vertex if none does.
          if (hit == false && stat > startStat)
          {
            vStart = i;
            hit = true;
          }
          if (stat > endStat)
          { vEnd = i; break; }


          ++i;
        }
        // The first leg combines the 2D distance from haltungsanfang to vStart with the vertex Z
        // minus the pipe bottom at startStat.
        tiefe = this.pipeAxis.VertexList[vStart].Z - getPipeBottomAtStation(startStat);
        double dist = GeoTool.Get().CoordDistance2D(this.haltungsanfang.X, this.haltungsanfang.Y, this.pipeAxis.VertexList[vStart].X, this.pipeAxis.VertexList[vStart].Y);
        stat = Math.Sqrt(dist * dist + tiefe * tiefe);
        // When vStart equals vEnd this loop adds nothing.
        for (int j = vStart; j < vEnd; j++)
        {
          stat += GeoTool.Get().CoordDistance3D(this.pipeAxis.VertexList[j + 1].X, this.pipeAxis.VertexList[j + 1].Y, this.pipeAxis.VertexList[j + 1].Z,
            this.pipeAxis.VertexList[j].X, this.pipeAxis.VertexList[j].Y, this.pipeAxis.VertexList[j].Z);
        }
        tiefe = this.pipeAxis.VertexList[vEnd].Z - getPipeBottomAtStation(endStat);
        dist = GeoTool.Get().CoordDistance2D(this.haltungsende.X, this.haltungsende.Y, this.pipeAxis.VertexList[vEnd].X, this.pipeAxis.VertexList[vEnd].Y);
        stat += Math.Sqrt(dist * dist + tiefe * tiefe);
        return stat;
      }
    }

    /// <summary>
    /// Returns the start station of the line zone for the chosen reference. Schachtinnenkante gives
    /// rohrAnfangStation and Schachtmitte gives 0. Schachtbaugrube adds manhole1.Arbeitsraum, plus
    /// optVerbaustaerke when ManholeShoringType ranks above twoSides. Any other value adds
    /// manhole1.Wandstaerke. Example: 0.5 + 0.6 + 0.1 = 1.2.
    /// </summary>
    public double GetStartLeitungszone(ObjektLength locLength)
    {
      double locStat = 0d;
      if (locLength == ObjektLength.Schachtinnenkante)
      {
        locStat = this.rohrAnfangStation;
      }
      else if (locLength == ObjektLength.Schachtbaugrube)
      {
        locStat = this.rohrAnfangStation + this.manhole1.Arbeitsraum;
        if (WeldeLin.Get().ManholeShoringType > ManholeShoringTypes.twoSides)
        { locStat += WeldeLin.Get().optVerbaustaerke; }
      }
      else if (locLength == ObjektLength.Schachtmitte)
      {
        return 0d;
      }
      else
      {
        locStat = rohrAnfangStation + this.manhole1.Wandstaerke;
      }
      return locStat;
    }

    /// <summary>
    /// Mirrors GetStartLeitungszone from the far end by subtracting from rohrEndeStation, with
    /// Schachtmitte returning haltungslaenge. Example: 49.5 - 0.6 - 0.1 = 48.8.
    /// </summary>
    public double GetEndLeitungszone(ObjektLength locLength)
    {
      double locStat = 0d;
      if (locLength == ObjektLength.Schachtinnenkante)
      {
        locStat = this.rohrEndeStation;
      }
      else if (locLength == ObjektLength.Schachtbaugrube)
      {
        locStat = this.rohrEndeStation - this.manhole2.Arbeitsraum;
        if (WeldeLin.Get().ManholeShoringType > ManholeShoringTypes.twoSides) { locStat -= WeldeLin.Get().optVerbaustaerke; }
      }
      else if (locLength == ObjektLength.Schachtmitte)
      {
        return this.haltungslaenge;
      }
      else
      {
        locStat = rohrEndeStation - this.manhole2.Wandstaerke;
      }

      return locStat;
    }
    /// <summary>
    /// ermitteln der Wertetabelle für die Tiefenberechnung der Schachtbaugrube
    /// </summary>
    public QuantityContainer GetHelpValDepth(string oz, GarvotorSchacht manhole, bool isFirst, out double oberbaustaerke)
    {
      // Starts from the manhole's shoring help container and sets the wall-depth formula text.
      // That text has three terms, or four when the soil exchange at the manhole is not zero.
      QuantityContainer locQct = manhole.GetShoringHelpQt();
      oberbaustaerke = 0;
      double soilExchange = manhole.QuantityCalculatedAtPipeLink.getSoilExchangeAtManhole(manhole);
      if (soilExchange == 0)
        locQct.SetFormulas
        ("Wandtiefen des Schachtes", WeldeLin.F(manhole.SchachtTiefeVonGelaende) + "+" + WeldeLin.F(manhole.Bodenstaerke) + "+" + WeldeLin.F(WeldeLin.Get().optDickeAuflagerSchacht));
      else
        locQct.SetFormulas
            ("Wandtiefen des Schachtes", string.Format("{0}+{1}+{2}+{3}.Area)", WeldeLin.F(manhole.SchachtTiefeVonGelaende), WeldeLin.F(manhole.Bodenstaerke),
            WeldeLin.F(WeldeLin.Get().optDickeAuflagerSchacht), soilExchange));
      // With coverHorIndex 0 the result is SchachtGrubentiefe and oberbaustaerke stays 0.
      // Otherwise the pavement thickness at station 0 (isFirst) or at haltungslaenge is
      // subtracted. Example: 3.2 - 0.5 = 2.7.
      if (coverHorIndex == 0)
      { locQct.SetFirstResult(manhole.SchachtGrubentiefe); }
      else
      {
        double locTiefe = 0.0;
        if (isFirst)
        {
          oberbaustaerke = this.GetPavementThicknesAtStation(0d, true, true);
        }
        else
        {
          oberbaustaerke = GetPavementThicknesAtStation(haltungslaenge, false, true);
        }
        // The subtraction is added to the formula only when the thickness is positive, but
        // locTiefe is computed the same way in both cases.
        if (oberbaustaerke > 0)
        {
          locQct.AppendFormulaParts(ArithmeticSymbols.minus, "Oberbaustärke aus Anfangs- oder Endstation des Rohres", oberbaustaerke);
        }
        locTiefe = manhole.SchachtGrubentiefe - oberbaustaerke;
        locQct.SetFirstResult(locTiefe);
      }
      return locQct;
    }

    #region pip axis
    /// <summary>
    /// Looks up the trench depth at the station and passes it to setTopWidth.
    /// </summary>
    private void setTopWidthAtStat(ref WidthPair topWidth, WidthPair baseWidth, double cutBack, double station)
    {
      double currentdepth = GetTrenchDepthAtStation(station);
      setTopWidth(ref topWidth, baseWidth, cutBack, currentdepth);
    }
    /// <summary>
    /// Vertical walls add cutBack to each base width. A sloped pit adds depth / tan(neigung in
    /// degrees) + cutBack. Example: depth 2, neigung 45 and cutBack 0.3 give dx ≈ 2.3 per side.
    /// </summary>
    private void setTopWidth(ref WidthPair topWidth, WidthPair baseWidth, double cutBack, double depth)
    {
      if (!isPitSlope)
      { topWidth = new WidthPair(baseWidth.leftWidth + cutBack, baseWidth.rightWidth + cutBack); }
      else
      {
        double dx = depth / Math.Tan(neigung * Math.PI / 180) + cutBack;
        topWidth = new WidthPair(baseWidth.leftWidth + dx, baseWidth.rightWidth + dx);
      }
    }


    /// <summary>
    /// Funktion für die Erstellung der Wertepaare am Schachtfuß und Schachtkopf für einen bestimmten Punkt rechteckig oder mit Böschung
    /// </summary>
    private PointPairStation getPointPair(double station, double depth, double z, GeoLine gl, WidthPair baseWidth, double cutBack, double angle)
    {
      // Places midPoint at station along angle from gl.SP. The left point lies at the top left
      // width toward angle + 90° and the right point at the top right width toward angle - 90°,
      // both at height z. wP keeps a copy of the base widths, not the top widths.
      var locPair = new PointPairStation(vertextyp.knick);
      WidthPair upperWidth = null;
      GeoPoint loc1 = null;
      GeoPoint loc2 = null;
      double gamma = Math.PI / 2;// Winkel für positive einrückung ist immer rechtwinklig zum Gefälle der Leitung ( gamma = 90 grad ), bei Böschung gamma entsprechend
      setTopWidth(ref upperWidth, baseWidth, cutBack, depth);

      loc1 = new GeoPoint();
      loc2 = new GeoPoint();
      bool okstat = geo.CalculatePointVector(gl.SP, station, angle, ref locPair.midPoint);
      bool okLeft = geo.CalculatePointVector(locPair.midPoint, upperWidth.leftWidth, angle + gamma, ref loc1);
      bool okRight = geo.CalculatePointVector(locPair.midPoint, upperWidth.rightWidth, angle - gamma, ref loc2);
      locPair.leftPoint.X = loc1.X;
      locPair.leftPoint.Y = loc1.Y;
      locPair.leftPoint.Z = z;
      locPair.rightPoint.X = loc2.X;
      locPair.rightPoint.Y = loc2.Y;
      locPair.rightPoint.Z = z;
      locPair.wP = baseWidth.createCopy();
      return locPair;
    }

    /// <summary>
    /// Forwards to the five-argument overload with 0d as the last argument.
    /// </summary>
    public void calcPitShape(double cutBack, out GeoObjectPolyline3D plBorderLeft, out GeoObjectPolyline3D plBorderRight, pitShapeTye Type)
    {
      calcPitShape(cutBack, out plBorderLeft, out plBorderRight, Type, 0d);
    }
    #endregion
  }
}
