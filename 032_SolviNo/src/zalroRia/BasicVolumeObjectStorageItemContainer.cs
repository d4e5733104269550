using DevExpress.XtraEditors;
using HelixToolkit.Wpf.SharpDX;
using Octree;
using SharpDX;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using fennoNor.Extensions.Generic;
using System.Windows.Media.Media3D;
using caldero;
using telsaLor;
using solvino;

namespace zalroRia
{
    /// <summary>
    /// Default implementation for the IVolumeObjectStorageItemContainer interface.
    /// </summary>
    public class BasicVolumeObjectStorageItemContainer : IVolumeObjectStorageItemContainer_VolumeObject3DAddable
    {
        /// <summary>
        /// Eventhander for the disband event.
        /// </summary>
        private Action<IVolumeObjectStorageItemContainer> _containerDisbanded;

        /// <summary>
        /// Eventhandler for the item added event.
        /// </summary>
        private EventHandler<VolumeObjectStorageItemAddedEventArgs> _itemAdded;

        /// <summary>
        /// Eventhandler for the item removing event.
        /// </summary>
        private EventHandler<VolumeObjectStorageItemRemovingEventArgs> _itemRemoving;

        /// <summary>
        /// GUID for referencing.
        /// </summary>
        protected GUIDReferenceID _refGuid;

        /// <summary>
        /// Items of the class.
        /// </summary>
        protected Dictionary<Guid, VolumeObject3DStorageItem> _items;

        /// <summary>
        /// Name of the container.
        /// </summary>
        protected string _name;

        /// <summary>
        /// Disband flag.
        /// </summary>
        protected bool _disbandingEnabled;

        /// <summary>
        /// Flag for allowing removal of items.
        /// </summary>
        protected bool _allowRemoval;

        /// <summary>
        /// A reference for the qto rule (for extranal properties)
        /// </summary>
        protected GenericGuidLink<ComponentQtoRule> _qtoRule;

        /// <summary>
        /// Default nullary constructor for container instances.
        /// </summary>
        public BasicVolumeObjectStorageItemContainer()
        {
            _items = new Dictionary<Guid, VolumeObject3DStorageItem>();
            _name = "Default Container";
            _allowRemoval = true;

            _refGuid = new GUIDReferenceID();
            _qtoRule = new GenericGuidLink<ComponentQtoRule>();
        }

        public BasicVolumeObjectStorageItemContainer(string name, bool allowRemoval) : this()
        {
            _name = name;
            _allowRemoval = allowRemoval; 
            // Only named containers are registered with the global reference tool; the
            // parameterless form is not.
            GlobalGUIDReferenceTool._Instance.AddOriginalObject(ContainerGuid, this);
        }

        /// <summary>
        /// Eventhandler if the container has been disbanded.
        /// </summary>
        public event Action<IVolumeObjectStorageItemContainer> ContainerDisbanded
        {
            // Subscribing swaps the delegate with compare-and-exchange and retries when another
            // thread changed it in between, so no handler is lost without a lock.
            add
            {
                Action<IVolumeObjectStorageItemContainer> observed = _containerDisbanded;
                Action<IVolumeObjectStorageItemContainer> expected;

                do
                {
                    expected = observed;
                    Action<IVolumeObjectStorageItemContainer> updated = (Action<IVolumeObjectStorageItemContainer>)Delegate.Combine(expected, value);
                    observed = Interlocked.CompareExchange(ref _containerDisbanded, updated, expected);
                }
                while ((object)observed != expected);
            }
            // Removal uses the same retry loop, so a concurrent add or remove is not overwritten.
            remove
            {
                Action<IVolumeObjectStorageItemContainer> observed = _containerDisbanded;
                Action<IVolumeObjectStorageItemContainer> expected;

                do
                {
                    expected = observed;
                    Action<IVolumeObjectStorageItemContainer> updated = (Action<IVolumeObjectStorageItemContainer>)Delegate.Remove(expected, value);
                    observed = Interlocked.CompareExchange(ref _containerDisbanded, updated, expected);
                }
                while ((object)observed != expected);
            }
        }

