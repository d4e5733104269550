/*
 * Draws a schematic longitudinal profile of the section between manhole1 and manhole2 into a
 * localDisplayList, either as the old state (cut) or the new state (fill). Real stations are
 * squeezed onto a fixed drawing width of 12 units. calcPitLengths derives the real and drawn pit
 * lengths, getCompressedGlobalStation and getRealStation convert between real and drawn stations,
 * and getVirtPipeBottomAtStat and getVirtSoilAtStat interpolate the drawn pipe bottom and ground
 * between the start and end base heights. Real thicknesses are scaled onto the drawn depth by
 * their share of the real depth, so proportions are kept but not true scale. drawSymbolicProfile
 * runs the sequence: pit outline, soil exchange, ground line, planum, depth stations, then
 * vertical and horizontal measure lines. Only a cut call clears the list, so a fill call adds to
 * whatever it already holds.
 */
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraTreeList.Data;
using GeometrieManager;
using zendaZa.Interactive;
using WeldeLin.TrenchStations;
using solvino;
using solvino.CalleVia;
using solsaBex;
using lorlaZa;
using System;
using System.Linq;
using gardeZo;
using veltaNia;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using fennoNor;
using static WeldeLin.GarvotorHaltung;
using System.Drawing.Drawing2D;
using DevExpress.XtraLayout.HitInfo;

