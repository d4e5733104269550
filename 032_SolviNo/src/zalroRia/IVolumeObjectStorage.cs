/*
 * Layers the volume-object store into interfaces. The general side raises events for added items,
 * items being removed and added containers, and offers a validation check and property queries.
 * The writable side adds and deletes objects and containers, and the advanced side moves items by
 * Guid into a container. A separate interface wraps a single storage item with its Guid and a
 * Delete call.
 */
using System;
using System.Collections.Generic;
using selneVo;

namespace zalroRia
{
    public interface IGeneralVolumeObjectStorage
    {
        event EventHandler<VolumeObjectStorageItemAddedEventArgs> ItemAdded;
        event EventHandler<VolumeObjectStorageItemRemovingEventArgs> ItemRemoving;
        event EventHandler<VolumeObjectStorageItemContainerAddedEventArgs> ContainerAdded;

        /// <summary>
        /// Returns VolumeObjectStorageValidationState flags, so several faults can be reported
        /// together.
        /// </summary>
        VolumeObjectStorageValidationState VerfiyState();

        IReadOnlyList<VolumeObject3DStorageItem> VolumeObjects { get; }

        List<PropertyBase> GetAllPossibleProperties();

        bool RemovePropertyFromAllObjects(PropertyBase prop, out int propsDeleted);

        IEnumerable<VolumeObject3DStorageItem> FetchItemsOfAllTypes();

        VolumeObjectDirectoryStorage Groupings { get; }

        bool IsPropertyUsed(PropertyBase prop);
    }

    public interface IVolumeObjectStorage : IGeneralVolumeObjectStorage
    {
        /// <summary>
        /// updateGraphics defaults to false and enforcePermanent to true.
        /// </summary>
        bool DeleteVolumeObject(VolumeObject3DStorageItem volumeObject, bool updateGraphics = false, bool enforcePermanent = true);

        bool RemoveContainer(IVolumeObjectStorageItemContainer container, bool addToTrash = true);

        bool AddContainer(IVolumeObjectStorageItemContainer container);

        void AddVolumeObjectStorageItem(VolumeObject3DStorageItem item);

        void AddVolumeObjectStorageItem(VolumeObject3DStorageItem item, IVolumeObjectItemGroup group);

        void AddVolumeObjectRange(IEnumerable<VolumeObject3D> range, bool overallVisibility = true, IVolumeObjectItemGroup commonGroup = null);

        Dictionary<Guid, VolumeObject3DStorageItem> GetInstanceMap();
    }

    public interface IAdvancedVolumeObjectStorage : IVolumeObjectStorage
    {
        /// <summary>
        /// The container type must accept VolumeObject3D items; problem ids come back through the
        /// out faults set.
        /// </summary>
        bool MoveDefaultItemsToContainer<TContainer>(IEnumerable<Guid> ids, TContainer container, out HashSet<Guid> faults)
            where TContainer : class, IVolumeObjectStorageItemContainer_VolumeObject3DAddable;
    }

    public interface ISingleVolumeObjectStorageItemProvider
    {
        Guid Guid { get; }

        VolumeObject3DStorageItem GetStorageItem();

        bool Delete();
    }
}
