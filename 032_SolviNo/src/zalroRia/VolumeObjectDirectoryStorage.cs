/*
 * Keeps a tree of item groups over a volume object storage and keeps that tree, a guid lookup map
 * and the global guid registry in step. The constructor builds seven fixed roots, and more roots
 * can be added at runtime. Structural operations check the nodes' permission flags, change the
 * tree, update the map and registry, and raise Node events unless events are disabled. Item
 * membership is not stored in the tree: it is found each time by scanning every storage item and
 * grouping it by its group's guid. Serialization writes the fixed roots by version, and on read
 * the map and registry are rebuilt from the loaded tree.
 */
using DevExpress.Data.Extensions;
using telsaLor;
using caldero;
using fennoNor.Extensions.Generic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace zalroRia
{
    public class VolumeObjectDirectoryStorage : SerializationInterface
    {
        /// <summary>
        /// When true, the NodeAdded, NodeMoved, NodeRemoving, NodeRemoved and ItemsMoved events are
        /// suppressed. It is a plain flag, not a counter, so one EnableEvents call undoes any
        /// number of DisableEvents calls.
        /// </summary>
        private bool _disableEvents;
        #region Private fields
        /// <summary>
        /// Backing storage. The optional operations test it at runtime against IVolumeObjectStorage
        /// or IAdvancedVolumeObjectStorage and throw when it lacks the needed interface.
        /// </summary>
        private IGeneralVolumeObjectStorage _storage;
        /// <summary>
        /// Guid-to-group lookup behind ContainsGuid and GetFaults. Groups created or removed
        /// through this class are added to or removed from it. AddCustomRoot does not add its root
        /// here.
        /// </summary>
        private Dictionary<Guid, IVolumeObjectItemGroup> _groupMap;
        private VolumeObjectItemGroupRoot _defaultRoot;
        private VolumeObjectItemGroupRoot _containerRoot;
        private VolumeObjectItemGroupRoot _cpixmlImportRoot;
        private VolumeObjectItemGroupRoot _ifcImportRoot;
        private VolumeObjectItemGroupRoot _objImportRoot;
        private VolumeObjectItemGroupRoot _internalImportRoot;
        private VolumeObjectItemGroupRoot _trashcanRoot;
        /// <summary>
        /// Every root, fixed and custom. Tree traversals, IsRootNode and CalculateGroupCounts all
        /// start from this list.
        /// </summary>
        private List<VolumeObjectItemGroupRoot> _roots;
        #endregion


        #region Public events
        public event EventHandler<NodeAddedEventArgs> NodeAdded;
        public event EventHandler<NodeMovedEventArgs> NodeMoved;
        public event EventHandler<NodeRemovingEventArgs> NodeRemoving;
        public event EventHandler<NodeRemovedEventArgs> NodeRemoved;
        public event EventHandler<RootVisibilityChangedEventArgs> RootVisibilityChanged;
        public event EventHandler<ItemsMovedEventArgs> ItemsMoved;
        public event EventHandler<RootAddedEventArgs> RootAdded;
        /// <summary>
        /// Raised once when events go from disabled to enabled, so listeners can refresh everything
        /// they missed in one step.
        /// </summary>
        public event EventHandler<EventArgs> EventsReenabled;
        #endregion
        #region Public properties
        public VolumeObjectItemGroupRoot DefaultRoot { get { return _defaultRoot; } }
        public VolumeObjectItemGroupRoot ContainerRoot { get { return _containerRoot; } }
        public VolumeObjectItemGroupRoot CpixmlImportRoot { get { return _cpixmlImportRoot; } }
        public VolumeObjectItemGroupRoot IfcImportRoot { get { return _ifcImportRoot; } }
        public VolumeObjectItemGroupRoot ObjImportRoot { get { return _objImportRoot; } }
        /// <summary>
        /// Typed as the base group class although the backing field is a root.
        /// </summary>
        public VolumeObjectItemGroup InternalImportRoot { get { return _internalImportRoot; } }
        public VolumeObjectItemGroupRoot TrashcanRoot { get { return _trashcanRoot; } }
        public IReadOnlyList<VolumeObjectItemGroupRoot> Roots { get { return _roots.AsReadOnly(); } }
        /// <summary>
        /// Returns true if the underlying storage supports adding and removing volume objects.
        /// </summary>
        public bool SupportsAddRemove { get { return _storage is IVolumeObjectStorage; } }
        /// <summary>
        /// Returns true if the underlying storage supports moving containers between item groups
        /// </summary>
        public bool SupportsContainerMove { get { return _storage is IAdvancedVolumeObjectStorage; } }
        #endregion

        /// <summary>
        /// Creates a new instance of <see cref="VolumeObjectDirectoryStorage"/>.
        /// </summary>
        /// <param name="storage"></param>
        public VolumeObjectDirectoryStorage(IGeneralVolumeObjectStorage storage)
        {
            _storage = storage;
            // create roots (order decides, which part of the tree view appears on top)
            _defaultRoot = new VolumeObjectItemGroupRoot("Objects", VolumeObjectItemGroupRoot.RootDesignation.Default);
            // The container root is the parent under which GetOrAddNodeByContainer places each new
            // container group.
            _containerRoot = new VolumeObjectItemGroupContainerRoot("Containers");
            _cpixmlImportRoot = new VolumeObjectItemGroupImportRoot("CPIXML", VolumeObjectItemGroupRoot.RootDesignation.CPIXML);
            _ifcImportRoot = new VolumeObjectItemGroupImportRoot("IFC", VolumeObjectItemGroupRoot.RootDesignation.IFC);
            _objImportRoot = new VolumeObjectItemGroupImportRoot("OBJ", VolumeObjectItemGroupRoot.RootDesignation.OBJ);
            _internalImportRoot = new VolumeObjectItemGroupImportRoot("Internal Import", VolumeObjectItemGroupRoot.RootDesignation.InternalImport);
            _trashcanRoot = new VolumeObjectItemGroupTrashCanRoot("Faulty Objects");
            _roots = new List<VolumeObjectItemGroupRoot>()
            {
                _defaultRoot,
                _containerRoot,
                _cpixmlImportRoot,
                _ifcImportRoot,
                _objImportRoot,
                _internalImportRoot,
                _trashcanRoot
            };
            
            // Each root's visibility change is republished as this storage's RootVisibilityChanged
            // event, with the root as the argument. This is not affected by _disableEvents.
            foreach (var r in _roots)
            {
                r.VisibilityChanged += (s, e) =>
                {
                    RootVisibilityChanged?.Invoke(this, new RootVisibilityChangedEventArgs(e.NewVisibility, s as VolumeObjectItemGroupRoot));
                };
            }
            
            // Seeds the lookup map with the seven fixed roots. ToDictionary throws if two roots
            // share a guid.
            _groupMap = _roots.ToDictionary<IVolumeObjectItemGroup, Guid>(r => r.Guid);
        }
        #region Public methods
        /// <summary>
        /// Builds a Custom-designated root, forwards its visibility changes like the fixed roots,
        /// and appends it after them. RootAdded is raised even while events are disabled. The root
        /// is not entered into _groupMap, so ContainsGuid and Contains return false for it until a
        /// read-mode serialization rebuilds the map.
        /// </summary>
        public IVolumeObjectItemGroup AddCustomRoot(string name)
        {
            VolumeObjectItemGroupRoot r = new VolumeObjectItemGroupRoot(name, VolumeObjectItemGroupRoot.RootDesignation.Custom);
            r.VisibilityChanged += (s, e) =>
            {
                RootVisibilityChanged?.Invoke(this, new RootVisibilityChangedEventArgs(e.NewVisibility, s as VolumeObjectItemGroupRoot));
            };
            _roots.Add(r);
            RootAdded?.Invoke(this, new RootAddedEventArgs(r));
            return r;
        }
        public void DisableEvents()
        {
            _disableEvents = true;
        }
        public void EnableEvents()
        {
            // Does nothing if events are already on, so EventsReenabled is raised only on a real
            // change from disabled to enabled.
            if (_disableEvents == false) return;
            _disableEvents = false;
            EventsReenabled?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Disables events before performing the defined action, and re-enables events after finishing the action.
        /// This method guarantees that event reactivation will be performed even if an exception occurred.
        /// An exception is thrown again after re-enabling events such that the caller of this method is able to react
        /// on that exception. 
        /// </summary>
        /// <param name="action"></param>
        /// <exception cref="Exception">Rethrows every exception that was thrown in the action definition.</exception>
        public void WrapDisable(Action action)
        {
            // If an outer caller already disabled events, this inner call still re-enables them in
            // its finally, because the flag is not counted.
            DisableEvents();
            try
            {
                action.Invoke();
            }
            catch
            {
                throw;
            }
            finally
            {
                EnableEvents();
            }
        }

        public IEnumerable<IVolumeObjectItemGroup> EnumerateAllNodes()
        {
            // Walks the tree starting at every entry of _roots, custom roots included, and yields
            // each group with its descendants.
            return this.TraverseTreeStructure<VolumeObjectDirectoryStorage, IVolumeObjectItemGroup, IVolumeObjectItemGroup>(s => s._roots, g => g, g => g.Children);
        }
        /// <summary>
        /// Checks whether this storage contains an item group with the given guid.
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public bool ContainsGuid(Guid guid)
        {
            // The answer comes only from _groupMap, so it is only as current as the map.
            return _groupMap.ContainsKey(guid);
        }
        /// <summary>
        /// Checks whether this storage contains the given item group instance.
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public bool Contains(IVolumeObjectItemGroup group)
        {
            if (group == null) return false;
            return ContainsGuid(group.Guid);
        }

        public bool IsRootNode(IVolumeObjectItemGroup node)
        {
            if (node == null) return false;
            // Compares references, so a different group object with the same guid as a root does
            // not count as a root.
            return _roots.Any(g => node == g);
        }

        /// <summary>
        /// Adds a new node for the given container as item group, if this container isn't yet known by this storage.
        /// Otherwise, returns the group, that holds this containe.
        /// </summary>
        /// <returns></returns>
        public IVolumeObjectItemGroupByContainer GetOrAddNodeByContainer(IVolumeObjectStorageItemContainer container)
        {
            if (container == null) throw new ArgumentNullException(nameof(container));

            // Reuse is decided by the first item alone. If that item's group is a container group
            // wrapping this same container, that group is returned. An empty container, or one
            // whose first item sits elsewhere, always gets a new group under the container root.
            if (container.Values.Any())
            {
                var item = container.Values.First();
                var group = item.Group as IVolumeObjectItemGroupByContainer;
                if (group != null)
                {
                    if (group.Container.Equals(container))
                    {
                        return group;
                    }
                }
            }
            var root = _containerRoot;

            VolumeObjectItemGroupByContainer newGroup = new VolumeObjectItemGroupByContainer(container);
            // The group is added to the tree first, then the map, then the global registry. If
            // AddChild refuses, the method throws before the map or registry are touched.
            if (!root.AddChild(newGroup)) throw new InvalidOperationException($"Could not add: {newGroup}");
            _groupMap.Add(newGroup.Guid, newGroup);

            // The registry result is not checked.
            ReferenceGuidAddResult result = GlobalGUIDReferenceTool._Instance.TryAddOriginal(newGroup);

            if (!_disableEvents)
            {
                NodeAdded?.Invoke(this, new NodeAddedEventArgs(root, newGroup));
            }

            return newGroup;
        }

        public VolumeObjectItemGroup GetNewNode(IVolumeObjectItemGroup parent, string childName)
        {
            if (parent == null) throw new ArgumentNullException(nameof(parent));
            if (childName == null) throw new ArgumentNullException(nameof(childName));

            // The parent must be a root, or the last entry of its ancestor list must be a root.
            // Otherwise ArgumentException is thrown.
            if (!IsRootNode(parent))
            {
                if (!IsRootNode(parent.GetAncestors().Last()))
                {
                    throw new ArgumentException("must always return depth 1 node");
                }
            }

            // The new group is created with false as its second constructor argument.
            VolumeObjectItemGroup newNode = new VolumeObjectItemGroup(childName, false);
            if (!parent.AddChild(newNode)) throw new InvalidOperationException($"Could not add: {newNode}");
            _groupMap.Add(newNode.Guid, newNode);
            ReferenceGuidAddResult result = GlobalGUIDReferenceTool._Instance.TryAddOriginal(newNode);

            if (!_disableEvents)
            {
                NodeAdded?.Invoke(this, new NodeAddedEventArgs(parent, newNode));
            }

            return newNode;
        }
        public void Move(IVolumeObjectItemGroup node, IVolumeObjectItemGroup destinationParent)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            // The checks run in this order: the node is not a root, the node allows moving, and
            // the destination is not inside the node's own subtree. The last case is reported with
            // InvalidCastException.
            if (IsRootNode(node))
            {
                throw new InvalidOperationException("Can not move root node.");
            }

            if (!node.AllowMove)
            {
                throw new InvalidOperationException($"Node {node} does not allow moving.");
            }

            if (node.GetDescendants().Contains(destinationParent))
            {
                throw new InvalidCastException($"Can't move something inside its own child: {destinationParent} -> {node}");
            }

            var prevParent = node.Parent;
            // The destination is expanded before AddChild is called, even if the add then fails.
            destinationParent.Expanded = true;
            // NodeMoved is raised only when AddChild reports success. A refused move returns
            // without an exception.
            if (destinationParent.AddChild(node))
            {
                if (!_disableEvents)
                {
                    NodeMoved?.Invoke(this, new NodeMovedEventArgs(prevParent, destinationParent, node));
                }
            }
        }

        /// <summary>
        /// Hands the item guids to the advanced storage, which moves them into the container
        /// itself. No ItemsMoved event is raised here. The target group must allow adding items,
        /// and its container must implement the addable interface, or ArgumentException is thrown.
        /// </summary>
        public void MoveItemsToReplacementContainerGroup(List<VolumeObject3DStorageItem> items, IVolumeObjectItemGroupByContainer containerGroup)
        {
            if (items == null) throw new ArgumentNullException(nameof(items));
            if (containerGroup == null) throw new ArgumentNullException(nameof(containerGroup));
            IAdvancedVolumeObjectStorage adv = _storage as IAdvancedVolumeObjectStorage;
            if (adv == null)
            {
                throw new InvalidOperationException($"{nameof(_storage)} is not of type {nameof(IAdvancedVolumeObjectStorage)}.");
            }
            if (containerGroup.AllowAddItems == false)
            {
                throw new ArgumentException();
            }
            var c = containerGroup.Container as IVolumeObjectStorageItemContainer_VolumeObject3DAddable;
            if (c == null) throw new ArgumentException();
            adv.MoveDefaultItemsToContainer(items.Select(i => i.Guid), c, out _);
        }
        public void MoveItemsToReplacementGroup(List<VolumeObject3DStorageItem> items, IVolumeObjectItemGroup group)
        {
            if (items == null) throw new ArgumentNullException(nameof(items));
            if (group == null) throw new ArgumentNullException(nameof(group));
            // Container groups are rejected because their items are tied to their container. Those
            // moves go through MoveItemsToReplacementContainerGroup instead.
            if (group.AllowAddItems == false) throw new ArgumentException(nameof(group));
            if (group is IVolumeObjectItemGroupByContainer) throw new ArgumentException(group.ToString());
            if (items.Count == 0) return;

            foreach (var item in items)
            {
                // An item is moved when its current group is null (null != false is true) or when
                // that group allows removing items. Items whose group forbids removal keep their
                // group.
                if (item.Group?.AllowRemoveItems != false)
                {
                    item.Group = group;
                }
            }

            if (!_disableEvents)
            {
                // The event carries the whole list, including any items that the loop above left
                // in place.
                ItemsMoved?.Invoke(this, new ItemsMovedEventArgs(group, items));
            }
        }

        /// <summary>
        /// This is an iterator, so nothing runs, not even the argument checks, until the caller
        /// enumerates the result. The sequence yields only the nodes that were moved to the
        /// replacement group because they forbid item removal. Nodes that are actually removed are
        /// not yielded. The node's items are kept and moved to the replacement group.
        /// </summary>
        public IEnumerable<IVolumeObjectItemGroup> RemoveAsEnumerable(IVolumeObjectItemGroup node, bool recursive, IVolumeObjectItemGroup replacementGroup = null)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            if (IsRootNode(node)) throw new InvalidOperationException($"Can not move root node.");
            if (node.IsFix) throw new InvalidOperationException($"Can not move fix node {node}.");
            if (node.GetRoot() == null) throw new ArgumentException($"{node} is not child of any root.");

            var prevParent = node.Parent;
            
            if (!prevParent.AllowRemoveChildren)
            {
                throw new InvalidOperationException($"Parent node does not allow removing children: {node}");
            }


            // Only a replacement passed in by the caller is checked for its permissions and for
            // being outside the node's subtree. A null argument falls back to DefaultRoot without
            // these checks.
            if (replacementGroup != null)
            {
                if (replacementGroup.AllowAddItems == false)
                {
                    throw new InvalidOperationException($"Replacement group does not allow adding items: {replacementGroup}");
                }
                if (replacementGroup.AllowAddChildren == false)
                {
                    throw new InvalidOperationException($"Replacement group does not allow adding children: {replacementGroup}");
                }
                var children = node.GetDescendants();
                if (children.Contains(replacementGroup))
                {
                    throw new InvalidOperationException($"A child ({replacementGroup}) of {node} can not be its own replacement.");
                }
            }
            else
            {
                replacementGroup = DefaultRoot;
            }
            
            // A node that cannot give up its items cannot be removed. It is moved whole under the
            // replacement group, yielded, and the iterator stops.
            if (node.AllowRemoveItems == false)
            {
                if (node.AllowMove == false)
                {
                    throw new InvalidOperationException($"Node {node} does neither allow move nor removing items.");
                }
                Move(node, replacementGroup);
                yield return node;
                yield break;
            }
            
            if (recursive)
            {
                // The children are copied with ToList because each recursive removal takes a child
                // out of node.Children while the loop runs. Children are removed before their
                // parent, so the parent has no children left when it is detached.
                foreach (var child in node.Children.ToList())
                {
                    foreach (var rem in RemoveAsEnumerable(child, recursive, replacementGroup))
                    {
                        yield return rem;
                    }
                }
            }
            else
            {
                // Without recursion, each direct child moves whole, with its subtree, under the
                // replacement group.
                foreach (var child in node.Children.ToList())
                {
                    Move(child, replacementGroup);
                }
            }
            if (!_disableEvents)
            {
                NodeRemoving?.Invoke(this, new NodeRemovingEventArgs(node));
            }

            var parent = node.Parent;
            {
                // GetInstanceMap scans the entire storage, so each removed node in a recursive
                // call costs a full scan.
                var shiftTheseToOtherGroup = GetInstanceMap();
                if (shiftTheseToOtherGroup.TryGetValue(node.Guid, out List<VolumeObject3DStorageItem> items))
                {
                    MoveItemsToReplacementGroup(items, replacementGroup);
                }
            }
            {
                // remove the node in a way, that the items are kept as valid object
                bool removeSuccess = parent.RemoveChild(node);
                // The map entry and registry entry are removed even if RemoveChild reported
                // failure. Neither result is checked.
                _groupMap.Remove(node.Guid);
                bool removeSuccess2 = GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(node.Guid);
            }

            if (!_disableEvents)
            {
                NodeRemoved?.Invoke(this, new NodeRemovedEventArgs(node, parent));
            }
        }
        /// <summary>
        /// Works like RemoveAsEnumerable and is also lazy, but the node's items are deleted from
        /// the storage instead of being moved. The storage must implement IVolumeObjectStorage.
        /// Only nodes moved instead of deleted are yielded.
        /// </summary>
        public IEnumerable<IVolumeObjectItemGroup> Delete(IVolumeObjectItemGroup node, bool recursive, IVolumeObjectItemGroup replacementGroup = null)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));
            var storage = _storage as IVolumeObjectStorage;
            if (storage == null) throw new InvalidOperationException($"{nameof(_storage)} is not of type {nameof(IVolumeObjectStorage)}.");
            if (IsRootNode(node)) throw new InvalidOperationException($"Can not move root node.");
            if (node.IsFix) throw new InvalidOperationException($"Can not move fix node {node}.");
            if (node.GetRoot() == null) throw new ArgumentException($"{node} is not child of any root.");

            var prevParent = node.Parent;
            
            if (!prevParent.AllowRemoveChildren)
            {
                throw new InvalidOperationException($"Parent node does not allow removing children: {node}");
            }

            
            // Because a null replacement is swapped for DefaultRoot first, the permission and
            // descendant checks below always run. So DefaultRoot must allow adding items and
            // children for Delete to work with no replacement given.
            replacementGroup = replacementGroup ?? DefaultRoot;
            if (replacementGroup != null)
            {
                if (replacementGroup.AllowAddItems == false)
                {
                    throw new InvalidOperationException($"Replacement group does not allow adding items: {replacementGroup}");
                }
                if (replacementGroup.AllowAddChildren == false)
                {
                    throw new InvalidOperationException($"Replacement group does not allow adding children: {replacementGroup}");
                }
                var children = node.GetDescendants();
                if (children.Contains(replacementGroup))
                {
                    throw new InvalidOperationException($"A child ({replacementGroup}) of {node} can not be its own replacement.");
                }
            }
            
            if (node.AllowRemoveItems == false)
            {
                if (node.AllowMove == false)
                {
                    throw new InvalidOperationException($"Node {node} does neither allow move nor removing items.");
                }
                Move(node, replacementGroup);
                yield return node;
                yield break;
            }

            // With recursive set to false, the children are not processed: there is no move step
            // like the one in RemoveAsEnumerable.
            if (recursive)
            {
                foreach (var child in node.Children.ToList())
                {
                    foreach (var rem in Delete(child, recursive, replacementGroup))
                    {
                        yield return rem;
                    }
                }
            }
            if (!_disableEvents)
            {
                NodeRemoving?.Invoke(this, new NodeRemovingEventArgs(node));
            }

            var parent = node.Parent;
            if (GetInstanceMap().TryGetValue(node.Guid, out List<VolumeObject3DStorageItem> items))
            {
                foreach (var item in items)
                {
                    // Each item is deleted through the storage with false as the second argument,
                    // one call per item.
                    storage.DeleteVolumeObject(item, false);
                }
            }
            
            {
                // remove the node in a way, that the items are cleared
                bool removeSuccess = parent.RemoveChild(node);
                _groupMap.Remove(node.Guid);
                bool removeSuccess2 = GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(node.Guid);
            }

            if (!_disableEvents)
            {
                NodeRemoved?.Invoke(this, new NodeRemovedEventArgs(node, parent));
            }
        }
        /// <summary>
        /// Detaches a group that has no children. Callers must make sure it has no items, because
        /// the items are not looked at here. It is removed from the registry and the map before
        /// being detached. A group with no parent is only taken out of the map and registry.
        /// </summary>
        private void DeleteEmpty(IVolumeObjectItemGroup group)
        {
            if (group == null) throw new ArgumentNullException(nameof(group));
            if (group.IsFix) throw new ArgumentException();
            if (group is IVolumeObjectItemGroupByContainer) throw new ArgumentException();
            if (group.Children.Count > 0) throw new ArgumentException();

            bool result = GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(group.Guid);
            _groupMap.Remove(group.Guid);
            IVolumeObjectItemGroup parent = group.Parent;
            if (parent == null) return;
            bool removeResult = parent.RemoveChild(group);
        }

        public void DisbandContainerGroup(IVolumeObjectItemGroupByContainer containerGroup, IVolumeObjectItemGroup replacementGroup = null)
        {
            if (containerGroup == null) throw new ArgumentNullException(nameof(containerGroup));
            var adv = _storage as IVolumeObjectStorage;
            if (adv == null) throw new InvalidOperationException($"{nameof(_storage)} is not of type {nameof(IVolumeObjectStorage)}.");

            // containerGroup.Parent is read without a null check, so the group must be attached to
            // the tree.
            if (containerGroup.Parent.AllowRemoveChildren == false)
            {
                throw new InvalidOperationException($"Can not disband group {containerGroup} without rights to remove children.");
            }
            if (containerGroup.AllowRemoveItems == false)
            {
                throw new InvalidOperationException($"Can not disband group {containerGroup} without rights to remove items.");
            }
            replacementGroup = replacementGroup ?? DefaultRoot;
            if (replacementGroup.AllowAddItems == false)
            {
                throw new InvalidOperationException($"Can not disband container-group into another group that does not allow adding to our remove items: {replacementGroup}");
            }

            // The volume objects are collected before Clear empties the container. Clear's result
            // is not checked.
            var items = containerGroup.Container.FetchItems().Select(i => i.VolumeObject3D).ToList();
            bool clearSuccess = containerGroup.Container.Clear();
            // DeleteContainerGroup also removes the container from the storage. The collected
            // objects are then added back as a range under the replacement group, which defaults
            // to DefaultRoot.
            DeleteContainerGroup(containerGroup);
            adv.AddVolumeObjectRange(items, true, replacementGroup);
        }
        /// <summary>
        /// Detaches the container group, drops it from the map and registry, then removes its
        /// container from the storage with true as the second argument. NodeRemoving and
        /// NodeRemoved are raised before and after, unless events are disabled.
        /// </summary>
        public void DeleteContainerGroup(IVolumeObjectItemGroupByContainer containerGroup)
        {
            if (containerGroup == null) throw new ArgumentNullException(nameof(containerGroup));
            var adv = _storage as IVolumeObjectStorage;
            if (adv == null) throw new InvalidOperationException($"{nameof(_storage)} is not of type {nameof(IVolumeObjectStorage)}.");

            IVolumeObjectItemGroup parent = containerGroup.Parent;
            if (parent.AllowRemoveChildren == false)
            {
                throw new InvalidOperationException($"Can not delete group {containerGroup} without rights to remove children.");
            }
            if (!_disableEvents)
            {
                NodeRemoving?.Invoke(this, new NodeRemovingEventArgs(containerGroup));
            }
            bool removeSuccess = parent.RemoveChild(containerGroup);
            _groupMap.Remove(containerGroup.Guid);
            GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(containerGroup.Guid);

            bool removeContainerSuccess = adv.RemoveContainer(containerGroup.Container, true);

            if (!_disableEvents)
            {
                NodeRemoved?.Invoke(this, new NodeRemovedEventArgs(containerGroup, parent));
            }
        }
        /// <summary>
        /// Lazily yields each storage item that has no group or whose group's guid is not in
        /// _groupMap. Items in custom roots, which are missing from the map, are therefore reported
        /// too.
        /// </summary>
        public IEnumerable<VolumeObject3DStorageItem> GetFaults()
        {
            foreach (var item in _storage.FetchItemsOfAllTypes())
            {
                if (item.Group == null)
                {
                    yield return item;
                    continue;
                }
                if (ContainsGuid(item.Group.Guid) == false)
                {
                    yield return item;
                    continue;
                }
            }
        }
        /// <summary>
        /// Returns for every item group guid, how many item are in that group.
        /// </summary>
        /// <returns></returns>
        public Dictionary<Guid, int> GetInstanceCountMap()
        {
            // Example: items in groups A, A, B and one with no group give {A:2, B:1}. Items with
            // no group are skipped, and groups with no items have no key.
            var r = new Dictionary<Guid, int>();
            using (var iterator = _storage.FetchItemsOfAllTypes().Where(v => v.Group != null).GetEnumerator())
            {
                while (iterator.MoveNext())
                {
                    var guid = iterator.Current.Group.Guid;
                    if (r.ContainsKey(guid))
                    {
                        r[guid]++;
                    }
                    else
                    {
                        r.Add(guid, 1);
                    }
                }
            }
            return r;
        }
        /// <summary>
        /// Returns for every item group guid, all contained items in that group.
        /// </summary>
        /// <returns></returns>
        public Dictionary<Guid, List<VolumeObject3DStorageItem>> GetInstanceMap()
        {
            // Same scan as GetInstanceCountMap, but each key maps to the items themselves, in the
            // order the storage returns them.
            var r = new Dictionary<Guid, List<VolumeObject3DStorageItem>>();
            using (var iterator = _storage.FetchItemsOfAllTypes().Where(v => v.Group != null).GetEnumerator())
            {
                while (iterator.MoveNext())
                {
                    var item = iterator.Current;
                    var guid = item.Group.Guid;
                    if (r.ContainsKey(guid))
                    {
                        r[guid].Add(item);
                    }
                    else
                    {
                        r.Add(guid, new List<VolumeObject3DStorageItem>() { item });
                    }
                }
            }
            return r;
        }
        public IEnumerable<VolumeObject3DStorageItem> GetAllMatchingVolumes(IEnumerable<Guid> allowedGroupGuids)
        {
            if (allowedGroupGuids == null) throw new ArgumentNullException(nameof(allowedGroupGuids));
            // An empty guid set gives an empty sequence without scanning the storage. The input is
            // enumerated twice, once by Any and once by ToHashSet.
            if (!allowedGroupGuids.Any()) yield break;

            // The set gives constant-time membership tests during the single pass over the
            // storage.
            var guidHash = allowedGroupGuids.ToHashSet();
            using (var iterator = _storage.FetchItemsOfAllTypes().Where(v => v.Group != null).GetEnumerator())
            {
                while (iterator.MoveNext())
                {
                    VolumeObject3DStorageItem item = iterator.Current;
                    if (guidHash.Contains(item.Group.Guid))
                    {
                        yield return item;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the item count for every group.
        /// </summary>
        public void CalculateGroupCounts()
        {
            var map = this.GetInstanceCountMap();
            // One storage scan feeds every root. Each root then works out its subtree's counts
            // from the shared map.
            _roots.ForEach(r => r.CalculateItemCounts(map));
        }
        /// <summary>
        /// For every item group, that does not hold any volume object and allows removing children, remove the group.
        /// </summary>
        public void RemoveEmpty(IVolumeObjectItemGroup inclusiveStart)
        {
            if (inclusiveStart == null) throw new ArgumentNullException(nameof(inclusiveStart));
            if (inclusiveStart.IsFix) throw new ArgumentException();
            if (inclusiveStart.AllowRemoveChildren == false) throw new ArgumentException();
            if (inclusiveStart is IVolumeObjectItemGroupByContainer) throw new ArgumentException();
            // Counts are refreshed for the starting subtree first, because the recursive pass
            // decides on DeepItemCount and never recounts.
            inclusiveStart.CalculateItemCounts(GetInstanceCountMap());
            m_ClearDescendantsRecursive(inclusiveStart);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Post-order pass: children are visited before the node itself. Subtrees under a node that
        /// forbids removing children, is fixed, or is a container group are skipped whole. A node
        /// is deleted only when its deep item count is zero and no children remain after its own
        /// children were processed. Example: G holds only an empty child C, so C is deleted first
        /// and then G. The starting node itself can be deleted.
        /// </summary>
        private void m_ClearDescendantsRecursive(IVolumeObjectItemGroup node)
        {
            if (node.AllowRemoveChildren == false) return;
            if (node is IVolumeObjectItemGroupByContainer) return;
            if (node.IsFix == true) return;
            foreach (var child in node.Children)
            {
                m_ClearDescendantsRecursive(child);
            }
            if (node.DeepItemCount == 0)
            {
                // there are no more children, delete the node
                if (node.Children.Count == 0)
                {
                    DeleteEmpty(node);
                }
            }
        }

       
        #endregion
        #region Serialization methods
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version 3 is the current format. The switch below runs for the version that
            // HandleVersion sets on the callback, which on reading may be an older one.
            cb.HandleVersion(3);
            switch (cb.SerializationVersion)
            {
                case 3:
                #region case 3
                {
                    // Cases fall through with goto, so a newer version handles everything the
                    // older ones do. The stream order is trashcan, internal import, then the five
                    // roots of version 1. Version 1 data leaves the trashcan and internal import
                    // roots out. Version 2 data leaves out only the trashcan.
                    var dummy1 = cb.AddObjectNullable<VolumeObjectItemGroupRoot>(_trashcanRoot);
                    goto case 2;
                }
                #endregion
                case 2:
                #region case 2
                {
                    cb.AddObjectNullable<VolumeObjectItemGroupRoot>(_internalImportRoot);
                    goto case 1;
                }
                #endregion
                case 1:
                #region case 1
                {
                    var dummy2 = cb.AddObjectNullable<VolumeObjectItemGroupRoot>(_defaultRoot);
                    var dummy3 = cb.AddObjectNullable<VolumeObjectItemGroupRoot>(_containerRoot);
                    cb.AddObjectNullable<VolumeObjectItemGroupRoot>(_cpixmlImportRoot);
                    var dummy4 = cb.AddObjectNullable<VolumeObjectItemGroupRoot>(_ifcImportRoot);
                    cb.AddObjectNullable<VolumeObjectItemGroupRoot>(_objImportRoot);
                    break;
                }
                #endregion
                default:
                    break;
            }
            // After reading, the map is cleared and refilled from a traversal of every root in
            // _roots. This picks up all loaded descendants, and each group is registered in the
            // global registry.
            if (cb.IsReadMode())
            {
                var iterator = this.TraverseTreeStructure<VolumeObjectDirectoryStorage, IVolumeObjectItemGroup, IVolumeObjectItemGroup>(t => t._roots, node => node, r => r.Children);
                _groupMap.Clear();
                using (var iter = iterator.GetEnumerator())
                {
                    while (iter.MoveNext())
                    {
                        var group = iter.Current;
                        _groupMap.Add(group.Guid, group);
                        var result = GlobalGUIDReferenceTool._Instance.TryAddOriginal(group);
                        // Finding the guid already registered, with an equal or unequal value,
                        // aborts loading with an exception. A duplicate within the tree would have
                        // failed earlier, at _groupMap.Add.
                        if (result == ReferenceGuidAddResult.GuidAlreadyExistsValueIsEqual || result == ReferenceGuidAddResult.GuidAlreadyExistsValueIsUnequal)
                        {
                            throw new InvalidOperationException("GUID-uniqueness is ensured by the file library");
                        }
                    }
                }
            }
        }
        #endregion
    }
}
