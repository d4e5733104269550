using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Argument for events, when an <see cref="IVolumeObjectItemGroup"/>, or all its children, are enabled or disabled.
    /// </summary>
    public class ItemRestrictionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// AllEnabledGroups may be empty when nothing stays enabled.
        /// </summary>
        public ItemRestrictionChangedEventArgs(IVolumeObjectItemGroup userChanged, IEnumerable<IVolumeObjectItemGroup> allEnabled)
        {
            // Not checked for null, unlike the rename arguments.
            ChangedNode = userChanged;

            // Copies the sequence once, so handlers see a fixed snapshot that later changes to the
            // source cannot alter; a null sequence throws ArgumentNullException here.
            AllEnabledGroups = allEnabled.ToList().AsReadOnly();
        }

        /// <summary>
        /// The node, that was entered / left.
        /// </summary>
        public IVolumeObjectItemGroup ChangedNode { get; protected set; }

        /// <summary>
        /// All <see cref="IVolumeObjectItemGroup"/>, that are enabled after the change.
        /// </summary>
        public IReadOnlyList<IVolumeObjectItemGroup> AllEnabledGroups { get; protected set; }

    }
}
