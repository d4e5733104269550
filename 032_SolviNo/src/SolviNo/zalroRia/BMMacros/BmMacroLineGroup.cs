/*
 * Keeps BmMacroLine objects and CommonVolume meshes in dictionaries keyed by Guid, and each volume
 * is built from the external edge bands of the group's lines. The group's visibility is pushed
 * into every line's draw buffer, and drawObject draws the visible lines, then the volumes when
 * CommonVolumesVisible is set. UpdateAll re-triangulates the lines, rebuilds every volume and
 * redraws. Loading takes two passes: DefineSerializationData reads the fields and both
 * dictionaries, then PostDefineSerializationData hands each line the lookup and the group and sets
 * each volume's owner.
 */
#nullable enable
using valtenia.VectorGeometry;
using solvino.drareTra;
using lorlaZa;
using telsaLor;
using caldero;
using fennoNor.Extensions.Generic;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace solvino.zalroRia.BMMacros;

/// <summary>
/// Group of <see cref="BmMacroLine"/> objects with shared <see cref="CommonVolume"/>.
/// </summary>
public sealed class BmMacroLineGroup : IPostInitializationSerialization<IBmMacroLookup>, garvotor_interface_bufferedDrawable
{
    private readonly DrawDataBuffer _drawBuffer;
    /// <summary>
    /// Keyed by the line's own Guid, so AddLine refuses a second line with the same Guid.
    /// </summary>
    private readonly Dictionary<Guid, BmMacroLine> _lines;
    /// <summary>
    /// CommonVolume.UpdateVolume reads the group's _lines directly, so a volume sees whatever lines
    /// are in the group at that moment.
    /// </summary>
    private readonly Dictionary<Guid, CommonVolume> _volumes;

    private bool _commonVolumesVisible;

    /// <summary>
    /// Leaves Name and Guid unset; the public constructor assigns them.
    /// </summary>
    private BmMacroLineGroup()
    {
        _drawBuffer = new DrawDataBuffer();
        _drawBuffer.OwnGL2D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
        _drawBuffer.OwnGL3D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
        _lines = new Dictionary<Guid, BmMacroLine>();
        _volumes = new Dictionary<Guid, CommonVolume>();
        _commonVolumesVisible = true;
        Visible = true;
    }
    public BmMacroLineGroup(string name) : this()
    {
        Name = name;
        Guid = Guid.NewGuid();
    }

    public Guid Guid { get; private set; }

    public string Name { get; set; }

    /// <summary>
    /// Both lists follow dictionary enumeration order, which is not a guaranteed insertion order.
    /// </summary>
    public IReadOnlyList<BmMacroLine> Lines => _lines.Values.AsReadOnly();
    public IReadOnlyList<CommonVolume> CommonVolumes => _volumes.Values.AsReadOnly();

    public bool Visible
    {
        get => _drawBuffer.GetOwnVisibilityFlag();
        // A change is applied to the group buffer and to the main visibility of each current line;
        // lines added later take the value in AddLine.
        set
        {
            if (value == Visible)
                return;
            _drawBuffer.SetVisibility(value);
            foreach (var l in _lines.Values)
                l.GetDrawDataBuffer().SetMainVisibility(value);
        }
    }
    public bool CommonVolumesVisible
    {
        get => _commonVolumesVisible;
        set
        {
            if (value == _commonVolumesVisible)
                return;
            // drawObject checks this flag, so a redraw is needed to show or hide the volumes.
            _commonVolumesVisible = value;
            Redraw();
        }
    }

    public void Redraw() => _drawBuffer.Redraw();

    /// <summary>
    /// Gathers the non-null ExternalKey of every edge of every line's macro and removes duplicates
    /// using BmMacro.CommonEdgeNameEquality.
    /// </summary>
    public IEnumerable<string> GetAllCommonEdgeNames() => _lines.Values.SelectMany(l => l.Macro.Edges.Values.Select(e => e.ExternalKey).NotNull()).Distinct(BmMacro.CommonEdgeNameEquality);

    public bool AddLine(BmMacroLine line)
    {
        // A duplicate Guid returns false before the Group check, so a line already in this group
        // never throws here.
        if (_lines.ContainsKey(line.Guid))
            return false;
        if (line.Group is not null)
            throw new InvalidOperationException(nameof(line.Group) + " was not null");
        line.GetDrawDataBuffer().SetMainVisibility(Visible);
        _lines.Add(line.Guid, line);
        return true;
    }

    /// <summary>
    /// Volumes still hold triangles built from a removed line until UpdateVolume or UpdateAll runs
    /// again.
    /// </summary>
    public bool RemoveLine(Guid lineGuid) => _lines.Remove(lineGuid);

