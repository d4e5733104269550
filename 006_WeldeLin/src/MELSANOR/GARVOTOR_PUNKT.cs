/*
 * Models one construction point of a trench profile whose X, Y and Z are kept in a single
 * GeoPoint3D. The point can be drawn into a display list, copied, and repositioned from other
 * points. Its konstruktionsTyp decides how calculatePosition derives the plan coordinates: as an
 * X/Y offset from the first reference point, as a distance along the line between two reference
 * points, or as a polar offset and angle taken either from that station point or from the first
 * reference point. Reference points are held as object links and their current positions are read
 * at calculation time, so a point that depends on another must be recalculated after that one.
 * GARVOTOR_angleGON stores angles in gon and converts them to radians and degrees.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using System;
using System.ComponentModel;


namespace MELSANOR
{
   /// <summary>
   /// Both the interface coordinates X/Y/Z and the displayed _PositionX/_PositionY/_PositionZ read
   /// and write the same point3D, so setting either pair changes the other. Is3D is fixed to true.
   /// </summary>
   public class GARVOTOR_PUNKT : InterfacePointBase, garvotor_interface_drawable
   {
      /// <summary>
      ///  Sortier-Schluessel (PunktSort).
      ///  Berechnung bei GARVOTOR_PUNKT, aber Anwendung bei GARVOTOR_GRABEN (einbauOben usw.)
      /// </summary>
      public static int calculateSortIndex;

      /// <summary>
      /// absolut leaves the stored coordinates as entered; every other value selects one calc
      /// method in calculatePosition.
      /// </summary>
      public enum KonstructionType
      {
         absolut,
         relativ,
         polar_relativer_Winkel,
         polar_absoluter_Winkel,
         interpoliert
      }

      /// <summary>
      /// Role of the point in the trench cross section; new points start as Keiner.
      /// </summary>
      public enum Punkttyp
      {
         SohleLinks,
         SohleRechts,
         OberkanteLinks,
         OberkanteRechts,
         Quelle,
         Keiner
      }

      private string pointName = "";
      /// <summary>
      /// Both constructors fill this with a new GUID string, but set() and _Id overwrite it, so
      /// copies share the source's id.
      /// </summary>
      private string id = "";

      // Eigenschaften der Punkte
      private int sortIndexPosition;
      /// <summary>
      /// Created per instance so X, Y and Z work at once; replacing it through _Point3D swaps the
      /// object behind all the coordinate properties.
      /// </summary>
      private GeoPoint3D point3D = new GeoPoint3D();
      private Punkttyp punktTyp = Punkttyp.Keiner;
      private KonstructionType konstruktionsTyp;
      /// <summary>
      /// Read only by the two polar modes, which convert it to radians; set() shares the same angle
      /// object between copies.
      /// </summary>
      private GARVOTOR_angleGON positionAngle = null;
      /// <summary>
      /// Distance from refPoint1 in the direction of refPoint2, used by the interpolated and
      /// polar-relative modes.
      /// </summary>
      private double interpolStation;
      /// <summary>
      /// X/Y offsets added to refPoint1's position, in relativ mode only.
      /// </summary>
      private double positionOffsetX;
      private double positionOffsetY;
      /// <summary>
      /// Polar distance from the station point (polar_relativer_Winkel) or from refPoint1
      /// (polar_absoluter_Winkel).
      /// </summary>
      private double polarOffset;
      /// <summary>
      /// Links to other points; set() copies these references, not the points, so copies keep
      /// pointing at the same originals.
      /// </summary>
      private GARVOTOR_PUNKT connectedPoint = null;
      private GARVOTOR_PUNKT refPoint1 = null;
      private GARVOTOR_PUNKT refPoint2 = null;
      #region ctor und Properties
      public GARVOTOR_PUNKT() 
      { 
         this.id = Guid.NewGuid().ToString(); 
      }

      /// <summary>
      /// Coordinates are written through the position properties, so they land in point3D; Z keeps
      /// the initial value of the new GeoPoint3D.
      /// </summary>
      public GARVOTOR_PUNKT(double x, double y)
      {
         this.id = Guid.NewGuid().ToString();
         _PositionX = x;
         _PositionY = y;
      }

      #region InterfaceImplementierung
      [Browsable(false), ReadOnly(true), Category("Objektdaten")]
      public double X { get => point3D.X; set => point3D.X = value; }

      [Browsable(false), ReadOnly(true), Category("Objektdaten")]
      public double Y { get => point3D.Y; set => point3D.Y = value; }
      [Browsable(false), ReadOnly(true), Category("Objektdaten")]
      public double Z { get => point3D.Z; set => point3D.Z = value; }
      [Browsable(false), ReadOnly(true), Category("Objektdaten")]
      public bool Is3D { get => true; }
      #endregion InterfaceImplementierung

      #region von interface
      [ReadOnly(false), Browsable(true), DisplayName("Name")]
      [Category("Identifikation"), Description("Name des Punktes")]
      public string _PointName { get => pointName; set => this.pointName = value; }

      [ReadOnly(false), Browsable(true), DisplayName("ID")]
      [Category("Identifikation"), Description("GuiD")]
      public string _Id { get => id; set => this.id = value; }
      #endregion von interface

      [ReadOnly(true), Browsable(true), DisplayName("Rechtswert")]
      [Category("Objektdaten"), Description("X-Position")]
      public double _PositionX { get => point3D.X; set => point3D.X = value; }

      [ReadOnly(true), Browsable(true), DisplayName("Hochwert")]
      [Category("Objektdaten"), Description("Y-Position")]
      public double _PositionY { get => point3D.Y; set => point3D.Y = value; }

      [ReadOnly(true), Browsable(true), DisplayName("NN-Höhe")]
      [Category("Objektdaten"), Description("Z-Position")]
      public double _PositionZ { get => point3D.Z; set => point3D.Z = value; }

      // Variablen und Properties aus Konzept-Sicht

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public GARVOTOR_PUNKT _ConnectedPoint { get => connectedPoint; set => connectedPoint = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public GARVOTOR_PUNKT _RefPoint1 { get => refPoint1; set => refPoint1 = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public GARVOTOR_PUNKT _RefPoint2 { get => refPoint2; set => refPoint2 = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public Punkttyp _PunktTyp { get => punktTyp; set => punktTyp = value; }

      [ReadOnly(true), Browsable(true), DisplayName("Lagentyp")]
      [Category("Objektdaten"), Description("Typ der Konstruktion")]
      public KonstructionType _KonstruktionsTyp { get => konstruktionsTyp; set => konstruktionsTyp = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public GARVOTOR_angleGON _PositionAngle { get => positionAngle; set => positionAngle = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public double _InterpolStation { get => interpolStation; set => interpolStation = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public double _PositionOffsetX { get => positionOffsetX; set => positionOffsetX = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public double _PositionOffsetY { get => positionOffsetY; set => positionOffsetY = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public double _PolarOffset { get => polarOffset; set => polarOffset = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public GeoPoint3D _Point3D { get => point3D; set => point3D = value; }

      [ReadOnly(true), Browsable(false), Category("Objektdaten")]
      public int _SortIndexPosition { get => this.sortIndexPosition; set => sortIndexPosition = value; }

      #endregion ctor und Properties

      #region garvotor_Interface

      /// <summary>
      /// Methode um das Objekt zum Zeichnen aufzurufen
      /// </summary>
      public bool drawObject(localDisplayList GL)
      {
         // Normal drawing is non-temporary with isVisible false, so the point gets the 0.0001
         // radius and line width; the method always returns true.
         drawMe(GL, false, false);
         return true;
      }
      #endregion garvotor_Interface

      /// <summary>
      /// Methode zum Zeichnen eines Punktes
      /// </summary>
      /// <param name="GL"></param>
      /// <param name="isTemp">temporär in Magenta oder schwarz</param> 
      /// <param name="isVisible">wenn true sichbar oder nur Layer-Definition</param> 
      public void drawMe(localDisplayList GL, bool isTemp, bool isVisible)
      {
         // Near-zero defaults used when isVisible is false, so only a tiny circle is emitted.
         double locLinewidthPoints = 0.0001;
         double radius = 0.0001;

         // Punkte sind keine Füllelemente => daher false
         GL.AddBorderFillModes(true, false);
         // Temporary points use magenta as the first color instead of black; the second color is
         // black either way.
         if (isTemp == true)
         {
            GL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.Black);
         }
         else
         {
            GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
         }
         if (isVisible == true)
         {
            // Visible points take the shared point line width from the GARVOTOR_GRAEBEN singleton
            // (initialized there to 0.02) and a 0.05 radius.
            locLinewidthPoints = GARVOTOR_GRAEBEN._Instance._getLinewidthPoints;
            radius = 0.05;
         }

         // The group is bound to this point, so the circle emitted before StopGroup belongs to it.
         displayObjectGroup pointGroup = GL.StartGroup(this);
         GL.AddCircle2D(this._PositionX, this._PositionY, radius, locLinewidthPoints);

         GL.SetNoObjectsToSelectionLayer();
         GL.StopGroup();
      }

      #region copies, calculate
      /// <summary>
      /// Methode zum Kopieren eines Punktes
      /// </summary>
      /// <returns></returns>
      public GARVOTOR_PUNKT createCopy()
      {
         // A fresh point is filled via set(), so the copy carries the same id, links and angle
         // object as the source.
         GARVOTOR_PUNKT newPoint = new GARVOTOR_PUNKT();
         newPoint.set(this);
         return newPoint;
      }

      public GARVOTOR_PUNKT createCopyNewX(double newX)
      {
         // Builds a new point from newX and this point's Y only; name, id, type, offsets,
         // references and Z are not carried over, and the copy gets its own GUID.
         return new GARVOTOR_PUNKT(newX, this.Y);
      }

      /// <summary>
      /// Methode zum kopieren eines Punktes
      /// </summary>
      /// <param name="other"></param>
      public void set(GARVOTOR_PUNKT other)
      {
         // Fields are copied one by one; point3D is filled through its own set() instead of being
         // reassigned, so this point keeps its own coordinate object.
         pointName = other.pointName;
         id = other.id;
         konstruktionsTyp = other._KonstruktionsTyp;
         interpolStation = other._InterpolStation;
         polarOffset = other._PolarOffset;
         positionAngle = other._PositionAngle;
         positionOffsetX = other._PositionOffsetX;
         positionOffsetY = other._PositionOffsetY;
         punktTyp = other._PunktTyp;
         this.point3D.set(other.point3D);
         this._ConnectedPoint = other._ConnectedPoint;
         this._RefPoint1 = other._RefPoint1;
         this._RefPoint2 = other._RefPoint2;
      }

      /// <summary>
      /// Methode zum berechnen der Position
      /// </summary>
      /// <exception cref="Exception">Wenn kein Ref-Punkt vorhanden ist</exception>
      public void calculatePosition()
      {
         // absolut and any unlisted value fall to default and leave X/Y unchanged. Every branch
         // writes only X and Y, never Z.
         switch (konstruktionsTyp)
         {
            case KonstructionType.relativ:
               {
                  // Relativpunkt
                  calcRelativPos();
                  break;
               }
            case KonstructionType.polar_relativer_Winkel:
               {
                  // polar relativ
                  calcPolarRelativeAnglePos();
                  break;
               }
            case KonstructionType.polar_absoluter_Winkel:
               {
                  // polar absolut
                  calcPolarAbsolutAnglePos();
                  break;
               }
            case KonstructionType.interpoliert:
               {
                  // interpoliert
                  calcInterpolation();
                  break;
               }
            default: break;
         }
      }

      /// <summary>
      /// Example: refPoint1 at (10, 5) with offsets (2, -1) gives (12, 4). This is the only mode
      /// that checks for a missing reference and throws.
      /// </summary>
      private void calcRelativPos()
      {
         // Relativpunkt
         if (_RefPoint1 == null)
         {
            throw new Exception("Kann Position ohne Ref-Punkt nicht neu berechnen");
         }
         _PositionX = _RefPoint1._PositionX + positionOffsetX;
         _PositionY = _RefPoint1._PositionY + positionOffsetY;
      }

      /// <summary>
      /// Two steps: first the station point at interpolStation toward refPoint2, then polarOffset
      /// with the stored angle in radians from that station. The angle is passed as is and is not
      /// added to the line direction.
      /// </summary>
      private void calcPolarRelativeAnglePos()
      {
         // polar relativ
         GeoPoint stationPoint = calcStationPoint();
         GeoPoint basePoint = new GeoPoint();
         GeoTool.Get().CalculatePointVector(stationPoint, polarOffset, positionAngle._AngleValRAD,
                                                                ref basePoint);
         _PositionX = basePoint.X;
         _PositionY = basePoint.Y;
      }

      /// <summary>
      /// Needs both reference points; the direction comes from PointDirection(refPoint1, refPoint2)
      /// and the distance is interpolStation.
      /// </summary>
      public GeoPoint calcStationPoint()
      {
         GeoPoint stationPoint = new GeoPoint();
         double richtung = GeoTool.Get().PointDirection(this._RefPoint1._Point3D, this._RefPoint2._Point3D);
         GeoTool.Get().CalculatePointVector(this._RefPoint1._Point3D, this.interpolStation, richtung, ref stationPoint);

         return stationPoint;
      }

      /// <summary>
      /// Same as the polar-relative case, but it starts directly at refPoint1, so interpolStation
      /// and refPoint2 are ignored.
      /// </summary>
      private void calcPolarAbsolutAnglePos()
      {
         // polar absolut
         GeoPoint basePoint = new GeoPoint();
         GeoTool.Get().CalculatePointVector(this._RefPoint1._Point3D, this.polarOffset, this.positionAngle._AngleValRAD,
                                                                ref basePoint);
         _PositionX = basePoint.X;
         _PositionY = basePoint.Y;
      }

      /// <summary>
      /// Computes the same point as calcStationPoint and stores it as this point's X/Y.
      /// </summary>
      private void calcInterpolation()
      {
         // interpoliert
         double richtung = GeoTool.Get().PointDirection(this._RefPoint1._Point3D, this._RefPoint2._Point3D);
         GeoPoint basePoint = new GeoPoint();
         GeoTool.Get().CalculatePointVector(this._RefPoint1._Point3D, this.interpolStation, richtung, ref basePoint);
         _PositionX = basePoint.X;
         _PositionY = basePoint.Y;

      }
      #endregion copies, calculate
   }
   #region GARVOTOR_angleGON
   /// <summary>
   /// Holds one angle in gon (400 per full turn); e.g. 100 gon gives π/2 through _AngleValRAD and
   /// 90 through _AngleValGRAD.
   /// </summary>
   public class GARVOTOR_angleGON
   {
      private double angleVal;

      #region properties
      public double _AngleValGON { get => angleVal; set => angleVal = value; }
      public double _AngleValRAD { get => angleVal * Math.PI / 200; }
      public double _AngleValGRAD { get => angleVal * 180 / 200; }
      #endregion properties

      #region factory
      /// <summary>
      /// Returns false, a null angle and a message when val does not parse. double.TryParse uses
      /// the current culture, so the decimal separator follows it. Values above 400 or below 0 go
      /// through TrimAngleNGON; exactly 0 and 400 are stored as given.
      /// </summary>
      public static bool createAngle(string val, out GARVOTOR_angleGON locAngle, out string messgText)
      {
         double createdVal = 0;
         bool retVal = false;
         locAngle = null;
         messgText = "";
         if (double.TryParse(val, out createdVal) == true)
         {
            locAngle = new GARVOTOR_angleGON();
            if (createdVal > 400 || createdVal < 0)
            {
               createdVal = GeoTool.Get().TrimAngleNGON(createdVal);
            }
            locAngle.angleVal = createdVal;
            retVal = true;
         }
         else
         {
            messgText = "Der Wert: " + val + " ist kein gültiger Winkel";
         }
         return retVal;
      }
      #endregion factory
   }
   #endregion GARVOTOR_angleGON
}
