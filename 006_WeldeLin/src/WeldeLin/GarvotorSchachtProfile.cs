/*
 * Draws the side-view profile of one manhole or drain into a localDisplayList as lines, rectangles
 * and text. A caller first sets the station, scale and styling through setDrawVal, then calls
 * drawObject, which picks one of three drawing paths from the manhole's ManholeType. Round drains
 * get a shaft with a centre line, fictive drains a single line, and other types a building whose
 * length follows from the connected pipes. Every path maps elevations with
 * WeldeLin.getZtransformed and writes the station back onto the manhole. The building path also
 * stores its computed length, readable through ManholeLength.
 */
using System.Drawing;
using GeometrieManager;
using lorlaZa;

namespace WeldeLin
{
    public class GarvotorSchachtProfile : garvotor_interface_drawable
    {
        /// <summary>
        /// Drawing inputs held between setDrawVal and drawObject; until setDrawVal runs they keep
        /// their defaults and the pen and brush stay null.
        /// </summary>
        private double stat = 0;
        private double manholeLength = 0;
        private double deepestLevel = 0;

        private double Higthfactor = 1;

        private Pen penDrain;
        private Brush brush;

        /// <summary>
        /// Returns the station as passed to setDrawVal; drawing does not change it.
        /// </summary>
        public double calculatedStat { get { return stat; } }

        /// <summary>
        /// Pipe pair read only by the building path of drawObject; the caller assigns them before
        /// drawing.
        /// </summary>
        public GarvotorHaltung actPipe;
        private bool isFirst = true;
        
        public GarvotorHaltung prevPipe;
        
        public GarvotorSchacht InternalManhole;

        private double startOffset = 0;
        private double textSize = 0;

        public GarvotorSchachtProfile(GarvotorSchacht newManhole) {
            InternalManhole = newManhole;
        }

        public double ManholeLength
        {
            get { return manholeLength; }
        }

        /// <summary>
        /// Copies all drawing inputs into fields; it must run before drawObject, which reads only
        /// these fields.
        /// </summary>
        public void setDrawVal(bool isFirstE, double statE, double manholeLengthE, double deepestLevelE, double factorE, double startOffsetE, double textSizeE, Pen penDrainE, Brush brushE) {
            isFirst = isFirstE;
            stat = statE;
            manholeLength = manholeLengthE;
            deepestLevel = deepestLevelE;
            brush = brushE;
            penDrain = penDrainE;
            Higthfactor = factorE;
            startOffset = startOffsetE;
            textSize = textSizeE;
        }

        /// <summary>
        /// All three paths pass manholetexPos.no, which drawManholetextProfile does not handle, so
        /// no labels are drawn from here. Only the last path updates manholeLength.
        /// </summary>
        public bool drawObject(localDisplayList GL) {
            if (InternalManhole.ManholeType == GarvotorSchacht.schachtTypeList.rund) {
                drawStandardDrainProfile(GL, InternalManhole, stat, deepestLevel, startOffset, Higthfactor, penDrain, brush, WeldeLin.manholetexPos.no, true);
            }
            else if (InternalManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv) {
                drawFictiveDrainProfile(GL, InternalManhole, stat, deepestLevel, Higthfactor);
            }
            else {
                drawManholeProfile(GL, prevPipe, actPipe, InternalManhole, stat, deepestLevel, Higthfactor, penDrain, brush, isFirst,
                                   WeldeLin.manholetexPos.no, out manholeLength);
            }
            return true;
        }

        public void drawFictiveDrainProfile(localDisplayList locGL, GarvotorSchacht manhole, double stat, double deepestLevel, double higthFactor) {
            // Only two elevations are used, the base and the ground level, both mapped to drawing
            // heights.
            double heighBottom = WeldeLin.Get().getZtransformed(manhole.Schachtmitte.Z, higthFactor, deepestLevel);
            double hCover = WeldeLin.Get().getZtransformed(manhole.SignificantGroundLevelOld, higthFactor, deepestLevel);

            manhole.station = stat;
            // Groups under the manhole itself rather than this profile, and draws one vertical
            // line of width 0.01 from ground down to base at the station.
            displayObjectGroup dG = locGL.StartGroup(manhole);
            locGL.AddLine2D(stat, hCover, stat, heighBottom, 0.01);
            locGL.StopGroup();
        }

        /// <summary>
        /// Draws a single Drain
        /// </summary>
        public void drawStandardDrainProfile(localDisplayList GL, GarvotorSchacht tempDrain,
                                             double stat, double deepestLevel, double offsetZ, double factor, Pen penDrain,
           Brush brush, WeldeLin.manholetexPos textPos, bool isLine) {
            // Forwards with isFirst false, which only affects where vertical labels are placed.
            drawStandardDrainProfile(GL, tempDrain, stat, deepestLevel, offsetZ, factor, penDrain, brush, textPos, false, isLine);
        }

