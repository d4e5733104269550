/*
 * Reads a haltung's three polylines from a CalleVia composite, writes polylines back into
 * composites, and builds depth stations for a compressed longitudinal soil section.
 * TryUpdateEntity collects one geometry per known key and changes the left, right and center
 * polylines only after all three are present with at least two points. getDepthsInStation is an
 * iterator, so nothing is drawn until the caller enumerates it. It then walks the layer stack from
 * bottom to top, draws the inner layer boundaries into the display list and pairs neighbouring
 * boundaries into helpMeasureObject records. For each area it draws a symbolic measure line and
 * yields a GarvotorDepthStation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using GeometrieManager;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.Data;
using WeldeLin.TrenchStations;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Concurrent;
using DevExpress.CodeParser;
using DevExpress.XtraLayout;
using solvino.CalleVia;
using fennoNor.garvotor_Extensions.Generic;

/*
 * Haltung - ist der Abschnitt zwischen 2 Schächten, diese bilden wiederum die logische Verbindung des Netzwerkes 
 */
namespace WeldeLin
{
	/// <summary>
	/// Klasse, die die Linienführung und Daten der Haltung bereitstellt,
	/// also Länge, Anfangstiefe, Endtiefe, usw
	/// </summary>
	public partial class GarvotorHaltung : weldelinObjekt, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_grip, IComparable<GarvotorHaltung>,
	lorlaZa.IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable,
	zendaZa.Interactive.IGuidingLines
	{
		/// <summary>
		/// Updates this haltung's polylines from the given entity.
		/// </summary>
		public bool TryUpdateEntity(CalleVia.EntityType entity, solvino.CalleVia.CalleViaImport context, out IReadOnlyList<fennoNor.garvotor_common.LogEntry> errors)
		{
			// Any entity that is not a composite fails at once with a single error; errors must
			// still be assigned because it is an out parameter.
			if (entity is not CalleVia.CompositeType composite)
			{
				errors = [new fennoNor.garvotor_common.LogEntry(fennoNor.garvotor_common.LogSeverities.Error, "Expected Composite with created Haltung " + GetDisplayName(), entity)];
				return false;
			}

			// Grouping by UniqueKey lets duplicate keys be reported; only the first item of each
			// group is read.
			var itemGroups = composite.CompositeElement.GroupBy(g => g.UniqueKey);
			var errorList = new List<fennoNor.garvotor_common.LogEntry>();

			// The three target polylines start mapped to null, so any entry still null after the
			// loop marks a geometry that was never read.
			var readPolygons = new Dictionary<GeoObjectPolyline, IReadOnlyList<valtenia.VectorGeometry.Point>>(fennoNor.garvotor_customComparer.ReferenceEquality<GeoObjectPolyline>.Default) {
				[PolylineLeft] = null,
				[PolylineRight] = null,
				[PolylineCenter] = null
			};

			foreach (var itemGroup in itemGroups)
			{
				var items = itemGroup.ToList();
				// A duplicate key is logged once per group and processing continues with its first
				// item.
				if (items.Count > 1) errorList.Add(new fennoNor.garvotor_common.LogEntry(fennoNor.garvotor_common.LogSeverities.Error, "Ignoring duplicate Data with UniqueKey " + itemGroup.Key, composite));

				var referenceGeometry = items.First().GeometrySub;
				// Only these three keys are used: "HaltungGeschlossen" fills the left line,
				// "HaltungOffen" the right and "HaltungAchse" the center; any other key is ignored
				// without an error.
				switch (itemGroup.Key)
				{
					case "HaltungGeschlossen":
						readPolygons[PolylineLeft] = context.GetPoly(referenceGeometry, GetDisplayName(), out var readErrors, CalleVia.IndexedGeometriesEnum.PolyLine);
						errorList.AddRange(readErrors);
						break;
					case "HaltungOffen":
						readPolygons[PolylineRight] = context.GetPoly(referenceGeometry, GetDisplayName(), out readErrors, CalleVia.IndexedGeometriesEnum.PolyLine);
						errorList.AddRange(readErrors);
						break;
					case "HaltungAchse":
						readPolygons[PolylineCenter] = context.GetPoly(referenceGeometry, GetDisplayName(), out readErrors, CalleVia.IndexedGeometriesEnum.PolyLine);
						errorList.AddRange(readErrors);
						break;
				}
			}

			var success = true;
			// Every entry is checked before anything changes: if, say, the center line has only
			// one point, success becomes false and none of the three polylines is touched.
			foreach (var entry in readPolygons)
			{
				if (entry.Value is null)
				{
					errorList.Add(new fennoNor.garvotor_common.LogEntry(fennoNor.garvotor_common.LogSeverities.Error, "Missing Geometry for Haltung " + GetDisplayName(), entity));
					success = false;
				}
				else if (entry.Value.Count < 2)
				{
					errorList.Add(new fennoNor.garvotor_common.LogEntry(fennoNor.garvotor_common.LogSeverities.Error, "Importing Geometry for Haltung " + GetDisplayName() + " had too few points", entity));
					success = false;
				}
			}

			// Set before the early return so the caller gets all collected messages on failure as
			// well as on success.
			errors = errorList.AsReadOnly();

			if (!success) return false;

			foreach (var entry in readPolygons)
			{
				// Clearing first makes the imported points replace the old ones instead of being
				// appended.
				entry.Key.Clear();
				entry.Key.PL.AddRange(entry.Value.Select(p => new GeoPoint(p)));
			}

			return true;
		}

		/// <summary>
		/// Shared vertices are not updated for a haltung.
		/// </summary>
		public bool TryUpdateSharedVertices(solvino.CalleVia.CalleViaImport context, out IReadOnlyList<fennoNor.garvotor_common.LogEntry> errors)
		{
			// No shared vertices are read, so this always reports false with an empty error list.
			errors = Array.Empty<fennoNor.garvotor_common.LogEntry>();
			return false;
		}

		/// <summary>
		/// Hängt ein Trennzeichen an, wenn der Text nicht leer ist.
		/// </summary>
		internal static System.Text.StringBuilder AppendSeparatorIfNotEmpty(System.Text.StringBuilder textBuilder)
		{
			// The separator goes only between entries: an empty builder stays empty, "A" becomes
			// "A<separator>"; the same builder is returned for chaining.
			if (textBuilder.Length > 0)
			{
				textBuilder.Append("<separator>");
			}
			return textBuilder;
		}

		#region "Hilfsklassen für Messlinien"

		/// <summary>
		/// Pairs the lower and upper boundary polylines of one layer band with the areas found for
		/// that layer; getDepthsInStation fills and consumes these.
		/// </summary>
		public class helpMeasureObject
		{
			public double realDistance = 0;
			public GeometrieManager.GeoObjectPolyline lowerLine = null;
			public GeometrieManager.GeoObjectPolyline upperLine = null;
			public List<areaAtStation> areaList = new List<areaAtStation>();

		}

		#endregion


		#region "Zusätzliche Tiefenmesspunkte für jeden Bodenwechsel und wichtig Lage"
		//Enumerable für alle gemessenen Tiefen inkl Zwischenstationen
		public IEnumerable<GarvotorDepthStation> getDepthsInStation(lorlaZa.localDisplayList GL, double offsetZ,
			double s1, double s2, double sectionLength, double pitLengthReal, double pitLengthVirt, double virtDepth, double endPitFikt,
			double thicknessUnderPipe, double lineWidth, GeoObjectPolyline plPlanum)
		{
			soilLayer actualLayer = null;

			// Stack order: index 0 is a copy of the pit bottom, then LayerList, then a copy of the
			// pit top soil layer as the last entry.
			List<soilLayer> lstSoilLayers = new List<soilLayer>();

			//layer für Grube
			lstSoilLayers.Add(GetPitBottomAsLayer().CreateCopy());

			//layer für Muttererdboden
			lstSoilLayers.AddRange(LayerList);


			//einspuranlay für Grubenaushub
			var templayerMutter = GetLayerFromPitTopSoil();
			var einSpurlayer = templayerMutter.CreateCopy();

			// The copy gets the sort index after all existing layers and a fresh id, so it stays
			// distinct from the layer it was copied from.
			einSpurlayer.sortIndex = LayerList.Count;
			einSpurlayer.layerID = Guid.NewGuid();
			lstSoilLayers.Add(einSpurlayer);


			//für Linien
			GeoObjectPolyline plLowerLine = null;

			List<helpMeasureObject> lstForMeasureLines = new List<helpMeasureObject>();
			helpMeasureObject curMeasureObjectLine = null;



			double station;

			// Each pass builds the upper boundary of layer l; the boundary from the previous pass
			// serves as its lower line.
			for (int l = 0; l < lstSoilLayers.Count; l++)
			{
				actualLayer = lstSoilLayers[l];

				GeoObjectPolyline curPlLayer = new GeoObjectPolyline();

				//Messlinie
				if (l > 0)
				{
					// Measure objects start at l = 1 because the first boundary has no boundary
					// below it to pair with.
					curMeasureObjectLine = new helpMeasureObject();
					curMeasureObjectLine.areaList = clsSoilLayers._Instance.CreateAreaLisWithLayerSearching(this, actualLayer);
					curMeasureObjectLine.lowerLine = plLowerLine;
				}



				//Begrenzung 

				if (l == 0)
				{
					//Begrenzung = Unterkante Rohr 
					curPlLayer.PL.Add(new GeoPoint(StartStatPit, s1 - thicknessUnderPipe + offsetZ));
					// The bottom boundary is a straight line at pipe bottom, e.g. s1 = 10,
					// thicknessUnderPipe = 0.2 and offsetZ = 0 give 9.8 at StartStatPit.
					curPlLayer.PL.Add(new GeoPoint(endPitFikt, s2 - thicknessUnderPipe + offsetZ));
				}
				else if (l > 0 && l < lstSoilLayers.Count - 1)
				{
					// Only inner layers register a colour and get drawn; the bottom and planum
					// boundaries are built but not drawn here.
					GL.AddColorDef(clsSoilLayers._Instance.GetPen(actualLayer.typeID, true).Color);


					//Schichten am Schachtboden bzw. in der Grube auch berücksichtigen
					for (int u = 0; u < actualLayer.VertexList.Count; u++)
					{
						layerVertex curLayerPoint = actualLayer.VertexList[u];


						GeoPoint compGP = new();
						compGP.X = getCompressedGlobalStation(0, curLayerPoint.Station, sectionLength, pitLengthReal, pitLengthVirt, endPitFikt);

						double realDepth;

						// Vertices at or before the pit start use drain1Depth when manhole1 has a
						// pit; a vertex strictly before it takes the first vertex's station and
						// elevation, while X keeps the compressed station already computed.
						if (curLayerPoint.Station <= StartStatPit && manhole1.HasManholePit(false))
						{
							if (curLayerPoint.Station < StartStatPit)
							{
								curLayerPoint = actualLayer.VertexList.First();
							}
							realDepth = drain1Depth;
						}
						//Ist er im zweiten Grubenteil 
						else if (curLayerPoint.Station >= EndStatPit && manhole2.HasManholePit(false))
						{
							if (curLayerPoint.Station > EndStatPit)
							{
								curLayerPoint = actualLayer.VertexList.Last();
							}
							realDepth = drain2Depth;
						}
						else
						{
							//Interpolation im Dazwischenliegenden
							realDepth = getPipeDepthAtStat(curLayerPoint.Station);
						}

						// The top soil height minus the vertex elevation is passed as the
						// thickness to compress into the virtual depth.
						double elevBuff = GetTopSoilHeightAtStation(curLayerPoint.Station);


						double topPointElev = getVirtSoilAtStat(compGP.X, s1, s2, sectionLength, virtDepth, endPitFikt);



						compGP.Y = getCompressedElevByThickness(topPointElev, elevBuff - curLayerPoint.Elevation, realDepth, virtDepth)
							+ offsetZ;

						curPlLayer.PL.Add(compGP);

						//MEssline 

						//bei Schachttiefe speichern
						if (u < actualLayer.VertexList.Count - 1)
						{
							double nextStat = getCompressedGlobalStation(0, actualLayer.VertexList[u + 1].Station, sectionLength,
								pitLengthReal, pitLengthVirt, endPitFikt);


							// Compares the compressed X of this vertex and the next with
							// StartStatPit; the inserted point uses the first vertex and
							// drain1Depth.
							if (compGP.X < StartStatPit && nextStat > StartStatPit)
							{
								if (manhole1.HasManholePit(false) == true)
								{
									double left = StartStatPit;

									realDepth = drain1Depth;

									double compLeft = getCompressedGlobalStation(0, actualLayer.VertexList.First().Station, sectionLength,
		pitLengthReal, pitLengthVirt, endPitFikt);

									double leftElevBuff = GetTopSoilHeightAtStation(actualLayer.VertexList.First().Station);


									double leftElev = getVirtSoilAtStat(compLeft, s1, s2, sectionLength, virtDepth, endPitFikt);



									var topElev = getCompressedElevByThickness(leftElev, leftElevBuff - actualLayer.VertexList.First().Elevation,
										 realDepth, virtDepth) + offsetZ;

									curPlLayer.PL.Add(new GeoPoint(left, topElev));
								}
							}

							// Same crossing test at endPitFikt, this time computed from the last
							// vertex and drain2Depth.
							if (compGP.X < endPitFikt && nextStat > endPitFikt)
							{
								if (manhole2.HasManholePit(false))
								{
									double right = endPitFikt;

									realDepth = drain2Depth;

									double compLeft = getCompressedGlobalStation(0, actualLayer.VertexList.Last().Station, sectionLength,
												pitLengthReal, pitLengthVirt, endPitFikt);


									double leftElevBuff = GetTopSoilHeightAtStation(actualLayer.VertexList.Last().Station);


									var leftElev = getVirtSoilAtStat(compLeft, s1, s2, sectionLength, virtDepth, endPitFikt);



									var topElev = getCompressedElevByThickness(leftElev, leftElevBuff - actualLayer.VertexList.Last().Elevation,
										 realDepth, virtDepth) + offsetZ;

									curPlLayer.PL.Add(new GeoPoint(right, topElev));
								}

							}
						}
					}
					GL.AddPolyline2D(curPlLayer, lineWidth);
				}
				else
				{
					//Begrenzung = Planum

					if (l == lstSoilLayers.Count - 1)
					{
						// The last boundary copies the planum points, so the top band ends at the
						// planum.
						curPlLayer.PL.AddRange(plPlanum.PL);
					}

				}

				if (curMeasureObjectLine != null)
				{
					curMeasureObjectLine.upperLine = curPlLayer;
					lstForMeasureLines.Add(curMeasureObjectLine);
				}


				// Handed on as the lower line of the next layer.
				plLowerLine = curPlLayer;
			}

			//für Abstand zwischen Stationen
			double tempPrevStation = double.MinValue;


			//Normale Stationen 
			foreach (var lst in lstForMeasureLines)
			{
				foreach (var area in lst.areaList)
				{
					station = getCompressedGlobalStation(0, area.station, sectionLength,
						pitLengthReal, pitLengthVirt, endPitFikt);

					//Falls Stationen zu eng liegen, wird der Abstand vergrößert
					bool tooClose = Math.Abs(station - tempPrevStation) <= STATION_DISTANCE_TOLERANCE;
					if (tooClose)
					{
						station = tempPrevStation + VISUAL_STATION_DISTANCE_TOLERANCE;
					}

					tempPrevStation = station;

					// Both boundary elevations are read at the possibly shifted station so the
					// measure line spans the band where it is drawn.
					double upperElev = GetSymbolicPlanumElev(lst.upperLine, station);
					double lowerElev = GetSymbolicPlanumElev(lst.lowerLine, station);

					WeldeLin.Get().drawSymbolicMeassureLine(GL, station, lowerElev, station,
							upperElev, area.upperLevel - area.lowerLevel);

					// The yielded station keeps the real area station, Depth and DepthCut are both
					// the band thickness, and a shifted station gets no horizontal measure line.
					yield return new GarvotorDepthStation("", ReasonOfChange.other)
					{
						Station = area.station,
						SortStation = area.station,
						Depth = area.upperLevel - area.lowerLevel,
						DepthCut = area.upperLevel - area.lowerLevel,
						PavementThicknessOld = area.PavementThicknessOld,
						PavementThicknessNew = area.PavementThicknessNew,
						ShowHorizontalMeasureLine = !tooClose,
						_IsVisible = false
					};
				}
			}
		}
		#endregion


		public class PropertyData : lorlaZa.graphicInteractivePropertyDataBase
		{
			private GarvotorHaltung original;

			public PropertyData(GarvotorHaltung obj)
				: base()
			{
				original = obj;
			}

			public override void SaveChanges()
			{

			}
		}





		// ----------- Methoden -------------------------------------------

		/// <summary>
		/// Fügt Linienpunkte auf der Linie hinzu, welche auf den Schächten liegen, z.B. ein Punkt genau in der Mitte bei einem Rundschacht, oder am Ende der Haltung beim Rechteckschacht. Da die Schächte anders breit als die Schachtlänge sind braucht jede Seite einen eigenen Punkt
		/// </summary>
		/// <param name="polyline">Polylinie, welche bearbeitet wird.</param>
		/// <param name="manhole">Der die der Haltunng zugeordnet ist</param>
		private void addSchachtToLine(GeoObjectPolyline3D polyline, GarvotorSchacht manhole)
		{
			// A round manhole adds its center, polygonal and fictitious manholes add the haltung
			// start or end, and any other type adds nothing; Z is always 0.
			switch (manhole.ManholeType)
			{
				case GarvotorSchacht.schachtTypeList.rund:
					{
						_ = polyline.AddPoint(manhole.Schachtmitte.X, manhole.Schachtmitte.Y, 0d);
						break;
					}
				case GarvotorSchacht.schachtTypeList.polygonal:
				case GarvotorSchacht.schachtTypeList.fiktiv:
					{
						// Only manhole1 gets the start point; any other manhole passed in gets the
						// end point.
						if (manhole.Equals(manhole1))   // Unterschied, da welcher Schacht
						{
							_ = polyline.AddPoint(haltungsanfang.X, haltungsanfang.Y, 0d);

						}
						else
						{
							_ = polyline.AddPoint(haltungsende.X, haltungsende.Y, 0d);
						}

						break;
					}
			}
		}

		/// <summary>Composite und Farbe, in die Add die Linienzüge schreibt.</summary>
		private struct CompositeProducer
		{
			/// <summary>
			/// Composite that receives the elements, and the colour written into each of them.
			/// </summary>
			public CalleVia.CompositeType composite;
			public System.Drawing.Color col;
		}

		/// <summary>Schlüssel, unter dem die Linienzüge der Haltung ausgetauscht werden.</summary>
		internal string GetExchangeKey() => "Haltung";

		/// <summary>Adds an Item to the Composite based on the passed reference</summary>
		/// <param name="producer">Reference Value passed by ref so outside fields can be accessed</param>
		private static void Add(GeoObjectPolyline poly, string polyName, string compositeKey, ref CompositeProducer producer)
		{
			// An empty polyline is skipped, so no element is added for it.
			if (poly.PL.Count == 0) return;
			var s = new CalleVia.IndexedGeometryType(polyName, "TODO_DESCRIPTION");
			s.Vertices = new();
			s.Indices = new();
			s.Type = CalleVia.IndexedGeometriesEnum.PolyLine;
			s.HexColor = producer.col.ToHexString();
			// One vertex per point with its Z, and indices in order, e.g. three points give
			// indices 0, 1, 2.
			for (var i = 0; i < poly.PL.Count; i++)
			{
				var p = poly.PL[i];
				s.Vertices.Add(new CalleVia.VertexType(p.X, p.Y, p.Z));
				s.Indices.Value.Add(i);
			}
			// The finished geometry is appended to the producer's composite under compositeKey.
			producer.composite.CompositeElement.Add(new CalleVia.CompositeElementType(s, compositeKey));
		}
	}
}