namespace WeldeLin
{
	public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, ICalleViaImportUpdatable, IGuidingLines
	{
		/// <summary>
		/// Draws one profile at vertical shift offsetZ and reports in additionalOffsetZ how far
		/// below the start base the drawing reaches, either through the drain step or the soil
		/// exchange low point. Helpers called later depend on the pit lengths computed early, so
		/// the order of steps matters.
		/// </summary>
		public void drawSymbolicProfile(localDisplayList GL, ref double textSizeMessureLine, ref double minBaseHigth, double offsetZ, bool isFill, out double additionalOffsetZ, double lineWidth = 0.01)
		{
			// Base heights at start and end, passed on as s1 and s2. The drawn pipe bottom
			// therefore rises 0.1 from left to right before offsetZ is added.
			double offsetTop = 98.5;
			double offsetBottom = 98.6;
			double textsize = 2.5;
			double drainOffset = 0.3;
			double auflagerOffset = 0.12;
			double pitWidth = 0.15;
			// Fixed drawing width: every real station is mapped into 0..12, so sections of any
			// real length get the same width. GetPlanumStations uses the same 12.0 as a literal,
			// so both must change together.
			double length = 12.0;
			double drainWidthOffset = 0.5;
			double manholeWidth = 0.125;
			double heightOffsetDrain1 = 0.0;
			double heightOffsetDrain2 = 0.0;
			// drainWidthOffset2 and stationDrain2_Start bound the drawn pipe. By default it runs
			// from 0.5 to 11.5, and the manhole type checks below widen it to 0 or 12 for manholes
			// that are not round.
			double drainWidthOffset2 = drainWidthOffset;
			double stationDrain2_Start = length - drainWidthOffset;
			double stationStart = 0.0;
			double StatEndPitFikt = 0.0;
			double pitLengthVirt = 0.0;
			double pitLengthReal = 0.0;
			double additionalOffsetStat = 0.0;
			double additionalOffsetEnd = 0.0;
			string title9 = "";
			additionalOffsetZ = 0.0;
			// Only the cut profile clears the list, so a following fill call draws beside it at
			// another offsetZ.
			if (!isFill)
			{
				GL.Clear();
				title9 = "Symbolisches altes Profil";
				// A nonzero old ground level at either manhole adds the ground-step note to the
				// title.
				if (manhole1.GroundLevelOld != 0.0 || manhole2.GroundLevelOld != 0.0)
				{
					title9 += " (inkl. Geländesprung)";
				}
			}
			else
			{
				title9 = "Symbolisches neues Profil";
			}
			GL.AddTransparencyActiveOff();
			GL.AddColorDef(Color.Black, Color.Black);
			// The title sits 0.3 above the ground line, which is drawn textsize above the start
			// base.
			GL.AddTextOnLine2D(title9, 0.0, offsetTop + textsize + 0.3 + offsetZ, length, offsetTop + textsize + 0.3 + offsetZ, 0.3, 2, true);
			// Must run before any station compression, because StatEndPitFikt, pitLengthVirt and
			// pitLengthReal feed getCompressedGlobalStation. For example, StartStatPit 1.5,
			// EndStatPit 38.5 and haltungslaenge 40 give StatEndPitFikt 10.5, pitLengthVirt 9.0
			// and pitLengthReal 37.0.
			calcPitLengths(stationStart, length, ref StatEndPitFikt, ref pitLengthVirt, ref pitLengthReal);
			if (manhole1.ManholeType != GarvotorSchacht.schachtTypeList.rund)
			{
				drainWidthOffset2 = 0.0;
			}
			if (manhole2.ManholeType != GarvotorSchacht.schachtTypeList.rund)
			{
				stationDrain2_Start = length;
			}
			// Drain step height comes from the real Z difference between the pipe end and the
			// manhole centre. It is clamped for display, so 0.1 becomes 0.3 and 2.0 becomes 1.0.
			heightOffsetDrain1 = getCorrectDrainOffset(haltungsanfang.Z - manhole1.Schachtmitte.Z);
			heightOffsetDrain2 = getCorrectDrainOffset(haltungsende.Z - manhole2.Schachtmitte.Z);
			// At this call, drawSymbolicPit receives auflagerOffset (0.12) as its
			// thicknessUnderPipe and drainOffset (0.3) as its auflagerOffset.
			GeoLine pitLine = drawSymbolicPit(GL, offsetTop, offsetBottom, length, offsetZ, auflagerOffset, drainOffset, isFill, drainWidthOffset, heightOffsetDrain1, heightOffsetDrain2, lineWidth);
			// The soil exchange bounds default to the pit line level. A real, non-fictive manhole
			// with a pit lowers the bound on its side to the drain step.
			double topOffset9 = offsetTop + offsetZ - auflagerOffset;
			double bottomOffset = offsetBottom + offsetZ - auflagerOffset;
			if (manhole1.HasManholePit())
			{
				if (manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
				{
					topOffset9 = offsetTop + offsetZ - drainOffset - heightOffsetDrain1;
				}
			}
			if (manhole2.HasManholePit())
			{
				if (manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
				{
					bottomOffset = offsetBottom + offsetZ - drainOffset - heightOffsetDrain2;
				}
			}
			DrawingSymbolicSoilExchangeTool drawingSymbolicSoilExchangeTool = new DrawingSymbolicSoilExchangeTool(this);
			drawingSymbolicSoilExchangeTool.SetValues(pitLine, length, pitLengthReal, pitLengthVirt, StatEndPitFikt, topOffset9, bottomOffset, lineWidth);
			// The result decides further down whether the tool's lowestPoint moves the horizontal
			// measure line and additionalOffsetZ.
			bool whatHappened = drawingSymbolicSoilExchangeTool.Perform(GL);
			if (isFill)
			{
				// The ground line is inset by 0.125 at a round start manhole and by 0.5 at a round
				// end manhole.
				if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
				{
					additionalOffsetStat = manholeWidth;
				}
				if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund)
				{
					additionalOffsetEnd = drainWidthOffset;
				}
				// Draws the pipe between the drain bounds, then a parallel line HoeheM + 0.3 above
				// each base height.
				drawSymbolicPipe(GL, drainWidthOffset2, offsetTop + offsetZ, stationDrain2_Start, offsetBottom + offsetZ, HoeheM, lineWidth);
				GL.AddLine2D(drainWidthOffset2, offsetTop + offsetZ + HoeheM + 0.3, stationDrain2_Start, offsetBottom + offsetZ + HoeheM + 0.3, lineWidth);
				drawSymbolicStandardManhole(GL, 0.0, offsetTop + offsetZ, textsize, true, pitWidth, drainWidthOffset, manholeWidth, heightOffsetDrain1, lineWidth);
				drawSymbolicStandardManhole(GL, length, offsetBottom + offsetZ, textsize, false, pitWidth, drainWidthOffset, manholeWidth, heightOffsetDrain2, lineWidth);
				// The colour set here, orange for fill or green for cut, applies to the ground
				// line and planum drawn next.
				GL.AddColorDef(Color.Orange);
			}
			else
			{
				GL.AddColorDef(Color.Green);
			}
			// textsize (2.5) is used as the drawn ground depth. With offsetZ 0 and no insets the
			// ground runs from (0, 101.0) to (12, 101.1).
			GeoObjectPolyline soilLine = drawSymbolicSoil(GL, textsize, offsetTop, offsetBottom, length, offsetZ, additionalOffsetStat, additionalOffsetEnd, lineWidth);
			GeoObjectPolyline PlLinePlanum = new GeoObjectPolyline();
			// Fill uses the new pavement and cut uses the old one. Without pavement sections the
			// planum is a copy of the ground line, so no pavement measure lines appear, because
			// their height difference is zero.
			List<garvotor_interface_oberbauten3D_sewerPavement> tempOBList = (isFill ? EinbauOberbau : AushubOberbau);
			if (tempOBList.Count > 0)
			{
				addPlanum(tempOBList, PlLinePlanum, offsetTop, offsetBottom, length, pitLengthReal, pitLengthVirt, StatEndPitFikt, textsize, offsetZ);
			}
			else
			{
				PlLinePlanum = soilLine.CreateCopy();
			}
			GL.AddBorderFillModes(border: true, fill: false);
			GL.AddPolyline2D(PlLinePlanum, lineWidth);
			// GetAndDrawSymbolicSoilLayer is an iterator, so its drawing only happens while ToList
			// enumerates it here, before the colour is reset to black.
			List<GarvotorDepthStation> lsStations = (isFill ? GetPlanumStations(PlLinePlanum, offsetTop, offsetBottom, StatEndPitFikt, offsetZ, auflagerOffset).ToList() : GetAndDrawSymbolicSoilLayer(GL, PlLinePlanum, offsetTop, offsetBottom, length, pitLengthReal, pitLengthVirt, StatEndPitFikt, textsize, offsetZ, auflagerOffset, lineWidth).ToList());
			lsStations.Sort();
			GL.AddColorDef(Color.Black);
			double stationEnd_drainGlobal;
			double stationStart_drainGlobal = 0.0;
			double stationForTopMeassureLine = -999.0;
			double virtx;
			double virtDepthToTopOffset;
			double virtDepth;
			// virtx becomes the bottom of the left vertical measure line and virtDepth its label
			// value.
			if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
			{
				virtx = offsetTop - auflagerOffset + offsetZ;
				if (isFill)
				{
					// A fictive start takes the depth from the first trench station. First throws
					// on an empty trenchStationList.
					virtDepth = trenchStationList.First().GeomBehind.TotalDepthFill;
				}
				else
				{
					virtDepth = trenchStationList.First().GeomBehind.TotalDepthCut;
				}
			}
			else
			{
				virtx = offsetTop - heightOffsetDrain1 - drainOffset + offsetZ;
				virtDepth = manhole1.GetRelevantDepth(isFill);
				if (!manhole1.HasManholePit())
				{
					if (isFill)
					{
						// Without a pit in fill mode, the line bottom rises by 0.3 - 0.15 = 0.15
						// and the bedding thickness, rounded to three decimals, is taken off the
						// label.
						virtx = virtx + drainOffset - pitWidth;
						virtDepth -= System.Math.Round(WeldeLin.Get().optDickeAuflagerSchacht, 3);
					}
					else
					{
						virtx = offsetTop - auflagerOffset + offsetZ;
						virtDepth = trenchStationList.First().GetSignificantDepthCut();
					}
				}
			}
			virtDepthToTopOffset = offsetTop + textsize + offsetZ;
			// The left depth line is drawn at x = -1, outside the drawing width, and only when the
			// manhole diameter qualifies for a pit.
			if (WeldeLin.Get().HasManholePit(manhole1.BasisDurchmesser))
			{
				WeldeLin.Get().drawSymbolicMeassureLine(GL, 0.0 - 1.0, virtx, 0.0 - 1.0, virtDepthToTopOffset, virtDepth);
			}
			double virtBottomOffsetz;
			// Mirrors the start side for the end manhole, using the last trench station's
			// GeomBefore and drawing at x = length + 1 = 13.
			if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
			{
				virtx = offsetBottom - auflagerOffset + offsetZ;
				if (isFill)
				{
					virtBottomOffsetz = trenchStationList.Last().GeomBefore.TotalDepthFill;
				}
				else
				{
					virtBottomOffsetz = trenchStationList.Last().GeomBefore.TotalDepthCut;
				}
			}
			else
			{
				virtx = offsetBottom - heightOffsetDrain2 - drainOffset + offsetZ;
				virtBottomOffsetz = manhole2.GetRelevantDepth(isFill);
				if (!manhole2.HasManholePit())
				{
					if (isFill)
					{
						virtx = virtx + drainOffset - pitWidth;
						virtBottomOffsetz -= System.Math.Round(WeldeLin.Get().optDickeAuflagerSchacht, 3);
					}
					else
					{
						virtx = offsetBottom - auflagerOffset + offsetZ;
						virtBottomOffsetz = trenchStationList.Last().GeomBefore.DepthCut;
					}
				}
			}
			virtDepthToTopOffset = offsetBottom + textsize + offsetZ;
			if (WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser))
			{
				WeldeLin.Get().drawSymbolicMeassureLine(GL, length + 1.0, virtx, length + 1.0, virtDepthToTopOffset, virtBottomOffsetz);
			}
			double heightHorizontalMeassureLine = 0.0;
			double SowRefHorMeasureLine = 0.0;
			double heightDrain1 = heightOffsetDrain1;
			double heightDrain2 = heightOffsetDrain2;
			// In cut mode a side without a pit contributes no drain step to the depth below the
			// base.
			if ((!manhole1.HasManholePit() && !isFill) || (!manhole2.HasManholePit() && !isFill))
			{
				if (!manhole1.HasManholePit() && !isFill)
				{
					heightDrain1 = 0.0;
				}
				if (!manhole2.HasManholePit() && !isFill)
				{
					heightDrain2 = 0.0;
				}
			}
			// With drain steps 0.3 and 0.5, additionalOffsetZ is 0.5 and the horizontal measure
			// line runs at offsetTop + offsetZ - 1.3.
			double OverTopOfDrain = System.Math.Max(heightDrain1, heightDrain2);
			additionalOffsetZ = System.Math.Abs(offsetTop + offsetZ - (offsetTop + offsetZ - OverTopOfDrain));
			SowRefHorMeasureLine = offsetTop + offsetZ - OverTopOfDrain - 0.8;
			// When the soil exchange drew something, its lowest point takes over if it lies lower
			// than the drain step.
			if (whatHappened)
			{
				additionalOffsetZ = System.Math.Abs(offsetTop + offsetZ - drawingSymbolicSoilExchangeTool.lowestPoint);
				SowRefHorMeasureLine = System.Math.Min(offsetTop + offsetZ - OverTopOfDrain, drawingSymbolicSoilExchangeTool.lowestPoint) - 0.8;
			}
			List<GarvotorDepthStation> lsAddedStations = new List<GarvotorDepthStation>();
			// The synthetic start-drain station lies midway between the pipe start and the pit
			// start. For example, StartStatPit 1.5 and drainWidthOffset2 0.5 give station 1.0.
			double offsetStat = (StartStatPit - drainWidthOffset2) / 2.0;
			GarvotorDepthStation stat_drainBegin = new GarvotorDepthStation();
			stat_drainBegin.Station = StartStatPit - offsetStat;
			stat_drainBegin.SortStation = stat_drainBegin.Station;
			stat_drainBegin.PavementThicknessNew = GetPavementThickness(EinbauOberbau, stat_drainBegin.Station, true);
			stat_drainBegin.PavementThicknessOld = GetPavementThickness(AushubOberbau, stat_drainBegin.Station, true);
			// virtDepth here is the left line's label value. Depth and DepthCut subtract the new
			// and the old pavement thickness from it.
			stat_drainBegin.Depth = virtDepth - stat_drainBegin.PavementThicknessNew;
			stat_drainBegin.DepthCut = virtDepth - stat_drainBegin.PavementThicknessOld;
			// Midway between EndStatPit and the real end minus the drain inset. For example, 40 -
			// 38.5 - 0.5 = 1.0 halved is 0.5, giving station 39.0.
			offsetStat = (haltungslaenge - EndStatPit - (length - stationDrain2_Start)) / 2.0;
			GarvotorDepthStation stat_drainEnd = new GarvotorDepthStation();
			stat_drainEnd.Station = EndStatPit + offsetStat;
			stat_drainEnd.SortStation = stat_drainEnd.Station;
			stat_drainEnd.PavementThicknessNew = GetPavementThickness(EinbauOberbau, stat_drainEnd.Station, false);
			stat_drainEnd.PavementThicknessOld = GetPavementThickness(AushubOberbau, stat_drainEnd.Station, false);
			stat_drainEnd.Depth = virtBottomOffsetz - stat_drainEnd.PavementThicknessNew;
			stat_drainEnd.DepthCut = virtBottomOffsetz - stat_drainEnd.PavementThicknessOld;
			// Drain stations only exist on sides that have a manhole pit.
			if (manhole1.HasManholePit())
			{
				lsAddedStations.Add(stat_drainBegin);
			}
			if (manhole2.HasManholePit())
			{
				lsAddedStations.Add(stat_drainEnd);
			}
			// A synthetic station within 0.001 of a collected one is dropped, so the same station
			// is not measured twice.
			List<GarvotorDepthStation> drawnStations = new List<GarvotorDepthStation>();
			foreach (GarvotorDepthStation q in lsAddedStations)
			{
				foreach (GarvotorDepthStation p in lsStations)
				{
					if (System.Math.Abs(q.Station - p.Station) < 0.001)
					{
						drawnStations.Add(q);
						break;
					}
				}
			}
			foreach (GarvotorDepthStation q2 in drawnStations)
			{
				lsAddedStations.Remove(q2);
			}
			lsAddedStations.AddRange(lsStations);
			// Sorting the merged list is needed, because the horizontal chain below adds up
			// distances between consecutive stations.
			lsAddedStations.Sort();
			double y = 0.0;
			double offsetZElev = 0.0;
			bool isInDrain = false;
			double depth = 0.0;
			foreach (GarvotorDepthStation station in lsAddedStations)
			{
				isInDrain = false;
				// Compresses the real station into drawing units. The horizontal chain uses this
				// unshifted value.
				stationStart_drainGlobal = getCompressedGlobalStation(0.0, station.Station, length, pitLengthReal, pitLengthVirt, StatEndPitFikt);
				// Keeps vertical lines at least 0.2 apart. If the previous line was at 5.0 and
				// this station maps to 5.1, it is drawn at 5.2. The start value of -999 means the
				// first station is never shifted.
				if (System.Math.Abs(stationStart_drainGlobal - stationForTopMeassureLine) < 0.2)
				{
					stationEnd_drainGlobal = stationForTopMeassureLine + 0.2;
				}
				else
				{
					stationEnd_drainGlobal = stationStart_drainGlobal;
				}
				virtx = GetSymbolicPlanumElev(soilLine, stationEnd_drainGlobal);
				virtDepthToTopOffset = GetSymbolicPlanumElev(PlLinePlanum, stationEnd_drainGlobal);
				if (isFill)
				{
					depth = station.PavementThicknessNew;
				}
				else
				{
					depth = station.PavementThicknessOld;
				}
				// The pavement line is drawn only inside the 0.2 margins, where ground and planum
				// differ and the thickness is positive.
				if (stationEnd_drainGlobal > 0.2 && stationEnd_drainGlobal < length - 0.2 && System.Math.Abs(virtx - virtDepthToTopOffset) > 0.001 && depth > 0.0)
				{
					WeldeLin.Get().drawSymbolicMeassureLine(GL, stationEnd_drainGlobal, virtDepthToTopOffset, stationEnd_drainGlobal, virtx, depth);
				}
				// The measure base is normally the bedding level below the pipe. Inside a drain it
				// is the drain step plus drainOffset below the pipe bottom.
				offsetZElev = auflagerOffset;
				if (manhole1.HasManholePit() && station.Station < StartStatPit)
				{
					offsetZElev = heightOffsetDrain1 + drainOffset;
					isInDrain = true;
				}
				else if (manhole2.HasManholePit() && station.Station > EndStatPit)
				{
					offsetZElev = heightOffsetDrain2 + drainOffset;
					isInDrain = true;
				}
				virtx = getVirtPipeBottomAtStat(stationEnd_drainGlobal, offsetTop, offsetBottom, length, StatEndPitFikt) - offsetZElev + offsetZ;
				virtDepthToTopOffset = GetSymbolicPlanumElev(PlLinePlanum, stationEnd_drainGlobal);
				if (isFill)
				{
					depth = station.Depth;
				}
				else
				{
					depth = station.DepthCut;
				}
				if (stationEnd_drainGlobal > 0.2 && stationEnd_drainGlobal < length - 0.2)
				{
					// Stations not marked _IsVisible still update stationForTopMeassureLine, so
					// they keep pushing neighbours apart.
					if (station._IsVisible)
					{
						WeldeLin.Get().drawSymbolicMeassureLine(GL, stationEnd_drainGlobal, virtx, stationEnd_drainGlobal, virtDepthToTopOffset, depth);
					}
					stationForTopMeassureLine = stationEnd_drainGlobal;
				}
				else
				{
					// Stations in the end margins reset the spacing reference to 0.2, so a
					// following station near 0.3 is shifted to 0.4.
					stationForTopMeassureLine = 0.2;
				}
				// Horizontal measures chain from one flagged non-drain station to the next. The
				// label is the real station difference, not the drawn distance.
				if (!isInDrain && station.ShowHorizontalMeasureLine)
				{
					if (System.Math.Abs(stationStart_drainGlobal - y) > 0.01)
					{
						WeldeLin.Get().drawSymbolicMeassureLine(GL, y, SowRefHorMeasureLine, stationStart_drainGlobal, SowRefHorMeasureLine, station.Station - heightHorizontalMeassureLine);
					}
					y = stationStart_drainGlobal;
					heightHorizontalMeassureLine = station.Station;
				}
			}
			// Closes the chain from the last flagged station to the drawing end, labelled with the
			// remaining real length.
			WeldeLin.Get().drawSymbolicMeassureLine(GL, y, SowRefHorMeasureLine, length, SowRefHorMeasureLine, haltungslaenge - heightHorizontalMeassureLine);
		}

		/// <summary>
		/// Maps a real drain step to a drawn one. Values below 0.04, including negative ones,
		/// return 0, values up to 0.3 are raised to 0.3, values above 1.0 are capped at 1.0, and
		/// anything between is kept, so 0.5 stays 0.5.
		/// </summary>
		private double getCorrectDrainOffset(double offset)
		{
			double maxRiseVisual = 0.3;
			double maxDropVisual = 1.0;
			if (offset < 0.04)
			{
				return 0.0;
			}
			if (offset < maxRiseVisual)
			{
				return maxRiseVisual;
			}
			if (offset > maxDropVisual)
			{
				return maxDropVisual;
			}
			return offset;
		}

		/// <summary>
		/// Draws each soil layer as a polyline with a thickness measure line at every vertex, in
		/// the layer colour looked up by typeID. The colour is reset to black at the end.
		/// </summary>
		private void addSoilLayer(localDisplayList GL, double startStationGLOBAL, double fiktHaltungslaenge, double pitLengthReal, double pitLengthVirt, double endPitFikt, double s1, double s2, double virtDepth, double offsetZ, double thicknessUnderPipe)
		{
			GeoObjectPolyline PlLine = null;
			foreach (soilLayer tempLayer in layerList)
			{
				PlLine = new GeoObjectPolyline();
				foreach (layerVertex tempVertex in tempLayer.VertexList)
				{
					double stationStart_drainGlobal = getCompressedGlobalStation(startStationGLOBAL, tempVertex.Station, fiktHaltungslaenge, pitLengthReal, pitLengthVirt, endPitFikt);
					double zBottom = getPitBottomAtStation(tempVertex.Station);
					double d = tempVertex.Elevation - zBottom;
					double zTop = GetTopSoilHeightAtStation(tempVertex.Station) - zBottom;
					// Scales the layer height above the pit bottom by its share of the real depth.
					// If it lies halfway up a 3.0 deep trench, it is drawn 1.25 above s1 when
					// virtDepth is 2.5. A zTop of zero makes the double division give Infinity or
					// NaN.
					double z = s1 + d / zTop * virtDepth + offsetZ;
					double virtDepth2 = getVirtPipeBottomAtStat(stationStart_drainGlobal, s1, s2, fiktHaltungslaenge, endPitFikt) - thicknessUnderPipe;
					WeldeLin.Get().drawSymbolicMeassureLine(GL, stationStart_drainGlobal, virtDepth2 + offsetZ, stationStart_drainGlobal, z, d);
					GeoPoint newPoint = PlLine.AddPoint(stationStart_drainGlobal, z);
				}
				Color lineColor = clsSoilLayers._Instance.GetLineColorAndNameByID(tempLayer.typeID, EntwTypeParent, out var materialName, out var ProduktTypKurzname, out var isDIN4124Layer);
				GL.AddColorDef(lineColor);
				GL.AddPolyline2D(PlLine);
			}
			GL.AddColorDef(Color.Black);
		}

		/// <summary>
		/// Reads the planum height at a drawn station by linear interpolation between polyline
		/// vertices.
		/// </summary>
		private double GetSymbolicPlanumElev(GeoObjectPolyline plPlanum, double stat, VerticalAlignment alignment = VerticalAlignment.None)
		{
			// A null or empty polyline yields 0.0.
			if ((object)plPlanum == null || plPlanum.PL.Count == 0)
			{
				return 0.0;
			}
			double tol = ((alignment == VerticalAlignment.None) ? 0.001 : double.MinValue);
			double elevation = 0.0;
			// Stations before the first or after the last vertex take that end vertex's height.
			if (stat <= plPlanum.PL[0].X)
			{
				elevation = plPlanum.PL[0].Y;
			}
			else if (stat >= plPlanum.PL.Last().X)
			{
				elevation = plPlanum.PL.Last().Y;
			}
			else
			{
				for (int i = 0; i < plPlanum.PL.Count - 1; i++)
				{
					if (System.Math.Abs(stat - plPlanum.PL[i].X) < tol)
					{
						elevation = plPlanum.PL[i].Y;
						if (alignment == VerticalAlignment.None || !(System.Math.Abs(stat - plPlanum.PL[i + 1].X) < tol))
						{
							break;
						}
						if (alignment == VerticalAlignment.Top && plPlanum.PL[i + 1].Y > plPlanum.PL[i].Y)
						{
							elevation = plPlanum.PL[i + 1].Y;
							break;
						}
						if (alignment == VerticalAlignment.Bottom && plPlanum.PL[i + 1].Y < plPlanum.PL[i].Y)
						{
							elevation = plPlanum.PL[i + 1].Y;
							break;
						}
						break;
					}
					if (stat > plPlanum.PL[i].X && stat < plPlanum.PL[i + 1].X)
					{
						// Between (2, 100) and (4, 101), station 3 gives 100 + 1/2 * 1 = 100.5.
						elevation = plPlanum.PL[i].Y + (plPlanum.PL[i + 1].Y - plPlanum.PL[i].Y) / (plPlanum.PL[i + 1].X - plPlanum.PL[i].X) * (stat - plPlanum.PL[i].X);
						break;
					}
				}
			}
			return elevation;
		}

		/// <summary>
		/// Appends planum points to plPlanum, one stepped run per pavement section in list order,
		/// going down from the drawn ground by each section's scaled total thickness.
		/// </summary>
		private void addPlanum(List<garvotor_interface_oberbauten3D_sewerPavement> tempList, GeoObjectPolyline plPlanum, double s1, double s2, double sectionLength, double pitLengthReal, double pitLengthVirt, double endPitFikt, double virtDepth, double offsetZ)
		{
			GeoPoint newPoint = default(GeoPoint);
			double startStation = 0.0;
			double virtSoilElevation = 0.0;
			double zTopHVL = 0.0;
			double lastGlobalStat = 0.0;
			double lastElevWithoutOffset = 0.0;
			foreach (garvotor_interface_oberbauten3D_sewerPavement tempOB in tempList)
			{
				newPoint = new GeoPoint();
				startStation = tempOB.GetStartStationValue();
				// Picks the real depth used as the scaling reference: the drain depth before or
				// after the pit, or the pipe depth at the section start.
				if (startStation < StartStatPit)
				{
					zTopHVL = drain1Depth;
				}
				else if (startStation > EndStatPit)
				{
					zTopHVL = drain2Depth;
				}
				else
				{
					zTopHVL = getPipeDepthAtStat(startStation, false);
				}
				newPoint.X = getCompressedGlobalStation(0.0, startStation, sectionLength, pitLengthReal, pitLengthVirt, endPitFikt);
				// If there is a gap since the previous section's end, the planum climbs back to
				// ground level at the old end and stays there up to the new start.
				if (System.Math.Abs(lastGlobalStat - newPoint.X) > 0.001)
				{
					virtSoilElevation = getVirtSoilAtStat(lastGlobalStat, s1, s2, sectionLength, virtDepth, endPitFikt);
					newPoint.Y = getCompressedElevByThickness(virtSoilElevation, 0.0, zTopHVL, virtDepth) + offsetZ;
					plPlanum.PL.Add(new GeoPoint(lastGlobalStat, newPoint.Y));
				}
				virtSoilElevation = getVirtSoilAtStat(newPoint.X, s1, s2, sectionLength, virtDepth, endPitFikt);
				if (System.Math.Abs(lastGlobalStat - newPoint.X) > 0.001)
				{
					newPoint.Y = getCompressedElevByThickness(virtSoilElevation, 0.0, zTopHVL, virtDepth) + offsetZ;
					plPlanum.PL.Add(new GeoPoint(newPoint.X, newPoint.Y));
				}
				// Drops below the ground by the scaled thickness. Thickness 0.6 with real depth
				// 3.0 and drawn depth 2.5 lies 0.5 below the ground.
				newPoint.Y = getCompressedElevByThickness(virtSoilElevation, tempOB.IF_GetDickeGesamt(), zTopHVL, virtDepth) + offsetZ;
				if (System.Math.Abs(lastElevWithoutOffset - newPoint.Y) > 0.001)
				{
					plPlanum.PL.Add(newPoint);
				}
				newPoint = new GeoPoint();
				// The section end keeps the start's depth reference zTopHVL, and its point is
				// always added.
				startStation = tempOB.GetEndStationValue();
				newPoint.X = getCompressedGlobalStation(0.0, startStation, sectionLength, pitLengthReal, pitLengthVirt, endPitFikt);
				virtSoilElevation = getVirtSoilAtStat(newPoint.X, s1, s2, sectionLength, virtDepth, endPitFikt);
				newPoint.Y = getCompressedElevByThickness(virtSoilElevation, tempOB.IF_GetDickeGesamt(), zTopHVL, virtDepth) + offsetZ;
				plPlanum.PL.Add(newPoint);
				lastGlobalStat = newPoint.X;
				lastElevWithoutOffset = newPoint.Y;
			}
			// startStation now holds the last section's end. If that end stops short of the real
			// length, the planum returns to ground level and runs on to the compressed section
			// end.
			if (startStation < haltungslaenge - 0.001)
			{
				virtSoilElevation = getVirtSoilAtStat(lastGlobalStat, s1, s2, sectionLength, virtDepth, endPitFikt);
				lastElevWithoutOffset = getCompressedElevByThickness(virtSoilElevation, 0.0, zTopHVL, virtDepth) + offsetZ;
				plPlanum.PL.Add(new GeoPoint(lastGlobalStat, lastElevWithoutOffset));
				lastGlobalStat = getCompressedGlobalStation(0.0, haltungslaenge, sectionLength, pitLengthReal, pitLengthVirt, endPitFikt);
				virtSoilElevation = getVirtSoilAtStat(lastGlobalStat, s1, s2, sectionLength, virtDepth, endPitFikt);
				lastElevWithoutOffset = getCompressedElevByThickness(virtSoilElevation, 0.0, zTopHVL, virtDepth) + offsetZ;
				plPlanum.PL.Add(new GeoPoint(lastGlobalStat, lastElevWithoutOffset));
			}
		}

		/// <summary>
		/// Iterator that draws soil layers while it is enumerated and yields depth stations for DIN
		/// 4124 layers only. Nothing is drawn until a caller enumerates it.
		/// </summary>
		private IEnumerable<GarvotorDepthStation> GetAndDrawSymbolicSoilLayer(localDisplayList GL, GeoObjectPolyline plPlanum, double s1, double s2, double sectionLength, double pitLengthReal, double pitLengthVirt, double endPitFikt, double virtDepth, double offsetZ, double thicknessUnderPipe, double lineWidth = 0.01)
		{
			foreach (soilLayer layer in layerList)
			{
				GeoObjectPolyline plLine = new GeoObjectPolyline();
				foreach (layerVertex vertex in layer.VertexList)
				{
					double vertexStation = getCompressedGlobalStation(0.0, vertex.Station, sectionLength, pitLengthReal, pitLengthVirt, endPitFikt);
					double bottomElevation = getPitBottomAtStation(vertex.Station);
					double realThickness = vertex.Elevation - bottomElevation;
					double realDepth = GetTopSoilHeightAtStation(vertex.Station) - bottomElevation;
					// Uses the same proportional scaling as addSoilLayer: the real height above
					// the pit bottom over the real depth, times the drawn depth.
					double virtTopElevation = s1 + realThickness / realDepth * virtDepth + offsetZ;
					double virtX92 = getVirtPipeBottomAtStat(vertexStation, s1, s2, sectionLength, endPitFikt) - thicknessUnderPipe;
					WeldeLin.Get().drawSymbolicMeassureLine(GL, vertexStation, virtX92 + offsetZ, vertexStation, virtTopElevation, realThickness);
					GeoPoint p = plLine.AddPoint(vertexStation, virtTopElevation);
				}
				Color lineColor = clsSoilLayers._Instance.GetLineColorAndNameByID(layer.typeID, EntwTypeParent, out var materialName, out var ProduktTypKurzname, out var isDIN4124Layer);
				// Other layers are drawn as a plain coloured line and yield no stations.
				if (!isDIN4124Layer)
				{
					GL.AddColorDef(lineColor);
					GL.AddPolyline2D(plLine);
					continue;
				}
				List<Element> elements = new List<Element>();
				foreach (GeoPoint item in plLine.PL)
				{
					// Each Element gets the layer point, the planum height minus the layer height
					// at that X, that X, and the DIN flag.
					elements.Add(new Element(item, GetSymbolicPlanumElev(plPlanum, item.X) - item.Y, item.X, isDIN4124Layer));
				}
				// A single point cannot be hatched, so it falls back to a plain line.
				if (elements.Count <= 1)
				{
					GL.AddColorDef(lineColor);
					GL.AddPolyline2D(plLine);
					continue;
				}
				DrawMultipleDithLinesOnGeomline(GL, elements.First().left, elements.Last().right, clsSoilLayers.GetHatchingMeassurement(UnitSystem.Metric), clsSoilLayers.GetHatchingsCount(UnitSystem.Metric), 0.0, -clsSoilLayers.GetHatchingSpacing(UnitSystem.Metric) / 2.0, garvotor_enum.DrawMultipleLineOffsetDirection.ClosedX, lineColor, lineWidth);
				DrawMultipleDithLinesOnGeomline(GL, plLine, 0.0 - clsSoilLayers.GetHatchingSpacing(UnitSystem.Metric) / 2.0, garvotor_enum.DrawMultipleLineOffsetDirection.Y, lineColor, lineWidth);
				GL.AddPolyline2D(plLine, lineWidth);
				// Each element becomes a station whose Depth and DepthCut both come from
				// realDepth, and whose pavement thickness values both come from pi.
				foreach (GarvotorDepthStation depthStation in elements.Select((Element y) => new
				{
					GarvotorDepthStation = new GarvotorDepthStation
					{
						Station = y.stationGlobal,
						Depth = y.realDepth,
						DepthCut = y.realDepth,
						PavementThicknessOld = y.pi,
						PavementThicknessNew = y.pi
					}
				}).Select(x => x.GarvotorDepthStation))
				{
					yield return depthStation;
				}
			}
			// The black reset only runs once the enumeration is complete.
			GL.AddColorDef(Color.Black);
		}

		/// <summary>
		/// Collects fill-mode depth stations from the planum: one at the pit start, those where a
		/// vertical at the pit start crosses the planum, and qualifying planum vertices. Stations
		/// where the planum sits on the bedding are skipped.
		/// </summary>
		private IEnumerable<GarvotorDepthStation> GetPlanumStations(GeoObjectPolyline plPlanum, double s1, double s2, double endPitFikt, double offsetZ, double thicknessUnderPipe)
		{
			GeoPoint planumStart = plPlanum.PL.First();
			GeoPoint planumEnd = plPlanum.PL.Last();
			double vertexStation = StartStatPit;
			double virtPipeBottomAtPitStart = getVirtPipeBottomAtStat(vertexStation, s1, s2, 12.0, endPitFikt) - thicknessUnderPipe + offsetZ;
			if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
			{
				// For a fictive start the station -0.001 lies before StartStatPit, so the bottom
				// read is the start base s1.
				vertexStation = 0.0 - 0.001;
				virtPipeBottomAtPitStart = getVirtPipeBottomAtStat(vertexStation, s1, s2, 12.0, endPitFikt) - thicknessUnderPipe + offsetZ;
			}
			if (manhole1.HasManholePit())
			{
				// A start station is produced only when the bedding point is off the planum by
				// more than 0.001.
				if (PerpendicularDistanceToGeomLine(plPlanum, new GeoPoint(vertexStation, virtPipeBottomAtPitStart)) > 0.001)
				{
					yield return new GarvotorDepthStation
					{
						Station = vertexStation,
						Depth = vertexStation.epsilonEqualsTo(StartStatPit, 0.001) ? drain1Depth : getPipeDepthAtStat(vertexStation)
					};
				}
				// A vertical at StartStatPit from the bedding level up to the planum height found
				// for that level, intersected with the planum.
				GeoLine sectionPitStart = new GeoLine(StartStatPit, s1 - thicknessUnderPipe, StartStatPit, plPlanum.GetProjectionPointByY(s1 - thicknessUnderPipe + offsetZ).Y);
				bool isFiktivStart = manhole1.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv;
				List<IntersectPointsClass> intersection = plPlanum.basisGeom.intersectionPoints(sectionPitStart);
				if (intersection != null && intersection.Count > 0)
				{
					for (int j = 0; j < intersection.Count; j++)
					{
						IntersectPointsClass point = intersection[j];
						// Keeps only intersections away from the bedding level. For a fictive
						// start it also drops those below the bedding.
						if (!((System.Math.Abs(point.p.Y - virtPipeBottomAtPitStart) >= 0.001) && (!isFiktivStart || !(point.p.Y < virtPipeBottomAtPitStart))))
						{
							continue;
						}
						bool drawMeasureLine;
						// When point.s is 0, the test uses the bedding height at the intersection
						// X rather than the intersection point itself.
						if (point.s == 0)
						{
							double realSection = s1 + offsetZ - thicknessUnderPipe;
							drawMeasureLine = ((realSection < planumStart.Y && isFiktivStart) || PerpendicularDistanceToGeomLine(plPlanum, new GeoPoint(point.p.X, realSection)) > 0.001);
						}
						else
						{
							drawMeasureLine = PerpendicularDistanceToGeomLine(plPlanum, point.p) > 0.001;
						}
						if (drawMeasureLine)
						{
							yield return new GarvotorDepthStation
							{
								Station = point.p.X,
								Depth = point.p.X.epsilonEqualsTo(StartStatPit, 0.001) ? drain1Depth : getPipeDepthAtStat(vertexStation),
								PavementThicknessNew = 0.0,
								PavementThicknessOld = 0.0,
								DepthCut = 0.0
							};
						}
					}
				}
			}
			List<double> measureLineComputed = new List<double>();
			for (int i = 0; i < plPlanum.PL.Count; i++)
			{
				GeoPoint vertex = plPlanum.PL[i];
				double virtBedding = vertex.Y - thicknessUnderPipe;
				// Classifies each vertex by its X into start drain, pipe or end drain, and skips
				// vertices outside all three.
				bool isInStartDrain = vertex.X < StartStatPit && vertex.X >= 0.0;
				bool isInEndDrain = vertex.X > EndStatPit && vertex.X <= 12.0;
				bool isInPipe = vertex.X > StartStatPit && vertex.X < EndStatPit;
				if (!isInStartDrain && !isInEndDrain && !isInPipe)
				{
					continue;
				}
				// Outside the end drain, a vertex whose bedding equals the drawn pipe bottom is on
				// the bedding and gets no station.
				if (isInStartDrain || !isInEndDrain)
				{
					virtPipeBottomAtPitStart = getVirtPipeBottomAtStat(vertex.X, s1, s2, 12.0, endPitFikt) - thicknessUnderPipe + offsetZ;
					if (System.Math.Abs(virtBedding - virtPipeBottomAtPitStart) < 0.001)
					{
						continue;
					}
				}
				if (!plPlanum.basisGeom.withinGeoLine(vertex))
				{
					continue;
				}
				bool isBottomOfPlanum = System.Math.Abs(vertex.Y - virtBedding) < 0.001;
				bool isMaxDepth = System.Math.Abs(vertex.X - (haltungslaenge - EndStatPit)) < 0.001;
				// A bottom or max-depth vertex is skipped when the next two vertices lie at the
				// same level.
				if ((isBottomOfPlanum || isMaxDepth) && i < plPlanum.PL.Count - 2)
				{
					GeoPoint nextVertex = plPlanum.PL[i + 1];
					double nextVertexVirtBedding = nextVertex.Y - thicknessUnderPipe;
					GeoPoint nextVertex2 = plPlanum.PL[i + 2];
					double nextVertexVirtBedding2 = nextVertex2.Y - thicknessUnderPipe;
					if (System.Math.Abs(nextVertexVirtBedding2 - nextVertexVirtBedding) < 0.001)
					{
						continue;
					}
				}
				// Inside the drawing, each X gets at most one station.
				if (vertex.X > 0.0 && vertex.X < 12.0 && measureLineComputed.Contains(vertex.X))
				{
					continue;
				}
				double depth = 0.0;
				if (isInStartDrain)
				{
					depth = drain1Depth;
				}
				else if (isInEndDrain)
				{
					depth = drain2Depth;
				}
				else if (isInPipe)
				{
					depth = getPipeDepthAtStat(vertex.X);
				}
				// Stations exactly at the pit start or end get zero pavement thickness.
				bool isMenschenmaaß = System.Math.Abs(vertex.X - StartStatPit) < 0.001 || System.Math.Abs(vertex.X - EndStatPit) < 0.001;
				double pavementThicknessNew = 0.0;
				double pavementThicknessOld = 0.0;
				if (!isMenschenmaaß)
				{
					pavementThicknessNew = GetPavementThickness(EinbauOberbau, vertex.X);
					pavementThicknessOld = GetPavementThickness(AushubOberbau, vertex.X);
				}
				measureLineComputed.Add(vertex.X);
				yield return new GarvotorDepthStation
				{
					Station = vertex.X,
					Depth = depth,
					PavementThicknessNew = pavementThicknessNew,
					PavementThicknessOld = pavementThicknessOld
				};
			}
		}

		/// <summary>
		/// Drawn ground at a compressed station: flat at s1 + depth up to the pit start, flat at s2
		/// + depth from endPit, linear between. With s1 98.5, s2 98.6, width 12, station 6 and
		/// depth 2.5 the result is 101.05.
		/// </summary>
		private double getVirtSoilAtStat(double compressedStation, double s1, double s2, double sectionLengt, double depth, double endPit = 0.0)
		{
			// An endPit at or before the pit start, including the default 0.0, falls back to
			// EndStatPit.
			if (endPit <= StartStatPit)
			{
				endPit = EndStatPit;
			}
			if (compressedStation <= StartStatPit)
			{
				return s1 + depth;
			}
			if (compressedStation >= endPit)
			{
				return s2 + depth;
			}
			return s1 + (s2 - s1) / sectionLengt * compressedStation + depth;
		}

		/// <summary>
		/// Same rule as getVirtSoilAtStat without the depth term, giving the drawn pipe bottom.
		/// </summary>
		private double getVirtPipeBottomAtStat(double compressedStation, double s1, double s2, double sectionLengt, double endPit = 0.0)
		{
			if (endPit <= StartStatPit)
			{
				endPit = EndStatPit;
			}
			if (compressedStation <= StartStatPit)
			{
				return s1;
			}
			if (compressedStation >= endPit)
			{
				return s2;
			}
			return s1 + (s2 - s1) / sectionLengt * compressedStation;
		}

		/// <summary>
		/// Converts a real thickness to drawn units by the ratio virtDepth / realDepth. A realDepth
		/// of zero gives a non-finite result.
		/// </summary>
		private double getCompressedElevByThickness(double virtElevTop, double realThickness, double realDepth, double virtDepth)
		{
			double virtThickness = realThickness * virtDepth / realDepth;
			return virtElevTop - virtThickness;
		}

		/// <summary>
		/// Inverse of getCompressedElevByThickness: scales a drawn thickness back by realDepth /
		/// virtDepth.
		/// </summary>
		private double getRealElevByThickness(double realElevTop, double virtThickness, double realDepth, double virtDepth)
		{
			double realThickness = virtThickness * realDepth / virtDepth;
			return realElevTop - realThickness;
		}

		/// <summary>
		/// Real-to-drawn station mapping. Before the pit it is unchanged, inside the pit it is
		/// scaled by pitLengthVirt / pitLengthReal, and after the pit the real offset is kept from
		/// endPitFikt. With the numbers from calcPitLengths, real 20 maps to 1.5 + 18.5 / 37 * 9 =
		/// 6.0, and real 39 maps to 11.0.
		/// </summary>
		public double getCompressedGlobalStation(double startStationGLOBAL, double realStat, double fiktHaltungslaenge, double pitLengthReal, double pitLengthVirt, double endPitFikt)
		{
			// With a fictive end manhole, the pit end maps to the drawing end.
			if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv && realStat == EndStatPit)
			{
				return fiktHaltungslaenge + startStationGLOBAL;
			}
			double res = 0.0;
			if (realStat > StartStatPit && realStat <= EndStatPit)
			{
				res = StartStatPit + (realStat - StartStatPit) / pitLengthReal * pitLengthVirt;
			}
			else
			{
				if (realStat > EndStatPit)
				{
					return endPitFikt + (realStat - EndStatPit);
				}
				res = realStat;
			}
			return res + startStationGLOBAL;
		}

