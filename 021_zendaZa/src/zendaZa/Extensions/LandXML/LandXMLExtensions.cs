/*
 * Converts LandXML 1.2 documents to and from the program's named points and polylines. Reading
 * starts at GetLines, which builds or reuses one map of named CgPoints and walks PlanFeatures and
 * nested Parcels. For each CoordGeom, GetNamedLine sends every element to a matching GetPoints
 * overload and appends the results to one polyline. Curves become either a sampled fan of points
 * or a start vertex that carries a signed radius, and clothoid spirals are sampled through an axis
 * alignment. Writing goes the other way: AddPoints and AddLines append to the first CgPoints and
 * PlanFeatures containers. Unsupported elements and spiral types are reported to the shared error
 * list instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using valtenia.VectorGeometry;
using torvaRel;
using solsaBex;
using solvino;
using solvino.drareTra;
using drareTra;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.Extensions.Generic;
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using Feature = LandXML1_2.Feature;
using Property = LandXML1_2.Property;

namespace zendaZa.Extensions.LandXML
{
	public static class LandXMLExtensions
	{
		/// <summary>
		/// The same key serves as both the Feature code and the Property label, on reading in
		/// TryGetLineCode and on writing in AddLines, so a line code survives a round trip.
		/// </summary>
		public const string LINE_CODE_KEY = "LINE_TYPE";
		/// <summary>
		/// Separates parcel names in group keys built by JoinHierarchy, for example
		/// "Parcels/Block/Lot1".
		/// </summary>
		public const char GROUP_SEPERATOR = '/';
		
		#region torvaRel bindings
		
		/// <summary>
		/// Consecutive elements usually share an end point, so an exact match with the last vertex
		/// reuses that vertex instead of adding a duplicate. Its radius is overwritten, so a
		/// point-only append, with the default 0, resets a matching vertex's radius. Points that
		/// differ only slightly still produce a new vertex.
		/// </summary>
		private static CommonDataLineVertex AppendVertex(this CommonDataNamedLine line, Point p, double radius = 0)
		{
			if (line.VertexList.Count > 0)
			{
				if (line.VertexList.Last().EqualsExact(p))
				{
					var vertex = line.VertexList.Last();
					vertex.Radius = radius;
					return vertex;
				}
			}
			return line.AddNewPoint(p.X, p.Y, p.Z, radius);
		}
		
		/// <summary>
		/// Enumerates the lazily produced sequence here, so exceptions from a GetPoints overload
		/// surface at this call. Returns the last appended vertex, or the line's current last
		/// vertex if the sequence is empty.
		/// </summary>
		private static CommonDataLineVertex AppendVertices(this CommonDataNamedLine line, IEnumerable<Point> points)
		{
			var output = line.GetLastVertex();
			foreach (var p in points)
			{
				output = AppendVertex(line, p);
			}

			return output;
		}
		
		/// <summary>
		/// Keeps each vertex's Radius, which is how a curve's signed radius reaches the line.
		/// </summary>
		private static CommonDataLineVertex AppendVertices(this CommonDataNamedLine line, IEnumerable<CommonDataLineVertex> points)
		{
			var output = line.GetLastVertex();
			foreach (var p in points)
			{
				output = AppendVertex(line, p, p.Radius);
			}

			return output;
		}

		/// <summary>
		/// Single() requires exactly one Start and one End entry. An unresolved point reference
		/// yields null here.
		/// </summary>
		public static IEnumerable<Point> GetPoints(this LandXML1_2.Line line, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
		{
			yield return line.Start.Single().ToValtenia(globalVertexMap);
			yield return line.End.Single().ToValtenia(globalVertexMap);
		}

		/// <summary>
		/// Rotates the unit start direction about the normal formed by the cross product of the two
		/// directions, in 16 equal steps, giving 17 points at the given radius from the center. For
		/// a 90° sweep each step is 5.625°. The last point lands on end only if end lies at that
		/// radius.
		/// </summary>
		private static IEnumerable<Point> ConstructFan(Point start, Point end, Point center, double radius)
		{
			var startVector = new Vector3d(center, start).Normalize();
			var endVector = new Vector3d(center, end).Normalize();
			var normal = startVector.Cross(endVector);
			
			var angle     = Vector3d.SignedAngle(startVector, endVector, normal);
			var stepAngle = angle / 16;

			for (int i = 0; i <= 16; i++)
			{
				var     offset   = startVector.RotateAroundNormal(stepAngle * i, normal);
				yield return new CommonDataLineVertex((center + offset * radius));
			}
		}
		
		/// <summary>
		/// A degenerate start/center/end triangle falls back to a straight segment. Without a
		/// RadiusValue, the arc is fanned around the stored center. With a RadiusValue, four
		/// candidate radii are compared against it: the 3D start-to-center distance, the 3D
		/// circumradius, the 2D start-to-center distance and the 2D circumradius.
		/// </summary>
		public static IEnumerable<CommonDataLineVertex> GetPoints(this LandXML1_2.Curve curve, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
		{
			var start  = curve.Start.Single().ToValtenia(globalVertexMap);
			var end    = curve.End.Single().ToValtenia(globalVertexMap);
			var center = curve.Center.Single().ToValtenia(globalVertexMap);
			var baseToCenterDistance = start.DistanceTo(center);

			if (!Triangle.TryCreate(start, center, end, out var computedTriangle))
			{
				return new[] { new CommonDataLineVertex(start), new CommonDataLineVertex(end) };
			}
			
			if (!curve.RadiusValueSpecified)
			{
				return ConstructFan(start, end, center, baseToCenterDistance).Select(p => new CommonDataLineVertex(p));
			}

			var computedTriangleProjection = computedTriangle.As2D();
			var       computedCircumcenter = computedTriangle.Circumcircle;

			// An invalid 2D projection gives infinity, so this candidate can never be the closest.
			var computedCircumcenterDistance = computedTriangleProjection.CheckIsValid() ? computedTriangleProjection.Circumcircle.Radius : Double.PositiveInfinity;
			var   centerToPointsDistance2d   = start.As2D().Distance2DTo(center.As2D());     // Fix distance as of slight height differences caused by inaccurancy or sleight side direction errors

			var baseDistanceDifference           = Math.Abs(baseToCenterDistance - curve.RadiusValue);
			var computedCircumcenterDistanceDiff = Math.Abs(computedCircumcenter.Radius - curve.RadiusValue);
			var projectCenterDistance            = Math.Abs(centerToPointsDistance2d - curve.RadiusValue);
			var computedTri2dCircumcenterDistanceDiff             = Math.Abs(computedCircumcenterDistance - curve.RadiusValue);
			var minCenterDistance                = Math.Min(baseDistanceDifference, computedCircumcenterDistanceDiff);
			var minProjectedCenterDistance = Math.Min(projectCenterDistance, computedTri2dCircumcenterDistanceDiff);

			// When a 3D candidate matches RadiusValue better than both 2D candidates, the arc is
			// sampled as a 3D fan. Otherwise it is handed on as a start vertex with a signed
			// radius.
			if (minCenterDistance < minProjectedCenterDistance)
			{
				// With RadiusValue 50, a start-to-center distance of 50.4 and a circumradius of
				// 50.1, the circumcircle center and radius 50.1 are used for the fan.
				if (computedCircumcenterDistanceDiff < baseDistanceDifference)
				{
					center = computedCircumcenter.Center;
					baseToCenterDistance = computedCircumcenter.Radius;
				}

				return ConstructFan(start, end, center, baseToCenterDistance).Select(p => new CommonDataLineVertex(p));
			}

			var edge = new Edge(start, end).As2D();

			// The sign comes from the Z of the projected triangle's normal. It is flipped when the
			// 2D start-to-center distance matches better than the 2D circumradius, so the sign of
			// the stored radius carries the turn direction.
			int sign = computedTri2dCircumcenterDistanceDiff > projectCenterDistance ? Math.Sign(computedTriangleProjection.NormalVector.Z) : -Math.Sign(computedTriangleProjection.NormalVector.Z);
			return new[]
			{
				new CommonDataLineVertex(start) { Radius = curve.RadiusValue * sign },
				new CommonDataLineVertex(end)
			};
		}

		/// <summary>
		/// Point names are split on spaces. Names missing from the map are dropped, so "P1  P2 X",
		/// with X unknown, yields P1 and P2.
		/// </summary>
		public static IEnumerable<Point> GetPoints(this LandXML1_2.Chain chain, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
		{
			return chain.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Where(globalVertexMap.ContainsKey).Select(name => globalVertexMap[name]);
		}

		/// <summary>
		/// Flattens every PntList3D of the element into one sequence, in order.
		/// </summary>
		public static IEnumerable<Point> GetPoints(this LandXML1_2.IrregularLine irregularLine, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
		{
			foreach (var points3D in irregularLine.PntList3D)
			foreach (var p in LandXML1_2.LandXMLExtensions.ParsePointList3D(points3D))
			{
				yield return p;
			}
		}

		#region Spirals

		/// <summary>
		/// Only clothoids are sampled. Other types are reported and reduced to their start and end
		/// points. The alignment gets four stations with values 0, 1, 1 + Length and 2 + Length: a
		/// line lead-in one unit behind start, the clothoid at start, a line station at end, and a
		/// lead-out one unit past end.
		/// </summary>
		public static IEnumerable<Point> GetPoints(this LandXML1_2.Spiral spiral, LandXML1_2.CoordGeom geom, int index, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
		{
			var start = spiral.Start.Single().ToValtenia(globalVertexMap);
			var end   = spiral.End.Single().ToValtenia(globalVertexMap);

			if (spiral.SpiType != LandXML1_2.SpiralType.Clothoid)
			{
				GARVOTOR_errorList._Instance.addError($"Unable to handle SpiralType: {spiral.SpiType}");

				yield return start;
				yield return end;
				yield break;
			}

			// The rotation sign from Rot is applied to both radii, so left and right turning
			// spirals differ only in sign.
			int dir = LandXML1_2.LandXMLExtensions.GetSign(spiral.Rot);
			var radiusStart = LandXML1_2.LandXMLExtensions.GetClothoidRadius(spiral.RadiusStart) * dir;
			var radiusEnd   = LandXML1_2.LandXMLExtensions.GetClothoidRadius(spiral.RadiusEnd) * dir;

			var (angleStart, angleEnd) = GetAngles(geom.Elements, index, globalVertexMap);
			// Steps one unit back from start along the incoming tangent angle, and one unit
			// forward from end along the outgoing one, in the XY plane.
			var newStart = (start - Vector3d.XAxis.RotateAroundNormal(angleStart.RAD, Vector3d.Up));
			var newEnd = (end + Vector3d.XAxis.RotateAroundNormal(angleEnd.RAD, Vector3d.Up));
			

			var alignment = new EQPTAxisDef();
			var prefixStation = alignment.AddStation(newStart.X, newStart.Y);
			prefixStation.StationValue = 0;
			prefixStation.Type = EQPTAxisStationDef.TypeDef.TypeLine;
			prefixStation.Angle = angleStart.GRAD;

			var startStation = alignment.AddStation(start.X, start.Y);
			startStation.StationValue = prefixStation.StationValue + 1;
			startStation.Radius = radiusStart;
			startStation.Type = EQPTAxisStationDef.TypeDef.TypeClothoid;
			startStation.Angle = angleStart.GRAD;
			startStation.Param = spiral.A;

			var endStation = alignment.AddStation(end.X, end.Y);
			endStation.StationValue = startStation.StationValue + spiral.Length;
			endStation.Radius = radiusEnd;
			endStation.Angle = angleEnd.GRAD;
			endStation.Type = EQPTAxisStationDef.TypeDef.TypeLine;

			var postfixStation = alignment.AddStation(newEnd.X, newEnd.Y);
			postfixStation.Angle = angleEnd.GRAD;
			postfixStation.StationValue = endStation.StationValue + 1;

			var success = alignment.CreateGeomByDef();

			// Samples i = 0 to 15 at start station + i·Length/16, so the spiral's end point itself
			// is not emitted by this method.
			var invPoint   = spiral.Length / 16d;
			// This one instance is filled by ref on each call, and it is converted before the next
			// call overwrites it.
			var returnPoint = new GeoPoint3D();
			for (int i = 0; i < 16; i++)
			{
				var invStationToAlignment = startStation.StationValue + invPoint * i;
				success = alignment.GetPoint3D(invStationToAlignment, 0d, 0d, ref returnPoint);
				yield return returnPoint.ToValteniaPoint();
			}
		}
		
		/// <summary>
		/// Takes each neighbour's direction from its own Start to End. For a curve neighbour this
		/// is the chord, not the tangent. The angle is 0 when there is no neighbour on that side,
		/// or when the neighbour is not an ICoordGeomElement.
		/// </summary>
		private static (Angle angleStart, Angle angleEnd) GetAngles(IReadOnlyList<object> geomElements, int currentIndex, IReadOnlyDictionary<string, CommonDataNamedPoint> globalPoints)
		{
			double? startAngle;
			double? endAngle;
			
			if (currentIndex != 0 && geomElements[currentIndex - 1] is LandXML1_2.ICoordGeomElement lineBefore)
			{
				startAngle = -Vector3d.SignedAngle(Vector3d.XAxis, new Vector3d(lineBefore.Start.Single().ToValtenia(globalPoints), lineBefore.End.Single().ToValtenia(globalPoints)));
			}
			else
			{
				startAngle = 0;
			}

			if (currentIndex != geomElements.Count - 1 && geomElements[currentIndex + 1] is LandXML1_2.ICoordGeomElement lineAfter)
			{
				endAngle = -Vector3d.SignedAngle(Vector3d.XAxis, new Vector3d(lineAfter.Start.Single().ToValtenia(globalPoints), lineAfter.End.Single().ToValtenia(globalPoints)));
			}
			else
			{
				endAngle = 0;
			}

			return (Angle.FromRAD(startAngle.Value), Angle.FromRAD(endAngle.Value));
		}
		#endregion

		/// <summary>
		/// The loop index is passed to spirals so that GetAngles can inspect the neighbouring
		/// elements. A blank geometry name becomes "N/A"; GetLines later renames plan-feature
		/// lines.
		/// </summary>
		private static CommonDataNamedLine GetNamedLine(LandXML1_2.CoordGeom geom, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
		{
			var line = new CommonDataNamedLine() { Name = string.IsNullOrWhiteSpace(geom.Name) ? "N/A" : geom.Name};
			for (int i = 0; i < geom.Elements.Count; i++)
			{
				var element = geom.Elements[i];
				switch (element)
				{
					case LandXML1_2.Line lineElement:
						line.AppendVertices(lineElement.GetPoints(globalVertexMap));
						break;
					case LandXML1_2.Curve curve:
						line.AppendVertices(curve.GetPoints(globalVertexMap));
						break;
					case LandXML1_2.Chain chain:
						line.AppendVertices(chain.GetPoints(globalVertexMap));
						break;
					case LandXML1_2.IrregularLine irregularLine:
						line.AppendVertices(irregularLine.GetPoints(globalVertexMap));
						break;
					case LandXML1_2.Spiral spiral:
						line.AppendVertices(spiral.GetPoints(geom, i, globalVertexMap));
						break;
					default:
						GARVOTOR_errorList._Instance.addError($"Unable to parse geometry element: {element}");
						break;
				}
			}

			return line;
		}
		
		
		/// <summary>
		/// Succeeds only when a Feature with Code LINE_TYPE has a Property labelled LINE_TYPE. The
		/// first match of each is used.
		/// </summary>
		private static bool TryGetLineCode(LandXML1_2.CoordGeom geom, out string code)
		{
			code = null;
			if (!geom.FeatureSpecified)
				return false;

			var feature = geom.Feature.FirstOrDefault(f => f.Code == LINE_CODE_KEY);
			if (feature is not { PropertySpecified: true })
				return false;

			var property = feature.Property.FirstOrDefault(p => p.Label == LINE_CODE_KEY);
			if (property is null)
				return false;

			code = property.Value;
			return true;
		}

		public static IEnumerable<IGrouping<string, CommonDataNamedLine>> GetLines(this LandXML1_2.LandXml landXml, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap = null)
		{
			if (landXml is null)
				throw new ArgumentNullException(nameof(landXml));

			if (!landXml.PlanFeaturesSpecified && !landXml.ParcelsSpecified)
				return Array.Empty<IGrouping<string, CommonDataNamedLine>>();

			// The map is built at most once and shared by every element lookup.
			globalVertexMap = globalVertexMap ?? landXml.GetGlobalPoints();
			List<(CommonDataNamedLine namedLine, string group)> lines = new List<(CommonDataNamedLine namedLine, string group)>();

			int lineNumber = 1;
			
			if (landXml.PlanFeaturesSpecified)
				foreach (var planFeatures in landXml.PlanFeatures)
				{
					foreach (var planFeature in planFeatures.PlanFeature)
					{
						if (!planFeature.CoordGeomSpecified)
							continue;

						foreach (var geom in planFeature.CoordGeom)
						{
							var namedLine = GetNamedLine(geom, globalVertexMap);
							namedLine.Name = $"Line {lineNumber++}";
							lines.Add((namedLine, null));
							if (TryGetLineCode(geom, out var code))
								namedLine.LineCode = code;
						}
					}
				}

			if (landXml.ParcelsSpecified)
			{
				foreach (var namedLine in GetLinesFromParcels(landXml.Parcels, globalVertexMap, "Parcels"))
					lines.Add((namedLine.line, namedLine.group));
			}

			return lines.GroupBy(
				t => t.group,
				t => t.namedLine);
		}

		public static IEnumerable<(string group, CommonDataNamedLine line)> GetLinesFromParcels(IEnumerable<LandXML1_2.Parcels> parcels, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap = null, string currentHierarchy = null)
		{
			foreach (var parcel in parcels)
			{
				foreach (var namedLine in GetLinesFromParcels(parcel, globalVertexMap, currentHierarchy))
					yield return namedLine;
			}
		}
		
		/// <summary>
		/// Every level contributes its name to the path, and empty names are skipped. A container
		/// "Block" holding parcel "Lot1" gives "Parcels/Block/Lot1", and that parcel's child
		/// containers recurse with this path as their parent.
		/// </summary>
		public static IEnumerable<(string group, CommonDataNamedLine line)> GetLinesFromParcels(LandXML1_2.Parcels parcels, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap = null, string currentHierarchy = null)
		{
			currentHierarchy = JoinHierarchy(currentHierarchy, parcels.Name);

			foreach (var parcel in parcels.Parcel)
			{
				var hierarchy = JoinHierarchy(currentHierarchy, parcel.Name);

				foreach (var namedLine in GetLinesFromParcel(parcel, globalVertexMap))
					yield return (hierarchy, namedLine);
				
				foreach (var childParcels in parcel.Parcels)
				foreach (var namedLine in GetLinesFromParcels(childParcels, globalVertexMap, hierarchy))
					yield return namedLine;
			}
		}

		/// <summary>
		/// Yields nothing when the parcel has no CoordGeom, and otherwise one named line per
		/// CoordGeom, with its line code when present.
		/// </summary>
		public static IEnumerable<CommonDataNamedLine> GetLinesFromParcel(LandXML1_2.Parcel parcel, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap = null)
		{
			if (!parcel.CoordGeomSpecified)
				yield break;

			
			foreach (var geom in parcel.CoordGeom)
			{
				var namedLine = GetNamedLine(geom, globalVertexMap);
				if(TryGetLineCode(geom, out var code))
					namedLine.LineCode = code;
				yield return namedLine;
			}
		}

		#endregion
		
		#region LandXML bindings

		public static IReadOnlyDictionary<string, CommonDataNamedPoint> GetGlobalPoints(this LandXML1_2.LandXml landXml)
		{
			var output = new Dictionary<string, CommonDataNamedPoint>();
			foreach (var cgPoints in landXml.CgPoints)
			foreach (var cgPoint in cgPoints.CgPoint)
			{
				// The first point with a given name wins. Later duplicates are only reported as
				// errors. A point without a name gets a key of its own, so none of them is lost.
				var key = cgPoint.Name ?? Guid.NewGuid().ToString();
				if (output.ContainsKey(key))
				{
					GARVOTOR_errorList._Instance.addError("Duplicate Key found in global points: " + cgPoint.Name);
					continue;
				}
				
				// A missing code or name is stored as an empty string, while the dictionary key
				// for an unnamed point is still its generated Guid.
				var namedPoint = new CommonDataNamedPoint(cgPoint.ToValtenia(null))
				{
					Code = cgPoint.Code ?? string.Empty,
					Name     = cgPoint.Name ?? string.Empty
				};
				
				output.Add(key, namedPoint);
			}
            
			return output.AsReadOnly();
		}

		/// <summary>
		/// Throws on null arguments and does nothing for an empty list. A CgPoints container is
		/// created only when none is specified, and points always go into the first container.
		/// </summary>
		public static void AddPoints(this LandXML1_2.LandXml landXml, IReadOnlyList<CommonDataNamedPoint> points) 
		{
			if (landXml is null) 
				throw new ArgumentNullException(nameof(landXml));
			
			if (points is null)
				throw new ArgumentNullException(nameof(points));
			
			if (points.Count == 0)
				return;
            
			if (!landXml.CgPointsSpecified)
				landXml.CgPoints.Add(new LandXML1_2.CgPoints());
			
			var target = landXml.CgPoints[0];
            
			foreach (var p in points)
			{
				var cgPoint = new LandXML1_2.CgPoint
				{
					Code = p.Code,
					Name     = p.Name,
					Value    = LandXML1_2.LandXMLExtensions.FormatCoordinates(p, false)
				};
                
				target.CgPoint.Add(cgPoint);
			}
		}

		#region GetLines

		/// <summary>
		/// Each line becomes its own PlanFeature with a single CoordGeom. Arcs are flattened by
		/// CreateCopyWithoutArcs first, and the resulting vertices are written as straight Line
		/// elements. A non-blank LineCode is written in the shape that TryGetLineCode reads back.
		/// </summary>
		public static void AddLines(this LandXML1_2.LandXml landXml, IReadOnlyList<CommonDataNamedLine> lines)
		{
			if (landXml is null) 
				throw new ArgumentNullException(nameof(landXml));
			
			if (lines is null)
				throw new ArgumentNullException(nameof(lines));
			
			if (lines.Count == 0)
				return;
			
			if (!landXml.PlanFeaturesSpecified)
				landXml.PlanFeatures.Add(new LandXML1_2.PlanFeatures());
			
			var target = landXml.PlanFeatures[0];

			foreach (var namedLine in lines)
			{
				var planFeature = new LandXML1_2.PlanFeature();
				target.PlanFeature.Add(planFeature);
				var coordGeom = new LandXML1_2.CoordGeom();
				planFeature.CoordGeom.Add(coordGeom);
				var elements = coordGeom.Elements;
				
				ReadOnlyCollection<LandXML1_2.Line> linesXml = namedLine
					.CreateCopyWithoutArcs(5)
					.VertexList.Pair()
					.Select(t => new LandXML1_2.Line(t.Item1, t.Item2, false))
					.AsReadOnly();
				
				if (!string.IsNullOrWhiteSpace(namedLine.LineCode))
				{
					var feature = new Feature()
					{
						Code = LINE_CODE_KEY
					};
					feature.Property.Add(new Property(){ Label = LINE_CODE_KEY, Value = namedLine.LineCode});
					coordGeom.Feature.Add(feature);
				}

				elements.AddRange(linesXml);
			}
		}

		#endregion

		#region GetPoints
		
		/// <summary>
		/// A non-blank PntRef takes precedence and is looked up in the map. An unknown reference
		/// returns null, which callers pass along as a point. Without a reference, the coordinates
		/// are parsed from the element's own text by ParsePointYX.
		/// </summary>
		public static Point ToValtenia(this LandXML1_2.PointType pointType,  IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
		{
			if (!String.IsNullOrWhiteSpace(pointType.PntRef))
			{
				if (!globalVertexMap.TryGetValue(pointType.PntRef, out var namedPoint))
				{
					return null;
				}

				return namedPoint.ToValteniaPoint();
			}

			return LandXML1_2.LandXMLExtensions.ParsePointYX(pointType.Value);
		}

		#endregion
		#endregion
		
		
		#region Helpers
		
		/// <summary>
		/// An empty side returns the other unchanged: ("Parcels", null) gives "Parcels", and
		/// ("Parcels", "A") gives "Parcels/A".
		/// </summary>
		internal static string JoinHierarchy(string parent, string child)
		{
			if (String.IsNullOrEmpty(parent))
				return child;
			if (String.IsNullOrEmpty(child))
				return parent;
			return $"{parent}{GROUP_SEPERATOR}{child}";
		}

		#endregion
	}
}