        public void drawStandardDrainProfile(localDisplayList GL, GarvotorSchacht tempDrain,
                                             double stat, double deepestLevel, double offsetZ, double factor, Pen penDrain,
           Brush brush, WeldeLin.manholetexPos textPos, bool isFirst, bool isLine)
        {
            // Only the base elevation goes through getZtransformed; the cover height is the scaled
            // difference added on top. Example: base 100, cover 102, factor 2, base_h 10 gives
            // top_h 14, and a floor thickness of 0.3 gives basebottom_h 9.4.
            double base_h = WeldeLin.Get().getZtransformed(tempDrain.Schachtmitte.Z, factor, deepestLevel);
            double top_h = (tempDrain.Deckelmitte.Z - tempDrain.Schachtmitte.Z) * factor + base_h;
            double basebottom_h = base_h - tempDrain.Bodenstaerke * factor;
            double accessDiamater = tempDrain.BasisDurchmesser;
            double coverdiameter = tempDrain.DeckelDurchmesser;
            double lineWidth = 0.1;

            tempDrain.station = stat;
            // Left edge of the shaft, so that stat sits at its centre; stat 50 with a diameter of
            // 1.0 gives 49.5.
            double tempStat = stat - accessDiamater / 2;

            displayObjectGroup dG = GL.StartGroup(this);
            GL.AddPenBrush(penDrain, brush);

            drawManholeCover(GL, tempStat, top_h, lineWidth, coverdiameter);

            GL.AddLine2D(tempStat                 , base_h      , tempStat             , top_h        , lineWidth);
            // Cover and shaft share the left edge; this slanted line runs from the cover's right
            // edge 0.15 below the top down to the shaft's right edge 0.65 below the top.
            GL.AddLine2D(tempStat + coverdiameter , top_h - 0.15, tempStat + accessDiamater, top_h - 0.65, lineWidth);
            GL.AddLine2D(tempStat + accessDiamater, top_h - 0.65, tempStat + accessDiamater, base_h      , lineWidth);
            if (isLine)
            {
                // Centre line from deepestLevel, used here directly as a drawing height, up to the
                // base.
                GL.AddLine2D(tempStat + accessDiamater / 2, deepestLevel, tempStat + accessDiamater / 2, base_h, lineWidth);
            }

            // Fill is switched on only for the floor rectangle and back off afterwards, so later
            // shapes in the group stay outlined.
            GL.AddBorderFillModes(true, true);
            GL.AddRectangle(tempStat, base_h, tempStat + accessDiamater, basebottom_h, lineWidth);

            GL.AddBorderFillModes(true, false);

            drawManholetextProfile(GL, tempDrain, tempStat, top_h, base_h, stat, accessDiamater, basebottom_h, isFirst, textPos);
            GL.StopGroup();
        }