        /// <summary>
        /// Eventhandler if an item has been added.
        /// </summary>
        public event EventHandler<VolumeObjectStorageItemAddedEventArgs> ItemAdded
        {
            // Same lock-free combine as ContainerDisbanded, here for ItemAdded.
            add
            {
                EventHandler<VolumeObjectStorageItemAddedEventArgs> observed = this._itemAdded;
                EventHandler<VolumeObjectStorageItemAddedEventArgs> expected;

                do
                {
                    expected = observed;
                    EventHandler<VolumeObjectStorageItemAddedEventArgs> updated = (EventHandler<VolumeObjectStorageItemAddedEventArgs>)Delegate.Combine(expected, value);
                    observed = Interlocked.CompareExchange(ref _itemAdded, updated, expected);
                }
                while ((object)observed != expected);
            }
            remove
            {
                EventHandler<VolumeObjectStorageItemAddedEventArgs> observed = _itemAdded;
                EventHandler<VolumeObjectStorageItemAddedEventArgs> expected;

                do
                {
                    expected = observed;
                    EventHandler<VolumeObjectStorageItemAddedEventArgs> updated = (EventHandler<VolumeObjectStorageItemAddedEventArgs>)Delegate.Remove(expected, value);
                    observed = Interlocked.CompareExchange(ref _itemAdded, updated, expected);
                }
                while ((object)observed != expected);
            }
        }

        /// <summary>
        /// Eventhandler if an item is being removed.
        /// </summary>
        public event EventHandler<VolumeObjectStorageItemRemovingEventArgs> ItemRemoving
        {
            // Same lock-free combine as ContainerDisbanded, here for ItemRemoving.
            add
            {
                EventHandler<VolumeObjectStorageItemRemovingEventArgs> observed = _itemRemoving;
                EventHandler<VolumeObjectStorageItemRemovingEventArgs> expected;

                do
                {
                    expected = observed;
                    EventHandler<VolumeObjectStorageItemRemovingEventArgs> updated = (EventHandler<VolumeObjectStorageItemRemovingEventArgs>)Delegate.Combine(expected, value);
                    observed = Interlocked.CompareExchange(ref _itemRemoving, updated, expected);
                }
                while ((object)observed != expected);
            }
            remove
            {
                EventHandler<VolumeObjectStorageItemRemovingEventArgs> observed = _itemRemoving;
                EventHandler<VolumeObjectStorageItemRemovingEventArgs> expected;

                do
                {
                    expected = observed;
                    EventHandler<VolumeObjectStorageItemRemovingEventArgs> updated = (EventHandler<VolumeObjectStorageItemRemovingEventArgs>)Delegate.Remove(expected, value);
                    observed = Interlocked.CompareExchange(ref _itemRemoving, updated, expected);
                }
                while ((object)observed != expected);
            }
        }

        /// <summary>
        /// Checks if this container is disbandable and has no more items? If true, the disband action is started.
        /// </summary>
        public virtual bool DisbandingEnabled
        {
            get
            {
                return _disbandingEnabled;
            }
            set
            {
                // Setting the same value again does nothing, so the disband event is not raised
                // twice by repeated sets.
                if (value == _disbandingEnabled)
                    return;

                _disbandingEnabled = value;

                // Turning disbanding on for an already empty container disbands it at once;
                // turning it off raises nothing.
                if (_disbandingEnabled)
                {
                    if (Count == 0)
                        RaiseContainerDisbanded();
                }
            }
        }

        /// <summary>
        /// True if removal of items inside this container is allowed.
        /// </summary>
        public virtual bool RemovalAllowed
        {
            get
            {
                return _allowRemoval;
            }
        }

        /// <summary>
        /// DependencyType for all items in this storage instance.
        /// </summary>
        public virtual VolumeObject3DStorageItem.DependencyType DependencyType
        {
            get
            {
                return VolumeObject3DStorageItem.DependencyType.DefaultContainer;
            }
        }

        /// <summary>
        /// GUID for the container instance.
        /// </summary>
        public Guid ContainerGuid
        {
            get
            {
                return _refGuid.GetGUID();
            }
        }

        /// <summary>
        /// Name for the container instance.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// [Guid] to VolumeObject3DStorageItem indexer.
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>Specified [Guid] element.</returns>
        public VolumeObject3DStorageItem this[Guid key]
        {
            get
            {
                // Throws KeyNotFoundException for an unknown key; use TryGetValue when the key may
                // be missing.
                return _items[key];
            }
        }

        public ComponentQtoRule QtoRule
        {
            get
            {
                return _qtoRule.Object;
            }
            set
            {
                _qtoRule.Object = value;
            }
        }

