/*
 * Keeps a model's volume objects in one store: a list of default items, plus a per-dependency-type
 * map of containers keyed by container Guid, next to a trash can and a group tree that both get
 * this store at construction. Items arrive through the Add methods, container registration,
 * deserialization or import. Each arrival path links the item to a group and re-raises ItemAdded
 * with this store appended to the invocation history. Removals raise ItemRemoving before the item
 * leaves. FetchItemsOfAllTypes joins default and container items and feeds queries, drawing,
 * transforms, validation and property edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using caldero;
using solsaBex;
using ralvelin;
using galnono;
using lorlaZa;
using selneVo;
using fennoNor.Extensions.Generic;
using solvino.zalroRia;
using solvino;
using sytaTec;
using zalroRia;
using ixderen;

namespace zendaZa
{
    /// <summary>
    /// One object plays several roles at once: storage, serialization, item-update notification,
    /// transformation and drawing. The trash can and the directory storage both receive this
    /// instance in the constructor, so they can reach back into it.
    /// </summary>
    public sealed class VolumeObjectStorage : zalroRia.IVolumeObjectStorage, IGeneralVolumeObjectStorage, IAdvancedVolumeObjectStorage,
        SerializationInterface, IVolumeObjectStorageItemUpdatable, garvotor_interface_transformable, garvotor_interface_drawable
    {
        /// <summary>
        /// Backing field for Default. It is filled on the first read of Default and then returned
        /// on every later read.
        /// </summary>
        private static VolumeObjectStorage _instance;

        /// <summary>
        /// Items that belong to no container. Several loops walk this list from the end, so
        /// RemoveAt does not shift entries that have not been visited yet.
        /// </summary>
        private List<VolumeObject3DStorageItem> _defaultItems;
        private VolumeObjectTrashCan _trashCan;
        private VolumeObjectDirectoryStorage _groupings;
        /// <summary>
        /// Two-level map: dependency type to container Guid to container. The constructor creates
        /// an inner map for every enum value, so indexer lookups such as
        /// [DependencyType.Persistent] find an entry unless deserialization has replaced the inner
        /// maps.
        /// </summary>
        private Dictionary<VolumeObject3DStorageItem.DependencyType, Dictionary<Guid, IVolumeObjectStorageItemContainer>> _containers;

        public VolumeObjectStorage()
        {
            _defaultItems = new List<VolumeObject3DStorageItem>();
            _trashCan = new VolumeObjectTrashCan(this);
            _groupings = new VolumeObjectDirectoryStorage(this);
            // Enum.GetValues yields each DependencyType member, None included, so an empty inner
            // map exists for every member from the start.
            _containers = Enum.GetValues(typeof(VolumeObject3DStorageItem.DependencyType))
                .Cast<VolumeObject3DStorageItem.DependencyType>()
                .ToDictionary(d => d, d => new Dictionary<Guid, IVolumeObjectStorageItemContainer>());
        }

        /// <summary>
        /// Raised by InitializeListManually before the swap, with the current list as first
        /// argument and the incoming list as second.
        /// </summary>
        public event Action<List<VolumeObject3DStorageItem>, List<VolumeObject3DStorageItem>> OnManualInit;
        public event EventHandler<VolumeObjectStorageItemAddedEventArgs> ItemAdded;
        public event EventHandler<VolumeObjectStorageItemRemovingEventArgs> ItemRemoving;
        public event EventHandler<VolumeObjectStorageItemContainerAddedEventArgs> ContainerAdded;

        public IEnumerable<IVolumeObjectStorageItemContainer> Containers =>
            _containers.SelectMany(kv => kv.Value.Values);

        /// <summary>
        /// Builds a fresh list on every read. A caller holding the result is not affected by later
        /// additions, but each access costs a full walk over all items.
        /// </summary>
        public IReadOnlyList<VolumeObject3DStorageItem> VolumeObjects => FetchItemsOfAllTypes().ToList().AsReadOnly();
        public IReadOnlyList<VolumeObject3DStorageItem> DefaultVolumeObjects => _defaultItems.AsReadOnly();

        /// <summary>
        /// The conversion uses `as`, so a Persistent entry that is not a
        /// VolumeObjectPersistentVolumeContainer shows up with a null value instead of throwing.
        /// </summary>
        public IReadOnlyDictionary<Guid, zendaZa.torvaRel.VolumeObjectPersistentVolumeContainer> PersistantVolumeCompositions =>
            _containers[VolumeObject3DStorageItem.DependencyType.Persistent].ToDictionary(kv => kv.Key, kv => kv.Value as zendaZa.torvaRel.VolumeObjectPersistentVolumeContainer);
            
        private IReadOnlyDictionary<Guid, IVolumeObjectStorageItemContainer> VolumeObjectStorageItemContainers =>
            _containers[VolumeObject3DStorageItem.DependencyType.DefaultContainer];

        public VolumeObjectTrashCan TrashCan => _trashCan;

        public VolumeObjectDirectoryStorage Groupings => _groupings;

        /// <summary>
        /// Lazy shared instance: the first access creates it, and later accesses return the same
        /// object.
        /// </summary>
        public static VolumeObjectStorage Default => _instance ?? (_instance = new VolumeObjectStorage());


        /// <summary>
        /// Gathers component type Guids from live items and trash can items together. Items without
        /// a VolumeObject3D or without a ComponentType are skipped, and each Guid appears once in
        /// the resulting set.
        /// </summary>
        public static HashSet<Guid> UsedComponentTypes()
        {

            var items = Default.FetchItemsOfAllTypes().ToList();
            items.AddRange(Default.TrashCan.FetchItemsOfAllTypes().ToList());
            return items.Where(m => m.VolumeObject3D != null && m.VolumeObject3D.ComponentType != null)
                .Select(m => m.VolumeObject3D.ComponentType.GetID().GetGUID()).Distinct().ToHashSet();
        }

        /// <summary>
        /// With defaultOnly true, only items outside containers are returned. With false, container
        /// items are included through VolumeObjects.
        /// </summary>
        public List<VolumeObject3D> GetInternalVolumeObjects(bool defaultOnly = true) =>
            (defaultOnly ? DefaultVolumeObjects : VolumeObjects).Select(i => i.VolumeObject3D).ToList();
        /// <summary>
        /// Returns the inner map for a dependency type, creating and storing an empty one when the
        /// key is absent. Callers that add or remove containers therefore never hit a missing key.
        /// </summary>
        private Dictionary<Guid, IVolumeObjectStorageItemContainer> GetContainerMap(VolumeObject3DStorageItem.DependencyType dependency)
        {
            if (!_containers.TryGetValue(dependency, out var map))
            {
                map = new Dictionary<Guid, IVolumeObjectStorageItemContainer>();
                _containers[dependency] = map;
            }
            return map;
        }
        /// <summary>
        /// Returns false, with result left at default, in three cases: the dependency type has no
        /// map, the Guid is unknown, or the registered container is not a TContainer.
        /// </summary>
        public bool TryGetContainer<TContainer>(VolumeObject3DStorageItem.DependencyType type, Guid guid, out TContainer result) where TContainer : IVolumeObjectStorageItemContainer
        {
            result = default;
            if (!_containers.TryGetValue(type, out var map))
            {
                return false;
            }
            if (!map.TryGetValue(guid, out IVolumeObjectStorageItemContainer container))
            {
                return false;
            }
            if (container is TContainer vC)
            {
                result = vC;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Serves both as the handler for a container's ItemAdded and as the announcer for items
        /// this store adds itself. The item is passed to the standard graphics data source first.
        /// The event is then re-raised with a copy of the incoming history plus this storage, so
        /// listeners see every storage the notification passed through.
        /// </summary>
        private void ProcItemAdded(object sender, VolumeObjectStorageItemAddedEventArgs e)
        {
            displayBufferedObject BO =
                graphicDataSource.StandardDataSourceModule.AddBufferedObject(e.Item);
            this.ItemAdded?.Invoke(this, new VolumeObjectStorageItemAddedEventArgs(e.Item,
                new List<IVolumeObjectStorageItemUpdatable>(e.InvocationHistory) { this }));
        }
        /// <summary>
        /// Raised before the item is actually taken out, with the same history-copy pattern as
        /// ProcItemAdded.
        /// </summary>
        private void RaiseItemRemoving(object sender, VolumeObjectStorageItemRemovingEventArgs e) => this.ItemRemoving?.Invoke(this, new VolumeObjectStorageItemRemovingEventArgs(e.Item, new List<IVolumeObjectStorageItemUpdatable>(e.InvocationHistory) { this }));
        /// <summary>
        /// Used for items handled directly by this store, so the invocation history starts with
        /// this storage as origin.
        /// </summary>
        private void ProcItemAdded(VolumeObject3DStorageItem item) => ProcItemAdded(this, new VolumeObjectStorageItemAddedEventArgs(item, this));
        private void RaiseItemRemoving(VolumeObject3DStorageItem item) => RaiseItemRemoving(this, new VolumeObjectStorageItemRemovingEventArgs(item, this));

        public bool AddContainer(IVolumeObjectStorageItemContainer container) => AddContainer(container, out IVolumeObjectItemGroupByContainer _);
        /// <summary>
        /// Registration runs in this order: map entry, announcing items already in the container,
        /// event subscriptions, grouping, then ContainerAdded. Existing items must be announced
        /// here because the container's ItemAdded handler is attached only afterwards. A Guid
        /// already registered under the same dependency type returns false with containerGroup null
        /// and changes nothing.
        /// </summary>
        public bool AddContainer(IVolumeObjectStorageItemContainer container, out IVolumeObjectItemGroupByContainer containerGroup)
        {
            if (container is null)
            {
                throw new ArgumentNullException(nameof(container));
            }
            containerGroup = null;
            Dictionary<Guid, IVolumeObjectStorageItemContainer> map = GetContainerMap(container.DependencyType);
            if (map.ContainsKey(container.ContainerGuid))
            {
                return false;
            }
            map.Add(container.ContainerGuid, container);
            foreach (VolumeObject3DStorageItem item in container.Select(kv => kv.Value))
            {
                item.RegisterInternal();
                ProcItemAdded(item);
            }
            container.ItemAdded += ProcItemAdded;
            container.ItemRemoving += RaiseItemRemoving;
            // Disbanding calls RemoveContainer with its default addToTrash true, so a disbanded
            // container ends up in the trash can.
            container.ContainerDisbanded += c =>
            {
                RemoveContainer(c);
            };
            containerGroup = SetupContainerGrouping(container);
            this.ContainerAdded?.Invoke(this, new VolumeObjectStorageItemContainerAddedEventArgs(container));
            return true;
        }
        /// <summary>
        /// Moves default items whose Guid is in ids into the container. Ids not matched are
        /// returned in faults, and the result is true only when every id was matched. Example: ids
        /// {A,B,C} with A and C in the default list moves A and C, leaves faults {B} and returns
        /// false.
        /// </summary>
        public bool MoveDefaultItemsToContainer<TContainer>(IEnumerable<Guid> ids,
            TContainer container, out HashSet<Guid> faults) 
            where TContainer : class, IVolumeObjectStorageItemContainer_VolumeObject3DAddable
        {
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }
            if (container is null)
            {
                throw new ArgumentNullException(nameof(container));
            }
            var left = ids.ToHashSet();
            // The loop runs backwards so RemoveAt(i) only shifts entries that were already
            // visited.
            for (int i = _defaultItems.Count - 1; i >= 0; i--)
            {
                if (left.Contains(_defaultItems[i].Guid))
                {
                    // Only the VolumeObject3D and the visibility flag are handed over, not this
                    // storage item instance. The container is filled before the removing event
                    // fires and before the item leaves the default list.
                    container.Add(_defaultItems[i].VolumeObject3D, _defaultItems[i].IsVisible);
                    // The Guid leaves the pending set once matched. If two default items share a
                    // Guid, only the one with the higher index, visited first, is moved.
                    bool _ = left.Remove(_defaultItems[i].Guid);
                    RaiseItemRemoving(_defaultItems[i]);
                    _defaultItems.RemoveAt(i);
                }
            }
            faults = left;
            return faults.Count == 0;
        }
        
        /// <summary>
        /// Replaces a plain group with a container-backed group holding the group's default items,
        /// and places it under the old parent when the parent allows children. The method throws on
        /// null, on a group that is already a container group, on a group that forbids item
        /// removal, and when any member already belongs to a container group.
        /// </summary>
        public IVolumeObjectItemGroupByContainer ConvertToContainer(IVolumeObjectItemGroup group)
        {
            if (group is null)
            {
                throw new ArgumentNullException(nameof(group));
            }
            if (group is IVolumeObjectItemGroupByContainer)
            {
                throw new ArgumentException($"{group} is already a Container!");
            }
            if (!group.AllowRemoveItems)
            {
                throw new InvalidOperationException("Cannot convert group to Container because group prevents removal of items!");
            }
            // A group with no entry in the instance map is treated as empty, which yields an empty
            // container.
            if (!Groupings.GetInstanceMap().TryGetValue(group.Guid, out var values))
            {
                values = new List<VolumeObject3DStorageItem>();
            }
            if (values.Any(v => v.Group is IVolumeObjectItemGroupByContainer))
            {
                throw new InvalidOperationException();
            }
            var container = new BasicVolumeObjectStorageItemContainer(group.Name, true);
            MoveDefaultItemsToContainer(values.Select(v => v.Guid), container, out HashSet<Guid> faults);
            // The parent is captured before the group is removed from the tree, because it is
            // needed to re-place the new group afterwards.
            IVolumeObjectItemGroup parentGroup = group.Parent;
            Groupings.RemoveAsEnumerable(group, recursive: false, replacementGroup: Groupings.DefaultRoot).Resolve();

            // AddContainer builds the container's group through SetupContainerGrouping and hands
            // it back as newGroup, which this method returns.
            if (!AddContainer(container, out IVolumeObjectItemGroupByContainer newGroup))
            {
                throw new ArgumentException("Container with this Items already exists!");
            }
            // When the parent refuses children, the new group stays wherever
            // GetOrAddNodeByContainer put it.
            if (parentGroup.AllowAddChildren)
            {
                Groupings.Move(newGroup, destinationParent: parentGroup);
            }
            
            return newGroup;
        }

        /// <summary>
        /// An unregistered container returns false, with no trashing and no Delete call. Otherwise
        /// the container goes to the trash can before container.Delete() runs.
        /// </summary>
        public bool RemoveContainer(IVolumeObjectStorageItemContainer container, bool addToTrash = true)
        {
            if (container is null)
            {
                throw new ArgumentNullException(nameof(container));
            }
            if (!GetContainerMap(container.DependencyType).Remove(container.ContainerGuid))
            {
                return false;
            }
            if (addToTrash)
            {
                _ = _trashCan.AddContainer(container);
            }
            container.Delete();
            return true;
        }
        /// <summary>
        /// Removes an item from the container found under key in the given dependency type, after
        /// putting a copy in the trash can. None returns true and changes nothing. A null or
        /// already deleted item throws. A missing map, an unknown key, or a container with
        /// RemovalAllowed false returns false.
        /// </summary>
        public bool TryDeleteFromDependency(VolumeObject3DStorageItem vol, Guid key, VolumeObject3DStorageItem.DependencyType dependencyType)
        {
            if (vol is null || vol.Deleted)
            {
                throw new ArgumentNullException(nameof(vol));
            }
            if (dependencyType == VolumeObject3DStorageItem.DependencyType.None)
            {
                return true;
            }
            if (vol is null)
            {
                return false;
            }
            if (_containers.TryGetValue(dependencyType, out Dictionary<Guid, IVolumeObjectStorageItemContainer> container))
            {
                if (container.TryGetValue(key, out var value) && value.RemovalAllowed)
                {
                    // The trash receives a new storage item built from the same VolumeObject3D and
                    // visibility, not the instance that is about to be removed from the container.
                    VolumeObject3DStorageItem toTrash = new VolumeObject3DStorageItem(vol.VolumeObject3D, vol.IsVisible);
                    _trashCan.AddVolumeObjectStorageItem(toTrash);
                    return value.RemoveItem(vol);
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns one PropertyDouble per name, taken only from items whose component type has a
        /// QTORule. The first occurrence in FetchItemsOfAllTypes order wins. Example: two items
        /// with "Volume" 3.0 and 5.0, in that order, leave only the 3.0 instance.
        /// </summary>
        public List<PropertyDouble> ExtractDoubleProperties()
        {
            return FetchItemsOfAllTypes()
                .Where(i => i.ComponentType?.QTORule is not null)
                .ToList()
                .SelectMany(obj => obj.Properties)
                .OfType<PropertyDouble>()
                .GroupBy(prop => prop.Name)
                .Select(group => group.First())
                .ToList();
        }

        public IEnumerable<VolumeObject3DStorageItem> FetchItemsOfAllTypes()
        {
            // Deferred concatenation: default items first, then the items of every container in
            // every dependency type. Each enumeration reads the storage as it is at that moment.
            return _defaultItems.Concat(_containers.SelectMany(c => c.Value.SelectMany(c => c.Value.Values)));
        }

        /// <summary>
        /// Yields items from searchCollection, other than item itself, that share a dependency Guid
        /// with item. With type None, all of the other item's dependency values are compared.
        /// Otherwise only its value for that type is compared, against all of item's values. As an
        /// iterator, the argument checks run on first enumeration, not at the call.
        /// </summary>
        public IEnumerable<VolumeObject3DStorageItem> GetDependencySiblings(VolumeObject3DStorageItem item, IEnumerable<VolumeObject3DStorageItem> searchCollection, VolumeObject3DStorageItem.DependencyType type = VolumeObject3DStorageItem.DependencyType.None)
        {
            // Type None == Any kind of match
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            if (searchCollection is null)
            {
                throw new ArgumentException();
            }
            if (!item.HasDependencies)
            {
                yield break;
            }
            var itemDependencies = item.Dependencies.Values.ToHashSet();
            foreach (VolumeObject3DStorageItem value in searchCollection)
            {
                if (value.HasDependencies && (type is VolumeObject3DStorageItem.DependencyType.None || value.Dependencies.ContainsKey(type)) && !value.Equals(item))
                {
                    // Example: item has {Persistent:G1, DefaultContainer:G2}, another has
                    // {Persistent:G2}, and type is Persistent. The other item yields {G2}, which
                    // is in item's set, so it is returned.
                    HashSet<Guid> otherDependencies = type == VolumeObject3DStorageItem.DependencyType.None ?
                    value.Dependencies.Values.ToHashSet() : new HashSet<Guid>() { value.Dependencies[type] };
                    if (otherDependencies.Any(d => itemDependencies.Contains(d)))
                    {
                        yield return value;
                    }
                }
            }
        }
        public IEnumerable<VolumeObject3DStorageItem> GetDependencySiblings(VolumeObject3DStorageItem item, VolumeObject3DStorageItem.DependencyType type = VolumeObject3DStorageItem.DependencyType.None)
        {
            // Searches default and container items together.
            return GetDependencySiblings(item, FetchItemsOfAllTypes(), type);
        }
        /// <summary>
        /// Adopts the given list instance itself rather than a copy, so later changes the caller
        /// makes to it affect this storage. Subscribers to OnManualInit see both lists before the
        /// swap. Each item is then announced, but no group is assigned here.
        /// </summary>
        public void InitializeListManually(List<VolumeObject3DStorageItem> list)
        {
            if (list is null)
            {
                throw new ArgumentNullException(nameof(list));
            }
            OnManualInit?.Invoke(_defaultItems, list);
            this._defaultItems = list;
            list.ForEach(i => ProcItemAdded(i));
        }

        public List<PropertyBase> GetAllPossibleProperties() => GetAllPossibleProperties(FetchItemsOfAllTypes());

        /// <summary>
        /// Flattens all properties and drops nulls and null values. It keeps the first property per
        /// type and name according to the custom comparer, clones the survivors, and moves
        /// meta-information entries to the front. OrderByDescending is stable, so the other
        /// properties keep their original order.
        /// </summary>
        public static List<PropertyBase> GetAllPossibleProperties(IEnumerable<VolumeObject3DStorageItem> items)
        {
            var en = items;
            return en.SelectMany(l => l.AllProperties)
                        .Where(p => p != null && p.GetValue() != null)
                        .Distinct(fennoNor.garvotor_customComparer.PropertyTypeAndNameEquality.Instance)
                        .Select(p => p.CloneBase())
                        .OrderByDescending(p => p is VolumeObject3DStorageItem.PropertyMetaInformation ? 1 : 0)
                        .ToList();
        }

        /// <summary>
        /// Empty storage returns false with a count of 0. Otherwise the count is the number of
        /// items whose RemoveProperty returned true. Example: three items, two of which held the
        /// property, give propsDeleted 2 and true.
        /// </summary>
        public bool RemovePropertyFromAllObjects(PropertyBase prop, out int propsDeleted)
        {
            if (!FetchItemsOfAllTypes().Any())
            {
                propsDeleted = 0;
                return false;
            }
            propsDeleted = FetchItemsOfAllTypes().Count(vO => vO.RemoveProperty(prop));
            return propsDeleted > 0;
        }


        public bool IsPropertyUsed(PropertyBase prop)
        {
            return IsPropertyUsed(prop, VolumeObjects);
        }

        /// <summary>
        /// Meta-information properties are searched in each item's MetaProperties, and all other
        /// properties in Properties, both through Contains.
        /// </summary>
        public static bool IsPropertyUsed(PropertyBase prop, IEnumerable<VolumeObject3DStorageItem> en)
        {
            VolumeObject3DStorageItem.PropertyMetaInformation meta = prop as VolumeObject3DStorageItem.PropertyMetaInformation;
            if (!(meta is null))
            {
                return en.Any(v => v.MetaProperties.Contains(meta));
            }
            return en.Any(v => v.Properties.Contains(prop));
        }

        /// <summary>
        /// Refreshes the module nodes only when the storage has become empty.
        /// </summary>
        private void UpdateBaseModuleOnDeletion()
        {
            if (!FetchItemsOfAllTypes().Any())
            {
                baseModuleInterface._Instance.RefreshModuleNodes();
            }
        }
        /// <summary>
        /// Refreshes only on the change from empty to non-empty. Additions to a storage that
        /// already holds items do not refresh.
        /// </summary>
        private void UpdateBaseModuleOnAddition(Action addition)
        {
            if (addition == null)
            {
                throw new ArgumentNullException(nameof(addition));
            }
            bool empty = !FetchItemsOfAllTypes().Any();
            addition?.Invoke();
            if (empty)
            {
                if (FetchItemsOfAllTypes().Any())
                {
                    baseModuleInterface._Instance.RefreshModuleNodes();
                }
            }
        }

        /// <summary>
        /// Takes one of two paths. An item with dependencies is removed through
        /// TryDeleteFromDependency for each of them. All stops at the first false, so later
        /// dependencies are not attempted. An item without dependencies goes to the trash unless
        /// enforcePermanent is set, raises the removing event, leaves the default list and has its
        /// draw buffer removed.
        /// </summary>
        public bool DeleteVolumeObject(VolumeObject3DStorageItem volumeObject, bool updateGraphics = false, bool enforcePermanent = false)
        {
            bool deleteResult = true;
            if (volumeObject.HasDependencies)
            {
                deleteResult = volumeObject.Dependencies
                    .All(d => TryDeleteFromDependency(volumeObject, d.Value, d.Key));
            }
            else
            {
                if (!enforcePermanent)
                {
                    this.TrashCan.AddVolumeObjectStorageItem(volumeObject);
                }

                // Remove connected 3D objects
                RaiseItemRemoving(volumeObject);
                // The trash entry, the removing event and the buffer removal on the next line
                // happen whether or not the item was actually in the default list. This result
                // only reports the list removal.
                deleteResult = this._defaultItems.Remove(volumeObject);
                volumeObject.GetDrawDataBuffer().Remove();
            }
            UpdateBaseModuleOnDeletion();
            // Graphics are refreshed only when deletion succeeded and updateGraphics was
            // requested.
            if (deleteResult & updateGraphics)
                {
                    baseModuleInterface._Instance.RefreshBufferedNodes();
                }

            return deleteResult;
        }

        /// <summary>
        /// Searches only default items, from the end, and removes just the first match found, which
        /// is the highest index. The order is removing event, list removal, trash, then the
        /// empty-storage refresh check.
        /// </summary>
        public bool DeleteVolumeObjectByProperty<T>(Func<VolumeObject3DStorageItem, T> propertySelector, T property)
        {
            for (int i = this._defaultItems.Count - 1; i >= 0; i--)
            {
                if (propertySelector.Invoke(this._defaultItems[i]).Equals(property))
                {
                    VolumeObject3DStorageItem candidate = this._defaultItems[i];
                    RaiseItemRemoving(candidate);
                    this._defaultItems.RemoveAt(i);
                    this.TrashCan.AddVolumeObjectStorageItem(candidate);
                    UpdateBaseModuleOnDeletion();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Default items are searched first. A hit is announced, trashed and removed. Otherwise the
        /// method looks for containers that hold the Guid and allow removal: none returns false,
        /// more than one throws, and exactly one removes the item through RemoveItemByGuid.
        /// </summary>
        public bool DeleteVolumeObjectByGUID(Guid guid)
        {
            int index = _defaultItems.FindIndex(v => v.Guid == guid);
            if (index != -1)
            {
                RaiseItemRemoving(_defaultItems[index]);
                this.TrashCan.AddVolumeObjectStorageItem(_defaultItems[index]);
                _defaultItems.RemoveAt(index);
                return true;
            }
            List<IVolumeObjectStorageItemContainer> results = _containers.SelectMany(c => c.Value.Values)
                .Where(c => c.ContainsKey(guid)
                && c.RemovalAllowed).ToList();
            if (results.Count == 0)
            {
                return false;
            }
            if (results.Count > 1)
            {
                throw new Exception($"More than one Item with the Guid {guid}");
            }
            results.ForEach(c => c.RemoveItemByGuid(guid));
            return true;
        }

        /// <summary>
        /// Wraps the geometry in a new storage item. The group check happens in the overload.
        /// </summary>
        public void AddVolumeObject(VolumeObject3D volumeObject, bool isVisible = true, IVolumeObjectItemGroup group = null)
        {
            if (volumeObject is null)
            {
                throw new ArgumentNullException(nameof(volumeObject));
            }
            VolumeObject3DStorageItem item = new VolumeObject3DStorageItem(volumeObject, isVisible);
            AddVolumeObjectStorageItem(item, group);
        }
        /// <summary>
        /// Uses the item's own group as the target, so an item whose group is not registered makes
        /// the overload throw.
        /// </summary>
        public void AddVolumeObjectStorageItem(VolumeObject3DStorageItem item)
        {
            AddVolumeObjectStorageItem(item, item.Group);
        }
        /// <summary>
        /// Runs in this order: validate the group, flag connected drawing, add inside the refresh
        /// wrapper, fix the group, register with the global reference tool, announce. The group
        /// argument is applied only when the item has no group or a group unknown to the tree.
        /// Example: an item already in a registered group G1, added with group G2, keeps G1.
        /// </summary>
        public void AddVolumeObjectStorageItem(VolumeObject3DStorageItem item, IVolumeObjectItemGroup group)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            if (group is not null)
            {
                if (!_groupings.Contains(group))
                {
                    throw new ArgumentException($"Group {group} is not registered with this {nameof(VolumeObjectStorage)}");
                }
            }
            item.VolumeObject3D.DrawWithConnectedObject = true;
            UpdateBaseModuleOnAddition(() => _defaultItems.Add(item));
            if (item.Group is null || !_groupings.ContainsGuid(item.Group.Guid))
            {
                item.Group = group ?? _groupings.DefaultRoot;
            }
            // Registers the item's VolumeObject3D with the global GUID reference tool.
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(item.VolumeObject3D);
            ProcItemAdded(item);
        }

        /// <summary>
        /// All items are added inside one refresh wrapper, so the empty-to-non-empty check spans
        /// the whole batch. A null element throws after the earlier elements were already added and
        /// announced.
        /// </summary>
        public void AddVolumeObjectStorageItemRange(IEnumerable<VolumeObject3DStorageItem> items)
        {
            if (items is null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            UpdateBaseModuleOnAddition(() =>
            {
                foreach (VolumeObject3DStorageItem i in items)
                {
                    _defaultItems.Add(i ?? throw new ArgumentNullException(nameof(i)));
                    i.VolumeObject3D.DrawWithConnectedObject = true;
                    // The same group rule as the single-item add applies: a missing or
                    // unregistered group becomes DefaultRoot.
                    if (i.Group is null || !_groupings.ContainsGuid(i.Group.Guid))
                    {
                        i.Group = _groupings.DefaultRoot;
                    }
                    ProcItemAdded(i);
                }
            });
        }
        /// <summary>
        /// The range is enumerated twice, once by Any and once by ForEach. Each element goes
        /// through AddVolumeObject with the shared visibility and group.
        /// </summary>
        public void AddVolumeObjectRange(IEnumerable<VolumeObject3D> range,            
            bool overallVisibility = true, IVolumeObjectItemGroup commonGroup = null)
        {
            if (range is null)
            {
                throw new ArgumentNullException(nameof(range));
            }
            if (!range.Any())
            {
                return;
            }
            UpdateBaseModuleOnAddition(() => range.ForEach(v =>
                                                    AddVolumeObject(v, overallVisibility, commonGroup)));
        }

        /// <summary>
        /// Copies values from newData into target. The triangulation goes into target's _Container,
        /// the group is taken when applyNewGroup is set and newData has one, and properties are
        /// merged. Deleted items and a shared VolumeObject3D reference are rejected.
        /// </summary>
        public static void UpdateItem(VolumeObject3DStorageItem target, VolumeObject3DStorageItem newData,
            bool applyNewGroup = true, bool updateProperties = true)
        {
            if (target is null)
            {
                throw new ArgumentNullException(nameof(target));
            }
            if (newData is null)
            {
                throw new ArgumentNullException(nameof(newData));
            }
            if (target.Deleted || newData.Deleted)
            {
                throw new ArgumentException($"Target and source must not be deleted!");
            }
            if (target.VolumeObject3D == newData.VolumeObject3D)
            {
                throw new InvalidOperationException("Do not update references! Use only values!");
            }
            target.VolumeObject3D._Container = newData.Triangulation;
            if (applyNewGroup)
            {
                if (newData.Group is not null)
                {
                    target.Group = newData.Group;
                }
            }
            if (updateProperties)
            {
                // ExceptWith followed by UnionWith replaces entries the set treats as equal with
                // newData's instances. Example: target {A(old), B} and newData {A(new)} give {B,
                // A(new)}.
                target.Properties.ExceptWith(newData.Properties);
                target.Properties.UnionWith(newData.Properties);
            }
        }

        /// <summary>
        /// Maps Guid to item over all default and container items. The first item with a given Guid
        /// wins, and later ones are skipped.
        /// </summary>
        public Dictionary<Guid, VolumeObject3DStorageItem> GetInstanceMap()
        {
            var map = new Dictionary<Guid, VolumeObject3DStorageItem>();
            var duplicates = new HashSet<VolumeObject3DStorageItem>();
            foreach (var item in FetchItemsOfAllTypes())
            {
                if (map.ContainsKey(item.Guid))
                {
                    _ = duplicates.Add(item);
                    // this error lies within the model constraints
                    // not within user space--currently ignored
                    continue;
                }
                else
                {
                    map.Add(item.Guid, item);
                }
            }
            return map;
        }

        /// <summary>
        /// For each item, a matching property, as found by TryGetProperty, takes value's current
        /// value. An item without a match gets its own clone of value.
        /// </summary>
        public static void UnifyProperties(IEnumerable<VolumeObject3DStorageItem> items, PropertyBase value)
        {
            PropertyBase res = default;
            foreach (VolumeObject3DStorageItem item in items)
            {
                if (item.TryGetProperty(value, out res))
                {
                    res.SetValue(value.GetValue());
                }
                else
                {
                    _ = item.AddProperty(value.CloneBase());
                }
            }
        }

        /// <summary>
        /// Combines flags with |=. Deleted items set VolumeDeleted and are excluded from the later
        /// checks, and if none remain only that flag is returned. Guid collisions are checked among
        /// the remaining items. Container Guids are checked across all dependency types together,
        /// so the same Guid under two types also collides. Meta-information in Properties sets
        /// MetaInfoMisplaced.
        /// </summary>
        public zalroRia.VolumeObjectStorageValidationState VerfiyState()
        {
            var items = VolumeObjects;
            zalroRia.VolumeObjectStorageValidationState state = zalroRia.VolumeObjectStorageValidationState.OK;
            // verify deletes for early exit
            if (items.Any(v => v.Deleted))
            {
                state |= zalroRia.VolumeObjectStorageValidationState.VolumeDeleted;
                items = items.Where(v => !v.Deleted).ToList();
                if (items.Count == 0)
                {
                    return state;
                }
            }
            var distinctIds = new HashSet<Guid>();
            // verify unique guids
            if (items.Any(v => !distinctIds.Add(v.Guid)))
            {
                state |= zalroRia.VolumeObjectStorageValidationState.VolumeGuidCollision;
            }
            distinctIds.Clear();
            // verify unique container guids
            if (Containers.Any(c => !distinctIds.Add(c.ContainerGuid)))
            {
                state |= zalroRia.VolumeObjectStorageValidationState.ContainerGuidCollision;
            }
            if (items.SelectMany(v => v.Properties).OfType<VolumeObject3DStorageItem.PropertyMetaInformation>().Any())
            {
                state |= zalroRia.VolumeObjectStorageValidationState.MetaInfoMisplaced;
            }
            if (state != zalroRia.VolumeObjectStorageValidationState.OK)
            {
                return state;
            }
            else
            {
                return zalroRia.VolumeObjectStorageValidationState.OK;
            }
        }

        /// <summary>
        /// One method handles both reading and writing, so both modes must make the same cb calls
        /// in the same order. Version 5 is the one handled when writing, and the switch branches on
        /// cb.SerializationVersion. After reading, RegisterPostDeserializationReferences restores
        /// groups, references and drawing flags.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            if (cb.IsReadMode())
            {
                _ = solvino.garvotor_ComponentTypes._Instance.TestLoadOldVersion();
            }
            cb.HandleVersion(5);
            List<IVolumeObjectStorageItemContainer> cs =
                new List<IVolumeObjectStorageItemContainer>();
            List<IVolumeObjectStorageItemContainer> csRef =
                new List<IVolumeObjectStorageItemContainer>();
            #region Compatibility
            switch (cb.SerializationVersion)
            {
                // current implementation
                case 5:
                case 4:
                    {
                        // Groupings appear only in version 5 data, and they come before the
                        // default items, so this order must be kept.
                        if (cb.SerializationVersion == 5)
                        {
                            cb.AddObjectNullable(_groupings);
                        }
                        cb.AddGenericObjectList(_defaultItems);
                        cb.AddObjectNullable(_trashCan);

                        if (cb.IsReadMode())
                        {
                            // Read containers go into a temporary list. Null entries and
                            // dependency types without a map are skipped. Items inside the
                            // containers are not announced here;
                            // RegisterPostDeserializationReferences registers them afterwards.
                            var containers = new List<IVolumeObjectStorageItemContainer>();
                            cb.AddGenericObjectList(containers);
                            foreach (var c in containers)
                            {
                                if (!(c is null))
                                {
                                    if (_containers.ContainsKey(c.DependencyType))
                                    {
                                        // Dictionary.Add throws if two read containers share a
                                        // Guid within one dependency type.
                                        _containers[c.DependencyType].Add(c.ContainerGuid, c);
                                        c.ItemAdded += ProcItemAdded;
                                        c.ItemRemoving += RaiseItemRemoving;
                                        c.ContainerDisbanded += cc =>
                                        {
                                            _ = RemoveContainer(cc);
                                        };
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Writes the containers of every dependency type as one flat list. On
                            // reading, each one is sorted back into place by its own
                            // DependencyType.
                            List<IVolumeObjectStorageItemContainer> containersAll = _containers
                                .Select(c => c.Value).SelectMany(d => d.Values).ToList();
                            cb.AddGenericObjectList(containersAll);
                        }
                    }
                    break;
                // ancient
                // dont know who still needs this tho - leave in
                case 3:
                    // Version 3 is the version 4 layout without the trash can.
                    cb.AddGenericObjectList(_defaultItems);
                    if (cb.IsReadMode())
                    {
                        List<IVolumeObjectStorageItemContainer> containers = new List<IVolumeObjectStorageItemContainer>();
                        cb.AddGenericObjectList(containers);
                        containers.ForEach(c =>
                        {
                            _containers[c.DependencyType].Add(c.ContainerGuid, c);
                            c.ItemAdded += ProcItemAdded;
                            c.ItemRemoving += RaiseItemRemoving;
                            c.ContainerDisbanded += cc =>
                            {
                                _ = RemoveContainer(cc);
                            };
                        });
                    }
                    else
                    {
                        List<IVolumeObjectStorageItemContainer> containers =
                            _containers.Select(c => c.Value).SelectMany(c => c.Values).ToList();
                        cb.AddGenericObjectList(containers);
                    }
                    break;
                // Version 2 stores persistent containers as owned objects and default containers
                // as references. On reading, the two inner maps are replaced outright: persistent
                // ones keyed by their ID Guid, the others by ContainerGuid.
                case 2:
                    cb.AddGenericObjectList(_defaultItems);
                    cb.AddGenericObjectList(cs);
                    cb.AddGenericReferencedObjectList(csRef);
                    if (cb.IsReadMode())
                    {
                        Dictionary<Guid, IVolumeObjectStorageItemContainer> vC = cs.ToDictionary(
                            p => p.GetID().GetGUID(),
                            p => p);
                        Dictionary<Guid, IVolumeObjectStorageItemContainer> vCRef = csRef.ToDictionary(c => c.ContainerGuid, c => c);
                        _containers[VolumeObject3DStorageItem.DependencyType.Persistent] = vC;
                        _containers[VolumeObject3DStorageItem.DependencyType.DefaultContainer] = vCRef;
                        csRef.Concat(cs).ForEach(c =>
                        {
                            c.ItemAdded += ProcItemAdded;
                            c.ItemRemoving += RaiseItemRemoving;
                        });
                    }
                    break;
                // Version 1 carries only persistent containers. In write mode the list is filled
                // before the shared AddGenericObjectList call, and in read mode it is consumed
                // after it.
                case 1:
                    cb.AddGenericObjectList(_defaultItems);
                    if (cb.IsWriteMode())
                    {
                        cs = _containers[VolumeObject3DStorageItem.DependencyType.Persistent].Values.ToList();
                    }
                    cb.AddGenericObjectList(cs);
                    if (cb.IsReadMode())
                    {
                        _containers[VolumeObject3DStorageItem.DependencyType.Persistent] = cs.ToDictionary(
                            p => p.GetID().GetGUID(),
                            p => p);
                    }
                    break;
                default:
                    throw new NotSupportedException($"Serialization Converter not found for {GetType()} version {cb.SerializationVersion}");
            }
            #endregion
            if (cb.IsReadMode())
            {
                RegisterPostDeserializationReferences();
            }
        }
        /// <summary>
        /// Runs after reading. Default items without a group get DefaultRoot, are registered with
        /// the GUID reference tool and are flagged for connected drawing. Containers are registered
        /// by ContainerGuid, and their items go through RegisterInternal. Container-backed groups
        /// in the tree then re-link their container's Group.
        /// </summary>
        private void RegisterPostDeserializationReferences()
        {
            foreach (VolumeObject3DStorageItem i in _defaultItems)
            {
                if (i.Group is null)
                {
                    i.Group = _groupings.DefaultRoot;
                }
                telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(i.Guid, i.VolumeObject3D);
                i.VolumeObject3D.DrawWithConnectedObject = true;
            }
            foreach (IVolumeObjectStorageItemContainer c in _containers.Values.SelectMany(c => c.Values))
            {
                telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(c.ContainerGuid, c);
                foreach (VolumeObject3DStorageItem w in c.Values)
                {
                    w.RegisterInternal();
                    w.VolumeObject3D.DrawWithConnectedObject = true;
                }
            }
            foreach (VolumeObjectItemGroupByContainer group in _groupings.EnumerateAllNodes()
                .OfType<VolumeObjectItemGroupByContainer>())
            {
                group.Container.Group = group;
            }
        }

        /// <summary>
        /// Gets or creates the tree node for the container, then points the container and each of
        /// its current items at that node.
        /// </summary>
        private IVolumeObjectItemGroupByContainer SetupContainerGrouping(IVolumeObjectStorageItemContainer container)
        {
            if (container is null)
            {
                throw new ArgumentNullException(nameof(container));
            }
            IVolumeObjectItemGroupByContainer group = _groupings.GetOrAddNodeByContainer(container);
            container.Group = group;
            foreach (VolumeObject3DStorageItem value in container.Values)
            {
                value.Group = group;
            }
            return group;
        }

        /// <summary>
        /// Returns true in both branches. When the volume object node is hidden, every item gets
        /// ParentVisibility false and nothing is added to the display list. Otherwise each item
        /// takes its group's Enabled flag, or true when it has no group, and is added as a buffered
        /// object.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList graphiclist)
        {
            if (!baseModuleInterface._Instance.GetVolumeObjectNodeIsVisible())
            {
                foreach (VolumeObject3DStorageItem o in this.FetchItemsOfAllTypes())
                {
                    o.ParentVisibility = false;
                }
                return true;
            }
            graphiclist.CurrentObjectNode = null;
            foreach (VolumeObject3DStorageItem o in this.FetchItemsOfAllTypes())
            {
                o.ParentVisibility = o.Group?.Enabled ?? true;
                graphiclist.AddBufferedObject(o);
            }
            return true;
        }

        /// <summary>
        /// Only items with IsVisible set are transformed.
        /// </summary>
        public void Transform(transformationDefinitionBase transformation)
        {
            foreach (VolumeObject3DStorageItem item in FetchItemsOfAllTypes())
            {
                if (item.IsVisible) { item.Transform(transformation); }
            }
        }

        /// <summary>
        /// Unlike Transform, every item is processed regardless of visibility.
        /// </summary>
        public void TransformProject(transformationDefinitionBase transformation)
        {
            foreach (VolumeObject3DStorageItem item in FetchItemsOfAllTypes())
            {
                item.TransformProject(transformation);
            }
        }

        /// <summary>
        /// Mirrors the group tree into an export file, walking depth-first from each root. Every
        /// group becomes a node, even one with no items, and its items are filtered by the
        /// predicate. A null predicate exports all items.
        /// </summary>
        public void Export(string name, string fileName, Func<VolumeObject3DStorageItem, bool> predicate = null)
        {
            var file = new VolumeObjectExportFile(name, Leistungsverzeichnis.Instance);
            if (predicate is null)
            {
                predicate = v => true;
            }
            var map = Groupings.GetInstanceMap();
            foreach (var root in Groupings.Roots)
            {
                ExportNodes(root, null);
            }
            void ExportNodes(IVolumeObjectItemGroup group, VolumeObjectExportFile.Node parentNode)
            {
                var transferNode = parentNode is null ? file.NewRoot(group.Name) : parentNode.NewChild(group.Name);
                if (map.TryGetValue(group.Guid, out var value))
                {
                    foreach (var v in value.Where(predicate))
                    {
                        transferNode.AddItem(v);
                    }
                }
                foreach (var child in group.Children)
                {
                    ExportNodes(child, transferNode);
                }
            }
            file.Save(fileName);
        }

        /// <summary>
        /// The whole import runs inside the refresh wrapper. A missing or unreadable file shows a
        /// message and stops. The file's Leistungsverzeichnis is applied only when the current one
        /// has no positions. Imported groups are built under a new node, named after the file,
        /// below InternalImportRoot.
        /// </summary>
        public void Import(string fileName, System.Windows.Forms.IWin32Window owner) => UpdateBaseModuleOnAddition(() =>
        {
            var file = VolumeObjectExportFile.Load(fileName);
            if (file is null)
            {
                garvotorMessageBox.ShowMessage("Datei nicht gefunden / nicht im erwarteten Format",
                    "Datei nicht gefunden / nicht im erwarteten Format", owner);
                return;
            }
            if (file.LV is Leistungsverzeichnis lv)
            {
                if (Leistungsverzeichnis.Instance.GetAllPositions().Count == 0)
                {
                    _ = Leistungsverzeichnis.Instance.ApplyLV(lv, true, owner);
                }
            }

            var container = Groupings.GetNewNode(Groupings.InternalImportRoot, file.Name);

            var existingVolumes = GetInstanceMap();
            bool updateExisting = false;
            // The update question is asked only when at least one item Guid in the file is already
            // present in the storage.
            if (file.Traverse().SelectMany(n => n.Items.Select(v => v.Guid)).Any(existingVolumes.ContainsKey))
            {
                updateExisting = garvotorMessageBox.ShowMessage($"Die Datei enthält Daten, die im Projekt bekannt sind.{Environment.NewLine}" +
                    $"Sollen die enthaltenen Daten auf den aktuellen Projektstand aktualisiert werden?{Environment.NewLine}" +
                    $"WARNUNG: Abhängige Attribute werden durch die Datei überschrieben, im Projekt eingetragene Werte gehen verloren.{Environment.NewLine}" +
                    $"Unabhängige Attribute werden beibehalten und ggf. der Datei hinzugefügt.{Environment.NewLine}" +
                    $"Die Komponentendefinitionen für Komponenten im Projekt werden nicht verändert.", owner) == System.Windows.Forms.DialogResult.Yes;
            }

            // Group events stay disabled while the tree is built and are enabled again after
            // RemoveEmpty.
            Groupings.DisableEvents();
            foreach (VolumeObjectExportFile.Node fileRoot in file.RootNodes)
            {
                ProcessNode(fileRoot, container);
            }
            void ProcessNode(VolumeObjectExportFile.Node current, IVolumeObjectItemGroup parentGroup)
            {
                var group = Groupings.GetNewNode(parentGroup, current.Name);
                current.LinkReferences();
                foreach (var volume in current.Items)
                {
                    // An item with a known Guid is never added a second time. It is either
                    // overwritten in place or left unchanged, so it does not land in the new
                    // import group.
                    if (existingVolumes.TryGetValue(volume.Guid, out VolumeObject3DStorageItem existing))
                    {
                        if (updateExisting)
                        {
                            // Properties are cleared and refilled from the file, and
                            // triangulation, style, material and component type are replaced as
                            // well.
                            existing.Properties.Clear();
                            existing.Properties.UnionWith(volume.Properties);
                            existing.Style2D = volume.Style2D;
                            existing.Material = volume.Material;
                            existing.Triangulation.Clear();
                            existing.Triangulation.ApplyData(volume.Triangulation);
                            existing.ComponentType = volume.ComponentType;
                        }
                    }
                    else
                    {
                        // A new item is bound to the group created for this file node before it is
                        // added with that same group.
                        volume.Group = null;
                        volume.Group = group;
                        AddVolumeObjectStorageItem(volume, group);
                    }
                }
                foreach (var child in current.Children)
                {
                    ProcessNode(child, group);
                }
            }
            Groupings.RemoveEmpty(container);
            Groupings.EnableEvents();
        });
    }
}