        /// <summary>
        /// Draws a single Manhole and returns its length
        /// </summary>
        public void drawManholeProfile(localDisplayList locGL, GarvotorHaltung lastPipe, GarvotorHaltung actPipe,
                                       GarvotorSchacht tempDrain, double stat,
                                       double deepestLevel, double higthFactor, Pen penDrain,
                                       Brush brush, bool isFirst, WeldeLin.manholetexPos textPos,
                                       out double manholeLength) {
            double base_h = WeldeLin.Get().getZtransformed(tempDrain.Schachtmitte.Z, higthFactor, deepestLevel);
            double top_h = (tempDrain.Deckelmitte.Z - tempDrain.Schachtmitte.Z) * higthFactor + base_h;
            double hTopBuilding = (tempDrain._BuildingTop - tempDrain.Schachtmitte.Z) * higthFactor + base_h;
            double basebottom_h = base_h - tempDrain.Bodenstaerke * higthFactor;

            // All three paths end with the same manhole length and station except when isFirst is
            // set and a previous pipe exists. That case uses the length between both pipes.
            if (isFirst && lastPipe != null) {
                manholeLength = tempDrain.getBuildinglength(lastPipe, actPipe);
                tempDrain.station = stat + tempDrain.getBuildingLengthToMiddel(actPipe, isFirst);
            }
            else if (isFirst && lastPipe == null)
            {
                manholeLength = actPipe.getBuildingLentgh(isFirst);
                tempDrain.station = stat + tempDrain.getBuildingLengthToMiddel(actPipe, isFirst);
            } else {
                manholeLength = actPipe.getBuildingLentgh(isFirst);
                tempDrain.station = stat + tempDrain.getBuildingLengthToMiddel(actPipe, isFirst);
            }

            double coverdiameter = tempDrain.DeckelDurchmesser;
            double lineWidth = 0.1;
            // Centres the cover on the station just computed, not on stat, which here marks the
            // building's start.
            double tempstat = tempDrain.station - coverdiameter / 2;

            displayObjectGroup dG = locGL.StartGroup(this);
            locGL.AddPenBrush(penDrain, brush);

            drawManholeCover(locGL, tempstat, top_h, lineWidth, coverdiameter);

            // Draw manhole sidewalls
            locGL.AddLine2D(tempstat, top_h - 0.15, tempstat, hTopBuilding, lineWidth);
            locGL.AddLine2D(tempstat + coverdiameter, top_h - 0.15, tempstat + coverdiameter, hTopBuilding, lineWidth);
            // additional lines
            locGL.AddLine2D(stat, base_h, stat, hTopBuilding, lineWidth);
            // Outline of the building from stat to stat + manholeLength with its top at
            // hTopBuilding; the base line is drawn at half width.
            locGL.AddLine2D(stat + manholeLength, hTopBuilding, stat, hTopBuilding, lineWidth);
            locGL.AddLine2D(stat + manholeLength, hTopBuilding, stat + manholeLength, base_h, lineWidth);
            locGL.AddLine2D(stat + manholeLength, base_h, stat, base_h, lineWidth / 2);
            locGL.AddLine2D(stat + manholeLength, basebottom_h, stat, basebottom_h, lineWidth);

            //Draw Manhole floor
            locGL.AddBorderFillModes(true, true);
            locGL.AddRectangle(stat, base_h, stat + manholeLength, basebottom_h, lineWidth);
            locGL.AddBorderFillModes(true, false);

            // Draw Center line deepth
            locGL.AddLine2D(tempstat + coverdiameter / 2, deepestLevel, tempstat + coverdiameter / 2, base_h, lineWidth);

            // Labels get stat as start and manholeLength as width, so vertical labels sit around
            // the building's middle.
            drawManholetextProfile(locGL, tempDrain, stat, top_h, base_h, stat, manholeLength, basebottom_h,
                                      isFirst, textPos);
            locGL.StopGroup();
        }

        /// <summary>
        /// Draws the cover as a box 0.15 high hanging down from hTop, starting at startStat; the
        /// lower edge uses half the line width.
        /// </summary>
        private void drawManholeCover(localDisplayList locGL, double startStat, double hTop, double lineWidth, double manHoleCoverDiameter) {
            // Right
            locGL.AddLine2D(startStat, hTop - 0.15, startStat, hTop, lineWidth);
            // Top
            locGL.AddLine2D(startStat, hTop, startStat + manHoleCoverDiameter, hTop, lineWidth);
            // Left
            locGL.AddLine2D(startStat + manHoleCoverDiameter, hTop, startStat + manHoleCoverDiameter, hTop - 0.15, lineWidth);
            // Bottom
            locGL.AddLine2D(startStat, hTop - 0.15, startStat + manHoleCoverDiameter, hTop - 0.15, lineWidth / 2);
        }

        private void drawManholetextProfile(localDisplayList GL, GarvotorSchacht tempDrain, double startStat, double hTop,
                                            double hBase,
                                            double stat, double diameter, double hBaseBoden, bool isFirst, WeldeLin.manholetexPos textPos) {
            // Only horizontal and vertikal produce text; any other position draws nothing. Label
            // size comes from the textSize field set by setDrawVal.
            if (textPos == WeldeLin.manholetexPos.horizontal) {
                GL.AddText2D(string.Format("Ok {0:0.00}", tempDrain.Deckelmitte.Z), startStat + 0.5, hTop + 0.5, textSize);
                // Prints the real base elevation at the drawing height hBase, as the top label
                // prints the real cover elevation.
                GL.AddText2D(string.Format("So {0:0.00}", tempDrain.Schachtmitte.Z), startStat + 0.5, hBase + 0.5, textSize);
                GL.AddText2D("HH " + tempDrain.Nummer, startStat, hTop + 2, 1.1 * textSize);
            } else if (textPos == WeldeLin.manholetexPos.vertikal) {
                // Vertical labels go right of the centre, or left of it for the first manhole.
                // Example: stat 10, diameter 2, textSize 0.5 gives 11.5, or 8 when isFirst.
                double xPos = stat + diameter / 2 + textSize;
                if (isFirst)
                    xPos = stat - diameter / 2 - 2 * textSize;

                // Both labels are rotated 90 degrees and start at the floor bottom; the depth
                // label sits one text size further right at 0.75 of the size.
                GL.AddText2D("HH " + tempDrain.Nummer, xPos, hBaseBoden, textSize, 90.0f);
                GL.AddText2D("H " + string.Format("{0:0.000}", tempDrain.Schachttiefe),
                    xPos + textSize, hBaseBoden, 0.75 * textSize, 90.0f);
            }
        }
    }
}
