/*
 * Declares a container of volume storage items keyed by Guid. It is a read-only dictionary that is
 * also serializable, equatable and comparable, raises added and removing events, and exposes a
 * ContainerDisbanded event. It carries a name, dependency type, QTO rule and an owning group, and
 * it removes items one at a time or clears and deletes as a whole. The addable variant also takes
 * VolumeObject3D instances.
 */
using System;
using System.Collections.Generic;
using telsaLor;
using caldero;

namespace zalroRia
{
    public interface IVolumeObjectStorageItemUpdatable
    {
        event EventHandler<VolumeObjectStorageItemAddedEventArgs> ItemAdded;
        event EventHandler<VolumeObjectStorageItemRemovingEventArgs> ItemRemoving;
    }

    public interface IVolumeObjectStorageItemContainer :
        SerializationInterface,
        InterfaceReferenceGUID,
        IEquatable<IVolumeObjectStorageItemContainer>,
        IComparable<IVolumeObjectStorageItemContainer>,
        IReadOnlyDictionary<Guid, VolumeObject3DStorageItem>,
        IVolumeObjectStorageItemUpdatable
    {
        event Action<IVolumeObjectStorageItemContainer> ContainerDisbanded;

        bool DisbandingEnabled { get; set; }

        bool RemovalAllowed { get; }

        Guid ContainerGuid { get; }

        string Name { get; }

        VolumeObject3DStorageItem.DependencyType DependencyType { get; }

        solvino.ComponentQtoRule QtoRule { get; set; }

        IVolumeObjectItemGroupByContainer Group { get; set; }

        IEnumerable<VolumeObject3DStorageItem> FetchItems();

        bool RemoveItem(VolumeObject3DStorageItem item);

        bool RemoveItemByGuid(Guid guid);

        bool Clear();

        bool Delete();
    }

    public interface IVolumeObjectStorageItemContainer_VolumeObject3DAddable : IVolumeObjectStorageItemContainer
    {
        bool Add(VolumeObject3D volume, bool visibility = true);

        /// <summary>
        /// visible defaults to true, as visibility does in Add.
        /// </summary>
        void AddRange(IEnumerable<VolumeObject3D> items, bool visible = true);
    }
}