        /// <summary>
        /// Keys container for the container instance.
        /// </summary>
        public IEnumerable<Guid> Keys
        {
            get
            {
                // Returns the live key view, so enumerating it while items are added or removed
                // throws.
                return _items.Keys;
            }
        }

        /// <summary>
        /// Values container for the container instance.
        /// </summary>
        public IEnumerable<VolumeObject3DStorageItem> Values
        {
            get
            {
                return _items.Values;
            }
        }

        /// <summary>
        /// Number of containee inside this container.
        /// </summary>
        public int Count
        {
            get
            {
                return _items.Count;
            }
        }
      
        /// <summary>
        /// The group for the added items.
        /// </summary>
        public IVolumeObjectItemGroupByContainer Group
        {
            get;
            set;
        }

        /// <summary>
        /// Raises an ItemAdded event.
        /// </summary>
        /// <param name="item">The item which was added.</param>
        /// <param name="history">A history of all recursive calls.</param>
        protected virtual void RaiseItemAdded(VolumeObject3DStorageItem item, IEnumerable<IVolumeObjectStorageItemUpdatable> history)
        {
            // The delegate is read once into a local, so a handler removed on another thread
            // cannot make it null between the check and the call.
            EventHandler<VolumeObjectStorageItemAddedEventArgs> eventHandler = this._itemAdded;

            if (eventHandler == null)
                return;

            // Add ourself to the call history to avoid same origin calling
            List<IVolumeObjectStorageItemUpdatable> list = new List<IVolumeObjectStorageItemUpdatable>(history)
            {
                this
            };
            eventHandler.Invoke(this, new VolumeObjectStorageItemAddedEventArgs(item, list));
        }

        /// <summary>
        /// Raises an ItemRemoving event.
        /// </summary>
        /// <param name="item">The item which is going to be removed.</param>
        /// <param name="history">A history of all recursive calls.</param>
        protected virtual void RaiseItemRemoving(VolumeObject3DStorageItem item, IEnumerable<IVolumeObjectStorageItemUpdatable> history)
        {
            EventHandler<VolumeObjectStorageItemRemovingEventArgs> eventHandler = this._itemRemoving;

            if (eventHandler == null)
                return;
            // Add ourself to the call history to avoid same origin calling
            List<IVolumeObjectStorageItemUpdatable> list = new List<IVolumeObjectStorageItemUpdatable>(history)
            {
                this
            };
            // Listeners run before the caller removes or deletes the item.
            eventHandler.Invoke(this, new VolumeObjectStorageItemRemovingEventArgs(item, list));
        }

        /// <summary>
        /// Raises the ContainerDisbanded event.
        /// </summary>
        protected virtual void RaiseContainerDisbanded()
        {
            _containerDisbanded?.Invoke(this);
        }

        /// <summary>
        /// Compares the containers by their names.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(IVolumeObjectStorageItemContainer other)
        {
            // Throws if other is null; ordering follows string comparison of the names.
            return Name.CompareTo(other.Name);
        }

        /// <summary>
        /// Equals for the Container
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(IVolumeObjectStorageItemContainer other)
        {
            // Two containers are equal when their GUIDs match, whatever their names or items.
            return ContainerGuid.Equals(other.ContainerGuid);
        }

        /// <summary>
        /// Checks if the given key is inside this container.
        /// </summary>
        /// <param name="key">Guid to check.</param>
        /// <returns>True if the container contains such guid.</returns>
        public bool ContainsKey(Guid key)
        {
            return _items.ContainsKey(key);
        }
        /// <summary>
        /// Fetches all containee in IEnumerable container.
        /// </summary>
        /// <returns>IEnumerable(VolumeObject3DStorageItem) container with all items.</returns>
        public IEnumerable<VolumeObject3DStorageItem> FetchItems()
        {
            return Values;
        }

