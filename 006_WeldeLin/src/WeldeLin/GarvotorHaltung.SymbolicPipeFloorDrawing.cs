/*
 * Builds a schematic plan view of one pipe run and its two manholes in a local display list, plus
 * helpers for text, connector triangles and a symbolic manhole section. drawSymbolicPipeFloor lays
 * the run out on a fixed 12-unit baseline. calcPitLengths supplies pit and uncompressed lengths,
 * and getCompressedGlobalStation uses them to map each real station onto that baseline. Stations,
 * connectors and crossings are placed on the shortened drawing, but their dimension and text
 * labels show the real values. Colour, line width and fill mode are state inside GL, so each
 * section sets what it needs before drawing.
 */
using DevExpress.XtraEditors;
using GeometrieManager;
using WeldeLin.TrenchStations;
using zendaZa.Interactive;
using solvino.CalleVia;
using lorlaZa;
using fennoNor;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, ICalleViaImportUpdatable, IGuidingLines
    {
        /// <summary>
        /// Zeichnet Haltungsboden in Grundrissansicht
        /// </summary>
        public void drawSymbolicPipeFloor(localDisplayList GL, double lineWidth = 0.01)
        {
            // Every call starts from an empty list, so the whole symbol is rebuilt each time.
            GL.Clear();
            // The drawing length is fixed at 12 units, whatever the real length, which is printed
            // separately from Rohrlaenge.
            double rohrlaenge = 12d;
            var pitWidth = 0d;
            var uncompressdLength = 0d;
            var uncompressedTotalLength = 0d;
            var factor = 0d;

            // The symbol sits at a fixed origin; start.Y and end.Y are equal, so the run is
            // horizontal.
            GeoPoint start = new GeoPoint(1000, 2000);
            GeoPoint end = new GeoPoint(start.X + rohrlaenge, start.Y);

            // calcPitLengths fills the three values by reference from the start X and drawing
            // length; they must be set before any station is compressed.
            calcPitLengths(start.X, rohrlaenge, ref pitWidth, ref uncompressdLength, ref uncompressedTotalLength);
            // factor is the ratio of uncompressed to total uncompressed length. It scales the
            // building walls and crossing widths.
            factor = uncompressdLength / uncompressedTotalLength;

            // The width-change stations drive both the trench half-width and the dimension chain
            // further down.
            var stations = GetWidthsChangeList();
            var strectchStationsDistance = 0d;
            if (stations.Count > 0)
            {
                // The trench half-width comes from the width following the first station. For
                // example, a following width of 1.6 gives 0.8.
                strectchStationsDistance = stations[0].GetFollowingTrenchWidth() / 2d;
            }
            else
            {
                // With no stations, a default trench is assumed: half the outer diameter plus 0.6.
                // A 0.3 m pipe gives 0.15 + 0.6 = 0.75.
                strectchStationsDistance = AussenDurchmesserInM / 2d + 0.6;
            }

            // gestreckter horizontaler Abstand Stationsanzeige zu Schachtdurchmesser
            var schachtOffset = Math.Max(manhole1.SchachtGrubenBreite / 2d, manhole2.SchachtGrubenBreite / 2d);
            // schachtOffset is the largest of the two half pit widths and the trench half-width,
            // so labels clear the widest part.
            schachtOffset = Math.Max(schachtOffset, strectchStationsDistance);
            var schachtOffsetNotCompressed = 1.3;
            // Labels sit at least 1.3 above the axis. With schachtOffset 0.75, max(0.95, 1.3)
            // gives 1.3, and the title goes 0.7 higher at 2.0.
            var stationOffsetVertial = Math.Max(schachtOffset + 0.2, schachtOffsetNotCompressed);
            var stationTextOffsetVertical = stationOffsetVertial + 0.7;

            // Transparency is switched off and colour set to black before any text, since GL keeps
            // this state between calls.
            GL.AddTransparencyActiveOff();
            GL.AddColorDef(Color.Black, Color.Black);
            // The title gains a suffix when the pit has a slope.
            string description = "Gestreckter Aufriss";
            if (IsPitSlope)
            {
                description += " abschnittsweise erstellt";
            }
            // The title and the length label run along horizontal lines from start.X to end.X,
            // offset above the axis, with text heights 0.4 and 0.3.
            GL.AddTextOnLine2D(description, start.X, start.Y + stationTextOffsetVertical, end.X, end.Y + stationTextOffsetVertical, 0.4, 2, true);
            // Rohrlaenge is shown with three decimals; it differs from the local 12-unit drawing
            // length.
            GL.AddTextOnLine2D("Haltungslänge: L=" + garvotorFormat.format(Rohrlaenge, 3) + "m", start.X, start.Y + stationOffsetVertial, end.X, end.Y + stationOffsetVertial, 0.3, 2, true);
            // Zeichne Schacht 1
            if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
            {
                // Round manholes get the symbolic manhole floor at the start point.
                drawSymbolicManholeFloor(GL, start, manhole1, lineWidth);
            }
            else if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                // Polygonal structures are drawn as a building wall scaled by factor; true marks
                // the start side.
                drawBuildingWall(GL, start, manhole1, this.AussenDurchmesserInM / 2d, factor, true, lineWidth);
            }
            else
            {
                // Any other manhole type gets only its description, with no geometry.
                drawManholeDescription(GL, start, manhole1);
            }

            // Colour is reset to black so the second manhole is not drawn in whatever colour the
            // first one set.
            GL.AddColorDef(Color.Black, Color.Black);
            // zeichne Schacht 2
            if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund)
            {
                drawSymbolicManholeFloor(GL, end, manhole2, lineWidth);
            }
            else if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                drawBuildingWall(GL, end, manhole2, this.AussenDurchmesserInM / 2d, factor, false, lineWidth);
            }
            else
            {
                drawManholeDescription(GL, end, manhole2);
            }
            //weißen Haltungsbereich explizit erstellen, wenn Start und/oder Endbereich nicht gezeichnet werden soll.
            Color startColor = Color.Black;
            // hat Anfangsbereich: Einstiegsbereich
            if (manhole1.HasManholePit(false))
            {
                // und ist nicht standard schacht, sonst überflüssig
                if (manhole1.ManholeType != GarvotorSchacht.schachtTypeList.rund)
                {
                    // A pit under a non-round start structure gets a white marker; a round manhole
                    // keeps black.
                    startColor = Color.White;
                }
            }

            // Wenn Baugrube unter Anfangsschacht, dann male in Bereich
            if (WeldeLin.Get().HasManholePit(manhole1.BasisDurchmesser))
            {
                // When the global settings report a pit for this base diameter, the vertical
                // marker at the pit's outer edge spans the pit width.
                WeldeLin.Get().drawSymbolicMeassureLine(GL, start.X - manhole1.SchachtGrubenLaenge / 2d, start.Y - manhole1.SchachtGrubenBreite / 2d,
                                                       start.X - manhole1.SchachtGrubenLaenge / 2d, start.Y + manhole1.SchachtGrubenBreite / 2d, manhole1.SchachtGrubenBreite, startColor);
            }
            else // berechne dazu offset bis Schacht handliche Zeichnung erlaubt oder Schachtoffset
            {
                // Without a pit, the marker spans twice the trench half-width instead, at the same
                // X.
                WeldeLin.Get().drawSymbolicMeassureLine(GL, start.X - manhole1.SchachtGrubenLaenge / 2d, start.Y - strectchStationsDistance,
                   start.X - manhole1.SchachtGrubenLaenge / 2d, start.Y + strectchStationsDistance, 2d * strectchStationsDistance, startColor);
            }

            // The end side mirrors the start side: the colour turns white only for a pit under a
            // non-round structure.
            Color endColor = Color.Black;
            if (manhole2.HasManholePit(false))
            {
                if (manhole2.ManholeType != GarvotorSchacht.schachtTypeList.rund)
                {
                    endColor = Color.White;
                }
            }
            // Wenn Baugrube unter Endschacht, dann male in Bereich
            if (WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser))
            {
                // The marker sits half a pit length beyond end.X and spans the end pit width.
                WeldeLin.Get().drawSymbolicMeassureLine(GL, end.X + manhole2.SchachtGrubenLaenge / 2d, end.Y - manhole2.SchachtGrubenBreite / 2d,
                                                   end.X + manhole2.SchachtGrubenLaenge / 2d, start.Y + manhole2.SchachtGrubenBreite / 2d, manhole2.SchachtGrubenBreite, endColor);
            }
            else
            {
                // Without a pit, the end marker spans the trench width, like the start side.
                WeldeLin.Get().drawSymbolicMeassureLine(GL, end.X + manhole2.SchachtGrubenLaenge / 2d, end.Y - strectchStationsDistance,
                                     end.X + manhole2.SchachtGrubenLaenge / 2d, end.Y + strectchStationsDistance, 2d * strectchStationsDistance, endColor);
            }

            // Black is restored after the possibly white markers, before the dimension chain.
            GL.AddColorDef(Color.Black, Color.Black);

            //-----------------------------------------------------

            // Zeichnung weiterer Drops im Abstand

            // 1 Anfang
            var tempX = start.X;

            // geänderte Zeichnungsposition
            var newPos = 0d;
            // alter Wert
            var oldStationValue = 0d;

            // The dimension chain runs 0.5 below the larger vertical offset. Because start.Y
            // equals end.Y, both terms are equal here.
            var dropHorizontalOffset = Math.Min(start.Y - schachtOffset - 0.5, end.Y - schachtOffset - 0.5);

            // Stations are walked in list order. tempX and oldStationValue carry the previous
            // drawn position and the previous real station.
            foreach (var station in stations)
            {
                // WorstCase: Station mit Distanz = 0
                if (Math.Abs(oldStationValue - station.StationValue) > STATION_DISTANCE_TOLERANCE)
                {
                    // The real station is mapped onto the compressed 12-unit baseline.
                    newPos = getCompressedGlobalStation(start.X, station.StationValue, end.X - start.X, uncompressedTotalLength, uncompressdLength, pitWidth);

                    // Each segment spans compressed positions but is labelled with the real
                    // distance from the previous station.
                    WeldeLin.Get().drawSymbolicMeassureLine(GL, tempX, dropHorizontalOffset,
                                                       newPos, dropHorizontalOffset, station.StationValue - oldStationValue);
                    // These are updated only when a segment was drawn, so skipped near-duplicates
                    // merge into the next segment.
                    oldStationValue = station.StationValue;
                    // The next segment starts where this one ended.
                    tempX = newPos;
                }
            }
            // The closing segment to the end point is drawn only when the global settings report a
            // pit for the end manhole's base diameter.
            if (WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser))
            {
                // Its label is the remaining real length after the last drawn station.
                WeldeLin.Get().drawSymbolicMeassureLine(GL, tempX, dropHorizontalOffset, end.X, dropHorizontalOffset, haltungslaenge - oldStationValue);
            }
            //-------------------------------------------------------------

            var pipeStartX = start.X + manhole1.BasisDurchmesser / 2d;
            // For round manholes the pipe starts and ends half a base diameter inside the manhole
            // centre, at its wall.
            var pipEndX = end.X - manhole2.BasisDurchmesser / 2d;
            if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                // Polygonal structures have no round wall, so the pipe reaches the centre point.
                pipeStartX = start.X;
            }
            if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                // The same rule applies at the end: a polygonal structure extends the pipe to
                // end.X.
                pipEndX = end.X;
            }
            // Zeichne Haltung
            drawSymbolicPipe(GL, pipeStartX, start.Y - AussenDurchmesserInM / 2d, pipEndX, end.Y - AussenDurchmesserInM / 2d, AussenDurchmesserInM, lineWidth, true);

            // Two trench edge lines run parallel to the pipe at plus and minus the trench
            // half-width.
            var stationLineStart = new GeoLine();
            var stationLineEnd = new GeoLine();

            // By default the edges start and end half a pit length inside each manhole centre.
            stationLineStart.SP.X = start.X + manhole1.SchachtGrubenLaenge / 2d;
            stationLineStart.SP.Y = start.Y + strectchStationsDistance;
            stationLineStart.EP.X = end.X - manhole2.SchachtGrubenLaenge / 2d;
            stationLineStart.EP.Y = end.Y + strectchStationsDistance;
            // The lower edge is copied from the upper edge so it shares the X values, then its Y
            // values are flipped.
            stationLineEnd = stationLineStart.CreateCopy();
            stationLineEnd.SP.Y = start.Y - strectchStationsDistance;
            stationLineEnd.EP.Y = end.Y - strectchStationsDistance;
            // ist Anfangsschacht kein Einlaufbauwerk
            if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund && manhole1.HasManholePit(false))
            {
                // For a round start manhole with a pit, four segments draw the step from the pit's
                // half-width to the trench half-width at the pit's inner edge.
                GL.AddLine2D(start.X, start.Y + manhole1.SchachtGrubenBreite / 2d, start.X + manhole1.SchachtGrubenLaenge / 2d, start.Y + manhole1.SchachtGrubenBreite / 2d, lineWidth);
                // This vertical segment joins the upper pit edge to the upper trench edge.
                GL.AddLine2D(start.X + manhole1.SchachtGrubenLaenge / 2d, start.Y + manhole1.SchachtGrubenBreite / 2d, start.X + manhole1.SchachtGrubenLaenge / 2d, start.Y + strectchStationsDistance, lineWidth);
                // The same outline is repeated below the axis.
                GL.AddLine2D(start.X, start.Y - manhole1.SchachtGrubenBreite / 2d, start.X + manhole1.SchachtGrubenLaenge / 2d, start.Y - manhole1.SchachtGrubenBreite / 2d, lineWidth);
                // This vertical segment closes the lower step.
                GL.AddLine2D(start.X + manhole1.SchachtGrubenLaenge / 2d, start.Y - manhole1.SchachtGrubenBreite / 2d, start.X + manhole1.SchachtGrubenLaenge / 2d, start.Y - strectchStationsDistance, lineWidth);
            }
            else
            {
                // Otherwise both edges start StartStatPitCalc after the start point.
                stationLineStart.SP.X = start.X + StartStatPitCalc;
                // The lower edge must follow so both edges stay the same length.
                stationLineEnd.SP.X = start.X + StartStatPitCalc;
            }

            // ist Endschacht kein Einlaufbauwerk
            if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund && manhole2.HasManholePit(false))
            {
                // The end-side pit outline mirrors the start side, stepping from the trench edge
                // out to the pit width and back to end.X.
                GL.AddLine2D(end.X - manhole2.SchachtGrubenLaenge / 2d, end.Y + strectchStationsDistance, end.X - manhole2.SchachtGrubenLaenge / 2d, end.Y + manhole2.SchachtGrubenBreite / 2d, lineWidth);
                // This is the upper horizontal pit edge toward the manhole centre.
                GL.AddLine2D(end.X - manhole2.SchachtGrubenLaenge / 2d, end.Y + manhole2.SchachtGrubenBreite / 2d, end.X, end.Y + manhole2.SchachtGrubenBreite / 2d, lineWidth);
                // The lower vertical step mirrors the upper one.
                GL.AddLine2D(end.X - manhole2.SchachtGrubenLaenge / 2d, end.Y - strectchStationsDistance, end.X - manhole2.SchachtGrubenLaenge / 2d, end.Y - manhole2.SchachtGrubenBreite / 2d, lineWidth);
                // This is the lower horizontal pit edge.
                GL.AddLine2D(end.X - manhole2.SchachtGrubenLaenge / 2d, end.Y - manhole2.SchachtGrubenBreite / 2d, end.X, end.Y - manhole2.SchachtGrubenBreite / 2d, lineWidth);
            }
            else
            {
                // EndStatPitCalc is measured from the start, so the offset from end.X is the
                // difference to the run length. For example, 48 of 50 gives end.X − 2.
                stationLineStart.EP.X = end.X + (EndStatPitCalc - haltungslaenge);
                // The lower edge is moved the same way.
                stationLineEnd.EP.X = end.X + (EndStatPitCalc - haltungslaenge);
            }
            // The edges are drawn only after both ends are set, because the branches above may
            // still move their endpoints.
            GL.AddLine2D(stationLineStart, lineWidth);
            GL.AddLine2D(stationLineEnd, lineWidth);

            // Baugrubenmarkierung für Anfang
            if (manhole1.HasManholePit(false))
                WeldeLin.Get().drawSymbolicMeassureLine(GL, stationLineEnd.SP.X, stationLineEnd.SP.Y, stationLineStart.SP.X, stationLineStart.SP.Y, 2d * strectchStationsDistance);
            // Baugrubenmarkierung für Ende
            if (manhole2.HasManholePit(false))
                WeldeLin.Get().drawSymbolicMeassureLine(GL, stationLineEnd.EP.X, stationLineEnd.EP.Y, stationLineStart.EP.X, stationLineStart.EP.Y, 2d * strectchStationsDistance);

            // zeichne Haltungsanschlüsse
            var offset = lineWidth / 2d + 0.01;
            // Connectors are drawn with a thin line width that stays set for the rest of the
            // method unless a call passes its own width.
            if (this.linkedConnectors.Count > 0)
            {
                GL.AddLineWidth(0.001d);

                // Haltungsanschlüsse parallel zur Haltung (Ordnung von links noch unten)
                var extentOffset = 0d;
                var extentOffsetTotal = 0d;
                // Each connector label is station with two decimals, number, and optional
                // description after a bar.
                var stationText = "";
                // A connector with a parent is skipped, as the original comment states.
                foreach (var hal in linkedConnectors)
                {
                    // wird nur beim Zusammenbau einer Hausanschlussverbindung erstellt, soll hier nicht gezeichnet werden
                    if (hal.ParentConnector == null)
                    {
                        stationText = garvotorFormat.format(hal.Station, 2) + " " + hal.Nummer;
                        if (hal.Bezeichnung != string.Empty)
                        {
                            stationText += " | " + hal.Bezeichnung;
                        }
                        // The connector's real station is compressed onto the baseline like the
                        // width stations.
                        newPos = getCompressedGlobalStation(start.X, hal.Station, end.X - start.X, uncompressedTotalLength, uncompressdLength, pitWidth);
                        // By default the marker sits on the pipe's outer edge.
                        extentOffset = AussenDurchmesserInM / 2d;

                        // hat Anschluss am Anfangsschacht und Anfangsschacht ist Standard Schacht ohne Sohhgerinne
                        if (hal.Station <= STATION_DISTANCE_TOLERANCE && manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                        {
                            // At station zero within tolerance, on a round start manhole, the
                            // marker moves to the manhole's outer wall.
                            extentOffset = manhole1.SchachtAussendurchmesser / 2d;
                        }
                        // am Endschacht und Endschacht ist Standard Schacht ohne Sohhgerinne
                        else if (Math.Abs(haltungslaenge - hal.Station) <= STATION_DISTANCE_TOLERANCE && manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                        {
                            // The same applies at the run's end, within tolerance of
                            // haltungslaenge.
                            extentOffset = manhole2.SchachtAussendurchmesser / 2d;
                        }

                        // Anschluss auf der linken Haltungsseite (gegen Fließrichtung)
                        if (hal.side == GeoTool.SideDef.SideLeft)
                        {
                            // Left-side connectors go above the axis, with the text pushed a
                            // further VISUAL_STATION_DISTANCE_TOLERANCE outward.
                            extentOffsetTotal = extentOffset + VISUAL_STATION_DISTANCE_TOLERANCE;
                            // The triangle points up, away from the pipe.
                            drawTriangle(GL, newPos, start.Y + extentOffset, false);
                            // The text line runs from the outer point back toward the pipe edge
                            // plus offset, with showDown false.
                            drawStationText(GL, stationText, newPos, start.Y + extentOffsetTotal, start.Y + extentOffset + offset, false);
                        }
                        else // rechte Seite
                        {
                            // Right-side connectors are mirrored below the axis by negating the
                            // offset.
                            extentOffset *= -1d;
                            extentOffsetTotal = extentOffset - VISUAL_STATION_DISTANCE_TOLERANCE;
                            drawTriangle(GL, newPos, start.Y + extentOffset, true);
                            // The text starts just inside the edge and runs down to the outer
                            // point.
                            drawStationText(GL, stationText, newPos, start.Y + extentOffset - offset, start.Y + extentOffsetTotal);
                        }
                        // A leader line joins the pipe edge to the text position.
                        GL.AddLine2D(newPos, start.Y + extentOffset, newPos, start.Y + extentOffsetTotal);
                    }
                }
            }
            // Crossings use the line colour from the module options.
            GL.AddColorDef(WeldeLin.Get().ModuleOptions.CrossingLineColor, Color.Black);
            // Querungen Abbilden
            var diameter = 0d;
            foreach (var querung in listeQuerungen)
            {
                // Each crossing is placed at its compressed station.
                newPos = getCompressedGlobalStation(start.X, querung.Station, end.X - start.X, uncompressedTotalLength, uncompressdLength, pitWidth);
                // The crossing diameter is scaled by the compression ratio and divided by 1000.
                // For example, 200 with a ratio of 0.5 gives 0.1.
                diameter = querung.Durchmesser * uncompressdLength / uncompressedTotalLength / 1000d;

                // The crossing is drawn as a line across the full trench width, using the scaled
                // diameter as its line width.
                GL.AddLine2D(newPos, start.Y - strectchStationsDistance, newPos, start.Y + strectchStationsDistance, diameter);
                // The label starts just below the pipe, beside the line's right edge, and runs one
                // unit downward.
                drawStationText(GL, garvotorFormat.format(querung.Station, 2) + " | " + querung.Bezeichnung, newPos + diameter / 2d, start.Y - AussenDurchmesserInM / 2d - offset);
            }
        }

        private void drawStationText(localDisplayList GL, string text, double x, double yStart)
        {
            // This overload always labels downward over a fixed length of one unit below yStart.
            var yEnd = yStart - 1d;
            drawStationText(GL, text, x, yStart, yEnd);
        }

        private void drawStationText(localDisplayList GL, string text, double x, double yStart, double yEnd, bool showDown = true)
        {
            // startType 1 is used for downward text and 3 otherwise; the value is passed on to
            // AddTextOnLine2D unchanged.
            var startType = 1;
            if (!showDown)
            {
                startType = 3;
            }
            // Station text has height 0.1 and follows a vertical line at x.
            GL.AddTextOnLine2D(text, x, yStart, x, yEnd, 0.1, startType, false);
        }

        /// <summary>
        /// Zeichnet gefülltes Dreieck als Markierung eines Anschlusses.
        /// </summary>
        private void drawTriangle(localDisplayList GL, double x, double yStart, bool isRight)
        {
            // The triangle is right-angled with 0.1 legs: the corner at (x, yStart) and one leg to
            // the left.
            var poly = new GeoObjectPolyline();
            var sp = poly.AddPoint(x, yStart);
            poly.AddPoint(x - .1, yStart);
            if (isRight)
            {
                // For the right side the third point lies below, so the triangle points away from
                // the pipe downward.
                var third = poly.AddPoint(x, yStart - .1);
            }
            else
            {
                // For the left side it lies above.
                poly.AddPoint(x, yStart + 0.1);
            }
            var closed = poly.Close();
            // Fill is switched on only for this polygon and then reset to border-only, so later
            // shapes stay unfilled.
            GL.AddBorderFillModes(true, true);
            GL.AddPolyline2D(poly);
            GL.AddBorderFillModes(true, false);
        }

        /// <summary>
        /// Zeichnet generische Ansicht des Schachts im Gesamtprofil für Haltungssymbol <see cref="drawSymbolicPipeFloor(localDisplayList, double)"/>
        /// </summary>
        public void drawSymbolicStandardManhole(localDisplayList GL, double stat, double sVal, double depth, bool isFirst, double groundThickness = 0.15,
                                                                 double primaryOffset = 0.5, double secondaryOffset = 0.125, double heightOffset = 0d, double lineWidth = 0.01)
        {
            // Only round manholes get this section; other types return before anything is drawn.
            if (isFirst && manhole1.ManholeType != GarvotorSchacht.schachtTypeList.rund)
            {
                return;
            }
            if (!isFirst && manhole2.ManholeType != GarvotorSchacht.schachtTypeList.rund)
            {
                return;
            }

            // The manhole and its ground elevation are chosen from the start or the end of the
            // run.
            var man = manhole1;
            var manholeZ = haltungsanfang.Z;

            if (!isFirst)
            {
                man = manhole2;
                manholeZ = haltungsende.Z;
            }

            // The manhole floor rectangle ends 0.18 from sVal + depth, so the floor is drawn 0.18
            // thick.
            var pitDepth = depth + sVal - 0.18;

            // Fill stays on for the rest of this method and is left on afterwards, together with
            // the light gray fill colour.
            GL.AddBorderFillModes(true, true);
            // Erde
            GL.AddColorDef(Color.Black, Color.LightGray);
            // The ground layer is a band groundThickness deep, starting heightOffset below sVal
            // and reaching from −primaryOffset to +primaryOffset around stat.
            GL.AddRectangle(stat - primaryOffset, sVal - heightOffset, stat + primaryOffset, sVal - heightOffset - groundThickness, lineWidth);
            // Schacht
            GL.AddRectangle(stat - primaryOffset, sVal + depth, stat + secondaryOffset, pitDepth, lineWidth);

            //Wasserlinien
            if (!isFirst)
            {
                // On the end manhole the inner left wall starts hoehe/1000 above sVal; on the
                // start manhole that raise is on the right wall.
                GL.AddLine2D(stat - primaryOffset, sVal + hoehe / 1000, stat - primaryOffset, pitDepth, lineWidth);
            }
            else
            {
                GL.AddLine2D(stat - primaryOffset, sVal, stat - primaryOffset, pitDepth, lineWidth);
            }
            if (heightOffset > 0d)
            {
                // A positive heightOffset extends the wall down to the ground layer.
                GL.AddLine2D(stat - primaryOffset, sVal, stat - primaryOffset, sVal - heightOffset, lineWidth);
                if (!isFirst)
                {
                    // Only the end manhole labels its elevation, on the left side.
                    drawSymbolicElevationLabel(GL, stat - primaryOffset, sVal, false, false, manholeZ);
                }
            }

            // The floor rises 0.6 from the inner edge at secondaryOffset to the right wall.
            GL.AddLine2D(stat + secondaryOffset, pitDepth, stat + primaryOffset, pitDepth - 0.6, lineWidth);

            if (!isFirst)
            {
                // The right wall is the raised side for the start manhole, matching the left wall
                // raise on the end manhole.
                GL.AddLine2D(stat + primaryOffset, pitDepth - 0.6, stat + primaryOffset, sVal, lineWidth);
            }
            else
            {
                GL.AddLine2D(stat + primaryOffset, pitDepth - 0.6, stat + primaryOffset, sVal + hoehe / 1000, lineWidth);
            }
            if (heightOffset > 0d)
            {
                // This extends the right wall to the ground layer.
                GL.AddLine2D(stat + primaryOffset, sVal - heightOffset, stat + primaryOffset, sVal, lineWidth);
                if (isFirst)
                {
                    // Only the start manhole labels its elevation, on the right side, so each
                    // label sits on the outer side of the section.
                    drawSymbolicElevationLabel(GL, stat + primaryOffset, sVal, false, true, manholeZ);
                }
            }

            // The depth dimension spans the drawn height but is labelled with the manhole's stored
            // depth, which can differ from depth.
            var inDepth = man.Schachttiefe;
            // Messlinie Schachttiefe
            WeldeLin.Get().drawSymbolicMeassureLine(GL, stat, sVal - heightOffset, stat, sVal + depth, inDepth);
        }

        /// <summary>
        /// Zeichnung Profil in Aufriss-Ansicht
        /// </summary>
        public void drawSymbolicProfile(localDisplayList GL, ref double textSizeMessureLine, ref double minBaseHigth, double offsetZ, bool isFill, double lineWidth = 0.01)
        {
            // This overload discards the lowest Z that the main overload returns through its out
            // parameter.
            var zMin = 0d;
            // Both ref values are passed through, so the caller still receives the updated text
            // size and minimum base height.
            drawSymbolicProfile(GL, ref textSizeMessureLine, ref minBaseHigth, offsetZ, isFill, out zMin, lineWidth);
        }
    }
}
