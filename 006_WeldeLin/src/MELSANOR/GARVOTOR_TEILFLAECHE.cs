/*
 * Models one sub-area of a trench cross-section as an ordered list of GARVOTOR_PUNKT objects,
 * turns that list into outline polylines, draws it, and builds quantity lines for it. Drawing runs
 * through drawMe, calculateProcess, addDefaultPoints, calcPoints and calcAussenlinie.
 * addDefaultPoints looks up the owning trench by grabenID in GARVOTOR_GRAEBEN._Instance and, for
 * rectangle areas, lets fillEmptySpace and getFillPointsAussen insert points so the area adjoins
 * the areas listed before it. The "Oben" build types mirror the geometry by flipping signs of
 * thicknesses, offsets and search start values. calcDA11 fills mengenDefList, and rechneFlaeche
 * reads its first entry, so calcDA11 has to run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using talneRa;
using GeometrieManager;
using callator;
using brisaVia;

namespace MELSANOR
{
    /// <summary>
    /// Eine Aushubfläche, die jeweils die gleiche Breite besitzt
    /// </summary>
    public class GARVOTOR_TEILFLAECHE : lorlaZa.garvotor_interface_drawable
    {
        #region Klassenattribute

        /// <summary>
        /// Outline built from pointList by calcAussenlinie, which clears it and refills it in
        /// place. It therefore shows the point positions from the last call, not the current ones.
        /// </summary>
        private GeoObjectPolyline umring = new GeoObjectPolyline();
        /// <summary>
        /// Stays null until calcAussenlinie first runs. Each run assigns a fresh polyline, so a
        /// reference taken earlier keeps the old outline.
        /// </summary>
        private GeoObjectPolyline secondUmring;
        /// <summary>
        /// Order matters: calcAussenlinie connects the points in list order, and createCopyNewWidth
        /// reads the first four entries by index. addDefaultPoints rebuilds this list for rectangle
        /// areas.
        /// </summary>
        private List<GARVOTOR_PUNKT> pointList = new List<GARVOTOR_PUNKT>();

        private string name = "";
        /// <summary>
        /// Key for GARVOTOR_GRAEBEN._Instance.getGrabenByGuiD; addDefaultPoints needs it to resolve
        /// to a trench before it touches the trench's lists.
        /// </summary>
        private string grabenID = "";
        /// <summary>
        /// Only rechteck makes addDefaultPoints build points, and calcDA11 writes a real volume
        /// formula only for rechteck; frei gets the formula "0".
        /// </summary>
        private Flaechentyp typ;
        private garvotor_mengenTypen mengentyp;

        private bool isVisible = true;
        private Color farbe = Color.LightGray;
        /// <summary>
        /// Mirror of farbe kept for _ArgbFarbe; its getter rewrites this field from farbe on every
        /// read.
        /// </summary>
        private int argbFarbe = Color.LightGray.ToArgb();
        /// <summary>
        /// Signed in addDefaultPoints (negated for Oben types), used as the search distance in
        /// calcAussenlinie and averaged with secondDicke in calcDA11.
        /// </summary>
        private double dicke;
        private double secondDicke;            //Für den Fall, dass sich die Fläche nach unten verjüngt, wird die Dicke in den Ecken differenzieren
        /// <summary>
        /// Added to every Y value of secondUmring in calcAussenlinie.
        /// </summary>
        private double offsetHeight;
        /// <summary>
        /// Zero selects the free-width branch in addDefaultPoints, which takes the edges from the
        /// trench outline. Any other value gives a fixed-width rectangle centred on the X of the
        /// axis end point.
        /// </summary>
        private double breite;
        
        /// <summary>
        /// When greater than zero, calcDA11 uses it instead of breite in the volume formula.
        /// Example: breite 1.2 and BreiteProzentual 0.8 give a formula built with 0.8.
        /// </summary>
        private double breiteAbrechnung;
        /// <summary>
        /// Cleared and refilled by fillEmptySpace with the earlier areas that the outline walks
        /// around between the lowest adjoining area and this one.
        /// </summary>
        private List<GARVOTOR_TEILFLAECHE> listOfSmallerAreas = new List<GARVOTOR_TEILFLAECHE>();

        /// <summary>
        /// Cleared at the start of calcDA11. The volume line, if any, is entry 0, and rechneFlaeche
        /// evaluates only that entry.
        /// </summary>
        private List<Datenart11> mengenDefList = new List<Datenart11>();
        /// <summary>
        /// Its result is subtracted in rechneFlaeche. Only the full constructor presets its
        /// formula.
        /// </summary>
        private Datenart11 abzugsFlaeche = new Datenart11();
        /// <summary>
        /// calcDA11 reads only the first entry; a null or missing entry means no volume line is
        /// built.
        /// </summary>
        public List<lvPosition> volumePosList = new List<lvPosition>();
        /// <summary>
        /// calcDA11 builds one area line per entry, each based on breite.
        /// </summary>
        public List<lvPosition> upperAreaPosList = new List<lvPosition>();
        public List<lvPosition> lowerAreaPosList = new List<lvPosition>();
        private bool isAFB = false;
        /// <summary>
        /// Passed into every da11SupplyPit built by calcDA11; createCopyNewWidth sets it on the
        /// copy.
        /// </summary>
        public Guid myPipeID = Guid.Empty;
        /// <summary>
        /// Set in addDefaultPoints from the trench for this area's list index; it moves the base
        /// edge away from the trench's lowest point (Unten) or highest point (Oben).
        /// </summary>
        private double vertikalerVersatz;
        /// <summary>
        /// Only read and written through _Volumen; nothing in this class computes it.
        /// </summary>
        double volumen = 0;
        #endregion

        /// <summary>
        /// Verschiedene Arten von Teilflächen
        /// </summary>
        public enum Flaechentyp
        {
            rechteck = 0, /**< Teilfläche mit festgelegter Breite  */
            frei = 1,     /**< Frei bestimmbare Flächenbreite, welche im Zuge des Planvorgangs von der Programmlogik angepasst wird */
        };

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public GARVOTOR_TEILFLAECHE() { }

        /// <summary>
        /// Eine komplette Teilfläche mit allen relevanten Daten kann erstellt werden
        /// </summary>
        /// <param name="thisName">Name der Fläche</param>
        /// <param name="thisGrabenID">GuiD des Grabens, zu dem die Fläche gehört</param>
        /// <param name="flaechenTyp">Typ der Fläche</param> 
        /// <param name="color">Flächenfarbe</param>
        public GARVOTOR_TEILFLAECHE(string thisName, string thisGrabenID, Flaechentyp flaechenTyp, Color color)
        {
            // The other fields keep their initialisers, so pointList starts empty and the area is
            // visible.
            name = thisName;
            grabenID = thisGrabenID;
            farbe = color;
            typ = flaechenTyp;
            // Starts the deduction formula at "0" so rechneFlaeche has a formula to evaluate
            // before any deduction is set.
            abzugsFlaeche.formula = "0";
        }

        #endregion
        #region Attribute + wichtige Verwendungen
        #region Identifikation

        /// <summary>
        /// Name der Fläche
        /// </summary>
        [DisplayName("Name")]
        [Category("Identifikation")]
        [Description("Flächenname")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string _Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Guid des Grabens, zu dem die Teilfläche gerechnet wird
        /// </summary>
        [DisplayName("Graben-ID")]
        [Category("Identifikation")]
        [Description("GuiD des Grabens")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string _GrabenID
        {
            get { return grabenID; }
            set { grabenID = value; }
        }
        /// <summary>
        /// Typ der Teilfläche
        /// </summary>
        [DisplayName("Flächentyp")]
        [Category("Identifikation")]
        [Description("Flächentyp")]
        [ReadOnly(true)]
        [Browsable(true)]
        public Flaechentyp _Typ
        {
            get { return typ; }
            set { typ = value; }
        }
        /// <summary>
        /// Mengentyp der Teilfläche
        /// </summary>
        [DisplayName("Mengentyp")]
        [Category("Identifikation")]
        [Description("Kanal - Mengentyp")]
        [ReadOnly(false)]
        [Browsable(true)]
        public garvotor_mengenTypen _Mengentyp
        {
            get { return mengentyp; }
            set { mengentyp = value; }
        }
        #endregion
        #region Objektdaten
        /// <summary>
        /// Außenkontur der Fläche in einer Polylinie. Die Polylinie wird aus der Punktliste abgeleitet
        /// </summary>
        [DisplayName("Anfangsumring")]
        [Category("Objektdaten")]
        [Description("Umring der ersten Station als Polylinie")]
        [ReadOnly(true)]
        [Browsable(false)]
        public GeoObjectPolyline _Umring
        {
            // The setter swaps the object, but the next calcAussenlinie clears and refills
            // whichever polyline is set.
            get { return umring; }
            set { umring = value;}
        }

        /// <summary>
        /// Same X values as umring, with heights adjusted in calcAussenlinie; null before the first
        /// outline calculation.
        /// </summary>
        [DisplayName("Endumring")]
        [Category("Objektdaten")]
        [Description("Umring der letzten Station als Polylinie")]
        [ReadOnly(true)]
        [Browsable(false)]
        public GeoObjectPolyline _SecondUmring
        {
            get { return secondUmring; }
            set { secondUmring = value; }
        }

        /// <summary>
        /// Liste der Punkte der Fläche. 
        /// Daraus resultiert die Außenkontur der Fläche
        /// </summary>
        [DisplayName("Punktliste")]
        [Category("Objektdaten")]
        [Description("Punkte des Umrings")]
        [ReadOnly(true)]
        [Browsable(false)]
        public List<GARVOTOR_PUNKT> _PointList
        {
            // Replacing the list also changes what _InsertPoint, the outline and the point
            // searches work on.
            get { return pointList; }
            set { pointList = value; }
        }

        /// <summary>
        /// Der Einfügepunkt ist der erste Punkt der Liste aus der später wieder der Umring der Fläche berechnet wird
        /// </summary>
        [DisplayName("Einfügepunkt")]
        [Category("Objektdaten")]
        [Description("Einfügepunkt")]
        [ReadOnly(true)]
        [Browsable(false)]
        public GARVOTOR_PUNKT _InsertPoint
        {
            // Indexes the list directly, so reading or writing with an empty pointList throws
            // ArgumentOutOfRangeException.
            get { return this.pointList[0]; }
            set { this.pointList[0] = value; }
        }
        /// <summary>
        /// Plain storage; the value comes from outside this class.
        /// </summary>
        [DisplayName("Volumen")]
        [Category("Objektdaten")]
        [Description("Volumen aus der Fläche extrudiert")]
        [ReadOnly(true)]
        [Browsable(false)]
        public double _Volumen
        {
            get { return volumen; }
            set { volumen = value; }
        }
        #endregion
        #region Konstruktionsdaten
        /// <summary>
        /// Farbe der Fläche
        /// </summary>
        [DisplayName("Flächenfarbe")]
        [Category("Objektdaten")]
        [Description("Flächenfarbe")]
        [ReadOnly(false)]
        [Browsable(true)]
        public Color _Farbe
        {
            get { return farbe; }
            set { farbe = value; }
        }
        /// <summary>
        /// Argb-Wert der Fläche
        /// </summary>
        [DisplayName("ARGB-Flächenfarbe")]
        [Category("Objektdaten")]
        [Description("Flächenfarbe als ARGB-Wert")]
        [ReadOnly(true)]
        [Browsable(false)]
        public int _ArgbFarbe
        {
            get 
            {
                // Recomputed from farbe on each read, so the int always matches the current
                // colour. Example: after _Farbe is set to red, this returns red's ARGB value.
                this.argbFarbe = farbe.ToArgb();
                return argbFarbe; 
            }
            set 
            { 
                argbFarbe = value;
                // Setting the int also replaces farbe, so both forms stay in step.
                this.farbe = Color.FromArgb(argbFarbe);
            }
        }
        /// <summary>
        /// Flächendicke bzw. Höhe der Fläche
        /// </summary>
        [DisplayName("Flächendicke")]
        [Category("Objektdaten")]
        [Description("Dicke bzw. Höhe der Fläche")]
        [ReadOnly(true)]
        [Browsable(true)]
        public double _Dicke
        {
            // Sign and meaning depend on the build type only inside addDefaultPoints, which works
            // on a local copy of it.
            get { return dicke; }
            set { dicke = value; }
        }
        /// <summary>
        /// Flächendicke der Seite die entgegengesetzt der Dicke liegt.
        /// Kann für den Fall verwendet werden, dass sich die Fläche nach unten verjüngt.
        /// Beschreibt dann so die Höhe der zweiten Fläche
        /// </summary>
        [DisplayName("sekundäre Flächendicke")]
        [Category("Objektdaten")]
        [Description("Dicke bzw. Höhe der zweiten Fläche")]
        [ReadOnly(true)]
        [Browsable(true)]
        public double _SecondDicke
        {
            // Used in calcAussenlinie as the height above the opposite point, and averaged with
            // dicke in calcDA11.
            get { return secondDicke; }
            set { secondDicke = value; }
        }
        /// <summary>
        /// Verschiebung der zweiten Flächenhöhe
        /// </summary>
        [DisplayName("Höhenoffset")]
        [Category("Objektdaten")]
        [Description("Höheverschiebung der zweiten Fläche")]
        [ReadOnly(true)]
        [Browsable(false)]
        public double _OffsetHeight
        {
            // Vertical shift applied to every point of secondUmring.
            get { return offsetHeight; }
            set { offsetHeight = value; }
        }

        /// <summary>
        /// Breite der Fläche
        /// </summary>
        [DisplayName("Flächenbreite")]
        [Category("Objektdaten")]
        [Description("Breite der Fläche")]
        [ReadOnly(true)]
        [Browsable(true)]
        public double _Breite
        {
            // createCopyNewWidth sets it to the total width of the width pair, and calcDA11 also
            // uses it for every upper-area line.
            get { return breite; }
            set { breite = value; }
        }
        /// <summary>
        /// Exposed name for breiteAbrechnung; it takes priority over breite only in the volume line
        /// of calcDA11.
        /// </summary>
        [Browsable(false)]
        public double BreiteProzentual
        {
            get { return breiteAbrechnung; }
            set { breiteAbrechnung = value; }
        }
        #endregion
        #region Anzuführende Flächen
        /// <summary>
        /// Abzugsfläche zur Mengenermittlung
        /// </summary>
        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public Datenart11 _AbzugsFlaeche
        {
            get { return abzugsFlaeche; }
            set { abzugsFlaeche = value; }
        }
        /// <summary>
        /// Liste aller Mengendefintionen
        /// </summary>
        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public List<Datenart11> _MengenDef
        {
            get { return mengenDefList; }
            set { mengenDefList = value; }
        }
        /// <summary>
        /// Angabe, ob Fläche sichtbar ist
        /// </summary>
        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool _IsVisible
        {
            // When false, drawMe skips everything, including the point recalculation.
            get { return isVisible; }
            set { isVisible = value; }
        }
        /// <summary>
        /// Kleinere Fläche, die schon abgezogen wurden
        /// </summary>
        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public List<GARVOTOR_TEILFLAECHE> _ListOfSmallerAreas
        {
            // Replaced contents come back each time fillEmptySpace runs, because it clears the
            // list first.
            get { return listOfSmallerAreas; }
            set { listOfSmallerAreas = value; }
        }
        #endregion
        #region Objektdaten
        /// <summary>
        /// Flag, das die Fläche als AfB kennzeichnet
        /// </summary>
        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool IsAFB
        {
            get { return isAFB; }
            set { isAFB = value; }
        }
        #endregion

        #region Wichtige Funktionen

        /// <summary>
        /// Erstellt eine Kopie einer Fläche mir einer neuen Breite
        /// </summary>
        /// <param name="wP">neue Breite</param>
        /// <param name="addName">Text, der dem Namen der alten Fläche hinzugefügt wird um zu kennzeichnen welche Aktion mit der alten Fläche gemacht wurde</param>
        /// <returns>neue Fläche mit der neuen Breite</returns>
        public GARVOTOR_TEILFLAECHE createCopyNewWidth(widthPair wP, string addName, Guid pipeID, double offsetX)
        {
            // Starts from a default instance, so typ is rechteck (enum value 0), grabenID is
            // empty, and quantity lists, deduction and breiteAbrechnung are not carried over.
            GARVOTOR_TEILFLAECHE fl = new GARVOTOR_TEILFLAECHE();
            fl.dicke = this.dicke;
            fl.secondDicke = this.secondDicke;
            fl.offsetHeight = this.offsetHeight;
            // The new width is the pair's total, while the corner X values below come from its
            // separate left and right parts.
            fl.breite = wP.TotalWidth;
            fl.farbe = this.farbe;
            // The suffix "_content" plus addName marks the copy; the source area keeps its name.
            fl.name = this.name + "_content" + addName;
            fl.myPipeID = pipeID;
            // The same position entries are appended to the copy's lists, keeping their order, so
            // calcDA11 on the copy finds the same first volume position.
            foreach (lvPosition pos in volumePosList)
                fl.volumePosList.Add(pos);
            foreach (lvPosition pos in upperAreaPosList)
                fl.upperAreaPosList.Add(pos);
            foreach (lvPosition pos in lowerAreaPosList)
                fl.lowerAreaPosList.Add(pos);

            // Needs at least four points and rewrites only the X of the first four. Example:
            // leftWidth 0.6, rightWidth 0.8, offsetX 2 give X 1.4 for entries 0 and 3 and X 2.8
            // for entries 1 and 2.
            if (pointList.Count > 3)
            {
                fl.pointList.Add(pointList[0].createCopyNewX(wP.leftWidth * -1 + offsetX));
                fl.pointList.Add(pointList[1].createCopyNewX(wP.rightWidth  + offsetX));
                fl.pointList.Add(pointList[2].createCopyNewX(wP.rightWidth + offsetX));
                fl.pointList.Add(pointList[3].createCopyNewX(wP.leftWidth * -1 + offsetX));
            }
            // Builds the closed outline at once so the copy has an umring without being drawn;
            // with three or fewer source points it stays empty.
            fl.calcAussenlinie(true);
            return fl;
        }

        /// <summary>
        /// Setzt die Angaben zur AfB. und Urlageneinbau fest.
        /// </summary>
        /// <returns>Erfolgsflag</returns>
        public bool calcDA11(out string mssg, bool isCut)
        {
            mssg = "";
            // Clearing first stops repeated calls from piling up lines; after this, rechneFlaeche
            // sees only what this call adds.
            mengenDefList.Clear();
            da11SupplyPit mengenParent = null;
            // Mean of both thicknesses, e.g. dicke 0.5 and secondDicke 0.3 give 0.4, which is used
            // as the height in the volume formula.
            double thisDicke = (dicke + secondDicke) / 2;
            // A volume line needs a non-null first volume position; otherwise only the upper-area
            // lines below can make the call succeed.
            if (this.volumePosList.Count > 0)
                if (this.volumePosList[0] != null)
                {
                    // isCut and the pipe ID are handed to the quantity line; its formula is then
                    // set from width and mean thickness.
                    mengenParent = new da11SupplyPit(isCut, this.myPipeID);
                    if (this.typ == Flaechentyp.rechteck)
                    {
                        // The billing width wins only when positive; zero or negative falls back
                        // to the geometric breite.
                        if (this.breiteAbrechnung > 0)
                            mengenParent.CreateFormula91Values(0, this.breiteAbrechnung, this.name, thisDicke);
                        else
                            mengenParent.CreateFormula91Values(0, this.breite, this.name, thisDicke);
                    }
                    else mengenParent.formula = "0";
                    // The line is tied to the first volume position and gets the name as its
                    // description, and it is added before any weight line so it stays entry 0.
                    mengenParent.position = this.volumePosList[0];
                    mengenParent.flag = Datenart11.Kennzeichen.netAmount;
                    mengenParent.description = this._Name;
                    mengenDefList.Add(mengenParent);
                    // For positions billed in "t", a weight line follows directly after the volume
                    // line and the volume line's flag is changed there.
                    if (mengenParent.position.unit == "t")
                        addWeightCalculation(ref mengenParent);
                }
            // Each upper position gives a line built from breite with thickness 0, flagged as a
            // net amount; breiteAbrechnung is not used here.
            if (upperAreaPosList != null)
                foreach (lvPosition newPos in upperAreaPosList)
                {
                    mengenParent = new da11SupplyPit(isCut, this.myPipeID);
                    mengenParent.position = newPos;
                    mengenParent.CreateFormula91Values(0, this.breite, this._Name, 0);
                    mengenParent.flag = Datenart11.Kennzeichen.netAmount;
                    mengenDefList.Add(mengenParent);
                }
            // Fails with a message only when neither a volume line nor any upper-area line was
            // produced.
            if (mengenDefList.Count < 1)
            {
                mssg = "Keine Positionsliste für die Fläche " + this.name;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fügt einen Gewichtsnachweis anhand der gegeben Positionseigenschaften hinzu.
        /// Dabei wird das Gewicht unterhalb von dem Volumennachweis hinzugefügt
        /// </summary>
        /// <param name="mengenParent">Mengendefinition der Volumenposition, welche dann übernommen und abgeändert wird</param>
        private void addWeightCalculation(ref da11SupplyPit mengenParent)
        {
            // for every mengenedefintion of this position create a weight calculation.
            // the specific weight ist the factor, 
            // the mengendefinition of the position the divisor
            da11SupplyPit mengenWeight = (da11SupplyPit)mengenParent.createCopy();
            // Marks the copy as a follow-up line of the volume line it was copied from.
            mengenWeight.isSequelQuantity = true;
            // Specific weight of the position, formatted with three decimals for both text fields
            // below.
            String gewichtStr = talneRa.formatTool.formatedStr(mengenParent.position.specificWeight,3);
            // The volume line stops being a plain net amount and becomes the line that the weight
            // line multiplies.
            mengenParent.flag = Datenart11.Kennzeichen.multiplyLine;
            mengenWeight.commentText = "Gewicht d = " + gewichtStr + " t/m³";
            // The weight line carries no formula of its own; its shown value is the text built
            // below.
            mengenWeight.formula = "0";
            double thisResult = 0.0;
            // The volume result feeds the text. Example: 2.5 m³ and a specific weight of 1.8 give
            // a text of the form volume "m³ x" weight "t/m³".
            bool done = mengenParent.getResult(out thisResult);
            mengenWeight.strValue = talneRa.formatTool.formatedStr(thisResult, 3) +" m³ x " + gewichtStr + " t/m³";

            // Appended after the volume line, which calcDA11 has already added, so the weight line
            // directly follows it.
            mengenDefList.Add(mengenWeight);
        }

        #endregion
        #endregion

        /// <summary>
        /// Zeichnet das Objekt
        /// </summary>
        /// <param name="GL">Liste in die gezeichnet werden soll</param>
        /// <returns>Erfolgsflag</returns>
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            // Always draws as the lower excavation type, non-temporary and finished, and reports
            // success without checking the drawing result.
            this.drawMe(GL, GARVOTOR_GRABEN.Bautyp.AushubUnten, false, true);
            return true;
        }


        /// <summary>
        /// Zeichnet die Fläche in die Zeichenfläche
        /// </summary>
        /// <param name="GL">garvotor-Zeichenklasse</param>
        /// <param name="thisBautyp">Bautyp, wichtig für die Lage bestimmter Eckpunkte</param>
        /// <param name="isTemp">Flag, ob Fläche temporär gezeichnet wird</param>
        public void drawMe(lorlaZa.localDisplayList GL, 
            GARVOTOR_GRABEN.Bautyp thisBautyp, bool isTemp, bool finished)
        {
            // Invisible areas are neither recalculated nor drawn.
            if (this.isVisible)
            {
                // Line width comes from the trench collection singleton, so all areas share it.
                double thisLineWidth = GARVOTOR_GRAEBEN._Instance._getLinewidthLines;
			    // Opens a group owned by this area; StopGroup below must close it before the
			    // points are drawn.
			    lorlaZa.displayObjectGroup newGroup = GL.StartGroup(this);
                //um einen Border in die Polyline einzufügen
                if (finished)
                    GL.AddBorderFillModes(true, true);
                else
                    GL.AddBorderFillModes(true, false);


                // Temporary drawing uses a magenta border, otherwise black; the fill is always
                // farbe.
                if (isTemp == true)
                {
                    GL.AddColorDef(Color.Magenta, farbe);
                }
                else 
                {
                    GL.AddColorDef(Color.Black, farbe);
                }
                GL.AddLineWidth(thisLineWidth);

                // Points and outline are rebuilt on every draw, so the outline reflects the
                // trench's current data; finished also decides whether the outline is closed.
                calculateProcess(thisBautyp, finished);

                // The outline is converted to a border line by the Fachkonzept singleton and drawn
                // inside the group.
                bool erfolg = Fachkonzept._Instance.PolylineToBorderline(umring).drawObject(GL);
                GL.StopGroup();

                //Punkte der Fläche zeichnen
                
                if (finished)
                    foreach (GARVOTOR_PUNKT tempPunkt in pointList)
			            tempPunkt.drawMe(GL, false, false);
                else
                    foreach (GARVOTOR_PUNKT tempPunkt in pointList)
                        tempPunkt.drawMe(GL, false, true);
            }
        }

        /// <summary>
        /// Fasst die gesamten Funktionen, um die Punkte des Objekts zu ermitteln, zusammen.
        /// </summary>
        /// <param name="thisBautyp">Bautyp, wichtig für die Lage bestimmter Eckpunkte</param>
        public void calculateProcess(GARVOTOR_GRABEN.Bautyp thisBautyp, bool finished)
        {
            //Punktliste als absolut erfassen
            addDefaultPoints(thisBautyp);

            //Punkte des Aushubs/Einbaus auf Position berechnen
            calcPoints();

            //Umring berechnen
            calcAussenlinie(finished);
        }

        /// <summary>
        /// Routine um Punktliste anhand der zugrunde liegenden Daten zu erstellen
        /// </summary>
        /// <param name="thisBautyp">Bautyp, wichtig für die Lage bestimmter Eckpunkte</param>
        public void addDefaultPoints(GARVOTOR_GRABEN.Bautyp thisBautyp)
        {
            // The trench must exist for this ID; in the rectangle branch every step below
            // dereferences it.
            GARVOTOR_GRABEN myGraben = GARVOTOR_GRAEBEN._Instance.getGrabenByGuiD(this.grabenID);
            GeoObjectPolyline aussenlinie = new GeoObjectPolyline();
            // Aushub unless an Einbau case below switches it; this decides which outermost points
            // bound the cut lines.
            GARVOTOR_GRABEN.Typ extremITyp =  GARVOTOR_GRABEN.Typ.Aushub;
            GeoLine achse = new GeoLine();
            List<GARVOTOR_TEILFLAECHE> TeilflaechenList = new List<GARVOTOR_TEILFLAECHE>();

            // Only rechteck builds points; frei breaks out and leaves pointList as it is.
            switch (this.typ)
            {
                case Flaechentyp.rechteck:
                    {
                        int thisIndex = 0;
                        // Each build type picks its own area list, outer line and axis. If this
                        // area is not in the chosen list, the method returns before pointList is
                        // cleared, so the old points remain.
                        switch (thisBautyp)
                        {
                            case GARVOTOR_GRABEN.Bautyp.AushubOben:
                                {
                                    thisIndex = myGraben.getIndexInList(this, myGraben._TeilflaechenAushubOben);
                                    if (thisIndex < 0)
                                        return;
                                    // The vertical offset depends on this area's position in the
                                    // chosen list.
                                    this.vertikalerVersatz = myGraben.getVertikalVersatz(thisBautyp, thisIndex);
                                    aussenlinie = myGraben._AussenlinieAushub;
                                    achse = myGraben._AchseAushub;
                                    TeilflaechenList = myGraben._TeilflaechenAushubOben;
                                    break;
                                }
                            case GARVOTOR_GRABEN.Bautyp.AushubUnten:
                                {
                                    thisIndex = myGraben.getIndexInList(this, myGraben._TeilflaechenAushubUnten);
                                    if (thisIndex < 0)
                                        return;
                                    this.vertikalerVersatz = myGraben.getVertikalVersatz(thisBautyp, thisIndex);
                                    aussenlinie = myGraben._AussenlinieAushub;
                                    achse = myGraben._AchseAushub;
                                    TeilflaechenList = myGraben._TeilflaechenAushubUnten;
                                    break;
                                }
                            case GARVOTOR_GRABEN.Bautyp.EinbauOben:
                                {
                                    thisIndex = myGraben.getIndexInList(this, myGraben._TeilflaechenEinbauOben);
                                    if (thisIndex < 0)
                                        return;
                                    this.vertikalerVersatz = myGraben.getVertikalVersatz(thisBautyp, thisIndex);
                                    aussenlinie = myGraben._AussenlinieEinbau;
                                    extremITyp = GARVOTOR_GRABEN.Typ.Einbau;
                                    achse = myGraben._AchseEinbau;
                                    TeilflaechenList = myGraben._TeilflaechenEinbauOben;
                                    break;
                                }
                            case GARVOTOR_GRABEN.Bautyp.EinbauUnten:
                                {
                                    thisIndex = myGraben.getIndexInList(this, myGraben._TeilflaechenEinbauUnten);
                                    if (thisIndex < 0)
                                        return;
                                    this.vertikalerVersatz = myGraben.getVertikalVersatz(thisBautyp, thisIndex);
                                    aussenlinie = myGraben._AussenlinieEinbau;
                                    extremITyp = GARVOTOR_GRABEN.Typ.Einbau;
                                    achse = myGraben._AchseEinbau;
                                    TeilflaechenList = myGraben._TeilflaechenEinbauUnten;
                                    break;
                                }
                        }
                        // The trench's outermost left and right points of the chosen type give the
                        // horizontal extent for the helper lines and are passed on to
                        // fillEmptySpace.
                        GARVOTOR_PUNKT outermostLeftPoint = myGraben.getOutermostPoint(extremITyp, true);
                        GARVOTOR_PUNKT outermostRightPoint = myGraben.getOutermostPoint(extremITyp, false);
                        GARVOTOR_PUNKT aHighestPoint = myGraben.getHighestPoint();
                        GARVOTOR_PUNKT aLowestPoint = myGraben.getLowestPoint();
                        double thisDicke = this.dicke;
                        double thisVertVersatz = this.vertikalerVersatz;
                        GARVOTOR_PUNKT bezugsPoint = aLowestPoint;
                        // Oben types mirror the construction: thickness and offset are negated and
                        // the reference becomes the trench's highest point. Example: highest Y 10,
                        // offset 0.3, dicke 0.5 give a base edge at 9.7 and an opposite edge at
                        // 9.2; Unten with lowest Y 2 gives 2.3 and 2.8.
                        if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                        {
                            thisDicke *= -1d;
                            thisVertVersatz *= -1d;
                            bezugsPoint = aHighestPoint;
                        }

                        // Cleared only after the early returns, so a failed lookup keeps the
                        // previous points.
                        pointList.Clear();

                        // Die Logik für die Aufteilung wird bereits im Fachkonzept gemacht.
                        // Man ermittelt, ob ein Schnittpunkt zwischen der jeweiligen Außenlinie und der bereits definierten
                        // Aushubfläche existieren. ist das nicht der Fall, wird der Punkt verwendet, welcher sich angrenzend zum nahesten
                        // definierten Fläche befindet und dessen Mittelpunkt präziese auf der Achse liegt.
                        // Die Terminologie für Inner-/Outermostpoint folgt aus der Überlegung, dass man diese Funktion zuerst auf alle 
                        // bestehenden Flächen angewendet hat. Dadurch weiß man, wie weit dort gegangen wird. Der Innermost Point ist dabei 
                        // der Punkt, welcher als erstes im Vergleich zur Achse überschritten wird.
                        // InnermostPoints werden später in einer Routine dafür verwendet die Existenz von Flächen zu bestimmen, welche sich
                        // bei engen Kurven innerhalb einer bereits definierten Fläche befinden. 

                        //rechteckige Fläche
                        if (breite != 0.0)
                        {
                            #region Festgelegte Breite

                            //linker Punkt
                            GARVOTOR_PUNKT neuersPunkt0 = new GARVOTOR_PUNKT(achse.EP.X - (breite / 2), bezugsPoint._PositionY + thisVertVersatz);
                            // Fixed-width branch: point 0 is absolute with X equal to the axis end
                            // X minus half the width. Example: axis end X 5 and breite 1.2 give
                            // 4.4, and point 1 then lands at 5.6.
                            neuersPunkt0._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                            neuersPunkt0._PunktTyp = GARVOTOR_PUNKT.Punkttyp.SohleLinks;
                            pointList.Add(neuersPunkt0);

                            //rechter Punkt
                            GARVOTOR_PUNKT neuersPunkt1 = new GARVOTOR_PUNKT();
                            // Relative to point 0 with offset (breite, 0), so it shares point 0's
                            // height.
                            neuersPunkt1._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.relativ;
                            neuersPunkt1._PunktTyp = GARVOTOR_PUNKT.Punkttyp.SohleRechts;
                            neuersPunkt1._RefPoint1 = neuersPunkt0;
                            neuersPunkt1._PositionOffsetX = breite;
                            neuersPunkt1._PositionOffsetY = 0;
                            // Resolved now, not in calcPoints, because fillEmptySpace reads its
                            // position before the list is resolved.
                            neuersPunkt1.calculatePosition();
                            // Inserts the fill points between point 0 and point 1: first those
                            // found from point 0 going outward, then the walk around earlier
                            // areas, then those found from point 1 in reverse.
                            bool neuerCutPoint = this.fillEmptySpace(myGraben, thisBautyp, outermostLeftPoint, outermostRightPoint, achse, aussenlinie, TeilflaechenList, neuersPunkt0, neuersPunkt1);
                            // Chains to whatever was added last, point 0 or the last fill point.
                            neuersPunkt1._ConnectedPoint = pointList[pointList.Count - 1];
                            pointList.Add(neuersPunkt1);
                            // When a fill cut was found, both base corners lose their type, so
                            // later getPointByPointtype calls on this area find them by
                            // coordinates instead.
                            if (neuerCutPoint == true)
                                neuersPunkt0._PunktTyp = neuersPunkt1._PunktTyp = GARVOTOR_PUNKT.Punkttyp.Keiner;

                            //rechter oberer Punkt
                            GARVOTOR_PUNKT neuersPunkt2 = new GARVOTOR_PUNKT();
                            neuersPunkt2._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.relativ;
                            neuersPunkt2._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteRechts;
                            neuersPunkt2._ConnectedPoint = pointList[pointList.Count - 1];
                            neuersPunkt2._RefPoint1 = neuersPunkt1;
                            neuersPunkt2._PositionOffsetX = 0;
                            // Offset by the signed thickness, so for Oben types the opposite edge
                            // lies below the base edge.
                            neuersPunkt2._PositionOffsetY = thisDicke;
                            pointList.Add(neuersPunkt2);

                            //linker oberer Punkt
                            GARVOTOR_PUNKT neuersPunkt3 = new GARVOTOR_PUNKT();
                            neuersPunkt3._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.relativ;
                            neuersPunkt3._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteLinks;
                            neuersPunkt3._ConnectedPoint = pointList[pointList.Count - 1];
                            neuersPunkt3._RefPoint1 = neuersPunkt2;
                            // Goes back by the full width from the right top point, closing the
                            // rectangle over point 0.
                            neuersPunkt3._PositionOffsetX = -breite;
                            neuersPunkt3._PositionOffsetY = 0;
                            pointList.Add(neuersPunkt3);
                            #endregion
                        }
                        //schräge Fläche
                        else
                        {
                            #region Keine festgelegte Breite

                            //Kanten der Fläche an der Achse in den bestehenden Planungsrahmen einsetzen
                            GeoLine ausgangsLinieUnten = new GeoLine(outermostLeftPoint._PositionX -1, bezugsPoint._PositionY + thisVertVersatz, 
                                outermostRightPoint._PositionX + 1, bezugsPoint._PositionY + thisVertVersatz);
                            // Free-width branch: horizontal lines at base and opposite height,
                            // spanning 1 beyond the trench's outermost points, are cut with the
                            // outer line. createCutLine reduces each to a segment relative to the
                            // axis, and correctCutLine replaces any end left at the start values.
                            GeoLine ausgangsLinieOben = new GeoLine(outermostLeftPoint._PositionX - 1, bezugsPoint._PositionY + thisDicke + thisVertVersatz,
                                outermostRightPoint._PositionX + 1, bezugsPoint._PositionY + thisDicke + thisVertVersatz);
                            // The intersections for each of the two horizontal lines are taken
                            // from the same outer line.
                            List<GeoPoint> cutPointsUnten = Fachkonzept._Instance.getCutPoints(aussenlinie, ausgangsLinieUnten);
                            List<GeoPoint> cutPointsOben = Fachkonzept._Instance.getCutPoints(aussenlinie, ausgangsLinieOben);
                            ausgangsLinieUnten = Fachkonzept._Instance.createCutLine(cutPointsUnten, achse);
                            ausgangsLinieOben = Fachkonzept._Instance.createCutLine(cutPointsOben, achse);
                            this.correctCutLine(ref ausgangsLinieUnten, myGraben, thisBautyp);
                            this.correctCutLine(ref ausgangsLinieOben, myGraben, thisBautyp);

                            //linker Punkt
                            GARVOTOR_PUNKT neuersPunkt0 = new GARVOTOR_PUNKT(ausgangsLinieUnten.SP.X, ausgangsLinieUnten.SP.Y);
                            // Base corners come straight from the corrected lower cut line, so
                            // both are absolute.
                            neuersPunkt0._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                            neuersPunkt0._PunktTyp = GARVOTOR_PUNKT.Punkttyp.SohleLinks;
                            pointList.Add(neuersPunkt0);

                            //rechter Punkt
                            GARVOTOR_PUNKT neuersPunkt1 = new GARVOTOR_PUNKT(ausgangsLinieUnten.EP.X, ausgangsLinieUnten.EP.Y);
                            neuersPunkt1._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                            neuersPunkt1._PunktTyp = GARVOTOR_PUNKT.Punkttyp.SohleRechts;

                            // Same insertion of fill points between the two base corners as in the
                            // fixed-width branch.
                            bool neuerCutPoint = this.fillEmptySpace(myGraben, thisBautyp, outermostLeftPoint, outermostRightPoint, achse, aussenlinie, TeilflaechenList, neuersPunkt0, neuersPunkt1);
                            neuersPunkt1._ConnectedPoint = pointList[pointList.Count - 1];

                            pointList.Add(neuersPunkt1);
                            
                            // Vertices of the outer line between the right ends of the lower and
                            // upper cut lines are added, so the right edge follows the trench wall
                            // instead of a straight line.
                            List<GeoPoint> umringList = myGraben.getPointsOnAussenlinie(aussenlinie, ausgangsLinieUnten.EP, ausgangsLinieOben.EP, thisBautyp);
                            foreach (GeoPoint newGP in umringList)
                            {
                                GARVOTOR_PUNKT newP = new GARVOTOR_PUNKT(newGP.X, newGP.Y);
                                newP._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                                newP._ConnectedPoint = pointList[pointList.Count - 1];
                                pointList.Add(newP);
                            }

                            //rechter oberer Punkt
                            GARVOTOR_PUNKT neuersPunkt2 = new GARVOTOR_PUNKT(ausgangsLinieOben.EP.X, ausgangsLinieOben.EP.Y);
                            // Top corners are the ends of the upper cut line, taken right first
                            // and then left, so the outline runs back across the top.
                            neuersPunkt2._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                            neuersPunkt2._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteRechts;
                            neuersPunkt2._ConnectedPoint = pointList[pointList.Count - 1];
                            pointList.Add(neuersPunkt2);

                            //linker oberer Punkt
                            GARVOTOR_PUNKT neuersPunkt3 = new GARVOTOR_PUNKT(ausgangsLinieOben.SP.X, ausgangsLinieOben.SP.Y);
                            neuersPunkt3._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                            neuersPunkt3._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteLinks;
                            neuersPunkt3._ConnectedPoint = pointList[pointList.Count - 1];
                            pointList.Add(neuersPunkt3);

                            // The outer line from the upper left end back to the lower left end
                            // closes the left edge along the wall.
                            umringList = myGraben.getPointsOnAussenlinie(aussenlinie, ausgangsLinieOben.SP, ausgangsLinieUnten.SP, thisBautyp);
                            foreach (GeoPoint newGP in umringList)
                            {
                                GARVOTOR_PUNKT newP = new GARVOTOR_PUNKT(newGP.X, newGP.Y);
                                newP._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                                newP._ConnectedPoint = pointList[pointList.Count - 1];
                                pointList.Add(newP);
                            }
                            #endregion
                        }
                        break;
                    }
                // Free areas keep their points unchanged.
                case Flaechentyp.frei:
                    break;
            }
        }

        /// <summary>
        /// Berechnet die Punkteliste des Extrudats
        /// </summary>
        public void calcPoints()
        {
			// Resolves each point in list order; relative points work because their reference
			// points were added before them.
			foreach(GARVOTOR_PUNKT thisPoint in this.pointList)
				thisPoint.calculatePosition();
	   }

        /// <summary>
        /// Berechnet die Umrandung des Fläche anhand der Punktelisten
        /// </summary>
        public void calcAussenlinie(bool isClosed)
        {
            //vorhande Polyline löschen
            umring.Clear();
            // A fresh polyline each call, while umring is cleared in place.
            secondUmring = new GeoObjectPolyline();

            // Every point goes unchanged into umring; the same X goes into secondUmring with a
            // height that may be changed.
            for (int i = 0; i < pointList.Count; ++i)
            {
                //bauseitig angelegt
                umring.AddPoint(pointList[i]._Point3D);

                //Für jeden Punkt prüfen, ob ein Parallelpunkt existiert. Ist dies der Fall, wird die Dicke an diesem Punkt geändert
                bool existsOpposite = false;
                double thisY = pointList[i]._Point3D.Y;
                // Looks for another point exactly dicke lower, using exact equality. Example: Y
                // 3.0, dicke 0.5, secondDicke 0.3 and offsetHeight 0 find a match at 2.5 and give
                // 2.8.
                double searchedForY = thisY - dicke;

                for (int rI = 0; rI < pointList.Count; ++rI)
                {
                    // Skips the point itself, which would match when dicke is 0.
                    if (i != rI)
                        if (pointList[rI]._Point3D.Y == searchedForY)
                        {
                            existsOpposite = true;
                            break;
                        }
                }

                if (existsOpposite == true)
                    thisY = searchedForY + secondDicke;

                //breite Linie
                thisY += offsetHeight;
                secondUmring.AddPoint(pointList[i]._Point3D.X, thisY);
            }
            // Closing only happens when asked and there are points: umring repeats its first
            // point, while secondUmring is closed by its own Close method.
            if(isClosed && pointList.Count > 0)
                if (pointList[0] != null)
                {
                    //mit erstem wieder verbinden
                    this.umring.AddPoint(pointList[0]._Point3D);
                    bool secondErfolg = this.secondUmring.Close();
                }
        }

        /// <summary>
        /// Hier wird bestimmt, wie die an den bestehenden Aushub angrenzende Fläche bestimmt wird.
        /// Grund dafür ist, damit sich die Flächen nicht überlappen oder keine gefüllt sind
        /// Der Ablauf ist folgendermaßen:
        /// Erst ermittelt man die innerste Kante der Fläche, indem man das alle bestehenden Flächen überprüft
        /// und diejenige Fläche, welche als letzte angefahren werden muss berücksichtigt. Einschränkung nach Bautyp.
        /// Man erhält also einen Punkt, der je nach Bautyp links, bzw. rechts von der Achse liegt.
        /// Danach ermittelt man, welche Fläche bis zu diesem Punkt reicht. Man nimmt danach nicht die 
        /// Schnittpunkte der Fläche mit den bereits verzeichneten Flächen, sondern adaptiert die Fläche
        /// so, dass sie auf der Achse auch präzise abgeschlossen wird. Sollte es keine Fläche geben, welche
        /// bis zu dem ermittelten Punkt reicht, so nimmt man den Schnittpunkt der Schnittlinie von der jeweiligen
        /// Außenlinie (Aushub/Einbau) mit der Achse.
        /// </summary>
        private bool fillEmptySpace(GARVOTOR_GRABEN myGraben, GARVOTOR_GRABEN.Bautyp thisBautyp,
            GARVOTOR_PUNKT leftestPoint, GARVOTOR_PUNKT rightestPoint, GeoLine myAchse, GeoObjectPolyline aussenlinie, 
            List<GARVOTOR_TEILFLAECHE> TeilflaechenList, GARVOTOR_PUNKT point0, GARVOTOR_PUNKT point1)
        {
            // Cleared so only areas walked around in this call are recorded.
            listOfSmallerAreas.Clear();
            // links
            GARVOTOR_PUNKT neuerCutPoint = null;
            // lowestIndex, thisIndex, lowestArea and the cut point are shared by reference with
            // both getFillPointsAussen calls, so the right-side call starts from what the left
            // side left behind.
            int lowestIndex = -1;
            int thisIndex = myGraben.getIndexInList(this, TeilflaechenList);
            GARVOTOR_TEILFLAECHE lowestArea = null;
            // Left side, starting from point0; its points come right after point 0 in the list.
            List<GARVOTOR_PUNKT> newPoints = this.getFillPointsAussen(myGraben, thisBautyp, leftestPoint, rightestPoint, myAchse, aussenlinie, TeilflaechenList, 
                point0, ref neuerCutPoint, ref lowestIndex, ref thisIndex, ref lowestArea, true);
            foreach (GARVOTOR_PUNKT px in newPoints)
                pointList.Add(px);
            // Without a cut point on the left, the middle walk and the right side are skipped and
            // the caller keeps the corner types.
            if (neuerCutPoint == null)
                return false;

            // dazwischen
            //Ermittlung aller Flächen, die vom alten Cutpoint bis zum aktuellen Cutpoint hätten zusätzlich gegraben werden müssen
            //Diese Flächen sind dann zu Überspringen. Sie werden hier aber nochmal summiert um später eine Datenart 11 Liste dazu zu erstellen
            List<GARVOTOR_TEILFLAECHE> listOfAllSmallerAreas = myGraben.getSmallerAreas(TeilflaechenList, thisIndex);
            GARVOTOR_PUNKT tempPoint = null;
            // Walks forward over the areas strictly between lowestIndex and thisIndex, adding each
            // one's left base and left top corners. Example: lowestIndex 1 and thisIndex 4 visit
            // areas 2 and 3 here and 3 and 2 in the backward loop.
            for (int i = lowestIndex + 1; i != thisIndex; ++i)
            {
                GARVOTOR_TEILFLAECHE tempFl = myGraben.getAreaInList(TeilflaechenList, i);
                // Indices with no area are skipped.
                if (tempFl == null)
                    continue;
                // Areas the trench reports as smaller for this index are skipped in both walks.
                if (isUsed(listOfAllSmallerAreas, tempFl) == true) 
                    continue;
                GARVOTOR_PUNKT tempExtreme = tempFl.getPointByPointtype(GARVOTOR_PUNKT.Punkttyp.SohleLinks, thisBautyp);
                if (tempExtreme != null)
                {
                    tempPoint = new GARVOTOR_PUNKT(tempExtreme.X, tempExtreme.Y);
                    tempPoint._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                    pointList.Add(tempPoint);
                }
                tempExtreme = tempFl.getPointByPointtype(GARVOTOR_PUNKT.Punkttyp.OberkanteLinks, thisBautyp);
                if (tempExtreme != null)
                {
                    tempPoint = new GARVOTOR_PUNKT(tempExtreme.X, tempExtreme.Y);
                    tempPoint._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                    pointList.Add(tempPoint);   
                }
                // Only the forward walk records the areas, so each walked-around area appears once
                // in listOfSmallerAreas.
                listOfSmallerAreas.Add(tempFl);
            }
            // Walks back over the same areas adding right top and then right base corners, so the
            // outline returns along their right sides.
            for (int i = thisIndex-1; i != lowestIndex; --i)
            {
                GARVOTOR_TEILFLAECHE tempFl = myGraben.getAreaInList(TeilflaechenList, i);
                if (tempFl == null)
                    continue;
                if (isUsed(listOfAllSmallerAreas, tempFl) == true)
                    continue;
                GARVOTOR_PUNKT tempExtreme = tempFl.getPointByPointtype(GARVOTOR_PUNKT.Punkttyp.OberkanteRechts, thisBautyp);
                if (tempExtreme != null)
                {
                    tempPoint = new GARVOTOR_PUNKT(tempExtreme.X, tempExtreme.Y);
                    tempPoint._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                    pointList.Add(tempPoint);
                }
                tempExtreme = tempFl.getPointByPointtype(GARVOTOR_PUNKT.Punkttyp.SohleRechts, thisBautyp);
                if (tempExtreme != null)
                {
                    tempPoint = new GARVOTOR_PUNKT(tempExtreme.X, tempExtreme.Y);
                    tempPoint._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                    pointList.Add(tempPoint);
                }
            }
            // rechts
            newPoints.Clear();
            //Ermittlung aller Flächen, die vom alten Cutpoint bis zum aktuellen Cutpoint hätten zusätzlich gegraben werden müssen
            //Diese Flächen sind dann zu Überspringen. Sie werden hier aber nochmal summiert um später eine Datenart 11 Liste dazu zu erstellen
            newPoints = this.getFillPointsAussen(myGraben, thisBautyp, leftestPoint, rightestPoint, myAchse, aussenlinie, TeilflaechenList,
                point1, ref neuerCutPoint, ref lowestIndex, ref thisIndex, ref lowestArea, false);
            // Right side, starting from point1; its points are added in reverse so that the
            // sequence runs back toward point1, which the caller appends next.
            for (int i = newPoints.Count -1; i >= 0; --i)
                pointList.Add(newPoints[i]);
            // True once the left side found a cut, whatever the right side produced.
            return true;
        }
        /// <summary>
        /// Flag, das aussagt, ob eine Teilfläche bereits als abzuziehende Fläche verwendet wird
        /// </summary>
        /// <param name="ListOfAllSmallerAreas">Alle abzuziehenden Kleinflächen</param>
        /// <param name="area">Fläche, die daraufhin überprüft werden soll, ob sie schon als kleinere Fläche verwendet wird</param>
        /// <returns>Flag, das ausspricht, ob die Fläche schon verwendet wird</returns>
        private bool isUsed(List<GARVOTOR_TEILFLAECHE> ListOfAllSmallerAreas, GARVOTOR_TEILFLAECHE area)
        {
            // Compares references, so only the very same instance counts; an empty list gives
            // false.
            foreach (GARVOTOR_TEILFLAECHE thisFl in ListOfAllSmallerAreas)
                if (thisFl == area)
                    return true;
            return false;
        }

        /// <summary>
        /// Weil eine neue Neue Fläche von links oder rechts auf die Achse trifft. ist es einfacher alle Punkte dafür zu berechnen.
        /// Die Method ist für die Berechnung der Außenkontur bestimmt
        /// </summary>
        private List<GARVOTOR_PUNKT> getFillPointsAussen(GARVOTOR_GRABEN myGraben, GARVOTOR_GRABEN.Bautyp thisBautyp,
            GARVOTOR_PUNKT leftestPoint, GARVOTOR_PUNKT rightestPoint, GeoLine myAchse, GeoObjectPolyline aussenlinie,
            List<GARVOTOR_TEILFLAECHE> TeilflaechenList, GARVOTOR_PUNKT startPoint, ref GARVOTOR_PUNKT cutPoint, 
            ref int lowestIndex, ref int thisIndex, ref GARVOTOR_TEILFLAECHE lowestArea, bool links)
        {
            List<GARVOTOR_PUNKT> output = new List<GARVOTOR_PUNKT>();
            // Trench depth is the length of a vertical probe; it is negated for Oben types so the
            // probe runs upward.
            double thisDicke = myGraben._Tiefe; //positiv, da der jeweilige Vertikalversatz ebenso durch undefiniertenNullpunkt beschieben wird
            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                thisDicke *= -1;
            GeoObjectPolyline PL = new GeoObjectPolyline();
            // Probe from startPoint to a point one depth away vertically. Example: start Y 2.3 and
            // depth 3 give an end at Y -0.7 for Unten types.
            GeoPoint newPoint = new GeoPoint(startPoint._PositionX, startPoint._PositionY - thisDicke);
            PL.PL.Add(startPoint._Point3D);
            PL.PL.Add(newPoint); 
            // Intersections of the probe with the trench's outer line.
            List<GeoPoint> cutPoints = Fachkonzept._Instance.getCutPoints(aussenlinie, PL);

            // Start value that any real cut replaces; its Y is mirrored for Oben types and its X
            // for the right side.
            GeoPoint outermostLeftCutPoint = new GeoPoint(-999999999.0d, -999999999.0d);
            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                outermostLeftCutPoint.Y *= -1;
            if (links == false)
                outermostLeftCutPoint.X *= -1;
            // A cut replaces the current pick only if it improves both ways: higher (Unten) or
            // lower (Oben), not farther out than the pick, and on this side of the axis end X.
            if (cutPoints.Count > 0)
            {
                //Ermittelung, welcher Punkt der links Außenste punkt ist. Er muss noch innerhalb der Achse liegen.
                foreach (GeoPoint tempPoint in cutPoints)
                {
                    if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                    {
                        if (links == true)
                        {
                            if (tempPoint.Y > outermostLeftCutPoint.Y &&
                                tempPoint.X >= outermostLeftCutPoint.X &&
                                tempPoint.X < myAchse.EP.X)
                                outermostLeftCutPoint = tempPoint;
                        }
                        else
                        {
                            if (tempPoint.Y > outermostLeftCutPoint.Y &&
                                tempPoint.X <= outermostLeftCutPoint.X &&
                                tempPoint.X > myAchse.EP.X)
                                outermostLeftCutPoint = tempPoint;
                        }   
                    }
                        
                    else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    {
                        if (links == true)
                        {
                            if (tempPoint.Y < outermostLeftCutPoint.Y &&
                                tempPoint.X >= outermostLeftCutPoint.X &&
                                tempPoint.X < myAchse.EP.X)
                                outermostLeftCutPoint = tempPoint;
                        }
                        else
                        {
                            if (tempPoint.Y < outermostLeftCutPoint.Y &&
                                tempPoint.X <= outermostLeftCutPoint.X &&
                                tempPoint.X > myAchse.EP.X)
                                outermostLeftCutPoint = tempPoint;
                        }   
                    }
                }
            }
            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                outermostLeftCutPoint = new GeoPoint(newPoint.X, myGraben.getHighestPoint().Y);
            

            //Ermittlung der äußersten Cut-points der Flächen. Nur bis zu der Tiefe bei der grob der äußerste Punkt gerechnet wurde, wird aufgrund von Lagefehlern gerechnet
            Dictionary<int, GeoPoint> allOutermostLeftCutPoints = new Dictionary<int, GeoPoint>();
            // For each area listed before this one (the loop stops at this area), intersect its
            // outline with the probe and keep the highest cut for Unten or the lowest for Oben. An
            // area without a cut keeps the start value.
            foreach (GARVOTOR_TEILFLAECHE thisIn in TeilflaechenList)
            {
                if (thisIn == this)
                    break;
                List<GeoPoint> aCutPoints =
                    Fachkonzept._Instance.getCutPoints(thisIn._Umring, PL);
                GeoPoint thisCP = new GeoPoint(-999999999.0d, -999999999.0d);
                if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    thisCP.Y *= -1;
                foreach (GeoPoint tempPoint in aCutPoints)
                {
                    //eigentlich X muss bergrenzt werden. Ist aber bisher nicht nötig gewesen, aber kann problematisch werden
                    if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                    {
                        if (tempPoint.Y > thisCP.Y)
                            thisCP = tempPoint;
                    }
                    else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    {
                        if (tempPoint.Y < thisCP.Y)
                            thisCP = tempPoint;
                    }
                }
                // Keyed by list index; the selection loop below reads keys 0 to Count-1, so these
                // indices must be exactly that range.
                int thisRef = myGraben.getIndexInList(thisIn, TeilflaechenList);
                allOutermostLeftCutPoints.Add(thisRef, thisCP);
            }

            //Überprüfung, welche Fläche am weitesten unten liegt. dessen PUnkt wird später verwendet
            lowestArea = null;
            // Picks the earlier area whose probe cut reaches farthest (highest for Unten, lowest
            // for Oben). If none beats the start value, lowestIndex keeps the value passed in.
            GeoPoint lowestFlk = new GeoPoint(-999999999.0d, -999999999.0d);
            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    lowestFlk.Y *= -1;
            if(allOutermostLeftCutPoints.Count > 0)
                for (int i = 0; i < allOutermostLeftCutPoints.Count; ++i)
                {
                    //eigentlich X muss bergrenzt werden. Ist aber bisher nicht nötig gewesen, aber kann problematisch werden
                    if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                    {
                        if (allOutermostLeftCutPoints[i].Y > lowestFlk.Y)
                        {
                            lowestFlk = allOutermostLeftCutPoints[i];
                            lowestIndex = i;
                        }
                    }
                    else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    {
                        if (allOutermostLeftCutPoints[i].Y < lowestFlk.Y)
                        {
                            lowestFlk = allOutermostLeftCutPoints[i];
                            lowestIndex = i;
                        }
                    }
                }
            // The area found is handed back through lowestArea for the corner checks below and for
            // fillEmptySpace.
            lowestArea = myGraben.getAreaInList(TeilflaechenList, lowestIndex);
            
            //Logik Punkt
            bool nutzeKnickpunkt = false;
            //Wurde ein Knickpunkt gefunden ???
            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
            {
                // The bend point is used when the outer line is crossed beyond every earlier area.
                // Example for Unten: outline cut at Y 2.0 and best area cut at 1.5 select it.
                if (outermostLeftCutPoint.Y > lowestFlk.Y)
                    nutzeKnickpunkt = true;
            }
            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
            {
                if (outermostLeftCutPoint.Y < lowestFlk.Y)
                    nutzeKnickpunkt = true;
            }
            // A bend cut at the start height or still at a start value only yields a copy of
            // startPoint as cutPoint; otherwise the cut is output as the first fill point.
            if (nutzeKnickpunkt == true)
            {
                //wenn der Umfahrungspunkt der Teilfläche nicht im unterdefinierten Bereich liegt, wird er hinzugefügt
                if (outermostLeftCutPoint.Y == startPoint._PositionY || outermostLeftCutPoint.Y == 999999999.0d || outermostLeftCutPoint.Y == -999999999.0d)
                    cutPoint = new GARVOTOR_PUNKT(startPoint.X, startPoint.Y);
                else
                {
                    cutPoint = new GARVOTOR_PUNKT(outermostLeftCutPoint.X, outermostLeftCutPoint.Y);
                    cutPoint._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                    output.Add(cutPoint);
                }

                //hier wird berechnet welches der äußerste links Punkt ist
                allOutermostLeftCutPoints.Clear();
                // Second pass: each earlier area's outline is cut with the whole outer line rather
                // than the probe. For Unten the cut farthest out on this side of the axis wins,
                // with ties going to the higher Y. For Oben the X comparison points toward the
                // axis, and cuts at the current Y are decided by smaller X (left) or larger X
                // (right).
                foreach (GARVOTOR_TEILFLAECHE thisIn in TeilflaechenList)
                {
                    if (thisIn == this)
                        break;
                    List<GeoPoint> aCutPoints =
                        Fachkonzept._Instance.getCutPoints(thisIn._Umring, aussenlinie);
                    GeoPoint thisCP = new GeoPoint(999999999.0d, -999999999.0d);
                    if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    {
                        thisCP.X *= -1;
                        thisCP.Y *= -1;

                    }
                    if (links == false)
                        thisCP.X *= -1;

                    foreach (GeoPoint tempPoint in aCutPoints)
                    {
                        //eigentlich X muss bergrenzt werden. Ist aber bisher nicht nötig gewesen, aber kann problematisch werden
                        if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                        {
                            if (links == true)
                            {
                                if (tempPoint.X < myAchse.EP.X && (tempPoint.X < thisCP.X ||
                                    (tempPoint.X == thisCP.X && tempPoint.Y > thisCP.Y)))
                                    thisCP = tempPoint;
                            }
                            else
                            {
                                if (tempPoint.X > myAchse.EP.X && (tempPoint.X > thisCP.X ||
                                    (tempPoint.X == thisCP.X && tempPoint.Y > thisCP.Y)))
                                    thisCP = tempPoint;
                            }
                        }
                        else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                        {
                            if (links == true)
                            {
                                if (tempPoint.Y != thisCP.Y)
                                {
                                    if (tempPoint.X < myAchse.EP.X && (tempPoint.X > thisCP.X ||
                                        (tempPoint.X == thisCP.X && tempPoint.Y < thisCP.Y)))
                                        thisCP = tempPoint;
                                }
                                else
                                {
                                    if (tempPoint.X < thisCP.X)
                                        thisCP = tempPoint;
                                }
                            }
                            else
                            {
                                if (tempPoint.Y != thisCP.Y)
                                {
                                    if (tempPoint.X > myAchse.EP.X && (tempPoint.X < thisCP.X ||
                                        (tempPoint.X == thisCP.X && tempPoint.Y < thisCP.Y)))
                                        thisCP = tempPoint;
                                }
                                else
                                {
                                    if (tempPoint.X > thisCP.X)
                                        thisCP = tempPoint;
                                } 
                            }
                        }
                    }
                    int thisRef = myGraben.getIndexInList(thisIn, TeilflaechenList);
                    allOutermostLeftCutPoints.Add(thisRef, thisCP);
                }

                //PRÜFUNG
                lowestFlk = new GeoPoint(999999999.0d, -999999999.0d);
                if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    lowestFlk.Y *= -1;
                if (links == false)
                    lowestFlk.X *= -1;
                if (allOutermostLeftCutPoints.Count > 0)
                {
                    for (int i = 0; i < allOutermostLeftCutPoints.Count; ++i)
                    {
                        //eigentlich X muss bergrenzt werden. Ist aber bisher nicht nötig gewesen, aber kann problematisch werden
                        if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                        {
                            if (links == true)
                            {
                                if (allOutermostLeftCutPoints[i].Y > lowestFlk.Y ||
                                    (allOutermostLeftCutPoints[i].Y == lowestFlk.Y && allOutermostLeftCutPoints[i].X < lowestFlk.X))
                                {
                                    lowestFlk = allOutermostLeftCutPoints[i];
                                    lowestIndex = i;
                                }
                            }
                            else
                            {
                                if (allOutermostLeftCutPoints[i].Y > lowestFlk.Y ||
                                    (allOutermostLeftCutPoints[i].Y == lowestFlk.Y && allOutermostLeftCutPoints[i].X > lowestFlk.X))
                                {
                                    lowestFlk = allOutermostLeftCutPoints[i];
                                    lowestIndex = i;
                                }
                            }
                        }
                        else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                        {
                            if (links == true)
                            {
                                if (allOutermostLeftCutPoints[i].Y < lowestFlk.Y ||
                                    (allOutermostLeftCutPoints[i].Y == lowestFlk.Y && allOutermostLeftCutPoints[i].X < lowestFlk.X))
                                {
                                    lowestFlk = allOutermostLeftCutPoints[i];
                                    lowestIndex = i;
                                }
                            }
                            else
                            {
                                if (allOutermostLeftCutPoints[i].Y < lowestFlk.Y ||
                                    (allOutermostLeftCutPoints[i].Y == lowestFlk.Y && allOutermostLeftCutPoints[i].X > lowestFlk.X))
                                {
                                    lowestFlk = allOutermostLeftCutPoints[i];
                                    lowestIndex = i;
                                }
                            }
                        }
                    }
                }
                lowestArea = myGraben.getAreaInList(TeilflaechenList, lowestIndex);
                // Continues only when the chosen cut is neither at the start height nor still a
                // start value.
                if (lowestFlk.Y != startPoint._PositionY)
                    if (lowestFlk.Y != 999999999.0d && lowestFlk.Y != -999999999.0d)
                    {
                        //Umfahrungsgerade berechnen
                        GARVOTOR_PUNKT intPoint0 = null;
                        // A cut at the trench's highest Y is replaced by the end of a horizontal
                        // cut line across the trench at that height: the left end for the left
                        // side, the right end for the right side.
                        if (lowestFlk.Y == myGraben.getHighestPoint().Y)
                        {
                            GeoLine umfahrungsGerade = new GeoLine(leftestPoint._PositionX - 1, lowestFlk.Y, rightestPoint._PositionX + 1, lowestFlk.Y);
                            List<GeoPoint> umfahrungsSchnitt = Fachkonzept._Instance.getCutPoints(aussenlinie, umfahrungsGerade);
                            umfahrungsGerade = Fachkonzept._Instance.createCutLine(umfahrungsSchnitt, myAchse);
                            if (links == true)
                                intPoint0 = new GARVOTOR_PUNKT(umfahrungsGerade.SP.X, umfahrungsGerade.SP.Y);
                            else
                                intPoint0 = new GARVOTOR_PUNKT(umfahrungsGerade.EP.X, umfahrungsGerade.EP.Y);
                        }
                        else
                            intPoint0 = new GARVOTOR_PUNKT(lowestFlk.X, lowestFlk.Y);

                        //Umrandung holen
                        if (cutPoint._PositionY != myGraben.getHighestPoint().Y)
                        {
                            // Unless cutPoint lies at the trench top, the outline between cutPoint
                            // and the target is added. The right side asks for the stretch in the
                            // opposite direction and reverses it, so both sides output from
                            // cutPoint outward.
                            if (links == true)
                            {
                                List<GeoPoint> outerList =
                                    myGraben.getPointsOnAussenlinie(aussenlinie, cutPoint._Point3D, intPoint0._Point3D, thisBautyp);
                                foreach (GeoPoint newGP in outerList)
                                {
                                    GARVOTOR_PUNKT newP = new GARVOTOR_PUNKT(newGP.X, newGP.Y);
                                    newP._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                                    output.Add(newP);
                                }
                            }
                            else
                            {
                                List<GeoPoint> outerList =
                                    myGraben.getPointsOnAussenlinie(aussenlinie, intPoint0._Point3D, cutPoint._Point3D, thisBautyp);
                                for (int i = outerList.Count - 1; i >= 0; --i)
                                {
                                    GARVOTOR_PUNKT newP = new GARVOTOR_PUNKT(outerList[i].X, outerList[i].Y);
                                    newP._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut; 
                                    output.Add(newP);
                                }
                            }
                        }


                        // The chosen area's cut becomes the new cut point and is output after the
                        // wall stretch.
                        cutPoint = new GARVOTOR_PUNKT(lowestFlk.X, lowestFlk.Y);
                        cutPoint._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                        output.Add(cutPoint);

                        //prüfe ob der letzte Punkt übersprungen wird.
                        GARVOTOR_PUNKT cP = null;
                        // The chosen area's extreme point, highest for Unten and lowest for Oben,
                        // decides whether the cut lies short of that area's far edge.
                        if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                            cP = lowestArea.getHighestPoint();
                        else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                            cP = lowestArea.getLowestPoint();
                        if (cP != null)
                        {
                            bool correctedY = false;
                            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                            {
                                if (lowestFlk.Y < cP.Y)
                                    correctedY = true;
                            }
                            else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                            {
                                if (lowestFlk.Y > cP.Y)
                                    correctedY = true;
                            }
                            // If so, that area's top corner on this side is added so the outline
                            // passes over it instead of through it.
                            if (correctedY == true)
                            {
                                GARVOTOR_PUNKT pUse = null;
                                if (links == true)
                                    pUse = lowestArea.getPointByPointtype(GARVOTOR_PUNKT.Punkttyp.OberkanteLinks, thisBautyp);
                                else
                                    pUse = lowestArea.getPointByPointtype(GARVOTOR_PUNKT.Punkttyp.OberkanteRechts, thisBautyp);
                                if (pUse != null)
                                {
                                    GARVOTOR_PUNKT newP = new GARVOTOR_PUNKT(pUse.X, pUse.Y);
                                    newP._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                                    output.Add(newP);
                                }
                            }
                        }
                    }
            }
            else
            {
                //hier die sonst verwendete Logik
                if (lowestFlk.Y != startPoint._PositionY)
                    if (lowestFlk.Y != 999999999.0d && lowestFlk.Y != -999999999.0d)
                    {
                        // Without a bend point, only the chosen area's probe cut is output; when
                        // it is at the start height or still a start value, cutPoint keeps its
                        // incoming value, which is null on the left call.
                        cutPoint = new GARVOTOR_PUNKT(lowestFlk.X, lowestFlk.Y);
                        cutPoint._KonstruktionsTyp = GARVOTOR_PUNKT.KonstructionType.absolut;
                        output.Add(cutPoint);
                    }
            }
            return output;
        }

        /// <summary>
        /// Testet einen Punkt, der von außen in die Fläche Integriert werden soll.
        /// Wird sich nicht weiter damit befasst, da die Logik, welche Fläche noch wie hinzugefügt wird, noch fehlt
        /// </summary>
        /// <param name="newPoint">neu hinzuzufügender Punkt</param>
        /// <param name="message">event. eine Fehlermeldung</param>
        /// <returns>Erfolgsflag nach dem Hinzufügen des Punkts</returns>
        public bool testNewPoint(GARVOTOR_PUNKT newPoint, out string message)
        {
            // The message is preset and the method returns true whatever point is given; its one
            // effect is rebuilding the active trench's border line through createGrenzlinie and
            // storing it.
            message = "Der Testpunkt ist nicht erlaubt.";
            GeoObjectPolyline thisG = Fachkonzept._Instance._ActGraben.createGrenzlinie();
            Fachkonzept._Instance._ActGraben._Grenzlinie = thisG;
            
            return true;
        }

        #region Prüfung Laufrichtung
        /// <summary>
        /// Prüft ob die deifnierten Punkte der Teilfläche im Uhrzeigersinn definiert wurden
        /// </summary>
        public bool imUhrzeigersinn()
        {
            GARVOTOR_PUNKT mittelpunkt = new GARVOTOR_PUNKT();
            // Extreme points in each direction; with an empty pointList these are the start-value
            // points from the helpers below.
            GARVOTOR_PUNKT horizontalLinks = this.getHorizontalPoint(true).createCopy();
            GARVOTOR_PUNKT horizontalRechts = this.getHorizontalPoint(false).createCopy();
            GARVOTOR_PUNKT vertikalOben = this.getVerticalPoint(true).createCopy();
            GARVOTOR_PUNKT vertikalUnten = this.getVerticalPoint(false).createCopy();
            // The top point is moved to the left X and the bottom point by the same amount, and
            // the left point to the top Y and the right point by the same amount. The centre is
            // the midpoint of left and right X and of bottom and top Y. Example: X 0 to 4 and Y 1
            // to 3 give the centre (2, 2).
            double defferenz = vertikalOben._PositionX;
            vertikalOben._PositionX = horizontalLinks._PositionX;
            double neueBreite = vertikalOben._PositionX - defferenz;
            vertikalUnten._PositionX = vertikalUnten._PositionX + neueBreite;
            defferenz = horizontalLinks._PositionY;
            horizontalLinks._PositionY = vertikalOben._PositionY;
            double neueHoehe = horizontalLinks._PositionY - defferenz;
            horizontalRechts._PositionY = horizontalRechts._PositionY + neueHoehe;
            mittelpunkt._PositionX = horizontalLinks._PositionX + ((horizontalRechts._PositionX - horizontalLinks._PositionX)/2);
            mittelpunkt._PositionY = vertikalUnten._PositionY + ((vertikalOben._PositionY - vertikalUnten._PositionY) / 2);
            // Points exactly on the centre X count on neither side.
            int anzahlPunkteRechts = 0;
            int anzahlPunkteLinks = 0;
            foreach (GARVOTOR_PUNKT aktuellerPunkt in this.pointList)
            {
                if (aktuellerPunkt._PositionX > mittelpunkt._PositionX)
                    anzahlPunkteRechts++;
                else if (aktuellerPunkt._PositionX < mittelpunkt._PositionX)
                    anzahlPunkteLinks++;
            }
            bool imUhrzeigersinn = false;
            // Fewer points right of the centre than left of it sets the clockwise guess.
            if (anzahlPunkteRechts < anzahlPunkteLinks)
            {
                imUhrzeigersinn = true;
            }
            // Finds the first point above the centre that lies left of it (clockwise guess) or
            // right of it (otherwise); if none matches, start ends at Count.
            int start = 0;
            for (; start < pointList.Count; start++)
            {
                if(pointList[start]._PositionY > mittelpunkt._PositionY)
                    if((imUhrzeigersinn == true && pointList[start]._PositionX < mittelpunkt._PositionX) ||
                        (imUhrzeigersinn == false && pointList[start]._PositionX > mittelpunkt._PositionX))
                    {
                        break;
                    }
            }
            int actualIndex = 0;
            // Visits the remaining points in wrap-around order after start. Example: Count 6 and
            // start 4 give index 5, then 0, 1, 2, 3.
            for (int i = 1; i < pointList.Count; i++)
            {
                if (start + i > pointList.Count - 1) 
                    actualIndex = (start + i) - (pointList.Count - 1) - 1;
                else
                    actualIndex = start + i;
                // The first point off the centre X decides: to the right gives true, to the left
                // gives false; if every point sits on the centre X the result is true.
                if (pointList[actualIndex]._PositionX > mittelpunkt._PositionX)
                    return true;
                else if (pointList[actualIndex]._PositionX < mittelpunkt._PositionX)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// ermittallt die horizontale Randbegrenzung des Polygons
        /// </summary>
        private GARVOTOR_PUNKT getHorizontalPoint(bool left)
        {
            // The start X is beaten by any real point. The real point object itself is returned,
            // and on ties the first one found is kept.
            GARVOTOR_PUNKT temp = new GARVOTOR_PUNKT(999999999.0, 0D);
            if (left == false)
                temp._PositionX *= -1;
            foreach (GARVOTOR_PUNKT aktuellerPunkt in pointList)
            {
                if((left == true && aktuellerPunkt._PositionX < temp._PositionX) || 
                    (left == false && aktuellerPunkt._PositionX > temp._PositionX))
                    temp = aktuellerPunkt;
            }
            return temp;
        }
        /// <summary>
        /// ermittellt vertikale Randbegrenzung des Polygons
        /// </summary>
        private GARVOTOR_PUNKT getVerticalPoint(bool up)
        {
            // Same search on Y; an empty list returns the start-value point, not null.
            GARVOTOR_PUNKT temp = new GARVOTOR_PUNKT(0D, -999999999.0);
            if (up == false)
                temp._PositionY *= -1;
            foreach (GARVOTOR_PUNKT aktuellerPunkt in pointList)
            {
                if ((up == true && aktuellerPunkt._PositionY > temp._PositionY) ||
                    (up == false && aktuellerPunkt._PositionY < temp._PositionY))
                    temp = aktuellerPunkt;
            }
            return temp;
        }
        #endregion
        
        /// <summary>
        /// Holt den Punkt der Fläche mit der höchsten Y-Koordinate
        /// </summary>
        /// <returns>Punkt der Fläche mit der höchsten Y-Koordinate</returns>
        public  GARVOTOR_PUNKT getHighestPoint()
        {
            // The first point with the largest Y wins; with no points the result is a new point at
            // the start value.
            GARVOTOR_PUNKT temp = new GARVOTOR_PUNKT(0D, -999999999.0);
            foreach (GARVOTOR_PUNKT aktuellerPunkt in pointList)
                if (aktuellerPunkt._PositionY > temp._PositionY)
                    temp = aktuellerPunkt;
            return temp;
        }

        /// <summary>
        /// Holt den Punkt der Fläche mit der niedrigsten Y-Koordinate
        /// </summary>
        /// <returns>Punkt der Fläche mit der niedrigsten Y-Koordinate</returns>
        public GARVOTOR_PUNKT getLowestPoint()
        {
            // The first point with the smallest Y wins; with no points the result is a new point
            // at the start value.
            GARVOTOR_PUNKT temp = new GARVOTOR_PUNKT(0D, 999999999.0);
            foreach (GARVOTOR_PUNKT aktuellerPunkt in pointList)
                if (aktuellerPunkt._PositionY < temp._PositionY)
                    temp = aktuellerPunkt;
            return temp;
        }

        /// <summary>
        /// Holt Punkt anhand angegebener Punktart und des Bautypen.
        /// Je nach Bautypen hat die Definition anderes Vorzeichen
        /// Demnach ist kein Copy-Paste von Grabenexplorer möglich.
        /// </summary>
        /// <param name="typ">angerfaogene Punktart</param>
        /// <param name="thisBautyp">Bautyp</param>
        /// <returns>Gefundener Punkt anhnand der angegebenen Parameter</returns>
        public GARVOTOR_PUNKT getPointByPointtype(GARVOTOR_PUNKT.Punkttyp typ, GARVOTOR_GRABEN.Bautyp thisBautyp)
        {
            // A point that already carries the requested type is returned at once, so a match
            // found earlier short-cuts later calls.
            foreach (GARVOTOR_PUNKT testPoint in pointList)
                if (testPoint._PunktTyp == typ)
                    return testPoint;
            GARVOTOR_PUNKT tempPoint = null;
            // Start values depend on the corner: base corners start high in Y, top corners low,
            // left corners far right, right corners far left. Any other type leaves tempPoint null
            // and returns null.
            if (typ == GARVOTOR_PUNKT.Punkttyp.SohleLinks)
                tempPoint = new GARVOTOR_PUNKT(999999999.0d, 999999999.0d);
            else if (typ == GARVOTOR_PUNKT.Punkttyp.SohleRechts)
                tempPoint = new GARVOTOR_PUNKT(-999999999.0d, 999999999.0d);
            else if (typ == GARVOTOR_PUNKT.Punkttyp.OberkanteLinks)
                tempPoint = new GARVOTOR_PUNKT(999999999.0d, -999999999.0d);
            else if (typ == GARVOTOR_PUNKT.Punkttyp.OberkanteRechts)
                tempPoint = new GARVOTOR_PUNKT(-999999999.0d, -999999999.0d);
            if (tempPoint != null)
            {
                // Oben types flip the Y start value, because there the base lies above the top
                // edge.
                if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                    tempPoint.Y *= -1;
                // A point replaces the pick only if it is no worse in both X and Y. Example for
                // SohleLinks with Unten on (0,0),(2,0),(2,1),(0,1): only (0,0) qualifies; with
                // Oben, (0,1) replaces it because its Y is not smaller.
                foreach (GARVOTOR_PUNKT testPoint in pointList)
                {
                    if (typ == GARVOTOR_PUNKT.Punkttyp.SohleLinks)
                    {
                        if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                        {
                            if (testPoint.X <= tempPoint.X && testPoint.Y <= tempPoint.Y)
                                tempPoint = testPoint;
                        }
                        else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                        {
                            if (testPoint.X <= tempPoint.X && testPoint.Y >= tempPoint.Y)
                                tempPoint = testPoint;
                        }
                    }
                    else if (typ == GARVOTOR_PUNKT.Punkttyp.SohleRechts)
                    {
                        if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                        {
                            if (testPoint.X >= tempPoint.X && testPoint.Y <= tempPoint.Y)
                                tempPoint = testPoint;
                        }
                        else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                        {
                            if (testPoint.X >= tempPoint.X && testPoint.Y >= tempPoint.Y)
                                tempPoint = testPoint;
                        }
                    }
                    else if (typ == GARVOTOR_PUNKT.Punkttyp.OberkanteLinks)
                    {
                        if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                        {
                            if (testPoint.X <= tempPoint.X && testPoint.Y >= tempPoint.Y)
                                tempPoint = testPoint;
                        }
                        else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                        {
                            if (testPoint.X <= tempPoint.X && testPoint.Y <= tempPoint.Y)
                                tempPoint = testPoint;
                        }
                    }
                    else if (typ == GARVOTOR_PUNKT.Punkttyp.OberkanteRechts)
                    {
                        if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                        {
                            if (testPoint.X >= tempPoint.X && testPoint.Y >= tempPoint.Y)
                                tempPoint = testPoint;
                        }
                        else if (thisBautyp == GARVOTOR_GRABEN.Bautyp.AushubOben || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                        {
                            if (testPoint.X >= tempPoint.X && testPoint.Y <= tempPoint.Y)
                                tempPoint = testPoint;
                        }
                    }
                }
                // The found point itself is tagged with the requested type, so this changes a
                // point inside pointList and later calls find it through the shortcut above.
                if (typ == GARVOTOR_PUNKT.Punkttyp.SohleLinks)
                    tempPoint._PunktTyp = GARVOTOR_PUNKT.Punkttyp.SohleLinks;
                else if (typ == GARVOTOR_PUNKT.Punkttyp.SohleRechts)
                    tempPoint._PunktTyp = GARVOTOR_PUNKT.Punkttyp.SohleRechts;
                else if (typ == GARVOTOR_PUNKT.Punkttyp.OberkanteLinks)
                    tempPoint._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteLinks;
                else if (typ == GARVOTOR_PUNKT.Punkttyp.OberkanteRechts)
                    tempPoint._PunktTyp = GARVOTOR_PUNKT.Punkttyp.OberkanteRechts;
            }
            return tempPoint;
        }


        /// <summary>
        /// Gelesene Aushubfläche kann auf Planungsfeldbezug konstruiert
        /// werden.
        /// Endpunkte der Schnittlinien falsch oder gar nicht initialisiert werden, werden auf die
        /// jeweilige Planungsfeldbezugsgrenze gesetzt.
        /// </summary>
        /// <param name="cutLine">Schnittlinie mit Planungsfeldbezügen.</param>
        private void correctCutLine(ref GeoLine cutLine, GARVOTOR_GRABEN myGraben, GARVOTOR_GRABEN.Bautyp thisBautyp)
        {
            // Einbau build types correct against the Einbau outermost points, all others against
            // Aushub.
            GARVOTOR_GRABEN.Typ myTyp = GARVOTOR_GRABEN.Typ.Aushub;
            if (thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten || thisBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben)
                myTyp = GARVOTOR_GRABEN.Typ.Einbau;

            // A start still at the left start value is moved to the trench's outermost left X at
            // the end's height, and the method returns without checking the end.
            if (cutLine.SP.X == -999999999.0d)
            {
                cutLine.SP.X = myGraben.getOutermostPoint(myTyp, true).X;
                cutLine.SP.Y = cutLine.EP.Y;
                return;
            }

            // A right end still at its start value is moved to the outermost right X at the
            // start's height; at most one end is corrected per call.
            if (cutLine.EP.X == 999999999.0d)
            {
                cutLine.EP.X = myGraben.getOutermostPoint(myTyp, false).X;
                cutLine.EP.Y = cutLine.SP.Y;
            } 
        }

        /// <summary>
        /// Ermittelt die Fläche der aktuell gewählten Durchführung
        /// </summary>
        /// <returns>Fläche, die Mengen antwortet</returns>
        public double rechneFlaeche()
        {
            // Stays 0 when calcDA11 has produced no lines.
            double endText = 0.0d;
            if (this.mengenDefList.Count > 0)
            {
                // Only entry 0 is evaluated, which is the volume line when there is one; weight
                // and upper-area lines are not included.
                bool myErfolg = this.mengenDefList[0].getResult(out endText);
                double abzug = 0.0d;
                bool erfolgAbzug = this.abzugsFlaeche.getResult(out abzug);
                // The deduction's result is subtracted. Example: 3.6 from the first line minus a
                // deduction of 0.4 gives 3.2.
                endText -= abzug;
            }
            return endText;
        }
    }
}