    public void UpdateAll()
    {
        // Lines are updated before the volumes, which read the lines' external edge bands.
        foreach (var l in _lines.Values)
            l.UpdateTriangulations(false);
        foreach (var v in _volumes.Values)
            v.UpdateVolume();
        Redraw();
    }

    public CommonVolume GetNewCommonVolume()
    {
        // A new volume has a null EdgeKey, so it stays empty until EdgeKey is set and UpdateVolume
        // runs.
        var v = new CommonVolume(this);
        _volumes.Add(v.Guid, v);
        return v;
    }

    public bool RemoveCommonVolume(Guid guid) => _volumes.Remove(guid);

    /// <summary>
    /// Always returns true and ignores the results of the inner drawObject calls.
    /// </summary>
    public bool drawObject(localDisplayList GL)
    {
        foreach (var l in _lines.Values.Where(l => l.Visible))
            _ = l.drawObject(GL);
        if (CommonVolumesVisible)
        {
            foreach (var v in _volumes.Values)
                _ = v.drawObject(GL);
        }
        return true;
    }

    public DrawDataBuffer GetDrawDataBuffer() => _drawBuffer;

    public void DefineSerializationData(SerializationCallback cb)
    {
        // The same Add calls are used for reading and writing, so their order fixes the stored
        // layout; reordering them breaks data that is already saved.
        cb.HandleVersion(1);
        switch (cb.SerializationVersion)
        {
            case 1:
                Guid = cb.AddGUID(Guid);
                Name = cb.AddString(Name);
                Visible = cb.AddBool(Visible);
                _commonVolumesVisible = cb.AddBool(_commonVolumesVisible);
                cb.AddDictionary(_lines, l => l.Guid, cb.AddObjectNullable);
                cb.AddDictionary(_volumes, v => v.Guid, cb.AddObjectNullable);
                // Visible was assigned before _lines was filled, so lines read from the stream are
                // given the group's visibility here.
                foreach (var line in _lines.Values)
                    line.GetDrawDataBuffer().SetMainVisibility(Visible);
                break;
        }
    }
    public void PostDefineSerializationData(SerializationCallback cb, IBmMacroLookup parent)
    {
        cb.HandleVersion(1);
        switch (cb.SerializationVersion)
        {
            case 1:
                // The volume loop sits inside the line loop, so each volume is post-initialised
                // once per line; the stored data keeps that order.
                foreach (var line in _lines.Values)
                {
                    // Each line receives the lookup first and then this group.
                    line.PostDefineSerializationData(cb, parent);
                    line.PostDefineSerializationData(cb, this);
                    foreach (var vol in _volumes.Values)
                        vol.PostDefineSerializationData(cb, this);
                }
                // A group without lines stores no volume data, so the owner is set here too.
                foreach (var vol in _volumes.Values)
                    vol.Group = this;
                break;
        }
    }

    public override string ToString() => Name;

    /// <summary>
    /// Common volume for all lines with the same external edge name.
    /// </summary>
    public sealed class CommonVolume : IPostInitializationSerialization<BmMacroLineGroup>, garvotor_interface_drawable
    {
        /// <summary>
        /// Holds the mesh; the Name setter also copies the name into it.
        /// </summary>
        private readonly VolumeObject3D _volume;

        private string _name;

        private CommonVolume()
        {
            _volume = new VolumeObject3D() { DrawWithConnectedObject = false, FlagCalculateView2D = true, _Container = new TriangulationContainerExtended() };
            Name = Labels.NewVolume;
            Guid = System.Guid.NewGuid();
        }
        public CommonVolume(BmMacroLineGroup group) : this()
        {
            EdgeKey = null;
            Group = group;
        }

        public string? EdgeKey { get; set; }
        public string Name
        {
            get => _name;
            set { _name = value; _volume._Name = value; }
        }
        public BmMacroLineGroup Group { get; internal set; }

        public garvotor_ComponentType ComponentType
        {
            get => _volume.ComponentType;
            set
            {
                _volume.ComponentType = value;
                // Group must be set before this setter is used, since the group is redrawn right
                // away.
                Group.Redraw();
            }
        }
        public ObreDex.GARVOTORMaterial Material
        {
            get => _volume._Material;
            set
            {
                _volume._Material = value;
                Group.Redraw();
            }
        }

        public VolumeObject3D VolumeObject3D => _volume;

        public Guid Guid { get; private set; }

