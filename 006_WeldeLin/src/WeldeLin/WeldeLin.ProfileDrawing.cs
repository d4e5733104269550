/*
 * Draws a longitudinal section of a run of sewer pipes into a display list, with every height
 * stretched vertically about the deepest base level. drawProfileFromList first finds the lowest
 * base level across all manholes and pipe bends. It then walks the pipe sections left to right,
 * keeping a running station so that each manhole, pipe, pit bottom, soil replacement line, soil
 * layer, crossing and connector lands at its place along the profile. After the end manhole it
 * hands the display list to the shared AllProfiles and profileParameters instances for text rows,
 * then adds ground lines, the plan frame and an optional header. getZtransformed is the single
 * rule for vertical exaggeration, and the helper methods below use the same (z - base) * factor +
 * base formula.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.CodeParser;
using DevExpress.UnitConversion;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraVerticalGrid.Rows;
using GeometrieManager;
using ELRILIN;
using lorlaZa;
using galnono;
using brilaLor;
using torvaRel;
using valtenia;
using solsaBex;
using solvino;
using fennoNor;
using Newtonsoft.Json;

namespace WeldeLin
{
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        public void drawProfileFromList(localDisplayList GL, ISL_SectionProfile locProfile, bool valuesHaveChanged)
        {
            Brush brush = Brushes.Black;
            Pen penSoilVT = new Pen(Color.Black);
            Pen penSoilHZ = new Pen(Color.Green);
            // The method needs at least one pipe section, because element 0 is read here and again
            // when building the description.
            Pen penPipe = getPenBySewerType(locProfile._PipeSection[0].Sewer.GetDewateringTypeParent());
            Pen penHA = new Pen(Color.Brown);
            Pen penCover = new Pen(Color.Black);

            // Stays 0.0 through the whole method and is passed unchanged to every manhole and pipe
            // draw call.
            double manholeLength = 0.0;
            // Starts high so the first base level found replaces it.
            double minBaseheight = 9999;
            double baseHight = 0;

            GL.Clear();
            GL.AddBorderFillModes(true, true);
            GL.AddPenBrush(penSoilVT, brush);

            double lastStation = 0.0;

            // An empty description becomes the first and last pipe section's Manhole1 numbers
            // joined by " - ".
            if (locProfile._Description == "")
            {
                locProfile._Description = locProfile._PipeSection[0].Sewer.Manhole1.Nummer + " - " + locProfile._PipeSection[locProfile._PipeSection.Count - 1].Sewer.Manhole1.Nummer;
            }

            // First pass: only finds the lowest base level, so that every later vertical transform
            // uses the same reference. The candidates are both manholes' Schachtmitte.Z minus
            // Bodenstaerke and optDickeAuflagerSchacht, and each pipe bend's Z minus the wall
            // thickness (divided by 1000) and the bedding at that station.
            foreach (GarvotorHaltungProfile iHa in locProfile._PipeSection)
            {
                // Runs before any height is read, and registers each section's start manhole in
                // the profile's manhole dictionary.
                iHa.Sewer.CreatePitExtension(true);
                locProfile.addManHole(iHa.Sewer.Manhole1);
                baseHight = iHa.Sewer.Manhole1.Schachtmitte.Z - iHa.Sewer.Manhole1.Bodenstaerke - Get().optDickeAuflagerSchacht;

                if (baseHight < minBaseheight)
                {
                    minBaseheight = baseHight;
                }
                baseHight = iHa.Sewer.Manhole2.Schachtmitte.Z - iHa.Sewer.Manhole2.Bodenstaerke - Get().optDickeAuflagerSchacht;

                if (baseHight < minBaseheight)
                {
                    minBaseheight = baseHight;
                }
                if (iHa.Sewer._PipeAxis.VertexList.Count > 0)
                {
                    foreach (pipeKink KNK in iHa.Sewer._PipeAxis.VertexList)
                    {
                        baseHight = KNK.Z - iHa.Sewer.WandstaerkeSohle / 1000.0 - iHa.Sewer.AuflagerStaerke(KNK.StationRohrLaenge);
                        if (baseHight < minBaseheight)
                        {
                            minBaseheight = baseHight;
                        }
                    }
                }
            }
            // Lowers the reference by one unit and rounds it to a whole number, so the drawing
            // keeps a margin below its deepest point. Example: a lowest base of 97.4 becomes 96.4
            // and then 96. Math.Round uses banker's rounding, so 96.5 would become 96.
            minBaseheight--;
            minBaseheight = Math.Round(minBaseheight, 0);

            // Only start manholes are registered in the loop, so the final end manhole is added
            // here.
            locProfile.addManHole(locProfile._PipeSection.Last().Sewer.Manhole2);
            // An empty placeholder, so the first start manhole's prevPipe is read from an object
            // that exists.
            GarvotorHaltungProfile lastPipe = new GarvotorHaltungProfile();
            double startLevelText = 0.0;
            // In flow direction, the text start level is the first manhole's Schachtmitte.Z above
            // the reference, scaled by the height factor. Otherwise it is the reference itself.
            if (isInFlowDirection)
            {
                startLevelText = (locProfile._PipeSection[0].Sewer.Manhole1.Schachtmitte.Z - minBaseheight) * locProfile._Higthfactor;
            }
            else
            {
                startLevelText = minBaseheight;
            }
            // Second pass: draws one pipe section per iteration. lastStation carries the
            // horizontal position from one section to the next.
            foreach (GarvotorHaltungProfile iHa in locProfile._PipeSection)
            {
                // Pipe geometry and the trench station list are computed before any drawing that
                // reads them.
                iHa.Sewer.CalcPipeGeometry();
                iHa.Sewer.FillTrenchStationList();
                GarvotorSchachtProfile startMHP = locProfile.manholDict[iHa.Sewer.Manhole1.Nummer];
                if (startMHP != null)
                {
                    startMHP.actPipe = iHa.Sewer;
                    startMHP.prevPipe = lastPipe.Sewer;
                    startMHP.setDrawVal(true, lastStation, manholeLength, minBaseheight, locProfile._Higthfactor, startLevelText, _moduleOptions.TextSizeManholeProfile,  penSoilVT,brush);
                    startMHP.drawObject(GL);
                    // The manhole's computed station becomes the start for the pipe. Polygonal
                    // manholes also add their own length, so the pipe starts after the shaft.
                    lastStation = startMHP.calculatedStat;
                    if (startMHP.InternalManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        lastStation += startMHP.ManholeLength;
                    }
                }

                drawPipeWithProfile(GL, iHa, lastStation, manholeLength, minBaseheight, locProfile._Higthfactor, penSoilHZ, penPipe, penCover, brush);
                // Also returns the pit bottom polyline in untransformed heights.
                // DrawSoilReplacementProfile needs it next, so the order of these two calls
                // matters.
                DrawPitBottomProfile(GL, penHA, brush, iHa, lastStation, minBaseheight, locProfile._Higthfactor, out GeoObjectPolyline pitBottomProfile);
                DrawSoilReplacementProfile(GL, pitBottomProfile, penHA, brush, iHa.Sewer, lastStation, minBaseheight, locProfile._Higthfactor);
                bool hasIntersection = iHa.Sewer.CreateLayersByLimits(iHa.Sewer.GetLayerFromPitTopSoil(false, true));
                // Limit layers are drawn only when the section has ordinary layers as well.
                if (iHa.Sewer.LayerList.Count > 0)
                {
                    foreach (soilLayer sL in iHa.Sewer.LayerList)
                    {
                        sL.DrawMe(GL, locProfile._Higthfactor, minBaseheight, iHa._FirstStatInprofile);
                    }
                    foreach (soilLayer sL in iHa.Sewer.LimitLayerList)
                    {
                        sL.DrawMe(GL, locProfile._Higthfactor, minBaseheight, iHa._FirstStatInprofile);
                    }
                }
               
                // Resets pen and brush, because the layer drawing above may have changed them.
                GL.AddPenBrush(penSoilVT, brush);
                foreach (GarvotorQuerung iCross in iHa.Sewer.ListeQuerungen)
                {
                    double cZ = getZtransformed(iCross.Hoehe, locProfile._Higthfactor, minBaseheight);
                    // Durchmesser is halved and divided by 1000 to get the radius, so 400 gives
                    // 0.2. If the scaled circle is not drawn, a small point marks the crossing
                    // instead.
                    if(!clsDrawingTools.DrawCircleScaled(GL, lastStation + iCross.Station, cZ, iCross.Durchmesser / 2000.0
                        , locProfile._Higthfactor, "Querung: " + iCross.Bezeichnung, _moduleOptions.TextHeightCrossing))
                    {
                        GL.AddPoint2D(lastStation + iCross.Station, cZ, 0.05);
                    }
                }
                // anbindungen


                foreach (GarvotorHausanschluss iHA in this.dictConnectors.Values)
                {
                    // Every connector is checked once per pipe section. Child connectors are
                    // skipped, and only those whose Haltung equals this section's sewer are drawn.
                    if (iHA.ParentConnector != null)
                    {
                        continue;
                    }
                    if (iHA.Haltung != null)
                    {
                        if (iHA.Haltung.Equals(iHa.Sewer))
                        {
                            double cZ = getZtransformed(iHA.getAxisHight(iHA.ConnectingPoint.Z), locProfile._Higthfactor, minBaseheight);
                            if (!clsDrawingTools.DrawCircleScaled(GL, lastStation + iHA.Station, cZ, iHA.Durchmesser / 2000.0
                            , locProfile._Higthfactor, "Anbindung: " + iHA.Nummer, _moduleOptions.TextHeightCrossing))
                            {
                                GL.AddPoint2D(lastStation + iHA.Station, cZ, iHA.Durchmesser / 1000.0);
                            }
                        }
                    }
                }

                foreach (pipeCrossing iPC in iHa.Sewer.PipeCrossings)
                {
                    double cZ = getZtransformed(iPC.centerHeight, locProfile._Higthfactor, minBaseheight);
                    // AussenDurchmesserInM is only halved, with no division by 1000 as in the two
                    // loops above.
                    if (!clsDrawingTools.DrawCircleScaled(GL, lastStation + iPC.Station, cZ, iPC.otherPipe.AussenDurchmesserInM / 2
                        , locProfile._Higthfactor, "Anbindung: " + iPC.otherPipe.Nummer, _moduleOptions.TextHeightCrossing))
                    {
                        GL.AddPoint2D(lastStation + iPC.Station, cZ, iPC.otherPipe.AussenDurchmesserInM);
                    }
                }

                // The next section starts after this pipe's full Haltungslaenge.
                lastStation += iHa.Sewer.Haltungslaenge;
                lastPipe = iHa;
            }
            // The end manhole of the last pipe is drawn after the loop, with false as the first
            // argument instead of the true used for start manholes.
            GarvotorSchachtProfile endMH = locProfile.manholDict[lastPipe.Sewer.Manhole2.Nummer];

            if (endMH != null)
            {
                endMH.actPipe = lastPipe.Sewer;
                endMH.setDrawVal(false, lastStation, manholeLength, minBaseheight, locProfile._Higthfactor, startLevelText, _moduleOptions.TextSizeManholeProfile, penSoilVT, brush);
                bool localIsLeft = endMH.drawObject(GL);
                lastStation = endMH.calculatedStat;
            }

            // The shared AllProfiles instance draws its text rows into this same display list.
            ELRILIN.AllProfiles._Instance._GL = GL;

            profileParameters._Instance.fillDataTableTextRows(); //fill the datatable with textpositions and layout
            profileParameters._Instance.fillTextRowsDict(locProfile, false); //fill the dictionary with the isl_textrows

            // Text rows are refilled, rescaled, added to AllProfiles and sorted only when values
            // changed. Otherwise AllProfiles keeps the rows it already holds.
            if (valuesHaveChanged)
            {
                profileParameters._Instance.filltextRowsWithvalues(locProfile._PipeSection);
                profileParameters._Instance.sendTextRowsToProfile(locProfile._Scale);
                foreach (garvotor_textRow iTRNew in locProfile.TextRows.Values)
                {
                    iTRNew.setTextHeight(locProfile._Scale);
                    AllProfiles._Instance.addTextRowToList(iTRNew);
                }
                AllProfiles._Instance.sortRowList();

            }
            string errorMessage = "";
            // The start level is set before draw so the text rows use the same base as the
            // geometry.
            AllProfiles._Instance._StartLevel = minBaseheight;
            AllProfiles._Instance.draw(out errorMessage, false, locProfile._Higthfactor, false);
            foreach (garvotor_textRow iR in locProfile.TextRows.Values)
            {
                // The exact type is compared, so only rows whose type is precisely
                // garvotor_textRowProfile get a ground line. Derived types are not matched.
                if (iR.GetType() == typeof(garvotor_textRowProfile))
                {
                    garvotor_textRowProfile tR = (garvotor_textRowProfile)iR;
                    if (locProfile._PipeSection.Count > 0)
                    {
                        drawProfileLine(GL, penHA, brush, tR, minBaseheight, locProfile._Higthfactor);
                    }
                }
            }


            // draw reports problems through errorMessage, and a non-empty message is shown in a
            // message box.
            if (errorMessage != "")
            {

                DialogResult dR = garvotorMessageBox.ShowMessage(errorMessage, "Achtung Poly Hüllkurve zu gross?", null);
            }

            // Extents are taken after all profile content is drawn and before the frame and
            // header. The frame therefore encloses the drawing, and the header is placed outside
            // its right edge.
            graphicDataSourceModule.Extents2D ext = new graphicDataSourceModule.Extents2D();
            ext.Clear();
            GL.CallSetMinMax(ext);
            bool hasWmsHeader2 = false;
            // A header is drawn if the header file path exists or the standard header is chosen.
            if (locProfile._PlanHeader != "")
            {
                if (File.Exists(locProfile._PlanHeader))
                {
                    hasWmsHeader2 = true;
                }
            }
            if (locProfile._IsStandardHeader == ISL_SectionProfile.isl_Decision.ja)
            {
                hasWmsHeader2 = true;
            }

            garvotor_interface_planrahmen_planrahmen planRahmen = InterfaceModulePlanrahmen._Instance.IF_CreatePlanrahmen(ext.ExtentsMinX,
                ext.ExtentsMinY, ext.ExtentsMaxX, ext.ExtentsMaxY, locProfile._Scale, locProfile.BufferZone, hasWmsHeader2);
            planRahmen.IF_DrawObject(GL);
            if (hasWmsHeader2)
            {
                // The header goes into its own nested list so that the transform applied later
                // moves and scales only the header.
                localDisplayList headerDispList = new localDisplayListImplementation();
                GL.AddDisplayList(headerDispList, null);
                if (locProfile._IsStandardHeader == ISL_SectionProfile.isl_Decision.ja)
                {
                    // The vertical scale is the length scale divided by the height factor.
                    // Example: 500 / 10 = 50, then cast to int.
                    double verticalScale = locProfile._Scale / locProfile._Higthfactor;
                    InterfaceModulePlanrahmen._Instance.IF_CreateStandardHeader(
                        WelvaNix.Firma._Instance._Adresse._Name, _moduleOptions.InternalProjectTitle,
                        (int)locProfile._Scale, (int)verticalScale, DateTime.Now.ToShortDateString(), locProfile._Description)
                        .IF_DrawObject(headerDispList, ext.ExtentsMaxX + planRahmen.IF_ToWorld(5),
                        planRahmen.IF_GetY1World() + planRahmen.IF_ToWorld(5));
                }
                else
                {
                    // A custom header is loaded from the file, its stamp variables are filled, and
                    // it is drawn through the shared DrawFunctions instance.
                    brilaLor.ProjectData.Instance.Load(locProfile._PlanHeader);
                    stempelfeld stempel = stempelfeld._Instance;
                    //set values bzw. nimmt sie aus der xml
                    _ = stempel.setVariableByType(InterfaceModuleStempelfeld.VariablenTypen.Datum, DateTime.Now.ToShortDateString());
                    double hvON = locProfile._Scale / locProfile._Higthfactor;
                    _ = brilaLor.stempelfeld._Instance.setVariableByType(InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Hoehe, hvON.ToString());
                    _ = brilaLor.stempelfeld._Instance.setVariableByType(InterfaceModuleStempelfeld.VariablenTypen.Maßstab_Laenge, locProfile._Scale.ToString());
                    _ = brilaLor.stempelfeld._Instance.setVariableByType(InterfaceModuleStempelfeld.VariablenTypen.Freier_Text, "LP: " + locProfile._Description);
                    _ = brilaLor.stempelfeld._Instance.setVariableByType(InterfaceModuleStempelfeld.VariablenTypen.Projektname, _moduleOptions.InternalProjectTitle);
                    headerDispList.AddBorderFillModes(true, true);
                    headerDispList.AddColorDef(Color.Black, Color.Black);
                    DrawFunctions._Instance.drawGeometry(headerDispList, false);
                    transformationDefinitionMoveRotateScale2D stempelTransform = new transformationDefinitionMoveRotateScale2D();
                    stempelTransform.SetTranslation(ext.ExtentsMaxX + planRahmen.IF_ToWorld(5), planRahmen.IF_GetY1World() + planRahmen.IF_ToWorld(5));
                    // Stamp geometry is scaled by scale / 1000, so 1:500 gives 0.5. It is then
                    // moved next to the frame, 5 units in from its right and lower edge, using the
                    // same offset as the standard header.
                    stempelTransform.SetScaleXY(locProfile._Scale / 1000.0);
                    headerDispList.Transform(stempelTransform);
                }
            }
        }

        /// <summary>
        /// Joins each pair of consecutive points of the row's profile with a line of the row's
        /// width. With fewer than two points nothing is drawn. Stations are used as stored and only
        /// heights are transformed.
        /// </summary>
        public void drawProfileLine(localDisplayList locGL, Pen penSurface, Brush brush, garvotor_textRowProfile tR, double deepestlevel, double hFactor)
        {
            double cZRef = 0;
            double cZ = 0;

            locGL.AddPenBrush(penSurface, brush);
            for (int i = 0; i < tR._Profile._PointList.Count - 1; i++)
            {
                cZRef = getZtransformed(tR._Profile._PointList[i].higth, hFactor, deepestlevel);
                cZ = getZtransformed(tR._Profile._PointList[i + 1].higth, hFactor, deepestlevel);
                locGL.AddLine2D(tR._Profile._PointList[i].station,
                    cZRef,
                    tR._Profile._PointList[i + 1].station,
                    cZ, tR._LineWidth);
            }
        }

        /// <summary>
        /// Returns station + offSet. The out key is the station in thousandths, truncated toward
        /// zero: 12.3456 gives 12345. Points less than 0.001 apart can therefore share a key.
        /// </summary>
        private double GetMovedStation(double offSet, double station, out int key)
        {
            double result = station + offSet;
            key = (int)(station * 1000);
            return result;
        }

        /// <summary>
        /// Draws the lower edge of the soil replacement below the pit bottom. Both the baseline
        /// points and the replacement entry points are keyed by local station, and the first point
        /// stored for a key wins.
        /// </summary>
        public void DrawSoilReplacementProfile(localDisplayList locGL, GeoObjectPolyline baseLine, Pen penSurface, Brush brush, GarvotorHaltung sewer, double offSet, double deepestlevel, double hFactor)
        {


            // With no replacement entries, or no baseline from DrawPitBottomProfile, nothing is
            // drawn.
            if (sewer.BodenAustausch.Count == 0)
            {
                return;
            }

            if (baseLine == null)
            {
                return;
            }

            Dictionary<int,GeoPoint> pointDict = new Dictionary<int, GeoPoint>();

            double posX = 0;
            double posY = 0;
            double thickness = 0;
            // baseLine X values already include the offset. The offset is removed to look up
            // thickness and key, then added back, so posX is the original X. The thickness is
            // subtracted from the real height before the vertical transform.
            foreach (GeoPoint iP in baseLine.PL)
            {
                posX = GetMovedStation(offSet, iP.X - offSet, out int key);
                if (!pointDict.ContainsKey(key))
                {
                    thickness = sewer.GetSoilExThickness(iP.X - offSet);
                    pointDict.Add(key, new GeoPoint(posX, getZtransformed(iP.Y - thickness, hFactor, deepestlevel)));
                }
            }
            //first segement
            GARVOTOR_soilExchange sE = sewer.BodenAustausch.First();
            // A point 0.001 before the first entry sits at the pit bottom itself. This lets the
            // line step down into the replacement.
            posX = GetMovedStation(offSet, sE.Station - 0.001, out int startKey);
            if (!pointDict.ContainsKey(startKey))
            {
                pointDict.Add(startKey, new GeoPoint(posX, getZtransformed(sewer.getPitBottomAtStation(sE.Station - 0.001), hFactor, deepestlevel)));
            }
            // The loop covers entries up to the second-to-last. Each adds a point at its station,
            // at the pit bottom minus Dicke. Its key is skipped if a baseline point already holds
            // that station: a baseline point at local 5.0 and an entry at 5.0 both get key 5000.
            for (int i = 0; i < sewer.BodenAustausch.Count - 1; i++)
            {
                
                sE = sewer.BodenAustausch[i];
                posY = sewer.getPitBottomAtStation(sE.Station) - sE.Dicke;
                double locX = GetMovedStation(offSet, sE.Station, out int key);
                if (!pointDict.ContainsKey(key))
                {
                    pointDict.Add(key, new GeoPoint(locX, getZtransformed(posY, hFactor, deepestlevel)));
                }
            }
            //lastpoint
            sE = sewer.BodenAustausch.Last();
            // The last entry only adds a point 0.001 past its station, back at the pit bottom.
            posX = GetMovedStation(offSet, sE.Station + 0.001, out int lastkey);
            if (!pointDict.ContainsKey(lastkey))
            {
                pointDict.Add(lastkey, new GeoPoint(posX, getZtransformed(sewer.getPitBottomAtStation(sE.Station + 0.001), hFactor, deepestlevel)));
            }
            //now sort the positions
            GeoObjectPolyline caPolyUpper = new GeoObjectPolyline();
            // Dictionary order does not follow station, so the points are sorted by X before the
            // polyline is built.
            caPolyUpper.PL.AddRange(pointDict.Values.ToList().OrderBy(p => p.X));
            locGL.AddPenBrush(penSurface, brush);
            locGL.AddPolyline2D(caPolyUpper, 0.01);
        }

        /// <summary>
        /// Builds the pit bottom polyline in profile stations and real heights, and returns it as
        /// baseLine. It draws a copy with transformed heights. baseLine is never null on return,
        /// but it stays empty when the sewer has no basePolyLine.
        /// </summary>
        public void DrawPitBottomProfile(localDisplayList locGL, Pen penSurface, Brush brush, GarvotorHaltungProfile pipeProf, double stationOffset, double deepestLevel, double hFactor, out GeoObjectPolyline baseLine)
        {
            GarvotorHaltung sewer = pipeProf.Sewer;

            baseLine = new GeoObjectPolyline();
            if (sewer.basePolyLine == null)
            {
                return;
            }

            double width = 0.1;

            // Border on, fill off, so the pit bottom is drawn as an open line.
            locGL.AddBorderFillModes(true, false);
            locGL.AddPenBrush(penSurface, brush);

            double startBv1 = sewer.StartStatPit + stationOffset;
            double endBv2 = sewer.EndStatPit + stationOffset;
            double optStart = sewer.getPitBottomAtStation(sewer.StartStatPit, true);
            double optEnd = sewer.getPitBottomAtStation(sewer.EndStatPit, true);
            // Base levels under each manhole, computed with the same formula as the first pass of
            // drawProfileFromList.
            double kEForManhole1 = sewer.Manhole1.Schachtmitte.Z - sewer.Manhole1.Bodenstaerke - Get().optDickeAuflagerSchacht;
            double kEForManhole2 = sewer.Manhole2.Schachtmitte.Z - sewer.Manhole2.Bodenstaerke - Get().optDickeAuflagerSchacht;
            // For a non-fiktiv manhole with a pit, a flat segment runs from the section start to
            // just before the pit start. The 0.001 step keeps its X apart from the first
            // basePolyLine point.
            if (Get().HasManholePit(sewer.Manhole1.BasisDurchmesser))
            {
                if (sewer.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    baseLine.PL.Add(new GeoPoint(stationOffset, kEForManhole1));
                    baseLine.PL.Add(new GeoPoint(startBv1 - 0.001, kEForManhole1));
                }
            }
            double actX = 0.0;
            // basePolyLine X values are relative to the pipe, so the station offset is added. Y is
            // copied unchanged.
            for (int i = 0; i < sewer.basePolyLine.PL.Count; i++)
            {
                actX = stationOffset + sewer.basePolyLine.PL[i].X;
                baseLine.PL.Add(new GeoPoint(actX, sewer.basePolyLine.PL[i].Y));
            }
            // The same flat segment is added after the pit end, up to the full Haltungslaenge, for
            // Manhole2.
            if (Get().HasManholePit(sewer.Manhole2.BasisDurchmesser))
            {
                if (sewer.Manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    baseLine.PL.Add(new GeoPoint(endBv2 + 0.001, kEForManhole2));
                    baseLine.PL.Add(new GeoPoint(sewer.Haltungslaenge + stationOffset, kEForManhole2));
                }
            }

            GeoObjectPolyline poly = new GeoObjectPolyline();

            // Only the drawn copy is transformed. baseLine keeps real heights for the soil
            // replacement step.
            foreach (GeoPoint iP in baseLine.PL)
                poly.PL.Add(new GeoPoint(iP.X, getZtransformed(iP.Y, hFactor, deepestLevel)));

            locGL.AddPolyline2D(poly, width);
        }

        /// <summary>
        /// Stretches heights about deepestLevel, which stays fixed. Example: realZ 105,
        /// deepestLevel 100, factor 10 gives 5 * 10 + 100 = 150.
        /// </summary>
        public double getZtransformed(double realZ, double factor, double deepestLevel)
        {
            return (realZ - deepestLevel) * factor + deepestLevel;
        }
   
        /// <summary>
        /// Draws two magenta lines for a pipe: one at the invert and one at invert plus Hoehe/1000.
        /// Each end is stretched about its own manhole's Schachtmitte.Z, not the deepest level,
        /// then shifted by zOffsetStart or EndOffsetZ.
        /// </summary>
        public void drawTempPipeProfile(localDisplayList TGL, GarvotorHaltungProfile tempPipe, double stat, double zOffsetStart, double factor)
        {
            double man1Top = tempPipe.Sewer.Manhole1.SignificantGroundLevelOld;
            double man1Bottom = tempPipe.Sewer.Manhole1.Schachtmitte.Z;
            double man1Innerhighest = tempPipe.Sewer.Manhole1.Schachtmitte.Z;

            double man2Top = tempPipe.Sewer.Manhole2.SignificantGroundLevelOld;
            double man2Bottom = tempPipe.Sewer.Manhole2.Schachtmitte.Z;
            double man2Innerhighest = tempPipe.Sewer.Manhole2.Schachtmitte.Z;
            double endhOS = tempPipe.EndOffsetZ;
            double hd = (double)tempPipe.Sewer.Hoehe / 1000.0;

            double pipeStartON = stat + tempPipe.Sewer.RohrAnfangStation;
            double pipeEndeON = stat + tempPipe.Sewer.RohrEndeStation;
            double orgX;
            double endX;

            Pen pRohH = Pens.Magenta;
            Brush br = Brushes.Black;

            TGL.AddBorderFillModes(true, false);
            TGL.AddPenBrush(pRohH, br);
            // orgX and endX hold manhole centre Z values, which serve as the vertical reference
            // for each end. Example: Haltungsanfang.Z 100.2, orgX 100.0, factor 10 and offset 0
            // give 102.0.
            orgX = tempPipe.Sewer.Manhole1.Schachtmitte.Z;
            endX = tempPipe.Sewer.Manhole2.Schachtmitte.Z;
            TGL.AddLine2D(pipeStartON,
                                    ((tempPipe.Sewer.Haltungsanfang.Z - orgX) * factor) + orgX + zOffsetStart,
                                    pipeEndeON,
                                    ((tempPipe.Sewer.Haltungsende.Z - endX) * factor) + endX + tempPipe.EndOffsetZ,
                                    0.15);
           
            TGL.AddLine2D(pipeStartON,
                          (((tempPipe.Sewer.Haltungsanfang.Z + hd - orgX) * factor) + orgX + zOffsetStart),
                          pipeEndeON,
                          (((tempPipe.Sewer.Haltungsende.Z + hd - endX) * factor) + endX + tempPipe.EndOffsetZ),
                          0.15);
        }

        /// <summary>
        /// setDrawVal must come before drawObject, because it passes the station, reference level,
        /// factor and pens the object uses when drawing.
        /// </summary>
        public void drawPipeWithProfile(localDisplayList GL, GarvotorHaltungProfile tempPipe, double stat, double manholeLength, double deepestLevel, double factor,
            Pen penSoilHZ, Pen penPipe, Pen penCover, Brush brush)
        {
            tempPipe.setDrawVal(stat, manholeLength, deepestLevel, factor, penSoilHZ, penPipe, penCover, brush);
            tempPipe.drawObject(GL);
        }

        /// <summary>
        /// Convenience overload: text offset 0 and a throwaway last-station value, so label overlap
        /// is checked only against station 0.
        /// </summary>
        public void drawVertikalMessureLine(localDisplayList GL, double xa, double ya, double ye, bool isLeft, bool isStation, double minBaseHigth, double factor, bool isTextoutSide, double texSizeStatExt = -1)
        {
            double dummy = 0;
            drawVertikalMessureLine(GL, xa, ya, ye, isLeft, isStation, minBaseHigth, factor, isTextoutSide, 0, ref dummy, texSizeStatExt);
        }

        public void drawVertikalMessureLine(localDisplayList GL, double xa, double ya, double ye, bool isLeft, bool isStation, double minBaseHigth, double factor, bool isTextoutSide, double textOffset, ref double lastMessureStat, double texSizeStatExt = -1)
        {
            // The measured value is taken from the raw ya and ye. Only ye is then transformed, and
            // ya is drawn as given.
            double messure = Math.Abs(ye - ya);
            double textSize = 0.3;
            if (texSizeStatExt > 0)
            {
                textSize = texSizeStatExt;
            }
            Brush br = Brushes.Black;
            Pen pen = new Pen(Color.Black);
            GL.AddPenBrush(pen, br);
            ye = (ye - minBaseHigth) * factor + minBaseHigth;
            double pS = 0.05; // Länge des Pfeils

            // The vertical line gets a short horizontal tick and a diagonal slash of half-length
            // pS at each end.
            GL.AddLine2D(xa, ya, xa, ye, 0.01);
            GL.AddLine2D(xa - 0.1, ya, xa + 0.1, ya, 0.01);
            GL.AddLine2D(xa - pS, ya - pS, xa + pS, ya + pS, 0.01);
            GL.AddLine2D(xa - 0.1, ye, xa + 0.1, ye, 0.01);
            GL.AddLine2D(xa - pS, ye - pS, xa + pS, ye + pS, 0.01);

            int text_position_value;
            bool textLeft;
            double posH = xa + 0.1;
            string content;
            // Height branch: the value is shown with three decimals, to the right of the line, or
            // to its left when isLeft.
            if (!isStation) //hühe         
            {
                text_position_value = 2;
                textLeft = true;
                content = garvotorFormat.format(messure, 3);
                SizeF actSize = GL.MeasureText(textSize, content);
                if (isLeft)
                {
                    textLeft = false;
                    posH = xa - (actSize.Width + 0.1);
                }
                // Text runs along the line when the line is longer than the text is wide.
                // Otherwise the size shrinks by 2/3 per step (0.3, 0.2, 0.133…) until the text
                // height no longer exceeds the measure, and the text is placed horizontally at
                // mid-height.
                if (messure > actSize.Width)
                {
                    GL.AddTextOnLine2D(content, xa, ya, xa, ye, textSize, text_position_value, textLeft);
                }
                else
                {
                    double actFac = textSize;
                    while (messure < actSize.Height)
                    {
                        actFac *= 2.0 / 3.0;
                        actSize = GL.MeasureText(actFac, content);
                    }
                    GL.AddText2D(content, posH, (ya + ye + actFac) / 2.0, actFac, 0.0);
                }
            }
            else
            {
                // Station branch: the label shows xa and the measure. An outside label is written
                // along a vertical line from ye + 20 down to ye + 0.3.
                double textStation = Get().ModuleOptions.TextSizeStation;
                text_position_value = 5;
                if (!isTextoutSide)
                {
                    GL.AddTextOnLine2D("RM: " + xa.ToString() + " " + messure.ToString(), xa, ya, xa, ye, textSize, text_position_value, false);
                }
                else
                {
                    text_position_value = 3;
                    double posX = xa - 0.15 + textOffset;
                    // Avoids overlapping labels. When the new label would start less than 0.5
                    // after the previous station, it moves right of the line. Example: previous
                    // 10.0, xa 10.3, offset 0 gives posX 10.15, which is too close, so posX
                    // becomes 10.3 + 1.1 × TextSizeStation.
                    if (xa > 0)
                    {
                        if (posX - lastMessureStat < 0.5)
                        {
                            posX = xa + 1.1 * textStation;
                        }
                    }
                    GL.AddTextOnLine2D("RM: " + String.Format("{0}", xa) + " " + String.Format("{0}", messure), posX, ye + 20, posX, ye + 0.3, textStation, text_position_value, false);
                    // Stored through ref so the next call on the same variable can check for
                    // overlap.
                    lastMessureStat = xa;
                }
            }
        }

        public void drawHorizontalMessureLine(localDisplayList GL, double xa, double ya, double xe, double messure, double textSize, string comment)
        {
            drawMessureLine(GL, xa, ya, xe, ya, messure, textSize, comment);
        }

        /// <summary>
        /// Draws a dimension line with a vertical tick (±0.1) and a diagonal slash at each end,
        /// labelled with the optional comment and the measure.
        /// </summary>
        public void drawMessureLine(localDisplayList GL, double xa, double ya, double xe, double ye, double messure, double textSize, string comment)
        {
            double rotation = 0.0;

            double pS = 0.05; // Länge des Pfeils

            GL.AddLine2D(xa, ya, xe, ye, 0.01);

            GL.AddLine2D(xa, ya - 0.1, xa, ya + 0.1, 0.01);
            GL.AddLine2D(xa - pS, ya - pS, xa + pS, ya + pS, 0.01);

            GL.AddLine2D(xe, ye - 0.1, xe, ye + 0.1, 0.01);
            GL.AddLine2D(xe - pS, ye - pS, xe + pS, ye + pS, 0.01);
            if (comment != "")
            {
                comment = comment + " ";
            }
            // The comment length includes the added space. Measures strictly between 1.5 and 3.5
            // with a longer comment get half-size text.
            if (messure > 1.5 && messure < 3.5 && comment.Length > 5)
            {
                textSize = textSize / 2.0;
            }
            // Rotation is computed only for lines rising or falling more than 0.01. It comes from
            // radians and is converted to degrees, and near-horizontal lines keep 0.
            if (Math.Abs(ye - ya) > 0.01)
            {
                rotation = geo.CoordDirection(xa, ya, xe, ye) * 180.0 / Math.PI;
            }
            string mLength = comment + String.Format("{0}", messure);
            SizeF measureSize = GL.MeasureText(textSize, mLength);

            // If the label fits within the measure it follows the line. Otherwise it is placed
            // unrotated 0.2 right of the midpoint at ya.
            if (messure > measureSize.Width)
            {
                GL.AddTextOnLine2D(mLength, xa, ya, xe, ye, textSize, rotation, 2, false);
            }
            else
            {
                GL.AddText2D(mLength, ((xa + xe) / 2.0) + 0.2, ya, textSize);
            }
        }

        /// <summary>
        /// Overload that draws the symbolic dimension line in black.
        /// </summary>
        public void drawSymbolicMeassureLine(localDisplayList GL, double xa, double ya, double xe, double ye,double realLength, double textSize = 0.15)
        {
            drawSymbolicMeassureLine(GL, xa, ya, xe, ye, realLength, Color.Black, textSize);
        }
    }
}
