/*
 * Models a trench cross-section twice over, as an Aushub variant and an Einbau variant. Each
 * variant has its own point list, vertical axis and outline polyline, plus four layer-area lists
 * split into Oben and Unten. calculateProcess rebuilds default points from width, depth and slope
 * angle, computes their positions and walks the _ConnectedPoint chains into one outline per
 * variant. Drawing, area-line building and new-point insertion all read those lists and outlines
 * afterwards. GARVOTOR_GRAEBEN._Instance supplies spacing, line width and each variant's
 * horizontal offset, and Fachkonzept._Instance supplies the active area and Bautyp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Xml.Linq;

namespace MELSANOR
{
    /// <summary>
    /// Nearly every query takes a Typ and picks the matching Aushub or Einbau field through the
    /// same if/else-if pattern, so a Typ value outside the enum leaves the query on its empty local
    /// default. The two variants' point lists are kept index-parallel, which searchCopyPoint relies
    /// on.
    /// </summary>
    public class GARVOTOR_GRABEN : lorlaZa.garvotor_interface_drawable
    {
        /// <summary>
        /// standard lifts each bottom corner straight up by tiefe, abgeboescht places the upper
        /// edges by a polar construction from boeschungsWinkel, and frei makes addDefaultPoints
        /// keep the existing point lists and only align the Einbau source point.
        /// </summary>
        public enum Grabentyp { standard, abgeboescht, frei }
        /// <summary>
        /// In any mode other than Verwendung, the insert-point getters recompute the point from the
        /// current offset and depth. In Verwendung they return the stored insert points, and
        /// setting one also moves the first point of the matching list.
        /// </summary>
        public enum Mode { Definition, Verwendung }
        public enum Typ { Aushub, Einbau }
        /// <summary>
        /// Only the first four values name an area list; getAreaListByBautyp returns a fresh empty
        /// list for the rest. getTypByBautyp maps only EinbauOben and EinbauUnten to Typ.Einbau,
        /// and drawMe uses Keine to mean the active area was not found in a visible list.
        /// </summary>
        public enum Bautyp { AushubOben, AushubUnten, EinbauOben, EinbauUnten, Alle, Aushub, Einbau, Keine }

        string id;
        string bezeichnung;
        Grabentyp grabenTyp;
        /// <summary>
        /// Starts as Definition, the first Mode value, so insert points are computed until a caller
        /// switches to Verwendung.
        /// </summary>
        Mode myMode;

        /// <summary>
        /// Visibility is layered: isVisible gates all drawing and teilflaechenVisible gates every
        /// area list. aushubVisible and einbauVisible gate one variant's areas, and the Oben/Unten
        /// flags gate a single list. Point lists and outline depend on isVisible alone.
        /// </summary>
        bool isVisible = true;
        bool teilflaechenVisible = true;
        bool aushubVisible = true;
        bool aushubObenVisible = true;
        bool aushubUntenVisible = true;
        bool einbauVisible = true;
        bool einbauObenVisible = true;
        bool einbauUntenVisible = true;


        /// <summary>
        /// Replaced by new objects in calcAussenlinie; drawMe draws them, and createGrenzlinie,
        /// getPointsOnAussenlinie and setOberkantenPoints index into their PL vertices.
        /// </summary>
        GeometrieManager.GeoObjectPolyline aussenlinieAushub = new GeometrieManager.GeoObjectPolyline();
        GeometrieManager.GeoObjectPolyline aussenlinieEinbau = new GeometrieManager.GeoObjectPolyline();

        /// <summary>
        /// addDefaultPoints replaces these lists wholesale, so points added earlier are lost unless
        /// the trench is frei. Order matters: getQuellPoint returns the first point without a
        /// connected point, and the default lists put every reference point ahead of the points
        /// that name it.
        /// </summary>
        List<GARVOTOR_PUNKT> pointListAushub = new List<GARVOTOR_PUNKT>();
        List<GARVOTOR_PUNKT> pointListEinbau = new List<GARVOTOR_PUNKT>();

        /// <summary>
        /// Both axis ends share the insert point's X, one abstand below the insert point and the
        /// other tiefe plus abstand above it. Its EP.X is the divide between left and right in
        /// every side test below.
        /// </summary>
        GeometrieManager.GeoLine achseAushub = new GeometrieManager.GeoLine();
        GeometrieManager.GeoLine achseEinbau = new GeometrieManager.GeoLine();

        /// <summary>
        /// Read only in Verwendung mode; in other modes the getters build a fresh point and ignore
        /// this field.
        /// </summary>
        GeometrieManager.GeoPoint insertPointAushub = new GeometrieManager.GeoPoint();
        /// <summary>
        /// createGrenzlinie returns its result without storing it in this field.
        /// </summary>
        public GeometrieManager.GeoObjectPolyline _Grenzlinie;
        GeometrieManager.GeoPoint insertPointEinbau = new GeometrieManager.GeoPoint();

        /// <summary>
        /// Left and right half-widths of the bottom measured from the insert point;
        /// addDefaultPoints uses leftWidth and rightWidth as the bottom-corner offsets.
        /// </summary>
        widthPair wPair = new widthPair();

        /// <summary>
        /// With these defaults the bottom lies at 100.0 - 2.50 = 97.50, and sohlHoeheNN at 97.65 is
        /// that bottom plus auflagerDicke 0.15, the same relation calcTiefe restores.
        /// </summary>
        double tiefe = 2.50;
        /// <summary>
        /// Passed to GARVOTOR_angleGON.createAngle as a gon value and used only for abgeboescht
        /// trenches; it stays 0 until set.
        /// </summary>
        double boeschungsWinkel;

        /// <summary>
        /// Added to the bottom height by calcTiefe to give sohlHoeheNN.
        /// </summary>
        double auflagerDicke = 0.15;
        double abdeckungsDicke = 0.30;

        double sohlHoeheNN = 97.65;
        double gelaendeNN = 100.0;
        double rohrAussendurchmesser = 0.3;

        /// <summary>
        /// One live list per Bautyp. getLastKante, getVertikalVersatz and getSmallerAreas only
        /// consider the entries that come before a given area or index, so list order changes their
        /// results.
        /// </summary>
        List<GARVOTOR_TEILFLAECHE> teilflaechenAushubOben = new List<GARVOTOR_TEILFLAECHE>();
        List<GARVOTOR_TEILFLAECHE> teilflaechenAushubUnten = new List<GARVOTOR_TEILFLAECHE>();
        List<GARVOTOR_TEILFLAECHE> teilflaechenEinbauOben = new List<GARVOTOR_TEILFLAECHE>();
        List<GARVOTOR_TEILFLAECHE> teilflaechenEinbauUnten = new List<GARVOTOR_TEILFLAECHE>();


        /// <summary>
        /// Leaves id and bezeichnung null, grabenTyp at standard and myMode at Definition, the zero
        /// values of their types.
        /// </summary>
        public GARVOTOR_GRABEN()
        {
           
        }

        /// <summary>
        /// Stores identity and type only; widths, depth and points keep their defaults until
        /// setWidth or setWidthSymmetric, a depth setter and calculateProcess are called.
        /// </summary>
        public GARVOTOR_GRABEN(string thisID, string thisBezeichnung, Grabentyp thisTyp)
        {
            this.id = thisID;
            this.bezeichnung = thisBezeichnung;
            this.grabenTyp = thisTyp;
        }

        /// <summary>
        /// These component-model attributes drive a property grid: Browsable(false) members are
        /// hidden there and ReadOnly(true) ones are shown without editing. They place no limit on
        /// code that calls the setters.
        /// </summary>
        [DisplayName("ID")]
        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Identifikation")]
        [Description("Eindeutige GuiD")]
        public string _Id
        {
            get { return id; }
            set { id = value; }
        }

        [DisplayName("Bezeichnung")]
        [Category("Identifikation")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Description("Name des Graben")]
        public string _Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }


        [DisplayName("Grabentyp")]
        [Category("Identifikation")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Grabentyp")]

        public Grabentyp _GrabenTyp
        {
            get { return grabenTyp; }
            set { grabenTyp = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public Mode _MyMode
        {
            get { return myMode; }
            set { myMode = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public bool _IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public bool _TeilflaechenVisible
        {
            get { return teilflaechenVisible; }
            set { teilflaechenVisible = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public bool _AushubVisible
        {
            get { return aushubVisible; }
            set { aushubVisible = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public bool _AushubObenVisible
        {
            get { return aushubObenVisible; }
            set { aushubObenVisible = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public bool _AushubUntenVisible
        {
            get { return aushubUntenVisible; }
            set { aushubUntenVisible = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public bool _EinbauVisible
        {
            get { return einbauVisible; }
            set { einbauVisible = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public bool _EinbauObenVisible
        {
            get { return einbauObenVisible; }
            set { einbauObenVisible = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public bool _EinbauUntenVisible
        {
            get { return einbauUntenVisible; }
            set { einbauUntenVisible = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public GeometrieManager.GeoObjectPolyline _AussenlinieAushub
        {
            get { return aussenlinieAushub; }
            set { aussenlinieAushub = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public GeometrieManager.GeoObjectPolyline _AussenlinieEinbau
        {
            get { return aussenlinieEinbau; }
            set { aussenlinieEinbau = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public List<GARVOTOR_PUNKT> _PointListAushub
        {
            get { return this.pointListAushub; }
            set { this.pointListAushub = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public List<GARVOTOR_PUNKT> _PointListEinbau
        {
            get { return this.pointListEinbau; }
            set { this.pointListEinbau = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public GeometrieManager.GeoPoint _InsertPointAushub
        {
            get
            {
                // Outside Verwendung the point is recomputed on every read from the variant's
                // offset and gelaendeNN - tiefe, e.g. 100.0 - 2.50 = 97.50. Changing depth or
                // ground height therefore moves it without any setter call.
                if (myMode != GARVOTOR_GRABEN.Mode.Verwendung)
                {
                    return new GeometrieManager.GeoPoint(GARVOTOR_GRAEBEN._Instance._getOffsetX(this, GARVOTOR_GRABEN.Typ.Aushub), this.gelaendeNN - this.tiefe);
                }
                else
                {
                    return this.insertPointAushub;
                    
                }
              
            }
            set
            {
                // In Verwendung the first list point, which addDefaultPoints makes the
                // bottom-centre point p0, is moved too, keeping it and the stored insert point
                // together. With an empty list only the field changes.
                if (myMode == GARVOTOR_GRABEN.Mode.Verwendung)
                {
                    if (pointListAushub.Count > 0)
                    {
                        this.pointListAushub[0]._PositionX = value.X;
                        this.pointListAushub[0]._PositionY = value.Y;
                    }
                    
                }
                this.insertPointAushub = value;
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public GeometrieManager.GeoPoint _InsertPointEinbau
        {
            get
            {
                if(myMode != GARVOTOR_GRABEN.Mode.Verwendung)
                {
                    return new GeometrieManager.GeoPoint(GARVOTOR_GRAEBEN._Instance._getOffsetX(this, GARVOTOR_GRABEN.Typ.Einbau), this.gelaendeNN - this.tiefe);
                }
                else
                {
                    return this.insertPointEinbau;
                    
                }
            }
            set
            {
                // Same rule as the Aushub setter, applied to the Einbau list.
                if (myMode == GARVOTOR_GRABEN.Mode.Verwendung)
                {
                    if (pointListEinbau.Count > 0)
                    {
                        this.pointListEinbau[0]._PositionX = value.X;
                        this.pointListEinbau[0]._PositionY = value.Y;
                    }

                }
                this.insertPointEinbau = value;
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public GeometrieManager.GeoLine _AchseAushub
        {
            get { return achseAushub; }
            set { achseAushub = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public GeometrieManager.GeoLine _AchseEinbau
        {
            get { return achseEinbau; }
            set { achseEinbau = value; }
        }

        [DisplayName("Grabenbreite")]
        [Category("Objektdaten")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Grabenbreite")]
        public double _Breite
        {
            // Has no setter; the width only changes through setWidthSymmetric and the setWidth
            // overloads.
            get { return wPair.TotalWidth; }
        }

        [DisplayName("Grabentiefe")]
        [Category("Objektdaten")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Grabentiefe")]
        public double _Tiefe
        {
            get { return tiefe; }
            set { tiefe = value; }
        }

        [DisplayName("Böschungswinkel")]
        [Category("Objektdaten")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Winkel der Abböschung")]
        public double _BoeschungsWinkel
        {
            get { return boeschungsWinkel; }
            set { boeschungsWinkel = value; }
        }

        [DisplayName("Auflagerdicke")]
        [Category("Objektdaten")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Dicke unter Leitung")]
        public double _AuflagerDicke
        {
            get { return auflagerDicke; }
            set { auflagerDicke = value; }
        }

        [DisplayName("Abdeckungsdicke")]
        [Category("Objektdaten")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Dicke über OK Leitung")]
        public double _AbdeckungsDicke
        {
            get { return abdeckungsDicke; }
            set { abdeckungsDicke = value; }
        }

        [DisplayName("Geländehöhe NN")]
        [Category("Objektdaten")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Geländehöhe des Rohres")]
        public double _GelaendeNN
        {
            get { return gelaendeNN; }
            set { gelaendeNN = value; }
        }

        [DisplayName("Sohlhöhe NN")]
        [Category("Objektdaten")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Sohlhöhe des Rohres")]
        public double _SohlHoeheNN
        {
            get { return sohlHoeheNN; }
            set { sohlHoeheNN = value; }
        }

        [DisplayName("Rohrdurchmesser")]
        [Category("Objektdaten")]
        [Browsable(true)]
        [ReadOnly(true)]
        [Description("Außendurchmesser des Rohres")]
        public double _RohrAussendurchmesser
        {
            get { return rohrAussendurchmesser; }
            set { rohrAussendurchmesser = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public List<GARVOTOR_TEILFLAECHE> _TeilflaechenEinbauOben
        {
            get { return this.teilflaechenEinbauOben; }
            set { this.teilflaechenEinbauOben = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public List<GARVOTOR_TEILFLAECHE> _TeilflaechenEinbauUnten
        {
            get { return this.teilflaechenEinbauUnten; }
            set { this.teilflaechenEinbauUnten = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public List<GARVOTOR_TEILFLAECHE> _TeilflaechenAushubOben
        {
            get { return this.teilflaechenAushubOben; }
            set { this.teilflaechenAushubOben = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public List<GARVOTOR_TEILFLAECHE> _TeilflaechenAushubUnten
        {
            get { return this.teilflaechenAushubUnten; }
            set { this.teilflaechenAushubUnten = value; }
        }

        /// <summary>
        /// Splits the width evenly, e.g. 1.20 gives 0.60 per side; the points only pick this up on
        /// the next calculateProcess.
        /// </summary>
        public void setWidthSymmetric(double width)
        {
            this.wPair.rightWidth = width / 2;
            this.wPair.leftWidth = width / 2;
        }

        /// <summary>
        /// The first argument becomes leftWidth, the second rightWidth.
        /// </summary>
        public void setWidth(double left, double rigth)
        {
            this.wPair.rightWidth = rigth;
            this.wPair.leftWidth = left;
        }

        /// <summary>
        /// Sets sohlHoeheNN to the bare bottom, e.g. ground 100.0 and depth 2.50 give 97.50,
        /// without the auflagerDicke that calcTiefe adds. gelaendeNN is left unchanged.
        /// </summary>
        public void setDepthByElevations(double depthPit)
        {
            this.tiefe = depthPit;
            this.sohlHoeheNN = gelaendeNN - tiefe;
        }

        /// <summary>
        /// Stores the result of createCopy rather than wP itself.
        /// </summary>
        public void setWidth(widthPair wP)
        {
            this.wPair = wP.createCopy();
        }

        /// <summary>
        /// Always draws the Einbau variant in finished state and reports true whether or not
        /// anything was visible.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            drawMe(GL, Typ.Einbau, true);
            return true;
        }

        /// <summary>
        /// Draws one variant's outline, pipe circle, label, layer areas and construction points
        /// into GL. finished false adds crosshair markers and draws only the Aushub points in their
        /// alternate style; finished true adds the label and draws both point lists.
        /// </summary>
        public void drawMe(lorlaZa.localDisplayList GL, Typ thisTyp, bool finished)
        {
            if (isVisible)
            {

                double abstand = GARVOTOR_GRAEBEN._Instance._getAbstand;
                double linewidth = GARVOTOR_GRAEBEN._Instance._getLinewidthLines;

                double offsetX = GARVOTOR_GRAEBEN._Instance._getOffsetX(this, thisTyp);

                // StartGroup and StopGroup stay paired inside the visible branch. Outline,
                // markers, circle and label are registered under this object, while areas and
                // points are added after the group is closed.
                lorlaZa.displayObjectGroup group = GL.StartGroup((object)this);

                // Border on, fill off and black for both colours, so outline and circle come out
                // as black lines.
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Black, Color.Black);


                // These defaults only survive for a Typ value outside the enum; otherwise the
                // stored outline and axis fields are drawn.
                GeometrieManager.GeoObjectPolyline aussenlinie = new GeometrieManager.GeoObjectPolyline();
                GeometrieManager.GeoLine achse = new GeometrieManager.GeoLine();
               
                if (thisTyp == Typ.Einbau)
                {
                    aussenlinie = this.aussenlinieEinbau;
                    achse = this.achseEinbau;
                }
                else if (thisTyp == Typ.Aushub)
                {
                    aussenlinie = this.aussenlinieAushub;
                    achse = this.achseAushub;
                }
                
                GL.AddPolyline2D(aussenlinie, linewidth);

                // While not finished, two tiny points 4 units left and right of the axis start
                // mark its position.
                if (!finished)
                {
                    GL.AddPoint2D(achse.SP.X - 4, achse.SP.Y, 0.0001, 0.0001);              //Erzeugung des Fadenkreuzes
                    GL.AddPoint2D(achse.SP.X + 4, achse.SP.Y, 0.0001, 0.0001);              //Erzeugung des Fadenkreuzes
                }


                GeometrieManager.GeoPoint insertPoint = this.getInsertPoint(thisTyp);
                // Height of sohlHoeheNN above the bottom; with the defaults 97.65 - (100.0 - 2.50)
                // = 0.15.
                double diff = sohlHoeheNN - (gelaendeNN - tiefe);

                if (thisTyp == Typ.Einbau)                  // Rundrohr - nur im Einbaumodus
                {
                    // The circle centre is set one radius above the invert, with half the
                    // diameter passed as the radius argument, so the pipe rests on the invert.
                    GL.AddCircle2D(achse.EP.X, insertPoint.Y + diff + rohrAussendurchmesser / 2, rohrAussendurchmesser / 2, linewidth);
                }
                if (finished)
                {
                    // The label sits at the upper axis height, insert Y plus tiefe plus abstand,
                    // moved 0.9 to the left.
                    GL.AddText2D(thisTyp.ToString(), achse.EP.X - 0.9, insertPoint.Y + this.tiefe + abstand, 0.5);
                }
                GL.StopGroup();

                // Records which visible list holds the active area; Keine and null mean it was not
                // found there.
                Bautyp thisTeilflaechenTyp = Bautyp.Keine;
                GARVOTOR_TEILFLAECHE thisTeilflaeche = null;
                // True when the active area already belongs to one of the four lists. It is false
                // for null or for an area not yet added, which is then drawn on its own further
                // down.
                bool areaIsFinished = this.isFinishedArea(Fachkonzept._Instance._ActTeilflaeche);

                // Teilflaechen einzeichnen
                if (teilflaechenVisible)
                {
                    // Only the lists of the variant being drawn are visited, so the other
                    // variant's areas never appear in this pass.
                    if (thisTyp == Typ.Aushub)          // Aushub
                    {
                        if (aushubVisible)
                        {
                            // Aushub
                            if (aushubObenVisible)
                            {
                                // Every area is first drawn without highlight; a match with the
                                // active area is only remembered, and if it is found in both lists
                                // the Unten match wins.
                                foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubOben)
                                {
                                    if (teilflaeche == Fachkonzept._Instance._ActTeilflaeche)
                                    {
                                        thisTeilflaechenTyp = Bautyp.AushubOben;
                                        thisTeilflaeche = teilflaeche;
                                    }
                                    teilflaeche.drawMe(GL, Bautyp.AushubOben, false, true);


                                }
                            }

                            if (aushubUntenVisible)
                            {
                                foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubUnten)
                                {
                                    if (teilflaeche == Fachkonzept._Instance._ActTeilflaeche)
                                    {
                                        thisTeilflaechenTyp = Bautyp.AushubUnten;
                                        thisTeilflaeche = teilflaeche;
                                    }
                                    teilflaeche.drawMe(GL, Bautyp.AushubUnten, false, true);
                                }
                            }
                            // The active area is drawn a second time with the third argument true,
                            // after all others in GL. The visibility flag is checked again even
                            // though it already gated the loop that found the area.
                            if (thisTeilflaeche != null)
                            {
                                if (thisTeilflaechenTyp != Bautyp.Keine)
                                {
                                    if (thisTeilflaechenTyp == Bautyp.AushubOben && this.aushubObenVisible)
                                    {
                                        thisTeilflaeche.drawMe(GL, thisTeilflaechenTyp, true, true);
                                    }
                                    else if (thisTeilflaechenTyp == Bautyp.AushubUnten && this.aushubUntenVisible)
                                    {
                                        thisTeilflaeche.drawMe(GL, thisTeilflaechenTyp, true, true);
                                    }
                                }
                            }
                        }
                    }
                    else  if (thisTyp == Typ.Einbau)     // Einbau
                    {
                        if (einbauVisible)
                        {
                            if (einbauObenVisible)
                            {
                                foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauOben)
                                {
                                    if (teilflaeche == Fachkonzept._Instance._ActTeilflaeche)
                                    {
                                       thisTeilflaechenTyp = Bautyp.EinbauOben;
                                        thisTeilflaeche = teilflaeche;
                                    }
                                    teilflaeche.drawMe(GL, Bautyp.EinbauOben, false, true);
                                }
                            }

                            if (einbauUntenVisible)
                            {
                                foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauUnten)
                                {
                                    if (teilflaeche == Fachkonzept._Instance._ActTeilflaeche)
                                    {
                                        thisTeilflaechenTyp = Bautyp.EinbauUnten;
                                        thisTeilflaeche = teilflaeche;
                                    }
                                    teilflaeche.drawMe(GL, Bautyp.EinbauUnten, false, true);
                                }
                            }

                            // Same highlighting rule as for the Aushub lists.
                            if (thisTeilflaeche != null)
                            {
                                if (thisTeilflaechenTyp != Bautyp.Keine)
                                {
                                    if (thisTeilflaechenTyp == Bautyp.EinbauOben && this.einbauObenVisible)
                                    {
                                        thisTeilflaeche.drawMe(GL, thisTeilflaechenTyp, true, true);
                                    }
                                    else if (thisTeilflaechenTyp == Bautyp.EinbauUnten && this.einbauUntenVisible)
                                    {
                                        thisTeilflaeche.drawMe(GL, thisTeilflaechenTyp, true, true);
                                    }
                                }
                            }
                        }
                    }
                }

                // An active area that is not yet in any list is drawn with the current Bautyp and
                // both flags false, whichever variant is being drawn and regardless of the
                // visibility flags.
                if (!areaIsFinished)
                {
                    if(Fachkonzept._Instance._ActTeilflaeche != null)
                    {
                        Fachkonzept._Instance._ActTeilflaeche.drawMe(GL, Fachkonzept._Instance._ActBautyp, false, false);
                    }
                }

                // Points come after all areas. Finished mode draws both variants' points with both
                // flags false; otherwise only the Aushub points are drawn, with the last flag
                // true.
                if (finished)
                {
                    foreach (GARVOTOR_PUNKT point in pointListAushub)
                    {
                        point.drawMe(GL, false, false);

                    }
                    foreach (GARVOTOR_PUNKT point in pointListEinbau)
                    {
                        point.drawMe(GL, false, false);

                    }

                }
                else
                {
                    foreach (GARVOTOR_PUNKT point in pointListAushub)
                    {
                        point.drawMe(GL, false, true);


                    }
                }
            }
        }

        /// <summary>
        /// Midpoint between the outermost left and right points, e.g. 10.0 and 14.0 give 12.0. With
        /// an empty list both fall back to (0,0) and the result is 0.
        /// </summary>
        public double getGrabenmitteX(Typ thisTyp)
        {
            GARVOTOR_PUNKT leftPoint = getOutermostPoint(thisTyp, true);
            GARVOTOR_PUNKT rightPoint = getOutermostPoint(thisTyp, false);
            return leftPoint._PositionX + (rightPoint._PositionX - leftPoint._PositionX) / 2;
        }

        /// <summary>
        /// Half of what remains of the Aushub span after subtracting Flaechenbreite, e.g. span 10.0
        /// to 14.0 and width 3.0 give (4.0 - 3.0) / 2 = 0.5. The result is negative when the width
        /// exceeds the span.
        /// </summary>
        public double getHorizontalerVersatz(double Flaechenbreite)
        {
            GARVOTOR_PUNKT lp = getOutermostPoint(Typ.Aushub, true);
            GARVOTOR_PUNKT rp = getOutermostPoint(Typ.Aushub, false);
            return (rp._PositionX - lp._PositionX - Flaechenbreite) / 2;
        }

        /// <summary>
        /// Searches in a fixed order: Aushub points, Einbau points, then each area's points in the
        /// order AushubOben, AushubUnten, EinbauOben, EinbauUnten. The first equal _Id wins, and
        /// null means no match.
        /// </summary>
        public GARVOTOR_PUNKT getPointByGuid(string id)
        {
            foreach(GARVOTOR_PUNKT abk in this.pointListAushub)
            {
                if(id == abk._Id)
                {
                    return abk;
                }
            }
            foreach (GARVOTOR_PUNKT abk in this.pointListEinbau)
            {
                if (id == abk._Id)
                {
                    return abk;
                }
            }
            foreach(GARVOTOR_TEILFLAECHE flaeche in this.teilflaechenAushubOben)
            {
                foreach(GARVOTOR_PUNKT abk in flaeche._PointList)
                {
                    if (id == abk._Id)
                    {
                        return abk;
                    }
                }
            }
            foreach (GARVOTOR_TEILFLAECHE flaeche in this.teilflaechenAushubUnten)
            {
                foreach (GARVOTOR_PUNKT abk in flaeche._PointList)
                {
                    if (id == abk._Id)
                    {
                        return abk;
                    }
                }
            }
            foreach (GARVOTOR_TEILFLAECHE flaeche in this.teilflaechenEinbauOben)
            {
                foreach (GARVOTOR_PUNKT abk in flaeche._PointList)
                {
                    if (id == abk._Id)
                    {
                        return abk;
                    }
                }
            }
            foreach (GARVOTOR_TEILFLAECHE flaeche in this.teilflaechenEinbauUnten)
            {
                foreach (GARVOTOR_PUNKT abk in flaeche._PointList)
                {
                    if (id == abk._Id)
                    {
                        return abk;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first point of the variant's list with that Punkttyp. setOberkantenPoints
        /// can give a type to a second point without clearing the first, and then only the earlier
        /// one is found. Returns null when no point has the type.
        /// </summary>
        public GARVOTOR_PUNKT getPoitByPointType(GARVOTOR_PUNKT.Punkttyp pointType, GARVOTOR_GRABEN.Typ thisTyp)
        {
            List<GARVOTOR_PUNKT> thisPointList = new List<GARVOTOR_PUNKT>();

            if (thisTyp == GARVOTOR_GRABEN.Typ.Einbau)
            {
                thisPointList = this.pointListEinbau;
            }
            else if (thisTyp == GARVOTOR_GRABEN.Typ.Aushub)
            {
                thisPointList = this.pointListAushub;
            }

            foreach (GARVOTOR_PUNKT point in thisPointList)
            {
                if (point._PunktTyp == pointType)
                {
                    return point;
                }
            }
            return null;
        }

        /// <summary>
        /// The source point is the first list point with no _ConnectedPoint. In the default lists
        /// that is p0, where both side chains end. Returns null for an empty list.
        /// </summary>
        public GARVOTOR_PUNKT getQuellPoint(GARVOTOR_GRABEN.Typ thisTyp)
        {
            List<GARVOTOR_PUNKT> thisPointList = new List<GARVOTOR_PUNKT>();

            if (thisTyp == GARVOTOR_GRABEN.Typ.Einbau)
            {
                thisPointList = this.pointListEinbau;
            }
            else if (thisTyp == GARVOTOR_GRABEN.Typ.Aushub)
            {
                thisPointList = this.pointListAushub;
            }

            foreach (GARVOTOR_PUNKT point in thisPointList)
            {
                if (point._ConnectedPoint == null)
                {
                    return point;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the stored axis object; testNewPoint reads its EP.X as the left/right divide.
        /// </summary>
        public GeometrieManager.GeoLine getAchse(Typ thisTyp)
        {
            GeometrieManager.GeoLine thisLine = new GeometrieManager.GeoLine();

            if (thisTyp == GARVOTOR_GRABEN.Typ.Einbau)
            {
                thisLine = this.achseEinbau;
            }
            else if (thisTyp == GARVOTOR_GRABEN.Typ.Aushub)
            {
                thisLine = this.achseAushub;
            }
            return thisLine;
        }

        /// <summary>
        /// Goes through the mode-dependent properties, so the result follows the
        /// Definition/Verwendung rule. Returns null only for a Typ value outside the enum.
        /// </summary>
        public GeometrieManager.GeoPoint getInsertPoint(Typ thisTyp)
        {
            if (thisTyp == GARVOTOR_GRABEN.Typ.Einbau)
            {
                return this._InsertPointEinbau;
            }
            else if (thisTyp == GARVOTOR_GRABEN.Typ.Aushub)
            {
                return this._InsertPointAushub;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Compares by reference across all four lists and keeps scanning after a hit, which does
        /// not change the result. Returns false for null.
        /// </summary>
        private bool isFinishedArea(GARVOTOR_TEILFLAECHE area)
        {
            var thret = false;
            if (area != null)
            {
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubOben)
                {
                    if (teilflaeche == area)
                    {
                        thret = true;
                    }
                }
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubUnten)
                {
                    if (teilflaeche == area)
                    {
                        thret = true;
                    }
                }
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauOben)
                {
                    if (teilflaeche == area)
                    {
                        thret = true;
                    }
                }
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauUnten)
                {
                    if (teilflaeche == area)
                    {
                        thret = true;
                    }
                }

            }
            return thret;
        }

        /// <summary>
        /// Order matters. Each variant's points are rebuilt and then positioned before the next
        /// variant. The outlines come last because calcAussenlinie picks the outermost points by
        /// their computed positions. In frei mode the Einbau alignment reads the Aushub source
        /// position computed just before.
        /// </summary>
        public void calculateProcess()
        {
            this.addDefaultPoints(Typ.Aushub, this._GrabenTyp);
            this.calcPoints(Typ.Aushub);
            this.addDefaultPoints(Typ.Einbau, this._GrabenTyp);
            this.calcPoints(Typ.Einbau);
            this.calcAussenlinie(Typ.Aushub);
            this.calcAussenlinie(Typ.Einbau);
        }

        /// <summary>
        /// Rebuilds one variant's axis and, unless frei, its seven default points: p0 at the bottom
        /// centre, p1L and p1R at the bottom corners, p2L and p2R at the upper edges, and p3L and
        /// p3R one abstand further out. Each _ConnectedPoint leads inward, giving the chains p3L,
        /// p2L, p1L, p0 and p3R, p2R, p1R, p0 that calcAussenlinie walks. No positions are computed
        /// here; calcPoints must follow.
        /// </summary>
        public void addDefaultPoints (Typ thisTyp, Grabentyp grabentyp)
        {
            double abstand = GARVOTOR_GRAEBEN._Instance._getAbstand;
            double offsetX = GARVOTOR_GRAEBEN._Instance._getOffsetX(this, thisTyp);

            GeometrieManager.GeoPoint insertPoint = getInsertPoint(thisTyp);
            // Axis ends, e.g. insert Y 97.50, tiefe 2.50 and abstand 1.0 give 96.50 and 101.00.
            GeometrieManager.GeoPoint a1 = new GeometrieManager.GeoPoint(insertPoint.X, insertPoint.Y - abstand);
            GeometrieManager.GeoPoint e1 = new GeometrieManager.GeoPoint(insertPoint.X, insertPoint.Y + tiefe + abstand);
            if (thisTyp == Typ.Einbau)
            {
                this.achseEinbau = new GeometrieManager.GeoLine(a1.X, a1.Y, e1.X, e1.Y);
            }
            else if (thisTyp == Typ.Aushub)
            {
                this.achseAushub = new GeometrieManager.GeoLine(a1.X, a1.Y, e1.X, e1.Y);
            }
            




            List<GARVOTOR_PUNKT> points = new List<GARVOTOR_PUNKT>();

            // For frei only the axis above is renewed and the point lists are kept. Outside
            // Verwendung, and only when both source points exist, the Einbau source X is set to
            // the Aushub source X plus this variant's offset. calculateProcess calls this for both
            // variants, so the alignment runs twice.
            if (grabentyp == Grabentyp.frei)
            {
                GARVOTOR_PUNKT p1 = this.getQuellPoint(GARVOTOR_GRABEN.Typ.Aushub);
                GARVOTOR_PUNKT p2 = this.getQuellPoint(GARVOTOR_GRABEN.Typ.Einbau);

                if(p1 != null && p2 != null)
                {
                    if (myMode != Mode.Verwendung)
                    {
                        p2._PositionX = p1._PositionX + offsetX;
                    }
                }
               
                return;
            }
            // Stays 0 for standard trenches, whose upper edges use offsets instead of a polar
            // distance.
            double polarOffsetFreigraden = 0.0;
            string message = "";

            // Slope length by the law of sines in a right triangle measured in gon, whose angles
            // add up to 200. gamma is 100, beta = 100 - boeschungsWinkel, and alpha = 200 - beta -
            // gamma, which equals boeschungsWinkel, so the result is tiefe * sin(gamma) /
            // sin(alpha) = tiefe / sin(alpha). For tiefe 2.50 and 50 gon this gives 2.50 / 0.7071,
            // about 3.54.
            if (grabentyp == Grabentyp.abgeboescht)
            {
                GARVOTOR_angleGON alpha = null;
                GARVOTOR_angleGON beta = null;
                GARVOTOR_angleGON gamma = null;
                bool thisReturn = GARVOTOR_angleGON.createAngle("100.0", out gamma, out message);
                double hilf = (100 - boeschungsWinkel);
                thisReturn = GARVOTOR_angleGON.createAngle((hilf).ToString(), out beta, out  message);
                hilf = 200 - beta._AngleValGON - gamma._AngleValGON;
                thisReturn = GARVOTOR_angleGON.createAngle((hilf).ToString(), out alpha, out message);
                polarOffsetFreigraden = tiefe * Math.Sin(gamma._AngleValRAD) / Math.Sin(alpha._AngleValRAD);
            }

            // p0 is absolute at the insert point and carries no Punkttyp; every other default
            // point hangs off it through references.
            GARVOTOR_PUNKT p0 = new GARVOTOR_PUNKT(insertPoint.X, insertPoint.Y);
            p0._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
            p0._PunktTyp = GARVOTOR_PUNKT.Punkttyp.Keiner;
            points.Add(p0);

            // Bottom corners are relative to p0 with an X offset only, e.g. width 1.20 gives -0.60
            // for p1L and +0.60 for p1R.
            GARVOTOR_PUNKT p1L = new GARVOTOR_PUNKT();
            p1L._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.relativ;
            p1L._ConnectedPoint = p0;
            p1L._RefPoint1 = p0;
            p1L._PositionOffsetX = -wPair.leftWidth;
            p1L._PositionOffsetY = 0.0;
            p1L._PunktTyp = GARVOTOR_PUNKT.Punkttyp.SohleLinks;
            points.Add(p1L);

            GARVOTOR_PUNKT p1R = new GARVOTOR_PUNKT();
            p1R._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.relativ;
            p1R._ConnectedPoint = p0;
            p1R._RefPoint1 = p0;
            p1R._PositionOffsetX = wPair.rightWidth;
            p1R._PositionOffsetY = 0.0;
            p1R._PunktTyp = GARVOTOR_PUNKT.Punkttyp.SohleRechts;
            points.Add(p1R);

            GARVOTOR_PUNKT p2L = new GARVOTOR_PUNKT();
            p2L._ConnectedPoint = p1L;
            p2L._RefPoint1 = p1L;
            p2L._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteLinks;
            // standard lifts the corner by tiefe with no X offset. abgeboescht uses an absolute
            // polar angle with the slope length as distance; the left angle is 200 minus the right
            // one, e.g. 50 gon on the right gives 150 gon on the left.
            if (grabentyp == Grabentyp.standard)
            {
                p2L._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.relativ;
                p2L._PositionOffsetX = 0;
                p2L._PositionOffsetY = this.tiefe;
            }
            else if (grabentyp == Grabentyp.abgeboescht)
            {
                GARVOTOR_angleGON thisGamma = null;
                double gammaGradian = (200 - boeschungsWinkel);
                bool thisReturn = GARVOTOR_angleGON.createAngle((gammaGradian).ToString(), out thisGamma, out message);
                p2L._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.polar_absoluter_Winkel;
                p2L._PolarOffset = polarOffsetFreigraden;
                p2L._PositionAngle = thisGamma;

            }
            points.Add(p2L);

            // The outer points sit one abstand beyond the upper edges at the same height. Nothing
            // links to them, so they start each chain.
            GARVOTOR_PUNKT p3L = new GARVOTOR_PUNKT();
            p3L._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.relativ;
            p3L._ConnectedPoint = p2L;
            p3L._RefPoint1 = p2L;
            p3L._PositionOffsetX = -abstand;
            p3L._PositionOffsetY = 0.0;
            points.Add(p3L);

            GARVOTOR_PUNKT p2R = new GARVOTOR_PUNKT();
            p2R._ConnectedPoint = p1R;
            p2R._RefPoint1 = p1R;
            p2R._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteRechts;
            if (grabentyp == Grabentyp.standard)
            {
                p2R._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.relativ;
                p2R._PositionOffsetX = 0;
                p2R._PositionOffsetY = this.tiefe;
            }
            else if (grabentyp == Grabentyp.abgeboescht)
            {
                GARVOTOR_angleGON thisGamma = null;
                double gammaGradian = boeschungsWinkel;
                bool thisReturn = GARVOTOR_angleGON.createAngle((gammaGradian).ToString(), out thisGamma, out message);
                p2R._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.polar_absoluter_Winkel;
                p2R._PolarOffset = polarOffsetFreigraden;
                p2R._PositionAngle = thisGamma;
            }
            points.Add(p2R);

            GARVOTOR_PUNKT p3R = new GARVOTOR_PUNKT();
            p3R._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.relativ;
            p3R._ConnectedPoint = p2R;
            p3R._RefPoint1 = p2R;
            p3R._PositionOffsetX = abstand;
            p3R._PositionOffsetY = 0;
            points.Add(p3R);


            // Replaces the variant's list, so the old points and any links to them drop out of
            // this trench.
            if (thisTyp == Typ.Einbau)
            {
                this.pointListEinbau = points;
            }
            else if (thisTyp == Typ.Aushub)
            {
                this.pointListAushub = points;
            }
        }

        /// <summary>
        /// Positions both variants, Aushub first.
        /// </summary>
        public void calcPoints()
        {
            this.calcPoints(Typ.Aushub);
            this.calcPoints(Typ.Einbau);
        }

        /// <summary>
        /// Calls calculatePosition in list order; the default lists place each reference point
        /// before the points that name it. A Typ outside the enum leaves an empty list and does
        /// nothing.
        /// </summary>
        public void calcPoints(Typ thisTyp)
        {
            List<GARVOTOR_PUNKT> thisPointList = new List<GARVOTOR_PUNKT>();

            if (thisTyp == Typ.Einbau)
            {
                thisPointList = this.pointListEinbau;
            }
            else if (thisTyp == Typ.Aushub)
            {
                thisPointList = pointListAushub;
            }


            foreach (GARVOTOR_PUNKT point in thisPointList)
            {
                point.calculatePosition();
            }
        }

        /// <summary>
        /// Builds the outline by walking chains. It starts at the outermost left point and follows
        /// _ConnectedPoint to the chain end, then walks from the outermost right point, leaves out
        /// that chain's end and appends the rest in reverse. With default points and positive
        /// offsets this gives p3L, p2L, p1L, p0, p1R, p2R, p3R. The right walk collects p3R, p2R,
        /// p1R and stops at p0, so p0 is not added twice.
        /// </summary>
        public void calcAussenlinie(Typ thisTyp)
        {
            GeometrieManager.GeoObjectPolyline thisAussenlinie = new GeometrieManager.GeoObjectPolyline();
            GeometrieManager.GeoObjectPolyline copyAussenlinie = new GeometrieManager.GeoObjectPolyline();

            List<GARVOTOR_PUNKT> thisPointList = new List<GARVOTOR_PUNKT>();

            if (thisTyp == Typ.Einbau)
            {
                thisPointList = this.pointListEinbau;
            }
            else if (thisTyp == Typ.Aushub)
            {
                thisPointList = pointListAushub;
            }


            // am weitesten links...
            GARVOTOR_PUNKT leftPoint = null;
            GARVOTOR_PUNKT rightPoint = null;

            // With an empty list neither walk runs and the outline stays empty.
            if (thisPointList.Count > 0)
            {
                leftPoint = this.getOutermostPoint(thisTyp, true);
                rightPoint = this.getOutermostPoint(thisTyp, false);
            }


            // The walk only ends at a point without a connected point, so every chain must be free
            // of cycles.
            while (leftPoint != null)
            {
                thisAussenlinie.AddPoint((GeometrieManager.GeoPoint)leftPoint._Point3D);
                if(leftPoint != null)
                {
                    leftPoint = leftPoint._ConnectedPoint;
                }

            }

            if (rightPoint != null)
            {
                while (rightPoint._ConnectedPoint != null)
                {
                    copyAussenlinie.AddPoint((GeometrieManager.GeoPoint)rightPoint._Point3D);
                    if (rightPoint._ConnectedPoint != null)
                    {
                        rightPoint = rightPoint._ConnectedPoint;
                    }
                }
            }

            // Reversed so the right flank runs from the centre outward, continuing the left walk.
            for (int i = copyAussenlinie.PL.Count - 1; i >= 0; i--)
            {
                thisAussenlinie.AddPoint(copyAussenlinie.PL[i]);
            }

            if (thisTyp == Typ.Einbau)
            {
                this.aussenlinieEinbau = thisAussenlinie;
            }
            else if (thisTyp == Typ.Aushub)
            {
                this.aussenlinieAushub = thisAussenlinie;
            }
        }

        /// <summary>
        /// Scans for the smallest X (links) or the largest X, breaking ties by the higher Y,
        /// starting from a sentinel at X ±999999999 and Y -999999999. An empty list or a Typ
        /// outside the enum leaves the sentinel Y in place, and a new point at (0,0) is returned
        /// instead. Example: with links, points at X 8.5 and Y 100.0 and at X 8.5 and Y 97.5 give
        /// the one at 100.0.
        /// </summary>
        public GARVOTOR_PUNKT getOutermostPoint(Typ thisTyp, bool links)
        {			
            GARVOTOR_PUNKT thisPoint = new GARVOTOR_PUNKT(999999999, -999999999);

            if (!links)
            {
                thisPoint._PositionX *= -1;
            }
            List<GARVOTOR_PUNKT> thisPointList = new List<GARVOTOR_PUNKT>();

            if (thisTyp == GARVOTOR_GRABEN.Typ.Einbau)
            {
                thisPointList = this.pointListEinbau;
            }
            else if (thisTyp == GARVOTOR_GRABEN.Typ.Aushub)
            {
                thisPointList = this.pointListAushub;
            }


            foreach (GARVOTOR_PUNKT point in thisPointList)
            {
                if (links)
                {
                    if (point._PositionX < thisPoint._PositionX)
                    {
                        thisPoint = point;
                        continue;
                    }
                }
                else
                {
                    if(point._PositionX > thisPoint._PositionX)
                    {
                        thisPoint = point;
                        continue;
                    }
                }
                // Reached only when the point did not strictly beat the current one, so an equal X
                // falls through to the height tie-break.
                if (point._PositionX == thisPoint._PositionX)
                {
                    if (point._PositionY > thisPoint._PositionY)
                    {
                        thisPoint = point;
                    }
                }
            }
            if(thisPoint._PositionY == -999999999)
            {
                thisPoint = new GARVOTOR_PUNKT(0, 0);
            }
			return thisPoint;
		}

		/// <summary>
		/// Highest Aushub point by Y alone; the first of equal heights wins. With an empty list the
		/// sentinel at (0, -999999999) itself is returned, unlike in getOutermostPoint.
		/// </summary>
		public GARVOTOR_PUNKT getHighestPoint()
		{
			GARVOTOR_PUNKT thisPoint = new GARVOTOR_PUNKT(0,-999999999);			
			foreach (GARVOTOR_PUNKT point in this.pointListAushub)
			{
			    if(point._PositionY > thisPoint._PositionY)
				{
					thisPoint = point;
				}				
			}
			return thisPoint;
		}

        /// <summary>
        /// Highest Aushub point strictly left (links) or right of the given axis X, whichever
        /// variant the axis belongs to; equal heights go to the point nearer the axis. Points
        /// exactly at the axis X never qualify, and the sentinel with Y -999999999 is returned when
        /// no point lies on that side.
        /// </summary>
        public GARVOTOR_PUNKT getHighestPoint(GeometrieManager.GeoLine myAchse, bool links)
        {
            GARVOTOR_PUNKT thisPoint = new GARVOTOR_PUNKT(-999999999, -999999999);
            if (!links)
            {
                thisPoint._PositionX *= -1;
            }
            foreach (GARVOTOR_PUNKT point in this.pointListAushub)
            {
                if (point._PositionY > thisPoint._PositionY)
                {
                    if (links)
                    {
                        if (point._PositionX < myAchse.EP.X)
                        {
                            thisPoint = point;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (point._PositionX > myAchse.EP.X)
                        {
                            thisPoint = point;
                        }
                        else
                        {
                            continue;
                        }
                    }

                }
                else if (point._PositionY == thisPoint._PositionY) 
                {
                    if (links)
                    {
                        if (point._PositionX > thisPoint._PositionX && point._PositionX < myAchse.EP.X)
                        {
                            thisPoint = point;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (point._PositionX < thisPoint._PositionX && point._PositionX > myAchse.EP.X)
                        {
                            thisPoint = point;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            return thisPoint;
        }

        /// <summary>
        /// Lowest Aushub point; the first of equal heights wins, and the sentinel at (0, 999999999)
        /// is returned for an empty list.
        /// </summary>
        public GARVOTOR_PUNKT getLowestPoint()
		{
			GARVOTOR_PUNKT thisPoint = new GARVOTOR_PUNKT(0,999999999);

			foreach (GARVOTOR_PUNKT point in this.pointListAushub)
			{
				if(point._PositionY < thisPoint._PositionY)
				{
					thisPoint = point;
				}				
			}
			return thisPoint;
		}

		/// <summary>
		/// Derives depth and elevations from the Aushub points, e.g. highest 100.0 and lowest 97.50
		/// give tiefe 2.50, gelaendeNN 100.0 and sohlHoeheNN 97.50 + 0.15 = 97.65.
		/// </summary>
		public void calcTiefe()
		{
			GARVOTOR_PUNKT lowestPoint = this.getLowestPoint();
			GARVOTOR_PUNKT highestPoint = this.getHighestPoint();
			this.tiefe = (highestPoint._PositionY - lowestPoint._PositionY);
            this.gelaendeNN = highestPoint._PositionY;
            this.sohlHoeheNN = gelaendeNN - tiefe + auflagerDicke;
        }

        /// <summary>
        /// Builds a polyline across the outline of the variant chosen by the active Bautyp. It
        /// starts at a cut between the outline and an Oben area left of the axis, or else at the
        /// highest left Aushub point. It then follows outline vertices from getPointsOnAussenlinie
        /// and ends at a cut with an Unten area, else at an Oben cut right of the axis, else at the
        /// highest right Aushub point. Cut points come from Fachkonzept._Instance.getCutPoints.
        /// </summary>
        public GeometrieManager.GeoObjectPolyline createGrenzlinie()
        {
            GeometrieManager.GeoObjectPolyline thisLinie = new GeometrieManager.GeoObjectPolyline();
            // Every Bautyp except EinbauOben and EinbauUnten selects the Aushub variant here.
            Typ thisTyp = this.getTypByBautyp(Fachkonzept._Instance._ActBautyp);
            GeometrieManager.GeoLine achse = new GeometrieManager.GeoLine();
            GARVOTOR_PUNKT lp = new GARVOTOR_PUNKT();
            GARVOTOR_PUNKT rp = new GARVOTOR_PUNKT();
            GeometrieManager.GeoObjectPolyline outer = new GeometrieManager.GeoObjectPolyline();
            List<GARVOTOR_TEILFLAECHE> listOben = new List<GARVOTOR_TEILFLAECHE>();
            List<GARVOTOR_TEILFLAECHE> listUnten = new List<GARVOTOR_TEILFLAECHE>();

            if (thisTyp == Typ.Aushub)
            {
                achse = this.achseAushub;
                outer = this.aussenlinieAushub;
                listOben = this.teilflaechenAushubOben;
                listUnten = this.teilflaechenAushubUnten;

            }
            else
            {
                achse = this.achseEinbau;
                outer = this.aussenlinieEinbau;
                listOben = this.teilflaechenEinbauOben;
                listUnten = this.teilflaechenEinbauUnten;


            }
            // The fallback end points always come from the Aushub list, even when the Einbau axis
            // is passed.
            lp = this.getHighestPoint(achse, true);
            rp = this.getHighestPoint(achse, false);

            // ganz links
            List<GeometrieManager.GeoPoint> cutPoints = new List<GeometrieManager.GeoPoint>();

            foreach (GARVOTOR_TEILFLAECHE abk in listOben)
            {
                List<GeometrieManager.GeoPoint> thisCutPoints = Fachkonzept._Instance.getCutPoints(outer, abk._Umring);
                foreach (GeometrieManager.GeoPoint thisCutPoint in thisCutPoints)
                {
                    cutPoints.Add(thisCutPoint);
                }
            }

            // Two sentinels: lowest collects cuts left of the axis and highest collects cuts right
            // of it. Each is replaced only by a cut that is not higher and, on the left, not
            // further left or, on the right, not further right. The order of cutPoints therefore
            // decides between cuts that trade height against distance.
            GeometrieManager.GeoPoint lowest = new GeometrieManager.GeoPoint(-999999999, 999999999);
            GeometrieManager.GeoPoint highest = new GeometrieManager.GeoPoint(999999999, 999999999);

            foreach (GeometrieManager.GeoPoint abk in cutPoints)
            {

                if (abk.Y <= lowest.Y)
                {
                    if (abk.X >= lowest.X)
                    {
                        if (abk.X < achse.EP.X)
                        {
                            lowest = abk;
                        }
                    }
                }

                if (abk.Y <= highest.Y)
                {
                    if (abk.X <= highest.X)
                    {
                        if (abk.X > achse.EP.X)
                        {
                            highest = abk;
                        }
                    }

                }
            }
            // A coordinate that differs from its start value shows that a cut qualified; otherwise
            // the highest left Aushub point starts the line.
            if (lowest.X != -999999999 || lowest.Y != 999999999)
            {
                thisLinie.AddPoint(lowest);
            }
            else
            {
                thisLinie.AddPoint((GeometrieManager.GeoPoint)lp._Point3D);
            }
            // Reused for the Unten cuts, which are not filtered by side.
            cutPoints.Clear();

            foreach (GARVOTOR_TEILFLAECHE abk in listUnten)
            {
                List<GeometrieManager.GeoPoint> thisCutPoints = Fachkonzept._Instance.getCutPoints(outer, abk._Umring);
                foreach (GeometrieManager.GeoPoint thisCutPoint in thisCutPoints)
                {
                    cutPoints.Add(thisCutPoint);
                }
            }
            // Replaced by any cut that is not lower and not further right than the current pick.
            GeometrieManager.GeoPoint highestRight = new GeometrieManager.GeoPoint(999999999, -999999999);

            foreach (GeometrieManager.GeoPoint abk in cutPoints)
            {

                if (abk.Y >= highestRight.Y)
                {
                    if (abk.X <= highestRight.X)
                    {
                        highestRight = abk;
                    }

                }
            }
            // Each branch first adds the outline vertices between the line's last point and the
            // chosen end point, then the end point itself.
            if (highestRight.X != 999999999 || highestRight.Y != -999999999)
            {

                List<GeometrieManager.GeoPoint> pointsOnAussenlinie = this.getPointsOnAussenlinie(outer, thisLinie.PL[thisLinie.PL.Count - 1], highestRight, Fachkonzept._Instance._ActBautyp);
                foreach (GeometrieManager.GeoPoint p in pointsOnAussenlinie)
                {
                    thisLinie.AddPoint(p);
                }
                thisLinie.AddPoint(highestRight);

            }
            else if (highest.X != 999999999 || highest.Y != 999999999)
            {
                List<GeometrieManager.GeoPoint> pointsOnAussenlinie = this.getPointsOnAussenlinie(outer, thisLinie.PL[thisLinie.PL.Count - 1], highest, Fachkonzept._Instance._ActBautyp);
                foreach (GeometrieManager.GeoPoint p in pointsOnAussenlinie)
                {
                    thisLinie.AddPoint(p);
                }
                thisLinie.AddPoint(highest);
            }
            else
            {
                List<GeometrieManager.GeoPoint> pointsOnAussenlinie = this.getPointsOnAussenlinie(outer, thisLinie.PL[thisLinie.PL.Count - 1], rp._Point3D, Fachkonzept._Instance._ActBautyp);
                foreach (GeometrieManager.GeoPoint p in pointsOnAussenlinie)
                {
                    thisLinie.AddPoint(p);
                }
                thisLinie.AddPoint((GeometrieManager.GeoPoint)rp._Point3D);
            }





            return thisLinie;
        }

        /// <summary>
        /// Returns outline vertices between gp1 and gp2 by the segment indices from getSegment,
        /// using the Einbau axis for Einbau Bautyp values and the Aushub axis otherwise. Unten
        /// types count upward from the second index of gp1's segment to the first index of gp2's;
        /// Oben types count downward from the first index of gp1's segment to the second of gp2's.
        /// Other Bautyp values, failed lookups or matching indices give an empty list.
        /// </summary>
        public List<GeometrieManager.GeoPoint> getPointsOnAussenlinie(GeometrieManager.GeoObjectPolyline aussenlinie, GeometrieManager.GeoPoint gp1, GeometrieManager.GeoPoint gp2, Bautyp thisBautyp)
        {
            List<GeometrieManager.GeoPoint> gpList = new List<GeometrieManager.GeoPoint>();
            int indexa, indexe, punkte, ende;
            GeometrieManager.GeoLine myAchse = this.achseAushub;

            if(thisBautyp == Bautyp.EinbauOben || thisBautyp == Bautyp.EinbauUnten)
            {
                myAchse = this.achseEinbau;
            }

            if (thisBautyp == Bautyp.AushubUnten || thisBautyp == Bautyp.EinbauUnten)

            {
                // zuerst den GP 1 suchen
                // der Index stellt auf den Startpunkt, der einen GP1 vorhergehenden Punkt
                // Anschliessend denselben für den anderen
                // Dann Punkte aufsammeln, Wobei immer der linksstehende Punkt verwendet wird
                // => Punkt immer aus dem Linken Polylinienabschnitt
                // also für den linken Teil den Index immer um einen reduzieren
                // für den rechten ändert sich nix
                // alle Array gehen von 0 - (n-1)
                if (this.getSegment(aussenlinie, gp1, myAchse, out indexa, out punkte))
                {
                    if(this.getSegment(aussenlinie, gp2, myAchse, out indexe, out ende))
                    {
                        if(indexa != indexe && punkte != ende)
                        {
                            // Example: gp1 on segment 2–3 and gp2 on segment 5–6, with no shift,
                            // collect vertices 3, 4 and 5.
                            for(int count = punkte; count <= indexe; count++)
                            {
                                gpList.Add(aussenlinie.PL[count]);
                            }
                        }
                    }
                }
                // im linken Part
            }
            else if (thisBautyp == Bautyp.AushubOben || thisBautyp == Bautyp.EinbauOben)

            {
                if (this.getSegment(aussenlinie, gp1, myAchse, out punkte, out ende))
                {
                    if (this.getSegment(aussenlinie, gp2, myAchse, out indexa, out indexe))
                    {
                        if (punkte != indexa && ende != indexe)
                        {
                            // Example: gp1 on segment 5–6 and gp2 on segment 1–2 collect vertices
                            // 5, 4, 3 and 2.
                            for (int count = punkte; count >= indexe; count--)
                            {
                                gpList.Add(aussenlinie.PL[count]);
                            }
                        }
                    }
                }
                // im rechten Teil
            }
            return gpList;
        }

        /// <summary>
        /// Finds the outline segment closest to pointOnLine and returns its two vertex indices.
        /// When the point lies more than 0.0005 from that segment, both indices move by one: down
        /// for points at or left of the axis X, up for points right of it. Returns false without
        /// shifting when GetClosestSegment reports failure.
        /// </summary>
        private bool getSegment (GeometrieManager.GeoObjectPolyline aussenlinie, GeometrieManager.GeoPoint pointOnLine, GeometrieManager.GeoLine myAchse, out int indexa, out int indexe)
        {
            GeometrieManager.GeoPoint fp = new GeometrieManager.GeoPoint();
            double dist, hdist;
            GeometrieManager.GeoTool.SideDef sieb;
            if (aussenlinie.GetClosestSegment((solsaBex.InterfacePointBase)pointOnLine, ref fp, out dist, out hdist, out sieb, out indexa, out indexe))
            {
                if(dist > 0.0005)
                {
                    if(pointOnLine.X <= myAchse.EP.X)
                    {
                        indexa--;
                        indexe--;
                    }
                    else
                    {
                        indexa++;
                        indexe++;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the upper edges on both outlines, Aushub first.
        /// </summary>
        public void setOberkantenPoints()
        {
            this.setOberkantenPoints(this.aussenlinieAushub);
            this.setOberkantenPoints(this.aussenlinieEinbau);
        }

            /// <summary>
            /// The left upper edge is the first vertex from the start whose successor is lower, and
            /// the right upper edge is the first vertex from the end whose predecessor is lower;
            /// the matching points are then retyped. With the standard outline p3L, p2L, p1L, p0,
            /// p1R, p2R, p3R, the level step from p3L to p2L is passed over and p2L and p2R are
            /// chosen.
            /// </summary>
            public void setOberkantenPoints(GeometrieManager.GeoObjectPolyline aussenlinie)
        {
            GeometrieManager.GeoPoint leftGP = new GeometrieManager.GeoPoint();

            for (int count = 0; count < aussenlinie.PL.Count; count++)
            {
                if (count + 1 < aussenlinie.PL.Count)
                {
                    if(aussenlinie.PL[count + 1].Y < aussenlinie.PL[count].Y)
                    {
                        leftGP = aussenlinie.PL[count];
                        break;
                    }
                }
            }


            GeometrieManager.GeoPoint rightGP = new GeometrieManager.GeoPoint();

            for (int count = aussenlinie.PL.Count - 1; count >= 0; count--)
            {
                if (count - 1 >= 0)
                {
                    if (aussenlinie.PL[count - 1].Y < aussenlinie.PL[count].Y)
                    {
                        rightGP = aussenlinie.PL[count];
                        break;
                    }
                }
            }

            // Matching compares each point's _Point3D, cast to GeoPoint, with ==, searching Aushub
            // points before Einbau points.
            GARVOTOR_PUNKT leftGARVOTORPoint = getGARVOTORPointByGeoPoint(leftGP);
            GARVOTOR_PUNKT rightGARVOTORPoint = getGARVOTORPointByGeoPoint(rightGP);
            leftGARVOTORPoint._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteLinks;
            rightGARVOTORPoint._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteRechts;
        }

        /// <summary>
        /// Returns the first Aushub point, then the first Einbau point, whose cast _Point3D
        /// compares equal to gp; null when none does.
        /// </summary>
        public GARVOTOR_PUNKT getGARVOTORPointByGeoPoint(GeometrieManager.GeoPoint gp)
        {
            foreach(GARVOTOR_PUNKT abk in pointListAushub)
            {
                if((GeometrieManager.GeoPoint)(abk._Point3D) == gp)
                {
                    return abk;
                }
            }
            foreach (GARVOTOR_PUNKT abk in pointListEinbau)
            {
                if ((GeometrieManager.GeoPoint)(abk._Point3D) == gp)
                {
                    return abk;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the live list for the four area types, so changes by callers affect the trench.
        /// Any other value gets a new empty list that is not stored.
        /// </summary>
        public List<GARVOTOR_TEILFLAECHE> getAreaListByBautyp(Bautyp thisBautyp)
        {
            List<GARVOTOR_TEILFLAECHE> thisAreaList = new List<GARVOTOR_TEILFLAECHE>();
            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben)
            {
                thisAreaList = this.teilflaechenAushubOben;
            }
            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten)
            {
                thisAreaList = this.teilflaechenAushubUnten;
            }
            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
            {
                thisAreaList = this.teilflaechenEinbauOben;
            }
            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
            {
                thisAreaList = this.teilflaechenEinbauUnten;
            }
            return thisAreaList;
        }

        /// <summary>
        /// Starts from Aushub, so Alle, Aushub, Einbau and Keine all map to Aushub.
        /// </summary>
        public GARVOTOR_GRABEN.Typ getTypByBautyp(Bautyp thisBautyp)
        {
            GARVOTOR_GRABEN.Typ thisTyp = GARVOTOR_GRABEN.Typ.Aushub;
            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
            {
                thisTyp = GARVOTOR_GRABEN.Typ.Einbau;
            }
            return thisTyp;
        }

        /// <summary>
        /// Finds the outermost cut of a vertical probe with the areas that come before
        /// thisTeilflaeche in the Bautyp's list. The probe runs at the outermost left point's X
        /// plus horizontalerVersatz, from one unit above gelaendeNN to one below the Aushub
        /// SohleLinks point. Unten types take the highest cut and Oben types the lowest, ties going
        /// to the smaller X. With no cut the result is the sentinel (999999999, -999999999) for
        /// Unten and (999999999, 999999999) for Oben.
        /// </summary>
        public GARVOTOR_PUNKT getLastKante(Bautyp thisBautyp, GARVOTOR_TEILFLAECHE thisTeilflaeche, double horizontalerVersatz)
        {
            // liste den Teilfläche holen
            // Außenlinie holen
            // anhand der Richtung (links/rechts) den äußersten Punkt holen
            // Richtung für die Schnitte bestimmen
            // Linie aufbauen und zur nächst Außenlinie hin verlängern
            // Schnitt(e) zählen
            GeometrieManager.GeoObjectPolyline thisLinie = new GeometrieManager.GeoObjectPolyline();
            List<GARVOTOR_TEILFLAECHE> teilflaechen = new List<GARVOTOR_TEILFLAECHE>();
            GARVOTOR_PUNKT thisPoint = new GARVOTOR_PUNKT();
            bool right = true;

            if (thisBautyp == Bautyp.AushubOben)
            {
                teilflaechen = this.teilflaechenAushubOben;
                // The left outermost point is used for all four types, so the probe always starts
                // from the left flank.
                thisPoint = this.getOutermostPoint(GARVOTOR_GRABEN.Typ.Aushub, true);
                right = false;
            }
            else if (thisBautyp == Bautyp.AushubUnten)
            {
                teilflaechen = this.teilflaechenAushubUnten;
                thisPoint = this.getOutermostPoint(GARVOTOR_GRABEN.Typ.Aushub, true);
            }
            else if (thisBautyp == Bautyp.EinbauOben)
            {
                teilflaechen = this.teilflaechenEinbauOben;
                thisPoint = this.getOutermostPoint(GARVOTOR_GRABEN.Typ.Einbau, true);
                right = false;
            }
            else if (thisBautyp == Bautyp.EinbauUnten)
            {
                teilflaechen = this.teilflaechenEinbauUnten;
                thisPoint = this.getOutermostPoint(GARVOTOR_GRABEN.Typ.Einbau, true);
            }

            GeometrieManager.GeoObjectPolyline thisCutCurve = new GeometrieManager.GeoObjectPolyline();
            // Only a zero or negative shift builds the probe; a positive shift leaves thisCutCurve
            // an empty polyline. Example: outermost X 8.0 and shift -0.5 put the probe at X 7.5.
            if (horizontalerVersatz <= 0)
            {
                // The Aushub list must hold a SohleLinks point here, because its Y is read without
                // a null check.
                GARVOTOR_PUNKT sohle = this.getPoitByPointType(GARVOTOR_PUNKT.Punkttyp.SohleLinks, GARVOTOR_GRABEN.Typ.Aushub);
                double xCoord = thisPoint._PositionX + horizontalerVersatz;
                GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint(xCoord, this.gelaendeNN + 1);
                GeometrieManager.GeoPoint p2 = new GeometrieManager.GeoPoint(xCoord, sohle._PositionY - 1);

                thisCutCurve = new GeometrieManager.GeoObjectPolyline() { PL = { p1, p2 } };
            }

            List<GeometrieManager.GeoPoint> schnittPunkte = new List<GeometrieManager.GeoPoint>();
            int intersections = 0;
            // Areas are visited in list order up to thisTeilflaeche; if thisTeilflaeche is not in
            // the list, every area is intersected.
            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechen)
            {
                if (teilflaeche == thisTeilflaeche)
                {
                    break;
                }

                List<GeometrieManager.GeoLine> lines = new List<GeometrieManager.GeoLine>();

                for (int count = 0; count < teilflaeche._Umring.PL.Count; count++)
                {
                    if (count + 1 < teilflaeche._Umring.PL.Count)
                    {
                        GeometrieManager.GeoLine thisLine = new GeometrieManager.GeoLine(teilflaeche._Umring.PL[count], teilflaeche._Umring.PL[count + 1]);
                        lines.Add(thisLine);
                    }
                   
                }
                // Intersects each area's ring with the probe, gathering the cut count and every
                // cut point across all earlier areas.
                GeometrieManager.GeoToolIntersection inters = new GeometrieManager.GeoToolIntersection();
                inters.SetData((GeometrieManager.GeoCurve)thisCutCurve, (GeometrieManager.GeoCurve)teilflaeche._Umring);
                // Sets the intersection mode to the enum's zero value.
                inters.CurrentPerformMode = default(GeometrieManager.GeoToolIntersection.PerformMode);
                if (inters.Perform())
                {
                    intersections += inters.GetCutCount();
                    for (int cutIndex = 0; cutIndex < inters.GetCutCount(); cutIndex++)
                    {
                        schnittPunkte.Add(inters.GetCutPoint(cutIndex));
                    }
                }
               
            }
            GeometrieManager.GeoPoint ganzRechts = new GeometrieManager.GeoPoint(999999999, -999999999);
            if (!right)
            {
                ganzRechts.Y *= -1;
            }
            foreach (GeometrieManager.GeoPoint point in schnittPunkte)
            {
                if (right)
                {
                    if (point.Y > ganzRechts.Y || (point.Y == ganzRechts.Y && point.X < ganzRechts.X))
                    {
                        ganzRechts = point;
                    }
                }
                else
                {
                    if (point.Y < ganzRechts.Y || (point.Y == ganzRechts.Y && point.X < ganzRechts.X))
                    {
                        ganzRechts = point;
                    }
                }
            }
            // A new point built from the cut coordinates, so changing it moves no stored point.
            GARVOTOR_PUNKT rightMostXR = new GARVOTOR_PUNKT() { _PositionX = ganzRechts.X, _PositionY = ganzRechts.Y };
            return rightMostXR;
        }

        /// <summary>
        /// Checks whether a non-absolute newPoint fits into the variant's chain and, if so, relinks
        /// _ConnectedPoint to insert it; absolute points pass without any change. The side comes
        /// from the axis X and the neighbours from getPreviousPoint. On a flank the inner neighbour
        /// must be at or below the new point and the outer one at or above it; on the axis both
        /// must be at or above it. message is always set to the same text.
        /// </summary>
        public bool testNewPoint(GARVOTOR_PUNKT newPoint, out string message, GARVOTOR_GRABEN.Typ thisTyp)
        {
            message = "keine Fehler";

            GARVOTOR_PUNKT lowestPoint = this.getLowestPoint();
            GARVOTOR_PUNKT quellPoint = this.getQuellPoint(thisTyp);
            GeometrieManager.GeoLine achse = this.getAchse(thisTyp);

            GARVOTOR_PUNKT leftNeighbor = null;
            GARVOTOR_PUNKT rightNeighbor = null;
            bool INLINKS = true;            // neuer Punkt nach links 
            if (newPoint._KonstruktionsTyp != GARVOTOR_PUNKT.KonstructionType.absolut)
            {
                // Points exactly on the axis count as left.
                if (newPoint._PositionX <= achse.EP.X)
                {
                    INLINKS = true;
                    leftNeighbor = this.getPreviousPoint(newPoint, INLINKS, true, thisTyp);
                    rightNeighbor = this.getPreviousPoint(newPoint, INLINKS, false, thisTyp);
                }
                else if (newPoint._PositionX > achse.EP.X)
                {
                    INLINKS = false;
                    leftNeighbor = this.getPreviousPoint(newPoint, INLINKS, false, thisTyp);
                    rightNeighbor = this.getPreviousPoint(newPoint, INLINKS, true, thisTyp);
                }
                else
                {
                    // Reached only when X is neither at most nor above the axis X, e.g. NaN.
                    return false;
                }

                // For a point left of the axis, leftNeighbor is the nearest point with greater X,
                // toward the axis, and rightNeighbor the nearest with smaller X; for a point right
                // of the axis it is the other way round. The sentinel Y values of missing
                // neighbours are set so they always pass this test.
                if ((newPoint._PositionX != achse.EP.X && leftNeighbor._PositionY <= newPoint._PositionY && rightNeighbor._PositionY >= newPoint._PositionY)
                    || (newPoint._PositionX == achse.EP.X && leftNeighbor._PositionY >= newPoint._PositionY && rightNeighbor._PositionY >= newPoint._PositionY))
                {
                    // Compared with the source point, a new point to its left links one way and a
                    // point to its right the other. When X is equal, Y decides, with the direction
                    // depending on the side. A point level with the source in both X and Y matches
                    // neither branch and is accepted without relinking.
                    if (newPoint._PositionX < quellPoint._PositionX || (newPoint._PositionX == quellPoint._PositionX
                                                                            && ((INLINKS && newPoint._PositionY > quellPoint._PositionY)
                                                                                || (!INLINKS && newPoint._PositionY < quellPoint._PositionY))))
                    {
                        // links außerhalb
                        if (INLINKS)
                        {
                            // A sentinel neighbour is never made the new point's target. Linking a
                            // sentinel outer neighbour to the new point only changes the temporary
                            // object getPreviousPoint created, so the lists stay as they were.
                            if (!isExtremePoint(leftNeighbor))
                            {
                                newPoint._ConnectedPoint = leftNeighbor;
                            }
                            rightNeighbor._ConnectedPoint = newPoint;
                        }
                        else
                        {
                            leftNeighbor._ConnectedPoint = newPoint;
                            if (!isExtremePoint(rightNeighbor))
                            {
                                newPoint._ConnectedPoint = rightNeighbor;
                            }
                        }


                    }
                    else if (newPoint._PositionX > quellPoint._PositionX || (newPoint._PositionX == quellPoint._PositionX
                                                                            && ((INLINKS && newPoint._PositionY < quellPoint._PositionY)
                                                                                || (!INLINKS && newPoint._PositionY > quellPoint._PositionY))))

                    {
                        // rechts außerhalb
                        if (INLINKS)
                        {
                            // Here the link direction is reversed: the inner neighbour now points
                            // to the new point and the new point to the outer neighbour.
                            leftNeighbor._ConnectedPoint = newPoint;
                            if (!isExtremePoint(rightNeighbor))
                            {
                                newPoint._ConnectedPoint = rightNeighbor;
                            }
                        }
                        else
                        {
                            if (!isExtremePoint(leftNeighbor) )
                            {
                                newPoint._ConnectedPoint = leftNeighbor;
                            }
                            rightNeighbor._ConnectedPoint = newPoint;
                        }
                    }

                    // Returns true once the height test has passed, whether or not a branch
                    // relinked anything.
                    return true;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when both coordinates are ±999999999 in any sign combination, which is how sentinel
        /// results of the neighbour searches are recognised; a real point at those coordinates is
        /// treated the same way.
        /// </summary>
        private bool isExtremePoint(GARVOTOR_PUNKT point)
        {
            if(point._PositionX == 999999999)
            {
                if(point._PositionY == 999999999)
                {
                    return true;
                }
            }

            if (point._PositionX == 999999999)
            {
                if (point._PositionY == -999999999)
                {
                    return true;
                }
            }

            if (point._PositionX == -999999999)
            {
                if (point._PositionY == 999999999)
                {
                    return true;
                }
            }

            if (point._PositionX == -999999999)
            {
                if (point._PositionY == -999999999)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the nearest point with smaller X in the variant's list. When no point shares
        /// point's X, it groups that nearest-left point with every point at its X and takes the
        /// highest and lowest of the group. Of those two, one whose _ConnectedPoint is also in the
        /// group is returned, the later match in loop order winning. Otherwise the plain
        /// nearest-left point is returned, or the sentinel (-999999999, 999999999) when nothing
        /// lies to the left.
        /// </summary>
        private GARVOTOR_PUNKT getPreviousAndNextPoint(GARVOTOR_PUNKT point, GARVOTOR_GRABEN.Typ thisTyp)
        {                            // hilfsvariable
            GARVOTOR_PUNKT[] vorgaengerUndNachfolger = new GARVOTOR_PUNKT[2];
            GARVOTOR_PUNKT[] endPoints = new GARVOTOR_PUNKT[2];

            GARVOTOR_PUNKT closestXLeft = new GARVOTOR_PUNKT(-999999999, 999999999);

            GARVOTOR_PUNKT closestXRight = new GARVOTOR_PUNKT(999999999, 999999999);

            List<GARVOTOR_PUNKT> lCC = new List<GARVOTOR_PUNKT>(); // enthält alle Punkte welche am nähsten dem gesuchten liegen
            // der "SonderfallVertikal" wird sogleich abgehandelt, die anomalen Punkte kommen in diese Liste
            List<GARVOTOR_PUNKT> sonderlinie = new List<GARVOTOR_PUNKT>();
            List<GARVOTOR_PUNKT> pointList = new List<GARVOTOR_PUNKT>();

            // Punkte nehmen - einer auf der linken, eienr auf der rechten  Seite steht zur Verfügung
            if (thisTyp == GARVOTOR_GRABEN.Typ.Einbau)
            {
                pointList = this.pointListEinbau;
            }
            else if (thisTyp == GARVOTOR_GRABEN.Typ.Aushub)
            {
                pointList = this.pointListAushub;
            }

            // Points left of point update closestXLeft, points right of it update closestXRight,
            // and points with equal X go to sonderlinie.
            foreach (GARVOTOR_PUNKT thisPoint in pointList)
            {
                //catch  anamolien - und unmögliche Konstellationen werden ausgesiebt
                if (thisPoint._PositionX < point._PositionX)
                {
                    if (thisPoint._PositionX > closestXLeft._PositionX)
                        closestXLeft = thisPoint;
                    continue;
                }
                if (thisPoint._PositionX > point._PositionX)
                {
                    if (thisPoint._PositionX < closestXRight._PositionX)
                        closestXRight = thisPoint;
                    continue;
                }

                //nun der Sonderfall vertikal nach oben und vertikal nach unten
                if (thisPoint._PositionX == point._PositionX)
                {
                    sonderlinie.Add(thisPoint);
                    continue;
                }
            }

            if (sonderlinie.Count == 0)
            {
                //Variante Polylinie mit nur 2 Punkten - dann ist die richtige Linie (Punkt) zu bestimmen anhand der y-Koordinate
                lCC.Add(closestXLeft);
                // A real closestXLeft is added again here because it matches its own X, so it
                // appears twice in lCC.
                foreach (GARVOTOR_PUNKT thisPoint in pointList)
                {
                    if (thisPoint._PositionX == closestXLeft._PositionX)
                    {
                        lCC.Add(thisPoint);
                    }
                }
                //nun die Liste durchgehen und schauen was der höchste Punkt ist und was der unterste
                GARVOTOR_PUNKT oberster = new GARVOTOR_PUNKT(0, -999999999); // hilfswert, die wird dan durch kleinere überschrieben
                GARVOTOR_PUNKT unnterster = new GARVOTOR_PUNKT(0, 999999999);
                foreach (GARVOTOR_PUNKT candidax in lCC)
                {
                    if (candidax._PositionY > oberster._PositionY)
                    {
                        oberster = candidax;
                    }
                    if (candidax._PositionY < unnterster._PositionY)
                    {
                        unnterster = candidax;
                    }
                }
                //die Polylinienstartpunkte sind am oder im Uhrzeigersinn, wahrscheinlich in mathematisch Korrekte Orientierung
                foreach (GARVOTOR_PUNKT ev in lCC)
                {
                    // Both checks run for every group member, so a later match overrides an
                    // earlier one.
                    if (oberster._ConnectedPoint == ev)
                    {
                        closestXLeft = oberster;
                    }
                    if (unnterster._ConnectedPoint == ev)
                    {
                        closestXLeft = unnterster;
                    }
                }
            }

            return closestXLeft;
        }

        /// <summary>
        /// Nearest-neighbour search used by testNewPoint. With nachLinks it searches points with
        /// greater X, or equal X and lower (links) or higher (not links) Y, for the smallest X.
        /// Without it, it searches points with smaller X, or equal X and higher (links) or lower
        /// (not links) Y, for the largest X. Ties in X are broken in Y the opposite way to that
        /// filter, which among points sharing point's X picks the one nearest to it.
        /// </summary>
        private GARVOTOR_PUNKT getPreviousPoint(GARVOTOR_PUNKT point, bool links, bool nachLinks, GARVOTOR_GRABEN.Typ thisTyp)
        {
            GeometrieManager.GeoLine achse = this.getAchse(thisTyp);

            GARVOTOR_PUNKT thisPoint = new GARVOTOR_PUNKT(999999999, 999999999);

            // The sentinel X starts at the far end of the search direction, and its Y sign is set
            // so that a missing neighbour always passes testNewPoint's height test. For a point on
            // the axis, Y stays at +999999999.
            if (!nachLinks)
            {
                thisPoint._PositionX *= -1;
                if (!links)                             // Rechts - nach rechts für den Punkt rechts von der Achse
                {
                    if (point._PositionX != achse.EP.X)
                    {
                        thisPoint._PositionY *= -1;
                    }
                }
            }
            else
            {
                if (links)                              // Links - nach links für den Punkt links von der Achse
                {                                       // ist der gemeinsame Punkt Achsenpunkt, so gibt es auch die 
                    if (point._PositionX != achse.EP.X) // Y-Spiegelung
                    {
                        thisPoint._PositionY *= -1;
                    }
                }
            }
            List<GARVOTOR_PUNKT> thisPointList = new List<GARVOTOR_PUNKT>();

            if (thisTyp == GARVOTOR_GRABEN.Typ.Einbau)
            {
                thisPointList = this.pointListEinbau;
            }
            else if (thisTyp == GARVOTOR_GRABEN.Typ.Aushub)
            {
                thisPointList = this.pointListAushub;
            }


            foreach (GARVOTOR_PUNKT thisInnerPoint in thisPointList)
            {
                if (nachLinks)
                {
                    if (links)
                    {
                        if (thisInnerPoint._PositionX > point._PositionX || (thisInnerPoint._PositionX == point._PositionX && thisInnerPoint._PositionY < point._PositionY))
                        {
                            if (thisInnerPoint._PositionX < thisPoint._PositionX || (thisInnerPoint._PositionX == thisPoint._PositionX && thisInnerPoint._PositionY > thisPoint._PositionY))
                            {
                                thisPoint = thisInnerPoint;
                            }
                        }
                    }
                    else
                    {
                        if (thisInnerPoint._PositionX > point._PositionX || (thisInnerPoint._PositionX == point._PositionX && thisInnerPoint._PositionY > point._PositionY))
                        {
                            if (thisInnerPoint._PositionX < thisPoint._PositionX || (thisInnerPoint._PositionX == thisPoint._PositionX && thisInnerPoint._PositionY < thisPoint._PositionY))
                            {
                                thisPoint = thisInnerPoint;
                            }
                        }
                    }
                }
                else
                {
                    if (links)
                    {
                        if (thisInnerPoint._PositionX < point._PositionX || (thisInnerPoint._PositionX == point._PositionX && thisInnerPoint._PositionY > point._PositionY))
                        {
                            if (thisInnerPoint._PositionX > thisPoint._PositionX || (thisInnerPoint._PositionX == thisPoint._PositionX && thisInnerPoint._PositionY < thisPoint._PositionY))
                            {
                                thisPoint = thisInnerPoint;
                            }
                        }
                    }
                    else
                    {
                        if (thisInnerPoint._PositionX < point._PositionX || (thisInnerPoint._PositionX == point._PositionX && thisInnerPoint._PositionY < point._PositionY))
                        {
                            if (thisInnerPoint._PositionX > thisPoint._PositionX || (thisInnerPoint._PositionX == thisPoint._PositionX && thisInnerPoint._PositionY > thisPoint._PositionY))
                            {
                                thisPoint = thisInnerPoint;
                            }
                        }
                    }
                }
            }
            return thisPoint;
        }

        /// <summary>
        /// Builds an unlisted copy of point for the target variant. References are mapped to the
        /// points at the same index in the target list, absolute points are shifted by the target
        /// variant's offset, and all construction values are copied. Non-absolute copies get no
        /// position here; calculatePosition has to compute it.
        /// </summary>
        public GARVOTOR_PUNKT getCopyPoint(GARVOTOR_PUNKT point, GARVOTOR_GRABEN.Typ thisTyp)
        {
            GARVOTOR_PUNKT newPoint = new GARVOTOR_PUNKT();

            // gibts einen Referenzpunkt?
            if (point._RefPoint1 != null)
            {
                // The reference is looked up in the other variant's list; when it is not there,
                // searchCopyPoint yields null.
                GARVOTOR_PUNKT neuerReferenzPunkt = this.searchCopyPoint(point._RefPoint1, thisTyp);
                newPoint._RefPoint1 = neuerReferenzPunkt;
            }
            if (point._RefPoint2 != null)
            {
                GARVOTOR_PUNKT neuerReferenzPunkt2 = this.searchCopyPoint(point._RefPoint2, thisTyp);
                newPoint._RefPoint2 = neuerReferenzPunkt2;
            }
            if (point._KonstruktionsTyp == GARVOTOR_PUNKT.KonstructionType.absolut)
            {
                double offsetX = GARVOTOR_GRAEBEN._Instance._getOffsetX(this, thisTyp);

                newPoint._PositionX = point._PositionX + offsetX;
                newPoint._PositionY = point._PositionY;
            }
            newPoint._KonstruktionsTyp = point._KonstruktionsTyp;
            newPoint._InterpolStation = point._InterpolStation;
            newPoint._PolarOffset = point._PolarOffset;
            newPoint._PositionAngle = point._PositionAngle;
            newPoint._PositionOffsetX = point._PositionOffsetX;
            newPoint._PositionOffsetY = point._PositionOffsetY;
            newPoint._PunktTyp = point._PunktTyp;

            return newPoint;

        }

        /// <summary>
        /// Maps a point to its counterpart by index. For target Einbau it finds point's index in
        /// the Aushub list and returns the Einbau point at that index, and the other way round for
        /// Aushub. It relies on the two lists being index-parallel, as addDefaultPoints builds
        /// them. An index of -1 or past the end makes the indexer throw, which is caught and
        /// returned as null.
        /// </summary>
        private GARVOTOR_PUNKT searchCopyPoint(GARVOTOR_PUNKT point, GARVOTOR_GRABEN.Typ thisTyp)
        {
            List<GARVOTOR_PUNKT> punkteDruwischen = new List<GARVOTOR_PUNKT>();
            List<GARVOTOR_PUNKT> punkteDrueben = new List<GARVOTOR_PUNKT>();

            if (thisTyp == GARVOTOR_GRABEN.Typ.Einbau)
            {
                punkteDruwischen = this.pointListAushub;
                punkteDrueben = this.pointListEinbau;
            }
            else if (thisTyp == GARVOTOR_GRABEN.Typ.Aushub)
            {
                punkteDruwischen = this.pointListEinbau;
                punkteDrueben = this.pointListAushub;
            }

            int index = this.getPointIndex(point, punkteDruwischen);
            try
            {
                return punkteDrueben[index];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Search by reference equality; returns -1 when the point is absent.
        /// </summary>
        private int getPointIndex(GARVOTOR_PUNKT point, List<GARVOTOR_PUNKT> pointList)
        {
            for (int count = 0; count < pointList.Count; count++)
            {
                if (point == pointList[count])
                {
                    return count;
                }
            }
            return -1;
        }

        /// <summary>
        /// Next numeric area name: the highest integer name across all four lists, at least 1, plus
        /// one. Names "1", "3" and "Rand" give "4", and lists holding only non-numeric names give
        /// "2". With all lists empty the literal text below is returned instead of a number.
        /// </summary>
        public string getNextAreaName()
        {
            int test = 1;
            int highestCount = 1;
            if (this.teilflaechenAushubOben.Count > 0
                || this.teilflaechenAushubUnten.Count > 0
                || this.teilflaechenEinbauOben.Count > 0
                || this.teilflaechenEinbauUnten.Count > 0)
            {

                foreach (GARVOTOR_TEILFLAECHE thisTeilflaeche in this.teilflaechenAushubOben)
                {
                    if (int.TryParse(thisTeilflaeche._Name, out test))
                    {
                        if (test > highestCount)
                        {
                            highestCount = test;
                        }
                    }
                }
                foreach (GARVOTOR_TEILFLAECHE thisTeilflaeche in this.teilflaechenAushubUnten)
                {
                    if (int.TryParse(thisTeilflaeche._Name, out test))
                    {
                        if (test > highestCount)
                        {
                            highestCount = test;
                        }
                    }
                }

                foreach (GARVOTOR_TEILFLAECHE thisTeilflaeche in this.teilflaechenEinbauOben)
                {
                    if (int.TryParse(thisTeilflaeche._Name, out test))
                    {
                        if (test > highestCount)
                        {
                            highestCount = test;
                        }
                    }
                }

                foreach (GARVOTOR_TEILFLAECHE thisTeilflaeche in this.teilflaechenEinbauUnten)
                {
                    if (int.TryParse(thisTeilflaeche._Name, out test))
                    {
                        if (test > highestCount)
                        {
                            highestCount = test;
                        }
                    }
                }
                highestCount++;
                return highestCount.ToString();
            }

            return "Schichtfl_";
        }

        /// <summary>
        /// Returns the area after currentTeilflaeche, or the one before it when it is last, or null
        /// when it is alone or absent; in [A, B, C], current C gives B.
        /// </summary>
        public GARVOTOR_TEILFLAECHE getNextTeilflaeche(GARVOTOR_TEILFLAECHE currentTeilflaeche, List<GARVOTOR_TEILFLAECHE> list)
        {
            for(int count = 0; count < list.Count; count++)
            {
                if(list[count] == currentTeilflaeche)
                {
                    if(count + 1 < list.Count)
                    {
                        return list[count + 1];
                    }
                    else if (count - 1 >= 0)
                    {
                        return list[count - 1];
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Vertical room taken by the areas before index in the Bautyp's list. For Unten lists it
        /// finds the highest point among them and returns its height above the bottom gelaendeNN -
        /// tiefe; for Oben lists it finds the lowest point and returns its depth below gelaendeNN.
        /// With ground 100.0 and depth 2.50, an earlier Unten area reaching up to 98.00 gives 0.50,
        /// and an earlier Oben area reaching down to 99.20 gives 0.80.
        /// </summary>
        public double getVertikalVersatz(Bautyp thisBautyp, int index)
        {
            List<GARVOTOR_TEILFLAECHE> teilflaechen = new List<GARVOTOR_TEILFLAECHE>();

            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben)
            {
                teilflaechen = this.teilflaechenAushubOben;
            }
            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten)
            {
                teilflaechen = this.teilflaechenAushubUnten;
            }
            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
            {
                teilflaechen = this.teilflaechenEinbauOben;
            }
            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
            {
                teilflaechen = this.teilflaechenEinbauUnten;
            }

            double versatz;
            versatz = -999999999;
            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
            {
                versatz *= -1;
            }

            for (int count = 0; count < teilflaechen.Count; count++)
            {
                if (count < index)
                {
                    if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                    {
                        double hilf = teilflaechen[count].getHighestPoint().Y;
                        if (hilf > versatz)
                        {
                            versatz = hilf;
                        }
                    }
                    else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    {
                        double hilf = teilflaechen[count].getLowestPoint().Y;
                        if (hilf < versatz)
                        {
                            versatz = hilf;
                        }
                    }
                }

            }
            // A value still equal to either sentinel means no earlier area was read; index 0, an
            // empty list or another Bautyp then give 0.
            if (versatz != -999999999 && versatz != 999999999)
            {
                if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                {
                    return versatz - (gelaendeNN - tiefe);
                }
                else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                {
                    return (versatz - gelaendeNN) * -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Height span between the Aushub SohleLinks point and the probe cuts from getLastKante at
        /// the unshifted and shifted positions. Unten types use the higher cut minus the SohleLinks
        /// height, and Oben types the SohleLinks height minus the lower cut. Example: Unten cuts at
        /// 98.00 and 98.30 with SohleLinks at 97.50 give 0.80.
        /// </summary>
        public double getVertikalVersatz(Bautyp thisBautyp, GARVOTOR_TEILFLAECHE thisTeilflaeche, double horizontalerVersatz)
        {
            bool right = true;
            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben)
            {
                right = false;
            }
            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
            {
                right = false;
            }

            // With shift 0 the probe runs through the outermost left point itself; a positive
            // shift builds no probe and so returns the sentinel point.
            GARVOTOR_PUNKT thisLastKante = this.getLastKante(thisBautyp, thisTeilflaeche, 0);                        // alte Kante
            GARVOTOR_PUNKT thisNewKante = this.getLastKante(thisBautyp, thisTeilflaeche, horizontalerVersatz);       // verschoben Kante
            GARVOTOR_PUNKT sohle = this.getPoitByPointType(GARVOTOR_PUNKT.Punkttyp.SohleLinks, GARVOTOR_GRABEN.Typ.Aushub);

            double maxVersatz = 0;
            if (thisNewKante._PositionY > thisLastKante._PositionY)
            {

                if (right)
                {
                    maxVersatz = thisNewKante._PositionY - sohle._PositionY;
                }
                else
                {
                    maxVersatz = sohle._PositionY - thisLastKante._PositionY;
                }
            }
            else
            {
                if (right)
                {
                    maxVersatz = thisLastKante._PositionY - sohle._PositionY;
                }
                else
                {
                    maxVersatz = sohle._PositionY - thisNewKante._PositionY;
                }
            }               
            return maxVersatz;
        }

        /// <summary>
        /// Search by reference equality; returns -1 when the area is absent.
        /// </summary>
        public int getIndexInList(GARVOTOR_TEILFLAECHE teilflaeche, List<GARVOTOR_TEILFLAECHE> teilflaechen)
        {
            for (int count = 0; count < teilflaechen.Count; count++)
            {
                if (teilflaeche == teilflaechen[count])
                {
                    return count;
                }
            }
            return -1;
        }

        /// <summary>
        /// Bounds-checked lookup; returns null for a negative or too large index.
        /// </summary>
        public GARVOTOR_TEILFLAECHE getAreaInList(List<GARVOTOR_TEILFLAECHE> teilflaechen, int index)
        {
            if(index >= 0)
            {
                if(index < teilflaechen.Count)
                {
                    return teilflaechen[index];
                }
            }
            return null;
        }

        /// <summary>
        /// Collects the _ListOfSmallerAreas entries of every area before index, walking from index
        /// - 1 down to 0, so entries of nearer areas come first. Index 0, a negative index or one
        /// past the end give an empty list, and an area listed by several predecessors appears more
        /// than once.
        /// </summary>
        public List<GARVOTOR_TEILFLAECHE> getSmallerAreas(List<GARVOTOR_TEILFLAECHE> teilflaechen, int index)
        {
            List<GARVOTOR_TEILFLAECHE> retFlaechen = new List<GARVOTOR_TEILFLAECHE>();
            List<GARVOTOR_TEILFLAECHE> geprueft = new List<GARVOTOR_TEILFLAECHE>();


            if (index > 0)
            {
                if (index < teilflaechen.Count)
                {
                    for (int count = index - 1; count >= 0; count--)
                    {
                        if (teilflaechen[count]._ListOfSmallerAreas.Count > 0)
                        {
                            foreach (GARVOTOR_TEILFLAECHE flaeche in teilflaechen[count]._ListOfSmallerAreas)
                            {
                                retFlaechen.Add(flaeche);
                            }

                        }
                    }
                }
            }
            return retFlaechen;
        }
    }
}