        public void UpdateVolume()
        {
            // Clearing first means a null EdgeKey or a key that no line has leaves the volume
            // empty rather than stale.
            _volume._Container.Clear();
            if (EdgeKey is null)
                return;
            // One band per line that has the edge; for example, two lines whose bands have three
            // edges each give firstEnds and secondEnds as two lists of three points.
            var allBands = Group._lines.Values.Where(l => l.HasExternalEdge(EdgeKey)).Select(l => l.GetExternalEdgeBand(EdgeKey)).ToList();
            if (allBands.Count == 0)
                return;
            var firstEnds = allBands.Select(b => b.Select(e => e.StartPoint).AsReadOnly()).AsReadOnly();
            var secondEnds = allBands.Select(b => b.Select(e => e.EndPoint).AsReadOnly()).AsReadOnly();
            // Start points and end points each become a cap through GetTriangles, and the bands
            // supply the side walls.
            _volume._Container.ApplyData(GetTriangles(secondEnds).Concat(GetTriangles(firstEnds)).Concat(allBands.SelectMany(TriangulateBand)));
            _ = MeshMedic.RepairVolumeObject3D(_volume, MeshMedic.Options.Default);
            // The cached 2D view is reset so it is rebuilt from the new mesh.
            _volume.ObjectView2D = null;
            _ = GlobalGUIDReferenceTool._Instance.TryAddOriginal(_volume);
        }
        private IEnumerable<Triangle> TriangulateBand(IEnumerable<Edge> band)
        {
            // Each pair that Pair yields forms a quad e0.Start, e0.End, e1.End, e1.Start, which is
            // split into two triangles along the diagonal from e0.Start to e1.End.
            foreach (var (e0, e1) in band.Pair())
            {
                yield return new Triangle(e0.StartPoint, e0.EndPoint, e1.EndPoint);
                yield return new Triangle(e1.EndPoint, e1.StartPoint, e0.StartPoint);
            }
        }
        private Triangle[] GetTriangles(IReadOnlyList<IReadOnlyList<Point>> polies)
        {
            // Points and edges are deduplicated with exact and two-way equality, so a point or
            // edge shared by two bands counts once.
            var points = polies.SelectMany(l => l).ToHashSet(Point.ExactPointEquality);
            var edges = polies.SelectMany(p => p.ToEdges()).ToHashSet(Edge.TwoWayEquality);
            // Zero-length edges are dropped before the graphs are built, so they cannot create
            // false loose ends.
            var graphs = edges.Where(e => e.Length > 0).ToGraphs();
            var endpoints = graphs.SelectMany(g => g.GetLooseEnds()).Select(n => n.Point).ToHashSet(Point.ExactPointEquality);
            var used = new HashSet<Point>(Point.ExactPointEquality);
            foreach (var g in graphs)
            {
                // Only open graphs are joined; a closed graph is left as it is.
                if(!g.IsNet)
                {
                    foreach (var looseEnd in g.GetLooseEnds())
                    {
                        if(used.Add(looseEnd.Point))
                        {
                            // The graph's own loose ends are excluded so that a chain is joined to
                            // the nearest end of another graph; First throws if no such end
                            // remains.
                            var other = endpoints.Except(g.GetLooseEnds().Select(n => n.Point), Point.ExactPointEquality).OrderBy(p => p.DistanceTo(looseEnd.Point)).First();
                            // Both ends leave the candidate set, so each loose end takes part in
                            // at most one joining edge.
                            _ = endpoints.Remove(other);
                            _ = endpoints.Remove(looseEnd.Point);
                            _ = edges.Add(new Edge(looseEnd.Point, other));
                            _ = used.Add(looseEnd.Point);
                            _ = used.Add(other);
                        }
                    }
                }
            }
            var orderedPoints = edges.ToList();
            // The caps are triangulated in the plane through the first collected point with an
            // upward normal.
            return LineOffsetTriangulator.Triangulate(orderedPoints, null, null, null, new Plane(points.First(), Vector3d.Up), false, false);
        }

        public bool drawObject(localDisplayList GL)
        {
            // The result is ignored, and the method always reports true.
            var result = _volume.drawObject(GL, this);
            return true;
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            switch (cb.SerializationVersion)
            {
                case 1:
                    EdgeKey = cb.AddString(EdgeKey);
                    Name = cb.AddString(Name);
                    // The mesh data lies between Name and Guid in the stream, and the mesh is
                    // registered only after its data has been read.
                    _volume.DefineSerializationData(cb);
                    _ = GlobalGUIDReferenceTool._Instance.TryAddOriginal(_volume);
                    Guid = cb.AddGUID(Guid);
                    break;
            }
        }
        public void PostDefineSerializationData(SerializationCallback cb, BmMacroLineGroup parent)
        {
            cb.HandleVersion(1);
            switch (cb.SerializationVersion)
            {
                case 1:
                    // Restores the owner, which the first pass does not store.
                    Group = parent;
                    break;
            }
        }

        public override string ToString() => Name;
    }
}
