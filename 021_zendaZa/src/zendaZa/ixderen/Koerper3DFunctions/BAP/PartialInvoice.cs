using System;
using System.Collections.Generic;
using System.Linq;
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using drareTra;
using torvaRel;
using solvino.drareTra;
using solvino.zalroRia;
using static solvino.zalroRia.MeshMedic;
using lorlaZa;
using caldero;
using fennoNor;
using zalroRia;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP;

/// <summary>
///     Eine Teilabrechnung, bestehend aus den zugehörigen Flächen
/// </summary>
public sealed class PartialInvoice : Sealable, caldero.SerializationInterface
{
    //=== Properties ===
    public string Name
    {
        get => _name;
        set
        {
            if (Readonly) throw new InvalidOperationException("This PartialInvoice is marked Read-Only");
            _name = value;
        }
    }

    public IReadOnlyList<ConstructionArea> Areas => _areas.AsReadOnly();
    //=== Attributes ===

    //--- Backing fields ---
    private readonly List<ConstructionArea> _areas;
    private string _name;

    //=== Constructors ===

    public PartialInvoice()
    {
        Name = "Not named";
        _areas = new List<ConstructionArea>();
    }

    //=== Methods ===

    //--- caldero ---
    public override void DefineSerializationData(SerializationCallback cb)
    {
        // call base version
        base.DefineSerializationData(cb);

        // version 1
        cb.HandleVersion(1);
        if (cb.SerializationVersion == 1)
        {
            // On read this assigns the loaded name; on write it passes the current name. The field
            // is set directly, bypassing the read-only check in the Name setter.
            _name = cb.AddString(Name);
            cb.AddGenericObjectList(_areas);
        }
    }
    
    //--- Sealing ---
    public override void Seal()
    {
        base.Seal();
        // Every area is sealed along with the invoice, so its name, polylines and tags become
        // read-only too.
        _areas.ForEach(a => a.Seal());
    }
    
    
    // --- Manage Areas ---
    
    public void Add(ConstructionArea area)
    {
        if (Readonly) throw new InvalidOperationException("This PartialInvoice is marked Read-Only");
        _areas.Add(area);
    }

    public bool Remove(ConstructionArea area)
    {
        if (Readonly) throw new InvalidOperationException("This PartialInvoice is marked Read-Only");
        return _areas.Remove(area);
    }

    public bool HasValidItems()
    {
        // An invoice with no areas is never valid.
        if (_areas.Count <= 0) return false;
        // True only if at least one area has both a polyline and a completed tag; areas that miss
        // either are ignored.
        return _areas.Any(a => a.PolyLines.Count > 0 && a.CompletedTags.Count > 0);
    }
}

