/*
 * Keeps a set of providers keyed by the Guid of the storage item each one yields, and exposes them
 * as a read-only dictionary of storage items through Keys, Values, the indexer and enumeration,
 * each calling GetStorageItem on demand. Adding stamps the item with the container's group and
 * meta properties, then raises ItemAdded. The removal paths raise ItemRemoving and delete items,
 * and ContainerDisbanded is raised while disbanding is enabled, when the container ends up empty
 * or is cleared or deleted. Identity, equality, ordering and hashing rest on the Guid of the
 * container's GUIDReferenceID, which the named constructor registers with the global reference
 * tool and Delete unregisters. Serialization handles the name, removal flag, reference id and
 * provider list, plus the QTO rule link from version 2 on.
 */
using solvino;
using telsaLor;
using caldero;
using fennoNor;
using fennoNor.garvotor_system.Attributes;
using fennoNor.Extensions.Generic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace zalroRia {
    /// <summary>
    /// TProvider must be a reference type, which the as-cast during deserialization and the null
    /// checks rely on.
    /// </summary>
    public class GenericVolumeObjectStorageItemContainer<TProvider> : IVolumeObjectStorageItemContainer, IVolumeObjectStorageItemUpdatable where TProvider : class, ISingleVolumeObjectStorageItemProvider, SerializationInterface {

        /// <summary>
        /// Keyed by the Guid of provider.GetStorageItem() as it was when the provider was added.
        /// </summary>
        protected Dictionary<Guid, TProvider> _items;
        protected GUIDReferenceID _refGuid;
        protected string _name;
        protected bool _allowRemoval;
        protected bool _disbandingEnabled;
        protected GenericGuidLink<ComponentQtoRule> _qtoRule;

        public GenericVolumeObjectStorageItemContainer() {
            _items = new Dictionary<Guid, TProvider>();
            _name = "VolumeContainer";
            _allowRemoval = true;

            // Goes through the property setter. The field starts false, so the setter runs with
            // Count 0 and calls RaiseContainerDisbanded, but no handler can be attached yet, so
            // the event itself invokes nothing.
            DisbandingEnabled = true;

            _refGuid = new GUIDReferenceID();

            _qtoRule = new GenericGuidLink<ComponentQtoRule>();
        }

        public GenericVolumeObjectStorageItemContainer(string name, bool allowRemoval) : this() {
            _name = name;
            _allowRemoval = allowRemoval;

            // Only this constructor registers the container with the global reference tool under
            // ContainerGuid; instances made with the parameterless constructor are not registered
            // here.
            GlobalGUIDReferenceTool._Instance.AddOriginalObject(ContainerGuid, this);
        }






        public event Action<IVolumeObjectStorageItemContainer> ContainerDisbanded;
        public event EventHandler<VolumeObjectStorageItemRemovingEventArgs> ItemRemoving;
        public event EventHandler<VolumeObjectStorageItemAddedEventArgs> ItemAdded;


        public virtual bool DisbandingEnabled {
            get { return _disbandingEnabled; }
            set {
                // Setting the current value again returns early, so ContainerDisbanded is not
                // raised twice for the same state.
                if (value == _disbandingEnabled) {
                    return;
                }
                _disbandingEnabled = value;
                // Only a change from false to true on an empty container raises the event; turning
                // disbanding off raises nothing.
                if (_disbandingEnabled) {
                    if (Count == 0) {
                        RaiseContainerDisbanded();
                    }
                }
            }
        }

        public VolumeObject3DStorageItem this[Guid key] {
            // Uses the dictionary indexer, so a missing key throws KeyNotFoundException rather
            // than returning null.
            get { return _items[key].GetStorageItem(); }
        }

        public virtual bool RemovalAllowed {
            get { return _allowRemoval; }
        }

        public virtual VolumeObject3DStorageItem.DependencyType DependencyType => VolumeObject3DStorageItem.DependencyType.IndirectContainer;

        public Guid ContainerGuid { get { return _refGuid.GetGUID(); } }

        public virtual string Name { get { return _name; } }


        public IEnumerable<Guid> Keys => _items.Keys;

        public IEnumerable<VolumeObject3DStorageItem> Values => _items.Values.Select(v => v.GetStorageItem());

        public int Count => _items.Count;



        public ComponentQtoRule QtoRule {
            get {
                return _qtoRule.Object;
            }
            set {
                _qtoRule.Object = value;
            }
        }

        public IVolumeObjectItemGroupByContainer Group { get; set; }

        protected virtual void RaiseItemAdded(VolumeObject3DStorageItem item, IEnumerable<IVolumeObjectStorageItemUpdatable> history) {
            // Copies the incoming history and appends this container, so handlers receive the
            // chain of updatables ending here. From Add the history is empty, so the list is just
            // [this].
            ItemAdded?.Invoke(this, new VolumeObjectStorageItemAddedEventArgs(item, new List<IVolumeObjectStorageItemUpdatable>(history) { this }));
        }

        protected virtual void RaiseItemRemoving(VolumeObject3DStorageItem item, IEnumerable<IVolumeObjectStorageItemUpdatable> history) {
            ItemRemoving?.Invoke(this, new VolumeObjectStorageItemRemovingEventArgs(item, new List<IVolumeObjectStorageItemUpdatable>(history) { this }));
        }

        protected virtual void RaiseContainerDisbanded() {
            ContainerDisbanded?.Invoke(this);
        }



        public bool Add(TProvider provider) {
            if (provider == null) {
                throw new ArgumentNullException("volume");
            }

            VolumeObject3DStorageItem newItem = provider.GetStorageItem();
            // A provider whose item has a Guid that is already stored is rejected with false, and
            // the container is left unchanged.
            if (_items.ContainsKey(newItem.Guid)) {
                return false;
            }

            // Group and meta properties are set before insertion and before the event, so
            // ItemAdded handlers see a tagged item that is already in the dictionary.
            newItem.Group = Group;


            AddMetaProperties(newItem);

            _items.Add(newItem.Guid, provider);

            RaiseItemAdded(newItem, Enumerable.Empty<IVolumeObjectStorageItemUpdatable>());

            return true;
        }


        protected virtual void AddMetaProperties(VolumeObject3DStorageItem item) {
            if (item == null) {
                throw new ArgumentNullException("item");
            }

            // Each item is tagged with the container name, the container Guid and a reference to
            // the container itself.
            bool nameMetaInformationSourceChanged =
                item.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformation<string>("GeometricVolumeCollectionName", Name, true, false, ""));

            bool containerGuidMetaInformationSourceChanged =
                item.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformation<Guid>("GeometricVolumeCollectionContainerGuid", ContainerGuid, true, false, ""));

            bool containerMetaInformationSourceChanged =
                item.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformation<IVolumeObjectStorageItemContainer>(
                    "GeometricVolumeCollectionContainer", this, false, false, ""));
        }


        public int CompareTo(IVolumeObjectStorageItemContainer other) {
            // Orders containers by their Guid alone; other must be non-null.
            return ContainerGuid.CompareTo(other.ContainerGuid);
        }

        public bool ContainsKey(Guid key) {
            return _items.ContainsKey(key);
        }

        public virtual void DefineSerializationData(SerializationCallback cb) {
            // Declares version 2 as current. The switch then branches on the version being read or
            // written, and any other version matches no case, so nothing is handled.
            cb.HandleVersion(2);

            switch (cb.SerializationVersion) {
                case 1:
                case 2: {
                        if (cb.SerializationVersion == 2) {
                            // The QTO rule link exists only in version 2 data and comes first, so
                            // version 1 data starts directly with the name.
                            _qtoRule = cb.AddObjectNullable<GenericGuidLink<ComponentQtoRule>>(_qtoRule);
                        }

                        cb.AddString(ref _name);
                        cb.AddBool(ref _allowRemoval);
                        GUIDReferenceID rid = cb.AddGUID(_refGuid);

                        if (cb.IsReadMode()) {
                            // In read mode the providers are loaded into a fresh list and then
                            // copied into _items, each re-tagged and keyed by its item Guid.
                            // Dictionary.Add throws if two items share a Guid, and an item that is
                            // not a TProvider is stored as null by the as-cast.
                            List<ISingleVolumeObjectStorageItemProvider> serializableContents = new List<ISingleVolumeObjectStorageItemProvider>();
                            cb.AddGenericReferencedObjectList(serializableContents);

                            VolumeObject3DStorageItem tempItem = null;
                            foreach (ISingleVolumeObjectStorageItemProvider item in serializableContents) {
                                tempItem = item.GetStorageItem();
                                AddMetaProperties(tempItem);
                                _items.Add(tempItem.Guid, item as TProvider);
                            }
                        }
                        else {
                            // In write mode a snapshot list of the current providers is passed.
                            cb.AddGenericReferencedObjectList(_items.Values.ToList());
                        }

                        break;
                    }
            }
        }

        public virtual bool Delete() {
            if (_items.Count > 0) {
                // Each item is announced through ItemRemoving before its own Delete is called.
                _items.Values.Select(v => v.GetStorageItem())
                    .ForEach(v => {
                        RaiseItemRemoving(v, Enumerable.Empty<IVolumeObjectStorageItemUpdatable>());
                        bool result = v.Delete();
                    });

                // Disbanding is raised here only when the container held items.
                if (DisbandingEnabled) {
                    RaiseContainerDisbanded();
                }
            }

            // The returned value reflects only the removal of the registration from the global
            // reference tool, not the item deletions.
            return GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(ContainerGuid);
        }

        public bool Equals(IVolumeObjectStorageItemContainer other) {
            return ContainerGuid.Equals(other.ContainerGuid);
        }

        public IEnumerable<VolumeObject3DStorageItem> FetchItems() {
            return Values;
        }

        public IEnumerator<KeyValuePair<Guid, VolumeObject3DStorageItem>> GetEnumerator() {
            // Projects each entry lazily, so GetStorageItem is called anew on every enumeration.
            return _items.Select(kv => new KeyValuePair<Guid, VolumeObject3DStorageItem>(kv.Key, kv.Value.GetStorageItem())).GetEnumerator();
        }

        public GUIDReferenceID GetID() {
            return _refGuid;
        }

        public bool RemoveItem(VolumeObject3DStorageItem item) {
            if (item == null) {
                throw new ArgumentNullException("item");
            }

            if (!RemovalAllowed) {
                return false;
            }

            // The entry is removed from the dictionary before ItemRemoving is raised, so handlers
            // no longer find it through ContainsKey or the indexer.
            if (!_items.Remove(item.Guid)) {
                return false;
            }

            RaiseItemRemoving(item, Enumerable.Empty<IVolumeObjectStorageItemUpdatable>());

            item.Delete();

            // Disbanding is raised only when this removal leaves the container empty, for example
            // when the last of 1 item is removed.
            if (_items.Count == 0) {
                if (DisbandingEnabled) {
                    RaiseContainerDisbanded();
                }
            }

            return true;
        }

        public bool TryGetValue(Guid key, out VolumeObject3DStorageItem value) {
            value = null;
            if (_items.TryGetValue(key, out TProvider storedValue)) {
                // Returns true with a null value when the key maps to a null provider.
                value = storedValue?.GetStorageItem();
                return true;
            }
            return false;
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public override string ToString() {
            return $"{Name}[{Count}]";
        }

        public override bool Equals(object obj) {
            // Only containers with the same TProvider can match here; the comparison itself is by
            // ContainerGuid, through the typed Equals.
            if (obj is GenericVolumeObjectStorageItemContainer<TProvider> container) {
                return Equals(container as IVolumeObjectStorageItemContainer);
            }

            return false;
        }

        public override int GetHashCode() {
            // Consistent with Equals, which also compares only ContainerGuid.
            return ContainerGuid.GetHashCode();
        }

        public bool Clear() {
            if (!RemovalAllowed) {
                return false;
            }

            // Items are announced and deleted while still in the dictionary, and then removed in
            // one step.
            foreach (VolumeObject3DStorageItem item in _items.Values.Select(i => i.GetStorageItem())) {
                RaiseItemRemoving(item, Enumerable.Empty<IVolumeObjectStorageItemUpdatable>());
                var v = item.Delete();
            }

            _items.Clear();

            // Raised even when the container was already empty, as long as disbanding is enabled.
            if (DisbandingEnabled) {
                RaiseContainerDisbanded();
            }

            return true;
        }

        public bool RemoveItemByGuid(Guid guid) {
            if (!RemovalAllowed) {
                return false;
            }

            // Matches on each provider's current storage item Guid rather than on the dictionary
            // key.
            List<TProvider> targetElements = _items.Values.Where(p => p.GetStorageItem().Guid == guid).ToList();
            if (targetElements.Count == 0) {
                return false;
            }

            targetElements.ForEach(m => {
                RaiseItemRemoving(m.GetStorageItem(), Enumerable.Empty<IVolumeObjectStorageItemUpdatable>());
                // This removes by guid, the storage item's Guid, which is the dictionary key.
                _items.Remove(guid);
                // Deletes the provider itself, whereas RemoveItem deletes the storage item.
                var r = m.Delete();
            });

            return true;
        }
    }
}