        /// <summary>
        /// Enumerator for all containee.
        /// </summary>
        /// <returns>Enumerator for IEnumerator(VolumeObject3DStorageItem) container.</returns>
        public IEnumerator<VolumeObject3DStorageItem> GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        /// <summary>
        /// Enumerate this.
        /// </summary>
        /// <returns>Enumerator of containee.</returns>
        IEnumerator<KeyValuePair<Guid, VolumeObject3DStorageItem>> IEnumerable<KeyValuePair<Guid, VolumeObject3DStorageItem>>.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <summary>
        /// Enumerate this.
        /// </summary>
        /// <returns>Enumerator of items.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <summary>
        /// Fetches all containee with the given guid.
        /// </summary>
        /// <param name="key">Guid to look for.</param>
        /// <param name="value">The found value, null if not found.</param>
        /// <returns>True if match was found, false otherwise.</returns>
        public bool TryGetValue(Guid key, out VolumeObject3DStorageItem value)
        {
            return _items.TryGetValue(key, out value);
        }

        /// <summary>
        /// Gets the guid of the container.
        /// </summary>
        /// <returns>The guid.</returns>
        public GUIDReferenceID GetID()
        {
            return _refGuid;
        }

        /// <summary>
        /// Clears all items and optionally requests a disband. The disband event is raised afterwards if enabled.
        /// </summary>
        /// <returns>True if container is empty after method, false otherwise (removal not allowed).</returns>
        public bool Clear()
        {
            // With removal disallowed nothing is touched and no event is raised.
            if (!RemovalAllowed)
                return false;

            // Every item gets its removing event and is deleted while the dictionary is still
            // intact; the dictionary is emptied only after the loop.
            foreach (KeyValuePair<Guid, VolumeObject3DStorageItem> item in _items)
            {
                // We need to raise the event before an actual delete is being perofrmed
                RaiseItemRemoving(item.Value, Enumerable.Empty<IVolumeObjectStorageItemUpdatable>()); // new list that contains value to prevent loops
                bool deleted = item.Value.Delete();
            }
            _items.Clear();

            // Disbanding is raised even when the container was already empty.
            if (DisbandingEnabled)
                RaiseContainerDisbanded();

            return true;
        }

        /// <summary>
        /// Removes a containee with the given key.
        /// </summary>
        /// <param name="guid"></param>
        /// <returns>True on success, false otherwise.</returns>
        public bool RemoveItemByGuid(Guid guid)
        {
            if (!RemovalAllowed)
                return false;

            // An unknown GUID returns false before any event is raised.
            if (!_items.TryGetValue(guid, out VolumeObject3DStorageItem value))
                return false;

            // We need to raise the event before an actual delete is being performed
            RaiseItemRemoving(value, Enumerable.Empty<IVolumeObjectStorageItemUpdatable>()); // new list that contains value to prevent loops
            // The removing event fires before the entry leaves the dictionary, so listeners can
            // still look the item up here.
            bool removed = _items.Remove(guid);

            bool deleted = value.Delete();

            // Only the removal that empties a disbandable container raises the disband event.
            if (this._items.Count == 0 && DisbandingEnabled)
            {
                RaiseContainerDisbanded();
            }

            // Returns true once the GUID was found, whatever Remove and Delete returned.
            return true;
        }

        /// <summary>
        /// Removes a containee matching the given item.
        /// </summary>
        /// <param name="item">VolumeObject3DStorage to remove.</param>
        /// <returns>True on success, false otherwise.</returns>
        public bool RemoveItem(VolumeObject3DStorageItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            // Removal goes by the item's GUID, so another instance with the same GUID removes the
            // stored one.
            return RemoveItemByGuid(item.Guid);
        }

