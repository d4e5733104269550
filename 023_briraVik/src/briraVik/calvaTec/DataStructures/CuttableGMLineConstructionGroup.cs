/*
 * Wraps one volume-construction line as a cuttable group whose bodies, tags, quantity results and
 * exports all come from that line. SplitMacro turns a line into one group per macro part, and
 * TryCut clips the line's vertices against an area border and clones it once per resulting
 * polyline into child groups. Every generated line is registered as temporary work on the shared
 * gmModuleInterface instance and built under a temporarily pushed epsilon. Free must be called to
 * unregister this group's line and, recursively, those of its children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using ixderen.Koerper3DFunctions;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using torvaRel;
using callator;
using solsaBex;
using solvino;
using zendeRa;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using valtenia.VectorGeometry;
using prirozo;
using solvino.zalroRia;
using calvaTec;
using calvaTec.DataStructures;
using caldero;

namespace briraVik.calvaTec.DataStructures;

public sealed class CuttableGMLineConstructionGroup : ICuttableGroup, IConstructionTaggable
{
    private readonly gmObjectLine _line;
    /// <summary>
    /// Created once by the root constructor and passed on to every child, so all fractions of one
    /// source share the same namer.
    /// </summary>
    private readonly ISourceFractionNamer _namer;
    /// <summary>
    /// Filled by Make on each successful clip and walked by Free; entries are never removed.
    /// </summary>
    private readonly List<CuttableGMLineConstructionGroup> _children;
    
    /// <summary>
    /// Root constructor: it has no parent and names fractions after this line. A new Guid is drawn
    /// per instance, while SourceGuid keeps the caller's original line id.
    /// </summary>
    public CuttableGMLineConstructionGroup(gmObjectLine line,Guid originalLineGuid)
    {
        _line =line ?? throw new ArgumentNullException(nameof(line));
        _namer = new SourceFractionNamer(line.Name);
        _children = [];
        SourceGuid = originalLineGuid;
        Parent = null;
        Guid = Guid.NewGuid();
    }

    /// <summary>
    /// Child constructor, used by Make: parent and namer are both required, so children always hang
    /// under an existing group.
    /// </summary>
    public CuttableGMLineConstructionGroup(gmObjectLine line,Guid originalLineGuid,ISourceFractionNamer namer,CuttableGMLineConstructionGroup parent)
    {
        _line = line ?? throw new ArgumentNullException(nameof(line));
        _namer = namer ?? throw new ArgumentNullException(nameof(namer));
        Parent =parent ?? throw new ArgumentNullException(nameof(parent));
        SourceGuid = originalLineGuid;
        _children = [];
        Guid = Guid.NewGuid();
    }
    
    //Note: dotent remove!
    public static IEnumerable<CuttableGMLineConstructionGroup> SplitMacro(gmObjectLine line)
    {
        if(line == null) throw new ArgumentNullException(nameof(line));
        if(!line.IsVolumeConstruction()) throw new ArgumentException();
        var macroDictionary =line.InternalVolumeConstruction.VolumeObject.GetAllInUseMakros();
        // Computed once and assigned to every clone below, so all part lines share this arc-free
        // geometry.
        var lowestBodyLine = line.InternalLine.CommonLineObject.WithoutArcs(2.5);
        foreach (var makro in macroDictionary.Values)
        {
            foreach (var part in makro._MacroParts)
            {
                // Each part gets its own deep copy of the macro with a fresh GUID, so stripping it
                // below leaves the original macro untouched.
                var newMacro   = SerializationTool.DeepClone<garvotorProfileMacro>(makro);
                newMacro.GetID().SetGUID(Guid.NewGuid());
                macroManager.createInternalReferences(newMacro);
                newMacro.refreshAllCoordinates();
                newMacro.createAllPolyLines();
                // Reduces the copy to this single part: other parts are dropped, segments with no
                // surface of this part are removed, and points off the part lose their position
                // lists.
                newMacro._MacroParts.RemoveAll(w => w._Name != part._Name);
                newMacro._Segments.RemoveAll((_,s) => !s._FlaechenList.Any(f => f._Name == part._Name));
                foreach (var p in newMacro._MacroPoints.Values.ToList())
                {
                    if(!p.FlaechenList.Any( f=> f._Name == part._Name))
                    {
                        p._ListLvPos.Clear();
                    }
                }
                var newLine = SerializationTool.DeepClone<gmObjectLine>(line);
                newLine.GetID().SetGUID(Guid.NewGuid());
                newLine.InternalLine.CommonLineObject = lowestBodyLine;
                newLine.InternalVolumeConstruction =new(ToolClassVolumeObjectStation.CreateSimple(newLine.InternalLine.CommonLineObject,newMacro));

                // Registered before building, so the clone stays in the temporary work list until
                // Free is called on the returned group.
                gmModuleInterface._Instance.AddTemporaryGmWork(newLine);
                Global.PushEpsilon(1e-12,1e-12,"CuttableGMLineConstructionGroup");
                newLine.BuildObjectData();
                Global.PopEpsilon();
                
                // Lazy iteration: each clone is created and built only when enumerated, so
                // enumerating the result twice builds and registers a second set of lines.
                yield return new CuttableGMLineConstructionGroup(newLine,line.GetID().GetGUID());
            }
        }
    }

    /// <summary>
    /// Rebuilt on every access, always in virtual mode.
    /// </summary>
    public IReadOnlyList<ICuttableBody> Bodies => GetCuttableBodies(true).ToList().AsReadOnly();

    /// <summary>
    /// soll die Guid des Orignals sein
    /// </summary>
    public Guid SourceGuid { get; }
    public bool IsSingle => false;
    public CuttableGMLineConstructionGroup Parent { get; }
    ICuttable ICuttable.Parent => Parent;
    public string Name => _line.GetNodeName();
    public IReadOnlyList<ICuttable> CutResults => _children.ToList<ICuttable>().AsReadOnly();
    public bool Freed { get; private set; }
    public Guid Guid { get; }

    public IEnumerable<ICuttableBody> GetCuttableBodies(bool virtualMode)
    {
        // One body per volume in each container, identified by the pair of indices rather than by
        // the volume object.
        for (var constructionVolumeIndex = 0; constructionVolumeIndex < _line.InternalVolumeConstruction.GetVolumeContainer().Count(); constructionVolumeIndex++)
        {
            var volumes = _line.InternalVolumeConstruction.GetVolumeContainer()[constructionVolumeIndex].GetAllVolumes();
        
            for (var volumeIndex = 0; volumeIndex < volumes.Count; volumeIndex++)
            {
                // Closed volumes are volume bodies; open ones are area bodies.
                var status = (volumes[volumeIndex].MyVolume.GetStatus() == VolumeObject3D.closeStatus.closed
                    ? CuttableBody.CuttableTypes.Volume
                    : CuttableBody.CuttableTypes.Area);
                    
                yield return new CuttableGMLineConstruction(
                    _line,SourceGuid,
                    constructionVolumeIndex, 
                    volumeIndex, 
                    virtualMode,
                    status);
            }
        }
    }

    /// <summary>
    /// True when the area touches the line's 2D hull; otherwise true only if some vertex lies
    /// inside the area.
    /// </summary>
    public bool InArea(MeshMedic.InsideTest2D areaInfo)
    {
        if (!areaInfo.IntersectsHull(_line.InternalLine.CommonLineObject.CreatePolyline2D()))
        {
            return _line.InternalLine.CommonLineObject.VertexList.Any(areaInfo.Inside);
        }

        return true;
    }

    public bool TryCut(MeshMedic.InsideTest2D areaInfo, out IReadOnlyList<ICuttable> inside, out IReadOnlyList<ICuttable> outside)
    {
        // Splits the line's vertex list at the area's border edges into inside and outside
        // polylines.
        var b = MeshMedic.TryClipPoly(_line.InternalLine.CommonLineObject.VertexList, areaInfo.BorderEdgesOctree.GetAll().ToList(),
            (x,y,z) => new GeoPoint3D(x,y,z),out var insidePoints, out var  outsidePoints,out _);
        
        inside =null;
        outside = null;
        if (!b) return false;

        inside = Make( insidePoints );
        outside = Make(outsidePoints );
        // Success needs both a working clip and at least one inside piece; outside stays null when
        // there are no outside pieces.
        return inside != null;
    }

    public IEnumerable<ConstructionTag> GetTags()
    {
        IReadOnlyList<ICuttableBody> list = this.Bodies;
        // Duplicate tags across bodies are reported once.
        return list.SelectMany(body => ((IConstructionTaggable)body).GetTags()).Distinct();
    }

    public IEnumerable<ICuttableBody> GetLeafs()
    {
        return Bodies;
    }
    
    public IReadOnlyList<RebResult> GetRebResults()
    {
        // The try/finally restores the export instance even if building the quantity map throws.
        exportD11.PushInstance();
        Dictionary<VolumeObject3D, List<mengenObj>> map;
        try
        {
            map = _line.GetMengenMap();
        }
        finally
        {
            exportD11.PopInstance();
        }
        var resultList = new List<RebResult>();
        // Volumes with no entry in the map are skipped. Each position value is rounded to three
        // decimals, e.g. 7.1236 becomes 7.124.
        foreach (var m in Bodies.Select(b=>b.VolumeObject))
        {
            if (!map.TryGetValue(m, out var mengenObjects)) continue;
            var posList = mengenObjects.SelectMany(p => p.LvPosListDirect).ToList();
            for (var i = 0; i < posList.Count; i++)
            {
                var pos = posList[i];
                resultList.Add(_line.GetPositionResult(pos, Math.Round(pos.posSumValue, 3, MidpointRounding.AwayFromZero)));
            }
        }
        
        return resultList.AsReadOnly();
    }

    public void Free()
    {
        gmModuleInterface._Instance.RemoveTemporaryGmWork(_line);
        // Children are freed recursively but stay in the list.
        _children.ForEach(c=>c.Free());
        Freed = true;
    }

    /// <summary>
    /// Makes a fractional copy of this line under a fresh GUID, named from the shared namer, and
    /// rebuilds it from the given points only.
    /// </summary>
    private gmObjectLine Convert(IReadOnlyList<GeoPoint3D> line)
    {
        var clone = SerializationTool.DeepClone(_line);
        var guid = Guid.NewGuid();
        clone.GetID().SetGUID(guid);
        
        clone.Name = _namer.GetFractionalName(guid);
        clone.InternalLine.Clear();
        foreach (var p in line)
        {
            clone.InternalLine.CommonLineObject.AddPoint(p.X,p.Y,p.Z,0);
        }
        var _ = gmModuleInterface._Instance.AddTemporaryGmWork(clone);
        
        Global.PushEpsilon(1e-12,1e-12,"CuttableGMLineConstructionGroup");
        clone.BuildObjectData();
        Global.PopEpsilon();
        return clone;
    }
    

    private IReadOnlyList<ICuttable> Make(IReadOnlyList<IReadOnlyList<GeoPoint3D>> lines)
    {
        // Every clone becomes a child whose parent is this group and which shares its SourceGuid
        // and namer.
        var mmm = lines.Select(Convert).Select(o=>  new CuttableGMLineConstructionGroup(o,SourceGuid,_namer,this))
            .ToList().AsReadOnly();
        _children.AddRange(mmm);
        
        // Returns null instead of an empty list, which TryCut reads as no pieces.
        return mmm.Count != 0 ? mmm : null;
    }
    public void ExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part parent, ICPIXMLExportOptions options)
    {
        _line.PerformExportCPIXML(tool,parent,options);
    }
    
    public IReadOnlyList<solsaBex.garvotor_interface_DA11_mengenObj> ExportD11()
    {
        // The global list is saved and cleared so GetMengenMap runs against an empty list; the
        // finally block restores it on both the success and the error path.
        var oldData = exportD11._Instance._ListOfObj.ToList();
        exportD11._Instance._ListOfObj.Clear();
        Dictionary<VolumeObject3D, List<mengenObj>> map;
        try
        {
            map = _line.GetMengenMap();
        }
        catch 
        {
            GARVOTOR_errorList._Instance.addError("Exception in: CuttableGMLineConstructionGroup.ExportD11(): "+Name + " ");
            // On failure an error is logged and an empty result is returned, so callers never see
            // the exception.
            return new List<solsaBex.garvotor_interface_DA11_mengenObj>().AsReadOnly();
        }
        finally
        {
            exportD11._Instance._ListOfObj.Clear();
            exportD11._Instance._ListOfObj.AddRange(oldData);
        }

        var data = map.Values.SelectMany(m=>m).ToList().AsReadOnly();
        // On success the produced quantity objects are appended to the restored global list as
        // well as returned.
        exportD11._Instance._ListOfObj.AddRange(data);
        return data;
    }
}
