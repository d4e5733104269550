/*
 * Holds a named, ordered list of points that belongs to a macro, together with per-line settings
 * for up-vector modes, triangulation, export and external lines. It also caches generated volumes,
 * shared edge bands and exported line ids. Points, station changes and cross-angle reference lines
 * change only through the add, remove and clear methods, and callers get read-only views.
 * drawObject renders the cached volumes first, then the polyline, the station change and point
 * markers, and the segment lines into a display list. Redraw refreshes this line's buffer and then
 * the group's buffer. External lines are keyed by name with the macro's comparer, and
 * FillMissingExternalLineSlots matches them to the names the macro references.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using caldero;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using ObreDex;
using fennoNor.garvotor_common;
using fennoNor.fenreNo;
using SkiaSharp;
using static solvino.zalroRia.BMMacros.BmMacroLine;
using Point = valtenia.VectorGeometry.Point;

namespace solvino.zalroRia.BMMacros;

public sealed partial class BmMacroLine : IPostInitializationSerialization<BmMacroLineGroup>, ICalleViaImportUpdatable,
	IGraphicDataSourceConnectedObject
{
	/// <summary>
	/// Tolerance passed with the polyline to AddPolyline2D in drawObject.
	/// </summary>
	const double EPSILON = 0.001;
	readonly DrawDataBuffer _drawBuffer;
	readonly List<LinePoint> _points;
	readonly List<StationChangeIntersection> _stationChanges;
	readonly List<GeoObjectPolyline3D> _crossAngleReferenceLines;
	readonly Dictionary<Guid, IReadOnlyList<VolumeObject3D>> _volumes;
	/// <summary>
	/// The values are ids of exported lines, and RemoveExportedLines removes each of them through
	/// the line export.
	/// </summary>
	readonly Dictionary<Guid, Guid> _pointToLineGuids;
	readonly Dictionary<Guid, GeoObjectPolyline3D> _pointToGeoLines;
	/// <summary>
	/// Both name-keyed maps take the macro's name comparers, so lookups here match names the same
	/// way the macro does.
	/// </summary>
	readonly Dictionary<string, ReadOnlyCollection<Edge>> _groupCommonEdges;
	readonly Dictionary<string, IExternalLine> _externalLines;
	readonly Dictionary<Guid, Point> _stationChangePoints;
	readonly Dictionary<Guid, Edge> _stationChangeEdges;
	readonly ILineExport _lineExport;
	UpReferenceModeChanges _startUpReferenceMode;
	ForcedUpVectorModeChanges _startForcedUpVectorMode;
	double _maximumStationedDistance;
	UpReferenceModeChanges _defaultUpReferenceMode;
	ForcedUpVectorModeChanges _defaultForcedUpVector;

	/// <summary>
	/// Sets the collections and defaults that every instance needs. The public constructor chains
	/// to it.
	/// </summary>
	BmMacroLine()
	{
		Guid = Guid.NewGuid();
		_points = [];
		_stationChanges = [];
		_volumes = new();
		EnableLineExport = false;
		Direction = Direction.Right;
		_pointToLineGuids = new();
		_pointToGeoLines = new();
		_groupCommonEdges = new(BmMacro.CommonEdgeNameEquality);
		_externalLines = new(BmMacro.ExternalLineNameEquality);
		_stationChangePoints = new();
		_stationChangeEdges = new();
		_crossAngleReferenceLines = [];

		_drawBuffer = new DrawDataBuffer();
		_drawBuffer.OwnGL2D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
		_drawBuffer.OwnGL3D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
		DefaultUpReferenceMode = UpReferenceModeChanges.NoChange;
		// This goes through the validating setter, so the start mode cannot be set to NoChange.
		StartUpReferenceMode = UpReferenceModeChanges.ZAxisOnPlane;

		PropogateOverrides = true;

		// The export implementation is fetched once per instance from the container and is then
		// used for every removal.
		_lineExport = ImplementationContainer<ILineExport>.Instance.Implementation;

		PostEffects = new PostTriangulationEffects(this);
		InterpolateDefaultInjections = true;
		TryRemoveSelfIntersections2D = false;
	}

	public BmMacroLine(BmMacro macro, string name)
		: this()
	{
		Macro = macro;
		Name = name;
		// The first entry of the macro's Stations becomes the start station, and First throws if
		// the macro has no stations.
		StartStation = macro.Stations.Values.First();
	}

	public Guid Guid { get; private set; }

	public BmMacro Macro { get; private set; }

	public string Name { get; set; }

	public BmMacro.Station StartStation { get; set; }

	public bool InterpolateDefaultInjections { get; set; }

	public bool TryRemoveSelfIntersections2D { get; set; }

	public DrawOrderPriorities RearrangePriority { get; }

	public DrawOrderNodeDisplayTypes NodeDisplayType => DrawOrderNodeDisplayTypes.RootNode;

	public DrawOrderGroupTypes DrawOrderGroupKey => DrawOrderGroupTypes.DynamischeBauteilmakros;

	public UpReferenceModeChanges DefaultUpReferenceMode
	{
		get => _defaultUpReferenceMode;
		set
		{
			// A default must be a defined enum value other than LineDefault. Any other value
			// throws, and the stored default is left unchanged.
			if (!Enum.IsDefined(typeof(UpReferenceModeChanges), value) || value == UpReferenceModeChanges.LineDefault)
			{
				throw new ArgumentException($"UpVectorModes {value} is not a valid default upvector mode.");
			}

			_defaultUpReferenceMode = value;
		}
	}

	public ForcedUpVectorModeChanges DefaultForcedUpVector
	{
		get => _defaultForcedUpVector;
		set
		{
			// Same rule as DefaultUpReferenceMode: undefined values and LineDefault are rejected.
			if (!Enum.IsDefined(typeof(ForcedUpVectorModeChanges), value) || value == ForcedUpVectorModeChanges.LineDefault)
			{
				throw new ArgumentException($"UpVectorModes {value.GetAttribute<DescriptionAttribute>().Description} is not a valid default upvector mode.");
			}

			_defaultForcedUpVector = value;
		}
	}

	public UpReferenceModeChanges StartUpReferenceMode
	{
		get => _startUpReferenceMode;
		set
		{
			// Assigning the current value returns early without validation.
			if (value == _startUpReferenceMode)
			{
				return;
			}

			// A start mode has to give an actual mode, so NoChange is refused here even though
			// DefaultUpReferenceMode accepts it.
			if (value == UpReferenceModeChanges.NoChange)
			{
				throw new ArgumentException($"UpVectorModes {value.GetAttribute<DescriptionAttribute>().Description} is not a valid starting upVectorMode.");
			}

			_startUpReferenceMode = value;
		}
	}

	public ForcedUpVectorModeChanges StartForcedUpVectorMode
	{
		get => _startForcedUpVectorMode;
		set
		{
			if (value == _startForcedUpVectorMode)
			{
				return;
			}

			// Mirrors StartUpReferenceMode: equal values are ignored, and NoChange throws.
			if (value == ForcedUpVectorModeChanges.NoChange)
			{
				throw new ArgumentException($"UpVectorModes {value.GetAttribute<DescriptionAttribute>().Description} is not a valid starting upVectorMode.");
			}
			_startForcedUpVectorMode = value;
		}
	}

	public Direction Direction { get; set; }

	public BmMacroLineGroup Group { get; private set; }

	public bool EnableLineExport { get; set; }

	public TriangulationModes TriangulationMode { get; set; }

	public bool PropogateOverrides { get; set; }

	public PostTriangulationEffects PostEffects { get; }
	public double MaximumStationedDistance
	{
		get => _maximumStationedDistance;
		set
		{
			// Negative input is clamped, so -5 is stored as 0, while 0 and positive values are
			// kept.
			value = Math.Max(value, 0);
			_maximumStationedDistance = value;
		}
	}

	public bool Visible
	{
		get => _drawBuffer.GetIsCurrentVisible();
		set
		{
			// Returning early on an unchanged value skips SetVisibility and the group redraw.
			if (Visible == value)
			{
				return;
			}

			_drawBuffer.SetVisibility(value);
			Group?.Redraw();
		}
	}

	/// <summary>
	/// A loop needs at least three points whose first and last positions are exactly equal. A, B, A
	/// counts as a loop, but A, A does not because it has only two points.
	/// </summary>
	public bool IsLoop =>
		_points.Count >= 3 && _points.First().Point.EqualsExact(_points.Last().Point);

	public IReadOnlyList<LinePoint> Points => _points.AsReadOnly();

	public IReadOnlyList<StationChangeIntersection> StationChanges => _stationChanges.AsReadOnly();

	public IReadOnlyList<GeoObjectPolyline3D> CrossAngleReferenceLines => _crossAngleReferenceLines.AsReadOnly();

	public IReadOnlyDictionary<Guid, IReadOnlyList<VolumeObject3D>> ConstructionVolumes => _volumes.AsReadOnly();
	public IReadOnlyDictionary<string, ReadOnlyCollection<Edge>> GroupCommonEdges => _groupCommonEdges.AsReadOnly();

	public IReadOnlyDictionary<string, IExternalLine> ExternalLines => _externalLines.AsReadOnly();

	public IReadOnlyDictionary<Guid, GeoObjectPolyline3D> PointToGuidingLines => _pointToGeoLines.AsReadOnly();

	public string GetNodeIconName()
	{
		return "BM_Linie";
	}

	public DrawDataBuffer GetDrawDataBuffer()
	{
		return _drawBuffer;
	}

	public override string ToString()
	{
		return Name;
	}

	public bool HasExternalEdge(string key)
	{
		return _groupCommonEdges.ContainsKey(key);
	}

	/// <summary>
	/// The indexer throws for an unknown key, so callers should check HasExternalEdge first.
	/// </summary>
	public ReadOnlyCollection<Edge> GetExternalEdgeBand(string key)
	{
		return _groupCommonEdges[key];
	}

	public void RemoveExportedLines()
	{
		foreach (var lineGuid in _pointToLineGuids.Values)
		{
			_lineExport.RemoveLine(lineGuid);
		}

		// The UI is updated once after all removals rather than per line. The id map itself is not
		// cleared here.
		_lineExport.UpdateUI();
	}

	public bool AddExternalLine(string name, IReadOnlyList<Point> line)
	{
		// A name that already exists leaves the old line in place and returns false.
		// SetExternalLine is the overload that replaces.
		if (_externalLines.ContainsKey(name))
		{
			return false;
		}

		_externalLines.Add(name, new StaticExternalLine(line));
		return true;
	}

	public bool AddExternalLine(string name, IExternalLine line)
	{
		if (line == null)
		{
			throw new ArgumentNullException(nameof(line));
		}

		if (_externalLines.ContainsKey(name))
		{
			return false;
		}

		_externalLines.Add(name, line);
		return true;
	}

	public void SetExternalLine(string name, IReadOnlyList<Point> line)
	{
		// Adds or overwrites the entry, and wraps the raw points in a StaticExternalLine just as
		// AddExternalLine does.
		_externalLines[name] = new StaticExternalLine(line);
	}

	public void SetExternalLine(string name, IExternalLine line)
	{
		_externalLines[name] = line ?? throw new ArgumentNullException(nameof(line));
	}

	public bool RemoveExternalLine(string name)
	{
		return _externalLines.Remove(name);
	}

	public void FillMissingExternalLineSlots()
	{
		// The set uses the dictionary's comparer, so the membership checks below agree with the
		// dictionary's key matching.
		var referencedLines = Macro.GetReferencedExternalLines().ToHashSet(_externalLines.Comparer);
		foreach (var referencedLine in referencedLines)
		{
			if (!_externalLines.ContainsKey(referencedLine))
			{
				// A name the macro references but this line lacks gets an empty static line as a
				// placeholder.
				_externalLines.Add(referencedLine,
					new StaticExternalLine(Array.Empty<Point>()));
			}
		}

		// The keys are copied with ToList so that entries can be removed without breaking the
		// enumeration. Any name the macro no longer references is dropped.
		foreach (var line in _externalLines.Keys.ToList())
		{
			if (!referencedLines.Contains(line))
			{
				_externalLines.Remove(line);
			}
		}
	}

	public bool drawObject(localDisplayList gl)
	{
		// Each cached volume list is drawn with the macro's volume definition under the same Guid,
		// or with null when the macro has none.
		foreach (var (volumeGuid, volumes) in _volumes)
		{
			foreach (var vol in volumes)
			{
				var result = vol.drawObject(gl,
					Macro.Volumes.TryGetValue(volumeGuid, out var construction) ? construction : null);
			}
		}

		// After the volumes comes the black outline polyline of all points, then the station
		// change markers, then the point markers.
		gl.AddBorderFillModes(true, false);
		gl.AddColorDef(Color.Black);
		gl.AddAdaptiveModesOn();
		gl.AddPolyline2D(ToPolyline(), EPSILON);
		foreach (var point in StationChanges)
		{
			point.Draw(gl, false);
		}

		foreach (var point in _points)
		{
			point.Draw(gl, false);
		}


		gl.AddLineStyle(new GARVOTORStyleLine
		{
			Linienstrich = DashStyle.Solid,
			Linienbreite = 2
		});
		// Each pair from Pair is drawn as a 2-wide solid line and tied to this object with
		// SetConnectedObject.
		foreach (var (p1, p2) in _points.Pair())
		{
			gl.AddAdaptiveModesOn();
			gl.AddLine2D(p1.Point, p2.Point, 2);
			gl.SetConnectedObject(this);
		}

		return true;
	}

	public void Redraw()
	{
		_drawBuffer.Redraw();
		// The group buffer is redrawn as well, because the group's drawing includes this line.
		if (Group != null)
		{
			Group.GetDrawDataBuffer().Redraw();
		}
	}

	public void AddStationChange(StationChangeIntersection stationChange)
	{
		_stationChanges.Add(stationChange);
	}

	public bool RemoveStationChange(StationChangeIntersection stationChange)
	{
		return _stationChanges.Remove(stationChange);
	}

	public LinePoint AddPoint(Point point, UpReferenceModeChanges changeMode = UpReferenceModeChanges.LineDefault,
		ForcedUpVectorModeChanges forcedUpVector = ForcedUpVectorModeChanges.LineDefault)
	{
		// Each new point receives a reference to this line and is appended to the end, so the
		// order of calls sets the order of the path.
		var linePoint = new LinePoint(point, changeMode, forcedUpVector, this);
		_points.Add(linePoint);
		return linePoint;
	}

	public bool RemovePoint(LinePoint point)
	{
		return _points.Remove(point);
	}

	public int GetPointIndex(LinePoint point)
	{
		return _points.IndexOf(point);
	}

	public void ClearPoints()
	{
		_points.Clear();
	}

	public void AddAxisReferenceLine(GeoObjectPolyline3D line)
	{
		_crossAngleReferenceLines.Add(line);
	}

	public bool RemoveReferenceLine(GeoObjectPolyline3D line)
	{
		return _crossAngleReferenceLines.Remove(line);
	}

	public GeoObjectPolyline ToPolyline()
	{
		var polyline = new GeoObjectPolyline();
		// The polyline follows the current point order, and an empty point list gives an empty
		// polyline.
		polyline.PL.AddRange(_points.Select(p => new GeoPoint(p.Point)));
		return polyline;
	}
}