/// <summary>
///     Eine Baufläche, inkl. zugehöriger Triangulierung
///     + Methoden zum Hinzufügen und Entfernen von Flächenabschnitten
///     + Triangulation des Flächeninhalts
///     Beinhaltet kein Gesamtvolumen mehr (-> <see cref="ConstructionArea" />)
///     Kann nur versiegelt geschrieben werden!
///     besteht aus Punktedaten (3D) und zugehörigen Triangles (EffectiveArea-Eigenschaft)
/// </summary>
public sealed class ConstructionArea : Sealable, IEquatable<ConstructionArea>, caldero.SerializationInterface,
    lorlaZa.garvotor_interface_bufferedDrawable, lorlaZa.garvotor_interface_drawable
{
    //=== Attributes ===

    //--- Backing fields ---
    private readonly TriangulationContainer _effectiveArea;
    private readonly List<GeoObjectPolyline> _polylines;
    private readonly List<ConstructionAreaCompletedTag> _completedTags;
    private readonly DrawDataBuffer _drawDataBuffer;
    private string _name;
    private System.Guid _guid;
    private System.Drawing.Color _color;
    private bool _triangulationVisible;
    //=== Properties ===

    //--- Polylines and triangles ---
    public IReadOnlyList<GeoObjectPolyline> PolyLines => _polylines.AsReadOnly();
    public IReadOnlyList<ConstructionAreaCompletedTag> CompletedTags => _completedTags.AsReadOnly();
    /// <summary>
    /// Each access enumerates and deep-clones every triangle, so changing the result never touches
    /// the stored triangulation. Cache the list when iterating more than once.
    /// </summary>
    public IReadOnlyList<Triangle> EffectiveTriangles => _effectiveArea.EnumerateAllTriangles().Select(t => t.DeepCloneGARVOTOR()).ToList().AsReadOnly();
    /// <summary>
    /// Shell edges are edges used by exactly one triangle, with direction ignored; these form the
    /// outer and hole boundaries.
    /// </summary>
    public IReadOnlyList<Edge> ShellEdges => _effectiveArea.EnumerateAllTriangles()
            .GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality)
            .ToList()
            .AsReadOnly();

    public InsideTest2D InsideTest { get; private set; }
    public HashSet<selneVo.PropertyBase> Properties { get; }

    //--- Misc. ---
    public bool Expanded { get; set; }

    public string Name
    {
        get => _name;
        set
        {
            if (Readonly) throw new InvalidOperationException("This ConstructionArea is marked Read-Only");
            _name = value;
        }
    }

    public System.Guid Guid
    {
        get => _guid;
        private set
        {
            if (Readonly) throw new InvalidOperationException("This ConstructionArea is marked Read-Only");
            _guid = value;
        }
    }

    public System.Drawing.Color Color
    {
        get => _color;
        set
        {
            if (Readonly) throw new InvalidOperationException("This ConstructionArea is marked Read-Only");
            // Setting the same value returns before the redraw, so no extra buffer rebuild
            // happens.
            if (_color == value) return;
            _color = value;
            _drawDataBuffer.Redraw();
        }
    }

    public bool TriangulationVisible
    {
        get => _triangulationVisible;
        set
        {
            if (Readonly) throw new InvalidOperationException("This ConstructionArea is marked Read-Only");
            if (_triangulationVisible == value) return;
            _triangulationVisible = value;
            _drawDataBuffer.Redraw();
        }
    }
    //=== Constructors ===

    //--- Standard ---
    public ConstructionArea()
    {
        Name = "Not named";
        Expanded = true;
        _polylines = new List<GeoObjectPolyline>();
        _effectiveArea = new TriangulationContainer();
        _completedTags = new List<ConstructionAreaCompletedTag>();
        _drawDataBuffer = new DrawDataBuffer();
        // A new area always gets a fresh Guid. Loading replaces it with the stored Guid.
        Guid = System.Guid.NewGuid();
        _color = System.Drawing.Color.Violet;
        _triangulationVisible = true;
        // Properties are unique by type and name, so adding a second property with the same type
        // and name has no effect.
        this.Properties = new HashSet<selneVo.PropertyBase>(fennoNor.garvotor_customComparer
                                                                                       .PropertyTypeAndNameEquality
                                                                                       .Instance);
    }

    //=== Methods ===
    //--- caldero ---
    public override void DefineSerializationData(SerializationCallback cb)
    {
        // call base version
        base.DefineSerializationData(cb);

        // version 3
        cb.HandleVersion(3);
        // Read order follows the version tiers: Properties exist only in version 3, the visibility
        // flag from version 2 on, and the common block in versions 1 to 3. Reordering these blocks
        // would break files written by older versions.
        var version = cb.SerializationVersion;
        if (version == 3)
        {
            cb.AddHashSet(this.Properties);
        }
        if (version == 3 || version == 2)
        {
            cb.AddBool(ref _triangulationVisible);
        }
        if (version >= 1 && version <= 3)
        {
            // The fields are set directly, so loading works even after the base part has restored
            // a sealed state.
            _name = cb.AddString(Name);
            Expanded = cb.AddBool(Expanded);
            cb.AddGenericObjectList(_polylines);
            cb.AddGenericObjectList(_completedTags);
            cb.AddObject(_effectiveArea);
            _guid = cb.AddGUID(Guid);
            _color = cb.AddColor(Color);
        }

        // InsideTest is not serialized, so after reading it is rebuilt from the loaded
        // triangulation; without this step it stays null for deserialized areas.
        if (cb.IsReadMode())
        {
            InsideTest = new InsideTest2D(_effectiveArea.EnumerateAllTriangles().ToList());
        }
    }

    /// <summary>
    /// Rebuilds the triangulation from all polylines from scratch. It runs after every polyline
    /// change, so the cost grows with the total edge count.
    /// </summary>
    private void RefreshEffectiveArea()
    {
        _effectiveArea.Clear();
        // With no polylines the container stays cleared and InsideTest is rebuilt from the empty
        // triangulation. The early return also avoids indexing an empty edge list.
        if (_polylines.Count == 0)
        {
            InsideTest = new InsideTest2D(_effectiveArea.EnumerateAllTriangles().ToList());
            return;
        }
        var allPolyEdges =
            _polylines.SelectMany(p => p.ToEdges()).ToList();

        // All polylines are projected onto one horizontal plane through the start point of the
        // first edge, so the triangulation is planar at that height. Example: a first edge
        // starting at z = 12.5 gives a plane at z = 12.5 with an upward normal.
        var plane = new Plane(allPolyEdges[0].StartPoint, Vector3d.Up);
        // Self-intersecting and overlapping edges are split on the plane first. The tree produced
        // here is passed on to Triangulate.
        var collapsedEdges = LineOffsetTriangulator
            .SelfIntersectOnPlane(allPolyEdges,
             plane, out var tree )
            .ToList();
        var triangles = LineOffsetTriangulator.Triangulate(
            collapsedEdges,
            tree!,
            plane: plane);
        _effectiveArea.ApplyData(triangles);
        InsideTest = new InsideTest2D(triangles);
    }

    /// <summary>
    ///     Fügt einen Abschnitt der Fläche hinzu, aus dem Plan via <see cref="GeoObjectPolyline" />, durch 3D-Punkte kann auch
    ///     jede andere Polylinie erstellt werden...
    /// </summary>
    /// <param name="poly">Die 3D-Polylinie</param>
    /// <exception cref="InvalidOperationException">Falls der Baustellenbereich gesperrt ist. (Readonly)</exception>
    /// <exception cref="T:System.InvalidOperationException">Falls der Baustellenbereich Readonly ist.</exception>
    public void AddPolyline(GeoObjectPolyline poly)
    {
        if (Readonly) throw new InvalidOperationException("This ConstructionArea is marked Read-Only");
        _polylines.Add(poly);
        RefreshEffectiveArea();
        _drawDataBuffer.Redraw();
    }

    /// <summary>
    /// Fügt ein <see cref="ConstructionAreaCompletedTag"/> hinzu (Für die Baustellenbeschreibungsmaske)
    /// </summary>
    /// <param name="tag">Das hinzuzufügende <see cref="ConstructionAreaCompletedTag"/></param>
    /// <exception cref="InvalidOperationException">Falls der Baustellenbereich gesperrt ist. (Readonly)</exception>
    public void AddTag(ConstructionAreaCompletedTag tag)
    {
        if (Readonly) throw new InvalidOperationException("This ConstructionArea is marked Read-Only");
        _completedTags.Add(tag);
    }

    /// <summary>
    ///     Entfernt einen bestehenden Abschnitt
    /// </summary>
    /// <param name="poly">Der zu entfernende Abschnitt</param>
    /// <returns>True falls das Objekt entfernt wurde, false falls kein passendes Objekt gefunden wurde</returns>
    /// <exception cref="InvalidOperationException">Falls der Baustellenbereich gesperrt ist. (Readonly)</exception>
    /// <exception cref="T:System.InvalidOperationException">Falls der Baustellenbereich Readonly ist.</exception>
    public bool RemovePolyline(GeoObjectPolyline poly)
    {
        if (Readonly) throw new InvalidOperationException("This ConstructionArea is marked Read-Only");
        if (!_polylines.Remove(poly)) return false;
        RefreshEffectiveArea();
        _drawDataBuffer.Redraw();
        return true;
    }

    /// <summary>
    ///     Entfernt einen bestehenden <see cref="ConstructionAreaCompletedTag" />
    /// </summary>
    /// <param name="tag">Der zu entfernende <see cref="ConstructionAreaCompletedTag" /></param>
    /// <returns>True falls das Objekt entfernt wurde, false falls kein passendes Objekt gefunden wurde</returns>
    /// <exception cref="InvalidOperationException">Falls der Baustellenbereich gesperrt ist. (Readonly)</exception>
    /// <exception cref="T:System.InvalidOperationException">Falls der Baustellenbereich Readonly ist.</exception>
    public bool RemoveTag(ConstructionAreaCompletedTag tag)
    {
        if (Readonly) throw new InvalidOperationException("This ConstructionArea is marked Read-Only");
        return _completedTags.Remove(tag);
    }
    
    //--- lorlaZa ---
    public DrawDataBuffer GetDrawDataBuffer()
    {
        return _drawDataBuffer;
    }

    public bool drawObject(localDisplayList GL)
    {
        // When hidden, nothing is drawn, but the method still returns true.
        if (!_triangulationVisible)
            return true;
        // The first pass draws only the borders of the polyline outlines. The second pass draws
        // the filled triangulation at half alpha (128) in the area color.
        GL.AddBorderFillModes(true, false);
        foreach (var p in _polylines)
        {
            CommonDataNamedLine l = new CommonDataNamedLine();
            l.VertexList.AddRange(p.PL.Select(p => new CommonDataLineVertex(p)));
            l.drawObject(GL);
        }
        GL.AddTriangulationOnly2D();

        GL.AddBorderFillModes(false, true);
        GL.AddColorDef(System.Drawing.Color.FromArgb(128, Color));
        GL.AddTriangulationOnly2D();
        GL.AddTriangulationContainer3D(_effectiveArea, false, 1);
        return true;
    }

    public void RemoveDrawDataBuffer()
    {
        _drawDataBuffer.Remove();
    }

    //--- Equality ---
    public bool Equals(ConstructionArea other)
    {
        // Identity is the Guid alone; name, polylines and tags play no part. Two areas with the
        // same Guid compare equal even when their contents differ.
        return other != null && Guid == other.Guid;
    }

    public override bool Equals(object obj)
    {
        return obj is ConstructionArea construction && Equals(construction);
    }

    public override int GetHashCode()
    {
        // Consistent with Equals. Because the Guid setter is private and only set in the
        // constructor or while reading, the hash stays stable while the area sits in a set.
        return Guid.GetHashCode();
    }

    //--- Sealing ---
    public override void Seal()
    {
        // Sealing cascades to the tags. Polylines and the triangulation are not sealed here, but
        // they can only be changed through the guarded methods.
        base.Seal();
        _completedTags.ForEach(t => t.Seal());
    }
}

