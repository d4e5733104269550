/*
 * Event data raised before an item is removed, so handlers still see the item in its container;
 * the history lists updaters already notified.
 */
using System;
using System.Collections.Generic;

namespace zalroRia
{
    /// <summary>
    /// EventArgs that are used when an item is going to be removed
    /// </summary>
    public class VolumeObjectStorageItemRemovingEventArgs : VolumeObjectStorageItemUpdatedEventArgs
    {
        public VolumeObjectStorageItemRemovingEventArgs(VolumeObject3DStorageItem item) : base(item)
        {

        }

        /// <summary>
        /// The history is copied, so later changes to the passed sequence do not affect these args.
        /// </summary>
        public VolumeObjectStorageItemRemovingEventArgs(VolumeObject3DStorageItem item, IEnumerable<IVolumeObjectStorageItemUpdatable> history)
            : base(item, history)
        {

        }

        public VolumeObjectStorageItemRemovingEventArgs(VolumeObject3DStorageItem item, IVolumeObjectStorageItemUpdatable first)
            : base(item, first)
        {

        }
    }
}