        /// <summary>
        /// Adds all needed default meta properties for volume objects.
        /// </summary>
        /// <param name="item">The volume object to append to.</param>
        protected virtual void AddMetaProperties(VolumeObject3DStorageItem item)
        {
            // These meta properties are added both on Add and after loading, so every stored item
            // carries its container's name, GUID and reference.
            item.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformation<string>("Container Name", Name));
            item.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformation<Guid>("Container Guid", ContainerGuid, true, true));
            item.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformation<IVolumeObjectStorageItemContainer>("Storage Container", this, false, false));
        }

        /// <summary>
        /// Adds a VolumeObject3D to the container.
        /// </summary>
        /// <param name="volume">Volume object to add.</param>
        /// <param name="visibility">default true</param>
        /// <returns></returns>
        public bool Add(VolumeObject3D volume, bool visibility = true)
        {
            if (volume == null)
                throw new ArgumentNullException("volume");

            // A new storage item is created before the duplicate check, so its meta properties are
            // already added even when it is then refused.
            VolumeObject3DStorageItem element = new VolumeObject3DStorageItem(volume, ContainerGuid, DependencyType, visibility) { Group = Group };
            AddMetaProperties(element);

            // A duplicate GUID returns false and the item is neither stored, registered nor
            // announced.
            if (this._items.ContainsKey(element.Guid))
                return false;

            this._items.Add(element.Guid, element);
            // Registration happens only after the item is stored, and listeners hear of it only
            // after that.
            element.RegisterInternal();
            RaiseItemAdded(element, Enumerable.Empty<IVolumeObjectStorageItemUpdatable>());

            return true;
        }
        /// <summary>
        /// Deletes all containee in this container.
        /// </summary>
        /// <returns>Result of removing the container from the global reference tool.</returns>
        public virtual bool Delete()
        {
            // An empty container raises no removing or disband events here but still leaves the
            // global reference tool.
            if (_items.Count > 0)
            {
                // Items are deleted but left in the dictionary, so Count is unchanged afterwards.
                _items.Values.ForEach(item =>
                {
                    // We need to raise the event before an actual delete is being performed
                    RaiseItemRemoving(item, Enumerable.Empty<IVolumeObjectStorageItemUpdatable>()); // new list that contains value to prevent loops
                    bool deleted = item.Delete();
                });

                // Invokes the disband delegate directly, so an override of RaiseContainerDisbanded
                // is not called from here.
                if (DisbandingEnabled)
                    _containerDisbanded?.Invoke(this);
            }

            return GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(ContainerGuid);
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <param name="cb">The new SerializationCallback.</param>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 2 added the QTO rule link ahead of the version 1 fields; older data starts
            // at case 1, so the field order must stay as it is.
            cb.HandleVersion(2);
            switch (cb.SerializationVersion)
            {
                case 2:
                    // The QTO rule is written first in version 2 data; reading it back has to keep
                    // that position.
                    GenericGuidLink<ComponentQtoRule> qtoRule = cb.AddObjectNullable(this._qtoRule);
                    goto case 1;
                case 1:
                    cb.AddString(ref _name);
                    cb.AddBool(ref _disbandingEnabled);
                    cb.AddBool(ref _allowRemoval);
                    GUIDReferenceID refGuid = cb.AddGUID(_refGuid);
                    // On read the items are rebuilt into a new dictionary, each item getting this
                    // container's dependency and meta properties again.
                    if (cb.IsReadMode())
                    {
                        List<VolumeObject3DStorageItem> itms = new List<VolumeObject3DStorageItem>();
                        cb.AddGenericObjectList(itms);
                        itms.ForEach(i =>
                        {
                            bool added = i.AddDependency(this.DependencyType, this.ContainerGuid);
                            AddMetaProperties(i);
                        });

                        // ToDictionary throws if the stored list holds two items with the same
                        // GUID.
                        this._items = itms.ToDictionary(i => i.Guid, i => i);
                    }
                    else
                    {
                        // On write a snapshot list of the values is passed, not the live
                        // dictionary.
                        cb.AddGenericObjectList(this._items.Values.ToList());
                    }
                    break;
            }
        }

        /// <summary>
        /// Default ToString implementation.
        /// </summary>
        /// <returns>A human readable string which is always equal.</returns>
        public override string ToString()
        {
            return $"{this.Name}, Count: {Count}";
        }

        public override bool Equals(object obj)
        {
            // Only containers of this class compare equal through object.Equals, matched by GUID.
            if (obj is BasicVolumeObjectStorageItemContainer)
                return Equals(obj as IVolumeObjectStorageItemContainer);

            return false;
        }

        /// <summary>
        /// Returns the hash code of the container guid.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash follows the GUID, matching Equals.
            return ContainerGuid.GetHashCode();
        }


        #region Interface IVolumeObjectStorageItemContainer_VolumeObject3DAddable

        /// <summary>
        /// Allows to add a range of Volumes to the container.
        /// </summary>
        /// <param name="items">Items to add.</param>
        /// <param name="visible">Visibility flag (Default is true).</param>
        public void AddRange(IEnumerable<VolumeObject3D> items, bool visible = true)
        {
            if (items == null)
                throw new ArgumentNullException("items");

            // Items are added one by one; a null entry throws from Add after the earlier items are
            // already stored, and duplicates are skipped.
            foreach (var item in items)
            {
                bool added = Add(item, visible);
            }
        }

        #endregion
    }
}
