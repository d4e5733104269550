using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using valtenia.VectorGeometry;
using solsaBex;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using caldero;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using idt = solsaBex.InterfaceProjectManagement;

namespace solvino.zalroRia.BMMacros
{
	public sealed partial class BmMacroLine : IPostInitializationSerialization<BmMacroLineGroup>, IPostInitializationSerialization<IBmMacroLookup>, garvotor_interface_bufferedDrawable, garvotor_interface_drawable, ICalleViaImportUpdatable, garvotor_interface_node_iconname, IGraphicDataSourceConnectedObject
	{
		#region Ctor varieties / Initializers
		
		public void PostDefineSerializationData([NotNull] SerializationCallback cb, IBmMacroLookup parent)
		{
			// Version 2 adds the post effects after the base data, so files of version 1 are still
			// read without them.
			cb.HandleVersion(2);
			switch (cb.SerializationVersion)
			{
				case 1:
					SerializeUp(cb, parent);
					break;
				case 2:
					SerializeUp(cb, parent);
					// Must come after SerializeUp so the post effects data follows the line data
					// in the stream.
					PostEffects.PostDefineSerializationData(cb, this);
					break;
			}
		}

		public void PostDefineSerializationData(SerializationCallback cb, [NotNull] BmMacroLineGroup parent)
		{
			cb.HandleVersion(1);
			switch (cb.SerializationVersion)
			{
				case 1:

					Group = parent;
					break;
			}
		}

		#endregion Ctor varieties / Initializers

		#region Node interface

		public string GetTitle()
		{
			return "Macro Lines";
		}

		public string GetCaption()
		{
			return Name;
		}

		public isl_interface_commonData_ObjectNode GetLayerRootNode()
		{
			return idt.Instance.GetVolumeNode();
		}

		#endregion

		#region Station chains
		
		public static StationChangeIntersection ConvertStationChain([NotNull] BmMacroLine line, [NotNull] BmMacro macro, [NotNull] BmMacro.StationChain chain, [NotNull] Point point1, [CanBeNull] Action<IReadOnlyList<BmMacro.StationChain.Entry>> customizeOffsets)
		{
			//work with a copy of the entries, we'll customize them for this occasion
			var entries = chain.Entries.Select(e => e.Copy()).ToList().AsReadOnly();

			//allow a function that can slightly adapt the offset values to translate from volume to connection position 
			customizeOffsets?.Invoke(entries);
			
			// Taken from the original chain, not the customized copies; only the index is used, to
			// mark which entry gets no interpolated default.
			var indexOfStationAtStart = chain.GetFarthestEntryIndex(line.Points.Select(p => p.Point).AsReadOnly());

			// Throws if the chain has no entries, since the first entry is read unconditionally.
			var entryFirst = entries[0];
			//note that we create the first change first, and then use it to connect the rest
			//	this is because they are simply offsets from the origin
			var firstCreatedChange = new StationChangeIntersection(
																	point1, 
																	point1, 
																	entryFirst.StationNext,
																	line, 
																	UpReferenceModeChanges.LineDefault, 
																	ForcedUpVectorModeChanges.LineDefault)
			{
				StationPrev = entryFirst.StationPrev,
				StationNewDefault = indexOfStationAtStart != 0 ? macro.Interpolated : null
			};

			firstCreatedChange.OverridesPrev.OverrideValues(entryFirst.OverridesBackward);
			firstCreatedChange.OverridesPrev.Name = entryFirst.OverridesBackward.Name;
			firstCreatedChange.OverridesNext.OverrideValues(entryFirst.OverridesForward);
			firstCreatedChange.OverridesNext.Name = entryFirst.OverridesForward.Name;

			IStationChange latestCreatedChange = firstCreatedChange;

			for (int i = 1; i < entries.Count; i++)
			{
				var entry = entries[i];
				// When the farthest entry is the first one, index 0, no follow-up is at start and
				// every follow-up gets the interpolated default.
				var isAtStart = i == indexOfStationAtStart;
				var followUpChange = new FollowUpStationChange(latestCreatedChange)
				{
					Distance = entry.Offset,
					StationNewDefault = !isAtStart ? macro.Interpolated : null,
					StationPrev = entry.StationPrev,
					StationNext = entry.StationNext,
					Measure2D = chain.Measure2D
				};

				followUpChange.OverridesPrev.OverrideValues(entry.OverridesBackward);
				followUpChange.OverridesPrev.Name = entry.OverridesBackward.Name;
				followUpChange.OverridesNext.OverrideValues(entry.OverridesForward);
				followUpChange.OverridesNext.Name = entry.OverridesForward.Name;

				// Links the chain forward; each follow-up is built from the change before it, so
				// the order of entries is the order along the line.
				latestCreatedChange.FollowUpStation = followUpChange;
				latestCreatedChange = followUpChange;
			}

			// Only the head is returned; the rest is reachable through FollowUpStation.
			return firstCreatedChange;
		}
		#endregion Station chains

