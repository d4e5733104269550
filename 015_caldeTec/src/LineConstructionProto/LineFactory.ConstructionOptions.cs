/*
 * Three option classes nested in LineFactory supply different ways to add vertices to the line
 * being constructed. AttachToOtherLineConstructionOptions has helpers that pick a start and end
 * vertex on an existing line and copy the vertices between them, wrapping around closed lines.
 * DefaultLineConstruction adds one picked point, optionally pulled to a fixed horizontal length.
 * DgmEdgeIntersection adds every point where the new segment crosses a triangle edge of the chosen
 * horizon, using an octree built on first use and dropped whenever the horizon changes.
 */
using System;
using solvino.drareTra;
using AsyncBridge;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BralaVel;
using valtenia.VectorGeometry;
using zendaZa;
using zendaZa.Interactive;
using zendaZa.ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using solvino;
using telnezo;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using gardeZo;
using fennoNor;
using fennoNor.Extensions;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.telnezo.Octree;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IList = System.Collections.IList;
using zendaZa.Interactive.Options;

namespace LineConstructionProto;

public partial class LineFactory
	: XtraUserControl,
		ILineCreationToolModuleConnection,
		ILineCreationToolPointProvider,
		ILineFactory,
		ILineFactoryEvents
{
	#region Construction Options
	public sealed partial class AttachToOtherLineConstructionOptions
		: OptionsBase, IConstructionOptions
	{
		private readonly CAD_ConversionTool _cadConverter;
		private readonly RepositoryItemCheckedComboBoxEdit _filterEdit;

		/// <summary>
		/// Both settings are static, so every instance shares them and a value set on one instance
		/// is seen by all others.
		/// </summary>
		private static GuidingLineSources _pickFilter;
		private static bool _forceEntireLine;

		static AttachToOtherLineConstructionOptions()
		{
			// Complementing the zero value sets every bit, so the filter starts with all
			// GuidingLineSources flags selected.
			_pickFilter = ~default(GuidingLineSources);
		}

		public AttachToOtherLineConstructionOptions()
		{
			ForwardLoop = true;
			// Because the backing field is static, constructing any new instance resets
			// ForceEntireLine to false for all instances.
			ForceEntireLine = false;
			
			_cadConverter = new CAD_ConversionTool();

			_filterEdit = new RepositoryItemCheckedComboBoxEdit();
			// Fills the checked combo with the flag values of GuidingLineSources, so PickFilter is
			// edited as a set of checkboxes.
			_filterEdit.SetFlags(typeof (GuidingLineSources));
		}

		#region Properties

		[Browsable(false)]
		public override ControlCategories Category { get { return ControlCategories.Construction; } }
		[Browsable(false)]
		public override bool ShowGrid { get { return true; } }
		[Browsable(false)]
		public override string MainFieldName { get { return "PickFilter"; } }
		[Browsable(false)]
		public bool ForwardLoop { get; private set; }

		[Category("Einstellungen")]
		[DisplayName("Filter")]
		public GuidingLineSources PickFilter
		{
			get { return _pickFilter; }
			set { _pickFilter = value; }
		}
		
		[Browsable(false)]
		[Category("Einstellungen")]
		[DisplayName("Ganze Linie")]
		public bool ForceEntireLine
		{
			get { return _forceEntireLine; }
			set { _forceEntireLine = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Only the PickFilter column gets the checked-combo editor; null is returned for every
		/// other field.
		/// </summary>
		public override RepositoryItem GetRepository(string fieldName, Type type)
		{
			if (fieldName == "PickFilter")
				return _filterEdit;

			return null;
		}

		#region Private Methods

		/// <summary>
		/// Returns new vertices built by args.CreateVertex for the inclusive range from start to
		/// end, or an empty list when both indices are equal. A line whose first and last vertex
		/// are exactly equal is treated as closed and sliced through WrappingList in the
		/// ForwardLoop direction. An open line is read in index order and reversed when start &gt;
		/// end: start 3 and end 1 copies vertices 1, 2 and 3, then yields 3, 2, 1.
		/// </summary>
		private IReadOnlyList<CommonDataLineVertex>
			GetSegment(CommonDataNamedLine line, int start, int end, ConstructVerticesEventArgs args, bool isPreview)
		{
			if (start == end)
			{
				// selecting two times the same vertex
				return Array.Empty<CommonDataLineVertex>();
			}

			List<CommonDataLineVertex> segment;
			if (line.GetFirstVertex().EqualsExact(line.GetLastVertex()))
			{
				// closed line, consider wrapping
				var wrapping = new WrappingList<CommonDataLineVertex>(line.VertexList);
				var vertices = (ForwardLoop ? wrapping.SliceForward(start, end) : wrapping.SliceBackward(start, end))
					.Select(v => args.CreateVertex(v, v.Radius))
					.AsReadOnly();
				// The final vertex of the copied segment gets radius 0, so no arc is carried past
				// the segment's end.
				vertices.Last().Radius = 0;

				if (!ForwardLoop)
					InvertReversedRadii(vertices);

				// Transform runs after the radius changes, on the same vertex objects the method
				// returns.
				Transform(args, vertices);
				return vertices;
			}

			segment = new List<CommonDataLineVertex>();
			bool reversed = start > end;
			if (reversed)
			{
				var tmp = start;
				start = end;
				end = tmp;
			}

			for (int i = start; i <= end; i++)
			{
				segment.Add(args.CreateVertex(line.VertexList[i], line.VertexList[i].Radius));
			}

			if (reversed)
			{
				segment.Reverse();
				// Reversing the list is not enough on its own; the radii must also be adapted to
				// the new direction.
				InvertReversedRadii(segment);
			}

			segment.Last().Radius = 0;

			Transform(args, segment);
			return segment;
		}

		/// <summary>
		/// Asks the user for a start and an end vertex on baseLine and returns their indices. A
		/// skipped first pick returns (0, 0); a missing start gives index 0 and a missing end gives
		/// the last index, so with 6 vertices and no end pick the result ends at 5.
		/// </summary>
		private (int startIndex, int endIndex) PickRange(ConstructVerticesEventArgs args, CommonDataNamedLine baseLine,
			bool linkableLine)
		{
			_rangeLine = baseLine;
			// Keys compare by object identity, so vertices with equal coordinates get separate
			// entries as long as they are separate objects, and Add does not fail on them.
			Dictionary<CommonDataLineVertex, int> indexMap =
				new(ReferenceEquality<CommonDataLineVertex>.Default);
			for (int i = 0; i < baseLine.VertexList.Count; i++)
			{
				indexMap.Add(baseLine.VertexList[i], i);
			}


			CommonDataLineVertex? start = null;
			var hasStart =
				args.PickPoint("Linie wählen",
					drawData => MakeDrawData(args, drawData, new[] { start }, out start)) is not null;

			// Only the first pick is checked for a skip; the second pick has no such check.
			if (args.IsSkipped)
			{
				return (0, 0);
			}

			var startIndex = hasStart ? indexMap[start!] : 0;

			CommonDataLineVertex? end = null;
			var hasEnd =
				args.PickPoint("Segment letztem Punkt wählen",
					drawData => MakeDrawData(args, drawData, null, out end)) is not null;

			var endIndex = hasEnd ? indexMap[end!] : baseLine.VertexList.Count - 1;
			return (startIndex, endIndex);
		}
		#endregion
		#endregion
	}
	#endregion


	#region Construction Options
	public sealed class DefaultLineConstruction
		: OptionsBase, IConstructionOptions
	{
		private readonly InteractiveDoubleBuilder _fixedLength;

		public DefaultLineConstruction()
		{
			_fixedLength = new InteractiveDoubleBuilder("Feste Länge");
		}

		public override ControlCategories Category
		{
			get { return ControlCategories.Construction; }
		}

		public override bool ShowGrid
		{
			get { return false; }
		}

		public override IReadOnlyList<IInteractiveValue> InteractiveValues
		{
			get
			{
				return new[] { _fixedLength };
			}
		}

		/// <summary>
		/// Returns false only when the pick is cancelled; when GetPoint rejects the point it still
		/// returns true without adding a vertex, so construction can go on.
		/// </summary>
		public bool ConstructPoints(ConstructVerticesEventArgs args)
		{
			var proto = args.PickPointWithHeight("Zielpunkt wählen", null);
			if (proto is null)
				return false;

			var point = GetPoint(args.Current.GetLastVertex(), proto);
			if (point is null)
				return true;

			var tris = args.AddVertex(point, 0);
			
			return true;
		}

		/// <summary>
		/// With no previous vertex or no fixed length, the pick is returned unchanged. Otherwise
		/// the point moves from last along the horizontal direction by the fixed length, and the
		/// height difference is scaled by the same ratio: last (0,0,10), pick (3,4,12), length 10
		/// gives ratio 10/5 = 2 and the point (6,8,14).
		/// </summary>
		private Point? GetPoint(Point? last, Point proto)
		{
			if (last is null || !_fixedLength.HasValue)
				return proto;

			// A fixed length of zero or less yields no point at all.
			if (_fixedLength.Value <= 0)
				return null;

			var direction2d = new Vector3d(last.As2D(), proto.As2D());
			// A pick straight above or below the last vertex has no horizontal direction to
			// normalize.
			if (direction2d.Norm < double.Epsilon)
				return null;

			var deltaZ = proto.Z - last.Z;
			var newLength = _fixedLength.Value;

			var heightRatio = newLength / direction2d.Norm;
			var newZ = last.Z + deltaZ * heightRatio;

			var newPoint = last + direction2d.Normalize()*(newLength);
			newPoint.Z = newZ;
			return newPoint;
		}

		public override void DrawTemp(DrawTempGraphicsEventArgs args)
		{
			var point = GetPoint(args.Current.GetLastVertex(), args.Transformed.ToValteniaPoint());

			// Null only comes from an invalid length or a pick over the last vertex, so the normal
			// preview is drawn instead.
			if (point is null)
			{
				DefaultDraw(args);
				return;
			}

			DrawCurrent(args);
			DrawDefaultAngle(args);
			AddDefaultTooltips(args, point);
			
			args.DraggingData.DGL.AddPoint2D(point, 0.5, 0.002);

			if (args.Current.VertexList.Count > 0)
			{
				args.DraggingData.DGL.AddLine2D(args.Current.VertexList.Last(), point);
			}
		}
	}
	#endregion

	#region ConstructEdgeIntersection
	public sealed class DgmEdgeIntersection
		: OptionsBase, IConstructionOptions
	{
		/// <summary>
		/// Preview values set inside the pick callback and shown as tooltips by DrawTemp;
		/// ConstructPoints clears them at the start and on every callback.
		/// </summary>
		private double? _currentLength;
		private int? _currentCount;
		private readonly RepositoryItemComboBox _horizonCombo;
		/// <summary>
		/// Built on demand by InitializeLookup and cleared by the Horizon setter, so it always
		/// matches the current horizon.
		/// </summary>
		private BoundsOctree<Edge>? _tree;
		private isl_interface_dgmHorizon? _horizon;

		public DgmEdgeIntersection(RepositoryItemComboBox horizonCombo)
		{
			_horizonCombo = horizonCombo;
			_tree = null;
			_currentLength = null;
			_currentCount = null;
		}

		#region Properties

		[Browsable(false)]
		public override ControlCategories Category
		{
			get { return ControlCategories.Construction; }
		}

		[Browsable(false)]
		public override bool ShowGrid
		{
			get { return true; }
		}

		[Browsable(false)]
		public override string MainFieldName
		{
			get { return "Horizon"; }
		}

		[Category("Quelle")]
		[DisplayName("Horizont")]
		public isl_interface_dgmHorizon? Horizon
		{
			get { return _horizon; }
			set
			{
				if (_horizon == value) return;
				RaisePropertyChanged("Horizon");
				// Dropping the octree forces InitializeLookup to rebuild it from the new horizon
				// on the next construction.
				_tree = null;
				_horizon = value;
			}
		}

		#endregion


		#region Methods
		#region Private Methods

		/// <summary>
		/// Flattens all triangle edges to 2D, drops zero-length ones and removes duplicates
		/// regardless of direction, so an edge shared by two triangles is stored once. The octree
		/// is seeded with the first edge's length and start point. With no usable edge, _tree stays
		/// null and ConstructPoints falls back to a plain vertex pick.
		/// </summary>
		private void InitializeLookup()
		{
			if (_tree is not null || _horizon is null)
				return;

			var distinctEdges = _horizon.IF_GetTriangleList()
				.Cast<Triangle>()
				.SelectMany(t => t.Edges)
				.Select(e => e.As2D())
				.Where(e => e.Length > 0)
				.Distinct(Edge.TwoWayEquality)
				.ToList();

			var referenceEdge = distinctEdges.FirstOrDefault();
			if (referenceEdge is null)
				return;

			_tree = new BoundsOctree<Edge>(referenceEdge.Length,
				referenceEdge.StartPoint.ToOctreePoint(), 0.001);

			foreach (var edge in distinctEdges)
			{
				_tree.Add(edge, edge.GetBoundingBox2D(0));
			}
		}

		/// <summary>
		/// Checks only the edges whose 2D boxes overlap the segment's box, keeps the intersections
		/// that exist, removes duplicates and the segment's own end points, and orders the rest by
		/// distance from the start so they are added in travel order.
		/// </summary>
		private IReadOnlyList<Point> GetPoints(Edge e)
		{
			if (e.Length == 0 || _tree is null)
				return Array.Empty<Point>();

			e = e.As2D();
			// The push is popped at the end of the method, so the tolerance of 0.001 applies
			// only to these intersection tests.
			Global.PushEpsilon(0.001, Global.RelativeEpsilon);
			try
			{
			return _tree
				.GetColliding(e.GetBoundingBox2D(0))
				.Select(e.Intersect2d)
				.NotNull()
				.Distinct()
				.Except(e.Points, Point.ExactPointEquality)
				.OrderBy(e.StartPoint.DistanceTo)
				.AsReadOnly();
			}
			finally
			{
				Global.PopEpsilon();
			}
		}

		#endregion
		#region OptionsBase Overrides
		/// <summary>
		/// The first vertex, or any vertex when no octree exists, is picked as a plain point. After
		/// that, the user picks a corner while the preview shows the crossings; on confirm, the
		/// crossings and then the corner itself are added.
		/// </summary>
		public bool ConstructPoints(ConstructVerticesEventArgs args)
		{
			_currentCount = null;
			_currentLength = null;

			InitializeLookup();

			if (_tree is null || args.Current.GetVertexCount() == 0)
			{
				return args.AddNewVertex("Startpunkt der Linie", null, true) is not null;
			}

			var last = args.Current.GetLastVertex()!;
			var end = args.PickPointWithHeight("Eckpunkt auswählen", drawData =>
			{
				_currentCount = null;
				_currentLength = null;

				drawData.DGL.AddAdaptiveModesOn();
				var endPoint = args.PreTransform(drawData.World).ToValteniaPoint();
				var e = new Edge(last, endPoint);

				var points = GetPoints(e);

				_currentLength = e.Length2D;

				if (points.Count > 0)
				{
					foreach (var point in points)
					{
						drawData.DGL.AddPoint2D(point, 5, 2);
					}

					_currentCount = points.Count;
				}

				drawData.DGL.AddLine2D(last, endPoint);
			});
			if (end is null)
				return false;

			// Crossings are computed again for the confirmed end point, not taken from the last
			// preview.
			var path = GetPoints(new Edge(last, end));

			// The crossings come from 2D edges, so heights are assigned before they are added as
			// vertices.
			args.SetHeights(path, false);

			args.AddVertices(path);
			var _ = args.AddVertex(end, 0);
			return true;
		}

		public override void DrawTemp(DrawTempGraphicsEventArgs args)
		{
			base.DrawTemp(args);

			if (_currentCount.HasValue)
			{
				// A single crossing gets its own wording; any other count is shown with the
				// number.
				args.AddTooltip(_currentCount.Value == 1
					? new InteractiveTooltip("Nächste Schnittkante in diese Richtung gefunden")
					: new InteractiveTooltip(string.Format("{0} Schnittkanten in diese Richtung gefunden", _currentCount)));
			}

			if (_currentLength.HasValue)
			{
				args.AddTooltip(new InteractiveTooltip(string.Format("Ziellänge {0}", _currentLength.Value)));
			}
		}

		public override RepositoryItem GetRepository(string fieldName, Type type)
		{
			// Only the Horizon column uses the combo passed to the constructor.
			if (fieldName == "Horizon")
				return _horizonCombo;

			return null;
		}
		#endregion
		#endregion
	}
	#endregion
}
