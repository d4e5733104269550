/*
 * Abstract base for item-change event data, holding the affected item and a history of updaters
 * already passed through, which handlers can check to avoid re-notifying the same origin. Each
 * constructor rejects a null item and builds its own history list.
 */
using System;
using System.Collections.Generic;

namespace zalroRia
{
    /// <summary>
    /// Default EventArgs class for all containers
    /// </summary>
    public abstract class VolumeObjectStorageItemUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Each constructor fills this with a new list; outside code sees it only through the
        /// read-only InvocationHistory.
        /// </summary>
        protected List<IVolumeObjectStorageItemUpdatable> _history;

        public VolumeObjectStorageItemUpdatedEventArgs(VolumeObject3DStorageItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            Item = item;
            _history = new List<IVolumeObjectStorageItemUpdatable>();
        }

        public VolumeObjectStorageItemUpdatedEventArgs(VolumeObject3DStorageItem item, IEnumerable<IVolumeObjectStorageItemUpdatable> history)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            Item = item;

            // Item is assigned before this check, but a null history still throws, so the object
            // never finishes construction.
            if (history == null)
                throw new ArgumentNullException("history");

            _history = new List<IVolumeObjectStorageItemUpdatable>(history);
        }

        public VolumeObjectStorageItemUpdatedEventArgs(VolumeObject3DStorageItem item, IVolumeObjectStorageItemUpdatable first)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            Item = item;

            if (first == null)
                throw new ArgumentNullException("first");

            _history = new List<IVolumeObjectStorageItemUpdatable>() { first };
        }

        public VolumeObject3DStorageItem Item 
        { 
            get; private set; 
        }

        public IReadOnlyList<IVolumeObjectStorageItemUpdatable> InvocationHistory
        {
            get
            {
                // Returns a read-only wrapper over the live list, not a snapshot.
                return _history.AsReadOnly();
            }
        }
    }
}
