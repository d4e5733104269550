/*
 * Builds a PDF report with one A4 page for each manhole that is new, not fictive and has a
 * non-zero base diameter. Each page holds a header table of manhole data, a scaled plan sketch of
 * the manhole with its pipe connections, and a list of notes and warnings. Create drives
 * everything: it loads the page template, prints the header rows through PrintTextPair and
 * PrintPartText, picks a start pipe to rotate the sketch, then walks the sorted connections to
 * print their text and draw them through DrawPipeConnection, FindSnagCut and PrintSnagText. The
 * helpers share two vertical cursors through ref parameters: rY for the header rows and yText for
 * the notes under the sketch. The fonts and pens are fields set at the start of Create, so every
 * helper relies on Create having run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Root.Reports;
using fennoNor;
using RalleVia;
using solsaBex;

namespace WeldeLin
{
    /// <summary>
    /// Report subclass whose Create override builds all pages; the constructor only stores the
    /// input list and the date text.
    /// </summary>
    class PrintManholSketch: Report
    {
        /// <summary>
        /// Text passed to the page template on every page beside the page number.
        /// </summary>
        readonly string datum;
        /// <summary>
        /// Manholes in the order their pages are printed; entries that fail the filters in Create
        /// produce no page.
        /// </summary>
        readonly List<GarvotorSchacht> manHoleList;

        /// <summary>
        /// Font and pen fields are set in Create and read by the private helpers, so the helpers
        /// must not be called before Create has initialised them.
        /// </summary>
        FontDef fd;
        /// <summary>
        /// fp is the small body font for connection lines, fpSnag the label font in the sketch,
        /// fp_Title the bold header font, fpM the dimensioning font and fpWarning the red warning
        /// font.
        /// </summary>
        FontProp fp, fpSnag, fp_Title, fpM, fpWarning;
        BrushProp brush;
        /// <summary>
        /// pen draws solid outlines, penAxis the thin red dashed axes and arrows, notInPen the red
        /// dashed walls of connections that are not in the base, and penMass the angle dimensions.
        /// </summary>
        PenProp pen, penAxis, notInPen, penMass;

        /// <summary>
        /// Stores the list reference without copying it, so later changes to the list before the
        /// report is built affect what is printed.
        /// </summary>
        public PrintManholSketch(List<GarvotorSchacht> manHoleListParam, string datum)
        {
            manHoleList = manHoleListParam;
            this.datum = datum;
        }

        /// <summary>
        /// Fetches the manhole's connections for the given angles and, for each connection whose Z
        /// is above the MaxPipeHightDiff module option, writes a red warning at rX and moves
        /// yHaltungstext down one body line; the list is returned unchanged.
        /// </summary>
        private List<GarvotorSewerPipeConnection> GetAllPipeConnections(Page page, GarvotorSchacht currentManhole, double baseAngle, double offsetAngle, double rX, ref double yHaltungstext, ref bool isEndOfPipe)
        {
            // isEndOfPipe is passed on by ref, so the manhole call can change the caller's flag.
            List<GarvotorSewerPipeConnection> newData = currentManhole.GetAllPipeConnections(baseAngle, offsetAngle, ref isEndOfPipe);

            foreach (GarvotorSewerPipeConnection pc in newData)
            {
                if (pc.Z > WeldeLin.Get().ModuleOptions.MaxPipeHightDiff)
                {
                    page.AddMM(rX, yHaltungstext, new RepString(fpWarning, "Hinweis: Anschluss " + pc.Nummer + " in reserver Sohltiefe"));
                    // The cursor moves by the body font's line feed even though the warning uses
                    // fpWarning.
                    yHaltungstext += fp.rLineFeedMM;
                }
            }

            return newData;
        }

        /// <summary>
        /// Runs the whole layout: template, then for each qualifying manhole the header table, the
        /// sketch circles, the start pipe choice, the connection loop and the closing checks.
        /// </summary>
        protected override void Create()
        {
            fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            fp = new FontPropMM(fd, 1.8);
            fpM = new FontPropMM(fd, 3);
            fpSnag = new FontPropMM(fd, 3.5);
            fpWarning = new FontPropMM(fd, 2);
            // Warnings are red and the title font is bold; all sizes are in millimetres through
            // FontPropMM.
            fpWarning.color = Color.Red;
            fp_Title = new FontPropMM(fd, 2.5);
            fp_Title.bBold = true;

            brush = new BrushProp(this, Color.Black);
            pen = new PenProp(this, 3);
            penAxis = new PenProp(this, 0.5);
            penAxis.color = Color.Red;
            // The axis pen is dashed 3 on, 2 off; notInPen below uses 3 on, 3 off, so the two dash
            // patterns differ.
            penAxis.rPatternOn = 3;
            penAxis.rPatternOff = 2;
            notInPen = new PenProp(this, 3, Color.Red);
            notInPen.rPatternOn = 3;
            notInPen.rPatternOff = 3;
            penMass = new PenProp(this, 0.3);

            // The very top is on 27 from the top, then each +20 inside a block on the left side
            double columnLeft = 27;
            // Header labels sit at columnLeft or columnRight2 and their values at columnRight or
            // columnTitle2, giving two label/value pairs per row.
            double columnRight = 75;
            // also the place, where the right block starts
            double columnRight2 = 125;
            // the text box right top
            double columnTitle2 = 160;
            // Both are filled by the template reader and then reset below.
            double rHeight = 0, rCenter = 0;
            double radius = 0;

            // the table on the left side
            double xHatlung = 25;
            // diameter of the start circle
            double drainRad = 200;
            // rX and rY are reused for pipe direction offsets inside the connection loop once the
            // header rows are finished.
            double rX;
            double rY = 0;

            int counter = 0;
            int pageCounter = 0;
            double baseAngle = 0;

            double r1;
            double r2;
            double pipeCenterX;
            double pipeCenterY;

            // Start of the notes area; it is set again for each page relative to rCenter.
            double yText = 170;
            string hinw;

            GarvotorHaltung pipe = null;

            int counterSnag = 0;
            bool isEndOfPipe = false;
            // Set for each connection by getCenterPointAxis; a fictive connection is counted in
            // counterSnag instead of being drawn.
            bool fictive;

            int countMonoStorm = 0;
            GeometrieManager.GeoArc drainAlongAxis = null;
            string errorLog = "";
            // If the template cannot be read, the error text is shown in a message box and Create
            // returns before any page is added.
            if (pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.A4Page, out rHeight, out rCenter, out errorLog) == garvotor_TemplateReadStatus.error)
            {
                DialogResult d0 = MessageBox.Show(errorLog);
                return;
            }

            //under the labels of the headersection
            rCenter = rHeight + 120;
            rHeight = rHeight + fp_Title.rLineFeedMM * 1.5;

            // iterate over all manholes
            foreach (GarvotorSchacht manhole in manHoleList)
            {
                // A zero base diameter is skipped here, which also keeps the later 60 /
                // BasisDurchmesser scale from dividing by zero.
                if (manhole.BasisDurchmesser != 0 && manhole.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    // Existing manholes get no page; only new ones are printed.
                    if (!manhole.IsExisting)
                    {
                        // Circle of the manhole base in world coordinates, used later by
                        // FindSnagCut to clip the connection walls.
                        drainAlongAxis = new GeometrieManager.GeoArc();
                        drainAlongAxis.Create(manhole.Schachtmitte.X, manhole.Schachtmitte.Y, manhole.BasisDurchmesser / 2);
                        Page page = new Page(this);
                        pageCounter++;
                        // Each page is numbered by pageCounter, which counts printed pages only,
                        // so skipped manholes leave no gaps.
                        pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "FORMBLATT A");

                        rY = rHeight;

                        yText = rCenter + 80;

                        // Rows pair a left entry printed without advancing with a right entry that
                        // advances, so both land on the same line.
                        PrintTextPair(page, "Schachtnr.", manhole.Nummer, columnLeft, columnRight, ref rY, false);

                        // if there is not description given, create a blanc text line
                        if (manhole.Bezeichnung != "")
                        {
                            PrintTextPair(page, "Bezeichnung", manhole.Bezeichnung, columnRight2, columnTitle2, ref rY, true);
                        }
                        else
                        {
                            // Keeps the row grid aligned when the description is empty by
                            // advancing exactly one title line.
                            rY += fp_Title.rLineFeedMM;
                        }

                        PrintTextPair(page, "Schachtdurchmesser", garvotorFormat.format(manhole.BasisDurchmesser, 2) + " m", columnLeft, columnRight, ref rY, false);
                        PrintTextPair(page, "Material", manhole.Material, columnRight2, columnTitle2, ref rY, true);
                        PrintTextPair(page, "Erst-Ausführungs-Deckelhöhe", garvotorFormat.format(manhole.Deckelmitte.Z, 2) + " m", columnLeft, columnRight, ref rY, false);
                        PrintTextPair(page, "Erst-Ausführungs-Sohlhöhe", garvotorFormat.format(manhole.Schachtmitte.Z, 2) + " m", columnRight2, columnTitle2, ref rY, true);
                        double totalDepth = 0;
                        DepthType type;
                            // The depth and its type come back through out parameters; the type's
                            // description becomes part of the label.
                            manhole.TryGetTotalDepth_Cover2OutflowOfChannelMeter(manhole.StandardShaft, out totalDepth, out type);
                        PrintTextPair(page, "Endaushub " + type.GetDescription(), garvotorFormat.format(totalDepth,  2) + " m", columnLeft, columnRight, ref rY, false);
                        // Adds the cone part row and may add warnings, moving rY by their line
                        // feeds.
                        PrintPartText(page, manhole, columnLeft, columnRight2, columnTitle2, ref rY);
                        string rammschutz = manhole.TransportAnchors ? "Ja" : "Nein";
                        PrintTextPair(page, "Rammschutz", rammschutz, columnLeft, columnRight, ref rY, false);
                        PrintTextPair(page, "Banketthöhe", manhole.BanquetHeight.GetDescriptionFromEnumVal(), columnRight2, columnTitle2, ref rY, true);

                        if (manhole.BasePartDesign != null)
                        {
                            // From here the rows use only the left column and each one advances.
                            PrintTextPair(page, "Konusvariante", manhole.BasePartDesign.ItemValue, columnLeft, columnRight, ref rY, true);
                        }
                        
                        if(manhole.ConnectingSystem != null)
                        {
                            PrintTextPair(page, "Schachtsystem", manhole.ConnectingSystem.ItemValue, columnLeft, columnRight, ref rY, true);
                        }
                        PrintTextPair(page, "Beschichtung", manhole.Coating.GetDescriptionFromEnumVal(), columnLeft, columnRight, ref rY, true);
                        PrintTextPair(page, "Steigeisen", manhole.ClimbingSystem.GetDescriptionFromEnumVal(), columnLeft, columnRight, ref rY, true);

                        // if there is not description given, create a blanc text line
                        if (manhole.GerinneTyp != "")
                        {
                            PrintTextPair(page, "Gerinne", manhole.GerinneTyp, columnLeft, columnRight, ref rY, true);
                        }
                        else
                        {
                            rY += fp_Title.rLineFeedMM;
                        }

                        // Concrete and delivery date share one row: the left entry keeps rY, the
                        // right one advances it.
                        PrintTextPair(page, "Beton", manhole.ConcreteQualitiy.GetDescriptionFromEnumVal(), columnLeft, columnRight, ref rY, false);
                        PrintTextPair(page, "Lieferdatum", manhole.DeliveryDate.ToShortDateString(), columnRight2, columnTitle2, ref rY, true);

                        page.AddMM(columnLeft, rY, new RepString(fp_Title, "Anschlüsse:"));
                        rY += fp_Title.rLineFeedMM;

                        // height of the hinw text
                        page.AddMM(columnLeft, yText, new RepString(fp_Title, "Hinweise: "));
                        // The notes heading is followed by a gap of two body line feeds.
                        yText += fp.rLineFeedMM * 2;

                        // Scale factor for the sketch area: a base diameter of 1.5 m gives 60 /
                        // 1.5 = 40, a diameter of 1.0 m gives 60, so wider manholes get a smaller
                        // value.
                        double fHK = 60 / manhole.BasisDurchmesser;

                        // return in the coordinate system defined with _instance.iniTransform
                        transformGrafic._Instance.iniTransform(manhole.Schachtmitte.X + 1, manhole.Schachtmitte.X - 1, manhole.Schachtmitte.Y + 1, manhole.Schachtmitte.Y - 1, drainRad, xHatlung, rCenter + fHK, rCenter - fHK);
                        transformGrafic._Instance.GetTransformedCoord(manhole.Schachtmitte.X, manhole.Schachtmitte.Y, out r1, out r2);
                        transformGrafic._Instance.getTransformedLength(manhole.BasisDurchmesser / 2, out radius);
                        page.AddCC_MM(r1, r2, new RepCircleMM(pen, radius));
                        // Draws the base circle and a second circle at 1.2 times its transformed
                        // radius.
                        page.AddCC_MM(r1, r2, new RepCircleMM(pen, radius * 1.2));

                        // delate the angle, where the first inflow starts
                        double rAngle = 0;
                        double rStartAngle = 0;
                        // These variables are declared outside the manhole loop, so they are reset
                        // here; otherwise counts and the start pipe of the previous page would
                        // carry over.
                        counter = 0;
                        counterSnag = 0;
                        isEndOfPipe = false;

                        countMonoStorm = 0;
                        pipe = null;
                        baseAngle = 0;
                        List<GarvotorSewerPipeConnection> connectionList = new List<GarvotorSewerPipeConnection>();

                        // With several pipes, the deepest one sets the start angle. With exactly
                        // one pipe, that pipe is used. With no pipes, pipe stays null.
                        if (manhole.ConnectedPipeList.Count > 1)
                        {

                            // The deepest pipe becomes the start pipe; the mono counts only decide
                            // which note is printed.
                            if (manhole.TryGetDeepestPipe(out pipe, out countMonoStorm, out int countMonoWaste))
                            {
                                // Combined systems get no note from this branch.
                                if (manhole.entwaesserungsType != entwTypeList.Kombi)
                                {
                                    if (countMonoStorm > 1 || countMonoWaste > 1)
                                    {
                                        string message = "";
                                        // A storm count above one takes priority; the waste
                                        // message is printed only when storm count is at most one.
                                        if (countMonoStorm > 1)
                                        {
                                            message = $"Hinweis: {countMonoStorm} Überläufe vorhanden";
                                        }
                                        else if (countMonoWaste > 1)
                                        {
                                            // When every connected pipe is a mono waste line, the
                                            // longer message variant is used.
                                            if (countMonoWaste == manhole.ConnectedPipeList.Count)
                                            {
                                                message = $"Entwässerung 2 aus Schmutzwasser - Hinweis: {countMonoWaste} Entwässerungsleitungen gefunden";
                                            }
                                            else
                                            {
                                                message = $"Hinweis: {countMonoWaste} Entwässerungsleitungen gefunden";
                                            }
                                        }

                                        page.AddMM(columnLeft, yText, new RepString(fp_Title, message));
                                        yText += fp_Title.rLineFeedMM;
                                    }
                                    else
                                    {
                                        // Printed when the deepest pipe was found and neither mono
                                        // count is above one; the pipe object is formatted through
                                        // its ToString.
                                        page.AddMM(columnLeft, yText, new RepString(fp, string.Format("Hinweis: Tiefster Kanalsohle:{0}", pipe)));
                                        yText += fp.rLineFeedMM;
                                    }
                                }
                            }
                            else
                            {
                                page.AddMM(columnLeft, yText, new RepString(fp_Title, "Startwinkel nicht gefunden"));
                                yText += fp_Title.rLineFeedMM;
                            }

                        }
                        else if (manhole.ConnectedPipeList.Count == 1)
                        {
                            pipe = manhole.ConnectedPipeList[0];
                            // The note is printed, yet the single pipe is still used to rotate the
                            // sketch below.
                            page.AddMM(columnLeft, yText, new RepString(fp_Title, "Startwinkel ignoriert"));
                            yText += fp_Title.rLineFeedMM;
                        }

                        bool ignoreFirstPoint = true;
                        ignoreFirstPoint = false;
                        if (pipe != null)
                        {

                            // Absolute angle of the start pipe in the manhole; isEndOfPipe is
                            // updated by ref and then passed into GetAllPipeConnections.
                            rStartAngle = manhole.GetPipeAngleAbsolut(pipe, ref isEndOfPipe);
                            // Rotates the sketch so the start pipe sits at startAngleSketch. When
                            // no start pipe was found, rStartAngle and baseAngle stay 0.
                            baseAngle = GarvotorSchacht.startAngleSketch - rStartAngle;

                        }

                        // rStartAngle and baseAngle go in as the base and offset angles; yText
                        // advances for each depth warning printed there.
                        connectionList = GetAllPipeConnections(page, manhole, rStartAngle, baseAngle, columnLeft, ref yText, ref isEndOfPipe);

                        // Sort order comes from the connection type's own comparison, and the
                        // numbering in the loop below follows it.
                        connectionList.Sort();



                        fictive = false;

                        bool printPoint = true;
                        foreach (GarvotorSewerPipeConnection point in connectionList)
                        {
                            counter++;
                            // Adds the sketch rotation to the stored angle of the connection
                            // object itself; the dimensioning and later drawing read this shifted
                            // angle.
                            point.AbsoluteAngle += baseAngle;
                            // In the next section a line will be printed to visualize the poition of the pipe, the line can be printed starting from the manhole center point or from the poitn of intersection of the pipe axis with the drain border,
                            // but a pipe colliding with the drain border but touching the manholecenter will be drawn to the manhole center point,
                            // Pipes oposite of the ain inflow are drawn from the poioint of intersection with the drain border
                            point.counter = counter;
                            printPoint = true;
                            if (point.SewerPipe != null)
                            {
                                // In combined systems, connections whose pipe's parent dewatering
                                // type is waste water get no angle dimension.
                                if (manhole.entwaesserungsType == entwTypeList.Kombi)
                                {
                                    if (((GarvotorHaltung)point.SewerPipe).GetDewateringTypeParent() == entwTypeList.Schmutzwasser)
                                        printPoint = false;

                                }
                            }


                            if (printPoint)
                            {
                                // Draws the angle dimension from startAngleSketch to the
                                // connection angle at half the drawn radius around the centre;
                                // rAngle receives the printed angle.
                                pdfTools._Instance.DrawAnlgeDimensioning(page, penMass, fpM, r1, r2, radius / 2, GarvotorSchacht.startAngleSketch, point.AbsoluteAngle, out rAngle, ignoreFirstPoint, 1);
                            }




                            // Two text lines per connection: number and name, then material,
                            // nominal width, slope, angle and inflow invert.
                            page.AddMM(columnLeft, yText, new RepString(fp, point.counter + ". Leitung: " + point.Nummer));
                            yText += fp.rLineFeedMM;
                            string hTextE = string.Format("Material {0} DN= {1} SOhlgefälle={2} Kanalwinkel={3}", point.Material, point.ProfileWidth, point.Slope, garvotorFormat.format(rAngle, 2));
                            hTextE += " " + string.Format("Einlauf-Sohle=NN+{0}", point.Z);
                            page.AddMM(columnLeft, yText, new RepString(fp, hTextE));
                            yText += fp.rLineFeedMM;

                            if(point.SewerPipe!=null)
                            {
                                // Only GarvotorHaltung pipes can carry a second pipe; its diameter
                                // and its distance to the manhole (rounded to 2 decimals) get one
                                // line each.
                                if(point.SewerPipe is GarvotorHaltung)
                                {
                                    if(((GarvotorHaltung)point.SewerPipe).SecondPipe!=null)
                                    {
                                        page.AddMM(columnLeft, yText, new RepString(fp, "Menge 2: Rohrdurchmesser:"));
                                        page.AddMM(columnRight, yText, new RepString(fp, "DN " + ((GarvotorHaltung)point.SewerPipe).SecondPipe.SimplePipe.Diameter.ToString()));
                                        yText += fp.rLineFeedMM;

                                        page.AddMM(columnLeft, yText, new RepString(fp, "Menge 2: Schachtabstand:"));
                                        page.AddMM(columnRight, yText, new RepString(fp, Math.Round(((GarvotorHaltung)point.SewerPipe).SecondPipe.getDistToMain(manhole),2).ToString()));
                                        yText += fp.rLineFeedMM;
                                    }

                                }
                            }

                            GeometrieManager.GeoPoint p;
                            // if the pipe SewerPipe is present, this means the connection is part of a pipe
                            // the order of the connection (start or end of the pipe) determines wher the line should go
                            if (point.SewerPipe != null && point.SewerPipe is GarvotorHaltung)
                            {
                                p = manhole.getCenterPointAxis((GarvotorHaltung)point.SewerPipe, out fictive);
                            }
                            else
                            {
                                p = new GeometrieManager.GeoPoint(manhole.Schachtmitte.X, manhole.Schachtmitte.Y);
                                fictive = false;
                            }

                            // fictive is false for connections that have no GarvotorHaltung.
                            if (!fictive)
                            {
                                // rX and rY now hold the page offset from the start point to the
                                // connection point, and pipeCenterX/Y the page position of the
                                // start point.
                                transformGrafic._Instance.GetTransformedCoordDiff(p.X, p.Y, point.X, point.Y, out rX, out rY);
                                transformGrafic._Instance.GetTransformedCoord(p.X, p.Y, out pipeCenterX, out pipeCenterY);
                                // Meanwhile there is no better idea than drawing the arrow for every drawn pipe, in the way it is handled now
                                DrawPipeConnection(page, manhole, pipeCenterX, pipeCenterY, rX, rY, point, drainAlongAxis);
                            }
                            else
                            {
                                // Fictive connections are not drawn, only counted for the warning
                                // after the loop.
                                counterSnag++;
                            }



                        }

                        // When any connection was fictive, one warning is placed at a fixed height
                        // 25 mm above the sketch centre, and the middle axis and the 2D check are
                        // skipped for that page.
                        if (counterSnag > 0)
                        {
                            page.AddMM(columnLeft, rCenter - 25, new RepString(fpWarning, "Hinweis: ein oder mehrere Rohranschlüsse münden im Gegensatz zur Häufung im Schachtzentrum!"));
                            yText += fpWarning.rLineFeedMM;
                        }
                        else
                        {
                            // The middle axis is drawn only for combined systems, rotated by the
                            // same baseAngle as the connections.
                            if (manhole.entwaesserungsType == entwTypeList.Kombi)
                            {
                                DrawMiddleAxis(page, penAxis, manhole, baseAngle);
                            }

                            yText += fp.rLineFeedMM;
                            // testCut2D returns true when the opening comparison differs from the
                            // 2D drawing, with hinw holding the detail that is appended to the
                            // warning.
                            if (manhole.testCut2D(out hinw))
                            {
                                page.AddMM(columnLeft, yText, new RepString(fpWarning, "Hinweis: Der Öffnungsvergleich weicht von der 2D Zeichnung ab:" + hinw));
                                yText += fpWarning.rLineFeedMM;
                                page.AddMM(columnLeft, yText, new RepString(fpWarning, "Bitte die Winkel- und Höhenangaben kontrollieren!"));
                                yText += fpWarning.rLineFeedMM;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints a label and its value on one row at two x positions; increaseY decides whether
        /// the shared cursor moves down one title line feed, so callers can put a second pair on
        /// the same row.
        /// </summary>
        private void PrintTextPair(Page page, string textName, string textValue, double rX, double rXTab, ref double rY, bool increaseY)
        {
            page.AddMM(rX, rY, new RepString(fp_Title, textName));
            page.AddMM(rXTab, rY, new RepString(fp_Title, textValue));
            if (increaseY)
            {
                rY += fp_Title.rLineFeedMM;
            }

        }

        /// <summary>
        /// Prints the cone part height row when the height is positive; a positive height with
        /// isError set adds a warning framed by one warning line feed above and below it, while a
        /// zero or negative height prints only a red note.
        /// </summary>
        private void PrintPartText(Page page, GarvotorSchacht manhole, double rX, double rXloc1, double rXloc2, ref double yHaltungstext)
        {
            bool isError;
            double partHeight = manhole.GetBasePartHeight(out isError);
            if (partHeight > 0)
            {
                // The height is printed as raw ToString without garvotorFormat, so the number of
                // decimals depends on the stored value and the current culture.
                PrintTextPair(page, "Konusteil", partHeight.ToString() + " m", rXloc1, rXloc2, ref yHaltungstext, true);
                // The warning is placed at rX, the left column, while the height row uses rXloc1
                // and rXloc2.
                if (isError)
                {
                    yHaltungstext += fpWarning.rLineFeedMM;
                    page.AddMM(rX, yHaltungstext, new RepString(fpWarning, "Grenzmaß Mindest-Konushöhe ist unterschritten"));
                    yHaltungstext += fpWarning.rLineFeedMM;
                }
            }
            else
            {
                // The missing-height note is written at rXloc1, the label position of the right
                // block.
                page.AddMM(rXloc1, yHaltungstext, new RepString(fpWarning, "Keine Aufsatzkonushöhe gefunden!"));
                yHaltungstext += fpWarning.rLineFeedMM;
            }


        }

        /// <summary>
        /// draws the middle axis, where the dn200 entry is at the moment
        /// </summary>
        /// <param name="page"></param>
        /// <param name="penAxis"></param>
        /// <param name="manhole"></param>
        /// <param name="offsetAngle"></param>
        private void DrawMiddleAxis(Page page, PenProp penAxis, GarvotorSchacht manhole, double offsetAngle)
        {
            // Page position of the manhole centre, from the transform set up for the current
            // manhole in Create.
            double centerX, centerY;
            transformGrafic._Instance.GetTransformedCoord(manhole.Schachtmitte.X, manhole.Schachtmitte.Y, out centerX, out centerY);

            double displayX, displayY;
            GeometrieManager.GeoPoint p1;
            GeometrieManager.GeoPoint p2;
            // Both intersection points of the manhole's main axis are needed; when either is null
            // an exception is thrown and the page build stops.
            manhole.GetMainAxisIntersecPoints(out p1, out p2);

            if (p1 == null || p2 == null)
            {
                throw new System.NullReferenceException("error by calculating main Axis intersection");
            }

            // Both points are passed to RotatePoint with the same offset that was added to every
            // connection angle, so the axis matches the rotated sketch.
            manhole.RotatePoint(p1, offsetAngle);
            manhole.RotatePoint(p2, offsetAngle);

            // Each half of the axis is drawn as a line from the centre to the page offset of one
            // point, giving two lines through the centre.
            transformGrafic._Instance.GetTransformedCoordDiff(manhole.Schachtmitte.X, manhole.Schachtmitte.Y, p1.X, p1.Y, out displayX, out displayY);
            page.AddLT_MM(centerX, centerY, new RepLineMM(penAxis, displayX, displayY));

            if (p2 != null)
            {
                transformGrafic._Instance.GetTransformedCoordDiff(manhole.Schachtmitte.X, manhole.Schachtmitte.Y, p2.X, p2.Y, out displayX, out displayY);
                page.AddLT_MM(centerX, centerY, new RepLineMM(penAxis, displayX, displayY));
            }
        }

        /// <summary>
        /// helper to determine the special pipe style and find the correct drawing sections
        /// </summary>
        /// <param name="page"></param>
        /// <param name="manhole"></param>
        /// <param name="centerX"></param>
        /// <param name="centerY"></param>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="connection"></param>
        /// <param name="manholeArc"></param>
        private void DrawPipeConnection(Page page, GarvotorSchacht manhole, double centerX, double centerY, double dx, double dy, GarvotorSewerPipeConnection connection, GeometrieManager.GeoArc manholeArc)
        {
            // Axis line from the start point to the connection point, with an arrow on it; a slope
            // of zero forces the outlet direction whatever IsOutlet says.
            page.AddLT_MM(centerX, centerY, new RepLineMM(penAxis, dx, dy));
            GeometrieManager.GeoPoint p = new GeometrieManager.GeoPoint(centerX + dx, centerY + dy);
            bool isOutlet = connection.IsOutlet;
            if (connection.Slope == 0)
            {
                isOutlet = true;
            }
            pdfTools._Instance.DrawArrowOnLine(new GeometrieManager.GeoPoint(centerX, centerY), p, isOutlet, page, penAxis);

            double counter_y;
            // Label position: y starts 3 mm beyond the line end in the direction of dy, then moves
            // further by 3 * dy / |dx| capped at 10 mm.
            double counter_x = centerX + dx;
            if (dy < 0)
            {
                counter_y = dy - 3;
            }
            else
            {
                counter_y = dy + 3;
            }
            // Example: dx = 20, dy = -10 gives -1.5, so counter_y = -13 - 1.5 = -14.5; dx = 2, dy
            // = 10 gives 15, which is capped, so counter_y = 13 + 10 = 23. With dx = 0 and dy
            // non-zero the value is infinite and the cap applies.
            double lenBefore = 3 * (dy / Math.Abs(dx));
            if (Math.Abs(lenBefore) > 10)
            {
                counter_y += 10 * Math.Sign(lenBefore);
            }
            else
            {
                counter_y += lenBefore;
            }

            // Label text: connection number with a line break, then Z with three decimals; the
            // second line shows nominal width and material.
            string counterText = connection.counter + ". Anschluss" + Environment.NewLine + garvotorFormat.format(connection.Z, 3);
            string pipeText = "DN " + connection.ProfileWidth.ToString() + " " + connection.Material;

            // Lines pointing left get their label shifted left, by 45 mm for manholes wider than
            // 1200 mm and 50 mm otherwise; lines pointing right get it 10 mm to the right.
            if (dx < 0)
            {
                if (manhole.DurchmesserMM > 1200)
                {
                    counter_x -= 45;
                }
                else
                {
                    counter_x -= 50;
                }
                // Vertical alignment 1 is used for lines pointing up the page (dy < 0), 0
                // otherwise.
                if (dy < 0)
                {
                    PrintSnagText(page, counter_x, centerY + counter_y, 1, counterText, pipeText);
                }
                else
                {
                    PrintSnagText(page, counter_x, centerY + counter_y, 0, counterText, pipeText);
                }
            }
            else
            {
                counter_x += 10;
                if (dy < 0)
                {
                    PrintSnagText(page, counter_x, centerY + counter_y, 1, counterText, pipeText);
                }
                else
                {
                    PrintSnagText(page, counter_x, centerY + counter_y, 0, counterText, pipeText);
                }
            }

            // Small circle marking the connection point on the sketch.
            page.AddCC_MM(centerX + dx, centerY + dy, new RepCircleMM(penAxis, 0.5));

            // The two wall lines of the connection are given by start/end point pairs; each pair
            // is clipped against the manhole base circle before use.
            GeometrieManager.GeoPoint pa1 = connection.pa1;
            GeometrieManager.GeoPoint pe1 = connection.pe1;
            GeometrieManager.GeoPoint pa2 = connection.pa2;
            GeometrieManager.GeoPoint pe2 = connection.pe2;

            FindSnagCut(ref pa1, ref pe1, manholeArc);
            FindSnagCut(ref pa2, ref pe2, manholeArc);

            double rX = 0;
            double rY = 0;


            // End-of-pipe connections use the pe points, the others the pa points; centerX and
            // centerY are overwritten here with the page position of the first wall point.
            if (connection.IsEndOfPipe)
            {
                transformGrafic._Instance.GetTransformedCoord(pe2.X, pe2.Y, out rX, out rY);
                transformGrafic._Instance.GetTransformedCoord(pe1.X, pe1.Y, out centerX, out centerY);
            }
            else
            {
                transformGrafic._Instance.GetTransformedCoord(pa2.X, pa2.Y, out rX, out rY);
                transformGrafic._Instance.GetTransformedCoord(pa1.X, pa1.Y, out centerX, out centerY);
            }

            // Both wall stubs are one third of the axis offset long; connections in the base use
            // the solid pen, the others the red dashed notInPen.
            if (connection.IsInBase)
            {
                page.AddLT_MM(centerX, centerY, new RepLineMM(pen, dx / 3, dy / 3));
                page.AddLT_MM(rX, rY, new RepLineMM(pen, dx / 3, dy / 3));
            }
            else
            {
                page.AddLT_MM(centerX, centerY, new RepLineMM(notInPen, dx / 3, dy / 3));
                page.AddLT_MM(rX, rY, new RepLineMM(notInPen, dx / 3, dy / 3));
            }
        }

        /// <summary>
        /// prints the texr on the snags in the base
        /// </summary>
        /// <param name="page"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="AlignUp"></param>
        /// <param name="text1"></param>
        /// <param name="text2"></param>
        private void PrintSnagText(Page page, double X, double Y, double AlignUp, string text1, string text2)
        {
            // The second line is shifted 6 mm right and one snag line feed down; both lines use
            // horizontal alignment 0 and the given vertical alignment.
            double rAdd = 6;
            page.AddAlignedMM(X, 0, Y, AlignUp, new RepString(fpSnag, text1));
            page.AddAlignedMM(X + rAdd, 0, Y + fpSnag.rLineFeedMM, AlignUp, new RepString(fpSnag, text2));
        }


        /// <summary>
        /// The p2 will be moved so that it cuts the drainRad.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="drainRad"></param>
        private void FindSnagCut(ref GeometrieManager.GeoPoint p1, ref GeometrieManager.GeoPoint p2, GeometrieManager.GeoArc drainRad)
        {
            // Intersects the line through p1 and p2 with the arc, takes the first of the sorted
            // intersection points and moves whichever endpoint lies strictly closer to it onto it;
            // on a tie p2 is moved, and with no intersection both points stay as they were.
            GeometrieManager.GeoLine line = new GeometrieManager.GeoLine(p1, p2);
            GeometrieManager.GeoToolIntersection intersection = new GeometrieManager.GeoToolIntersection();
            intersection.CurrentPerformMode = GeometrieManager.GeoToolIntersection.PerformMode.AllPoints;
            intersection.DoSortPoints = true;
            intersection.SetData(line, drainRad);
            GeometrieManager.GeoToolIntersectionPoint isPointFirst = new GeometrieManager.GeoToolIntersectionPoint();
            if (intersection.Perform())
            {
                isPointFirst = intersection.GetFirst();
                // Example: if the intersection is 0.1 from p1 and 0.9 from p2, p1 takes the
                // intersection coordinates and p2 is unchanged.
                if (GeometrieManager.GeoTool.Get().CoordDistance2D(isPointFirst.X, isPointFirst.Y, p1.X, p1.Y) < GeometrieManager.GeoTool.Get().CoordDistance2D(isPointFirst.X, isPointFirst.Y, p2.X, p2.Y))
                {
                    p1.X = isPointFirst.X;
                    p1.Y = isPointFirst.Y;
                }
                else
                {
                    p2.X = isPointFirst.X;
                    p2.Y = isPointFirst.Y;
                }

            }
        }

    }
}
