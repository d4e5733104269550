/*
 * Draws a band of section labels and per-point values, in canvas print units, for every section of
 * a HorizonDrawSet. It first checks whether any section has a footer; if none does, it only
 * records BottomLevel and draws nothing. Otherwise it can draw a frame with "Z" and "Y" rows, then
 * writes each section's footer in stacked rows, adding the "HMeaning" value looked up in
 * horizonView. For each point of every section it draws a cross marker, optional dashed vertical
 * lines and two rotated numeric labels, shifting crowded labels sideways. On return, top has moved
 * down by the band height and BottomLevel equals it.
 */
namespace DataPrinting
{
    using GraphicManager_EQPPLT;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;

    internal partial class DataHelpers
    {
        /// <summary>
        /// Returns true only when a section has a footer, and only then lowers the ref top by the
        /// band height, so a caller can stack bands by passing the same top each time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DrawMeaningColumns(HorizonDrawSet drawSet, ref double top, double bottom, bool drawFrame)
        {
            DefaultScale = this.plotData.PROPMeaningColumnWidthCalculated;

            bool hasFooter = false;
            foreach (HorizonDrawInfo info in drawSet.Sections)
            {
                if (HasFooter(info.Footer))
                {
                    hasFooter = true;
                    break;
                }
            }
            // With no footer, top stays as it was and BottomLevel just mirrors it.
            if (!hasFooter)
            {
                this.BottomLevel = top;
                return hasFooter;
            }

            Pen defaultPen = new Pen(GetDefaultColor());
            Pen pen;
            Brush brush;
            SelectDrawStyle(this.canvas, GraphicManager_EQPPLT.GraphicCanvas.PenTypes.Pen_Thin, GraphicManager_EQPPLT.GraphicCanvas.BrushTypes.Brush_None);
            double labelSize = 0.5;
            double frameTextSize = 3.0;
            // Band height is 24 for up to four sections and 10 per section above that. For
            // example, 6 sections give 60 with rowStep 10, and 3 sections give 24 with rowStep 8.
            // A zero count cannot reach this point, because a footer was found.
            double rowHeight = 24.0;
            if (GetSectionCount(drawSet.Sections) > 4)
            {
                rowHeight = GetSectionCount(drawSet.Sections) * 10.0;
            }
            // The label text spans from 1 unit inside the column's left frame line to 11 units
            // left of PrintMarginRight, which keeps it clear of the "Z"/"Y" column drawn 10 to 5
            // units from that margin.
            double textLeft = this.PrintMarginRight - DefaultScale + 1.0;
            double textRight = this.PrintMarginRight - 11.0;
            double rowTop = top;
            double rowStep = rowHeight / GetSectionCount(drawSet.Sections);
            double textSize = 6.0;
            double textInset = 10.0;
            GMGeomText.Alignment alignment = GMGeomText.Alignment.Alignment_Middlecenter;

            if (drawFrame)
            {
                SetLineWidth(this.canvas, 1.0);
                AddLine(GetGeometry(this.canvas), this.PrintMarginRight - DefaultScale, top, this.PrintMarginBottom + 5.0, top);
                AddLine(GetGeometry(this.canvas), this.PrintMarginRight - DefaultScale, top - rowHeight, this.PrintMarginBottom + 5.0, top - rowHeight);
                AddLine(GetGeometry(this.canvas), this.PrintMarginRight - 5.0, top, this.PrintMarginRight - 5.0, top - rowHeight);
                AddLine(GetGeometry(this.canvas), this.PrintMarginBottom + 5.0, top, this.PrintMarginBottom + 5.0, top - rowHeight);
                AddLine(GetGeometry(this.canvas), this.PrintMarginRight - DefaultScale, top, this.PrintMarginRight - DefaultScale, top - rowHeight);
                AddLine(GetGeometry(this.canvas), this.PrintMarginRight - 10.0, top, this.PrintMarginRight - 10.0, top - rowHeight);
                SetLineWidth(this.canvas, 0.1);
                // The connector splits the band at mid height. Height labels are drawn above that
                // line and Width labels in the lower half, matching the "Z" and "Y" captions.
                DrawConnector(this.canvas, this.PrintMarginRight - 10.0, top - (rowHeight / 2.0), this.PrintMarginBottom + 5.0, top - (rowHeight / 2.0));
                DrawFrameText(this.canvas, this.PrintMarginRight - 10.0, top, this.PrintMarginRight - 5.0, top - (rowHeight / 2.0), frameTextSize, "Z");
                DrawFrameText(this.canvas, this.PrintMarginRight - 10.0, top - (rowHeight / 2.0), this.PrintMarginRight - 5.0, top - rowHeight, frameTextSize, "Y");

                // For a single section, its HMeaning goes into the lower half of the label column
                // here, because the row loop below only writes meanings when there is more than
                // one section.
                if (GetSectionCount(drawSet.Sections) == 1)
                {
                    int rowIndex = FindRowIndex(this.horizonView, drawSet.Sections[0].Footer);
                    if (rowIndex >= 0)
                    {
                        HorizonDrawInfo firstInfo = drawSet.Sections[0];
                        pen = firstInfo.BorderPen;
                        brush = firstInfo.FillBrush;
                        // A PROPColorValuesY of 1 swaps the section's own colours for the
                        // defaults. The same rule is repeated in both loops below.
                        if (this.plotData.PROPColorValuesY == 1)
                        {
                            brush = GetDefaultBrush();
                            pen = defaultPen;
                        }
                        SetPenAndBrush(this.canvas, pen, brush);
                        DataRowView view = GetRowView(this.horizonView, rowIndex);
                        DrawTextBox(this.canvas, textLeft, top - rowHeight, textRight, top - (rowHeight / 2.0), this.plotData.PROPMeaningNumberTextSize, GetRowValue(view, "HMeaning").ToString(), GMGeomText.Alignment.Alignment_Middlecenter);
                    }
                }
            }

            // With several sections, footers are right-aligned so the smaller meaning text can sit
            // at the left of the same row.
            if (GetSectionCount(drawSet.Sections) > 1)
            {
                alignment = GMGeomText.Alignment.Alignment_Middleright;
            }

            List<HorizonSegment> segments = new List<HorizonSegment>();
            for (int index = 0; index < GetSectionCount(drawSet.Sections); index++)
            {
                HorizonDrawInfo info = drawSet.Sections[index];
                // Points from all sections are pooled so that label crowding is judged across
                // sections, not per section.
                segments.AddRange(info.Points);
                pen = info.BorderPen;
                brush = info.FillBrush;
                if (this.plotData.PROPColorValuesY == 1)
                {
                    brush = GetDefaultBrush();
                    pen = defaultPen;
                }
                SetPenAndBrush(this.canvas, pen, brush);
                // Each section gets a row of height rowStep, counted down from top, in the order
                // of drawSet.Sections.
                AddText(GetGeometry(this.canvas), textLeft, rowTop, this.PrintMarginRight - textInset, rowTop - rowStep, textSize / 1.2, info.Footer, alignment);
                if (GetSectionCount(drawSet.Sections) > 1)
                {
                    int meaningIndex = FindRowIndex(this.horizonView, info.Footer);
                    if (meaningIndex >= 0)
                    {
                        string meaning = GetRowValue(GetRowView(this.horizonView, meaningIndex), "HMeaning").ToString();
                        AddText(GetGeometry(this.canvas), textLeft + 3.0, rowTop, this.PrintMarginRight, rowTop - rowStep, textSize / 2.0, meaning, GMGeomText.Alignment.Alignment_Middleleft);
                    }
                }
                rowTop -= rowStep;
            }

            // The crowding test below compares each point only with the one handled just before
            // it, so it depends on the order SortSegments leaves.
            SortSegments(segments);
            double lineOffset = 0.0;
            double lastX = 0.0;
            bool isFirst = true;
            HorizonSegment position = new HorizonSegment();
            foreach (HorizonSegment segment in segments)
            {
                HorizonDrawInfo section = segment.Section;
                // Converts to local drawing units: subtract the coordinate-system origin, then
                // multiply by ScaleFactor/DrawScaleX. For example, X 105 with origin 100,
                // ScaleFactor 2 and DrawScaleX 1 becomes 10.
                SetSegmentX(position, GetSegmentX(segment) - this.geomList.LocalCoordSystem.ZeroCoordX);
                SetSegmentY(position, GetSegmentY(segment) - this.geomList.LocalCoordSystem.ZeroCoordY);
                double scale = this.geomList.LocalCoordSystem.ScaleFactor / this.geomList.LocalCoordSystem.DrawScaleX;
                SetSegmentX(position, GetSegmentX(position) * scale);
                SetSegmentY(position, GetSegmentY(position) * scale);

                pen = section.BorderPen;
                brush = section.FillBrush;
                if (this.plotData.PROPColorValuesY == 1)
                {
                    brush = GetDefaultBrush();
                    pen = defaultPen;
                }
                // The dashed copy keeps the section colour but uses a third of the line width, for
                // the vertical guide lines.
                Pen dashedPen = new Pen(GetPenColor(pen), GetPenWidth(pen));
                SetPenDashStyle(dashedPen, DashStyle.Dash);
                SetPenWidth(dashedPen, GetPenLineWidth(dashedPen) / 3f);

                bool shifted = false;
                // A point is crowded when it lies less than 2 units right of the last label X.
                // Very close points (under 0.5) drop their bend 0.5 lower each time so the leaders
                // do not overlap. For example, with lastX 13 and a new X of 11.2, 13 > 10.7, so
                // lineOffset grows.
                if (!isFirst && lastX > GetSegmentX(position) - 2.0)
                {
                    shifted = true;
                    if (lastX > GetSegmentX(position) - 0.5)
                    {
                        lineOffset += 0.5;
                    }
                    else
                    {
                        lineOffset = 0.0;
                    }
                }

                SelectDrawStyle(this.canvas, GraphicManager_EQPPLT.GraphicCanvas.PenTypes.Pen_Hairline, GraphicManager_EQPPLT.GraphicCanvas.BrushTypes.Brush_None);
                // Draws a small X-shaped marker of half-size 0.15 centred on the point.
                double markSize = 0.15;
                DrawLine(this.canvas, GetSegmentX(position) - markSize, GetSegmentY(position) - markSize, GetSegmentX(position) + markSize, GetSegmentY(position) + markSize, 0.01);
                DrawLine(this.canvas, GetSegmentX(position) - markSize, GetSegmentY(position) + markSize, GetSegmentX(position) + markSize, GetSegmentY(position) - markSize, 0.01);
                SetPenAndBrush(this.canvas, pen, brush);
                double textOffset = 2.7;

                if (shifted)
                {
                    // The label moves 3 units right of the previous label's X, not of the point's
                    // own X, so a run of crowded points steps right by 3 each time. For example,
                    // lastX 10 and X 11 give a shiftedX of 13, and a following X of 11.2 gives 16.
                    double shiftedX = lastX + 3.0;
                    this.PrintMarginBottom = AdjustMargin(this.PrintMarginBottom, shiftedX);
                    if (this.plotData.PROPDrawVerticalLines)
                    {
                        SetPenAndBrush(this.canvas, dashedPen, brush);
                        // The leader runs down from the point, bends across to shiftedX just above
                        // bottom, and then continues to bottom. A separate segment marks shiftedX
                        // inside the band.
                        DrawLine(this.canvas, GetSegmentX(position), GetSegmentY(position) - 0.5, GetSegmentX(position), bottom + 3.0 + lineOffset, this.plotData.PROPVerticalLineWidth);
                        DrawLine(this.canvas, GetSegmentX(position), bottom + 3.0 + lineOffset, shiftedX, bottom + 2.0, this.plotData.PROPVerticalLineWidth);
                        DrawLine(this.canvas, shiftedX, bottom + 2.0, shiftedX, bottom, this.plotData.PROPVerticalLineWidth);
                        DrawLine(this.canvas, shiftedX, top, shiftedX, top - rowHeight, this.plotData.PROPVerticalLineWidth);
                    }
                    SetPenAndBrush(this.canvas, pen, brush);
                    DrawRotatedText(this.canvas, shiftedX - textOffset, (top - (rowHeight / 2.0)) + 0.5, labelSize, 90.0, FormatValue("{0:0.000}", ParseValue(segment.Height.ToString())));
                    DrawRotatedText(this.canvas, shiftedX - textOffset, (top - rowHeight) + 0.5, labelSize, 90.0, FormatValue("{0:0.000}", ParseValue(segment.Width.ToString())));
                    lastX = shiftedX;
                }
                else
                {
                    if (this.plotData.PROPDrawVerticalLines)
                    {
                        SetPenAndBrush(this.canvas, dashedPen, brush);
                        DrawLine(this.canvas, GetSegmentX(position), GetSegmentY(position) - 0.5, GetSegmentX(position), bottom, this.plotData.PROPVerticalLineWidth);
                        DrawLine(this.canvas, GetSegmentX(position), top, GetSegmentX(position), top - rowHeight, this.plotData.PROPVerticalLineWidth);
                    }
                    SetPenAndBrush(this.canvas, pen, brush);
                    DrawRotatedText(this.canvas, GetSegmentX(position) - textOffset, (top - (rowHeight / 2.0)) + 0.5, labelSize, 90.0, FormatValue("{0:0.000}", ParseValue(segment.Height.ToString())));
                    DrawRotatedText(this.canvas, GetSegmentX(position) - textOffset, (top - rowHeight) + 0.5, labelSize, 90.0, FormatValue("{0:0.000}", ParseValue(segment.Width.ToString())));
                    // An unshifted label restarts the bend offset, so the next crowded run begins
                    // at bottom + 3.
                    lineOffset = 0.0;
                    lastX = GetSegmentX(position);
                }
                isFirst = false;
            }

            // Top moves past this band so the next drawing starts below it.
            top = top - rowHeight;
            this.BottomLevel = top;
            return hasFooter;
        }
    }
}
