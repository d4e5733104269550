/*
 * Builds a Root.Reports report that draws, for each selected GarvotorHaltung, a schematic long
 * section between its two manholes, followed by its quantity tables. Create sets up fonts and pens
 * and loads the page template. For each pipe it then chooses the sketch height, starts a page
 * through MassesTool.NewPage, draws the sketch and optional base-detail rows, and hands over to
 * MassesTool.PrintQuantities. Every draw helper goes through the shared
 * RalleVia.transformGrafic._Instance set up per pipe. In sketch units, manhole 1 sits at x 0 and
 * manhole 2 at x 9, the invert at height 0 and the ground at 3. Real stations are mapped onto this
 * span by CalculateDrawStation. Page, row positions and the page counter are exposed as read/write
 * properties to the quantity tool, which receives this report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Root.Reports;
using System.Drawing;
using System.Windows.Forms;
using GeometrieManager;
using WeldeLin.TrenchStations;
namespace WeldeLin
{
    /// <summary>
    /// Fonts, pens, the current page and the layout cursors are fields, set up in the Create
    /// override and exposed through the public properties below.
    /// </summary>
    internal class printPipeSketch:Report, isl_interface_printPipeReport
    {
        string pageTitle = "";
        /// <summary>
        /// Left x in millimetres for the note that replaces an oversized sketch and for the first
        /// heading; rXTab1 is the x of the second heading.
        /// </summary>
        double rX = 30;                 //Position für Skizze und Tabelle (Abstand vom 
        double rXTab1 = 60;              // 2. 
        /// <summary>
        /// Vertical cursor in millimetres for text below the sketch. Each printed row adds a line
        /// feed to it, and when the sketch is skipped it is set from rY.
        /// </summary>
        double rYTab = 150;             // TabellenPosition
        /// <summary>
        /// Vertical centre of the sketch on the page. Create recomputes it for every pipe from
        /// rySkizzeStandard and passes rySkizze + 30 and rySkizze - 30 to the transform.
        /// </summary>
        double rySkizze = 100;            // SkizzenPosition (ab hier beginnen die Schächte)
        /// <summary>
        /// Reset in Create to firstRowY + 43 once the template has been read, so the initial 100
        /// only lasts until then.
        /// </summary>
        double rySkizzeStandard =100;
        /// <summary>
        /// Horizontal page bounds in millimetres, handed to iniTransform together with the fixed
        /// sketch-unit extents.
        /// </summary>
        const double rxSkizzeMin = 35;
        const double rxSkizzeMax = 200;
        /// <summary>
        /// Ground height in sketch units. The manhole walls, the untouched ground line and the
        /// planum all reach up to 3, so every trench is drawn on the same 0 to 3 scale whatever its
        /// real depth.
        /// </summary>
        const double pitDepthVirt =3;
        FontDef fd;
        FontProp fp;
        FontProp fpM;
        FontProp fpMvert;
        FontProp fp_SubTitle;
        FontProp fp_Title;
        FontProp fp_SubTotal;
        BrushProp brush;
        PenProp pen;
        PenProp penSoil;
        PenProp penPlanum;
        PenProp penPipe;
        PenProp penMass;
        string datum;
        /// <summary>
        /// Handed, together with printResults, to the quantity tool when it is created.
        /// </summary>
        bool printManhole = true;
        /// <summary>
        /// Starts at the constructor's start page; Create lowers it by one before the first pipe
        /// when it is positive.
        /// </summary>
        int pageCounter;
        /// <summary>
        /// Result of WeldeLin.Get() taken at construction; read for coverLength and
        /// optDickeAuflagerSchacht, while other settings are fetched through WeldeLin.Get() at the
        /// point of use.
        /// </summary>
        WeldeLin sewerTool = WeldeLin.Get();
        /// <summary>
        /// Inside this class only the Page setter assigns this field. Every draw helper adds to it,
        /// so it has to be set before drawing; MassesTool.NewPage is the first call made for each
        /// pipe.
        /// </summary>
        Page page;
        /// <summary>
        /// Only set through RY from outside this class; Create reads it solely to place the note
        /// that replaces an oversized sketch.
        /// </summary>
        double rY;
        /// <summary>
        /// Filled by readTemplateFromFile. firstRowY is then moved by half a title line feed and
        /// becomes the anchor for the sketch position.
        /// </summary>
        double firstRowY;
        double lastRowY;
        bool printResults;
        /// <summary>
        /// Set before NewPage for each pipe, so ActPipe already returns the pipe being printed
        /// during NewPage and PrintQuantities.
        /// </summary>
        GarvotorHaltung currentPipe;
        List<GarvotorHaltung> pipeList;
        /// <summary>
        /// Created lazily by the MassesTool property.
        /// </summary>
        printPipeQuantityTool massesTool;
       
       #region public attributes
       /// <summary>
       /// Stores the selection and options only; nothing is drawn until Create runs.
       /// missingSketchList is cleared here, so afterwards it only holds pipes of this report whose
       /// sketch was replaced by a note.
       /// </summary>
       public printPipeSketch(List<GarvotorHaltung> selectedPipeList, string datum, bool printResults, int startPAge)
        {
            this.datum = datum;
            this.printResults = printResults;
            pageCounter = startPAge;
            pipeList =  selectedPipeList;
            WeldeLin.Get().missingSketchList.Clear();
        }
        /// <summary>
        /// Created on first access with this report as owner and with the current fonts and print
        /// options. Its first use in Create comes after the fonts are built; an earlier access
        /// would pass unset fonts. fp_SubTitle fills two of the font slots.
        /// </summary>
        public printPipeQuantityTool MassesTool
        {
            get
            {
                if (massesTool == null)
                {
                    massesTool = new printPipeQuantityTool(this);
                    massesTool.SetFontValues(fp, fp_SubTitle, fp_SubTitle, fp_SubTotal);
                    massesTool.SetPrintOptions(printManhole, printResults);
                }
                return massesTool;
            }
        }
        public string Datum
        {
            get { return datum; }
            set { datum = value; }
        }
       public string PageTitle
        {
            get { return pageTitle; }
            set { pageTitle = value; }
        }
        public int PageCounter
        {
            get { return pageCounter; }
            set { pageCounter = value; }
        }

        public Page Page
        {
            get { return page; }
            set { page = value; }
        }
        public double RY
        {
            get { return rY; }
            set { rY = value; }
        }
        public double RYTab
        {
            get { return rYTab; }
            set { rYTab = value; }
        }
        public double RYSkizze
        {
            get { return rySkizze; }
            set { rySkizze = value; }
        }
        public double FirstRowY
       {
            get { return firstRowY; }
            set { firstRowY = value; }
        }
        public double LastRowY
        {
            get { return lastRowY; }
            set { lastRowY = value; }
        }

       public GarvotorHaltung ActPipe
        {
            get { return currentPipe; }
        }

       #endregion public attributes
        /// <summary>
        /// The order of steps matters: fonts and pens first, because the quantity tool copies the
        /// fonts when it is created; then the template, which supplies firstRowY; then one NewPage,
        /// sketch and quantity block per pipe.
        /// </summary>
        protected override void Create()
        {
            //** Erstelle Schrifttyp
            fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            fp = new FontPropMM(fd, 1.9);       // Standardschrift
            fpM = new FontPropMM(fd, 1.5);      // Maßzahlen = etwa halbe Schriftgroesse
            fpMvert = new FontPropMM(fd, 1.5);  // Maßzahlen = etwa halbe Schriftgroesse
            fpMvert.rAngle = 270;          // vertikal Maßzahlen = etwa halbe Schriftgroesse
            fp_SubTitle = new FontPropMM(fd, 2.5);      // Standardschrift fett
            fp_SubTitle.bBold = true;
            fp_Title = new FontPropMM(fd, 5);      // Standardschrift Haltungsbezeichnung"-Überschrift" fett
            fp_Title.bBold = true;
            fp_SubTotal = new FontPropMM(fd, 1.9);      // Standardschrift fett
            fp_SubTotal.bBold = true;

            //* Brushe bestimmen
            brush = new BrushProp(this, Color.Black);
            //* Farbstifte bestimmen
            pen = new PenProp(this, 1.0);

            penSoil = new PenProp(this, 1.0);
            penSoil.color = Color.Black;

            // Local pen for the thin layer line drawn at sketch height 1.
            PenProp gray = new PenProp(this, 1.0);
            gray.color = Color.DarkGray;

            // Thinner brown pen for planum steps, soil-exchange outlines and the sloped pit line.
            penPlanum = new PenProp(this, 0.5);
            penPlanum.color = Color.Brown;


            penPipe = new PenProp(this, 1.0);

            penMass = new PenProp(this, 0.3);
            //**********************************************************
            //* Dokument initialisieren und laden
            string pathToTemplate = "";
            // Loads the template into this report and returns the first and last row y plus the
            // template path. A return value of 2 shows a message naming the path and ends Create,
            // so no pipe is printed at all.
            int retVal = (int)RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, RalleVia.garvotor_templateType.maßnahmeLagePlan, out firstRowY, out lastRowY, out pathToTemplate);
            if (retVal == 2)
            {
                DialogResult res = garvotorMessageBox.ShowMessage(pathToTemplate, "GARVOTOR_Technik");
                return;
            }
            // The sketch base is placed 43 mm from the adjusted first row.
            firstRowY = firstRowY + fp_Title.rLineFeedMM / 2.0;
            rySkizzeStandard = firstRowY + 43;
            //**********************************************************
            //* Alle ausgesuchte Haltungen durchfahren
            double dist = 9;    //Entfernung in X-Richtung zweier Schaechte
            double startStation = 0;
            double basisLevel = 0;
            double xMess = 2.5;
            double xMess2 = 2.75;
            // Fixed extents handed to iniTransform. xMess and xMess2 are reused further down as
            // planum heights, not as x positions.
            double xPlanum = -1;
            double xPlanum2 = 11;
            double xSoil = -1;
            double xSoil2 = 3;
            double xPit = -1;
            double manholeBottomLevel = 0;
            double manholeBottomLevel2 = 0;
            double manholeStation = 0;
            double realPitStation = 0;
            double virtPitLength = 0;
            double yPit = 0;
            double realMessStation = 0;
            double realStation = 0;
            double virtStation = 0;
            double subStation2 = 0;
            double subStation3 = 0;
            double subPitLength = 0;
            double subStation = 0;
            double actPlanumHeight = 0;
            double beforePt = 0;
            int stationCounter = 0;
            string dichte = "";
            if (pageCounter > 0)
                pageCounter--;
            bool partialCalc = false;
            GARVOTOR_FinalizationReal maxTiefe = null;

            foreach (GarvotorHaltung lH in pipeList)
            {
                // A pipe without trench stations only gets a message box and is skipped entirely;
                // no page, sketch or quantity block is produced for it.
                if (lH.TrenchStationList.Count == 0)
                {
                    DialogResult res = garvotorMessageBox.ShowMessage(string.Format("Für Haltung {0} konnte kein Skizze gezeichnet werden. Es ist keine Länge vorhanden", lH), "GARVOTOR_Technik");
                    continue;
                }

                // maxTiefe receives the range the partial calculation leaves open; the marker for
                // it near the end of the sketch is drawn only when both values are set.
                partialCalc = lH.IsPartialCalculation(out maxTiefe);

                currentPipe = lH;
                // With base details the sketch stays at the standard height. Otherwise it is
                // offset by 5 mm, or by 8 mm when a cut or fill horizon index is positive, and the
                // cutHorIndex == 0 test overrides both with 16 mm. Example: cutHorIndex 2 gives
                // +8, while cutHorIndex 0 with fillHorIndex 3 gives +16.
                if (WeldeLin.Get().ModuleOptions.IsPrintBaseDetails==WeldeLin.garvotor_Decision.ja)
                    rySkizze = rySkizzeStandard;
                else
                {
                    rySkizze = rySkizzeStandard + 5;
                    if (lH.cutHorIndex > 0 || lH.fillHorIndex>0)
                        rySkizze = rySkizzeStandard + 8;
                    if (lH.cutHorIndex==0)
                        rySkizze = rySkizzeStandard + 16;
                }
                    
                // With manhole pits and a second pipe, an offset below 9 mm grows by 8: +0 becomes
                // +8 and +5 becomes +13, while +16 stays unchanged.
                if (WeldeLin.Get().isManholePit)
                {
                    if (lH.SecondPipe != null&& rySkizze <rySkizzeStandard+9 )
                        rySkizze += 8;
                }
                // Starts the page for this pipe before anything is drawn, since every draw helper
                // adds to page.
                MassesTool.NewPage(lH, true);
                #region Zeichnung
                // More than 12 trench stations: the pipe is recorded in missingSketchList and a
                // note replaces the sketch. rYTab is set 5 mm past rY and then moved two subtitle
                // line feeds past the note.
                if (lH.TrenchStationList.Count > 12)
                {
                    WeldeLin.Get().missingSketchList.Add(lH);
                    rYTab=rY+10-5;
                    page.AddAlignedMM(rX, 0, rYTab, 1, new RepString(fp_SubTitle, "Auf Grund vieler Querschnitte kann die Zeichnung leider nicht dargestellt werden"));
                    rYTab = rYTab + fp_SubTitle.rLineFeedMM * 2;
                }
                else
                {
                    #region calculate stations

                    // Sketch x where the second manhole's pit begins: half the pit length before x
                    // 9 for a real manhole, and x 9 for a fiktiv one. Example: SchachtGrubenLaenge
                    // 2 gives 9 - 1 = 8.
                    if (lH.Manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                        manholeStation = startStation + dist - lH.Manhole2.SchachtGrubenLaenge / 2;
                    else
                        manholeStation = startStation + dist;

                    // Bedding thickness read with station -1; the trench bottom is drawn at
                    // basisLevel minus this value.
                    double auflager = lH.AuflagerStaerke(-1);

                    // These two values are the scale pair for CalculateDrawStation. The real pit
                    // range of length virtPitLength is squeezed into a sketch span of length
                    // realPitStation, starting at StartStatPit and ending at manholeStation.
                    realPitStation =manholeStation - lH.StartStatPit;
                    virtPitLength = lH.EndStatPitCalc- lH.StartStatPitCalc;
                    #endregion calculate stations

                    // Sets up the shared transform every draw helper uses. It has to run per pipe
                    // because rySkizze changes, and all sketch coordinates after this point are in
                    // sketch units.
                    RalleVia.transformGrafic._Instance.iniTransform(xPlanum2, xSoil, xSoil2, xPit, rxSkizzeMax, rxSkizzeMin, rySkizze+30, rySkizze-30);
                    // Gray pipe-zone rectangle from the trench bottom up to pipe height plus
                    // optDickeUeberScheitel. It is bounded by half the pit lengths when the cover
                    // length is measured to the manhole pit, otherwise by half the base diameters.
                    if (sewerTool.coverLength == ObjektLength.Schachtbaugrube)
                        drawPipeZone(startStation + lH.Manhole1.SchachtGrubenLaenge / 2, basisLevel - auflager, dist - lH.Manhole2.SchachtGrubenLaenge / 2, lH.Hoehe / 1000.0 + WeldeLin.Get().optDickeUeberScheitel);
                    else
                        drawPipeZone(startStation + lH.Manhole1.BasisDurchmesser / 2, basisLevel - auflager, dist - lH.Manhole2.BasisDurchmesser / 2, lH.Hoehe / 1000.0 + WeldeLin.Get().optDickeUeberScheitel);

                    // Drawn after the zone, so the manhole outlines are added on top of the gray
                    // fill.
                    drawManhole(startStation, lH.Manhole1, true);
                    drawManhole(startStation + dist, lH.Manhole2, false);
                    // The usable-length dimension at height -1.2 is left out when the pipe length
                    // is measured between manhole centres; the pipe-run dimension at -1.45 always
                    // spans x 0 to 9.
                    if (WeldeLin.Get().pipeLength != ObjektLength.Schachtmitte)
                        drawHorizontalMessureLine(fpM, penMass, startStation + lH.Manhole1.BasisDurchmesser / 2, startStation + dist - lH.Manhole2.BasisDurchmesser / 2, -1.2, "Nutzbare Länge (lichter Rohrschachtabstand) = {0}   H 52-1" + global::WeldeLin.WeldeLin.F(lH.Rohrlaenge));
                    drawHorizontalMessureLine(fpM, penMass, startStation, startStation + dist, -1.45, "Haltungslänge (Rohrleitungslänge) Lr = Lro = " + global::WeldeLin.WeldeLin.F(lH.Haltungslaenge));

                    #region Baugrubengefaelle
                    // Only without a cut horizon, and only when both manholes are real and each
                    // old ground level differs from its cover by more than 1 mm, a line from x 0
                    // to 9 shows the pit surface. Each end scales 3 by depth from ground over
                    // manhole depth, e.g. 3 × 2.4 / 3.0 = 2.4.
                    if (lH.cutHorIndex == 0)
                    {
                        double pit1Start = 0, pit2End = 0;
                        if (lH.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                            if (Math.Abs(lH.Manhole1.GroundLevelOld - lH.Manhole1.Deckelmitte.Z) > 0.001)
                            {
                                if (lH.Manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                                    if (Math.Abs(lH.Manhole2.GroundLevelOld - lH.Manhole2.Deckelmitte.Z) > 0.001)
                                    {
                                        pit1Start = pitDepthVirt * lH.Manhole1.SchachtTiefeVonGelaende / lH.Manhole1.Schachttiefe;
                                        pit2End = pitDepthVirt * lH.Manhole2.SchachtTiefeVonGelaende / lH.Manhole2.Schachttiefe;
                                        drawLine(penPlanum, 0, pit1Start, dist, pit2End);
                                    }
                            }
                    }
                    #endregion Baugrubengefaelle
                    // Colour is chosen by drainage type. It is set anew for every pipe because the
                    // second-pipe branch below leaves penPipe blue or brown.
                    penPipe.color = getPipeColor(lH.GetDewateringTypeParent());

                    //draw main pipe
                    drawLine(penPipe, startStation + lH.Manhole1.BasisDurchmesser / 2, lH.Hoehe / 1000.0, dist - lH.Manhole2.BasisDurchmesser / 2, lH.Hoehe / 1000.0);
                    //draw main metering
                    drawLine(penPipe, startStation + lH.Manhole1.BasisDurchmesser / 2, basisLevel, dist - lH.Manhole2.BasisDurchmesser / 2, basisLevel);
                    //if there is an additional pipe - draw it with min cover above it
                    if (lH.SecondPipe != null)
                    {
                        penPipe.color = Color.Blue;
                        // The second pipe is placed relative to this pipe's start: its bottom is
                        // ZA minus Haltungsanfang.Z above the invert, its top one outer diameter
                        // higher, and a brown line lies MinSecondCover above that top. Example:
                        // 0.40 above the start with outer diameter 0.30 gives lines at 0.40, 0.70
                        // and 0.70 plus the cover.
                        double yValSec = basisLevel + lH.SecondPipe.ZA - lH.Haltungsanfang.Z;

                        drawLine(penPipe, startStation + lH.Manhole1.BasisDurchmesser / 2, yValSec, dist - lH.Manhole2.BasisDurchmesser / 2, yValSec);
                        yValSec += lH.SecondPipe.SimplePipe.OuterDiameterAsMeter;
                        drawLine(penPipe, startStation + lH.Manhole1.BasisDurchmesser / 2, yValSec, dist - lH.Manhole2.BasisDurchmesser / 2, yValSec);
                        yValSec += lH.SecondPipe.MinSecondCover;

                        penPipe.color = Color.Brown;
                        drawLine(penPipe, startStation + lH.Manhole1.BasisDurchmesser / 2, yValSec, dist - lH.Manhole2.BasisDurchmesser / 2, yValSec);
                    }

                    #region FestlegungenILV
                    //** Bodenaustausch
                    if (lH.BodenAustausch.Count > 0)
                    {
                        double lastStat = 0;
                        double actStat=0;
                        double paintLevel=0 ;
                        double beforePaintLevel=0;
                        double dicke;
                        // The last soil-exchange entry only ends the segment before it (a whole-pipe
                        // exchange ends with an entry at the pipe length), so it is not drawn as a
                        // segment of its own. The else branch for actStat therefore never runs.
                        for (int i = 0; i < lH.BodenAustausch.Count-1 ; i++)
                        {
                            // Each segment level is the invert minus the bedding at the previous
                            // entry's station (0 for the first) minus this entry's thickness.
                            // Segments start no earlier than StartStatPit and end no later than
                            // manholeStation.
                            paintLevel = basisLevel - lH.AuflagerStaerke(lastStat) - lH.BodenAustausch[i].Dicke;
                            lastStat = lH.BodenAustausch[i].Station;
                            if (lastStat < lH.StartStatPit)  lastStat = lH.StartStatPit;
                            if (i< lH.BodenAustausch.Count - 1) 
                            {
                                actStat = lH.BodenAustausch[i+1].Station;
                                if (actStat > manholeStation)
                                    actStat = manholeStation;
                            }
                            else
                                actStat = manholeStation;
                            // From the second segment on, a vertical line joins this level to the
                            // previous one at the segment start.
                            if (i > 0)
                                drawLine(this.penPlanum, lastStat, paintLevel, lastStat,beforePaintLevel);
                            drawLine(this.penPlanum, lastStat, paintLevel, actStat, paintLevel);
                            drawTextInGrafic(fp, (lastStat + actStat) / 2, paintLevel, ("BTV") + lH.BodenAustausch[i].Dicke.ToString());
                            beforePaintLevel = paintLevel;
                        }

                        // Extra exchange under manhole 1. With a real manhole that has a pit, the
                        // line runs below the manhole floor and bedding and steps up by the
                        // thickness at StartStatPit; otherwise it lies the thickness below the
                        // trench bottom.
                        dicke = lH.getSoilExchangeAtManhole(lH.Manhole1);
                        if (dicke > 0)
                        {
                            //draw pit bottom exchange
                            manholeBottomLevel = basisLevel - lH.Manhole1.Bodenstaerke - WeldeLin.Get().optDickeAuflagerSchacht - dicke;
                            if (lH.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv && WeldeLin.Get().HasManholePit(lH.Manhole1.BasisDurchmesser))
                            {
                                drawLine(penPlanum, startStation, manholeBottomLevel, lH.StartStatPit, manholeBottomLevel);
                                drawLine(penPlanum, lH.StartStatPit, manholeBottomLevel, lH.StartStatPit, manholeBottomLevel + dicke);
                            }
                            else
                                drawLine(penPlanum, startStation, basisLevel - auflager - dicke, lH.StartStatPit, basisLevel - auflager - dicke);
                        }
                        // Same for manhole 2, mirrored so that it runs from manholeStation to x 9.
                        dicke = lH.getSoilExchangeAtManhole(lH.Manhole2);
                        if (dicke > 0)
                        {
                            //draw pit bottom exchange
                            manholeBottomLevel2 = basisLevel - lH.Manhole2.Bodenstaerke - WeldeLin.Get().optDickeAuflagerSchacht - dicke;
                            if (lH.Manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv && WeldeLin.Get().HasManholePit(lH.Manhole2.BasisDurchmesser))
                            {
                                drawLine(penPlanum, manholeStation, manholeBottomLevel2 + dicke, manholeStation, manholeBottomLevel2);
                                drawLine(penPlanum, manholeStation, manholeBottomLevel2, dist, manholeBottomLevel2);
                            }
                            else
                                drawLine(penPlanum, manholeStation, basisLevel - auflager - dicke, dist, basisLevel - auflager - dicke);
                        }
                    }
                    #endregion FestlegungenILV

                    // Pipe label at mid-span just above the invert: profilTyp 0 shows only the
                    // width, any other profile shows width / height.
                    if (lH.profilTyp == 0)
                        drawTextInGrafic(fp, dist / 2, 0.1, "DN:" + lH.Breite.ToString() + " " + lH.Material);
                    else
                        drawTextInGrafic(fp, dist / 2, 0.1, "Profil: " + lH.Breite.ToString() + " / " + lH.Hoehe.ToString() + " " + lH.Material);

                    // Ground line at height 3. For a real first manhole it starts at the cover
                    // edge (half the base left of centre, then one cover diameter to the right),
                    // for a fiktiv one at x 0, and it ends at manhole 2's base edge. A gray line
                    // at height 1 marks layers unless special layer definitions exist.
                    if (lH.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                    {
                        drawLine(penSoil, startStation - lH.Manhole1.BasisDurchmesser / 2 + lH.Manhole1.DeckelDurchmesser, pitDepthVirt, dist - lH.Manhole2.BasisDurchmesser / 2, pitDepthVirt);
                        if (lH.LayerList.Count > 0 && !lH.hasSpecialLayerDef())
                            drawLine(gray, startStation - lH.Manhole1.BasisDurchmesser / 2 + lH.Manhole1.DeckelDurchmesser, 1, dist - lH.Manhole2.BasisDurchmesser / 2, 1);
                    }
                    else
                    {
                        drawLine(penSoil, startStation, pitDepthVirt, dist - lH.Manhole2.BasisDurchmesser / 2, pitDepthVirt);
                        if (lH.LayerList.Count > 0 && !lH.hasSpecialLayerDef())
                            drawLine(gray, startStation, 1, dist - lH.Manhole2.BasisDurchmesser / 2, 1);
                    }
                    #region planum
                    // Collects station/elevation pairs of the planum in sketch heights. The
                    // trench-station dimensions below read them back with GetElevationAtStation,
                    // so the AddStation calls here decide where those dimensions end.
                    planumsTool planumTool = new planumsTool();
                    double endPlanum = 0;
                    if (lH.EinbauOberbau.Count > 0)
                        endPlanum = lH.EinbauOberbau.Last().GetEndStationValue();

                    // Planum is drawn only with a cut horizon and at least one EinbauOberbau
                    // section; each section lowers the ground height 3 by its total thickness.
                    if (lH.cutHorIndex > 0)
                    {
                        if (lH.EinbauOberbau.Count > 0)
                        {
                            xMess = 2.5;
                            xMess2 = 2.5;
                            // When the first section starts after the pipe start, the part before
                            // it stays at ground level, recorded as elevation 3 at station 0.
                            if (lH.EinbauOberbau[0].GetStartStationValue() > 0.001)
                            {
                                xPlanum = CalculateDrawStation(lH.EinbauOberbau[0].GetStartStationValue(), lH.EinbauOberbau[0].GetStartStationValue(), lH, dist, virtPitLength, realPitStation, manholeStation);
                                drawLine(penPlanum, xPlanum, xMess, xPlanum, xMess2);
                                planumTool.AddStation(0, pitDepthVirt);
                            }
                            #region if one single station

                            if (lH.EinbauOberbau.Count == 1)
                            {
                                double xPlanumEnd = 0;
                                // A single section covering the whole calculated pit range, within
                                // 1 mm, is drawn flat at height 2.5.
                                if (lH.EinbauOberbau[0].GetStartStationValue() <= lH.StartStatPitCalc + 0.001 && lH.EinbauOberbau[0].GetEndStationValue() >= lH.EndStatPitCalc - 0.001)
                                {
                                    xPlanum = CalculateDrawStation(lH.EinbauOberbau[0].GetStartStationValue(), lH.EinbauOberbau[0].GetStartStationValue(), lH, dist, virtPitLength, realPitStation, manholeStation);
                                    xPlanumEnd = CalculateDrawStation(lH.EinbauOberbau[0].GetEndStationValue(), lH.EinbauOberbau[0].GetEndStationValue(), lH, dist, virtPitLength, realPitStation, manholeStation);
                                    drawLine(penPlanum, xPlanum, xMess, xPlanumEnd, xMess);
                                    planumTool.AddStation(lH.EinbauOberbau[0].GetStartStationValue(), xMess);
                                }
                                else
                                {
                                    // Otherwise, a section starting inside the pit steps down at
                                    // its start: ground 3 from the pit start, then 3 minus the
                                    // total thickness. Example: a thickness of 0.6 steps from 3
                                    // down to 2.4.
                                    if (lH.EinbauOberbau[0].GetStartStationValue() > lH.StartStatPitCalc + 0.001)
                                    {
                                        planumTool.AddStation(0, pitDepthVirt);
                                        xPlanum = CalculateDrawStation(lH.StartStatPitCalc, lH.StartStatPitCalc, lH, dist, virtPitLength, realPitStation, manholeStation);
                                        xPlanumEnd = CalculateDrawStation(lH.EinbauOberbau[0].GetStartStationValue(), lH.EinbauOberbau[0].GetStartStationValue(), lH, dist, virtPitLength, realPitStation, manholeStation);
                                        xMess = pitDepthVirt;
                                        xMess2 = pitDepthVirt - lH.EinbauOberbau[0].IF_GetDickeGesamt();
                                        drawPlanumStep(xPlanum, xPlanumEnd, xMess, xMess2);
                                        planumTool.AddStation(lH.EinbauOberbau[0].GetStartStationValue(), xMess2);
                                    }
                                    else
                                    {
                                        planumTool.AddStation(lH.EinbauOberbau[0].GetStartStationValue(), pitDepthVirt - lH.EinbauOberbau[0].IF_GetDickeGesamt());
                                    }
                                    // A section ending before the pit end steps back up to ground
                                    // at its end, and the ground continues to realPitStation; a
                                    // section reaching the end keeps its lowered level up to x 9.
                                    if (lH.EinbauOberbau[0].GetEndStationValue() < lH.EndStatPitCalc + 0.001)
                                    {
                                        xPlanum = CalculateDrawStation(lH.EinbauOberbau[0].GetStartStationValue(), lH.EinbauOberbau[0].GetStartStationValue(), lH, dist, virtPitLength, realPitStation, manholeStation);
                                        xPlanumEnd = CalculateDrawStation(lH.EinbauOberbau[0].GetEndStationValue(), lH.EinbauOberbau[0].GetEndStationValue(), lH, dist, virtPitLength, realPitStation, manholeStation);
                                        xMess = pitDepthVirt - lH.EinbauOberbau[0].IF_GetDickeGesamt();
                                        xMess2 = pitDepthVirt;
                                        drawPlanumStep(xPlanum, xPlanumEnd, xMess, xMess2);
                                        planumTool.AddStation(lH.EinbauOberbau[0].GetEndStationValue(), xMess2);
                                        drawLine(penPlanum, xPlanumEnd, xMess2, realPitStation, xMess2);
                                    }
                                    else
                                    {
                                        drawLine(penPlanum, xPlanumEnd, xMess2, dist, xMess2);
                                    }
                                }
                            }
                            #endregion if one single station
                            #region more than one station
                            else
                            {
                                // Several sections: a tick down from ground marks the first
                                // section's start when it lies right of x 0. Each pair is joined
                                // at the end of the first: touching sections (gap under 2 mm) step
                                // straight from one level to the next, while a gap steps up to
                                // ground, runs along it and steps down at the next start.
                                double xPlanumStart = CalculateDrawStation(lH.EinbauOberbau.First().GetStartStationValue(), lH.EinbauOberbau.First().GetStartStationValue(), lH, dist, virtPitLength, realPitStation, manholeStation);
                                if (xPlanumStart > 0)
                                    drawLine(penPlanum, xPlanumStart, pitDepthVirt, xPlanumStart, xMess);
                                for (int i = 0; i < lH.EinbauOberbau.Count - 1; i++)
                                {
                                    xPlanum = CalculateDrawStation(lH.EinbauOberbau[i].GetEndStationValue(), lH.EinbauOberbau[i].GetEndStationValue(), lH, dist, virtPitLength, realPitStation, manholeStation);

                                    if (Math.Abs(lH.EinbauOberbau[i].GetEndStationValue() - lH.EinbauOberbau[i + 1].GetStartStationValue()) < 0.002)
                                    {
                                        xMess = pitDepthVirt - lH.EinbauOberbau[i].IF_GetDickeGesamt();
                                        xMess2 = pitDepthVirt - lH.EinbauOberbau[i + 1].IF_GetDickeGesamt();
                                        drawPlanumStep(xPlanumStart, xPlanum, xMess, xMess2);
                                        planumTool.AddStation(lH.EinbauOberbau[i].GetStartStationValue(), xMess);
                                        planumTool.AddStation(lH.EinbauOberbau[i + 1].GetStartStationValue(), xMess2);
                                    }
                                    else
                                    {
                                        xMess = pitDepthVirt - lH.EinbauOberbau[i].IF_GetDickeGesamt();
                                        xMess2 = pitDepthVirt;
                                        drawPlanumStep(xPlanumStart, xPlanum, xMess, xMess2);
                                        planumTool.AddStation(lH.EinbauOberbau[i].GetStartStationValue(), xMess);

                                        xMess = pitDepthVirt;
                                        xMess2 = pitDepthVirt - lH.EinbauOberbau[i + 1].IF_GetDickeGesamt();
                                        xPlanumStart = xPlanum;
                                        xPlanum = CalculateDrawStation(lH.EinbauOberbau[i + 1].GetStartStationValue(), lH.EinbauOberbau[i + 1].GetStartStationValue(), lH, dist, virtPitLength, realPitStation, manholeStation);
                                        drawPlanumStep(xPlanumStart, xPlanum, xMess, xMess2);
                                        planumTool.AddStation(lH.EinbauOberbau[i].GetEndStationValue(), xMess);
                                    }
                                    xPlanumStart = xPlanum;
                                }

                                // After the last section: if it ends at the pipe length (within 1
                                // mm), its level runs on to x 9; if it ends more than 1 cm
                                // earlier, it steps back up to ground at its end, recorded as
                                // elevation 3.
                                if (Math.Abs(endPlanum - lH.Haltungslaenge) < 0.001)
                                {
                                    drawLine(penPlanum, xPlanum, xMess2, dist, xMess2);
                                    planumTool.AddStation(lH.EinbauOberbau[lH.EinbauOberbau.Count - 1].GetStartStationValue(), xMess2);
                                }
                                if (Math.Abs(endPlanum - lH.Haltungslaenge) > 0.01)
                                {
                                    double endPlanumCalc = CalculateDrawStation(endPlanum, endPlanum, lH, dist, virtPitLength, realPitStation, manholeStation);
                                    drawLine(penPlanum, xPlanum, xMess2, endPlanumCalc, xMess2);
                                    drawLine(penPlanum, endPlanumCalc, xMess2, endPlanumCalc, pitDepthVirt);
                                    planumTool.AddStation(lH.EinbauOberbau[lH.EinbauOberbau.Count - 1].GetEndStationValue(), pitDepthVirt);

                                }
                            }
                            #endregion more than one statio

                        }
                    }
                    #endregion planum
                    // For a round manhole with a pit, a vertical dimension 0.3 outside the base,
                    // from the invert to ground, carries drain1Depth; drain2Depth is used on the
                    // right side.
                    if (WeldeLin.Get().HasManholePit(lH.Manhole1.BasisDurchmesser))
                    {
                        if (lH.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                            drawVerticalMessureLine(fpMvert, penMass, startStation - lH.Manhole1.BasisDurchmesser / 2 - 0.3, basisLevel, pitDepthVirt, "Schachttiefe von Baugrube bis Sohle = " + global::WeldeLin.WeldeLin.F(lH.drain1Depth));
                    }
                    if (WeldeLin.Get().HasManholePit(lH.Manhole2.BasisDurchmesser))
                    {
                        if (lH.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                            drawVerticalMessureLine(fpMvert, penMass, dist + lH.Manhole2.BasisDurchmesser / 2 + 0.3, basisLevel, pitDepthVirt, "Schachttiefe von Baugrube bis Sohle = " + global::WeldeLin.WeldeLin.F(lH.drain2Depth));
                    }
                    // Manhole floor level: the invert minus the floor thickness minus the manhole
                    // bedding optDickeAuflagerSchacht.
                    manholeBottomLevel = basisLevel - lH.Manhole1.Bodenstaerke - WeldeLin.Get().optDickeAuflagerSchacht;
                    manholeBottomLevel2 = basisLevel - lH.Manhole2.Bodenstaerke - WeldeLin.Get().optDickeAuflagerSchacht;

                    // With a real manhole that has a pit, the trench bottom runs at floor level
                    // under the manhole and steps up at StartStatPit to bedding level. A second
                    // dimension, 0.5 outside the base, then adds floor and bedding to drain1Depth.
                    // Otherwise the bottom runs flat at invert minus bedding.
                    if (lH.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv && WeldeLin.Get().HasManholePit(lH.Manhole1.BasisDurchmesser))
                    {
                        drawLine(penSoil, startStation, manholeBottomLevel, lH.StartStatPit, manholeBottomLevel);
                        drawLine(penSoil, lH.StartStatPit, manholeBottomLevel, lH.StartStatPit, basisLevel - auflager);
                        if (WeldeLin.Get().HasManholePit(lH.Manhole1.BasisDurchmesser))
                            drawVerticalMessureLine(fpMvert, penMass, startStation - lH.Manhole1.BasisDurchmesser / 2 - 0.5, manholeBottomLevel, pitDepthVirt, "Schachttiefe von Baugrube bis Sohle = " + global::WeldeLin.WeldeLin.F(lH.drain1Depth+lH.Manhole1.Bodenstaerke+sewerTool.optDickeAuflagerSchacht));
                    }
                    else
                        drawLine(penSoil, startStation, basisLevel - auflager, lH.StartStatPit, basisLevel - auflager);
               
                    // The middle stretch from StartStatPit to manholeStation is drawn at invert
                    // minus bedding in both cases.
                    drawLine(penSoil, lH.StartStatPit, basisLevel - auflager, manholeStation, basisLevel - auflager);

                    // Mirror of the manhole 1 case, from manholeStation to x 9.
                    if (lH.Manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv && WeldeLin.Get().HasManholePit(lH.Manhole2.BasisDurchmesser))
                    {
                        drawLine(penSoil, manholeStation, basisLevel - auflager, manholeStation, manholeBottomLevel2);
                        drawLine(penSoil, manholeStation, manholeBottomLevel2, dist, manholeBottomLevel2);
                        if (WeldeLin.Get().HasManholePit(lH.Manhole2.BasisDurchmesser))
                            drawVerticalMessureLine(fpMvert, penMass, dist + lH.Manhole2.BasisDurchmesser / 2 + 0.5, manholeBottomLevel2, pitDepthVirt, "Schachttiefe von Baugrube bis Sohle = " + global::WeldeLin.WeldeLin.F(lH.drain2Depth + lH.Manhole2.Bodenstaerke + sewerTool.optDickeAuflagerSchacht));
                    }
                    else
                        drawLine(penSoil, manholeStation, basisLevel - auflager, dist, basisLevel - auflager);


                    #region FestlegungenStationsbezogen
                    // Chain anchors and counters are reset for each pipe. subPitLength starts at
                    // ground 3, and without a cut horizon it keeps its last value except at the
                    // first or last station.
                    stationCounter = 0;
                    realStation = 0;
                    subStation3 = 0;
                    subStation2 = 0;
                    subPitLength = 3;
                    yPit = 3;
                    if (lH.TrenchStationList.Count > 0)
                    {
                        TrenchStation preDefStat = null;
                        for (int i = 0; i < lH.TrenchStationList.Count; i++)
                        {

                            preDefStat = lH.TrenchStationList[i];
                            // Stations marked only DepthStep125, DepthStep200 or Exchange, and
                            // stations whose significant cut depth is under 1 mm, get no dimension
                            // and do not advance stationCounter.
                            if (preDefStat.IsOnlyMeaning(TrenchStationMeanings.DepthStep125)) continue;
                            if (preDefStat.IsOnlyMeaning(TrenchStationMeanings.DepthStep200)) continue;
                            if (preDefStat.IsOnlyMeaning(TrenchStationMeanings.Exchange)) continue;
                            if (preDefStat.GetSignificantDepthCut() < 0.001) continue;
                            realMessStation = CalculateDrawStation(preDefStat.StationValue, preDefStat.StationValue, lH, dist, virtPitLength, realPitStation, manholeStation);
                            // With a cut horizon, the dimension ends at the planum height for this
                            // station. When the next station lies at the same place (within 2 mm),
                            // the height 5 mm earlier is read, so the level before the step is
                            // used. Without planum entries the dimension ends at ground 3.
                            if (lH.cutHorIndex > 0)
                            {
                                if (planumTool.HasItems())
                                {
                                    if (i < lH.TrenchStationList.Count - 1)
                                    {
                                        if (Math.Abs(lH.TrenchStationList[i + 1].StationValue - preDefStat.StationValue) < 0.002)
                                            subPitLength = planumTool.GetElevationAtStation(preDefStat.StationValue-0.005);
                                        else
                                            subPitLength = planumTool.GetElevationAtStation(preDefStat.StationValue);
                                    }
                                    else
                                        subPitLength = planumTool.GetElevationAtStation(preDefStat.StationValue);
                                }
                                else
                                    subPitLength = pitDepthVirt;   
                            }
                            #region baugrubengefaelle ohne planum
                            //** Baugrubengefaelle nur ohne Planum
                            if (lH.cutHorIndex == 0)
                                {
                                    //Ersten festlegen
                                    if (lH.Manhole1.ManholeType!= GarvotorSchacht.schachtTypeList.fiktiv)
                                        if (lH.Manhole1.GroundLevelOld > 0)
                                            if (preDefStat.Equals(lH.TrenchStationList[0]))
                                                if (Math.Abs(lH.Manhole1.GroundLevelOld  - lH.Manhole1.Deckelmitte.Z) > 0.001)
                                                {
                                                    // Without a cut horizon, only the first and last
                                                    // stations next to a real manhole whose old ground
                                                    // is above 0 and differs from its cover get a scaled
                                                    // top: 3 × depth from ground / manhole depth.
                                                    subPitLength = pitDepthVirt * lH.Manhole1.SchachtTiefeVonGelaende / lH.Manhole1.Schachttiefe;
                                                }
                                    if (lH.Manhole2.ManholeType!=GarvotorSchacht.schachtTypeList.fiktiv)
                                        if(lH.Manhole2.GroundLevelOld > 0)
                                        if (preDefStat.Equals(lH.TrenchStationList.Last()))
                                            if (Math.Abs(lH.Manhole2.GroundLevelOld - lH.Manhole2.Deckelmitte.Z) > 0.001)
                                            {
                                                subPitLength = pitDepthVirt * lH.Manhole2.SchachtTiefeVonGelaende / lH.Manhole2.Schachttiefe;
                                            }
                                }
                            #endregion

                            // The station description is appended to the label only when there are
                            // more than two stations.
                            dichte = ("DN:")+ global::WeldeLin.WeldeLin.F(preDefStat.GetSignificantDepthCut());
                            if (lH.TrenchStationList.Count > 2)
                                dichte = dichte +(" Station: ") + preDefStat.Description + " m";

                            // A dimension closer than 0.2 to the previous one is shifted 0.2 to
                            // the right, e.g. previous 4.50 and current 4.60 gives 4.80. At the
                            // same place (2 mm) and with the same top height it is dropped; the
                            // continue also skips the updates of beforePt, actPlanumHeight and
                            // stationCounter.
                            subStation = realMessStation;
                            if (stationCounter > 0)
                            {
                                if (Math.Abs(subStation - beforePt) < 0.2)
                                {
                                    if (Math.Abs(realMessStation - beforePt) < 0.002 && Math.Abs(actPlanumHeight - subPitLength) < 0.002)
                                        continue;
                                    subStation += 0.2;
                                }
                            }
                            // The dimension starts at the trench bottom, or at height 1 when
                            // layers exist.
                            yPit = basisLevel - auflager;
                            if (lH.LayerList.Count > 0)
                                yPit = 1;
                            // A fill depth change with both geometries gives two dimensions: one
                            // 0.2 to the left, reaching the previous station's top, with the depth
                            // before; and one at the station with the depth behind.
                            if (preDefStat.HasDepthChangeFill() && preDefStat.GeomBefore != null && preDefStat.GeomBehind != null)
                            {
                                drawVerticalMessureLine(fpMvert, penMass, subStation - 0.2,yPit, actPlanumHeight, (("DN:")) + global::WeldeLin.WeldeLin.F(preDefStat.GeomBefore.DepthCut) + (" Station: ") + preDefStat.Description + "m");
                                drawVerticalMessureLine(fpMvert, penMass, subStation,yPit,subPitLength, (("DN:")) + global::WeldeLin.WeldeLin.F(preDefStat.GeomBehind.DepthCut) + (" Station: ") + preDefStat.Description + "m");
                            }
                            else
                                drawVerticalMessureLine(fpMvert, penMass, subStation,yPit, subPitLength ,dichte);
                            beforePt = subStation;
                            //** horizontale
                            bool cutChange = preDefStat.HasDepthChangeCut();
                            if (stationCounter > 0)
                            {
                                if ((!cutChange && preDefStat.HasAnyMeaning(TrenchStationMeanings.Kink | TrenchStationMeanings.DepthStep125 | TrenchStationMeanings.DepthStep200 | TrenchStationMeanings.DepthStepLV |TrenchStationMeanings.TrenchEnd))
                                     || (cutChange && preDefStat.HasMeaning(TrenchStationMeanings.TrenchEnd)))
                                {
                                    drawHorizontalMessureLine(fpM, penMass, subStation2, realMessStation, -0.75, global::WeldeLin.WeldeLin.F(preDefStat.StationValue - virtStation));
                                    subStation2 = realMessStation; virtStation = preDefStat.StationValue;
                                }
                                if (cutChange)
                                {
                                    if (lH.TrenchStationList.Count > 2)
                                    {
                                        drawHorizontalMessureLine(fpM, penMass, subStation3, realMessStation, -0.95, global::WeldeLin.WeldeLin.F(preDefStat.StationValue - realStation));
                                        subStation3 = realMessStation; realStation = preDefStat.StationValue;
                                    }
                                }
                            }
                            else if (stationCounter == 0)
                            {
                                // The first counted station sets both chain anchors without
                                // drawing anything.
                                subStation2 = realMessStation;
                                subStation3 = realMessStation;
                                realStation = preDefStat.StationValue;
                                virtStation = preDefStat.StationValue;
                            }
                            // Kept as the previous top for the overlap test and for the left
                            // dimension at a fill change.
                            actPlanumHeight = subPitLength;
                            stationCounter++;
                        }
                    }
                    // For a partial calculation, a dimension at height 0.45 marks the uncalculated
                    // range from maxTiefe.fromStat, never left of the first trench station, to
                    // maxTiefe.toStat.
                    if (partialCalc  && maxTiefe != null)
                    {
                        double kF = CalculateDrawStation(lH.TrenchStationList[0].StationValue, lH.TrenchStationList[0].StationValue, lH, dist, virtPitLength, realPitStation, manholeStation);
                        realMessStation = CalculateDrawStation(maxTiefe.fromStat, maxTiefe.fromStat, lH, dist, virtPitLength, realPitStation, manholeStation);
                        if (kF > realMessStation)
                            realMessStation = kF;
                        double kT = CalculateDrawStation(maxTiefe.toStat, maxTiefe.toStat, lH, dist, virtPitLength, realPitStation, manholeStation);
                        drawHorizontalMessureLine(fpM, penMass, realMessStation, kT, 0.45, (("DN wird nicht vollständig berechnet")));
                    }
                    #endregion
                }
                #endregion
                // Base-detail rows, with manhole 1 values at 70 mm and manhole 2 values at 180 mm.
                // Start values come from the first station's geometry behind, end values from the
                // last station's geometry before; the station list is non-empty because empty
                // pipes were skipped. Two extra line feeds follow the block.
                if (WeldeLin.Get().ModuleOptions.IsPrintBaseDetails == WeldeLin.garvotor_Decision.ja)
                {
                    printDoubleValueLine("Hochwert:", lH.Manhole1.Schachtmitte.X, lH.Manhole2.Schachtmitte.X);
                    printDoubleValueLine("Rechtswert:", lH.Manhole1.Schachtmitte.Y, lH.Manhole2.Schachtmitte.Y);
                    printDoubleValueLine("Baugrube Ende:", lH.Manhole1.Deckelmitte.Z, lH.Manhole2.Deckelmitte.Z);
                    printDoubleValueLine("Sohle:", lH.Manhole1.Schachtmitte.Z, lH.Manhole2.Schachtmitte.Z);
                    printDoubleValueLine("Schachthöhe:", lH.Manhole1.SchachtTiefeVonGelaende, lH.Manhole2.SchachtTiefeVonGelaende);

                    printDoubleValueLine("Planumhöhe:", lH.Manhole1._PlanumElevation(lH, false), lH.Manhole2._PlanumElevation(lH, false));

                    printDoubleValueLine("Rohrlage Anfang:", lH.TrenchStationList[0].GeomBehind.BaseHeight, lH.TrenchStationList.Last().GeomBefore.BaseHeight);
                    printDoubleValueLine("Rohrgrabentiefe:", lH.TrenchStationList[0].GetSignificantDepthCut(), lH.TrenchStationList.Last().GetSignificantDepthCut());
                    printDoubleValueLine("Zone ZOK Anf- Ende", lH.PipeZoneOkStart, lH.PipeZoneOkEnd);

                    printDoubleValueLine("Rohrgrabenfüllung:", lH.TrenchStationList[0].GeomBehind.DepthFill, lH.TrenchStationList.Last().GeomBefore.DepthFill);
                    printSingleValueLine("Grabenbreite:", lH.TrenchStationList[0].GetSignificantTrechWidth().TotalWidth);
                    rYTab += fp.rLineFeedMM * 2;
                }
                // Both headings share one row; PrintQuantities continues from rYTab, 1.2 subtitle
                // line feeds lower.
                page.AddAlignedMM(rX, 0, rYTab, 1, new RepString(fp_SubTitle, "Kubaturenermittlung : "));
                page.AddAlignedMM(rXTab1, 0, rYTab, 1, new RepString(fp_SubTitle, "Massenermittlung : "));
                rYTab += fp_SubTitle.rLineFeedMM * 1.2;
                MassesTool.PrintQuantities(lH, partialCalc);
            }
        }
        /// <summary>
        /// Horizontal at plElev1 from start to end, then vertical at the end up or down to plElev2.
        /// Example: (1, 4, 3, 2.4) draws ground from x 1 to 4 and drops to 2.4 at x 4.
        /// </summary>
        void drawPlanumStep(double startStatVirt, double endStatVirt, double plElev1, double plElev2)
        {
            drawLine(penPlanum, startStatVirt, plElev1, endStatVirt, plElev1);
            drawLine(penPlanum, endStatVirt, plElev1, endStatVirt, plElev2);
        }
        /// <summary>
        /// Maps a real station to sketch x; callers pass dist, virtPitLength, realPitStation and
        /// manholeStation as the last four arguments. Up to StartStatPit the value is kept; inside
        /// the pit it is scaled; beyond EndStatPit it is offset from endPitFikt. Example:
        /// StartStatPit 1, EndStatPit 41, pitLengthReal 40, pitLengthVirt 7 and endPitFikt 8 give
        /// 21 → 4.5, 41 → 8 and 42 → 9.
        /// </summary>
        double CalculateDrawStation(double realStat, double sortStat, GarvotorHaltung  lH ,double fiktHaltungslaenge, double pitLengthReal,double pitLengthVirt,double endPitFikt)
        {
            // With a fiktiv second manhole, the exact pit end maps straight to the sketch end.
            if (lH.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                if (realStat == lH.EndStatPit)
                    return fiktHaltungslaenge;

            double retVal = 0;

            if (realStat > lH.StartStatPit && realStat <= lH.EndStatPit)
            {
                retVal = lH.StartStatPit + (realStat - lH.StartStatPit) / pitLengthReal  * pitLengthVirt;
            }
            else if (realStat > lH.EndStatPit)
            {
                retVal = endPitFikt + (realStat  - lH.EndStatPit);
            }
            else
                retVal = realStat;

            // When the two station values differ by about 1 mm (between 0.0009 and 0.0011), the
            // result is moved 0.001 further.
            if (Math.Abs(sortStat - realStat) < 0.0011)
                if (Math.Abs(sortStat - realStat) > 0.0009)
                    retVal += 0.001;

            return retVal;
        }


        Color getPipeColor(entwTypeList etype)
        {
            switch (etype)
            {
                case entwTypeList.Mischwasser:
                    return Color.Magenta;
                case entwTypeList.Schmutzwasser:
                    return Color.Red;
                case entwTypeList.Regenwasser:
                    return Color.Blue;
                default:
                    return Color.Black;
            }
        }
        /// <summary>
        /// Filled rectangle: the corner (xa, ya) is transformed to the page, the size comes from
        /// the transformed difference to (xe, ye), and that height is passed negated to RepRectMM.
        /// </summary>
        void drawPipeZone(double xa, double ya, double xe, double ye)
        {
            BrushProp brush = new BrushProp(this, Color.LightGray);
            //Koord transformation
            double xui, yui;
            RalleVia.transformGrafic._Instance.GetTransformedCoord(xa, ya, out xui, out yui);
            double xill, yill;
            RalleVia.transformGrafic._Instance.GetTransformedCoordDiff(xa, ya, xe, ye, out xill, out yill);
            page.AddMM(xui, yui, new RepRectMM(brush, xill, -yill));
        }
        /// <summary>
        /// Same fill as drawPipeZone, used for the manhole floor slab.
        /// </summary>
        void drawManholeBottom(double xa, double ya, double xe, double ye)
        {
            BrushProp brush = new BrushProp(this, Color.LightGray);
            //Koord transformation
            double xui, yui;
            RalleVia.transformGrafic._Instance.GetTransformedCoord(xa, ya, out xui, out yui);
            double xill,yill;
            RalleVia.transformGrafic._Instance.GetTransformedCoordDiff(xa, ya, xe,ye,out xill,out yill);
            page.AddMM(xui, yui, new RepRectMM(brush, xill, -yill));
        }
        
        /// <summary>
        /// Spans shorter than 0.0011 sketch units draw nothing, which also hides chain segments
        /// between stations at the same sketch x.
        /// </summary>
        void drawHorizontalMessureLine(FontProp locF, PenProp locPen, double xa, double xe, double y, string messeurtext)
        {
            if (Math.Abs(xe - xa) < 0.0011) return;
            double xaT, yT, xeT;
            RalleVia.transformGrafic._Instance.GetTransformedCoord(xa, y, out xaT, out yT);
            RalleVia.transformGrafic._Instance.GetTransformedCoord(xe, y, out xeT, out yT);
            RalleVia.pdfTools._Instance.horizontalMessurLine(page, locPen, locF, xaT, xeT, yT, messeurtext);
        }
        
        /// <summary>
        /// Both ends share x, so only the transformed heights differ; unlike the horizontal version
        /// there is no zero-length check.
        /// </summary>
        void drawVerticalMessureLine(FontProp locF, PenProp locPen, double x, double ya, double ye, string messeurtext)
        {
            double xT, yaT, yeT;
            RalleVia.transformGrafic._Instance.GetTransformedCoord(x, ya, out xT, out yaT);
            RalleVia.transformGrafic._Instance.GetTransformedCoord(x, ye, out xT, out yeT);
            RalleVia.pdfTools._Instance.verticalMessurLine(page, locPen, locF, xT, yaT, yeT, messeurtext);
        }
        /// <summary>
        /// Real manhole: the base spans xl to xr with the floor slab below 0. The left wall rises
        /// to ground 3; the right wall rises to 2.2, then a sloped line runs inward to x2 (0.625
        /// right of the left wall) at 2.8, with a short shaft up to 3. The DN label uses the full
        /// base diameter. Fiktiv: one line from 0 to 3.
        /// </summary>
        void drawManhole(double station, GarvotorSchacht s, bool isFirst)
        {
            double statDrawed = station;

            if (s.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                double unit = s.BasisDurchmesser / 2;
                double pipeBottomDicke = s.Bodenstaerke;
                double xl = station - unit; ;
                double xr = station + unit;
                statDrawed = xl;
                double x2 = station - unit + 0.625;

                drawLine(pen, xl, 0, xr, 0);
                drawLine(pen, statDrawed, 0, statDrawed, 3);
                drawLine(pen, xr, 0, xr, 2.2);
                drawLine(pen, xr, 2.2, x2, 2.8);
                drawLine(pen, statDrawed, 3, x2, 3);
                drawLine(pen, statDrawed, 2.2, xr, 2.2);
                drawLine(pen, statDrawed, 2.8, x2, 2.8);
                drawLine(pen, statDrawed, 3, x2, 3);
                drawLine(pen, x2, 2.8, x2, 3);
                drawLine(pen, statDrawed, 0 - pipeBottomDicke, xr, 0 - pipeBottomDicke);
                drawLine(pen, statDrawed, 0 - pipeBottomDicke, statDrawed, 0);
                drawLine(pen, xr, 0 - pipeBottomDicke, xr, 0);
                drawManholeBottom(statDrawed, 0 - pipeBottomDicke, xr, 0);

                double nu = unit * 2;
                double ye = -0.5;
                if (WeldeLin.Get().isManholePit)
                    ye = -0.25;
                drawTextInGrafic(fp, station, ye, (("DN:")) + global::WeldeLin.WeldeLin.F(nu));
            }
            else //fiktive Haltung
                drawLine(pen, statDrawed, 0, statDrawed, 3);

            // The name sits at height 3.2. Ground level and Schachtmitte.Z are added only without
            // base details, where the table row Sohle would show Schachtmitte.Z. The first
            // manhole's label is left-aligned.
            double topHeight = 3.2;
            if (WeldeLin.Get().ModuleOptions.IsPrintBaseDetails != WeldeLin.garvotor_Decision.ja)
                drawTextInGrafic(fp, station, topHeight, "M" + s.Nummer + " H: " + s.SignificantGroundLevelNew.ToString() + " DH:" + global::WeldeLin.WeldeLin.F(s.Schachtmitte.Z), isFirst);
            else
                drawTextInGrafic(fp, station, topHeight, "M" + s.Nummer, isFirst);
        }
        /// <summary>
        /// Left-aligned text ignores the transformed x and always starts 30 mm from the page edge;
        /// otherwise AddCB_MM places it at the transformed point.
        /// </summary>
        void drawTextInGrafic(FontProp locF, double xa, double ya, string text, bool isAlignLeft=false)
        {
            RalleVia.transformGrafic._Instance.GetTransformedCoord(xa, ya, out xa, out ya);
            if (isAlignLeft)
                page.AddMM(30, ya, new RepString(locF, text));
            else
                page.AddCB_MM(xa, ya, new RepString(locF, text));
        }
        /// <summary>
        /// Transforms the start point and adds the line with its transformed delta, so sketch-unit
        /// lines follow the transform set for the current pipe.
        /// </summary>
        void drawLine(PenProp locPen, double xa, double ya, double xe, double ye)
        {
            double xT, yT;
            RalleVia.transformGrafic._Instance.GetTransformedCoord(xa, ya, out xT, out yT);
            double xLine, yLine;
            RalleVia.transformGrafic._Instance.GetTransformedCoordDiff(xa, ya, xe, ye, out xLine, out yLine);
            page.AddLT_MM(xT, yT, new RepLineMM(locPen, xLine, yLine));
       }
        /// <summary>
        /// Title at 30 mm, value placed with horizontal alignment 1 at 70 mm, then rYTab moves down
        /// one line feed.
        /// </summary>
        void printSingleValueLine(string title, double v1)
        {
            page.AddAlignedMM(30, 0, rYTab, 1, new RepString(fp, title + (":")));
            page.AddAlignedMM(70, 1, rYTab, 1, new RepString(fp, global::WeldeLin.WeldeLin.F(v1)));
            rYTab = rYTab + fp.rLineFeedMM;
        }
        /// <summary>
        /// Like printSingleValueLine, with the second value placed at 180 mm on the same row.
        /// </summary>
        void printDoubleValueLine(string title, double v1, double v2)
        {
            page.AddAlignedMM(30, 0, rYTab, 1, new RepString(fp, title + (":")));
            page.AddAlignedMM(70, 1, rYTab, 1, new RepString(fp, global::WeldeLin.WeldeLin.F(v1)));
            page.AddAlignedMM(180, 1, rYTab, 1, new RepString(fp, global::WeldeLin.WeldeLin.F(v2)));
            rYTab = rYTab + fp.rLineFeedMM;

        }
    }
}
