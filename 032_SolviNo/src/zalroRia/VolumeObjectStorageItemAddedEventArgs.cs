/*
 * Event data for an item that has just been added, built on the shared item-plus-history base; the
 * container raises it with the caller's history plus itself appended.
 */
using System;
using System.Collections.Generic;

namespace zalroRia
{
    /// <summary>
    /// EventArgs that are used when an itemx has been added
    /// </summary>
    public class VolumeObjectStorageItemAddedEventArgs : VolumeObjectStorageItemUpdatedEventArgs
    {
        public VolumeObjectStorageItemAddedEventArgs(VolumeObject3DStorageItem item) : base(item)
        {

        }

        public VolumeObjectStorageItemAddedEventArgs(VolumeObject3DStorageItem item, IEnumerable<IVolumeObjectStorageItemUpdatable> history)
            : base(item, history)
        { 
        
        }

        /// <summary>
        /// Starts the history with only the given updater; a null updater throws.
        /// </summary>
        public VolumeObjectStorageItemAddedEventArgs(VolumeObject3DStorageItem item, IVolumeObjectStorageItemUpdatable first)
            : base(item, first)
        {

        }
    }
}
