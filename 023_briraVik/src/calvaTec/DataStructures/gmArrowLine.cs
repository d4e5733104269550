/*
 * Draws a named line in 2D together with direction arrows along its axis. The polyline and every
 * arrow sit inside one display group owned by this object. An extended insert line, when one was
 * given, is drawn in place of the internal line. IF_GetInternalLine still returns the internal
 * line.
 */
using System;
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;

namespace calvaTec.DataStructures
{
	public class gmArrowLine : garvotor_interface_drawable, garvotor_interface_gmArrowLine
	{
		private CommonDataNamedLine extendedInsertLine;

		private CommonDataNamedLine internalLine = new CommonDataNamedLine();

		private System.Drawing.Color lineColor = System.Drawing.Color.Black;

		public System.Drawing.Color LineColor
		{
			get
			{
				return lineColor;
			}
			set
			{
				lineColor = value;
			}
		}

		public gmArrowLine(CommonDataNamedLine line)
		{
			internalLine = line;
		}

		public gmArrowLine(CommonDataNamedLine line, CommonDataNamedLine extendedLine)
		{
			internalLine = line;
			extendedInsertLine = extendedLine;
		}

		public bool drawObject(localDisplayList GL)
		{
			// The extended line wins whenever it is non-null. The one-argument constructor leaves
			// it null, so the internal line is drawn.
			CommonDataNamedLine commonDataNamedLine = ((extendedInsertLine == null) ? internalLine : extendedInsertLine);
			GL.AddAdaptiveModesOff();
			GL.AddBorderFillModes(true, false);
			GL.AddLineWidth(0.01);
			// When highlighting, this second width call follows the 0.01 width, so a thicker
			// stroke is set for the highlighted drawing.
			if (GL.PerformingHighlight)
			{
				GL.AddLineWidth(0.1);
			}
			// Grouping under this object ties the line and its arrows to one object in the display
			// list.
			GL.StartGroup(this);
			GL.AddPolyline2D(commonDataNamedLine.CreateArcPolyline3D(1.0, 0.02, false).Create2DPolyline());
			DrawArrowsOnAxis(GL, baseModuleLineTool._Instance.GetAxisDef(commonDataNamedLine));
			GL.StopGroup();
			return true;
		}

		/// <summary>
		/// One arrow is placed per pair of neighbouring axis stations. An axis with fewer than two
		/// stations gives no arrows.
		/// </summary>
		private void DrawArrowsOnAxis(localDisplayList GL, dalnoRix.EQPAxisTool.EQPTAxisDef axis)
		{
			if (axis == null)
			{
				return;
			}
			dalnoRix.EQPAxisTool.EQPTAxisStationDef station = null;
			dalnoRix.EQPAxisTool.EQPTAxisStationDef nextStation = null;
			GeoLine axisLine = new GeoLine();
			GeoPoint refPoint = new GeoPoint();
			for (int i = 0; i < axis.AxisStations.Count - 1; i++)
			{
				station = axis.AxisStations[i];
				nextStation = axis.AxisStations[i + 1];
				// With both y values at 0 this distance is the gap between the two station values.
				// Pairs closer than 0.004 are skipped.
				if (!(GeoTool.Get().CoordDistance2D(station.StationValue, 0.0, nextStation.StationValue, 0.0) < 0.004))
				{
					// For example, stations 10 and 30 give a midpoint of 20. A cross line is built
					// there with 0.4 on each side, and the pair is skipped if that fails.
					double midStation = (nextStation.StationValue + station.StationValue) / 2.0;
					if (!axis.CreateLineAtStation(midStation, 0.4, 0.4, ref axisLine, ref refPoint))
					{
						continue;
					}
					// The arrow points a quarter turn from the cross line's start-to-end
					// direction.
					double arrowDirection = GeoTool.Get().PointDirection(axisLine.SP, axisLine.EP) + Math.PI / 2.0;
					GeoPoint tail = new GeoPoint();
					GeoPoint headBase = new GeoPoint();
					GeoPoint baseCorner1 = new GeoPoint();
					GeoPoint baseCorner2 = new GeoPoint();
					GeoPoint tip = new GeoPoint();
					// The shaft runs from 1.0 behind the start point to 1.0 ahead of it. The
					// head's base is 0.1 ahead of the start point and reaches 0.2 to each side.
					GeoTool.Get().CalculatePointVector(axisLine.SP, 1.0, arrowDirection + Math.PI, ref tail);
					GeoTool.Get().CalculatePointVector(axisLine.SP, 0.1, arrowDirection, ref headBase);
					GeoTool.Get().CalculatePointVector(headBase, 0.2, arrowDirection + Math.PI / 2.0, ref baseCorner1);
					GeoTool.Get().CalculatePointVector(headBase, 0.2, arrowDirection - Math.PI / 2.0, ref baseCorner2);
					GeoTool.Get().CalculatePointVector(axisLine.SP, 1.0, arrowDirection, ref tip);
					GeoObjectPolyline geoObjectPolyline = new GeoObjectPolyline();
					// The point order tail, base, corner, tip, other corner, base draws the shaft
					// and then closes the triangular head in one polyline.
					geoObjectPolyline.AddPoint(tail);
					geoObjectPolyline.AddPoint(headBase);
					geoObjectPolyline.AddPoint(baseCorner1);
					geoObjectPolyline.AddPoint(tip);
					geoObjectPolyline.AddPoint(baseCorner2);
					geoObjectPolyline.AddPoint(headBase);
					GL.AddPolyline2D(geoObjectPolyline);
				}
			}
		}

		public isl_interface_commonDataNamedLine IF_GetInternalLine()
		{
			return internalLine;
		}
	}
}
