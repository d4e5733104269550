/*
 * Models a tree of named volume-object groups with a parent, children, item counts, icon hint and
 * permission flags, and makes groups equatable and comparable so they can be matched and sorted.
 * The tree changes through AddChild, RemoveChild and SetParent, and CheckAcceptChild lets a caller
 * test a proposed child first. GetRoot, GetAncestors and GetDescendants walk the tree. The
 * by-container variant ties a group to an item container and its QTO rule, set up through
 * InitializeContainer.
 */
using System;
using System.Collections.Generic;
using telsaLor;

namespace zalroRia
{
    public interface IVolumeObjectItemGroup :
        InterfaceReferenceGUID,
        IEquatable<IVolumeObjectItemGroup>,
        IComparable<IVolumeObjectItemGroup>
    {
        string Name { get; }

        bool Enabled { get; set; }

        bool Expanded { get; set; }

        IReadOnlyList<IVolumeObjectItemGroup> Children { get; }

        IVolumeObjectItemGroup Parent { get; }

        bool IsFix { get; }

        Guid Guid { get; }

        int ItemCount { get; }

        int DeepItemCount { get; }

        bool AllowAddItems { get; }

        bool AllowAddChildren { get; }

        bool AllowRemoveItems { get; }

        bool AllowRemoveChildren { get; }

        bool AllowMove { get; }

        int IconIndexHint { get; }

        bool CheckAcceptChild(IVolumeObjectItemGroup proposed);

        int CalculateItemCounts(Dictionary<Guid, int> groupCountMap);

        VolumeObjectItemGroupRoot GetRoot();

        IEnumerable<IVolumeObjectItemGroup> GetAncestors();

        IEnumerable<IVolumeObjectItemGroup> GetDescendants();

        /// <summary>
        /// Walks a sequence of names down the tree and uses the directory storage for groups it has
        /// to add.
        /// </summary>
        IVolumeObjectItemGroup GetOrAddDescendant(IEnumerable<string> nameSequence, VolumeObjectDirectoryStorage directories);

        bool AddChild(IVolumeObjectItemGroup group);

        bool RemoveChild(IVolumeObjectItemGroup group);

        void SetParent(IVolumeObjectItemGroup parent);
    }

    public interface IVolumeObjectItemGroupByContainer : IVolumeObjectItemGroup
    {
        IVolumeObjectStorageItemContainer Container { get; }

        Guid ContainerGuid { get; }

        solvino.ComponentQtoRule QtoRule { get; set; }

        void InitializeContainer(IVolumeObjectStorageItemContainer container);
    }
}
