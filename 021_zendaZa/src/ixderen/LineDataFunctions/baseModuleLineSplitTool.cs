/*
 * Cuts a named line into separate copies at one or more stations and then re-bases
 * station-dependent items onto each piece. Perform gathers a line and stations interactively, or
 * uses the line passed to the constructor, and hands the stations to SplitLineAtStation.
 * SplitLineAtStation walks the source vertices in station order, inserts an interpolated vertex at
 * each cut, and carries that vertex over as the start of the next piece. UpdateData must run after
 * a split, because UpdateSplitItems reads the start/end stations it stores per piece.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixderen.LineDataFunctions
{
	public class baseModuleLineSplitTool
	{
		/// <summary>
		/// Line being split; its geometry feeds the lazily built axis used for every station
		/// lookup.
		/// </summary>
		protected torvaRel.CommonDataNamedLine selectedLine;
		protected dalnoRix.EQPAxisTool.EQPTAxisDef axisDef;
		protected List<torvaRel.CommonDataNamedLine> splitLines = new();
		/// <summary>
		/// Station on the source line where each piece begins: 0 for the first piece of an open
		/// line, otherwise the preceding split station.
		/// </summary>
		protected Dictionary<torvaRel.CommonDataNamedLine, double> assignedStartingStations = new();
		/// <summary>
		/// Filled only by calculateMaxStationsOfSplitLines and indexed by UpdateSplitItems, which
		/// throws for a piece missing here.
		/// </summary>
		protected Dictionary<torvaRel.CommonDataNamedLine, torvaRel.CommonDataBaseStation> assignedCalculatedStartStations = new();
		protected Dictionary<torvaRel.CommonDataNamedLine, torvaRel.CommonDataBaseStation> assignedCalculatedEndStations = new();

		public baseModuleLineSplitTool()
		{
		}

		public baseModuleLineSplitTool(torvaRel.CommonDataNamedLine line)
		{
			selectedLine = line;
			// A line given up front means Perform skips interactive line selection and makes a
			// single pass.
			graphicSelection = false;
		}

		public torvaRel.CommonDataNamedLine SelectedLine => selectedLine;

		public List<torvaRel.CommonDataNamedLine> SplitLines => splitLines;

		public torvaRel.CommonDataNamedLine FirstSplitLine
		{
			get { return SplitLines.Count > 0 ? SplitLines.First() : null; }
		}

		public torvaRel.CommonDataNamedLine LastSplitLine
		{
			get { return SplitLines.Count > 0 ? SplitLines.Last() : null; }
		}

		/// <summary>
		/// Builds the axis only once and only when a line is set; a later change of selectedLine
		/// does not rebuild it.
		/// </summary>
		protected void iniAxisDef()
		{
			if (axisDef is null)
			{
				if (selectedLine is not null)
				{
					axisDef = new();
					selectedLine.AddLineDataToAxis(axisDef);
				}
			}
		}

		public bool AllowMultiStationSelect = false;

		protected bool graphicSelection = true;

		/// <summary>
		/// Returns true on the first successful split; a cancelled line selection or a missing line
		/// returns false, and with graphic selection a failed split loops back to selecting a line.
		/// </summary>
		public bool Perform()
		{
			List<double> splitStations = null;
			double selectedStation = 0;
			do
			{
				if (graphicSelection)
				{
					if (!selectLine())
						return false;
				}

				if (selectedLine is not null)
				{
					splitStations = [];
					// Collects stations until selection is cancelled, or stops after one when
					// AllowMultiStationSelect is false; the cancelled pick is not added.
					do
					{
						selectedStation = 0;
						if (!selectStationOnLine(out selectedStation, A.Traduction.afareTextTrim(154646)))
							break;
						splitStations.Add(selectedStation);
					} while (AllowMultiStationSelect);

					if (SplitLineAtStation(splitStations))
						return true;
				}
				else
					return false;
			} while (graphicSelection);

			return false;
		}

		protected virtual bool selectLine()
		{
			var result = baseModuleLineEdit._Instance.SelectLine(A.Traduction.afareTextTrim(151233), true);
			selectedLine = baseModuleLineEdit._Instance.GetCurrentLine();
			return result;
		}

		protected virtual bool selectStationOnLine(out double station, string displayText)
		{
			return baseModuleLineEdit._Instance.SelectStationOnLine(out station, displayText);
		}

		public bool SplitLineAtStation(double splitStation)
		{
			return SplitLineAtStation(new List<double>() { splitStation });
		}

		/// <summary>
		/// The list is sorted in place and gets an extra entry appended, so the caller's list is
		/// changed.
		/// </summary>
		public bool SplitLineAtStation(List<double> splitStationList)
		{
			splitLines.Clear();

			if (selectedLine is not null)
			{
				// A line with fewer than two vertices, or no stations, yields no pieces.
				if (selectedLine.VertexList.Count < 2 || splitStationList.Count == 0)
					return false;

				torvaRel.CommonDataNamedLine splitLine = null;

				List<torvaRel.CommonDataLineVertex> prevPassedCDLV = new();
				var prevPassedCDLVIndex = -1;
				var streckeCount = 1;

				// When false, the vertices walked before the first cut are dropped; closed lines
				// use this so their first pass only positions the start point.
				var createPointAtSplit = true;

				iniAxisDef();
				var axisFirstStation = axisDef.GetFirstStation().StationValue;
				var axisLastStation = axisDef.GetLastStation().StationValue;

				double station = 0;
				double closedLineStationOffset = 0;

				splitStationList.Sort();
				// Re-adding the lowest station gives a final pass that ends at that station one
				// lap later, e.g. length 100 and splits [30,70] become [30,70,30], with the last
				// pass targeting 130. On a closed line, pass 0 (30) yields a one-vertex piece that
				// is discarded, so the pieces are 30–70 and 70–130 (30 after wrapping). On an open
				// line the pieces are 0–30, 30–70 and 70 to the end.
				splitStationList.Add(splitStationList.First());

				if (selectedLine.IsClosed())
					createPointAtSplit = false;

				for (var s = 0; s < splitStationList.Count; s++)
				{
					station = splitStationList[s];

					// On open lines a cut at the very start or end would create an empty piece, so
					// such stations are ignored.
					if (!selectedLine.IsClosed())
					{
						if (GeometrieManager.GeoTool.Get().Diff(station, axisFirstStation) < 0.000001)
							continue;

						if (GeometrieManager.GeoTool.Get().Diff(station, axisLastStation) < 0.000001)
							continue;
					}

					// The bounds check runs before the final station is raised by a lap, so the
					// appended entry is tested at its original value.
					if (station < axisFirstStation || station > axisLastStation)
						continue;

					// Letzte Teilung, letzten Punkt als Stop setzen
					if (s == splitStationList.Count - 1)
						station = station + axisLastStation;

					// Each piece is a copy of the source (name, attributes) with its vertices
					// rebuilt below.
					splitLine = selectedLine.CreateCopy(true);
					splitLine.VertexList.Clear();

					// Starts the piece with the split vertex returned by the previous pass.
					for (var i = prevPassedCDLV.Count - 1; i >= 0; i--)
					{
						splitLine.VertexList.Add(prevPassedCDLV[i]);
					}

					// Resumes after the last vertex consumed by the previous piece.
					for (var i = prevPassedCDLVIndex + 1; i < selectedLine.VertexList.Count; i++)
					{
						// Stops a closed line from wrapping more than twice.
						if (closedLineStationOffset >= axisLastStation * 2)
							break;

						// The first vertex beyond the target station marks the segment containing
						// the cut; the station is reduced by the lap offset before interpolating.
						if (axisDef.GetStationByIndex(i).StationValue + closedLineStationOffset > station)
						{
							prevPassedCDLV = addSplitPoints(splitLine, station - closedLineStationOffset, prevPassedCDLVIndex, i);
							break;
						}

						if (createPointAtSplit)
							splitLine.VertexList.Add(selectedLine.VertexList[i]);

						prevPassedCDLVIndex = i;

						if (selectedLine.IsClosed())
						{
							// Reaching the end of a closed line wraps back to vertex 0 with the
							// station offset raised by one lap; the loop's increment turns -1 into
							// 0.
							if (i + 1 >= selectedLine.VertexList.Count)
							{
								splitLine.VertexList.Last().Radius = selectedLine.VertexList.First().Radius;
								closedLineStationOffset += axisLastStation;
								i = -1;
							}
						}
					}

					createPointAtSplit = true;

					// Pieces with a single vertex, such as the positioning pass of a closed line,
					// are dropped.
					if (splitLine.VertexList.Count > 1)
					{
						var doublePointsRemoved = splitLine.RemoveDoubleVertices();

						// Wenn die Polylinien zu kurz waren sind noch 2 doppelte Punkte vorhanden
						splitLine.VertexList.Last().Radius = 0;

						// If the piece's ends meet, as with a single cut on a closed line, the
						// last vertex is moved 0.0000011 toward the nearest distinct earlier point
						// of the arc-expanded polyline, so its end no longer sits exactly on its
						// start.
						if (splitLine.IsClosed())
						{
							var arcPoly3D = splitLine.CreateArcPolyline3D(1, 0.02, false);

							var lastPoint = arcPoly3D.PL[arcPoly3D.PL.Count - 1];
							var pointBeforeLastPoint = arcPoly3D.PL[arcPoly3D.PL.Count - 2];
							for (var i = arcPoly3D.PL.Count - 2; i >= 0; i--)
							{
								if (GeometrieManager.GeoTool.Get().PointDistance(lastPoint, arcPoly3D.PL[i]) > 0.0001)
								{
									pointBeforeLastPoint = arcPoly3D.PL[i];
									break;
								}
								if (i == 0)
								{
									pointBeforeLastPoint = arcPoly3D.PL[i];
								}
							}

							var newFirst = new GeometrieManager.GeoPoint(lastPoint);
							var direction = GeometrieManager.GeoTool.Get().PointDirection(lastPoint, pointBeforeLastPoint);
							var success = GeometrieManager.GeoTool.Get().CalculatePointVector(lastPoint, 0.0000011, direction, ref newFirst);

							(splitLine.VertexList.Last() as valtenia.VectorGeometry.Point).X = newFirst.X;
							(splitLine.VertexList.Last() as valtenia.VectorGeometry.Point).Y = newFirst.Y;
						}

						// Start station is the previous entry of the sorted list, or 0 for the
						// first pass.
						station = 0;
						if (s > 0)
							station = splitStationList[s - 1];

						assignedStartingStations.Add(splitLine, station);
						// Temporary name; updateAttributes later rebuilds it from the source name
						// and the piece's position.
						splitLine.Name += A.Traduction.afareTextTrim(12839) + streckeCount.ToString();

						splitLines.Add(splitLine);
						streckeCount++;
					}
				}
				if (splitLines.Count > 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Adds the interpolated cut vertex (axis offset 0, interpolated height between vertices
		/// indexa and indexe) to the ending piece and returns it so the next piece can begin with
		/// it.
		/// </summary>
		protected virtual List<torvaRel.CommonDataLineVertex> addSplitPoints(torvaRel.CommonDataNamedLine partLine, double splitStation, int indexa, int indexe)
		{
			// Adds linepoint to preceedding partLine and return last vertex to insert into the postceeding part line

			List<torvaRel.CommonDataLineVertex> result = new();
			GeometrieManager.GeoPoint3D p3d = new();
			var interpol = new baseModuleLineInterpolationTool(axisDef, selectedLine);
			var heightotherwise = interpol.GetInterpolatedHeight(selectedLine, splitStation, indexa, indexe);

			axisDef.GetPoint3D(splitStation, 0.0, heightotherwise, ref p3d);

			var cdlv = partLine.AddNewPoint(p3d);
			result.Add(cdlv);
			updateVertex(cdlv, splitStation, indexa, indexe);
			return result;
		}

		protected virtual void updateVertex(torvaRel.CommonDataLineVertex newVertex, double splitStation, int indexa, int indexe)
		{
			updateRadiusAtVertex(newVertex, indexa, indexe);
		}

		/// <summary>
		/// The cut lies on the segment from indexa, so that vertex's radius is taken; if the cut
		/// coincides with indexe within 0.000001, that vertex's radius is used, or vertex 0's when
		/// indexe is the last vertex of a closed line.
		/// </summary>
		protected virtual void updateRadiusAtVertex(torvaRel.CommonDataLineVertex newVertex, int indexa, int indexe)
		{
			newVertex.Radius = selectedLine.VertexList[indexa].Radius;

			if (GeometrieManager.GeoTool.Get().PointDistance(newVertex, selectedLine.VertexList[indexe]) < 0.000001)
			{
				var indexu = indexe;
				if (indexe == selectedLine.VertexList.Count - 1)
				{
					if (selectedLine.IsClosed())
						indexu = 0;
				}
				newVertex.Radius = selectedLine.VertexList[indexu].Radius;
			}
		}

		/// <summary>
		/// The order matters: per-piece start/end stations must exist before UpdateAfterSplit runs,
		/// since UpdateSplitItems looks them up.
		/// </summary>
		public virtual void UpdateData()
		{
			calculateMaxStationsOfSplitLines();
			updateAttributes();
			updateStationItems();
		}

		private void calculateMaxStationsOfSplitLines()
		{
			assignedCalculatedStartStations.Clear();
			assignedCalculatedEndStations.Clear();
			foreach (var splitLine in splitLines)
			{
				splitLine.GetMaxStations(out var startingStation, out var endingStation);
				assignedCalculatedStartStations.Add(splitLine, startingStation);
				assignedCalculatedEndStations.Add(splitLine, endingStation);
			}
		}

		protected virtual void updateAttributes()
		{
			for (var i = 0; i < splitLines.Count; i++)
			{
				var tmpLine = splitLines[i];

				tmpLine.Name = selectedLine.Name + A.Traduction.afareTextTrim(12839) + (i + 1).ToString();
			}
		}

		private void updateStationItems()
		{
			foreach (var splitLine in splitLines)
			{
				splitLine.UpdateAfterSplit(this);
			}
		}

		/// <summary>
		/// Rebuilds the dictionary from the adjusted items keyed by GetKey, so items removed as
		/// invalid and values of other types disappear.
		/// </summary>
		public void UpdateSplitItems(System.Collections.IDictionary splitItemDictionary, torvaRel.CommonDataNamedLine splitLine)
		{
			var sssiList = new List<solsaBex.isl_interface_SplitStationItem>();

			foreach (var obj in splitItemDictionary.Values)
			{
				if (obj is solsaBex.isl_interface_SplitStationItem sssi)
				{

					sssiList.Add(sssi);
				}
			}
			UpdateSplitItems(sssiList, splitLine);
			splitItemDictionary.Clear();
			foreach (var sssi in sssiList)
			{
				splitItemDictionary.Add(sssi.GetKey(), sssi);
			}
		}

		/// <summary>
		/// Shifts each item by the piece's start station, then clamps it to the piece's calculated
		/// range or drops it. For example, with piece start 70 and axis end 100, an item at 10–20
		/// becomes -60 to -50; if that lies before the piece's calculated start, a closed line adds
		/// 100 (giving 40–50), while an open line drops it.
		/// </summary>
		public void UpdateSplitItems(System.Collections.IList splitItemList, torvaRel.CommonDataNamedLine splitLine, bool changeStationValues = true)
		{
			var invalidItems = new List<solsaBex.isl_interface_SplitStationItem>();
			var assignedCalculatedStartStation = assignedCalculatedStartStations[splitLine];
			var assignedCalculatedEndStation = assignedCalculatedEndStations[splitLine];

			foreach (solsaBex.isl_interface_SplitStationItem splitItem in splitItemList)
			{
				// Items whose start and end stations compare equal are treated as point items, and
				// their end value is never shifted.
				var speedTable = false;
				if (splitItem.GetStartStation() == splitItem.GetEndStation())
					speedTable = true;
				splitItem.SetStartStationValue(splitItem.GetStartStationValue() - splitLine.GetStartStation());

				if (!speedTable)
					splitItem.SetEndStationValue(splitItem.GetEndStationValue() - splitLine.GetStartStation());

				// The first piece of an open line keeps items that start before it; otherwise an
				// item lying wholly before the piece wraps (closed) or is dropped, and one that
				// straddles the start is clamped.
				if (splitLine != FirstSplitLine || selectedLine.IsClosed())
				{
					if (splitItem.GetStartStationValue() < assignedCalculatedStartStation.StationValue)
					{
						if (splitItem.GetEndStationValue() < assignedCalculatedStartStation.StationValue)
						{
							if (selectedLine.IsClosed())
							{
								splitItem.SetStartStationValue(splitItem.GetStartStationValue() + axisDef.AxisStations.Last().StationValue);
								if (!speedTable)
									splitItem.SetEndStationValue(splitItem.GetEndStationValue() + axisDef.AxisStations.Last().StationValue);
							}
							else
							{
								invalidItems.Add(splitItem);
								continue;
							}
						}
						else
						{
							if (changeStationValues)
							{
								splitItem.SetStartStationValue(assignedCalculatedStartStation.StationValue);
							}
						}
					}
				}

				// Mirrors the start check for the end: an item lying wholly past the piece is
				// dropped, and one overlapping the end is clamped, except on the last piece of an
				// open line.
				if (splitLine != LastSplitLine || selectedLine.IsClosed())
				{
					if (splitItem.GetEndStationValue() > assignedCalculatedEndStation.StationValue)
					{
						if (splitItem.GetStartStationValue() > assignedCalculatedEndStation.StationValue)
						{
							invalidItems.Add(splitItem);
							continue;
						}

						if (changeStationValues)
						{
							splitItem.SetEndStationValue(assignedCalculatedEndStation.StationValue);
						}
					}
				}

				splitItem.UpdateInternalData();
			}

			// Invalid items are removed only when station values may change; otherwise they stay
			// unchanged in the list.
			if (changeStationValues)
			{
				foreach (var invalidItem in invalidItems)
				{
					splitItemList.Remove(invalidItem);
				}
			}
		}

	}
}
