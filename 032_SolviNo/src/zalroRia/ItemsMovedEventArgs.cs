/*
 * Event data naming the destination group and the moved storage items; a null argument throws
 * ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace zalroRia
{
    public class ItemsMovedEventArgs : EventArgs
    {
        public ItemsMovedEventArgs(IVolumeObjectItemGroup newGroup, IEnumerable<VolumeObject3DStorageItem> items)
        {
            NewGroup = newGroup ?? throw new ArgumentNullException(nameof(newGroup));
            // ToList takes a copy, so later changes to the source sequence do not reach Items.
            Items = items?.ToList()?.AsReadOnly() ?? throw new ArgumentNullException(nameof(items));
        }

        public IVolumeObjectItemGroup NewGroup { get; }

        public IReadOnlyList<VolumeObject3DStorageItem> Items { get; }
    }
}
