/*
 * Draws symbolic trench cross-sections into a localDisplayList and provides geometry helpers for
 * one pipe segment between its start point haltungsanfang and end point haltungsende.
 * drawSymbolicPitsPDF takes its elevations from the first trench station and draws a cut section
 * and a fill section side by side, first their pavement layers and quantity labels (drawPitAreas),
 * then their frames (drawPitAtStation). drawSymbolicPits draws a legend at fixed elevations from
 * drawCutOrFillArea, drawPitAtStation, drawHorizonLine and drawPitLining. The other methods share
 * haltungsanfang, haltungsende, haltungslaenge, pipeAxis and plCenter to check end-point moves,
 * compute a label offset, measure to the manholes, clamp pavement station ranges and rebuild kink
 * elevations and axis polylines. RefreshKinkedGeometry fixes the call order: kink stations first,
 * then polylines, then pipe geometry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using zendaZa.Interactive;
using lorlaZa;
using GeometrieManager;
using solvino.CalleVia;         
using System.Xml.Linq;

namespace WeldeLin
{
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>
        , IRegenerateLocalGraphic
        , ICalleViaImportUpdatable
        , IGuidingLines
    {
        /// <summary>
        /// Zeichnet die Baugrubenquerschnitte (Aushub / Einbau) fuer die PDF
        /// </summary>
        public void drawSymbolicPitsPDF(localDisplayList GL,double lineWidth =0.01)
        {
            // With no trench stations the method returns before the Clear below, so GL keeps
            // whatever it already held.
            if (!trenchStationList.Any())
            {
                return;
            }
            // The list is cleared before the geometry check, so a missing profile leaves an empty
            // drawing as well as showing the error message.
            GL.Clear();

            // Both sections take their elevations and width from the first trench station only.
            var geomLayer = trenchStationList[0].GeomBehind;
            if (geomLayer == null)
            {
                garvotorMessageBox.ShowMessage("Profil der Grabengeometrie nicht festgelegt",
                    "Fehler", null);
                return;
            }

            double geomTopHeight = geomLayer.GroundHeight;
            double geomBaseHeight = geomLayer.BaseHeight;
            double pitWidth = trenchStationList[0].GetFollowingTrenchWidth();
            // Abstand zwischen Cut und Fill
            double distance = 1.5;
            double xCutStart = 0;
            // Example: pitWidth 1.2 puts the cut section at x 0 to 1.2 and the fill section at x
            // 2.7 to 3.9, which leaves the 1.5 gap.
            double xFillStart = xCutStart + pitWidth + distance;

            GL.AddTransparencyActiveOff();
            GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
            // Areas are added before the frames, so the frame lines follow the filled layer
            // rectangles in the display list.
            drawPitAreas(GL, xCutStart, geomTopHeight, geomBaseHeight, pitWidth, isCut: true,lineWidth: lineWidth);
            drawPitAreas(GL, xFillStart, geomTopHeight, geomBaseHeight, pitWidth, isCut: false ,lineWidth: lineWidth);

            // newState false gives the cut frame with its edge label; true gives the fill frame,
            // which also draws the bedding lines and the pipe profile.
            drawPitAtStation(GL, xCutStart, geomTopHeight, geomBaseHeight, pitWidth, newState: false, lineWidth: lineWidth);
            drawPitAtStation(GL, xFillStart, geomTopHeight, geomBaseHeight, pitWidth, newState: true, lineWidth: lineWidth);
        }

        /// <summary>
        /// Zeichnet die Oberbauschichten sowie die Verfuellung / Ummantelung in der PDF
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="plotX"></param>
        /// <param name="hTop"></param>
        /// <param name="hbase"></param>
        /// <param name="width"></param>
        /// <param name="isCut"></param>
        /// <param name="lineWidth"></param>
        private void drawPitAreas(localDisplayList GL, double plotX, double hTop, double hbase, double width, bool isCut, double lineWidth = 0.01)
        {
            // Stays 0 when no pavement is found for this side, and the method then returns after
            // the labels, at the tolerance check.
            double pavementThickness = 0;
            double textOffset = 0.1;
            // Passed as the text direction argument of AddTextOnLine2D; it starts at 2 and is
            // switched to 5 for centred labels.
            int textUpDirection = 2;
            System.Drawing.SizeF sizef = new System.Drawing.SizeF();
            // Station 0 is used, so one pavement at the start of the segment stands for the whole
            // section; isCut chooses the cut or fill pavement.
            var oberbau = GetPavementAtStation(0, true, isCut);
            if (oberbau != null)
                pavementThickness = oberbau.IF_GetDickeGesamt();

            // The cut side writes the mass descriptions of every calculated volume of the
            // excavation objects to the console and adds no quantity text; the fill side labels
            // the bedding, lining and backfill quantities.
            if (isCut)
            {
                // Volumenberechnungstest 
                foreach (VolumenObjektSewer item in AushubObjekte)
                {
                    foreach (var volumeItem in item.CalcVolumes)
                    {                     
                        Console.WriteLine(volumeItem.massDescription);
                    }
                }
            }
            else
            {
                //oben
                double text2ZoneHeight = hbase;               
                // Only the first entry of each quantity list is labelled; empty lists simply give
                // no label.
                if (AuflagerMengen.Count > 0)
                {
                    GL.AddTextOnLine2D(AuflagerMengen[0].MengeOz, plotX, text2ZoneHeight, plotX + width, text2ZoneHeight, textOffset, textUpDirection, true);
                }

                // Ummantelung
                text2ZoneHeight = hbase + AuflagerStaerke(1) + AussenDurchmesserInM;
                if (ummantelungsMengen.Count > 0)
                {
                    GL.AddTextOnLine2D(ummantelungsMengen[0].MengeOz, plotX, text2ZoneHeight, plotX + width, text2ZoneHeight, textOffset, textUpDirection, true);
                }

                // Bettung
                double heightBettung = hTop - pavementThickness - (hbase + AuflagerStaerke(1) + AussenDurchmesserInM + 0.3);
                // The backfill label goes to the middle of that band; with the numbers above, 97.9
                // + 0.8 = 98.7.
                text2ZoneHeight = (text2ZoneHeight = hbase + AuflagerStaerke(1) + AussenDurchmesserInM + 0.3) + heightBettung / 2;
                if (verfuellungungsMengen.Count > 0)
                {
                    textUpDirection = 5;
                    GL.AddTextOnLine2D(verfuellungungsMengen[0].MengeOz, plotX, text2ZoneHeight, plotX + width, text2ZoneHeight, textOffset, textUpDirection, true);
                }
            }

            // Pavement layers are drawn only when the total thickness reaches
            // STATION_DISTANCE_TOLERANCE; a missing pavement leaves the thickness at 0.
            if (pavementThickness < STATION_DISTANCE_TOLERANCE)
                return;

            // Layers are stacked downward from the terrain: each one runs from layerTopElevation
            // down to layerBottomElevation.
            double layerBottomElevation = hTop;
            double layerTopElevation = hTop;

            double textElevation = hTop;
            GL.AddBorderFillModes(true, true);

            int index = 0;
            // The first layer returned is drawn directly under the terrain line, and each
            // following layer goes below the one before it.
            foreach (var layer in oberbau.IF_GetOberbau().IF_GetSchichten())
            {
                GL.AddColorDef(System.Drawing.Color.Black, layer.IF_GetFarbe());
                // Lowers the bottom by the layer thickness. The top is moved to this bottom once
                // the layer is done, so the layers touch without gaps.
                layerBottomElevation -= layer.IF_GetDicke();

                // Curb layers use offset 0 and stay at pit width; every other layer is widened on
                // both sides by the pavement cutback.
                double affectedCurbDistance;
                // Hochbord etwas breiter zeichnen -> anderer Offset                
                if (layer.IF_GetInternalTyp() == solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Bordstein)
                {
                    affectedCurbDistance = 0;
                }
                else
                {
                    affectedCurbDistance = oberbau.IF_GetCutback();
                }
                // Example: plotX 0, width 1.2 and cutback 0.3 give a rectangle from x -0.3 to 1.5.
                GL.AddRectangle(plotX - affectedCurbDistance, layerTopElevation,
                    plotX + width + affectedCurbDistance, layerBottomElevation);

                // Rahmenlinie
                GL.AddColorDef(System.Drawing.Color.Black);
                // The top edge line covers the pit width only, while the bottom line covers the
                // widened extent of the layer.
                GL.AddLine2D(plotX, layerTopElevation, plotX + width, layerTopElevation,lineWidth);
                GL.AddColorDef(System.Drawing.Color.Black);
                GL.AddLine2D(plotX - affectedCurbDistance, layerBottomElevation, plotX + width + affectedCurbDistance,
                    layerBottomElevation,lineWidth);

                // Beschriftung
                var schicht = getLayerLVPos(layer, oberbau);
                if (schicht != null)
                {
                    // Measures the label height at the text size textOffset; the height is then
                    // compared with the layer thickness.
                    sizef = GL.MeasureText(textOffset, schicht.IF_GetOZ());
                    // The first layer gets its label on its top line when it is thinner than the
                    // text, for example a 0.04 layer with 0.1 high text; otherwise the label is
                    // centred at half the thickness.
                    if (index == 0)
                    {
                        if (layer.IF_GetDicke() < sizef.Height)
                        {
                            textElevation = layerTopElevation;
                            textUpDirection = 2;
                        }
                        else
                        {
                            textElevation = layerBottomElevation + layer.IF_GetDicke() / 2;
                            textUpDirection = 5;
                        }
                    }
                    else
                    {
                        // Every layer below the first is labelled at its mid-height, whatever its
                        // thickness.
                        textElevation = layerBottomElevation + layer.IF_GetDicke() / 2;
                        textUpDirection = 5;
                    }
                    GL.AddTextOnLine2D(schicht.IF_GetOZ(), plotX, textElevation, plotX + width, textElevation, textOffset, textUpDirection, true);
                }

                // The next layer starts where this one ended.
                layerTopElevation = layerBottomElevation;
                index++;
            }
        }

        /// <summary>
        /// zeichnet den Baugrubenquerschnitt und Auftraggeberinfotext
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="Xstart"></param>
        /// <param name="CutIndex"></param>
        /// <param name="fillindex"></param>
        /// <param name="liningIndex"></param>
        /// <param name="typ"></param>
        public void drawSymbolicPits(localDisplayList GL, double Xstart, int CutIndex, int fillindex, int liningIndex
            , OkNewType typ)
        {
            // Ok - Gelaende
            double okTerrain = 100;

            // Ok - Gelaende im Einbaubereich
            double okTerrainNew = 100;

            // Ok-Leitung
            double okPipe = 97.5;

            // The legend uses fixed elevations: terrain 100 and pipe level 97.5. The pit width is
            // the outer pipe width plus a fixed 0.8.
            double pitWidth = AussenBreiteInM + 0.8;

            // Oberbaudicken
            double pavementThicknessCut = GetAnyPavementThickness(true);
            // Pavement thicknesses of the cut (true) and fill (false) sides; the index arguments
            // below choose which one to subtract.
            double pavementThicknessFill = GetAnyPavementThickness(false);

            // In the new state the terrain of the fill section is lowered to 99.4; otherwise both
            // sections start at 100.
            if (typ == OkNewType.Neuzustand)
            {
                okTerrainNew = 99.4;
            }

            // Ok-Aushub
            double okTerrainCut = okTerrain;
            // Index 1 subtracts the cut pavement, 2 the fill pavement, and any other value keeps
            // the terrain. Example: CutIndex 1 with 0.45 pavement gives 99.55.
            if (CutIndex == 1)
            {
                okTerrainCut = okTerrain - pavementThicknessCut;
            }
            else if (CutIndex == 2)
            {
                okTerrainCut = okTerrain - pavementThicknessFill;
            }

            // Ok-Verfuellung
            double okTerrainFill = okTerrainNew;
            // The fill top is measured from the fill-section terrain. Example: new state,
            // fillindex 2 and 0.3 fill pavement give 99.4 - 0.3 = 99.1.
            if (fillindex == 1)
            {
                okTerrainFill = okTerrainNew - pavementThicknessCut;
            }
            else if (fillindex == 2)
            {
                okTerrainFill = okTerrainNew - pavementThicknessFill;
            }

            // Ok-Ummantelung
            double okTerrainLining = okTerrain;
            // The lining top is measured from the unlowered terrain 100, whatever typ is.
            if (liningIndex == 1)
            {
                okTerrainLining = okTerrain - pavementThicknessCut;
            }
            else if (liningIndex == 2)
            {
                okTerrainLining = okTerrain - pavementThicknessFill;
            }

            // Schattierung Cut und Schattierung Fill zeichnen
            drawCutOrFillArea(GL, Xstart, okTerrainCut, okPipe, pitWidth, isCut: true);
            // The fill section is drawn 3 to the right, and its shading starts above the pipe
            // zone, whose thickness is taken at station 1.
            drawCutOrFillArea(GL, Xstart + 3, okTerrainFill, okPipe + DickeLeitungszone(1), pitWidth, isCut: false);

            // Baugrubenrahmen
            drawPitAtStation(GL, Xstart, okTerrain, okPipe, pitWidth, newState: false, withMessureLines: false);
            // Frames use the full terrain heights, not the reduced cut and fill tops, so the
            // pavement band stays unshaded inside the frame.
            drawPitAtStation(GL, Xstart + 3, okTerrainNew, okPipe, pitWidth, newState: true, withMessureLines: false);

            // Horizontnalenlinien im Cut - Bereich (Terrain - Oberkante Unterbau)
            drawHorizonLine(GL, Xstart, okTerrainCut, pitWidth);
            drawHorizonLine(GL, Xstart + 3, okTerrainFill, pitWidth);
            // Lining lines are drawn only in the cut section.
            drawPitLining(GL, Xstart, okPipe, okTerrainLining, pitWidth);

            GL.AddColorDef(System.Drawing.Color.Black,System.Drawing.Color.Black);
            // Text
            //  Terrain
            double TerrainText = 98.7;
            // Both terrain labels sit at the fixed elevation 98.7 and do not follow the computed
            // tops.
            GL.AddTextOnLine2D("terrain", Xstart, TerrainText, Xstart + pitWidth, TerrainText, VISUAL_STATION_DISTANCE_TOLERANCE, 2, false);
            GL.AddTextOnLine2D("FAHRBAHN", Xstart + 3, TerrainText, Xstart + 3 + pitWidth, TerrainText, VISUAL_STATION_DISTANCE_TOLERANCE, 2, false);
            //  Baugrubensohle
            GL.AddTextOnLine2D("OK Rohrverlegebrunnen = Baugrubensohle", Xstart, okTerrainCut, Xstart + pitWidth, okTerrainCut, 0.13, 2, false);
            GL.AddTextOnLine2D("OK Baugrubensohle", Xstart + 3, okTerrainFill, Xstart + 3 + pitWidth, okTerrainFill, 0.13, 2, false);
            //  Verfüllzone
            if (typ == OkNewType.Neuzustand)
            {
                // Placed 0.5 above the fill top; only the wording depends on typ.
                GL.AddTextOnLine2D("OK Leitungszone = Verfüllzone", Xstart + 3, okTerrainFill + 0.5
                    , Xstart + 3 + pitWidth, okTerrainFill + 0.5, 0.15, 2, false);
            }
            else
            {
                GL.AddTextOnLine2D("OK Verfüllzone", Xstart + 3, okTerrainFill + 0.5
                    , Xstart + 3 + pitWidth, okTerrainFill + 0.5, 0.15, 2, false);
            }

            // Rahmen Legende
            GL.AddBorderFillModes(true, false);
            // Draws a white outline only, around both sections: from the tolerance left of Xstart
            // to 0.2 past the fill section's right edge (Xstart + 3 + pitWidth), and from the
            // tolerance below the pipe level to the tolerance above the terrain.
            GL.AddColorDef(System.Drawing.Color.White);
            GL.AddRectangle(Xstart - VISUAL_STATION_DISTANCE_TOLERANCE, okPipe - VISUAL_STATION_DISTANCE_TOLERANCE
                , Xstart + pitWidth + 3.2, okTerrain + VISUAL_STATION_DISTANCE_TOLERANCE, 0.01);
        }

        /// <summary>
        /// Zeichnet die seitlichen Begrenzungslinien der Ummantelung im Bereich der Auftraggeberinformation
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="Xstart"></param>
        /// <param name="baseHeight"></param>
        /// <param name="okLining"></param>
        /// <param name="pitWidth"></param>
        private void drawPitLining(localDisplayList GL, double Xstart, double baseHeight, double okLining
            , double pitWidth)
        {
            // Red vertical lines, width 0.1, on both pit walls from the base up to the lining top.
            GL.AddColorDef(System.Drawing.Color.Red);
            GL.AddLine2D(Xstart, baseHeight, Xstart, okLining, 0.1);
            GL.AddLine2D(Xstart + pitWidth, baseHeight, Xstart + pitWidth, okLining, 0.1);
        }

        /// <summary>
        /// Zeichnet die Planumslinie
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="Xstart"></param>
        /// <param name="planumHeight">Hoehe des Planums</param>
        /// <param name="pitWidth"></param>
        private void drawHorizonLine(localDisplayList GL, double Xstart, double planumHeight
            , double pitWidth)
        {
            // Blue planum line, width 0.05, across the pit width at the given height.
            GL.AddColorDef(System.Drawing.Color.Blue);
            GL.AddLine2D(Xstart, planumHeight, Xstart + pitWidth, planumHeight, 0.05);
        }

        /// <summary>
        /// Zeichnet den Verfuellungsbereich im Bereich der Auftraggeberinformation (Cut : Lassen, Fill: Gruen)
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="Xstart"></param>
        /// <param name="topHeight"></param>
        /// <param name="baseHeight"></param>
        /// <param name="pitWidth"></param>
        /// <param name="isCut"></param>
        private void drawCutOrFillArea(localDisplayList GL, double Xstart, double topHeight, double baseHeight
            , double pitWidth, bool isCut)
        {
            // Cut areas are filled light salmon and fill areas light green, both with a black
            // border; the rectangle spans from baseHeight up to topHeight.
            if (isCut)
            {
                GL.AddColorDef(System.Drawing.Color.Black,System.Drawing.Color.LightSalmon);
            }
            else
            {
                GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.LightGreen);
            }
            GL.AddBorderFillModes(true, true);
            GL.AddRectangle(Xstart, baseHeight, Xstart + pitWidth, topHeight, 0.01);
        }
        /// <summary>
        /// Beschriftung der Auftraggeberinformation: CUT/FILL : BAUGRUBEN, BODEN, FELSEN etc.
        /// Unterbau, Baugrubenrahmen Hoehenmessung mit Pfeilen am Start/Ende
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="stat"></param>
        /// <param name="hTop"></param>
        /// <param name="hBase"></param>
        /// <param name="locWidth"></param>
        /// <param name="newState"></param>
        /// <param name="withMessureLines"></param>
        /// <param name="lineWidth"></param>
        public void drawPitAtStation(localDisplayList GL, double stat, double hTop, double hBase, double locWidth
            , bool newState, bool withMessureLines = true, double lineWidth = 0.01)
        {
            // Top of the pipe zone: the base plus the pipe-zone thickness for the value stat. stat
            // is also the x position of the section.
            var base2 = hBase + DickeLeitungszone(stat);

            // The edge label sits 0.3 above the top; only its wording depends on newState.
            if (!newState)
            {
                GL.AddTextOnLine2D("BAUGRUBENRAND AUFSCHREIBEN", stat, hTop + 0.3, stat + locWidth, hTop + 0.3, VISUAL_STATION_DISTANCE_TOLERANCE
                    , 2, true);
            }
            else
            {
                GL.AddTextOnLine2D("BAUGRUBENRAND EINMESSEN", stat, hTop + 0.3, stat + locWidth, hTop + 0.3, VISUAL_STATION_DISTANCE_TOLERANCE
                    , 2, true);
            }

            // Black pen and brush for the frame lines that follow.
            Brush b = Brushes.Black;
            Pen p = new Pen(System.Drawing.Color.Black);
            GL.AddPenBrush(p, b);

            // Adds both walls and the bottom; the top stays open.
            GL.AddLine2D(stat, hTop, stat, hBase, lineWidth);
            GL.AddLine2D(stat + locWidth, hTop, stat + locWidth, hBase, lineWidth);
            GL.AddLine2D(stat, hBase, stat + locWidth, hBase, lineWidth);

            // Mintmalbaugrubenabstand aussen + 0.20cm;
            GL.AddLine2D(stat - VISUAL_STATION_DISTANCE_TOLERANCE, hTop, stat, hTop, lineWidth);
            GL.AddLine2D(stat + locWidth, hTop, stat + locWidth + VISUAL_STATION_DISTANCE_TOLERANCE, hTop, lineWidth);

            // Bedding thickness; the pipe invert is drawn at hBase + base1.
            var base1 = AuflagerStaerke(stat);

            // Falls neuer Zustand Profil zeichnen
            if (newState)
            {
                GL.AddBorderFillModes(true, false);

                // Lines at the bedding top and at the pipe-zone top.
                GL.AddLine2D(stat, hBase + base1, stat + locWidth, hBase + base1, lineWidth);
                GL.AddLine2D(stat, base2, stat + locWidth, base2, lineWidth);

                if (this.profilTyp == ProfilePipeTypes.Kreis)
                {
                    GL.AddColorDef(GetPipeColor());
                    // Outer circle with diameter AussenHoeheInM, resting on the bedding top. The
                    // inner circle uses Breite / 1000 / 2 as its radius, so Breite 300 gives 0.15.
                    GL.AddCircle2D(stat + locWidth / 2, hBase + base1 + AussenHoeheInM/2, AussenHoeheInM / 2, lineWidth);
                    GL.AddCircle2D(stat + locWidth / 2, hBase + base1 + AussenHoeheInM / 2, Breite / 1000 / 2, lineWidth);
                    // Resets border and fill to black after the pipe colour.
                    GL.AddColorDef(System.Drawing.Color.Black,System.Drawing.Color.Black);
                }
                else
                {
                    // Egg, mouth and rectangle profiles are built as curves by the shared
                    // specialProfiles instance, with their bottom at the bedding top plus
                    // WandstaerkeSohle / 1000.
                    GeoConnectedCurve ccSpecial = null;
                    if (this.profilTyp == ProfilePipeTypes.Ei)
                    {
                        ccSpecial = specialProfiles._Instance.createNormalEggProfile(
                               stat + locWidth / 2,
                               Breite,
                               Hoehe,
                               hBase + base1 + WandstaerkeSohle / 1000);
                    }
                    else if (this.profilTyp == ProfilePipeTypes.Maul)
                    {
                        string kindOfZylinder;
                        ccSpecial = specialProfiles._Instance.createMouthProfile(
                                stat + locWidth / 2,
                                Breite,
                                Hoehe,
                                hBase + base1 + WandstaerkeSohle / 1000,
                                out kindOfZylinder);
                    }
                    else if (this.profilTyp == ProfilePipeTypes.Rechteck)
                    {
                        GeoConnectedCurve ccLower = null;
                        ccSpecial = specialProfiles._Instance.createRectangleProfile(
                            stat + locWidth / 2,
                            this,
                            hBase + base1 + WandstaerkeSohle / 1000,
                            out ccLower
                        );
                        // For a rectangle profile the lower curve returned through the out
                        // parameter is drawn as well.
                        GL.AddConnectedCurve2D(ccLower, lineWidth, false);
                    }
                    GL.AddConnectedCurve2D(ccSpecial, lineWidth, false);
                }


                // separate support
                if (WeldeLin.Get().isSeparateSupport)
                {                    
                    // The support lines end on the outer circle at 225° and -45° with the 90°
                    // setting, otherwise at 210° and -30°. Each starts at a pit wall,
                    // ThicknesSupportPartB above the bedding top.
                    double angle1 = System.Math.PI * 5 / 4;
                    if (!WeldeLin.Get().isSupportAngle90)
                    {
                        angle1 = System.Math.PI * 7 / 6;
                    }
                    double xAngle1 = 0;
                    double yAngle1 = 0;
                    // The point on the outer circle comes from the circle's centre, its radius and
                    // the angle.
                    GeoTool.Get().CalculatePointVectorCoord(stat + locWidth / 2, hBase + base1 + AussenHoeheInM / 2, AussenHoeheInM / 2, angle1, out xAngle1, out yAngle1);
                    GL.AddLine2D(stat, hBase + base1 + ThicknesSupportPartB, xAngle1, yAngle1, lineWidth);

                    double angle2 = -System.Math.PI / 4;
                    if (!WeldeLin.Get().isSupportAngle90)
                    {
                        angle2 = -System.Math.PI / 6;
                    }
                    // The output variables are reused for the right-hand point.
                    GeoTool.Get().CalculatePointVectorCoord(stat + locWidth / 2, hBase + base1 + AussenHoeheInM / 2, AussenHoeheInM / 2, angle2, out xAngle1, out yAngle1);
                    GL.AddLine2D(xAngle1, yAngle1, stat + locWidth, hBase + base1 + ThicknesSupportPartB, lineWidth);
                }

            }

            // drawSymbolicPits passes false here, so its legend gets no dimension lines.
            if (withMessureLines)
            {
                // In the new state two vertical dimensions are drawn 0.3 right of the pit: base to
                // bedding top, and bedding top to pipe-zone top. Otherwise a vertical dimension is
                // drawn 0.3 left (base to top), plus a width dimension 0.5 below the base.
                if (newState)
                {
                    // Foundation Height
                    WeldeLin.Get().drawVertikalMessureLine(GL, stat + locWidth + 0.3, hBase, hBase + base1, false, false
                        , hBase, 1, false, 0.1);
                    // Pipe element height
                    WeldeLin.Get().drawVertikalMessureLine(GL, stat + locWidth + 0.3, hBase + base1, base2, false, false
                        , hBase, 1, false, 0.1);                    
                }
                else
                {
                    // Ok-Gleis
                    WeldeLin.Get().drawVertikalMessureLine(GL, stat - 0.3, hBase, hTop, true, false
                        , hBase, 1, false, 0.1);

                    // Trench width
                    WeldeLin.Get().drawHorizontalMessureLine(GL, stat, hBase - 0.5, stat + locWidth, locWidth
                        , 0.1, "");
                }
            }
        }

        public bool testMoveEnd(double x, double y, bool isEnd, out string errMsg)
        {
            errMsg = "";
            // The move is judged by which current end the new point is closer to. Equal distances
            // pass for both ends.
            double dAnfang = GeoTool.Get().CoordDistance2D(haltungsanfang.X, haltungsanfang.Y, x, y);
            double dEnde = GeoTool.Get().CoordDistance2D(haltungsende.X, haltungsende.Y, x, y);
            if (isEnd)
            {
                // Example: start (0,0), end (10,0), new end point (3,0): 3 < 7, so the move is
                // refused.
                if (dAnfang < dEnde)
                {
                    errMsg = "Endpunkt wandert in die falsche Richtung";
                    return false;
                }
            }
            //  Nur Anfang verschieben
            if (!isEnd)
            {
                if (dAnfang > dEnde)
                {

                    errMsg = "Anfangspunkt wandert in die falsche Richtung";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// z offset an der Station errechnen, interpolieren zwischen Anfagsz und Endz offset
        /// </summary>
        /// <param name="stat"></param>
        /// <param name="offset1"></param>
        /// <param name="offset2"></param>
        /// <returns></returns>
        public double zOffsetAtStation(double stat, double offset1, double offset2)
        {
            // Linear interpolation along the segment length. Example: offsets 0.2 and 0.8, length
            // 40, station 10 gives 0.6 / 40 * 10 + 0.2 = 0.35.
            return (offset2 - offset1) / haltungslaenge * stat + offset1;
        }
        public void calcTextOffset(GeoPoint pickP)
        {


            GeoPoint pkAnf = new GeoPoint();

            // Without a centre polyline of at least 3 points the straight start-to-end line is
            // used. The textOffset field receives the distance through the out argument.
            if (plCenter == null || plCenter.PL.Count < 3)
            {
                GeoTool.MeetPointDef md = geo.CheckPointOnLineDistance(haltungsanfang, haltungsende, pickP, ref pkAnf, out textOffset);
                // The sign is flipped for a pick on the left when isInFlowDirection is false, and
                // for a pick on the right when it is true, so the side that keeps its sign depends
                // on that setting.
                if (!WeldeLin.Get().isInFlowDirection)
                {
                    if (geo.GetPointSide(haltungsanfang, haltungsende, pickP) == GeoTool.SideDef.SideLeft)
                    {
                        textOffset *= -1;
                    }
                }

                if (WeldeLin.Get().isInFlowDirection && geo.GetPointSide(haltungsanfang, haltungsende, pickP) == GeoTool.SideDef.SideRight)
                {
                    textOffset *= -1;
                }
            }
            else
            {
                // With a kinked axis the offset comes from the nearest point on plCenter, and its
                // sign is not changed here.
                GeoTool.MeetPointDef md = plCenter.GetNearestPoint(pickP, ref pkAnf, out textOffset);
            }
        }

        /// <summary>
        ///  Berechnung der Laenge bis zum Schachtgrundriss
        /// </summary>
        /// <param name="isDrain1"></param>
        /// <returns></returns>
        public double getLengthToGravityPoint(bool isDrain1)
        {
            //je nach Richtung  und true : nach links, false: nach rechts
            if (isDrain1)
            {
                // Nach Links
                GeoPoint p = haltungsanfang;
                // Straight 2D distance from the segment start to the centre of manhole1; the other
                // branch measures from the end to manhole2.
                GeoPoint m = manhole1.Schachtmitte;
                return GeoTool.Get().CoordDistance2D(p.X, p.Y, m.X, m.Y);
            }
            else
            {
                // Nach rechts
                GeoPoint p = haltungsende;
                GeoPoint m = manhole2.Schachtmitte;
                return GeoTool.Get().CoordDistance2D(p.X, p.Y, m.X, m.Y);
            }
        }
        public double getBuildingLentgh(bool isDrain1)
        {
            GeoToolIntersection it = new GeoToolIntersection();
            // The line is extended on p_start and p_end, so the distances below are still measured
            // from haltungsanfang and haltungsende.
            GeoPoint p_start = haltungsanfang.createCopy();
            GeoPoint p_end = haltungsende.createCopy();

            GeoObjectPolyline line;

            if (isDrain1)
            {
                // Nach Links

                line = manhole1.polyShape.Create2DPolyline();
                // Schachtlaenge probehalber verlaengsern
                geo.LineChangeLength(ref p_start, ref p_end, 100, 0);
            }
            else
            {
                // Nach rechts

                line = manhole2.polyShape.Create2DPolyline();
                // Schachtlaenge probehalber verlaengsern
                bool test = geo.LineChangeLength(ref p_start, ref p_end, 0, 100);
            }

            GeoLine ioline = new GeoLine(p_start, p_end);

            // All intersection points are collected and sorted. Index 0 is taken for manhole1 and
            // the last index for manhole2.
            it.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
            it.DoSortPoints = true;
            it.SetData(ioline, line);

            GeoToolIntersectionPoint p = null;
            if (it.Perform())
            {
                if (isDrain1)
                {                    
                    p = it.GetCutPoint(0);
                }
                else
                {
                    p = it.GetCutPoint(it.GetCutCount() - 1);
                }

                if (isDrain1)
                {
                    // The result is rounded to 3 decimals, for example 1.23456 becomes 1.235. When
                    // no intersection is found, 0 is returned.
                    return Math.Round(geo.CoordDistance2D(haltungsanfang.X, haltungsanfang.Y, p.X, p.Y), 3);
                }
                else
                {
                    return Math.Round(geo.CoordDistance2D(haltungsende.X, haltungsende.Y, p.X, p.Y), 3);
                }                
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Stations- und Höhenwerte der Oberbauten Ok-Aushub / Ok-Einbau einer Haltung stimmen mit der
        /// Haltungslänge nicht überein  Oberbau.GetEndStationValue &lt;&gt; Haltungslänge
        /// . Haltung verkürzen  Oberbau.GetEndStationValue
        /// </summary>
        /// <returns>wurden Oberbauten veraendert</returns>
        public bool adjustPavements()
        {
            // OberbauList in WeldeLin haelt Referenz, es wird das alte Element bearbeitet und nicht eine Kopie zurueckgegeben
            bool adjusted = false;

            // Every pavement is clamped to the segment length first. After that the user is asked
            // whether the last pavement should be extended when it ends short of the length.
            if (AushubOberbau.Count > 0)
            {
                foreach (solsaBex.garvotor_interface_oberbauten3D_sewerPavement oberbau in AushubOberbau)
                {
                    // AushubOberbau now contains references 
                    adjusted |= testPavementStatandChange(oberbau);
                }

                if (AushubOberbau.Last().GetEndStationValue() < haltungslaenge)
                {
                    if (garvotorMessageBox.ShowMessage("Der Ok-Aushub stimmt nicht mit der Haltungslänge"
                        + " überein. Soll der Ok-Aushub auf die Haltungslänge verlängert werden?"
                        , null) == DialogResult.Yes)
                    {

                        // An extension accepted in the dialog does not set adjusted; only the
                        // clamping step feeds the return value.
                        AushubOberbau.Last().SetEndStationValue(haltungslaenge);
                    }
                }
            }

            if (EinbauOberbau.Count > 0)
            {
                foreach (solsaBex.garvotor_interface_oberbauten3D_sewerPavement oberbau in EinbauOberbau)
                {
                    // EinbauOberbau contains references 
                    adjusted |= testPavementStatandChange(oberbau);
                }

                if (EinbauOberbau.Last().GetEndStationValue() < haltungslaenge)
                {
                    if (garvotorMessageBox.ShowMessage("Der Ok-Einbau stimmt nicht mit der Haltungslänge"
                        + " überein. Soll der Ok-Einbau auf die Haltungslänge verlängert werden?"
                        , null) == DialogResult.Yes)
                    {
                        EinbauOberbau.Last().SetEndStationValue(haltungslaenge);
                    }
                }
            }
            return adjusted;
        }
        private bool testPavementStatandChange(solsaBex.garvotor_interface_oberbauten3D_sewerPavement sP)
        {
            bool changed = false;
            // A start at or beyond the length is moved to length - 0.001, so the interval does not
            // start at the end point. Example: length 50, start 52, end 60 become 49.999 and 50.
            if (sP.GetStartStationValue() >= haltungslaenge)
            {
                // neues Intervall setzen
                sP.SetStartStationValue(haltungslaenge - 0.001);
                changed = true;
            }
            // Clamping only the end does not set changed; only a moved start makes the method
            // return true.
            if (sP.GetEndStationValue() >= haltungslaenge)
            {
                sP.SetEndStationValue(haltungslaenge);
            }
            return changed;
        }

        /// <summary>
        /// hebt unrechmaessigen Aenderung am Rohr auf.
        /// </summary>
        public void RefreshKinkedGeometry()
        {
            // Kink stations have to be up to date before the polylines and the pipe geometry are
            // rebuilt from them.
            reCalcStationOfKinks();
            createPipePolylines();
            CreatePipeGeom();
        }

        public bool InterpolateBottomElevations(bool onlyZero)
        {
            // Without kinks there is nothing to interpolate and false is returned.
            if (pipeAxis.VertexList.Count == 0)
                return false;

            // Refreshing first gives current StationRohrLaenge values for the interpolation below.
            RefreshKinkedGeometry();
            foreach (pipeKink pk in pipeAxis.VertexList)
            {
                // With onlyZero, only kinks whose Z is exactly 0 are overwritten; otherwise every
                // kink is recomputed.
                if (!onlyZero || (onlyZero && pk.Z == 0))
                {
                    // Example: start Z 100, end Z 99, length 50, kink at station 20 gives 100 - 1
                    // / 50 * 20 = 99.6, rounded to 3 decimals.
                    pk.Z = Math.Round(haltungsanfang.Z + (haltungsende.Z - haltungsanfang.Z) / haltungslaenge * pk.StationRohrLaenge, 3);
                }
            }

            return true;
        }

        /// <summary>
        /// fuer Axis anpassungen
        /// </summary>
        public void testAndCreatePipePolylines()
        {
            // The polylines are rebuilt only when they are missing or empty; existing ones are
            // kept.
            if (plCenter == null || plCenter.PL.Count == 0)
                createPipePolylines();
        }
        public void createPipePolylines()
        {
            // An existing polyline object is cleared and refilled, not replaced.
            if (plCenter == null)
                plCenter = new GeoObjectPolyline();
            else plCenter.Clear();

            // The order is start point, every kink in vertex order (X and Y only), then end point.
            plCenter.PL.Add(haltungsanfang);
            if (this.pipeAxis.VertexList.Count > 0)
            {
                GeoPoint pk = null;
                foreach (pipeKink p in this.pipeAxis.VertexList)
                {
                    pk = new GeoPoint(p.X, p.Y);
                    plCenter.PL.Add(pk);
                }
            }
            plCenter.PL.Add(haltungsende);
            // The side lines are offset by Breite / 2000, half of Breite / 1000; the left side
            // gets the negative offset.
            plLeft = plCenter.CreateParallel(Breite / 2000 * (-1));
            plRight = plCenter.CreateParallel(Breite / 2000);

            // FindMidPoint runs after all three polylines are built.
            FindMidPoint();

        }
    }
}