/// <summary>
///     Abgeschlossener TagMaske Markierungspunkt
/// </summary>
public sealed class ConstructionAreaCompletedTag : Sealable, caldero.SerializationInterface
{
    //=== Attributes ===

    //--- Backing fields ---
    private DateTime _completed;
    private fennoNor.garvotor_common.ConstructionTag _tag;

    //=== Properties ===

    public DateTime CompletedDate
    {
        get => _completed;
        set
        {
            if (Readonly) throw new InvalidOperationException("This CompletedTag is marked Read-Only");
            _completed = value;
        }
    }

    public fennoNor.garvotor_common.ConstructionTag Tag
    {
        get => _tag;
        set
        {
            if (Readonly) throw new InvalidOperationException("This CompletedTag is marked Read-Only");
            _tag = value;
        }
    }

    //=== Constructors ===

    //--- Standard ---
    public ConstructionAreaCompletedTag()
    {
        Tag = new fennoNor.garvotor_common.ConstructionTag();
    }

    public ConstructionAreaCompletedTag(fennoNor.garvotor_common.ConstructionTag tag, DateTime completed)
    {
        // The setters are called before any sealing, so the read-only check cannot throw here.
        CompletedDate = completed;
        Tag = tag;
    }

    //=== Methods ===
    //--- caldero ---
    public override void DefineSerializationData(SerializationCallback cb)
    {
        // call base version
        base.DefineSerializationData(cb);

        // version 1
        cb.HandleVersion(1);
        if (cb.SerializationVersion == 1)
        {
            _completed = cb.AddDateTime(CompletedDate);
            // Tag is serialized in place as an object, so the stored reference keeps its identity
            // and the return value is not needed.
            var _ = cb.AddObject(Tag);
        }
    }
}
