/*
 * Keeps three Guid-keyed registries, for macros, free lines and line groups, and one lazily
 * created shared instance of them. Adding a line or group also registers its macro. A macro cannot
 * be removed while any line still uses it. The same registries feed serialization, drawing, CPIXML
 * quantity export, extraction into a volume directory, and a flat element list whose entries
 * remove themselves through the storage. Export and extraction walk free lines first, then groups,
 * and pair each line's ConstructionVolumes with its macro's Volumes by key.
 */
using DevExpress.Xpo;
using prirozo;
using solsaBex;
using lorlaZa;
using caldero;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace solvino.zalroRia.BMMacros
{
    /// <summary>
    /// The constructor is public, so Default is only the shared instance and separate stores can
    /// still be built, each with its own registries.
    /// </summary>
    public sealed class BmMacroStorage : SerializationInterface, IBmMacroLookup, garvotor_interface_drawable, garvotor_interface_node_iconname
    {
        /// <summary>
        /// Name of the root part in CPIXML export and of the custom root in the volume directory,
        /// so both outputs share one top-level label.
        /// </summary>
        public const string EXPORT_GROUP_NAME = "Dynamisches Makro";

        /// <summary>
        /// Macros keyed by their own Guid, including those AddLine and AddLineGroup pull in from
        /// their lines. Removing a line or group leaves its macro here.
        /// </summary>
        private readonly Dictionary<Guid, BmMacro> _macros;
        /// <summary>
        /// Free lines only. Lines that belong to a group are reached through _grouped and are never
        /// added here by AddLineGroup.
        /// </summary>
        private readonly Dictionary<Guid, BmMacroLine> _lines;
        private readonly Dictionary<Guid, BmMacroLineGroup> _grouped;
        public BmMacroStorage()
        {
            _macros = new Dictionary<Guid, BmMacro>();
            _lines = new Dictionary<Guid, BmMacroLine>();
            _grouped = new Dictionary<Guid, BmMacroLineGroup>();
        }

        /// <summary>
        /// Lazy's default mode is thread-safe, so concurrent first reads of Default still build
        /// exactly one instance.
        /// </summary>
        private static readonly Lazy<BmMacroStorage> _lazyInstace = new Lazy<BmMacroStorage>(
            () => new BmMacroStorage());

        public static BmMacroStorage Default
        {
            get
            {
                return _lazyInstace.Value;
            }
        }

        public IReadOnlyDictionary<Guid, BmMacro> Macros
        {
            get
            {
                // Callers get a read-only view type, so every change has to go through the Add and
                // Remove methods, which keep macros and lines consistent.
                return _macros.AsReadOnly();
            }
        }
        public IReadOnlyDictionary<Guid, BmMacroLine> Lines
        {
            get
            {
                return _lines.AsReadOnly();
            }
        }
        public IReadOnlyDictionary<Guid, BmMacroLineGroup> Grouped
        {
            get
            {
                return _grouped.AsReadOnly();
            }
        }
        public bool HasLines
        {
            get
            {
                return _lines.Count > 0;
            }
        }
        public bool HasGroups
        {
            get
            {
                return _grouped.Count > 0;
            }
        }
        public bool HasMacros
        {
            get
            {
                return _macros.Count > 0;
            }
        }
        /// <summary>
        /// Macros alone do not count as elements, so a store holding only macros has data, but the
        /// export and extraction methods return without output.
        /// </summary>
        public bool HasElements
        {
            get
            {
                return HasLines || HasGroups;
            }
        }
        public bool HasData
        {
            get
            {
                return HasElements || HasMacros;
            }
        }
        /// <summary>
        /// Matches SourceGuid first. When requireVariableNames is given, a macro is kept only if
        /// every name is a key of its ExpressionIdentities. For example, names [a, b] against keys
        /// {a, c} drop the macro. An empty list keeps every match, because All is true on an empty
        /// sequence.
        /// </summary>
        public IReadOnlyList<BmMacro> GetMacrosBySourceGuid(Guid sourceGuid, IReadOnlyList<string>? requireVariableNames = null)
        {
            List<BmMacro> macros = new List<BmMacro>();
            foreach(BmMacro m in _macros.Values.Where(m => m.SourceGuid == sourceGuid))
            {
                if (requireVariableNames is null)
                    macros.Add(m);
                else
                {
                    var identities = m.ExpressionIdentities;
                    if (requireVariableNames.All(identities.ContainsKey))
                        macros.Add(m);
                }
            }
            return macros.AsReadOnly();
        }
        /// <summary>
        /// A duplicate line Guid returns false before anything changes. Otherwise the line's macro
        /// is registered only if its Guid is new, so an already registered macro object with that
        /// Guid wins over line.Macro.
        /// </summary>
        public bool AddLine(BmMacroLine line)
        {
            if (_lines.ContainsKey(line.Guid))
                return false;
            if(!_macros.TryGetValue(line.Macro.Guid, out _))
                _macros.Add(line.Macro.Guid, line.Macro);
            _lines.Add(line.Guid, line);
            return true;
        }
        /// <summary>
        /// The line's draw buffer and exported lines are cleared before it leaves the registry, so
        /// nothing drawn or exported outlives it. Its macro stays registered.
        /// </summary>
        public bool RemoveLine(Guid lineGuid)
        {
            if (!_lines.TryGetValue(lineGuid, out var line))
                return false;
            line.GetDrawDataBuffer().Remove();
            line.RemoveExportedLines();
            _lines.Remove(lineGuid);
            return true;
        }
        /// <summary>
        /// Only the group's own draw buffer is removed here. Each member line gets its exported
        /// lines removed, but member draw buffers are not touched.
        /// </summary>
        public bool RemoveLineGroup(Guid groupId)
        {
            if (!_grouped.TryGetValue(groupId, out var group))
                return false;
            group.GetDrawDataBuffer().Remove();
            foreach (var line in group.Lines)
                line.RemoveExportedLines();
            _grouped.Remove(groupId);
            return true;
        }
        /// <summary>
        /// First registration wins. A second macro with the same Guid is rejected instead of
        /// replacing the first.
        /// </summary>
        public bool AddMacro(BmMacro macro)
        {
            if (_macros.ContainsKey(macro.Guid))
                return false;
            _macros.Add(macro.Guid, macro);
            return true;
        }
        /// <summary>
        /// The group is registered before its lines' macros are, and a duplicate group Guid returns
        /// false without adding any macros.
        /// </summary>
        public bool AddLineGroup(BmMacroLineGroup group)
        {
            if (_grouped.ContainsKey(group.Guid))
                return false;
            _grouped.Add(group.Guid, group);
            foreach (var line in group.Lines)
            {
                if (!_macros.ContainsKey(line.Macro.Guid))
                    _macros.Add(line.Macro.Guid, line.Macro);
            }
            return true;
        }
        /// <summary>
        /// Refuses to drop a macro while a free or grouped line still refers to it. A false result can mean
        /// either an unknown Guid or a macro still in use.
        /// </summary>
        public bool RemoveMacro(Guid macroGuid)
        {
            
            if (!_macros.ContainsKey(macroGuid))
                return false;
            if (_lines.Values.Any(l => l.Macro.Guid == macroGuid))
                return false;
            // Grouped lines are not in _lines, so they need their own check. Without it a macro
            // used only inside a group could be dropped.
            if (_grouped.Values.Any(g => g.Lines.Any(l => l.Macro.Guid == macroGuid)))
                return false;
            _macros.Remove(macroGuid);
            return true;
        }
        /// <summary>
        /// The three dictionaries are defined in order: macros, then lines, then groups. The post
        /// pass runs only after all three, and receives this storage as the macro lookup for each
        /// line and group.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if(cb.SerializationVersion == 1)
            {
                cb.AddDictionary(_macros, m => m.Guid, cb.AddObjectNullable);
                cb.AddDictionary(_lines, l => l.Guid, cb.AddObjectNullable);
                cb.AddDictionary(_grouped, g => g.Guid, cb.AddObjectNullable);

                foreach (var l in _lines.Values)
                    l.PostDefineSerializationData(cb, this);
                foreach(var g in _grouped.Values)
                    g.PostDefineSerializationData(cb, this);
            }
        }
        public string GetNodeIconName()
        {
            return "bim-excel-icon-v2";
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException for an unknown Guid, unlike the TryGetValue
        /// checks used elsewhere.
        /// </summary>
        public BmMacro GetMacro(Guid guid)
        {
            return _macros[guid];
        }
        /// <summary>
        /// Queues each free line and each group as its own buffered object. It returns true in
        /// every case, even when both registries are empty.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            foreach(var line in _lines.Values)
                GL.AddBufferedObject(line);
            foreach(var group in _grouped.Values)
                GL.AddBufferedObject(group);
            return true;
        }
        /// <summary>
        /// The top part is created before the emptiness checks, so even a storage with no elements
        /// or no volumes leaves an empty part in the export.
        /// </summary>
        public void ExtractCPIXML(CpixmlExportTool tool, bool ignoreVisibility, ICPIXMLExportOptions options, CpixmlExportTool.Part? usePart = null)
        {
            var groupPart = usePart is null
               ? tool.NewRoot(EXPORT_GROUP_NAME)
               : usePart.NewChild(EXPORT_GROUP_NAME);
            if (!HasElements)
                return;
            // Stops when no free line and no grouped line has any construction volumes. A single
            // non-empty line anywhere lets the export run.
            if (!_lines.Any(l => l.Value.ConstructionVolumes.Count > 0) &&
                !_grouped.Any(g =>
                {
                    if (g.Value.Lines.Count > 0)
                        return g.Value.Lines.Any(l => l.ConstructionVolumes.Count > 0);
                    else
                        return false;
                }))
                return;

            //handle free lines
            foreach (var line in _lines.Values.Where(l => ignoreVisibility ? true : l.Visible))
            {
                // Volume keys with no matching entry in the line's macro Volumes are skipped
                // without creating a component part.
                var linePart = groupPart.NewChild(line.Name);
                foreach(var item in line.ConstructionVolumes)
                {
                    if (line.Macro.Volumes.TryGetValue(item.Key, out var construction))
                    {
                        var componentPart = linePart.NewChild(construction.Name);
                        foreach (var vol in item.Value)
                            vol.ExportCPIXML_QTO(tool,
                                componentPart,
                                options);
                    }
                }
            }
            //handle grouped lines
            foreach (var group in Grouped.Values.Where(g => ignoreVisibility ? true : g.Visible))
            {
                // A hidden group drops all its lines. Within a visible group, each line's own
                // Visible flag still applies.
                var groupLinePart = groupPart.NewChild(group.Name);
                foreach(var line in group.Lines.Where(l => ignoreVisibility ? true : l.Visible))
                {
                    var linePart = groupLinePart.NewChild(line.Name);
                    foreach (var item in line.ConstructionVolumes)
                    {
                        if (line.Macro.Volumes.TryGetValue(item.Key, out var construction))
                        {
                            var componentPart = linePart.NewChild(construction.Name);
                            foreach (var vol in item.Value)
                                vol.ExportCPIXML_QTO(tool, componentPart, options);
                        }
                    }
                }
                // The Common objects part is created even when common volumes are hidden, so a
                // visible group always has one, possibly empty.
                var commonPart = groupLinePart.NewChild("Common objects");
                if(ignoreVisibility || group.CommonVolumesVisible)
                {
                    foreach (var commonVol in group.CommonVolumes)
                    {
                        var exportVol = commonVol.VolumeObject3D.ExportCPIXML_QTO(tool, commonPart, options);
                    }

                }
            }
        }
        /// <summary>
        /// Lines are never filtered by visibility here. Line.Visible only sets the Enabled flag on
        /// the created nodes, and hidden lines still yield volumes. Because this is an iterator,
        /// each node is created only when enumeration reaches it.
        /// </summary>
        private IEnumerable<VolumeObject3DStorageItem> ExtractVolumes(BmMacroLine line, IVolumeObjectItemGroup root, VolumeObjectDirectoryStorage directoryStorage)
        {
            var group = directoryStorage.GetNewNode(root, line.Name);
            group.Enabled = line.Visible;
            foreach(var item in line.ConstructionVolumes)
            {
                if (!line.Macro.Volumes.TryGetValue(item.Key, out var construction))
                    continue;
                var componetGroup = directoryStorage.GetNewNode(group, construction.Name);
                componetGroup.Enabled = line.Visible;
                foreach (var volume in item.Value)
                    yield return new VolumeObject3DStorageItem(volume)
                    {
                        Group = componetGroup
                    };
            }
        }
        /// <summary>
        /// Nothing runs until the sequence is enumerated, so AddCustomRoot and every GetNewNode
        /// call happen during enumeration. Enumerating twice adds a second set of nodes.
        /// </summary>
        public IEnumerable<VolumeObject3DStorageItem> ExtractVolumes(VolumeObjectDirectoryStorage directoryStorage, ICPIXMLExportOptions options)
        {
            if (!HasElements)
                yield break;
            if(!_lines.Any(l => l.Value.ConstructionVolumes.Count > 0) &&
                !_grouped.Any(g =>
                {
                    if (g.Value.Lines.Count > 0)
                        return g.Value.Lines.Any(l => l.ConstructionVolumes.Count > 0);
                    else
                        return false;
                }))
                yield break;
                
            var groupRoot = directoryStorage.AddCustomRoot(EXPORT_GROUP_NAME);
            foreach (var line in _lines.Values)
                foreach (var volume in
                    ExtractVolumes(line, groupRoot, directoryStorage))
                    yield return volume;
            foreach (var group in Grouped.Values)
            {
                var groupNode = directoryStorage.GetNewNode(groupRoot, group.Name);
                // Group visibility is carried only on the group node. Its line nodes take Enabled
                // from each line's own Visible flag.
                groupNode.Enabled = group.Visible;
                foreach (var line in group.Lines)
                    foreach (var volume in ExtractVolumes(line, groupNode, directoryStorage))
                        yield return volume;
                // The Common objects node is created before the visibility check, so hidden common
                // volumes leave an empty node instead of disabled items.
                var commonRoot = directoryStorage.GetNewNode(groupNode, "Common objects");

                if (!group.CommonVolumesVisible)
                    continue;
                foreach (var commonVol in group.CommonVolumes)
                {
                    // The shared VolumeObject3D already carries the common volume's name, which
                    // CommonVolume.Name sets on it.
                    var item = new VolumeObject3DStorageItem(commonVol.VolumeObject3D);
                    item.Group = commonRoot;
                    yield return item;
                }
            }
        }
        /// <summary>
        /// Yields volumes with no directory. It filters by visibility like ExtractCPIXML, but it
        /// does not match keys against Macro.Volumes, so volumes whose key has no construction
        /// entry are still returned here.
        /// </summary>
        public IEnumerable<global::zalroRia.VolumeObject3D> ExtractVolumes(bool ignoreVisibility)
        {
            foreach (var line in _lines.Values.Where(l => ignoreVisibility ? true : l.Visible))
                foreach (var item in line.ConstructionVolumes)
                    foreach (var volume in item.Value)
                        yield return volume;
            foreach (var group in Grouped.Values.Where(g => ignoreVisibility ? true : g.Visible))
            {
                foreach (var line in group.Lines.Where(l => ignoreVisibility ? true : l.Visible))
                    foreach (var item in line.ConstructionVolumes)
                        foreach (var volume in item.Value)
                            yield return volume;
                if (ignoreVisibility || group.CommonVolumesVisible)
                    foreach (var commonVol in group.CommonVolumes)
                        yield return commonVol.VolumeObject3D;
            }
        }

        /// <summary>
        /// Free lines come before groups. The sequence is lazy, so every enumeration builds new
        /// wrapper objects over the current registries.
        /// </summary>
        public IEnumerable<IElement> GetElements()
        {
            return _lines.Values.Select(l => new LineElement(this, l)).
                Concat<IElement>(
                from g in Grouped.Values
                select new GroupElement(this, g));
        }
        /// <summary>
        /// The DisplayName attributes set the captions that component-model based UI shows for
        /// these properties.
        /// </summary>
        public interface IElement
        {
            [DisplayName("Name")]
            string DisplayString
            {
                get;
            }
            [DisplayName("Kategorie")]
            string Category
            {
                get;
            }
            BmMacroStorage Parent
            {
                get;
            }
            bool Remove();
        }
        /// <summary>
        /// Each element keeps its owning storage so that Remove can act on the right registry. A
        /// null parent is rejected.
        /// </summary>
        public abstract class Element : IElement
        {
            public abstract string DisplayString
            {
                get;
            }
            public abstract string Category
            {
                get;
            }

            public Element(BmMacroStorage parent)
            {
                Parent = parent ?? throw new ArgumentNullException(nameof(parent));
            }
            public BmMacroStorage Parent
            {
                get;
            }
            public abstract bool Remove();
        }
        public sealed class LineElement : Element
        {
            public LineElement(BmMacroStorage storage, BmMacroLine line) : base(storage)
            {
                Line = line;
            }
            public BmMacroLine Line
            {
                get;
            }
            public override string DisplayString
            {
                get
                {
                    return Line.Name;
                }
            }

            public override string Category
            {
                get
                {
                    return "Einzelne Strecke";
                }
            }
            /// <summary>
            /// Returns false when the line is no longer a free line in the storage, for example
            /// after an earlier Remove.
            /// </summary>
            public override bool Remove()
            {
                return Parent.RemoveLine(Line.Guid);
            }
        }
        public sealed class GroupElement : Element
        {
            public GroupElement(BmMacroStorage storage, BmMacroLineGroup group) : base(storage)
            {
                Group = group;
            }
            public BmMacroLineGroup Group
            {
                get;
            }
            public override string DisplayString
            {
                get
                {
                    return Group.Name;
                }
            }
            public override string Category
            {
                get
                {
                    return "Linien-Gruppe";
                }
            }
            /// <summary>
            /// Returns false when the group is already gone. Removing a group also clears its
            /// lines' exported lines, through RemoveLineGroup.
            /// </summary>
            public override bool Remove()
            {
                return Parent.RemoveLineGroup(Group.Guid);
            }
        }
    }
}