		/// <summary>
		/// Drawn-to-real inverse of getCompressedGlobalStation. Drawn 6.0 maps back to 1.5 + 4.5 /
		/// 9 * 37 = 20.
		/// </summary>
		public double getRealStation(double startStationGLOBAL, double virtStat, double pitLengthReal, double pitLengthVirt, double endPitFikt)
		{
			if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv && virtStat == endPitFikt)
			{
				return haltungslaenge;
			}
			double res = 0.0;
			if (virtStat > StartStatPit && virtStat <= endPitFikt)
			{
				res = StartStatPit + (virtStat - StartStatPit) / pitLengthVirt * pitLengthReal;
			}
			else
			{
				if (virtStat > endPitFikt)
				{
					return EndStatPit + (virtStat - endPitFikt);
				}
				res = virtStat;
			}
			return res + startStationGLOBAL;
		}

		/// <summary>
		/// The drawn pit ends where the real distance after the pit is left before the drawing end,
		/// or at the drawing end for a fictive end manhole. The drawn pit length excludes the start
		/// drain unless the start is fictive.
		/// </summary>
		public void calcPitLengths(double StationStart, double fiktHaltungslaenge, ref double StatEndPitFikt, ref double pitLengthVirt, ref double pitLengthReal)
		{
			if (manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
			{
				StatEndPitFikt = StationStart + fiktHaltungslaenge - (haltungslaenge - EndStatPit);
			}
			else
			{
				StatEndPitFikt = StationStart + fiktHaltungslaenge;
			}
			pitLengthVirt = StatEndPitFikt - StationStart;
			if (manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
			{
				pitLengthVirt -= StartStatPit;
			}
			pitLengthReal = EndStatPit - StartStatPit;
		}

		/// <summary>
		/// Draws the pipe bedding line across the pit plus, for real manholes with a pit, the step
		/// down to the drain level, and returns the bedding line for the soil exchange tool.
		/// </summary>
		private GeoLine drawSymbolicPit(localDisplayList GL, double s1, double s2, double sectionLength, double offSetZ, double thicknessUnderPipe, double auflagerOffset, bool isFill, double drainWidthOffset = 0.5, double drain1HeightOffset = 0.0, double drain2HeightOffset = 0.0, double lineWidth = 0.01)
		{
			double DrainBegin = s1 + offSetZ;
			double DrainEnd = s2 + offSetZ;
			bool isStartHastEinstieg = false;
			bool isEndHatEinstieg = false;
			GeoLine pitLine = new GeoLine();
			pitLine.SP.X = StartStatPit;
			pitLine.SP.Y = DrainBegin - thicknessUnderPipe;
			// The pit line ends the real after-pit distance before the drawing end, for example 12
			// - 1.5 = 10.5.
			pitLine.EP.X = sectionLength - (haltungslaenge - EndStatPit);
			pitLine.EP.Y = DrainEnd - thicknessUnderPipe;
			if (manhole1.HasManholePit())
			{
				if (manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
				{
					// A horizontal line at drain level from 0 to the pit start, then a vertical
					// line up to the bedding.
					GL.AddLine2D(0.0, DrainBegin - auflagerOffset - drain1HeightOffset, pitLine.SP.X, DrainBegin - auflagerOffset - drain1HeightOffset, lineWidth);
					GL.AddLine2D(pitLine.SP.X, DrainBegin - auflagerOffset - drain1HeightOffset, pitLine.SP.X, DrainBegin - thicknessUnderPipe, lineWidth);
				}
				isStartHastEinstieg = true;
			}
			if (manhole2.HasManholePit())
			{
				if (manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
				{
					GL.AddLine2D(pitLine.EP.X, DrainEnd - thicknessUnderPipe, pitLine.EP.X, DrainEnd - auflagerOffset - drain2HeightOffset, lineWidth);
					GL.AddLine2D(pitLine.EP.X, DrainEnd - auflagerOffset - drain2HeightOffset, sectionLength, DrainEnd - auflagerOffset - drain2HeightOffset, lineWidth);
				}
				isEndHatEinstieg = true;
			}
			double stationStart_Zero = 0.0;
			double stationEnd_Last = 0.0;
			// In fill mode a round manhole keeps the 0.5 drain inset clear of the extended line.
			if (isFill)
			{
				if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
				{
					stationStart_Zero = drainWidthOffset;
				}
				if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund)
				{
					stationEnd_Last = drainWidthOffset;
				}
			}
			// A side without a pit receives its real drain distance, minus any inset, as the
			// ChangeLength amount for that end.
			if (isStartHastEinstieg && !isEndHatEinstieg)
			{
				pitLine.ChangeLength(0.0, haltungslaenge - EndStatPit - stationEnd_Last);
			}
			else if (!isStartHastEinstieg && isEndHatEinstieg)
			{
				pitLine.ChangeLength(StartStatPit - stationStart_Zero, 0.0);
			}
			else if (!isStartHastEinstieg && !isEndHatEinstieg)
			{
				pitLine.ChangeLength(StartStatPit - stationStart_Zero, haltungslaenge - EndStatPit - stationEnd_Last);
			}
			GL.AddLine2D(pitLine, lineWidth);
			return pitLine;
		}

		/// <summary>
		/// Draws the ground as one straight line depth above s1 and s2, shortened by the start and
		/// end insets, and returns it for planum and measure lookups.
		/// </summary>
		private GeoObjectPolyline drawSymbolicSoil(localDisplayList GL, double depth, double s1, double s2, double sectionLength, double offSetZ, double startOffset, double endOffset, double lineWidth = 0.01)
		{
			double SOB = s1 + depth;
			double SOE = s2 + depth;
			GeoObjectPolyline PlLine = new GeoObjectPolyline();
			PlLine.PL.Add(new GeoPoint(startOffset, SOB + offSetZ));
			PlLine.PL.Add(new GeoPoint(sectionLength - endOffset, SOE + offSetZ));
			GL.AddPolyline2D(PlLine, lineWidth);
			return PlLine;
		}
	}
}
