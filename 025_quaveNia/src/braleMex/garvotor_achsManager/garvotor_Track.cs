/*
 * Computes the side points of one road cross-section track at a station and keeps a 3D line of
 * those points for neighbouring tracks to use. getPointByAbsolutTrack and getPointByRelativeTrack
 * read an offset from the track width and pass it to createSidePoint. createSidePoint places a
 * point from a base point and line angle on the station line, raises it by the slope and registers
 * it back on that station line. The per-track line3D must be started with iniLine3D and filled
 * through addPointToLengthLine before getCorrectionAngle or getPerpendicularZ read it for a
 * relative neighbour. Serialization stores only the name and the width and slope GUIDs.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using GeometrieManager;
using torvaRel;
using caldero;
using fennoNor;
using braleMex.Properties;
using static AchsManager.Data;
using solvino;

namespace braleMex.garvotor_achsManager {
  /// <summary>
  /// Definition eines Stationspunktes mit einem Track
  /// </summary>
  public class stationPoint : GeoPoint3D, IComparable<stationPoint> {
    public stationPoint() {
    }
    /// <summary>
    /// Offset actually used along the line angle by createSidePoint, including any cosine stretch,
    /// before the left-side sign flip.
    /// </summary>
    public double relativDistance;
    /// <summary>
    /// Slope value read from the track slope at this station: a percentage when isSlope is true,
    /// otherwise a direct height difference.
    /// </summary>
    public double slope;
    public double deltaZ;
    /// <summary>
    /// Signed offset from the main axis, negative on the left; it adds the base point's own
    /// axisDistance, so chained relative tracks accumulate, e.g. base -3.5 plus a left offset of
    /// 2.0 gives -5.5.
    /// </summary>
    public double axisDistance;
    public string trackName = "";
    public bool isSlope = true;

    /// <summary>
    /// Sorts points across the section from the most negative (left) offset to the most positive;
    /// equal offsets compare as 0.
    /// </summary>
    public int CompareTo(stationPoint other) {
      int ret = 0;
      if (axisDistance < other.axisDistance)
        ret = -1;
      else if (axisDistance > other.axisDistance)
        ret = 1;
      return ret;
    }
  }

  /// <summary>
  /// Vertex of a track's 3D line that also carries the station it was created for.
  /// </summary>
  public class lengthPoint : CommonDataLineVertex, IComparable<lengthPoint> {
    public double stationValue;

    /// <summary>
    /// Only the coordinates are copied; slope, offsets and name of the station point are dropped.
    /// </summary>
    public lengthPoint(stationPoint point, double station) {
      X = point.X;
      Y = point.Y;
      Z = point.Z;
      stationValue = station;
    }

    /// <summary>
    /// True only when the runtime type is exactly lengthPoint, so derived types do not claim this
    /// responsibility.
    /// </summary>
    protected override bool LoadedStateResponsibility {
      get {
        return this.GetType() == typeof(lengthPoint);
      }
    }

    public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer {
      get {
        return new LengthPointSerializationEquality();
      }
    }

    public int CompareTo(lengthPoint other) {
      int ret = 0;
      if (stationValue < other.stationValue)
        ret = -1;
      else if (stationValue > other.stationValue)
        ret = 1;
      return ret;
    }

    /// <summary>
    /// When both arguments are lengthPoints, each base overload routes to the lengthPoint overload;
    /// mixed types fall back to the base comparison.
    /// </summary>
    protected class LengthPointSerializationEquality : CommonDataLineVertexSerializationEquality, IEqualityComparer<lengthPoint> {
      public LengthPointSerializationEquality() { }
      public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y) {
        lengthPoint lx = x as lengthPoint;
        if (lx != null) {
          lengthPoint ly = y as lengthPoint;
          if (ly != null)
            return Equals(lx, ly);
        }
        return base.Equals(x, y);
      }
      public override bool Equals(CommonDataPointLink x, CommonDataPointLink y) {
        lengthPoint lx = x as lengthPoint;
        if (lx != null) {
          lengthPoint ly = y as lengthPoint;
          if (ly != null)
            return Equals(lx, ly);
        }
        return base.Equals(x, y);
      }
      public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y) {
        lengthPoint lx = x as lengthPoint;
        if (lx != null) {
          lengthPoint ly = y as lengthPoint;
          if (ly != null)
            return Equals(lx, ly);
        }
        return base.Equals(x, y);
      }
      /// <summary>
      /// Compares as plain line vertices, so stationValue takes no part in equality.
      /// </summary>
      public bool Equals(lengthPoint x, lengthPoint y) {
        return base.Equals((CommonDataLineVertex)x, (CommonDataLineVertex)y);
      }
      /// <summary>
      /// The hash comes from the point's ID GUID, not from its coordinates or station.
      /// </summary>
      public virtual int GetHashCode(lengthPoint obj) {
        return obj.GetID().GetGUID().GetHashCode();
      }
    }
  }
  public class garvotor_Track : SerializationInterface {
    private string trackName = "";
    /// <summary>
    /// Refreshed from the linked width and slope objects when serializing; after loading they hold
    /// the stored ids while trackWidth and trackSlope stay unset here.
    /// </summary>
    public Guid widthID = Guid.Empty;
    public Guid slopeID = Guid.Empty;
    private AxisTrackWidth trackWidth;
    private AxisTrackSlope trackSlope;
    /// <summary>
    /// Null until iniLine3D runs; neighbouring indices are used as neighbouring stations by
    /// getCorrectionAngle and getPerpendicularZ.
    /// </summary>
    private List<lengthPoint> line3D;

    public garvotor_Track() {
    }

    public string TrackName {
      get { return trackName; }
      set { trackName = value; }
    }

    public AxisTrackWidth TrackWidth {
      get { return trackWidth; }
      set { trackWidth = value; }
    }

    public AxisTrackSlope TrackSlope {
      get { return trackSlope; }
      set { trackSlope = value; }
    }

    /// <summary>
    /// The field order (version, name, width GUID, slope GUID) defines the stored layout, and the
    /// callback's return value overwrites each GUID field.
    /// </summary>
    public void DefineSerializationData(SerializationCallback cb) {
      cb.HandleVersion(1);
      cb.AddString(ref trackName);
      // Without a linked width the previous widthID is written unchanged.
      if (trackWidth != null)
        widthID = trackWidth.TrackWidthID;
      widthID = cb.AddGUID(widthID);
      if (trackSlope != null)
        slopeID = trackSlope.slopeID;
      slopeID = cb.AddGUID(slopeID);
    }

    public override string ToString() {
      if (trackWidth == null || trackSlope == null)
        return "Keine Daten";
      return "Name: " + trackName + " Querschnitt: " + trackWidth.ToString() + " Neigung: " + trackSlope.ToString();
    }

    /// <summary>
    /// Reuses an existing list by clearing it, so a repeated run starts empty without replacing the
    /// list.
    /// </summary>
    public void iniLine3D() {
      if (line3D == null)
        line3D = new List<lengthPoint>();
      else
        line3D.Clear();
    }

    /// <summary>
    /// Returns false when iniLine3D has not been called; points are appended with no sorting or
    /// duplicate check.
    /// </summary>
    public bool addPointToLengthLine(stationPoint actPoint, double station) {
      if (line3D == null)
        return false;
      line3D.Add(new lengthPoint(actPoint, station));
      return true;
    }

    /// <summary>
    /// Tolerance is strictly below 0.001, so station 100.0005 matches 100.0 but 100.001 does not.
    /// </summary>
    private bool isSameStation(lengthPoint actPoint, double station) {
      if (Math.Abs(actPoint.stationValue - station) < 0.001)
        return true;
      return false;
    }
    /// <summary>
    /// Korrekturwert Winkel Berechnung
    /// "Knickkompensation" mit folgenden Werten:
    /// 1. Es werden die Punkte des Stationsversatzeschritts 0 von der neuen Einfügestelle und Punkt+-1 verwendet
    /// 2. Es wird der Linienwinkel des Mittelpunktes von der Station 0 verwendet
    /// 3. Diese beiden von den ersten Werten gebildete Normale und die Differenz bestimmt der Korrekturwinkel
    /// 4. Sollte die eine Linie keine Länge haben wird ePunkt + eine ZWineks Hilfslinie verwendet
    /// 5. Bei mehr als 3 ist die Linie gekrümmt und es wird die Normale auf die jeweilge Linie gelegt
    /// </summary>
    public double getCorrectionAngle(double station, bool isLeft) {
      // Logs the missing line and returns double.MinValue, which createSidePoint treats as no
      // correction.
      if (line3D == null) {
        GARVOTOR_errorList._Instance.addError(Resources.IDS_MISSING_LINE3D + TrackName + Resources.IDS_TO_STATION + garvotorFormat.format(station, 3));
        return double.MinValue;
      }

      double retWinkel = 0.0;
      int lastIndex = -1;
      if (line3D.Count == 2) {
        retWinkel = GeoTool.Get().PointDirection(line3D[0], line3D[1]);
      } else
        if (isSameStation(line3D[0], station)) {
        retWinkel = GeoTool.Get().PointDirection(line3D[0], line3D[1]);
        lastIndex = 0;
      } else
          if (isSameStation(line3D.Last(), station)) {
        lastIndex = line3D.Count - 1;
        retWinkel = GeoTool.Get().PointDirection(line3D[lastIndex - 1], line3D[lastIndex]);
      } else {
        // Only inner vertices are searched here; the first vertex within tolerance wins.
        for (int count = 1; count < line3D.Count - 1; ++count) {
          if (isSameStation(line3D[count], station)) {
            lastIndex = count;
            break;
          }
        }
        if (lastIndex > -1) {
          double len1 = GeoTool.Get().PointDistance(line3D[lastIndex - 1], line3D[lastIndex]);
          double len2 = GeoTool.Get().PointDistance(line3D[lastIndex], line3D[lastIndex + 1]);
          // With legs of equal length (within 0.01) the chord from previous to next vertex is
          // parallel to the bisector of the bend.
          if (Math.Abs(len1 - len2) < 0.01) {
            retWinkel = GeoTool.Get().PointDirection(line3D[lastIndex - 1], line3D[lastIndex + 1]);
          } else {
            GeoPoint aPt;
            GeoPoint ePt;
            double angle = 0.0;
            // Otherwise the shorter leg's length is marked off from the vertex along the longer
            // leg and the chord is taken to that point, e.g. legs 2 and 5 use a point 2 along the
            // outgoing leg.
            if (len1 < len2) {
              aPt = new GeoPoint(line3D[lastIndex - 1]);
              ePt = new GeoPoint();
              angle = GeoTool.Get().PointDirection(line3D[lastIndex], line3D[lastIndex + 1]);
              bool ret = GeoTool.Get().CalculatePointVector(line3D[lastIndex], len1, angle, ref ePt);
            } else {
              aPt = new GeoPoint();
              angle = GeoTool.Get().PointDirection(line3D[lastIndex], line3D[lastIndex - 1]);
              bool ret = GeoTool.Get().CalculatePointVector(line3D[lastIndex], len2, angle, ref aPt);
              ePt = new GeoPoint(line3D[lastIndex + 1]);
            }
            retWinkel = GeoTool.Get().PointDirection(aPt, ePt);
          }
        }
      }
      // No vertex matched the station, so the sentinel is returned.
      if (lastIndex < 0)
        return double.MinValue;
      // A quarter turn, added for the left side and subtracted for the right, turns the line
      // direction into the normal on that side.
      if (isLeft)
        retWinkel += Math.PI / 2.0;
      else
        retWinkel -= Math.PI / 2.0;
      return retWinkel;
    }
    /// <summary>
    /// Copies coordinates into new vertices named after the track; gives null and false when line3D
    /// was never initialized.
    /// </summary>
    public bool GetLengthLine(out CommonDataNamedLine retLine) {
      if (line3D != null) {
        retLine = new CommonDataNamedLine();
        retLine.Name = trackName;
        foreach (lengthPoint lP in line3D) {
          CommonDataLineVertex cdP = new CommonDataLineVertex();
          cdP.SetCoord(lP);
          retLine.VertexList.Add(cdP);
        }
        return true;
      }

      retLine = null;
      return false;
    }
    /// <summary>
    /// No neighbour and a double.MinValue angle are passed, so createSidePoint applies no angle
    /// correction and takes Z from the base point.
    /// </summary>
    public bool getPointByAbsolutTrack(AxisObject mainAxis, double stationValue, ref garvotor_StationLine3D stationLine, out stationPoint actPoint) {
      actPoint = null;
      double a2aDistance = 0.0;

      if (trackWidth.getAbsolutDistanceStation(stationValue, out a2aDistance, mainAxis) == false)
        return false;
      return createSidePoint(stationValue, a2aDistance, ref stationLine, double.MinValue, null, out actPoint);
    }
    /// <summary>
    /// The offset is measured from the neighbour track, and the correction angle comes from that
    /// neighbour's 3D line on this track's side.
    /// </summary>
    public bool getPointByRelativeTrack(AxisObject mainAxis, double stationValue, garvotor_Track neigbourTrack, ref garvotor_StationLine3D stationLine, out stationPoint actPoint) {
      double deltaZ = 0.0;
      actPoint = null;
      if (trackWidth.getDistanceAtStation(stationValue, out deltaZ) == false)
        return false;

      double corrAngle = neigbourTrack.getCorrectionAngle(stationValue, testLeft());
      return createSidePoint(stationValue, deltaZ, ref stationLine, corrAngle, neigbourTrack, out actPoint);
    }
    /// <summary>
    /// Erzeugt einen Seitenpunkt
    /// </summary>
    /// <param name="stationValue">Stationierung</param>
    /// <param name="distance">Abstand zum Gradienten</param>
    /// <param name="stationLine">Stationierungsknoten</param>
    /// <param name="corrAngle">Korrekturwinkel, wenn auf andere Achse bezogen</param>
    /// <param name="neigbourTrack">Verweis auf andere Achse</param>
    /// <param name="newPoint">Neuer Punkt</param>
    /// <returns>Fehlerzustand</returns>
    private bool createSidePoint(double stationValue, double distance, ref garvotor_StationLine3D stationLine, double corrAngle, garvotor_Track neigbourTrack, out stationPoint newPoint) {
      // newPoint is never null, but it is only completed and registered on the station line when
      // true is returned.
      newPoint = new stationPoint();
      if (trackSlope == null) //Keine Höheninformation
        return false;
      double slopeValue = 0.0;
      if (trackSlope.getValueAtStation(stationValue, out slopeValue) == false)
        return false;
      stationPoint midPoint = null;
      double lineAngle = 0.0;
      bool getLeft = testLeft();
      bool isSlopeType = true;
      // Keeps the unstretched offset so the height change is based on the width offset even if
      // distance is later divided by a cosine.
      double deltaZVal = distance;
      if (trackSlope.slopeType == AxisTrackSlope.slopeTypes.deltaZ) {
        isSlopeType = false;
      }

      // An absolute track starts from the station line's midpoint; a relative one starts from the
      // reference track's point on the same side.
      if (trackWidth.TrackRelativID == Guid.Empty)
        midPoint = stationLine.midPoint;
      else
        midPoint = stationLine.getRefPoint(trackWidth.TrackRelativID, getLeft);
      if (midPoint == null)
        return false;
      if (getLeft)
        lineAngle = stationLine.lineAngleLeft;
      else
        lineAngle = stationLine.lineAngleRight;
      double angleDist = 0.0;
      // Correction happens only for a non-fake calculation type, a relative track and a real angle
      // from getCorrectionAngle.
      if (garvotor_PavementTools._Instance.calculationType != calculationTypes.fake)
        if (trackWidth.TrackRelativID != Guid.Empty) {
          // corrAngle hat nur Wert, wenn von einer anderen Achse berechnet wird
          if (corrAngle != double.MinValue) {
            // Above 0.01 rad the dir mode adopts the neighbour's normal, other modes stretch the
            // offset, e.g. 3.0 / cos(0.1) ≈ 3.015.
            angleDist = Math.Abs(corrAngle - lineAngle);
            if (angleDist > 0.01)  //Bei Toleranz von>=0.006 kommt Fehler im GL-Berechnung
              if (garvotor_PavementTools._Instance.calculationType == calculationTypes.dir)
                lineAngle = corrAngle;
              else
                // Wie ILSC entfernung zum Gradienten berechnen
                distance /= Math.Cos(angleDist);
          }
        }

      GeoPoint3D getNewPt = new GeoPoint3D();
      // Places the point at the offset distance from the base point along the chosen line angle.
      bool retGeo = GeoTool.Get().CalculatePointVector(midPoint, distance, lineAngle, ref getNewPt);
      newPoint.set3D(getNewPt);
      newPoint.relativDistance = distance;
      newPoint.trackName = trackName;

      // In line mode with a correction above tolerance, Z is projected from the neighbour's 3D
      // line; otherwise the base point's Z is used.
      if (neigbourTrack != null) {
        // Die änderung ist nur wichtig für die 3D-Linie. Die Differenz ist ja auf den anderen Achsen größer,
        // da die Breiten ja nicht gleich sind. Also die Zwangspunkte dazwischen.
        if (garvotor_PavementTools._Instance.calculationType == calculationTypes.line && angleDist > 0.01)
          newPoint.Z = neigbourTrack.getPerpendicularZ(stationValue, newPoint);
        else
          // Y für die Projektion gleich von der Achse genommen. 
          newPoint.Z = midPoint.Z;
      } else
        newPoint.Z = midPoint.Z;

      // The height change is added on top of the base Z, e.g. offset 3.0 at 2.5 % gives +0.075.
      newPoint.deltaZ = calculateDeltaZ(deltaZVal, slopeValue, isSlopeType);
      newPoint.isSlope = isSlopeType;
      newPoint.Z += newPoint.deltaZ;
      // The left-side sign is applied after the point is placed, so it affects only axisDistance
      // and the offset passed to the station line.
      if (getLeft == true)
        distance *= -1.0;
      newPoint.axisDistance = distance + midPoint.axisDistance;
      newPoint.slope = slopeValue;
      // Registers the point on the station line under this track's width id with the signed
      // offset.
      bool isLeftSide = stationLine.addPointToList(trackWidth.TrackWidthID, newPoint, distance, getLeft);
      return true;
    }

    /// <summary>
    /// Finds the vertex at the station (index 0 if none matches), drops a perpendicular from
    /// newPoint onto an adjacent segment and interpolates Z at the foot.
    /// </summary>
    public double getPerpendicularZ(double stationValue, stationPoint newPoint) {
      double retZ = 0.0;
      int lastIndex = 0;
      for (int count = 0; count < line3D.Count; ++count)
        if (Math.Abs(line3D[count].stationValue - stationValue) < 0.001) {
          lastIndex = count;
          break;
        }
      GeoPoint lPt = new GeoPoint();
      GeoTool.MeetPointDef sMeet;
      if (lastIndex == 0) {
        double actDist = 0.0;
        sMeet = GeoTool.Get().CheckPointOnLineDistance(line3D[0], line3D[1], newPoint, ref lPt, out actDist);
        retZ = interpolZ(line3D[0], line3D[1], lPt);
      } else if (lastIndex == line3D.Count - 1) {
        double actDist = 0.0;
        sMeet = GeoTool.Get().CheckPointOnLineDistance(line3D[line3D.Count - 2], line3D[line3D.Count - 1], newPoint, ref lPt, out actDist);
        retZ = interpolZ(line3D[line3D.Count - 2], line3D[line3D.Count - 1], lPt);
      } else {
        double actDist = 0.0;
        sMeet = GeoTool.Get().CheckPointOnLineDistance(line3D[lastIndex - 1], line3D[lastIndex], newPoint, ref lPt, out actDist);
        // At an inner vertex the incoming segment is tried first; if the foot does not lie on it,
        // the outgoing segment is used.
        if (sMeet == GeoTool.MeetPointDef.MeetAbsolute)
          retZ = interpolZ(line3D[lastIndex - 1], line3D[lastIndex], lPt);
        else {
          sMeet = GeoTool.Get().CheckPointOnLineDistance(line3D[lastIndex], line3D[lastIndex + 1], newPoint, ref lPt, out actDist);
          retZ = interpolZ(line3D[lastIndex], line3D[lastIndex + 1], lPt);
        }
      }
      // A foot outside the segment is logged, but the interpolated value is still returned.
      if (sMeet != GeoTool.MeetPointDef.MeetAbsolute)
        GARVOTOR_errorList._Instance.addError(Resources.IDS_WRONG_PERPENDICULAR + garvotorFormat.format(stationValue, 3));

      return retZ;
    }

    /// <summary>
    /// Linear interpolation by the share of the p1 to p2 distance, e.g. Z 10 to 12 over 20 with the
    /// foot 5 from p1 gives 10.5.
    /// </summary>
    public double interpolZ(lengthPoint p1, lengthPoint p2, GeoPoint point) {
      double lenD = GeoTool.Get().PointDistance(p1, p2);
      double lenP = GeoTool.Get().PointDistance(p1, point);
      return p1.Z + (p2.Z - p1.Z) / lenD * lenP;
    }

    /// <summary>
    /// Berechnet abhängig vom Abstand und der Neigung die Höheninformation
    /// </summary>
    /// <param name="distance">Abstand</param>
    /// <param name="slopeVal">Neigungsänderung oder Höhenänderung auf Distanz </param>
    /// <param name="isSlope">wenn nicht als Neigung, dann Wert als gegebenes DetlaZ</param>
    public double calculateDeltaZ(double distance, double slopeVal, bool isSlope) {
      // For the deltaZ type the value is already a height difference and is returned unchanged,
      // without rounding.
      if (isSlope == false)
        return slopeVal;
      // The slope is a percentage; the result is rounded to three decimals.
      return Math.Round(distance * slopeVal / 100.0, 3);
    }
    private bool testLeft() {
      // Only the exact, case-sensitive text "Links" means left; any other value is treated as
      // right.
      if (trackWidth.TrackWidthSide == "Links")
        return true;
      return false;
    }
  }
}
