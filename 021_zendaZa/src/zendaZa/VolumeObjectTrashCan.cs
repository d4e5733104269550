/*
 * A trash can for deleted volume objects that keeps them in a hash set and owns no groupings of
 * its own, so it borrows them from the parent storage. Each added item loses its group and draw
 * buffer and gets a deletion-time meta property. Restore hands chosen items back to the parent
 * under a new group below the trashcan root. Clear deletes every item for good. Serialization
 * stores the set as a list, and on reading every item is stamped with an unknown deletion time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa
{
    /// <summary>
    /// Papierkorb für gelöschte Massenkörper.
    /// </summary>
    public class VolumeObjectTrashCan : zalroRia.IVolumeObjectStorage, zalroRia.IGeneralVolumeObjectStorage, caldero.SerializationInterface
    {
        const string PROPERTY_NAME = "Zeit";
        readonly zalroRia.IVolumeObjectStorage _parent;
        /// <summary>
        /// Membership follows the items' equality; the whole set is replaced when serialized data
        /// is read.
        /// </summary>
        HashSet<zalroRia.VolumeObject3DStorageItem> _items;

        public VolumeObjectTrashCan(zalroRia.IVolumeObjectStorage parent)
        {
            _parent = parent ?? throw new ArgumentNullException(nameof(parent));
            _items = new HashSet<zalroRia.VolumeObject3DStorageItem>();
        }

        public class DeletionTime
        {
            /// <summary>
            /// Holds DateTime.MinValue; it is the default value of DummyProperty.
            /// </summary>
            public static DeletionTime Default { get; } = new DeletionTime(DateTime.MinValue);
            public readonly string Time;
            public static DeletionTime Now => new DeletionTime(DateTime.Now);

            
            public DeletionTime(DateTime time)
            {
                // The text is day.month.year with a 24-hour time to the second.
                Time = time.ToString("dd.MM.yyyy HH:mm:ss");
            }

            public DeletionTime(string fixValue)
            {
                Time = fixValue;
            }

            public override string ToString()
            {
                return Time;
            }
        }

    #region MetaInformation
    /// <summary>
    /// Restore passes this to MetaProperties.Remove to take the deletion-time property off a
    /// returning item.
    /// </summary>
    private static readonly zalroRia.VolumeObject3DStorageItem.PropertyMetaInformation<DeletionTime> DummyProperty = new zalroRia.VolumeObject3DStorageItem.PropertyMetaInformation<DeletionTime>(PROPERTY_NAME, DeletionTime.Default, true,false);
        #endregion

        #region IVolumeObjectStorage-Implementation
        /// <summary>
        /// Each read copies the set into a new list, so callers get a snapshot in the set's
        /// enumeration order.
        /// </summary>
        public IReadOnlyList<zalroRia.VolumeObject3DStorageItem> VolumeObjects => _items.ToList().AsReadOnly();
        public int VolumeObjectCount => _items.Count;
        /// <summary>
        /// Casts the parent, so a parent that is not an IGeneralVolumeObjectStorage throws
        /// InvalidCastException here.
        /// </summary>
        public zalroRia.VolumeObjectDirectoryStorage Groupings => ((zalroRia.IGeneralVolumeObjectStorage)_parent).Groupings; 

        public event EventHandler<zalroRia.VolumeObjectStorageItemAddedEventArgs> ItemAdded;
        public event EventHandler<zalroRia.VolumeObjectStorageItemRemovingEventArgs> ItemRemoving;
        public event EventHandler<EventArgs> Cleared;
        public event EventHandler<EventArgs> Restored;
        public event EventHandler<zalroRia.VolumeObjectStorageItemContainerAddedEventArgs> ContainerAdded;

        public IEnumerable<zalroRia.VolumeObject3DStorageItem> FetchItemsOfAllTypes()
        {
            return VolumeObjects;
        }

        public List<selneVo.PropertyBase> GetAllPossibleProperties()
        {
            return VolumeObjectStorage.GetAllPossibleProperties(_items);
        }

        public bool IsPropertyUsed(selneVo.PropertyBase prop)
        {
            return VolumeObjectStorage.IsPropertyUsed(prop, _items);
        }

        public bool RemovePropertyFromAllObjects(selneVo.PropertyBase prop, out int propsDeleted)
        {
            throw new NotSupportedException();
        }

        public bool DeleteVolumeObject(zalroRia.VolumeObject3DStorageItem volumeObject, bool updateGraphics = false, bool enforcePermanent = false)
        {
            // Only takes the item out of the set; false when it was not in it.
            return _items.Remove(volumeObject);
        }

        public zalroRia.VolumeObjectStorageValidationState VerfiyState()
        {
            return default(zalroRia.VolumeObjectStorageValidationState);
        }

        public void AddVolumeObjectStorageItem(zalroRia.VolumeObject3DStorageItem item)
        {
            // For an equal item already stored, the same instance is left alone, while a different
            // instance gets a new GUID on its volume object before it is added.
            if (_items.TryGetValue(item, out var existingItem))
            {
                if (existingItem == item) { return; }
                item.VolumeObject3D.GetID().SetGUID(Guid.NewGuid());
            }

            // The trashed item loses its group, is stamped with the current time and has its draw
            // buffer removed, so it is no longer drawn.
            item.Group = null;
            var x = item.AddMetaProperty(new zalroRia.VolumeObject3DStorageItem.PropertyMetaInformation<DeletionTime>(PROPERTY_NAME, DeletionTime.Now, true));

            _items.Add(item);
            item.GetDrawDataBuffer().Remove();
            ItemAdded?.Invoke(this, new zalroRia.VolumeObjectStorageItemAddedEventArgs(item));
        }

        public void Clear()
        {
            // ItemRemoving fires before each item.Delete; the set is emptied only after the loop,
            // because changing it inside the foreach would throw.
            foreach (var item in _items)
            {
                ItemRemoving?.Invoke(this, new zalroRia.VolumeObjectStorageItemRemovingEventArgs(item));
                bool volumeObjectHasBeenDeleted = item.Delete();
            }

            _items.Clear();
            Cleared?.Invoke(this, EventArgs.Empty);
        }

        public void Restore(IEnumerable<zalroRia.VolumeObject3DStorageItem> items)
        {
            if (items == null) { throw new ArgumentNullException(nameof(items)); }
            // An empty input returns before a group is created, so no empty restore group is left
            // behind.
            if (!items.Any()) { return; }
            var groupName = $"Restored at {DateTime.Now}";
            var groupings = ((zalroRia.IGeneralVolumeObjectStorage)_parent).Groupings;
            var restoredVolumesGroup = groupings.GetNewNode(groupings.TrashcanRoot, groupName);
            var counter = 0;
            foreach (var item in items)
            {
                // An item not in the trash throws, but the items before it have already been moved
                // to the parent.
                if (!_items.Contains(item)) { throw new ArgumentException(nameof(items)); }
                ItemRemoving?.Invoke(this, new zalroRia.VolumeObjectStorageItemRemovingEventArgs(item));
                bool volumeObjectHasBeenDeleted = DeleteVolumeObject(item);
                bool metaPropertyHasBeenRemoved = item.MetaProperties.Remove(DummyProperty);
                // The draw buffer removed on entry is rebuilt before the item returns to the
                // parent under the new group.
                item.RegisterInternal();
                item.InitializeNewDrawBuffer();
                _parent.AddVolumeObjectStorageItem(item, restoredVolumesGroup);
                counter += 1;
            }
            // Three items give the name suffix " (3 volumes)", a single item " (A volume)".
            restoredVolumesGroup.Name += counter == 1 ? " (A volume)" : $" ({counter} volumes)";
            Restored?.Invoke(this, EventArgs.Empty);
        }

        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                if (cb.IsReadMode())
                {
                    var list = new List<zalroRia.VolumeObject3DStorageItem>();
                    cb.AddGenericObjectList(list);
                    // Equal items in the loaded list collapse into one entry, and each loaded item
                    // is stamped "unknown time".
                    _items = new HashSet<zalroRia.VolumeObject3DStorageItem>(list);
                    foreach (var item in _items)
                    {
                        var x = item.AddMetaProperty(new zalroRia.VolumeObject3DStorageItem.PropertyMetaInformation<DeletionTime>(PROPERTY_NAME, new DeletionTime("unknown time"), true));
                    }
                }
                else
                {
                    foreach (var item in _items)
                    {
                        // The 2D view of every volume object is cleared before the list is
                        // written.
                        item.VolumeObject3D.ObjectView2D = null;
                    }
                    cb.AddGenericObjectList(_items.ToList());
                }
            }
        }

        public bool RemoveContainer(zalroRia.IVolumeObjectStorageItemContainer container, bool addToTrash = false)
        {
            // Containers are never removed here; the result is always false.
            return false;
        }

        public bool AddContainer(zalroRia.IVolumeObjectStorageItemContainer container)
        {
            if (container is null) { throw new ArgumentNullException(nameof(container)); }
            // Each container value is wrapped in a new storage item that keeps its volume object
            // and visibility, then trashed like any single item.
            foreach (var item in container.Values.Select(v => new zalroRia.VolumeObject3DStorageItem(v.VolumeObject3D, v.IsVisible)))
            {
                AddVolumeObjectStorageItem(item);
            }
            return true;
        }
        #endregion

        public void AddVolumeObjectRange(IEnumerable<zalroRia.VolumeObject3D> range, bool overallVisibility = true, zalroRia.IVolumeObjectItemGroup commonGroup = null)
        {
            if (range == null) { throw new ArgumentNullException(nameof(range)); }
            foreach (var item in range)
            {
                // commonGroup is not applied, since AddVolumeObjectStorageItem resets each item's
                // Group to null.
                AddVolumeObjectStorageItem(new zalroRia.VolumeObject3DStorageItem(item, overallVisibility));
            }
        }

        public Dictionary<Guid, zalroRia.VolumeObject3DStorageItem> GetInstanceMap()
        {
            // Items are keyed by Guid; two items with the same Guid make ToDictionary throw.
            return FetchItemsOfAllTypes().ToDictionary(v => v.Guid);
        }

        public void AddVolumeObjectStorageItem(zalroRia.VolumeObject3DStorageItem item, zalroRia.IVolumeObjectItemGroup group)
        {
            // The group argument has no effect, because the single-argument overload sets Group to
            // null.
            AddVolumeObjectStorageItem(item);
        }
    }
}