		#region Serialization

		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				Guid = cb.AddGUID(Guid);
				Name = cb.AddString(Name);
				Direction = cb.AddIntEnum(Direction);
				EnableLineExport = cb.AddBool(EnableLineExport);
				InterpolateDefaultInjections = cb.AddBool(InterpolateDefaultInjections);
				TryRemoveSelfIntersections2D = cb.AddBool(TryRemoveSelfIntersections2D);
				PropogateOverrides = cb.AddBool(PropogateOverrides);
				TriangulationMode = cb.AddIntEnum(TriangulationMode);
				MaximumStationedDistance = cb.AddDouble(MaximumStationedDistance);
				// The modes are stored in their fields; the values passed the setters' guards when
				// they were set.
				_defaultUpReferenceMode = cb.AddIntEnum(_defaultUpReferenceMode);
				_defaultForcedUpVector = cb.AddIntEnum(_defaultForcedUpVector);
				_startUpReferenceMode = cb.AddIntEnum(_startUpReferenceMode);
				_startForcedUpVectorMode = cb.AddIntEnum(_startForcedUpVectorMode);
				// Station changes and points are created here; SerializeUp links them to the
				// macro's stations afterwards, in this order.
				cb.AddGenericObjectList(_stationChanges);
				cb.AddGenericObjectList(_points);
				cb.AddGenericObjectList(_crossAngleReferenceLines);
				cb.AddDictionary(_externalLines, (Func<string, string>)cb.AddString, cb.AddObjectNullable);
				// The effects are created here and get their targets in the post pass.
				PostEffects.DefineSerializationData(cb);
			}
		}

		private void SerializeUp(SerializationCallback cb, IBmMacroLookup parent)
		{
			if (cb.IsReadMode())
			{
				// In read mode the values passed in are ignored and the stored GUIDs come back, so
				// the read order must match the write order below.
				var macroGuid = cb.AddGUID(Guid.Empty);
				var startStationGuid = cb.AddGUID(Guid.Empty);
				// Macro must be resolved before StartStation, because the station is looked up in
				// that macro's stations.
				Macro = parent.GetMacro(macroGuid);
				StartStation = Macro.Stations[startStationGuid];
			}
			else
			{
				cb.AddGUID(Macro.Guid);
				cb.AddGUID(StartStation.Guid);
			}

			// Station changes are written before points; reading depends on the same order and on
			// the collections already holding the matching count of items.
			foreach (var stationChange in _stationChanges)
				stationChange.PostDefineSerializationData(cb, this);

			foreach (var point in _points)
				point.PostDefineSerializationData(cb, this);
		}

		#endregion Serialization

		#region ObmenoExchange

		public void ExportObmenoXChange(global::CalleVia.EntityGroupType macroRoot, global::CalleVia.RootContainer root)
		{
			var composite = new global::CalleVia.CompositeType(Name, Guid);
			macroRoot.Composite.Add(composite);

			var mainLine = new global::CalleVia.IndexedGeometryType("line", "Network")
			{
				// A fresh id each export, so the main line gets a different UId every time.
				UId = Guid.NewGuid().ToString(),
				Indices = new global::CalleVia.IndexArrayType(),
				Vertices = new List<global::CalleVia.BaseVertexType>()
			};

			composite.Add(mainLine, "Geometries");
			// Index i matches the vertex position, so the exported line connects the points in
			// list order.
			for (int i = 0; i < Points.Count; i++)
			{
				var point = Points[i];
				mainLine.Vertices.Add(item: new global::CalleVia.IdVertexType(point.Point.X, point.Point.Y, point.Point.Z, point.Guid));
				mainLine.Indices.Value.Add(i);
			}

			foreach (var stationChange in _stationChanges)
			{
				// The second vertex is one unit along the change direction, so each change exports
				// as a unit-length segment; a zero vector here cannot be normalized.
				var p2 = stationChange.Point + stationChange.Vector.Normalize();
				var indexedGeometryType = new global::CalleVia.IndexedGeometryType()
				{
					Category = "Network",
					Type = global::CalleVia.IndexedGeometriesEnum.PolyLine,
					UId = stationChange.Guid.ToString(),
					Vertices = new List<global::CalleVia.BaseVertexType>()
					{
						new global::CalleVia.VertexType(stationChange.Point),
						new global::CalleVia.VertexType(p2)
					},
					Indices = new global::CalleVia.IndexArrayType()
					{
						Value = new List<int> { 0, 1 }
					}
				};

				// Added with no group name, unlike the main line, which goes under "Geometries".
				composite.Add(indexedGeometryType, null);
			}
		}

		#endregion
		
		public bool TryUpdateEntity(global::CalleVia.EntityType entity, CalleViaImport context, out IReadOnlyList<LogEntry> errors)
		{
			if (!(entity is global::CalleVia.CompositeType))
			{
				errors = new[] { new LogEntry(LogSeverities.Error, "Macro Line \"" + Name + "\" can't update from this type of entity", entity) };
				return false;
			}

			// Accepts any composite without changing anything and reports no errors.
			var logs = new List<LogEntry>();
			errors = logs.AsReadOnly();
			return true;
		}

		public bool TryUpdateSharedVertices(CalleViaImport context, out IReadOnlyList<LogEntry> errors)
		{
			errors = Array.Empty<LogEntry>();
			return false;
		}

		#region Change modes

		private Vector3d GetUp(UpReferenceModeChanges changeMode, [CanBeNull] Vector3d currentOverride, ref StationizationContext state)
		{
			// An explicit override wins; otherwise the up vector carried in the running state is
			// used.
			var propegatedOveride = currentOverride ?? state.currentState.CurrentUpRefVector;

			//If it is a default, we loop it back around so that it can be propegated by any previously set overrides
			if (changeMode == UpReferenceModeChanges.LineDefault)
				changeMode = DefaultUpReferenceMode;

			//If it is nochange we just keep the default from before
			if (changeMode == UpReferenceModeChanges.NoChange)
				changeMode = state.currentState.CurrentUpRefMode;

			// The resolved mode is stored so that a later NoChange repeats it.
			state.currentState.CurrentUpRefMode = changeMode;

			switch (changeMode)
			{
				case UpReferenceModeChanges.ZAxisOnPlane:
					return Vector3d.Up;
				case UpReferenceModeChanges.Automatic:
					return propegatedOveride;
				case UpReferenceModeChanges.NoChange:
				default:
					// Reached if the line default or the carried mode is still NoChange or an
					// unknown value.
					throw new InvalidOperationException();
			}
		}

		private bool GetForcedUp(ForcedUpVectorModeChanges forcedUpVectorMode, ref StationizationContext state)
		{
			//If it is a default, we loop it back around so that it can be propegated by any previously set overrides
			if (forcedUpVectorMode == ForcedUpVectorModeChanges.LineDefault)
				forcedUpVectorMode = DefaultForcedUpVector;

			//If it is nochange we just keep the default from before
			if (forcedUpVectorMode == ForcedUpVectorModeChanges.NoChange)
				forcedUpVectorMode = state.currentState.CurrentForcedUpMode;

			// Stored so a following NoChange keeps this forced-up mode.
			state.currentState.CurrentForcedUpMode = forcedUpVectorMode;

			return state.currentState.CurrentForcedUpMode == ForcedUpVectorModeChanges.ForceUp;
		}

		#endregion Change modes

		#region helper method

		private IStationChange FindStationChange(Point intersectionPoint, ref StationizationContext state)
		{
			//This point may be hit multiple times by the line, if that is the case we should favor the one that has
			//	changes beyond the default individual station, aka it has changes
			return state.intersectionLookup[intersectionPoint]
				.OrderByDescending(i => i.Item4).Select(i => i.Item3).FirstOrDefault();
		}

		private (BmMacro.ExpressionOverrides back, BmMacro.ExpressionOverrides forward) GetOverrides(IStationChange change, ref StationizationContext state)
		{
			// When propagating, each change only adds its overrides on top of everything
			// registered before, so the result depends on the order the changes are visited.
			if (PropogateOverrides)
			{
				//The backward will looks at the previously registered overrides
				state.currentState.Override(change.OverridesPrev);
				//then the overrides forward of the current
				BmMacro.ExpressionOverrides back = state.currentState.CurrentOverrides.Copy();

				//The forwards will continue this for anything forward
				state.currentState.Override(change.OverridesNext);
				//Then the forwards of this change will take over
				BmMacro.ExpressionOverrides forward = state.currentState.CurrentOverrides.Copy();

				return (back, forward);
			}
			else
			{
				return (change.OverridesPrev, change.OverridesNext);
			}
		}

		/// <summary>
		/// The overrides in force after the given change, for a point that brings no change of
		/// its own: the running overrides when they are propagated, else the change's forward
		/// ones. Both sides of the point get the same.
		/// </summary>
		private (BmMacro.ExpressionOverrides back, BmMacro.ExpressionOverrides forward) GetStationAndExpressionOverridesBefore(IStationChange change, ref StationizationContext state)
		{
			if (PropogateOverrides)
			{
				return (state.currentState.CurrentOverrides.Copy(), state.currentState.CurrentOverrides.Copy());
			}

			return (change.OverridesNext, change.OverridesNext);
		}

		private StationedPoint GetStationChange(Point point, [CanBeNull] Point prev, [CanBeNull] Point next, IStationChange stationChange, ref StationizationContext state)
		{
			//This gives us exactly what we need to edit it for the point that it belongs to
			var prevStation = stationChange.StationPrev ?? state.currentState.CurrentStation;
			// A null StationNext keeps the previous station, so no change happens at this point.
			var nextStation = stationChange.StationNext ?? prevStation;
			// The new default, when set, replaces the running station for the points that follow.
			state.currentState.CurrentStation = stationChange.StationNewDefault ?? nextStation;

			//Propegate any parameters that we must
			var (prevOverrides, nextOverrides) = GetOverrides(stationChange, ref state);

			return new StationedPoint(
										point,
										prev,
										next,
										prevStation,
										nextStation,
										prevOverrides,
										nextOverrides,
										state.axisReferenceBounding,
										GetUp(stationChange.UpReferenceMode, null, ref state),
										state.resolvedExternalLines,
										GetForcedUp(stationChange.ForcedUpVector, ref state),
										Direction,
										stationChange,
										state.isClosed
		);
		}

		#endregion helper method

		/// <summary>
		/// Collects triangles and a length polyline for one volume construction, and can build
		/// triangles from face edges grouped per edge construction.
		/// </summary>
		public sealed class Triangulation : IEnumerable<Triangle>
		{
			public Triangulation([NotNull] BmMacro.IVolumeObjectConstruction construction)
			{
				_triangles = new List<Triangle>();
				_lengthPoly = new List<Point>();
				_faceEdges = new Dictionary<BmMacro.IEdgeConstruction, List<Edge>>();
				VolumeConstruction = construction;
			}

			private readonly List<Triangle> _triangles;
			private readonly List<Point> _lengthPoly;
			private readonly Dictionary<BmMacro.IEdgeConstruction, List<Edge>> _faceEdges;

			public BmMacro.IVolumeObjectConstruction VolumeConstruction { get; }

			public IReadOnlyList<Triangle> Triangles => _triangles.AsReadOnly();

			public IReadOnlyList<Point> LengthPoly => _lengthPoly.AsReadOnly();

			/// <summary>
			/// Counts as empty only when there are neither triangles nor face edges waiting to be
			/// triangulated.
			/// </summary>
			public bool Empty => _triangles.Count == 0 && _faceEdges.Count == 0;

			public bool HasLengthPoly => _lengthPoly.Count > 0;

			public bool TryRepair()
			{
				// Repair runs only on closed constructions; open ones keep their triangles as
				// built.
				if(!VolumeConstruction.IsClosed())
					return false;

				Repair();
				return true;
			}

			public void Repair()
			{
				var fixedTriangles = MeshMedic.RepairTriangulation(_triangles, MeshMedic.Options.Default);
				_triangles.Clear();
				_triangles.AddRange(fixedTriangles);
			}

			public void InsertMissingPointsOnBorders()
			{
				var newTriangles = MeshMedic.InsertMissingPointsOnBorders(_triangles, EPSILON).ToList();
				_triangles.Clear();
				_triangles.AddRange(newTriangles);
			}

			public void SelfIntersect()
			{
				var newTriangles = MeshMedic.SelfIntersect(_triangles);
				_triangles.Clear();
				_triangles.AddRange(newTriangles);
			}

			public void RepairOrientation()
			{
				var newTriangles = MeshMedic.RepairTriangulation(_triangles, MeshMedic.Options.Default.With(o => o.Mode = MeshMedic.MedicModes.FixOrientation));
				_triangles.Clear();
				_triangles.AddRange(newTriangles);
			}

			public void AddRange(IEnumerable<Triangle> triangles) => _triangles.AddRange(triangles);

			public void AddLengthPoint(Point point)
			{
				// Skips a point exactly equal to the last one, so consecutive duplicates never
				// enter the polyline.
				if (_lengthPoly.Count > 0 && Point.ExactPointEquality.Equals(point, _lengthPoly.Last()))
					return;

				_lengthPoly.Add(point);
			}

			/// <summary>
			/// Adds the length point at the forward end of a and at the backward end of b, each
			/// moved by its own point's transform.
			/// </summary>
			public void AddLengthPoints(StationedPoint a, StationedPoint b)
			{
				if (VolumeConstruction.LengthRepresentation == null) 
					return;

				var c = a.Next.GetPoint(VolumeConstruction.LengthRepresentation, a.VariableContextForward);
				c = a.Transform(c);
				
				var d = b.Previous.GetPoint(VolumeConstruction.LengthRepresentation, b.VariableContextBackward);
				d = b.Transform(d);

				AddLengthPoint(c);
				AddLengthPoint(d);
			}

			public void AddFaceLineSegment(BmMacro.IEdgeConstruction edge, Edge faceEdge)
			{
				_faceEdges.GetOrAdd(edge, e => new List<Edge>())
					.Add(faceEdge);
			}

			public void AddFaceLineSegments(IEnumerable<(KeyValuePair<BmMacro.IEdgeConstruction, Edge>, KeyValuePair<BmMacro.IEdgeConstruction, Edge>)> segments)
			{
				foreach (var segmentPair in segments)
				{
					//split step to not do this lookup twice, might not be that important but "why not"
					(var kvp1, var kvp2) = segmentPair;
					AddFaceLineSegment(kvp1.Key, kvp1.Value);
					AddFaceLineSegment(kvp2.Key, kvp2.Value);
				}
			}

			/// <summary>
			/// Builds triangles from scratch; existing triangles are discarded whenever face edges
			/// exist.
			/// </summary>
			public void TriangulateByFaces()
			{
				if (_faceEdges.Count == 0)
					return;

				//Dictionary of the points that could be reused on both sides to guarantee we don't have faces that don't line up aligned 
				var lines = new Dictionary<BmMacro.PointIdentity, List<Point>>();
				_triangles.Clear();

				foreach (var kvp in _faceEdges)
				{
					var pointsStart = GetLine(kvp.Value, kvp.Key.Start, e => e.StartPoint);
					var pointsEnd = GetLine(kvp.Value, kvp.Key.End, e => e.EndPoint);

					//NOTE: we are skipping the first 
					for (int i = 1; i < pointsStart.Count; i++)
					{
						var currentStart = pointsStart[i - 1];
						var nextStart = pointsStart[i];
						// pointsEnd is assumed to hold at least as many points as pointsStart; a
						// shorter end list throws here.
						var currentEnd = pointsEnd[i - 1];
						var nextEnd = pointsEnd[i];

						// Each quad is split into two triangles; TryCreate skips degenerate ones,
						// so collapsed edges leave no slivers.
						if (Triangle.TryCreate(currentStart, currentEnd, nextEnd, out var triangle))
							_triangles.Add(triangle);

						if (Triangle.TryCreate(nextEnd, nextStart, currentStart, out var triangle2))
							_triangles.Add(triangle2);
					}
				}

				TryRepair();

				List<Point> GetLine(IReadOnlyList<Edge> edges, BmMacro.PointIdentity point, Func<Edge, Point> selector)
				{
					// A cached list is reused even if this group's edges differ, so the first
					// group to reach an identity decides its points.
					if (lines.TryGetValue(point, out var list))
						return list;

					list = new List<Point>();
					foreach (var edge in edges)
					{
						list.Add(selector(edge));
					}

					// Applied once before caching, so every face sharing the identity sees the
					// same adjusted points.
					list.ConcentrateSelfIntersections();
					lines.Add(point, list);

					return list;
				}
			}

			#region other method implementations

			public IEnumerator<Triangle> GetEnumerator() => _triangles.GetEnumerator();

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => _triangles.GetEnumerator();

			#endregion
		}

		/// <summary>
		/// <para>A unique point representation of a macro line that can be used to a desgin specific line, or follow a macro line.</para>
		/// <para>The unique points contain specifics about macro stations that can be used to process a shape for a line</para>
		/// </summary>
		/// <seealso cref="BmMacroLine" />
		/// <seealso cref="IPostInitializationSerialization{TParent}" />
		public sealed partial class LinePoint : IPostInitializationSerialization<BmMacroLine>, IStationChange
		{
			private LinePoint()
			{
				Guid = Guid.NewGuid();
				Point = new Point();
				OverridesPrev = new BmMacro.ExpressionOverrides();
				OverridesNext = new BmMacro.ExpressionOverrides();
			}

			public LinePoint(Point point, UpReferenceModeChanges referenceMode, ForcedUpVectorModeChanges forceUpVector, BmMacroLine parent)
			{
				Guid = Guid.NewGuid();

				Line = parent;
				// Deep copy so later edits of the caller's point do not move this line point.
				Point = point.DeepCopy();
				UpReferenceMode = referenceMode;
				ForcedUpVector = forceUpVector;

				//If a new station changes set is made, it will carryover the defaults from the point before
				StationPrev = null;
				StationNext = null;
				StationNewDefault = null;
				OverridesPrev = new BmMacro.ExpressionOverrides(parent.Macro);
				OverridesNext = new BmMacro.ExpressionOverrides(parent.Macro);
			}

			/// <summary>
			/// A unique guid for this macro line point
			/// </summary>
			/// <value>The unique identifier</value>
			public Guid Guid { get; private set; }

			/// <summary>
			/// BmMacroLine which this point was made on
			/// </summary>
			/// <value>The line.</value>
			public BmMacroLine Line { get; private set; }

			/// <summary>
			/// The point reference
			/// </summary>
			/// <value>The point.</value>
			public Point Point { get; private set; }

			/// <summary>
			/// Width of the line at this point; the point editor extends its guide lines by it. It is
			/// not stored with the macro, so it starts at 0.
			/// </summary>
			public double Width { get; set; }

			/// <summary>
			/// Gets the up reference mode.
			/// </summary>
			/// <value>The up reference mode.</value>
			public UpReferenceModeChanges UpReferenceMode { get; set; }

			/// <summary>
			/// Gets the forced so the up vector is not adapted further.
			/// </summary>
			/// <value>The forced up vector.</value>
			public ForcedUpVectorModeChanges ForcedUpVector { get; set; }

			/// <summary>
			/// Gets the default station prev to use
			/// </summary>
			/// <value>The station previous.</value>
			public BmMacro.IStation StationPrev { get; set; }

			/// <summary>
			/// Gets the default station next to use
			/// </summary>
			/// <value>The station next.</value>
			public BmMacro.IStation StationNext { get; set; }
			
			/// <summary>
			/// Gets default station to start with at the start of the next set
			/// </summary>
			/// <value>The new default station.</value>
			public BmMacro.IStation StationNewDefault { get; set; }

			/// <summary>
			/// Gets a value that will be used to connect the following station
			///	The distance that the following station will be offset by
			/// <para>NOTE: This only has an effect if the following station is set, a station that is key meant to fall at this point should be seperated by connectors</para>
			/// </summary>
			/// <value>The follow up station distance.</value>
			public FollowUpStationChange FollowUpStation { get; set; }

			/// <summary>
			/// Variables that will be used between stations
			/// </summary>
			/// <value>The merge overrides.</value>
			public BmMacro.ExpressionOverrides OverridesPrev { get; private set; }

			/// <summary>
			/// Variables that will be used at this and following stations
			///	These will cascade throughout the sequence of station changes unless overrides when amidst them
			/// </summary>
			/// <value>The station overrides.</value>
			public BmMacro.ExpressionOverrides OverridesNext { get; private set; }
		}
	}
}
