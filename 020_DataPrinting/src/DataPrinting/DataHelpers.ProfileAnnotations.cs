/*
 * Lays out annotation graphics on the shared canvas for a printed profile: a reference-height box
 * with a pointer shape and one legend row per horizon, a column of 25 evenly spaced segments at
 * the local X origin, and a title block with frame, logo cell and one header row. The methods pass
 * nothing to each other directly and share instance fields instead. DrawProfileAnnotations assigns
 * PageWidth, which DrawScaleRuler reads as its starting Y, so the annotations must run first for
 * the ruler to use that value. Each DrawTitleBlock call increments Layout.PrintedCurrentPageNumber
 * and Mode.
 */
using System;
using System.Windows.Forms;

namespace DataPrinting
{
    internal partial class DataHelpers
    {
        void DrawProfileAnnotations(double top, double station)
        {
            double baseHeight, textHeight;
            GeometrieManager.GeoObjectPolyline polyline = null;
            double rowOffset;
            baseHeight = BaseHeight;
            textHeight = 0.4;
            wuGGdn0ZvNT4dVlxWER(canvas, GraphicManager_EQPPLT.GraphicCanvas.PenTypes.ALT_DASH_DOT, GraphicManager_EQPPLT.GraphicCanvas.BrushTypes.Black);
            // PageWidth is set to the same Y that closes the box below and is the value
            // DrawScaleRuler later starts from.
            PageWidth = PrintMarginTop + 10;
            V2lqLA0Fh4gegnSGlmd(canvas, 0.1);
            // The three calls trace three sides of a box, from top down to PrintMarginTop+10,
            // across, and back up to top, so the side at top stays open.
            qWl6Le0njx93WGWndBY(canvas, PrintMarginRight-5, top, PrintMarginRight-5, PrintMarginTop+10);
            qWl6Le0njx93WGWndBY(canvas, PrintMarginRight-5, PrintMarginTop+10, PrintMarginBottom+5, PrintMarginTop+10);
            qWl6Le0njx93WGWndBY(canvas, PrintMarginBottom+5, PrintMarginTop+10, PrintMarginBottom+5, top);
            HjXp3x04ltTqdnFgveX(canvas, PrintMarginRight-25, top+5.5, textHeight, "Bezugshorizont");
            // The base height is printed with two decimals, so 12.5 shows as "12.50".
            HjXp3x04ltTqdnFgveX(canvas, PrintMarginRight-25, top+3.5, textHeight, string.Format("{0:0.00}", baseHeight) + " m über " + plotData.PROPHeightDef);
            V2lqLA0Fh4gegnSGlmd(canvas, 0.05);
            // A short horizontal run at top+5.1 followed by a vertical run down to top+1 leads
            // toward the pointer shape built next.
            qWl6Le0njx93WGWndBY(canvas, PrintMarginRight-4.5, top+5.1, PrintMarginRight-3, top+5.1);
            qWl6Le0njx93WGWndBY(canvas, PrintMarginRight-3, top+5.1, PrintMarginRight-3, top+1);
            wuGGdn0ZvNT4dVlxWER(canvas, GraphicManager_EQPPLT.GraphicCanvas.PenTypes.ALT_DASH_DOT, GraphicManager_EQPPLT.GraphicCanvas.BrushTypes.Black);
            // The three points form a V whose tip at (PrintMarginRight-3, top+0.5) sits just below
            // where the vertical run ends at top+1.
            polyline = new GeometrieManager.GeoObjectPolyline();
            yxXFDc0amPb2x5WQo2w(polyline, PrintMarginRight - 3.4, top + 2);
            yxXFDc0amPb2x5WQo2w(polyline, PrintMarginRight-3, top+ 0.5);
            yxXFDc0amPb2x5WQo2w(polyline, PrintMarginRight - 2.6, top + 2);
            y5CQqR0BAuKjXteb3yO(polyline);
            seNqaL0EDk2H731YC1O(canvas, polyline);
            // Rows start 8.5 above top and step by 5, so the first horizon's rectangle spans top+9
            // to top+11.7 and the second spans top+14 to top+16.7.
            rowOffset = 8.5d;
            elX8ZB0L8Bo9yah4TjR(Horizons);
            foreach (HorizonInfo horizon in Horizons)
            {
                IRoyb30kGmfND9EketL(canvas, horizon.StrokePen, horizon.TextBrush);
                polyline = new GeometrieManager.GeoObjectPolyline();
                // The rectangle is 18 wide, from PrintMarginRight-30 to -12, and 2.7 tall.
                yxXFDc0amPb2x5WQo2w(polyline, PrintMarginRight - 30, top + rowOffset + 0.5);
                yxXFDc0amPb2x5WQo2w(polyline, PrintMarginRight-12, top+rowOffset+0.5);
                yxXFDc0amPb2x5WQo2w(polyline, PrintMarginRight-12, top+rowOffset+3.2);
                yxXFDc0amPb2x5WQo2w(polyline, PrintMarginRight-30, top+rowOffset+3.2);
                y5CQqR0BAuKjXteb3yO(polyline);
                seNqaL0EDk2H731YC1O(canvas, polyline);
                wuGGdn0ZvNT4dVlxWER(canvas, GraphicManager_EQPPLT.GraphicCanvas.PenTypes.ALT_DASH_DOT, GraphicManager_EQPPLT.GraphicCanvas.BrushTypes.Black);
                // The key is placed top-left at rowOffset+3.4, just past the rectangle's far edge
                // at +3.2.
                F6WK7p0AK3XLRiQDJ7U(canvas, PrintMarginRight-30, top+rowOffset+3.4, 0.4,  horizon.Key, GraphicManager_EQPPLT.GMGeomText.Alignment.TOP_LEFT);
                // The weight goes just beyond the rectangle's right edge with two decimals and the
                // unit " qm", e.g. 3.456 becomes "3.46 qm".
                F6WK7p0AK3XLRiQDJ7U(canvas, PrintMarginRight-11.5, top+rowOffset+1.4, 0.3, string.Format("{0:0.00}", horizon.Weight) + " qm", GraphicManager_EQPPLT.GMGeomText.Alignment.BOTTOM);
                rowOffset = rowOffset + 5;
            }
        }
        void DrawScaleRuler()
        {
            double step, position, scale;
            int index;
            V2lqLA0Fh4gegnSGlmd(canvas, 0.8);
            // The span between PageWidth and BottomLevel is split into 25 steps, e.g. PageWidth
            // 110 and BottomLevel 10 give a step of 4. Math.Abs keeps the step positive whichever
            // value is larger.
            step = Math.Abs(PageWidth - BottomLevel) / 25;
            // The local origin's X is converted to canvas units: ZeroCoordX -50, ScaleFactor 1 and
            // DrawScaleX 0.5 give 50 * 2 = 100.
            position = 0 - geomList.LocalCoordSystem.ZeroCoordX;
            scale = geomList.LocalCoordSystem.ScaleFactor / geomList.LocalCoordSystem.DrawScaleX;
            position = position * scale;
            // Nothing is output unless that X lies strictly between PrintMarginRight and
            // PrintMarginBottom.
            if (position > PrintMarginRight && position < PrintMarginBottom)
            {
                for (index = 0; index < 25; index++)
                {
                    // Each segment covers the first half of its step and leaves the second half
                    // empty: with step 4 from 110 the segments run 110→108, 106→104, and so on
                    // down to 14→12.
                    qWl6Le0njx93WGWndBY(canvas, position, PageWidth - step * index, position, PageWidth - step * index - step / 2);
                }
            }
        }
        void DrawTitleBlock(double top, string station)
        {
            GraphicManager_EQPPLT.GMGeomList geoms;
            double availableWidth, availableHeight, frameGap, extentX, extentY, marginX, marginY;
            GraphicManager_EQPPLT.GMGeomRectangle frame;
            double frameWidth, frameHeight, lineWidth, left, right, titleTextSize, textSize, rowHeight, column;
            string logoPath;
            double logoInset;
            geoms = (GraphicManager_EQPPLT.GMGeomList)p5T0wI0uuAQFn53VJvV(canvas);
            PXIJPf0juv3hCqicC4W(geoms);
            // The available width and height come from LeftOffset and TextWidth and are used only
            // for the centring in the else branch.
            availableWidth = LeftOffset;
            availableHeight = TextWidth;
            frameGap = 5;
            extentX = oOoYf10dT8AkwnxH19G(geoms) - gOscbt0pZ0tufnajQw4(geoms);
            extentY = xjmF9Z0V1pkk6vtvdAd(geoms) - XldFmZ0PMUi0N5vRf5P(geoms);
            marginX = 15;
            marginY = 15;
            // With a nonzero result only the vertical margin is centred against 297 and the
            // horizontal margin stays 15. Otherwise both margins are centred against the available
            // sizes.
            if (MMCuHlyNJ0Hk8tmLy5p(Layout) != 0)
            {
                if (extentY + 30 < 297)
                {
                    // Example: extentY 200 gives 230 < 297, so marginY = 97/2 = 48.5. extentY 280
                    // fails the test and keeps 15.
                    marginY = (297 - extentY) / 2;
                    if (marginY < 10)
                    {
                        marginY = 10;
                    }
                }
            }
            else
            {
                if (extentX + 30 < availableWidth)
                {
                    // Twenty is subtracted before halving, and the result is raised to at least
                    // 10: availableWidth 400 with extentX 365 passes 395 < 400 but gives 7.5,
                    // which becomes 10.
                    marginX = (availableWidth-extentX-20)/2;
                    if (marginX < 10)
                    {
                        marginX = 10;
                    }
                }
                if (extentY + 30 < availableHeight)
                {
                    marginY = (availableHeight - extentY) / 2;
                    if (marginY < 10)
                    {
                        marginY = 10;
                    }
                }
            }
            mqiHFF0CMVhFpiTxFwf(canvas, true, false);
            V2lqLA0Fh4gegnSGlmd(canvas, 0.3);
            MnFsmN0UVjVCnHicxxE(canvas, 1);
            AqlKH00JhMBxIi6trP1(canvas, 1);
            PjO8ig0clNKNN01MPQS(canvas, gOscbt0pZ0tufnajQw4(geoms) - marginX, XldFmZ0PMUi0N5vRf5P(geoms) - marginY, oOoYf10dT8AkwnxH19G(geoms) + marginX, xjmF9Z0V1pkk6vtvdAd(geoms) + marginY);
            // The frame extends 25 beyond the left margin and frameGap 5 beyond the other three
            // margins. Its corner fields are read below to get its size.
            frame = (GraphicManager_EQPPLT.GMGeomRectangle)aMbdvl0xebeVMZMEyTX(p5T0wI0uuAQFn53VJvV(canvas), gOscbt0pZ0tufnajQw4(geoms) - marginX - 25,XldFmZ0PMUi0N5vRf5P(geoms)-marginY-frameGap,oOoYf10dT8AkwnxH19G(geoms)+marginX+frameGap,xjmF9Z0V1pkk6vtvdAd(geoms)+marginY+frameGap, 0.01);
            V2lqLA0Fh4gegnSGlmd(canvas, 0.3);
            frameWidth = frame.PeX - frame.PaX;
            frameHeight = frame.PeY - frame.PaY;
            extentX = oOoYf10dT8AkwnxH19G(geoms) - gOscbt0pZ0tufnajQw4(geoms);
            // On frames wider than 220, short ticks fill the 5-unit gap at 210 from the frame's
            // left edge, both at the bottom and at the top.
            if (frameWidth > 220)
            {
                lineWidth = 0.01d;
                SbKnqi0mlM4cbZBoT7y(canvas, gOscbt0pZ0tufnajQw4(geoms) - marginX - 25 + 210, XldFmZ0PMUi0N5vRf5P(geoms) - marginY - frameGap, gOscbt0pZ0tufnajQw4(geoms) - marginX - 25 + 210, XldFmZ0PMUi0N5vRf5P(geoms) - marginY, lineWidth);
                SbKnqi0mlM4cbZBoT7y(canvas, gOscbt0pZ0tufnajQw4(geoms) - marginX - 25 + 210, xjmF9Z0V1pkk6vtvdAd(geoms) + marginY + frameGap, gOscbt0pZ0tufnajQw4(geoms) - marginX - 25 + 210, xjmF9Z0V1pkk6vtvdAd(geoms) + marginY, lineWidth);
                // On frames wider than 400, matching ticks are added 185 from the frame's right
                // edge.
                if (frameWidth > 400)
                {
                    SbKnqi0mlM4cbZBoT7y(canvas, oOoYf10dT8AkwnxH19G(geoms) + marginX + frameGap - 185, XldFmZ0PMUi0N5vRf5P(geoms) - marginY - frameGap, oOoYf10dT8AkwnxH19G(geoms) + marginX + frameGap - 185, XldFmZ0PMUi0N5vRf5P(geoms) - marginY, lineWidth);
                    SbKnqi0mlM4cbZBoT7y(canvas, oOoYf10dT8AkwnxH19G(geoms) + marginX + frameGap - 185, xjmF9Z0V1pkk6vtvdAd(geoms) + marginY + frameGap, oOoYf10dT8AkwnxH19G(geoms) + marginX + frameGap - 185, xjmF9Z0V1pkk6vtvdAd(geoms) + marginY, lineWidth);
                }
                if (frameHeight > 350)
                {
                    // On frames taller than 350, a tick crosses the right-hand gap 297 above the
                    // frame's bottom.
                    SbKnqi0mlM4cbZBoT7y(canvas, oOoYf10dT8AkwnxH19G(geoms) + marginX, XldFmZ0PMUi0N5vRf5P(geoms) - marginY - frameGap + 297, oOoYf10dT8AkwnxH19G(geoms) + marginX + frameGap, XldFmZ0PMUi0N5vRf5P(geoms) - marginY - frameGap + 297, lineWidth);
                }
            }
            wuGGdn0ZvNT4dVlxWER(canvas, GraphicManager_EQPPLT.GraphicCanvas.PenTypes.ALT_DASH_DOT, GraphicManager_EQPPLT.GraphicCanvas.BrushTypes.Black);
            left = gOscbt0pZ0tufnajQw4(geoms) - marginX;
            right = oOoYf10dT8AkwnxH19G(geoms) + marginX;
            titleTextSize = 4;
            textSize = 2.5;
            rowHeight = 10;
            // The header row is split into tenths. Columns 0–5 hold the title, 5–7 the scales, 7–8
            // the sheet number and 8–10 the date, axis and station. The logo is inset 0.5 inside
            // column 0.
            column = (right - left) / 10d;
            // The header row occupies the lowest rowHeight of the inner bounds, whose bottom edge
            // is the geometry minimum less marginY.
            top = XldFmZ0PMUi0N5vRf5P(geoms) - marginY + rowHeight;
            logoPath = jkeu0x0ohED9YGgpwQD(Ob161k0vo3skjsDKCav()) + "\\config\\CompanyLogo";
            logoInset = 0.5;
            gpbBI50lvpnDbDJWhhf(p5T0wI0uuAQFn53VJvV(canvas), left + logoInset, top - rowHeight + logoInset, left + column - logoInset, top - logoInset, 4, true, true, logoPath);
            V2lqLA0Fh4gegnSGlmd(canvas, 1);
            // The outer border uses width 1 and the column dividers use width 0.1.
            qWl6Le0njx93WGWndBY(canvas, left, top, right, top);
            qWl6Le0njx93WGWndBY(canvas, left, top - rowHeight, right, top - rowHeight);
            qWl6Le0njx93WGWndBY(canvas, left, top, left, top-rowHeight);
            qWl6Le0njx93WGWndBY(canvas, right, top, right, top - rowHeight);
            V2lqLA0Fh4gegnSGlmd(canvas, 0.1);
            qWl6Le0njx93WGWndBY(canvas, left + column * 5, top, left + column * 5, top-rowHeight);
            qWl6Le0njx93WGWndBY(canvas, left + column * 7, top, left + column * 7, top-rowHeight);
            qWl6Le0njx93WGWndBY(canvas, left + column * 8, top, left + column * 8, top-rowHeight);
            O9PAUF0MgeaKShyjBq8(canvas, left, top - rowHeight, left+column*5, top, titleTextSize, "Projekt: \"" + plotData.PROPactProjectName + "\"   Achse: \"" + plotData.PROPactSelectedAxisName + "\"");
            O9PAUF0MgeaKShyjBq8(canvas, left + column * 5d, top - rowHeight, left + column * 7d, top, textSize, "Maßstab Breite 1:" +  vN1rmhywiKI9aLoRl58(graphicManager).ToString() + ", Höhe 1:" + DychNlysTnYv39pmdKn(graphicManager).ToString());
            // The counter is incremented before printing, so a counter that starts at 0 prints
            // "Blatt Nr.: 1" on the first sheet.
            Layout.PrintedCurrentPageNumber++;
            O9PAUF0MgeaKShyjBq8(canvas, left + column * 7d, top-rowHeight, left + column * 8d, top, textSize, "Blatt Nr.: " + Layout.PrintedCurrentPageNumber.ToString());
            Mode++;
            // The date comes from DateTime.Now and is formatted with the current culture's short
            // date pattern.
            O9PAUF0MgeaKShyjBq8(canvas, left+column*8, top-rowHeight, right, top, textSize, DateTime.Now.ToShortDateString() + " - " + plotData.PROPactSelectedAxisName + " - Station: " + station);
            // Any exception while reading or placing the company name is discarded, so the calls
            // after this block still run.
            try
            {
                string companyName = ((WelvaNix.Firma.Firmenadresse)kRMZsk0wKFKqo2NyUD5(wqrjrX0T5Cr1vFmxAxR()))._Name;
                // The name is placed 6 units left of the inner left bound at the bottom of the
                // header row, with 90 passed after the 0.8 size.
                c192T60s0XirV9jTaJh(canvas, left-6, top-rowHeight, 0.8, 90, companyName);
            }
            catch
            {
            }
            xDkDNS0qQ6b70CZxdSl(canvas);
            MOsNIm07jutI5qLnMcp(canvas, 1);
            dtuJvi0Nn6inVJ0XFUj(canvas);
        }
    }
}
