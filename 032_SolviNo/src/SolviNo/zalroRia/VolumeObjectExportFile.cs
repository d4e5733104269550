/*
 * Keeps a named tree of nodes, each holding storage items, together with tables of the component
 * types, quantity rules and materials those items refer to, and saves or loads all of it through
 * the caldero serialization interface. Items enter through Node.AddItem, which also records what
 * they reference in the file's tables, keyed by GUID. On load, DefineSerializationData restores
 * the name, the optional LV, the three tables and the root nodes. It then walks the tree twice to
 * set the parent and file back-links, which the node data does not contain. LinkReferences then
 * binds each item to a component type and material from the global registries, adding the file's
 * copies to them when missing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using fennoNor.Extensions.Generic;
using zalroRia;
using JetBrains.Annotations;
using ObreDex;

namespace solvino.zalroRia
{
    public sealed class VolumeObjectExportFile : caldero.SerializationInterface
    {
        [NotNull]
        private readonly List<Node> _rootNodes;
        /// <summary>
        /// Each table maps an object's GUID to the object; it is filled by AddItemRefs or by
        /// loading, and LinkReferences reads it when the matching global registry has no entry for
        /// that GUID.
        /// </summary>
        [NotNull]
        private readonly Dictionary<Guid, GARVOTORMaterial> _materials;
        [NotNull]
        private readonly Dictionary<Guid, garvotor_ComponentType> _componentTypes;
        [NotNull]
        private readonly Dictionary<Guid, ComponentQtoRule> _qtoRules;

        /// <summary>
        /// Creates the empty collections so the readonly fields are never null; the public
        /// constructor chains here.
        /// </summary>
        private VolumeObjectExportFile()
        {
            _rootNodes = new List<Node>();
            _materials = new Dictionary<Guid, GARVOTORMaterial>();
            _componentTypes = new Dictionary<Guid, garvotor_ComponentType>();
            _qtoRules = new Dictionary<Guid, ComponentQtoRule>();
        }

        public VolumeObjectExportFile([NotNull] string name, [CanBeNull]solsaBex.ILeistungsverzeichnis lv = null) : this()
        {
            Name = name;
            LV = lv;
        }

        /// <summary>
        /// The view wraps the live list, so roots added later by NewRoot also show up in a view
        /// fetched earlier.
        /// </summary>
        public IReadOnlyList<Node> RootNodes => _rootNodes.AsReadOnly();

        [NotNull]
        public string Name { get; private set; }

        [CanBeNull]
        public solsaBex.ILeistungsverzeichnis LV { get; private set; }

        public bool HasLv => LV != null;

        [NotNull, ItemNotNull]
        public IEnumerable<Node> Traverse()
        {
            // Descends through Children from every root, so nested nodes are yielded as well as
            // the roots.
            return _rootNodes.TraverseTreeStructure(
                n => n,
                n => n,
                n => n.Children
            );
        }

        /// <summary>
        /// The first object seen for a GUID stays in the table and later objects with the same GUID
        /// are ignored. A null component type or material is skipped, and the QTO rule is looked at
        /// only when the item has a component type.
        /// </summary>
        private void AddItemRefs(VolumeObject3DStorageItem item)
        {
            if (item.ComponentType != null)
            {
                if (!_componentTypes.ContainsKey(item.ComponentType.GetID().GetGUID()))
                {
                    _componentTypes.Add(item.ComponentType.GetID().GetGUID(), item.ComponentType);
                }
                if (item.ComponentType.QTORule != null)
                {
                    if (!_qtoRules.ContainsKey(item.ComponentType.QTORule.GetID().GetGUID()))
                    {
                        _qtoRules.Add(item.ComponentType.QTORule.GetID().GetGUID(), item.ComponentType.QTORule);
                    }
                }
            }
            if (item.Material != null)
            {
                if (!_materials.ContainsKey(item.Material.GetID().GetGUID()))
                {
                    _materials.Add(item.Material.GetID().GetGUID(), item.Material);
                }
            }
        }

        public Node NewRoot([NotNull] string name)
        {
            // A null parent marks the node as a root; it shares this file so its items register
            // here.
            Node node = new Node(null, this, name);
            _rootNodes.Add(node);
            return node;
        }

        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // The body only runs when the callback reports version 1, so for any other version
            // nothing below is read or written.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                Name = cb.AddString(Name);
                LV = cb.AddObjectNullable(LV);
                // In read mode the LV gets AfterLoadData right after it has been read, before the
                // tables and the node tree are handled.
                if (LV != null)
                {
                    if (cb.IsReadMode())
                    {
                        LV.AfterLoadData();
                    }
                }
                // The key selector takes the GUID from each object, matching the keys AddItemRefs
                // uses.
                cb.AddDictionary(_materials, mat => mat.GetID().GetGUID(), cb.AddObjectNullable);
                cb.AddDictionary(_componentTypes, ct => ct.GetID().GetGUID(), cb.AddObjectNullable);
                cb.AddDictionary(_qtoRules, qto => qto.GetID().GetGUID(), cb.AddObjectNullable);
                cb.AddGenericObjectList(_rootNodes);
                // This runs in both read and write mode: the first call clears Parent on each root
                // and sets it on every descendant, the second sets File on the whole subtree. The
                // (Node)null cast picks the Node overload over the file overload.
                foreach (Node node in _rootNodes)
                {
                    node.PostDefineSerializationData(cb, (Node)null);
                    node.PostDefineSerializationData(cb, this);
                }
            }
        }

        public void Save(string path)
        {
            caldero.SerializationContainer.SaveToFile(this, path);
        }

        public static VolumeObjectExportFile Load(string path)
        {
            return (VolumeObjectExportFile)caldero.SerializationContainer.LoadFromFile(path);
        }

        public sealed class Node : caldero.IPostInitializationSerialization<Node>,
                                   caldero.SerializationInterface,
                                   caldero.IPostInitializationSerialization<VolumeObjectExportFile>
        {
            [NotNull]
            private readonly List<Node> _children;
            [NotNull]
            private readonly List<VolumeObject3DStorageItem> _items;

            /// <summary>
            /// A null parent marks a root; NewRoot and NewChild are the callers that set these
            /// links.
            /// </summary>
            public Node([CanBeNull] Node parent, [NotNull] VolumeObjectExportFile file, [NotNull] string name) : this()
            {
                Parent = parent;
                Name = name;
                File = file;
            }

            /// <summary>
            /// Only creates the two lists; Parent, Name and File stay unset until the public
            /// constructor or deserialization fills them.
            /// </summary>
            private Node()
            {
                _children = new List<Node>();
                _items = new List<VolumeObject3DStorageItem>();
            }

            [NotNull]
            public VolumeObjectExportFile File { get; private set; }

            [NotNull]
            public string Name { get; private set; }

            public Node Parent { get; private set; }

            public IReadOnlyList<Node> Children => _children.AsReadOnly();

            public IReadOnlyList<VolumeObject3DStorageItem> Items => _items.AsReadOnly();

            /// <summary>
            /// Registering the references here means the file's tables hold every component type,
            /// QTO rule and material that any added item points to.
            /// </summary>
            public void AddItem([NotNull] VolumeObject3DStorageItem item)
            {
                _items.Add(item);
                File.AddItemRefs(item);
            }

            public Node NewChild([NotNull] string name)
            {
                Node child = new Node(this, File, name);
                _children.Add(child);
                return child;
            }

            public void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(version: 1);
                if (cb.SerializationVersion == 1)
                {
                    Name = cb.AddString(Name);
                    cb.AddGenericObjectList(_children);
                    cb.AddGenericObjectList(_items);
                }
            }

            /// <summary>
            /// Parent is assigned even when the version is not 1; only the recursion into the
            /// children depends on the version.
            /// </summary>
            public void PostDefineSerializationData(caldero.SerializationCallback cb, [CanBeNull] Node parent)
            {
                cb.HandleVersion(version: 1);
                Parent = parent;
                if (cb.SerializationVersion == 1)
                {
                    foreach (Node child in _children)
                    {
                        child.PostDefineSerializationData(cb, this);
                    }
                }
            }

            /// <summary>
            /// Sets File on this node and on every descendant, since nodes store no link to their
            /// file.
            /// </summary>
            public void PostDefineSerializationData(caldero.SerializationCallback cb, VolumeObjectExportFile parent)
            {
                cb.HandleVersion(version: 1);
                File = parent;
                if (cb.SerializationVersion == 1)
                {
                    foreach (Node child in _children)
                    {
                        child.PostDefineSerializationData(cb, parent);
                    }
                }
            }

            /// <summary>
            /// The global registries take priority: a component type or material found there is
            /// used even if the file holds its own copy under the same GUID. Only when the registry
            /// lacks it is the file's copy added to the registry and used. An item that matches
            /// neither keeps its current ComponentType or Material.
            /// </summary>
            public void LinkReferences()
            {
                foreach (VolumeObject3DStorageItem item in _items)
                {
                    garvotor_ComponentType componentType = garvotor_ComponentTypes._Instance.FindComponentType(item.VolumeObject3D.ComponentTypeGuid);
                    if (componentType != null)
                    {
                        item.ComponentType = componentType;
                    }
                    else if (File._componentTypes.TryGetValue(item.VolumeObject3D.ComponentTypeGuid, out componentType))
                    {
                        // we need to copy the component type...
                        garvotor_ComponentTypes._Instance.AddComponentType(componentType);
                        item.ComponentType = componentType;
                        // The QTO rule is resolved the same way, first from the global rules and
                        // then from the file's table, but only for a component type taken from the
                        // file.
                        ComponentQtoRule qtoRule = ComponentQtoRules._Instance.GetRuleByID(componentType.QtoRuleGuid);
                        if (qtoRule != null)
                        {
                            componentType.QTORule = null;
                            componentType.QTORule = qtoRule;
                        }
                        else if (File._qtoRules.TryGetValue(componentType.QtoRuleGuid, out qtoRule))
                        {
                            // we need to copy the qtoRule
                            ComponentQtoRules._Instance.AddRule(qtoRule);
                            componentType.QTORule = null;
                            componentType.QTORule = qtoRule;
                        }
                    }
                    // Materials are resolved independently of the component type, so an item can
                    // get its material even when no component type was found.
                    GARVOTORMaterial material = StyleManagement._Instance.GetMaterialByID(item.VolumeObject3D.MaterialGuid);
                    if (material != null)
                    {
                        item.Material = material;
                    }
                    else if (File._materials.TryGetValue(item.VolumeObject3D.MaterialGuid, out material))
                    {
                        // we need to copy the material ...
                        StyleManagement._Instance.AddMaterial(material);
                        item.Material = material;
                    }
                }
            }
        }
    }

}
