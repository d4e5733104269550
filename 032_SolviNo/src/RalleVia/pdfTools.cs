/*
 * Builds PDF output with the Root.Reports library. It writes a report to a file and can open it in
 * a viewer, and it draws measurement graphics in millimetres: dimension lines, arrows, angle arcs
 * and A4 frames. It also loads and saves page templates as XML DataSets. The shared instance from
 * _Instance holds the current A4 page; readTemplateFromFile fills that page's template and
 * saveTemplateToFile writes it back, so saving needs an earlier read or a page assigned through
 * _A4Page. Arcs are drawn as chains of straight segments from a polyline approximation, either in
 * page coordinates or through the shared transformGrafic mapping. Helpers turn radians or degrees
 * into text rotations, collect object extents and shorten titles.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Root.Reports;
using GeometrieManager;
using WelvaNix;
using System.Drawing;
using GARVOTOR_Controls;
using fennoNor;

namespace RalleVia
{
    /// <summary>
    /// The public constructor allows separate objects next to the one shared through _Instance.
    /// Most methods work only on their arguments; only the template methods share localA4Page and
    /// the stream field.
    /// </summary>
    public class pdfTools
    {
        #region private Properties
        /// <summary>
        /// Backing field for _Instance; it is null until the first access and again after
        /// SetInstanceNull.
        /// </summary>
        private static pdfTools instance = null;
        /// <summary>
        /// Page whose template readTemplateFromFile fills and saveTemplateToFile serializes; it is
        /// created on the first template read unless assigned earlier through _A4Page.
        /// </summary>
        private RalleVia.zalroLiaPageA4 localA4Page;

        #endregion

        #region public properties

        /// <summary>
        /// Set by readTemplateFromFile to a read stream on the company logo when the template has a
        /// picture box and the logo file is available, and set to null on every other successful
        /// read.
        /// </summary>
        public System.IO.FileStream stream;
        #endregion
        #region constructor  and instancing

        public pdfTools()
        {
        }
        public static RalleVia.pdfTools _Instance
        {
            get
            {
                // The first access after SetInstanceNull builds a fresh object, which has no A4
                // page and no stream yet.
                if (instance == null)
                {
                    instance = new pdfTools();
                }

                return instance;

            }
           

        }
        public static void SetInstanceNull()
        {
            // Dropping the reference also drops the cached page template, so the next template
            // read through _Instance starts from a new page.
            instance = null;
        }

        #endregion
        #region properties
        /// <summary>
        /// Current A4 PDFPage
        /// </summary>
        public RalleVia.zalroLiaPageA4 _A4Page
        {
            get
            {
                return localA4Page;
            }
            set
            {
                localA4Page = value;
            }
        }
        #endregion
        #region public methods
        /// <summary>
        /// creates  Temprorary PDF and then Displayes it 
        /// </summary>
        /// <param name="report"></param>
        public static  void ViewPDF(Root.Reports.Report report)
        {
            // Path.GetTempFileName returns a rooted path to a newly created empty file, so
            // createPDF skips the document-folder step and writes the report to that file before
            // opening it; the returned name is not used further.
            string filename = pdfTools.createPDF(report,System.IO.Path.GetTempFileName(),false,true);
        }


        /// <summary>
        /// creates PDF and then Displayes it 
        /// </summary>
        /// <param name="report"></param>
        public static string createPDF(Root.Reports.Report report, string sFileName, bool isPersistant = false,bool openViewer = true)
        {
            // A relative name is placed in the folder from Pfade.GetDocumentPath, which gets
            // isPersistant to choose that folder; a rooted path is used unchanged.
            if (!System.IO.Path.IsPathRooted(sFileName))
                sFileName = System.IO.Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(isPersistant), sFileName); 
            
            // The name returned by RT.CreatePDF replaces the requested one; that name is the one
            // opened and returned.
            sFileName = Root.Reports.RT.CreatePDF(report, sFileName);

            if (openViewer)
            {
                Root.Reports.RT.ViewDocument(sFileName);
            }

            return sFileName;
        }
        /// <summary>
        /// Für Persistente Pdfs wird auch der Link in der db1 gespeichert;openViewer wird auf false gesetzt 
        /// </summary>
        /// <param name="report"></param>
        /// <param name="sFileName"></param>
        /// <param name="propCont"></param>
        /// <param name="isPersistant"></param>
        public static void createPDFWithLink(Root.Reports.Report report, string sFileName, selneVo.PropertyContainer propCont, bool isPersistant)
        {
            // The viewer is always suppressed here, and the path as completed by createPDF is used
            // for the property below.
            sFileName = createPDF(report, sFileName, isPersistant, false);
            if (isPersistant)
            {
                
                // Only persistent PDFs get a property. Example: "C:\Docs\Plan 3.pdf" gives the
                // Name "Plan 3" and the value "Plan 3.pdf", so the stored value holds no folder.
                selneVo.PropertyString newPropString = new selneVo.PropertyString();
                newPropString.Name = System.IO.Path.GetFileNameWithoutExtension(sFileName).ToString();
                newPropString.SetValue(System.IO.Path.GetFileName(sFileName).ToString());
                propCont.AddProperty(newPropString);
            }
        }


        /// <summary>
        /// Zeichnet ein Masslinie ()mm)
        /// </summary>
        /// <param name="page">PDF page</param>
        /// <param name="pen">Stiftproperty</param>
        /// <param name="fp">textdefinition</param>
        /// <param name="xa">x Anfang</param>
        /// <param name="xe">x Ende</param>
        /// <param name="y">Y Position</param>
        /// <param name="messeurtext">Anzeigetext</param>
        public void horizontalMessurLine(Root.Reports.Page page, Root.Reports.PenProp pen, Root.Reports.FontProp fp, double xa, double xe, double y, string messeurtext)
        {
            // Example with xa=10, xe=50, y=100: w=40, so the main line runs from x=9 to x=51 at
            // y=100, extending 1 mm past both measured points.
            double w = xe - xa;
            page.AddLT_MM(xa - 1, y, new Root.Reports.RepLineMM(pen, w + 2, 0));
            // Two 2 mm ticks across the line, from y-1 to y+1, at each measured point.
            page.AddLT_MM(xa, y - 1, new Root.Reports.RepLineMM(pen, 0, 2));
            page.AddLT_MM(xe, y - 1, new Root.Reports.RepLineMM(pen, 0, 2));
            // Slanted strokes from (x-1, y+1) to (x+1, y-1) cross the line exactly at xa and xe,
            // giving the usual dimension marks.
            page.AddLT_MM(xa - 1, y + 1, new Root.Reports.RepLineMM(pen, 2, -2));
            page.AddLT_MM(xe - 1, y + 1, new Root.Reports.RepLineMM(pen, 2, -2));
            // The label is placed centre-bottom at the midpoint (30 in the example), 0.9 mm toward
            // smaller y so it sits beside the line rather than on it.
            page.AddCB_MM(xa + ((xe - xa) / 2), y - 0.9, new Root.Reports.RepString(fp, messeurtext));

        }
        /// <summary>
        /// Zeichnet ein senkrechte Masslinie ()mm)
        /// </summary>
        /// <param name="page">PDF page</param>
        /// <param name="pen">Stiftproperty</param>
        /// <param name="fp">textdefinition</param>
        /// <param name="x">x x</param>
        /// <param name="ya">y Anfang</param>
        /// <param name="ye">y Ende</param>
        /// <param name="messeurtext">Anzeigetext</param>
        public void verticalMessurLine(Root.Reports.Page page, Root.Reports.PenProp pen, Root.Reports.FontProp fp, double x, double ya, double ye, string messeurtext)
        {

            // Unlike the horizontal variant, the main line is shortened: with ya=10 and ye=50,
            // h=40 and the line runs from y=11 to y=49, 1 mm short of each end.
            double h = ye - ya;
            page.AddLT_MM(x, ya + 1, new Root.Reports.RepLineMM(pen, 0, h - 2));
            // 2 mm ticks across the line at both ends, centred on x.
            page.AddLT_MM(x - 1, ya, new Root.Reports.RepLineMM(pen, 2, 0));
            page.AddLT_MM(x - 1, ye, new Root.Reports.RepLineMM(pen, 2, 0));
            // Slanted strokes from (x-1, y-1) to (x+1, y+1) pass through (x, ya) and (x, ye).
            page.AddLT_MM(x - 1, ya - 1, new Root.Reports.RepLineMM(pen, 2, 2));
            page.AddLT_MM(x - 1, ye - 1, new Root.Reports.RepLineMM(pen, 2, 2));
            // The text anchor is at the midpoint of the span, shifted 0.5 mm toward smaller x.
            page.AddCB_MM(x - 0.5, ya + h / 2, new Root.Reports.RepString(fp, messeurtext));

        }

        /// <summary>
        /// Zeichnet ein senkrechte Masslinie ()mm) mit einer Möglcihkeit einen Textoffset anzugeben, dadurch hat der Text nichts mehr mit der Länge der Linie zu tun
        /// </summary>
        /// <param name="page">PDF page</param>
        /// <param name="pen">Stiftproperty</param>
        /// <param name="fp">textdefinition</param>
        /// <param name="x">x x</param>
        /// <param name="ya">y Anfang</param>
        /// <param name="ye">y Ende</param>
        /// <param name="messeurtext">Anzeigetext</param>
        /// <param name="offset">Möglichkeit des Textoffsets , up:Text ist über der Linie,down: Text ist unter der Linie, side: Text ist rechts der Linie,center: Text ist auf der Linie</param>
        public void verticalMessurLineTextOffset(Root.Reports.Page page, Root.Reports.PenProp pen, Root.Reports.FontProp fp, double x, double ya, double ye, string messeurtext,textOffset offset)
        {
            // Lines and ticks match verticalMessurLine; only the label position depends on offset.
            double h = ye - ya;
            page.AddLT_MM(x, ya + 1, new Root.Reports.RepLineMM(pen, 0, h - 2));
            page.AddLT_MM(x - 1, ya, new Root.Reports.RepLineMM(pen, 2, 0));
            page.AddLT_MM(x - 1, ye, new Root.Reports.RepLineMM(pen, 2, 0));
            page.AddLT_MM(x - 1, ya - 1, new Root.Reports.RepLineMM(pen, 2, 2));
            page.AddLT_MM(x - 1, ye - 1, new Root.Reports.RepLineMM(pen, 2, 2));
            if (offset == textOffset.down)
            {
                // The down case puts the label 4 mm toward smaller y from the midpoint: ya=10,
                // ye=50 gives y=26 instead of 30.
                page.AddCB_MM(x - 0.5, ya - 4 + (h) / 2, new Root.Reports.RepString(fp, messeurtext));
            }
            else if (offset == textOffset.up)
            {
                // The up case puts the label 4 mm toward larger y from the midpoint, y=34 in the
                // same example.
                page.AddCB_MM(x - 0.5, ya + 4 + (h) / 2, new Root.Reports.RepString(fp, messeurtext));
            }    
            else if (offset== textOffset.side)
            {
                // The side case moves the label off the line in x by the font's line-feed height,
                // so the gap grows with the font size.
                page.AddCB_MM(x + fp.rLineFeedMM, ya + (h) / 2, new Root.Reports.RepString(fp, messeurtext));
            }
            else
            {
                // Any other value, including center, gives the same placement as
                // verticalMessurLine.
                page.AddCB_MM(x - 0.5, ya + (h) / 2, new Root.Reports.RepString(fp, messeurtext));
            }
        }

        /// <summary>
        /// Zeichnet  innerhalb eines gegebenen wie einen Rückwärtspfeil.
        /// </summary>
        /// <param name="startP">Startpunkt</param>
        /// <param name="endP">Endpunkt</param>
        /// <param name="onEnd">Soll der Pfeil am Ende des Liens oder am Anfang einegzeichnet werden</param>
        /// <param name="page">PDF Page</param>
        /// <param name="pen">Zeichenstift</param>
        public void DrawArrowOnLine( GeoPoint startP, GeoPoint endP, bool onEnd,Root.Reports.Page page, Root.Reports.PenProp pen)
        {
            // Both arrow strokes start at endP whichever value onEnd has; onEnd only decides which
            // way they open relative to the start-to-end direction.
            double dir = GeoTool.Get().PointDirection(startP, endP);
            double arrowAngle1;
            double arrowAngle2;
            if (onEnd)
            {
                 // At the end the strokes lie at dir ± 135°, pointing back toward the start, which
                 // forms a head for a line that arrives at endP.
                 arrowAngle1 = dir + (Math.PI * 3 / 4);
                 arrowAngle2 = dir + (Math.PI * 5 / 4);
            }
            else
            {
                // Otherwise the strokes lie at dir ± 45°, pointing onward from endP.
                arrowAngle1 = dir - (Math.PI / 4);
                arrowAngle2 = dir + (Math.PI / 4);
            }
           
            GeoPoint newP = new GeoPoint();
            // Each stroke is 5 mm long; newP is recomputed for the second angle, so reusing the
            // same object is enough.
            bool r = GeoTool.Get().CalculatePointVector(endP, 5, arrowAngle1, ref newP);
            page.AddLT_MM(endP.X, endP.Y, new Root.Reports.RepLineMM(pen, newP.X - endP.X, newP.Y - endP.Y));
            r = GeoTool.Get().CalculatePointVector(endP, 5, arrowAngle2, ref newP);
            page.AddLT_MM(endP.X, endP.Y, new Root.Reports.RepLineMM(pen, newP.X - endP.X, newP.Y - endP.Y));
        }
        /// <summary>
        /// zeichnet standartrahmen im Pdf A4 hochformat
        /// </summary>
        /// <param name="page">PDF page</param>
        /// <param name="pen">Stiftproperty</param>
        public void printA4Rahmen(Root.Reports.Page page, Root.Reports.PenProp pen)
        {

            // The frame spans x 25 to 205 (180 mm) and y 5 to 292 (287 mm); on a 210 × 297 mm A4
            // page this leaves 25 mm on the left and 5 mm on the other sides.
            page.AddLT_MM(25, 5, new Root.Reports.RepLineMM(pen, 180, 0));
            page.AddLT_MM(205, 5, new Root.Reports.RepLineMM(pen, 0, 287));
            page.AddLT_MM(25, 5, new Root.Reports.RepLineMM(pen, 0, 287));
            page.AddLT_MM(25, 292, new Root.Reports.RepLineMM(pen, 180, 0));

        }
        /// <summary>
        /// zeichnet printA4Rahmen und die Aufmaßkopf
        /// </summary>
        /// <param name="page">PDF page</param>
        /// <param name="pen">Stiftproperty</param>
        /// <param name="fp">textdefinition</param>
        public void prinAufmassA4Rahmen(Root.Reports.Page page, Root.Reports.PenProp pen, Root.Reports.FontProp fp)
        {
            // The frame is drawn first, then a full-width line at y=40 inside it, then the three
            // header boxes.
            printA4Rahmen(page, pen);
            page.AddLT_MM(25, 40, new Root.Reports.RepLineMM(pen, 180, 0));
            prinAufmassA4Boxen(page, pen, fp);
        }
        /// <summary>
        /// zeichnet die Aufmaßkopf
        /// </summary>
        /// <param name="page">PDF page</param>
        /// <param name="pen">Stiftproperty</param>
        /// <param name="fp">textdefinition</param>
        public void prinAufmassA4Boxen(Root.Reports.Page page, Root.Reports.PenProp pen, Root.Reports.FontProp fp)
        {
            // The box row runs from y 272 to the frame edge at 292; the verticals at 85 and 145
            // split the 180 mm width into three 60 mm columns.
            page.AddLT_MM(25, 272, new Root.Reports.RepLineMM(pen, 180, 0));
            page.AddLT_MM(85, 272, new Root.Reports.RepLineMM(pen, 0, 20));
            page.AddLT_MM(145, 272, new Root.Reports.RepLineMM(pen, 0, 20));

            // The horizontal alignment factor 1 anchors "Berechnung" by its right end at x=204, 1
            // mm inside the frame; 0.5 centres "Messung" at 115 and "Formel" at 55, the middles of
            // their columns.
            page.AddAlignedMM(204, 1, 290, 1, new Root.Reports.RepString(fp, "Berechnung"));
            page.AddAlignedMM(115, 0.5, 290, 1, new Root.Reports.RepString(fp, "Messung"));
            page.AddAlignedMM(55, 0.5, 290, 1, new Root.Reports.RepString(fp, "Formel"));

        }
        /// <summary>
        /// zeichnet die Winkelvermaßung
        /// </summary>
        /// <param name="page">PDF page</param>
        /// <param name="pen">Stiftproperty</param>
        /// <param name="fpM">Zahlendefintion</param>
        /// <param name="startAngle">Startwinkel</param>
        /// <param name="endAngle">EndwinkEl</param>
        /// <param name="deltaW_GON">deltaW_GON (Wird zurückgegeben)</param>
        /// <param name="writeTextAtArc">Parameter um die Textposition genau zustzen (standart false)</param>
        public void DrawAnlgeDimensioning(Root.Reports.Page page, Root.Reports.PenProp pen, Root.Reports.FontProp fpM, double cx, double cy,  double radius, double startAngle, double endAngle, out double deltaW_GON,bool writeTextAtArc,int precision = 2)
        {


            // Angles are in radians. The sine is subtracted so that growing angles move toward
            // smaller page y; (ex, ey) lies on the start ray and (exS, eyS) on the end ray, both
            // at radius from (cx, cy).
            double ex = cx + radius * Math.Cos(startAngle);
            double ey = cy - radius * Math.Sin(startAngle);
            double exS = cx + radius * Math.Cos(endAngle);
            double eyS = cy - radius * Math.Sin(endAngle);
            GeoArc gbArc = new GeoArc();
            bool unter180 = false;
            string deltaW_Text = "";
            //Winkelunterschied berechnen
            deltaW_GON = Math.Abs(Math.Round((endAngle - startAngle) * 200 / Math.PI, 2));
            // 200 gon equals π, so the difference is the absolute gap in gon, rounded to 2
            // decimals. Example: start 0 and end π/2 give 100 gon, which this branch turns into
            // 300 below; start π/2 and end 0 keep 100.
            if (endAngle > startAngle)
            {
                // Over π the arc is built from the end point back to the start point; otherwise
                // Create180 builds it from start to end and the label later goes to the arc's end
                // point.
                if ((endAngle - startAngle) > Math.PI)
                {
                    // Winkel größer 180°, Bogen in die andere Richtung
                 
                    bool r = gbArc.Create(exS, eyS, ex, ey, radius);
                }
                else
                {
                    //Winkel kleiner 180°
                  
                    bool r = gbArc.Create180(ex, ey, exS, eyS, radius);
                    unter180 = true;
                }
                // When end exceeds start, the reported value is the rest of the full 400 gon
                // circle.
                deltaW_GON = 400 - deltaW_GON;
            }
            else
            {
                // With start above end, both cases build the arc from the end point; Create180
                // gets a negated radius when the gap exceeds π.
                if ((startAngle - endAngle) > Math.PI)
                {
                    //Winkel kleiner 180°

                    gbArc.Create180(exS, eyS, ex, ey, radius * -1);
                }
                else
                {
                    // Winkel größer 180°
                    gbArc.Create(exS, eyS, ex, ey, radius);
                }
            }
            // 0.017 rad is about 0.97°; smaller gaps draw no arc, but the label is still written.
            if (Math.Abs(startAngle - endAngle) > 0.017)
            {
                DrawArcAsPolyline(page, gbArc, pen);

            }
            // This catches the complement of a near-zero gap: a 0.05 gon difference in the
            // end-greater case gives 399.95 and is reported as 0.
            if (deltaW_GON > 399.9 && deltaW_GON < 400.1)
            {
                deltaW_GON = 0;
            }

            // deltaW_GON is always an out value, but its text is written to the page only in one
            // of the two branches below.
            if (writeTextAtArc)
            {
                 // Example: start π/2 and end 0 give π/2 − (π − π/2)/2 = π/4, so the label is
                 // rotated 45°.
                 double centerAngle = (Math.PI - startAngle) - ((Math.PI - (startAngle - endAngle))) / 2;
                // rAngle is set on the FontProp passed in, so the caller's font keeps this
                // rotation after the call.
                fpM.rAngle = centerAngle * 180 / Math.PI;
                // This position adds the sine, while the arc end points above subtract it; for
                // centerAngle π/4 the offset is (0.707·radius, −0.707·radius).
                double exT = cx + radius * Math.Cos(centerAngle - (0.5 * Math.PI));
                double eyT = cy + radius * Math.Sin(centerAngle - (0.5 * Math.PI));
                deltaW_Text = garvotorFormat.format(deltaW_GON, precision) + " gon";
               
                page.AddAlignedMM(exT, 0.5, eyT, 1, new Root.Reports.RepString(fpM, deltaW_Text));
            }
            
            else
            {
                // The rotation follows the end ray, converted by convertAngle to degrees mirrored
                // at 180°, then folded into the 0–360 range.
                fpM.rAngle = convertAngle(endAngle);
                deltaW_Text = garvotorFormat.format(deltaW_GON, precision) + " gon  ";
                fpM.rAngle = TestAngle(fpM.rAngle);
                // Labels that would read upside down (between 90° and 270°) are turned by another
                // 180°; the placement below is the same in both branches, only the rotation
                // differs.
                if ( fpM.rAngle > 90 && fpM.rAngle <270)
                {
                    //Text soll von rechst nach links geschrieben werden
                    fpM.rAngle = fpM.rAngle + 180;
                    // Arcs built by Create180 carry the label at their end point with vertical
                    // factor 0; all others carry it at their start point with factor 1.
                    if (unter180)
                    {
                        page.AddAlignedMM(gbArc.EP.X, 0.5, gbArc.EP.Y, 0, new Root.Reports.RepString(fpM, deltaW_Text));
                    }
                    else
                    {
                        page.AddAlignedMM(gbArc.SP.X, 0.5, gbArc.SP.Y, 1, new Root.Reports.RepString(fpM, deltaW_Text));
                    }
                    
                }
                else
                {
                    if (unter180)
                    {
                        page.AddAlignedMM(gbArc.EP.X, 0.5, gbArc.EP.Y, 0, new Root.Reports.RepString(fpM, deltaW_Text));
                    }
                    else
                    {
                        page.AddAlignedMM(gbArc.SP.X, 0.5, gbArc.SP.Y, 1, new Root.Reports.RepString(fpM, deltaW_Text));
                    }
                    
                }
            }


        }
        /// <summary>
        /// Zeichnet einen Bogenabschnitt
        /// </summary>
        /// <param name="page">PDF page</param>
        /// <param name="arc">Bognobjekt</param>
        /// <param name="linePen">Stiftproperty</param>
        public void DrawArcAsPolyline(Root.Reports.Page page, GeoArc arc,Root.Reports.PenProp linePen)
        {
            // The arc is split by GeoObjectPolyline.AddArc with 5 as its second argument, and
            // consecutive points are joined by straight page lines.
            GeoObjectPolyline localpoly = new GeoObjectPolyline();
            bool r = localpoly.AddArc(arc, 5);
            double Xdiv = 0.0;
            double Ydiv = 0.0;
            // Starting at index 1, each segment runs from the previous point; n points give n−1
            // lines, and fewer than two points draw nothing.
            for (int i = 1; i < localpoly.PL.Count; i++)
            {

                Xdiv = localpoly.PL[i].X - localpoly.PL[i - 1].X;
                Ydiv = localpoly.PL[i].Y - localpoly.PL[i - 1].Y;
                page.AddLT_MM(localpoly.PL[i - 1].X, localpoly.PL[i - 1].Y, new Root.Reports.RepLineMM(linePen,Xdiv, Ydiv));
            }
        }

        /// <summary>
        /// convertAngle (Bogenmass to Grad, gespiegelt an 180°)
        /// </summary>
        [Obsolete]
        public double convertAngle(double w)
        {
            // Example: π/6 becomes 30°, then 180 − 30 = 150°.
            double rad_arc = w * 180 / Math.PI;
            rad_arc = 180 - rad_arc;

            return TestAngle(rad_arc);
        }

        /// <summary>
        /// Konvertiert den Winkel von RAD für die Lage des Texts
        /// </summary>
        public double convertAnglePDFTextOnLine(double angleRAD)
        {
            // Example: π/2 becomes 360 − 90 = 270°; an angle of 0 gives 360, which TestAngle
            // keeps.
            double rad = 360- angleRAD * 180 / Math.PI;

            return TestAngle(rad);
        }

        /// <summary>
        /// Konvertiert den Winkel von GRAD für die Lage des Texts
        /// </summary>
        public double convertAnglePDFText(double angleGRAD)
        {
            // Same mirroring as convertAnglePDFTextOnLine, for input already in degrees: 30° gives
            // 330°.
            double rad = 360 - angleGRAD;

            return TestAngle(rad);
        }
        /// <summary>
        /// TestAngle checks whether the angle is between 0 and 360°
        /// </summary>
        public double TestAngle(double w)
        {
            // Only one shift of 360 is applied, so inputs from −360 to 720 end in 0..360; −30
            // becomes 330 and 370 becomes 10, while 0 and 360 stay unchanged.
            if (w < 0)
            { w = w + 360; }
            if (w > 360)
            { w = w - 360; }

            return w;
        }

        /// <summary>
        /// Zeichnet einen Bogenabschnitt in einer Transformierten Koordinaten
        /// </summary>
        /// <param name="page">PDF page</param>
        /// <param name="arc">Bognobjekt</param>
        /// <param name="pen">Stiftproperty</param>
        public void printPDFArc(GeoArc arc, Root.Reports.Page page, Root.Reports.PenProp pen)
        {
            // Same segmentation as DrawArcAsPolyline, but the points are in model coordinates and
            // are mapped to page coordinates before each line is added.
            GeoObjectPolyline localpoly = new GeoObjectPolyline();
            bool r = localpoly.AddArc(arc, 5);
            double Xdiv = 0.0;
            double Ydiv = 0.0;

            double tx;
            double ty;

            double tx1;
            double ty1;


            for (int i = 1; i < localpoly.PL.Count; i++)
            {
                // Both ends of each segment go through the shared transformGrafic instance, and
                // the line delta is taken between the mapped points.
                transformGrafic._Instance.GetTransformedCoord(localpoly.PL[i - 1].X, localpoly.PL[i - 1].Y, out tx, out ty);
                transformGrafic._Instance.GetTransformedCoord(localpoly.PL[i].X, localpoly.PL[i].Y, out tx1, out ty1);


                Xdiv = tx1 - tx;
                Ydiv = ty1 - ty;

                page.AddLT_MM(tx, ty, new Root.Reports.RepLineMM(pen, Xdiv, Ydiv));


            }
        }
        /// <summary>
        /// wanldet den Bogenabschnitt in ein polylinie (transf. wird nicht durchgeführt, somit nur zum drucken oder speichern geeignet)
        /// für PDF druck!!
        /// </summary>
        /// <param name="arc"></param>
        /// <param name="parts"></param>
        /// <returns></returns>
        public GeoObjectPolyline getPolylineFromArc(GeoArc arc, int parts)
        {

            // The result has parts+1 points: the arc's SP followed by one computed point per step.
            GeoObjectPolyline locpoly = new GeoObjectPolyline();
            double dX;
            double dY;
            double angle = 0;
            // Each step advances by the arc angle divided by parts; parts 0 gives a double
            // division result with no exception, the loop does not run, and only SP is returned.
            double diffAngle = arc.GetArcAngle() / parts;
            double centerDir = GeoTool.Get().PointDirection(arc.CP, arc.SP);
            // cox is the direction at right angles to the centre-to-start ray: −90° for RADIUS ≤
            // 0, +90° for RADIUS > 0, and it is wrapped back below 2π when it passes it.
            double cox = centerDir - Math.PI / 2;
            GeoPoint ip;
            GeoPoint tmpCP = arc.CP;
            GeoPoint newSP;
            locpoly.PL.Add(arc.SP);
            if (arc.RADIUS > 0)
            {

                cox = centerDir + Math.PI / 2;
                if (cox > 2 * Math.PI) cox = cox - 2 * Math.PI;
            }

            for (int i = 0; i < parts; i++)
            {
                // The sign of RADIUS sets the sweep sense: positive radii step the angle downward,
                // others upward.
                if (arc.RADIUS > 0)
                {
                    angle -= diffAngle;
                }
                else
                {
                    angle += diffAngle;
                }

                ip = new GeoPoint();

                // At angle 0, dX equals RADIUS and dY is 0, so R − dX is 0 and no offset is
                // applied; larger angles shift the point along the radius by R − dX and sideways
                // by dY.
                dX = arc.RADIUS * Math.Cos(angle);
                dY = arc.RADIUS * Math.Sin(angle);
                double r = arc.RADIUS;
                // The start point is copied on every pass, so each step works from the original SP
                // rather than from the previous point.
                newSP = arc.SP.createCopy();
                //neuesden an einer Linie drehen
                GeoTool.Get().LineChangeLength(ref tmpCP, ref newSP, 0, arc.RADIUS - dX);
                // The sideways offset dY is applied along cox from the point moved along the
                // radius, and the result becomes the next polyline point.
                GeoTool.Get().CalculatePointVector(newSP, dY, cox, ref ip);
                locpoly.PL.Add(ip);
            }
            return locpoly;
        }

        /// <summary>
        /// Gibt die Extends in mm (Transformiert) eines Objekts zurück 
        /// für PDF druck!!
        /// </summary>
        public void getObjExtends_Geo(GeoConnectedCurve cCurve, out double minX, out double maxX, out double minY, out double maxY)
        {
            // The bounds start at 9999999999 for the minima and 0 for the maxima; an empty curve
            // list returns exactly these values.
            minX = 9999999999;
            maxX = 0;
            minY = 9999999999;
            maxY = 0;
            GeoPoint locVertex = null;
            foreach (GeoCurve localCurve in cCurve.CurveList)
            {

                // Only each curve's start point enters the bounds; any curve that is not a GeoArc
                // is cast to GeoLine, and another type would throw InvalidCastException.
                if (localCurve is GeoArc)
                {
                    locVertex = ((GeoArc)localCurve).SP;
                }
                else
                {
                    locVertex = ((GeoLine)localCurve).SP;
                }
                if (locVertex.X < minX)
                    minX = locVertex.X;
                if (locVertex.X > maxX)
                    maxX = locVertex.X;
                if (locVertex.Y < minY)
                    minY = locVertex.Y;
                if (locVertex.Y > maxY)
                    maxY = locVertex.Y;
            }

        }

        /// <summary>
        /// Gibt die Extends in mm (Transformiert) eines Objekts zurück 
        /// für PDF druck!!
        /// </summary>
        public void getObjectExtends(solsaBex.garvotor_interface_CADLAYER_ConnectedCurve cCurve,out double minX,out double maxX,out double minY, out double maxY)
        {
            // The starting bounds match getObj_Extends_Geo: 9999999999 for the minima and 0 for
            // the maxima, unchanged for an empty list.
            minX = 9999999999;
            maxX = 0;
            minY = 9999999999;
            maxY = 0;
            solsaBex.garvotor_interface_CADLAYER_Vertex3D locVertex = null;
            foreach (solsaBex.garvotor_interface_CADLAYER_Curve localCurve in cCurve.IF_GetCurveList())
            {
                
                // Polylines contribute every vertex; arcs and lines contribute only their start
                // vertex.
                if (localCurve is solsaBex.garvotor_interface_CADLAYER_Polyline)
                {
                    foreach (solsaBex.garvotor_interface_CADLAYER_Vertex3D vT in ((solsaBex.garvotor_interface_CADLAYER_Polyline)localCurve).IF_GetVertexList())
                    {
                        if (vT.IF_GetX() < minX)
                            minX = vT.IF_GetX();
                        if (vT.IF_GetX() > maxX)
                            maxX = vT.IF_GetX();
                        if (vT.IF_GetY() < minY)
                            minY = vT.IF_GetY();
                        if (vT.IF_GetY() > maxY)
                            maxY = vT.IF_GetY();

                    }
                }
                else
                {
                    if (localCurve is solsaBex.garvotor_interface_CADLAYER_Arc)
                    {
                        locVertex = ((solsaBex.garvotor_interface_CADLAYER_Arc)localCurve).IF_GetStartVertex();
                    }
                    else
                    {
                        // A curve that is neither polyline nor arc is cast to the line interface,
                        // and another type would throw InvalidCastException.
                        locVertex = ((solsaBex.garvotor_interface_CADLAYER_Line)localCurve).IF_GetStartVertex();
                    }
                    // A missing start vertex is skipped instead of failing.
                    if (locVertex != null)
                    {
                        if (locVertex.IF_GetX() < minX)
                            minX = locVertex.IF_GetX();
                        if (locVertex.IF_GetX() > maxX)
                            maxX = locVertex.IF_GetX();
                        if (locVertex.IF_GetY() < minY)
                            minY = locVertex.IF_GetY();
                        if (locVertex.IF_GetY() > maxY)
                            maxY = locVertex.IF_GetY();
                    }
                }
        

            }

        }
        // ein image vom Company Logo wird umgewandelt in PNG
        public bool convertCompanyLogo(string picFilePath)
        {
            //ohne den Try Catch Zweig gibt es eine Exception wenn der logopfad in der Firma nur mit einem / geschrieben wird
            try
            {
                // A missing logo file shows a localized message with the path and returns false
                // before any image work.
                if (!System.IO.File.Exists(Firma._Instance._Adresse._LogoPath))
                {
                    MessageBox.Show(Controls.langResManager.GetString("msgBoxMSG1_1637") + Firma._Instance._Adresse._LogoPath);
                    return false;
                }
                // The logo is loaded from the company address path, not from picFilePath;
                // picFilePath is only the output.
                Image im = Image.FromFile(Firma._Instance._Adresse._LogoPath, true);
                Bitmap bmp = new Bitmap(im);
                Graphics g = Graphics.FromImage(bmp);
                // Clearing to white and drawing the original over it turns transparent areas white
                // before saving.
                g.Clear(Color.White);
                g.DrawImage(im, 0, 0, im.Width, im.Height);
                // The output is written as JPEG to picFilePath whatever its extension is.
                bmp.Save(picFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                im.Dispose();
                bmp.Dispose();
            }
            catch
            {
                // Any exception during loading, drawing or saving gives false; the other
                // MessageBox path does not go through here.
                return false;
            }
            return true;
        }
        // kopiert wenn nicht vorhanden das Logo in das Bericht verzeichnis
        public bool iniLogo(string picFilePath)
        {
            // With an empty logo path the method returns false without looking at picFilePath.
            bool succeeded = false;
            if (Firma._Instance._Adresse._LogoPath == "") return succeeded;
            // An existing file at picFilePath is reused as is; only a missing one is produced by
            // convertCompanyLogo.
            if (System.IO.File.Exists(picFilePath))
            {
                succeeded = true;
            }
            else
            {
                if (convertCompanyLogo(picFilePath))
                    succeeded = true;
            }
            return succeeded;
        }
        public double getBreitenfaktor(string picFilePath)
        {
         
            // Width divided by height: a 400 × 200 pixel image gives 2.0.
            Image im = Image.FromFile(picFilePath, true);
            
            double bf = ((double)im.Width) / ((double)im.Height);
            im.Dispose();
            return bf;
        }

       /// <summary>
            /// this method reads template specification file and loads the A4Page oobject with the template settings
            /// </summary>
            /// <param name="r"></param>
            /// <param name="fd"></param>
            /// <param name="typ"></param>
            /// <param name="startY"></param>
            /// <param name="endY"></param>
            /// <param name="messgText"></param>
            /// <returns></returns>
        public RalleVia.garvotor_TemplateReadStatus readTemplateFromFile(Root.Reports.Report r, Root.Reports.FontDef fd, RalleVia.garvotor_templateType typ, out double startY, out double endY, out string messgText)
        {
            // The table parameters from the full overload are discarded here.
            TableParamater tp = new TableParamater(); // wird später verworden
            return readTemplateFromFile(r, fd, typ, out startY, out endY, out messgText, out tp);
        }

        /// <summary>
        /// this method reads template specification file and loads the A4Page oobject with the template settings
        /// gibt bei Kanalmenge noch die Parameter der tabelle mit  zurück
        /// </summary>
        /// <param name="r"></param>
        /// <param name="fd"></param>
        /// <param name="typ"></param>
        /// <param name="startY"></param>
        /// <param name="endY"></param>
        /// <param name="messgText"></param>
        /// <returns></returns>
        public RalleVia.garvotor_TemplateReadStatus readTemplateFromFile(Root.Reports.Report r, Root.Reports.FontDef fd,RalleVia.garvotor_templateType typ,out double startY, out double endY, out string messgText, out TableParamater tparams)
        {
            // All out values are set first so that every early return hands back defined values.
            messgText = "";
            startY = 0;
            endY = 0;
            tparams = new TableParamater();


            // A new page gets a template built from the report, font definition and type; an
            // existing template only gets the new font definition and is emptied, keeping the
            // report and type it was built with.
            if (localA4Page == null)
            {
                localA4Page = new zalroLiaPageA4();
                localA4Page._Template = new zalroLiaPageTemplate(r, fd,typ);
            }
            else
            {
                localA4Page._Template.SetFontDef(fd);
                // Clearing happens before the file check below, so a missing file leaves the page
                // with an empty template.
                localA4Page._Template.clearAll();
            }


            // The report_template_ml.xml file is the default; bvBericht and kanalMenge select
            // their own files in the same configuration folder.
            string msgBizug = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\report_template_ml.xml";
            if (typ == garvotor_templateType.bvBericht)
            {
                msgBizug = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\report_template_bv.xml";
            }
            else if(typ == garvotor_templateType.kanalMenge)
            {
                msgBizug = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "\\kanalAufmass_template.xml";
 
            }

            // A missing file returns error with a localized message followed by the full path.
            if (!System.IO.File.Exists(msgBizug))
            {
                messgText = Controls.langResManager.GetString("msgBoxMSG1_1367") + msgBizug;
                return RalleVia.garvotor_TemplateReadStatus.error;
            }

            WelvaNix.Projekt.LoadCurrentProjektInformations();

            System.Data.DataSet ds = new System.Data.DataSet();


            // readthe template description, from the file that was found above
            System.Data.XmlReadMode readmode;
            // ReadXml builds the tables from the file; the using block closes the file before
            // parsing starts.
            using (System.IO.FileStream templateStream = System.IO.File.OpenRead(msgBizug))
                readmode = ds.ReadXml(templateStream);


            try
            {
                // Only row 0 of PageSpace is read; a missing table returns null from the indexer,
                // and the resulting exception ends in the outer catch as error.
                localA4Page._StartPrintSpace = double.Parse(ds.Tables["PageSpace"].Rows[0]["StartPrintSpace"].ToString());
                localA4Page._EndPrintSpace = double.Parse(ds.Tables["PageSpace"].Rows[0]["EndPrintSpace"].ToString());

                // The six table-layout values are read only when the LEFTSPACE column exists;
                // files written by saveTemplateToFile do not contain it, so tparams keeps its
                // defaults for them.
                if (ds.Tables["PageSpace"].Columns.IndexOf("LEFTSPACE")>-1)
                {
                    try
                    {
                        tparams.leftSpace = double.Parse(ds.Tables["PageSpace"].Rows[0]["LEFTSPACE"].ToString());
                        tparams.colOzWidth = double.Parse(ds.Tables["PageSpace"].Rows[0]["OZCOLUMNWIDTH"].ToString());
                        tparams.colPositionWidth = double.Parse(ds.Tables["PageSpace"].Rows[0]["POSITIONCOLUMNWIDTH"].ToString());
                        tparams.colFormulaWidth = double.Parse(ds.Tables["PageSpace"].Rows[0]["FORMULACOLUMNWIDTH"].ToString());
                        tparams.colResultWidth = double.Parse(ds.Tables["PageSpace"].Rows[0]["RESULTCOLUMNWIDTH"].ToString());
                        tparams.colUnitWidth = double.Parse(ds.Tables["PageSpace"].Rows[0]["UNITCOLUMNWIDTH"].ToString());
                    }
                    catch (Exception e)
                    {
                        messgText = e.Message;
                        return RalleVia.garvotor_TemplateReadStatus.error;
                    }

                }



                // startY and endY are set only after the page space and table values parsed, so an
                // error above returns them as 0.
                startY = localA4Page._StartPrintSpace;
                endY = localA4Page._EndPrintSpace;

                // Each of the tables Box, PictureBox, Line, Text and Variable must exist; an error
                // in any row stops the read and leaves the items added so far in the template.
                foreach (System.Data.DataRow dr in ds.Tables["Box"].Rows)
                {
                    localA4Page._Template.addBox(double.Parse(dr["Linebreit"].ToString()), double.Parse(dr["TopLeftX"].ToString()), double.Parse(dr["TopLeftY"].ToString()), double.Parse(dr["Breit"].ToString()), double.Parse(dr["Hoch"].ToString()));
                }

                foreach (System.Data.DataRow dr in ds.Tables["PictureBox"].Rows)
                {
                    localA4Page._Template.addPictureBox(double.Parse(dr["TopLeftX"].ToString()), double.Parse(dr["TopLeftY"].ToString()), double.Parse(dr["Breit"].ToString()), double.Parse(dr["Hoch"].ToString()));
                }

                foreach (System.Data.DataRow dr in ds.Tables["Line"].Rows)
                {
                    localA4Page._Template.addLine(double.Parse(dr["Linebreit"].ToString()), double.Parse(dr["TopLeftX"].ToString()), double.Parse(dr["TopLeftY"].ToString()), double.Parse(dr["DeltaX"].ToString()), double.Parse(dr["DeltaY"].ToString()));
                }

                foreach (System.Data.DataRow dr in ds.Tables["Text"].Rows)
                {
                    // Size and position are parsed as double, the alignment text is passed on
                    // unchanged, and Bold must parse as a bool.
                    localA4Page._Template.addText(double.Parse(dr["Size"].ToString()), dr["Text"].ToString(), double.Parse(dr["TextX"].ToString()), double.Parse(dr["TextY"].ToString()), dr["OFEAlign"].ToString(), bool.Parse(dr["Bold"].ToString()));
                }

                foreach (System.Data.DataRow dr in ds.Tables["Variable"].Rows)
                {
                    localA4Page._Template.addVar(double.Parse(dr["Size"].ToString()), dr["Variable"].ToString(), double.Parse(dr["TextX"].ToString()), double.Parse(dr["TextY"].ToString()), dr["OFEAlign"].ToString(), bool.Parse(dr["Bold"].ToString()));
                }

            }
            catch (System.Exception e)
            {
                // Every parse or lookup failure comes back as error with the exception message;
                // nothing is thrown to the caller.
                messgText = e.Message;
                return RalleVia.garvotor_TemplateReadStatus.error;
            }


            // The logo is handled only when the template has at least one picture box, and only
            // the first picture box receives the image.
            string str = WelvaNix.Pfade._Instance.CompanyLogoPath;

            if (localA4Page._Template._PicBoxesList.Count > 0)
            {
                // iniLogo is called on the shared instance; it makes sure the logo file exists at
                // this path, converting it from the company logo when needed.
                if (_Instance.iniLogo(str))
                {
                    // The stream stays open in the public field after the method returns.
                    stream = System.IO.File.OpenRead(str);
                    localA4Page._Template._PicBoxesList[0].stretchImage(str);
                }
                else
                {                  
                    // When no usable logo exists, the template still loads and the result is
                    // loaded.
                    stream = null;
                }
            }
            else
            {               
                stream = null;                
            }

            // succeeded
            return RalleVia.garvotor_TemplateReadStatus.loaded;
        }
        /// <summary>
        /// writes the current page template-spezifications to file
        /// </summary>
        public bool saveTemplateToFile(string filePath, out string messgText)
        {
            messgText = "";
            // Saving needs a page, either from an earlier readTemplateFromFile or set through
            // _A4Page.
            if (this.localA4Page == null)
            {
                messgText = "localA4Page muss vorhanden sein!";
                return false;
            }
            // creates the A4Page object
            System.Data.DataSet ds = new System.Data.DataSet();
            // The table and column names below are the ones readTemplateFromFile looks up, so a
            // saved file can be read back; the schema written with the data restores the double
            // and bool column types.
            ds.DataSetName = "GARVOTOR_MessProWersenangelegt";


            // creates the tbl
            System.Data.DataTable dtTab = new System.Data.DataTable();
            // PageSpace gets only the two print-space columns, none of the table-layout columns.
            dtTab.TableName = "PageSpace";
            System.Data.DataColumn dcStart = dtTab.Columns.Add("StartPrintSpace", typeof(double));
            System.Data.DataColumn dcEnd = dtTab.Columns.Add("EndPrintSpace", typeof(double));
            ds.Tables.Add(dtTab);

            // creates the tbl
            System.Data.DataTable dtTabBox = new System.Data.DataTable();
            dtTabBox.TableName = "Box";
            System.Data.DataColumn dc_1_Box = dtTabBox.Columns.Add("Linebreit", typeof(double));
            System.Data.DataColumn dc_2_Box = dtTabBox.Columns.Add("TopLeftX", typeof(double));
            System.Data.DataColumn dc_3_Box = dtTabBox.Columns.Add("TopLeftY", typeof(double));
            System.Data.DataColumn dc_4_Box = dtTabBox.Columns.Add("Breit", typeof(double));
            System.Data.DataColumn dc_5_Box = dtTabBox.Columns.Add("Hoch", typeof(double));
            ds.Tables.Add(dtTabBox);

            // creates the tbl
            System.Data.DataTable dtPicTab = new System.Data.DataTable();
            dtPicTab.TableName = "PictureBox";
            dtPicTab.Columns.Add("TopLeftX", typeof(double));
            dtPicTab.Columns.Add("TopLeftY", typeof(double));
            System.Data.DataColumn dc__4_Pic = dtPicTab.Columns.Add("Breit", typeof(double));
            System.Data.DataColumn dc__5_Pic = dtPicTab.Columns.Add("Hoch", typeof(double));
            ds.Tables.Add(dtPicTab);

            // creates the tbl
            System.Data.DataTable dtTab2 = new System.Data.DataTable();
            dtTab2.TableName = "Line";
            System.Data.DataColumn dc_1 = dtTab2.Columns.Add("Linebreit", typeof(double));
            System.Data.DataColumn dc_2 = dtTab2.Columns.Add("TopLeftX", typeof(double));
            System.Data.DataColumn dc_3 = dtTab2.Columns.Add("TopLeftY", typeof(double));
            System.Data.DataColumn dc_4 = dtTab2.Columns.Add("DeltaX", typeof(double));
            System.Data.DataColumn dc_5 = dtTab2.Columns.Add("DeltaY", typeof(double));
            ds.Tables.Add(dtTab2);


            // creates the tbl
            System.Data.DataTable dtTab4 = new System.Data.DataTable();
            dtTab4.TableName = "Text";
            dtTab4.Columns.Add("Size", typeof(double));
            dtTab4.Columns.Add("TextX", typeof(double));
            dtTab4.Columns.Add("TextY", typeof(double));
            dtTab4.Columns.Add("Text", typeof(string));
            dtTab4.Columns.Add("OFEAlign", typeof(string));
            dtTab4.Columns.Add("Bold", typeof(bool));
            ds.Tables.Add(dtTab4);

            // creates the tbl
            System.Data.DataTable dtTab5 = new System.Data.DataTable();
            dtTab5.TableName = "Variable";
            System.Data.DataColumn dc_16 = dtTab5.Columns.Add("Size", typeof(double));
            System.Data.DataColumn dc_17 = dtTab5.Columns.Add("TextX", typeof(double));
            System.Data.DataColumn dc_18 = dtTab5.Columns.Add("TextY", typeof(double));
            dtTab5.Columns.Add("Variable", typeof(string));
            dtTab5.Columns.Add("OFEAlign", typeof(string));
            dtTab5.Columns.Add("Bold", typeof(bool));
            ds.Tables.Add(dtTab5);


            try
            {
                // Only row 0 of PageSpace is read back, so exactly one row is written.
                System.Data.DataRow dr = dtTab.NewRow();

                dr["EndPrintSpace"] = this.localA4Page._EndPrintSpace;
                dr["StartPrintSpace"] = this.localA4Page._StartPrintSpace;

                dtTab.Rows.Add(dr);

                foreach (zalroLiaBox tmpBox in localA4Page._Template._BoxesList)
                {
                    dr = dtTabBox.NewRow();                    
                    // The line width is taken from the item's pen in millimetres, matching the
                    // Linebreit value that addBox receives on reading.
                    dr["Linebreit"] = tmpBox.pen.rWidthMM;
                    dr["TopLeftX"] = tmpBox._topLeftX;
                    dr["TopLeftY"] = tmpBox._topLeftY;
                    dr["Breit"] = tmpBox._width;
                    dr["Hoch"] = tmpBox._hight;

                    dtTabBox.Rows.Add(dr);
                }

                foreach (zalroLiaPictureBox tmpBox in localA4Page._Template._PicBoxesList)
                {
                    dr = dtPicTab.NewRow();                    
                    dr["TopLeftX"] = tmpBox._topLeftX;
                    dr["TopLeftY"] = tmpBox._topLeftY;
                    dr["Breit"] = tmpBox._width;
                    dr["Hoch"] = tmpBox._hight;

                    dtPicTab.Rows.Add(dr);
                }

                foreach (zalroLiaLine tmpLine in localA4Page._Template._LinesList)
                {
                    dr = dtTab2.NewRow();                    
                    dr["Linebreit"] = tmpLine.pen.rWidthMM;
                    dr["TopLeftX"] = tmpLine._topLeftX;
                    dr["TopLeftY"] = tmpLine._topLeftY;
                    dr["DeltaX"] = tmpLine._deltaX;
                    dr["DeltaY"] = tmpLine._deltaY;
                    dtTab2.Rows.Add(dr);
                }

                foreach (zalroLiaText tmpText in localA4Page._Template._TextList)
                {
                    dr = dtTab4.NewRow();
                    dr["Size"] = tmpText._Font.rSizeMM;
                    dr["TextX"] = tmpText._TextX;
                    dr["TextY"] = tmpText._TextY;
                    dr["Text"] = tmpText._Text;
                    // Alignment is stored by its enum name, the same string that is passed back to
                    // addText on reading.
                    dr["OFEAlign"] = tmpText._TextAlign.ToString();
                    dr["Bold"] = tmpText._isBold;
                    dtTab4.Rows.Add(dr);
                }

                foreach (zalroLiaVariable tmpVar in localA4Page._Template._VarList)
                {
                    dr = dtTab5.NewRow();
                    dr["Size"] = tmpVar._Font.rSizeMM;
                    dr["TextX"] = tmpVar._TextX;
                    dr["TextY"] = tmpVar._TextY;
                    // The variable kind is stored by its enum name, which addVar receives on
                    // reading.
                    dr["Variable"] = tmpVar._VarTyp.ToString();
                    dr["OFEAlign"] = tmpVar._TextAlign.ToString();
                    dr["Bold"] = tmpVar._isBold;
                    dtTab5.Rows.Add(dr);
                }

                // writes the data to XML format
                ds.WriteXml(filePath, System.Data.XmlWriteMode.WriteSchema);

            }
            catch (System.Exception e)
            {
                // Any failure while filling rows or writing the file gives false with the
                // exception message; the file may already have been created.
                messgText = e.Message;
                return false;
            }

            // succeeded
            return true;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Kürzt den Titel wortweise auf 80 Zeichen abzüglich der Länge der OZ
        /// </summary>
        /// <param name="shortText"></param>
        /// <returns></returns>
        public string CutShortText(string shortText, string OZ)
        {
            // The limit is 80 minus the OZ length: an OZ of 5 characters allows 75.
            int lenOZ = OZ.Length;
            bool needCutting = false;
            // Each pass drops the last word, cutting at the last space, until the text fits.
            // Example: 90 characters with the last space at index 70 are cut to 70 and then fit.
            while (shortText.Length > (80 - lenOZ))
            {
                //Text kürzen
                int cutIndex = shortText.LastIndexOf(' ');
                // Text without any space is cut hard to the limit, which is never negative thanks
                // to Math.Max, and the loop ends.
                if (cutIndex < 0)
                {
                    shortText = shortText.Substring(0, Math.Max(0, 80 - lenOZ));
                    needCutting = true;
                    break;
                }
                // Cutting at the space also removes that space, so the text never ends with the
                // separator it was cut at.
                shortText = shortText.Substring(0, cutIndex);
                needCutting = true;
            }
            // The ellipsis is added after cutting, so a shortened result can be up to 3 characters
            // longer than the limit: 73 characters in the example above.
            if (needCutting)
            {
                shortText = shortText + "...";
            }

            return shortText;
        }

        #endregion
    }
}
