using zalroRia;
using System;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Argument for events, wehen a group is renamed
    /// </summary>
    public class GroupNameChangedEventArgs : EventArgs
    {
        public GroupNameChangedEventArgs(string newName, IVolumeObjectItemGroup group)
        {
            // A null name is rejected, but an empty or blank name is accepted.
            NewName = newName ?? throw new ArgumentNullException(nameof(newName));
            // A null group throws, so handlers can use Group without checking it.
            Group = group ?? throw new ArgumentNullException(nameof(group));
        }

        /// <summary>
        /// The new group name.
        /// </summary>
        public string NewName { get; }

        /// <summary>
        /// The volume object item group, that has been renamed.
        /// </summary>
        public IVolumeObjectItemGroup Group { get; }
    }
}
